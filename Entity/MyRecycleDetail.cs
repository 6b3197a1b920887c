/*
 * One recycle record line: goods, warehouse, quantity in a chosen unit and in base count, amount,
 * inventory figures and status; both prices are computed from Amount on each read.
 */
using System;

namespace Entity
{
    public class MyRecycleDetail : IBaseDetail_In, IBaseDetail
    {
        public ulong Id { get; set; }

        public MyGoods Goods { get; set; }

        public string Unit { get; set; }

        public decimal UnitCount { get; set; }

        /// <summary>
        /// Amount divided by UnitCount, e.g. Amount 30 over UnitCount 3 gives 10; a zero UnitCount
        /// returns 0 instead of throwing a decimal divide-by-zero.
        /// </summary>
        public decimal UnitPrice { get { return UnitCount == 0 ? 0 : Amount / UnitCount; } }

        public decimal Count { get; set; }

        public decimal Amount { get; set; }

        /// <summary>
        /// Same rule against the base Count: Amount 30, Count 6 gives 5.
        /// </summary>
        public decimal Price { get { return Count == 0 ? 0 : Amount / Count; } }

        public decimal Inventory { get; set; }

        public decimal InventoryAmount { get; set; }

        public MyWarehouse Warehouse { get; set; }

        public MyRecycle Recycle { get; set; }

        public string Remark { get; set; }

        public DateTime CreateTime { get; set; }

        public string SN { get; set; }

        public RecordStatus? Status { get; set; }
    }
}
