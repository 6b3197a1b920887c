using System;

namespace Entity
{
    /// <summary>
    /// 核销来源筛选 (借)
    /// </summary>
    public class MyWriteOffSourceFilter : MyWriteOffSource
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
