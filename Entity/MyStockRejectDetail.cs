using System;

namespace Entity
{
    /// <summary>
    /// 退货单详细
    /// </summary>
    [Serializable]
    public class MyStockRejectDetail : IBaseDetail_Out
    {
        /// <summary>
        /// 流水号编号
        /// </summary>
        public ulong Id { get; set; }
        /// <summary>
        /// 产品
        /// </summary>
        public MyGoods Goods { get; set; }
        /// <summary>
        /// 产品单位
        /// </summary>
        public string Unit { get; set; }
        /// <summary>
        /// 单位旧计量值
        /// </summary>
        public decimal UnitCount { get; set; }
        /// <summary>
        /// 单位成本价
        /// </summary>
        public decimal UnitPrice
        {
            // Computed on every read and never stored, so changing Cost or UnitCount changes this
            // value at once.
            get
            {
                // Unit cost scaled by the unit's count, so Cost 2.5 with UnitCount 12 gives 30. A
                // UnitCount of zero yields zero, not an error.
                return this.Cost * this.UnitCount;
            }
        }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal Count { get; set; }
        /// <summary>
        /// 总额度
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price { get { return this.Count == 0 ? 0 : this.Amount / this.Count; } }
        /// <summary>
        /// 状态
        /// </summary>
        public RecordStatus? Status { get; set; }
        /// <summary>
        /// 成本
        /// </summary>
        public decimal Cost { get; set; }
        /// <summary>
        /// 原料来源
        /// </summary>
        public string WantSource { get; set; }
        /// <summary>
        /// 仓库
        /// </summary>
        public MyWarehouse Warehouse { get; set; }
        /// <summary>
        /// 退货单
        /// </summary>
        public MyStockReject StockReject { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
		public string Remark { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
		public DateTime CreateTime { get; set; }
        /// <summary>
        /// 序列号
        /// </summary>
        public string SN { get; set; }
    }
}
