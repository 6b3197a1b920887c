/*
 * Holds one category record with its id, an optional parent id, an optional type, a name, a remark
 * and lists of user ids and names.
 */
using System.Collections.Generic;

namespace Entity
{
    public class MyCate
    {
        /// <summary>
        /// ROOT_ID returns the constant 0 on every read.
        /// </summary>
        public static ulong ROOT_ID
        {
            get { return 0; }
        }

        public ulong Id { get; set; }
        public ulong? Parent { get; set; }
        public IncomeExpenseType? Type { get; set; }
        public string Name { get; set; }
        public string Remark { get; set; }
        public List<ulong> UserRange { get; set; }
        public List<string> UserRangeNames { get; set; }
    }
}
