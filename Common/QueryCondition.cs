using System.Collections.Generic;
using System.Data;

namespace Common
{
    /// <summary>
    /// The column names of a browser's query parameters.
    /// </summary>
    public static class QueryCondition
    {
        public const string KeyWorld = "KeyWorld";
        public const string Selected = "Selected";
        public const string ExtFilter = "ExtFilter";
    }
}

namespace AppHelper
{
    /// <summary>
    /// The query parameters kept for each browser, by its code.
    /// </summary>
    public static class Helper
    {
        private static readonly Dictionary<string, DataTable> parameters = new Dictionary<string, DataTable>();

        public static void SetParam(string code, DataTable table)
        {
            parameters[code ?? ""] = table;
        }
    }
}
