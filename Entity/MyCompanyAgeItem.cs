using System;

namespace Entity
{
    /// <summary>
    /// One company's row in a receivables aging report; the four day-range buckets split the amount
    /// still due by age in days.
    /// </summary>
    public class MyCompanyAgeItem
    {
        //---------✪◆Property◆✪---------

        public UInt64 Id { get; set; }
        /// <summary>
        /// Cate, Name, Tel and Remark are copied text for display; nothing here checks or parses
        /// them.
        /// </summary>
        public string Cate { get; set; }
        public string Name { get; set; }
        public string Tel { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// Records which kind of company the row belongs to, so rows of different types can be kept
        /// apart.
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
        public decimal NeedUnWoAmount { get { return this.NeedAmount - this.NeedWoAmount; } }   //未收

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
        /// 91
        /// </summary>
        public decimal NeedAmount_91 { get; set; }

    }
}
