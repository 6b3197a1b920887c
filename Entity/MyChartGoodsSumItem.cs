using System;

namespace Entity
{
    /// <summary>
    /// 统计-按单据类的商品统计报表
    /// </summary>
    public class MyChartGoodsSumItem
    {
        /// <summary>
        /// 商品编号
        /// </summary>
        public ulong GoodsId { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string GoodsName { get; set; }

        /// <summary>
        /// 商品型号
        /// </summary>
        public string GoodsConfig { get; set; }

        /// <summary>
        /// 商品单位
        /// </summary>
        public string GoodsUnit { get; set; }

        /// <summary>
        /// 商品条码
        /// </summary>
        public string GoodsNo { get; set; }

        /// <summary>
        /// 单据数量
        /// </summary>
        public int JournalCount { get; set; }

        /// <summary>
        /// 商品数量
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
