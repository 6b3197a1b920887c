using System.Collections.Generic;

namespace DataAgent
{
    /// <summary>
    /// One data check: what it finds wrong, and the rows where it finds it.
    /// </summary>
    public class DataCheckResult
    {
        public string ErrorString { get; set; }
        public List<string> Rows { get; set; } = new List<string>();
    }
}
