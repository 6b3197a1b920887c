using System;

namespace Entity
{
    /// <summary>
    /// 核销目标筛选 (贷)
    /// </summary>
    public class MyWriteOffTargetFilter : MyWriteOffTarget
    {
        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime? CreateTimeMin { get; set; }
        /// <summary>
        /// 结束日期
        /// </summary>
        public DateTime? CreateTimeMax { get; set; }
        /// <summary>
        /// 金额范围开始
        /// </summary>
        public double? AmountMin { get; set; }
        /// <summary>
        /// 金额范围结束
        /// </summary>
        public double? AmountMax { get; set; }
    }
}
