/*
 * One parts line of a service record: goods, warehouse, unit and base quantities, amount, a
 * separately stored cost and status; unit and base prices are computed from Amount rather than
 * stored.
 */
using System;
namespace Entity
{
    public class MyServiceDetailParts : IBaseDetail_Out, IBaseDetail
    {
        #region Properties

        public ulong Id { get; set; }

        public MyGoods Goods { get; set; }

        public string Unit { get; set; }

        public decimal UnitCount { get; set; }

        /// <summary>
        /// Amount divided by UnitCount, e.g. Amount 40 over UnitCount 4 gives 10; a zero UnitCount
        /// returns 0 so reading never throws.
        /// </summary>
        public decimal UnitPrice { get { return UnitCount == 0 ? 0 : Amount / UnitCount; } }

        public decimal Count { get; set; }

        public decimal Amount { get; set; }

        /// <summary>
        /// Same guard on Count: Amount 40, Count 8 gives 5.
        /// </summary>
        public decimal Price { get { return Count == 0 ? 0 : Amount / Count; } }

        public RecordStatus? Status { get; set; }

        public decimal Cost { get; set; }

        public string WantSource { get; set; }

        public string Remark { get; set; }

        public string SN { get; set; }

        public MyWarehouse Warehouse { get; set; }

        public MyService Service { get; set; }

        public DateTime CreateTime { get; set; }
        #endregion
    }
}
