using System;

namespace Entity
{
    /// <summary>
    /// 统计-按单据类的商品统计报表-统计
    /// </summary>
    public class MyChartGoodsSumTotal
    {
        /// <summary>
        /// 统计起始时间
        /// </summary>
        public DateTime TimeStart { get; set; }

        /// <summary>
        /// 统计结束时间
        /// </summary>
        public DateTime TimeEnd { get; set; }

        /// <summary>
        /// 商品数量
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// 单据数量
        /// </summary>
        public int JournalCount { get; set; }

        /// <summary>
        /// 商品件数
        /// </summary>
        public decimal GoodsCount { get; set; }

        /// <summary>
        /// 商品单价
        /// </summary>
        public decimal GoodsPrice => GoodsCount != 0 ? Math.Round(GoodsAmount / GoodsCount, 2) : 0M;

        /// <summary>
        /// 商品金额
        /// </summary>
        public decimal GoodsAmount { get; set; }
    }
}
