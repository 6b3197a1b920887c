using System;

namespace Entity
{
    /// <summary>
    /// One goods line of a bill: the members every detail class shares.
    /// </summary>
    public interface IBaseDetail
    {
        ulong Id { get; set; }

        MyGoods Goods { get; set; }

        string Unit { get; set; }

        decimal UnitCount { get; set; }

        decimal UnitPrice { get; }

        decimal Count { get; set; }

        decimal Amount { get; set; }

        decimal Price { get; }

        MyWarehouse Warehouse { get; set; }

        string Remark { get; set; }

        string SN { get; set; }

        RecordStatus? Status { get; set; }

        DateTime CreateTime { get; set; }
    }
}
