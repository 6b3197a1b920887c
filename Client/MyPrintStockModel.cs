/*
 * A plain data holder for a printed stock receipt: header fields, store, supplier, two amounts and
 * the detail lines, with no logic of its own.
 */
using System.Collections.Generic;

namespace Client
{
    public class MyPrintStockModel
    {
        public ulong Id { get; set; }

        public Entity.MyStore Store { get; set; }

        public string User { get; set; }

        public string No { get; set; }

        /// <summary>
        /// This is kept as a string, so whoever fills the model decides the formatting.
        /// </summary>
        public string CreateTime { get; set; }

        public string SupplierName { get; set; }

        public string SupplierPhone { get; set; }

        public string Remark { get; set; }

        public decimal Amount { get; set; }

        public decimal FreeAmount { get; set; }

        public List<Entity.MyStockDetail> Details { get; set; }
    }
}
