using System.Collections.Generic;
using DataAgent;
using Newtonsoft.Json;

namespace Client
{
    /// <summary>
    /// The local config database (ClientContent.ConfigDataBase): licences and the local password.
    /// </summary>
    public static class LocalConfigProvider
    {
        public static KeyValueStore Database;

        /// <summary>
        /// Opens the database. The system's SQLite has no encryption, so the password is not applied.
        /// </summary>
        public static void DatabaseSet(string password)
        {
            Database = new KeyValueStore(ClientContent.ConfigDataBase);
        }
    }

    public static class LocalConfigHelper
    {
        /// <summary>
        /// The licences stored on this machine; none until one is stored.
        /// </summary>
        public static List<License> Licenses
        {
            get { return JsonConvert.DeserializeObject<List<License>>(LocalConfigProvider.Database["Licenses"] ?? "[]"); }
        }

        public static string Password
        {
            get { return LocalConfigProvider.Database["Password"] ?? ""; }
            set { LocalConfigProvider.Database["Password"] = value; }
        }
    }

    /// <summary>
    /// The local setting database (ClientContent.SettingDataBase).
    /// </summary>
    public static class LocalSettingProvider
    {
        public static void DatabaseSet(string password)
        {
            LocalSetting.Settings = new KeyValueStore(ClientContent.SettingDataBase);
        }
    }

    public static class LocalSetting
    {
        public static KeyValueStore Settings;
    }

    public static class LocalSettingHelper
    {
        public static string ProductName
        {
            get { return LocalSetting.Settings["ProductName"] ?? "门店管理"; }
        }
    }
}
