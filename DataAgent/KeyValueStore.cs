/*
 * Keeps string values under keys in one Setting table of a SQLite file, creating the folder and
 * table when they are missing. Save stores any value as JSON, and the indexer reads and writes the
 * raw text.
 */
using System.IO;
using Mono.Data.Sqlite;

namespace DataAgent
{
    /// <summary>
    /// A key/value table in its own SQLite file: the local config and setting databases.
    /// </summary>
    public class KeyValueStore
    {
        private readonly string connection;

        public KeyValueStore(string file)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            connection = "Data Source=" + file + ";Version=3;";
            // IF NOT EXISTS makes this a no-op on an existing file.
            Run("CREATE TABLE IF NOT EXISTS Setting (Key TEXT PRIMARY KEY, Value TEXT)", null, null);
        }

        /// <summary>
        /// Each call opens and closes its own connection; both parameters are always bound, as null
        /// when unused.
        /// </summary>
        private object Run(string sql, string key, string value)
        {
            using (var conn = new SqliteConnection(connection))
            using (var cmd = new SqliteCommand(sql, conn))
            {
                conn.Open();
                cmd.Parameters.AddWithValue("@key", key);
                cmd.Parameters.AddWithValue("@value", value);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Keeps the value under the key, as JSON.
        /// </summary>
        public void Save<T>(string key, T value)
        {
            this[key] = Newtonsoft.Json.JsonConvert.SerializeObject(value);
        }

        public string this[string key]
        {
            // A missing key gives null.
            get { return Run("SELECT Value FROM Setting WHERE Key = @key", key, null) as string; }
            // Key is the primary key, so writing an existing key replaces its value.
            set { Run("INSERT OR REPLACE INTO Setting (Key, Value) VALUES (@key, @value)", key, value); }
        }
    }
}
