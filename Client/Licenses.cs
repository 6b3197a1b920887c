using System.Collections.Generic;
using System.Linq;
using Client;
using DataAgent;
using Entity;

namespace Licenses
{
    /// <summary>
    /// The counts this machine is licensed for, from the licences stored in the local config
    /// database (none stored: every count is 0), and the counts in use.
    /// </summary>
    public class Licenses
    {
        public static Licenses Instance
        {
            get { return new Licenses(); }
        }

        /// <summary>
        /// The users of the shop.
        /// </summary>
        public int userCount
        {
            get { return new Store().List<MyUser>().Count; }
        }

        public LicensedCounts Licensed
        {
            get { return new LicensedCounts(LocalConfigHelper.Licenses.Where(l => l.MachineCode == LicenseHelper.MachineCode)); }
        }
    }

    public class LicensedCounts
    {
        private readonly List<License> licenses;

        public LicensedCounts(IEnumerable<License> licenses)
        {
            this.licenses = licenses.ToList();
        }

        /// <summary>
        /// The licensed count of a kind, summed over the licences.
        /// </summary>
        public int this[int kind]
        {
            get { return licenses.Sum(l => l.Counts != null && l.Counts.ContainsKey(kind) ? l.Counts[kind] : 0); }
        }
    }
}
