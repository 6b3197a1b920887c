/*
 * Holds one expense record: the project it is booked to, its price, count and amount, a share in
 * percent, its month, the store it belongs to, and an optional reference made of a type and an id.
 */
using System;

namespace Entity
{
    public class MyExpend
    {
        public ulong Id { get; set; }

        public MyExpendProject Project { get; set; }

        public decimal Price { get; set; }

        /// <summary>
        /// Count is a decimal, so it can hold a fractional quantity.
        /// </summary>
        public decimal Count { get; set; }

        public decimal Amount { get; set; }

        public string Remark { get; set; }

        /// <summary>
        /// Share of the amount, in percent.
        /// </summary>
        public decimal Share { get; set; }

        /// <summary>
        /// Year and month of the expense, as yyyyMM.
        /// </summary>
        public string Month { get; set; }

        public string Category { get; set; }

        public string MerchandiseType { get; set; }

        public string ItemGroup { get; set; }

        public string MaintenanceEngineer { get; set; }

        /// <summary>
        /// Nullable, so an expense can have no reference type at all.
        /// </summary>
        public ExpendRefType? RefType { get; set; }

        public string RefId { get; set; }

        public MyStore Store { get; set; }

        public DateTime CreateTime { get; set; }
    }
}
