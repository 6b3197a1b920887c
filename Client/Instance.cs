using System.Reflection;
using DataAgent;

namespace Client
{
    /// <summary>
    /// The running client: its own data agent, and which program it runs as.
    /// </summary>
    public static class Instance
    {
        public static readonly LocalDataAgent localDataAgent = new LocalDataAgent();

        /// <summary>
        /// Whether the program running is the one named, rather than a host that opened its windows.
        /// </summary>
        public static bool IsSourceWindow(string name)
        {
            var entry = Assembly.GetEntryAssembly();
            return entry != null && entry.GetName().Name == name;
        }
    }
}
