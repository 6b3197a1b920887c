/*
 * The shop's database: one SQLite file whose tables hold one entity class each, as
 * "Id INTEGER PRIMARY KEY AUTOINCREMENT, Data TEXT" with the entity kept as JSON. A new file gets
 * the schema and seed rows of schema.sql. Filters and reports are computed in C# over the rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Mono.Data.Sqlite;
using Newtonsoft.Json;

namespace DataAgent
{
    public class Store
    {
        /// <summary>
        /// The shop's database file; set at start from ClientContent.MainDataBaseFile.
        /// </summary>
        public static string DefaultFile;

        private readonly string file;

        public Store() : this(DefaultFile) { }

        public Store(string file)
        {
            this.file = file;
            if (!File.Exists(file))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
                using (var stream = typeof(Store).Assembly.GetManifestResourceStream("DataAgent.schema.sql"))
                using (var reader = new StreamReader(stream))
                    Execute(reader.ReadToEnd(), null);
            }
        }

        private SqliteConnection Open()
        {
            var conn = new SqliteConnection("Data Source=" + file + ";Version=3;");
            conn.Open();
            return conn;
        }

        private T Execute<T>(string sql, Dictionary<string, object> args, Func<SqliteCommand, T> run)
        {
            using (var conn = Open())
            using (var cmd = new SqliteCommand(sql, conn))
            {
                if (args != null)
                    foreach (var a in args)
                        cmd.Parameters.AddWithValue(a.Key, a.Value);
                return run(cmd);
            }
        }

        private int Execute(string sql, Dictionary<string, object> args)
        {
            return Execute(sql, args, c => c.ExecuteNonQuery());
        }

        private static PropertyInfo IdProperty(Type type)
        {
            return type.GetProperty("Id") ?? type.GetProperty("ID");
        }

        public static ulong GetId(object item)
        {
            var p = IdProperty(item.GetType());
            return p == null ? 0 : Convert.ToUInt64(p.GetValue(item, null) ?? 0);
        }

        private static void SetId(object item, long id)
        {
            var p = IdProperty(item.GetType());
            if (p != null && p.CanWrite)
                p.SetValue(item, Convert.ChangeType(id, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType), null);
        }

        /// <summary>
        /// Adds the item when its id is 0 (and gives it its new id), otherwise replaces the row.
        /// </summary>
        public T Save<T>(T item)
        {
            var table = typeof(T).Name;
            var id = GetId(item);
            if (id == 0)
            {
                var newId = Execute("INSERT INTO " + table + " (Data) VALUES ('{}'); SELECT last_insert_rowid();", null, c => Convert.ToInt64(c.ExecuteScalar()));
                SetId(item, newId);
                id = (ulong)newId;
            }
            Execute("INSERT OR REPLACE INTO " + table + " (Id, Data) VALUES (@id, @data)",
                new Dictionary<string, object> { { "@id", (long)id }, { "@data", JsonConvert.SerializeObject(item) } });
            return item;
        }

        public T Get<T>(ulong id)
        {
            var json = Execute("SELECT Data FROM " + typeof(T).Name + " WHERE Id = @id",
                new Dictionary<string, object> { { "@id", (long)id } }, c => c.ExecuteScalar() as string);
            return json == null ? default(T) : Read<T>((long)id, json);
        }

        private static T Read<T>(long id, string json)
        {
            var item = JsonConvert.DeserializeObject<T>(json);
            SetId(item, id);
            return item;
        }

        public List<T> List<T>(Func<T, bool> where = null)
        {
            var list = Execute("SELECT Id, Data FROM " + typeof(T).Name + " ORDER BY Id", null, c =>
            {
                var rows = new List<T>();
                using (var r = c.ExecuteReader())
                    while (r.Read())
                        rows.Add(Read<T>(r.GetInt64(0), r.GetString(1)));
                return rows;
            });
            return where == null ? list : list.Where(where).ToList();
        }

        /// <summary>
        /// One page (pageIndex from 1) of the matching rows, and their total count.
        /// </summary>
        public List<T> Page<T>(int pageIndex, int pageSize, Func<T, bool> where, out int total)
        {
            var all = List(where);
            total = all.Count;
            return all.Skip(Math.Max(pageIndex - 1, 0) * pageSize).Take(pageSize).ToList();
        }

        public int Delete<T>(ulong id)
        {
            return Execute("DELETE FROM " + typeof(T).Name + " WHERE Id = @id", new Dictionary<string, object> { { "@id", (long)id } });
        }

        /// <summary>
        /// Copies the rows of the named tables into another database file (a new one gets the
        /// schema first), replacing the rows it had there; a table either file lacks is skipped.
        /// Returns the rows copied.
        /// </summary>
        public int CopyTables(string targetFile, params string[] tables)
        {
            new Store(targetFile);
            using (var conn = Open())
            {
                using (var attach = new SqliteCommand("ATTACH DATABASE @file AS target", conn))
                {
                    attach.Parameters.AddWithValue("@file", targetFile);
                    attach.ExecuteNonQuery();
                }
                int rows = 0;
                foreach (var table in tables)
                {
                    if (!HasTable(conn, "main", table) || !HasTable(conn, "target", table))
                        continue;
                    using (var delete = new SqliteCommand("DELETE FROM target." + table, conn))
                        delete.ExecuteNonQuery();
                    using (var insert = new SqliteCommand("INSERT INTO target." + table + " (Id, Data) SELECT Id, Data FROM main." + table, conn))
                        rows += insert.ExecuteNonQuery();
                }
                return rows;
            }
        }

        private static bool HasTable(SqliteConnection conn, string database, string table)
        {
            using (var cmd = new SqliteCommand("SELECT COUNT(*) FROM " + database + ".sqlite_master WHERE type = 'table' AND name = @name", conn))
            {
                cmd.Parameters.AddWithValue("@name", table);
                return Convert.ToInt64(cmd.ExecuteScalar()) > 0;
            }
        }
    }
}
