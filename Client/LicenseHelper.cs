using System;
using System.Collections.Generic;
using System.Linq;

namespace Client
{
    /// <summary>
    /// A licence stored in the local config database: the machine it was issued for and its counts.
    /// </summary>
    public class License
    {
        public string MachineCode { get; set; }
        public Dictionary<int, int> Counts { get; set; }
    }

    public class LicenseHelper
    {
        public static readonly LicenseHelper Instance = new LicenseHelper();

        public static string MachineCode
        {
            get { return Environment.MachineName; }
        }

        /// <summary>
        /// True when a stored licence no longer matches this machine.
        /// </summary>
        public bool LicenseChange()
        {
            return LocalConfigHelper.Licenses.Any(l => l.MachineCode != MachineCode);
        }
    }
}
