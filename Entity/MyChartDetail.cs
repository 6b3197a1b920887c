/*
 * A serializable data record for product statistics with no behaviour of its own: one goods item
 * with its unit, quantities and amount, stored next to a number, company, user, warehouse and
 * store held as plain strings, plus a creation time.
 */
using Common.Kernel;
using System;
using ExtendFormula;

namespace Entity
{
    /// <summary>
    /// 产品统计
    /// </summary>
    [Serializable]
    public class MyChartDetail
    {
        public MyGoods Goods { get; set; }
        public string Unit { get; set; }
        public decimal UnitCount { get; set; }
        public decimal GoodsUnit { get; set; }
        public decimal Count { get; set; }
        /// <summary>
        /// Amount is only stored here; unlike MyStockRejectDetail, no price is derived from it.
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// 编号
        /// </summary>
        public String No { get; set; }
        /// <summary>
        /// 公司（单位）
        /// </summary>
        public string Company { get; set; }
        /// <summary>
        /// 制单人
        /// </summary>
        public string User { get; set; }
        /// <summary>
        /// 仓库
        /// </summary>
        public string Warehouse { get; set; }
        public string Store { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
    }
}
