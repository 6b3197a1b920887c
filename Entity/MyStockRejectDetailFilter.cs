using Common.Kernel;
using System;
using System.Linq.Expressions;
using ExtendFormula;

namespace Entity
{
    /// <summary>
    /// Extends the detail record so one object carries both the field values to match and the range
    /// bounds below.
    /// </summary>
    [Serializable]
    public class MyStockRejectDetailFilter : MyStockRejectDetail
    {
        /// <summary>
        /// 创建时间下限
        /// </summary>
        public DateTime? CreateTimeMin { get; set; }
        /// <summary>
        /// 创建时间上限
        /// </summary>
        public DateTime? CreateTimeMax { get; set; }
        /// <summary>
        /// 额度下限
        /// </summary>
        public double? AmountMin { get; set; }
        /// <summary>
        /// 额度上限
        /// </summary>
        public double? AmountMax { get; set; }
        /// <summary>
        /// 只读
        /// </summary>
        public bool IsReadOnly { get; set; }
        public long RejectId { get; set; }
    }
}
