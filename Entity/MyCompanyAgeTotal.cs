using System;

namespace Entity
{
    /// <summary>
    /// Period totals over Count company rows between TimeStart and TimeEnd; amount fields hold sums
    /// of the matching per-company fields.
    /// </summary>
    public class MyCompanyAgeTotal
    {
        //---------✪◆Property◆✪---------

        public int Count { get; set; }
        /// <summary>
        /// The code does not check that TimeStart is before TimeEnd.
        /// </summary>
        public DateTime TimeStart { get; set; }
        public DateTime TimeEnd { get; set; }
        /// <summary>
        /// A total covers a single company type, matching the CompanyType of the rows it sums.
        /// </summary>
        public CompanyType CompanyType { get; set; }

        /// <summary>
        /// 應收
        /// </summary>
        public decimal NeedAmount { get; set; }   //應收

        /// <summary>
        /// 已收
        /// </summary>
        public decimal NeedWoAmount { get; set; }   //已沖帳

        /// <summary>
        /// 未收
        /// </summary>
        public decimal NeedUnWoAmount { get { return this.NeedAmount - this.NeedWoAmount; } }   //未沖帳

        /// <summary>
        /// 預收
        /// </summary>
        public decimal PreAmount { get; set; }   //預收

        /// <summary>
        /// 逾期
        /// </summary>
        public decimal OverdueAmount { get; set; }   //逾期

        /// <summary>
        /// 0~30
        /// </summary>
        public decimal NeedAmount_0_30 { get; set; }

        /// <summary>
        /// 31~60
        /// </summary>
        public decimal NeedAmount_31_60 { get; set; }

        /// <summary>
        /// 61~90
        /// </summary>
        public decimal NeedAmount_61_90 { get; set; }

        /// <summary>
        /// 91~
        /// </summary>
        public decimal NeedAmount_91 { get; set; }

    }
}
