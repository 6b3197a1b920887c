using Common.Kernel;
using System;
using ExtendFormula;

namespace Entity
{
    /// <summary>
    /// 公司统计
    /// </summary>
    [Serializable]
    public class MyChartCompany
    {
        /// <summary>
        /// 公司名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 记录数
        /// </summary>
        public int RecordCount { get; set; }
        /// <summary>
        /// 总额度
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// 总解冻额度
        /// </summary>
        public decimal FreeAmount { get; set; }
        /// <summary>
        /// 总已支付额度
        /// </summary>
        public decimal PayAmount { get; set; }
    }
}
