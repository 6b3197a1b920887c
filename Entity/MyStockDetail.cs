/*
 * Stores one stock line: goods, unit with its conversion factor, quantity, amount, inventory
 * figures, warehouse, owning stock order, batch number and status. The two prices are computed
 * from the stored values rather than set.
 */
using System;

namespace Entity
{
    public class MyStockDetail : IBaseDetail_In, IBaseDetail
    {
        public ulong Id { get; set; }
        // 商品
        public MyGoods Goods { get; set; }
        // 单位
        public string Unit { get; set; }
        // 换算系数
        public decimal UnitCount { get; set; }
        // 单价
        public decimal UnitPrice
        {
            get
            {
                // Amount per counted unit, e.g. 120 / 10 = 12; a zero Count returns 0 instead of
                // dividing by zero.
                return Count == 0 ? 0 : Amount / Count;
            }
        }
        // 数量
        public decimal Count { get; set; }
        // 金额
        public decimal Amount { get; set; }
        // 价格
        public decimal Price
        {
            get
            {
                // Divides UnitPrice by the conversion factor, e.g. 12 / 6 = 2; a zero UnitCount
                // returns UnitPrice unchanged.
                return UnitCount == 0 ? UnitPrice : UnitPrice / UnitCount;
            }
        }
        // 库存
        public decimal Inventory { get; set; }
        // 库存金额
        public decimal InventoryAmount { get; set; }
        // 仓库
        public MyWarehouse Warehouse { get; set; }
        // 出库订单
        public MyStock Stock { get; set; }
        // 备注
        public string Remark { get; set; }
        // 批号
        public string SN { get; set; }
        // 当前状态
        public RecordStatus? Status { get; set; }
        // 创建时间
        public DateTime CreateTime { get; set; }
    }
}
