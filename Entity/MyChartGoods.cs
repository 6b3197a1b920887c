using Common.Kernel;
using System;
using ExtendFormula;

namespace Entity
{
    /// <summary>
    /// 产品统计
    /// </summary>
    [Serializable]
    public class MyChartGoods
    {
        /// <summary>
        /// Grouping key for the row; RecordCount, Count and Amount are totals for this product, so
        /// two rows with the same product split its totals.
        /// </summary>
        public MyGoods Goods { get; set; }
        /// <summary>
        /// 记录数
        /// </summary>
        public int RecordCount { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal Count { get; set; }
        /// <summary>
        /// 总额度
        /// </summary>
        public decimal Amount { get; set; }
    }
}
