using Common;
using System;

namespace Entity
{
    /// <summary>
    /// 单位账目 总计
    /// </summary>
    public class MyCompanyBillTotal
    {
        /// <summary>
        /// 记录总数
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime TimeStart { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime TimeEnd { get; set; }

        /// <summary>
        /// 单位类型
        /// </summary>
        public CompanyType CompanyType { get; set; }

        /// <summary>
        /// NeedReceiveAmount，实际需收金额
        /// </summary>
        public decimal NeedReceiveAmount { get; set; }

        /// <summary>
        /// NeedReceiveWoAmount，已签回单应收金额
        /// </summary>
        public decimal NeedReceiveWoAmount { get; set; }

        /// <summary>
        /// NeedReceiveUnWoAmount，未回单应收金额
        /// </summary>
        public decimal NeedReceiveUnWoAmount {
            get { return this.NeedReceiveAmount - this.NeedReceiveWoAmount; }
        }

        /// <summary>
        /// ReceiveAmount，实际收取金额
        /// </summary>
        public decimal ReceiveAmount { get; set; }

        /// <summary>
        /// ReceiveWoAmount，已签回单应收取金额
        /// </summary>
        public decimal ReceiveWoAmount { get; set; }

        /// <summary>
        /// ReceiveUnWoAmount，未回单应收取金额
        /// </summary>
        public decimal ReceiveUnWoAmount {
            get { return this.ReceiveAmount - this.ReceiveWoAmount; }
        }

        /// <summary>
        /// NeedReceiveToExpense 需要转回成付款的收款
        /// </summary>
        public decimal NeedReceiveToExpense { get; set; }

        /// <summary>
        /// PreReceiveToIncome 预收冲成收入
        /// </summary>
        public decimal PreReceiveToIncome { get; set; }

        /// <summary>
        /// NeedPayAmount 实际需付金额
        /// </summary>
        public decimal NeedPayAmount { get; set; }

        /// <summary>
        /// NeedPayWoAmount，已签回单应付金额
        /// </summary>
        public decimal NeedPayWoAmount { get; set; }

        /// <summary>
        /// NeedPayUnWoAmount，未回单应付金额
        /// </summary>
        public decimal NeedPayUnWoAmount {
            get { return this.NeedPayAmount - this.NeedPayWoAmount; }
        }

        /// <summary>
        /// PayAmount，实际支付金额
        /// </summary>
        public decimal PayAmount { get; set; }

        /// <summary>
        /// PayWoAmount ，已签回单应付支取金额
        /// </summary>
        public decimal PayWoAmount { get; set; }

        /// <summary>
        /// PayUnWoAmount ，未回单应付支取金额
        /// </summary>
        public decimal PayUnWoAmount {
            get { return this.PayAmount - this.PayWoAmount; }
        }

        /// <summary>
        /// NeedPayToIncome 应付冲成应收
        /// </summary>
        public decimal NeedPayToIncome { get; set; }

        /// <summary>
        /// PrePayToExpense 预付款冲成费用
        /// </summary>
        public decimal PrePayToExpense { get; set; }

        /// <summary>
        /// Read-only. It has no setter, so callers cannot assign a title directly.
        /// </summary>
        public string TimeRangeTitle { 
            get { return this.TimeStart.ToString("yyyy-MM-dd") + " ~ " + this.TimeEnd.ToString("yyyy-MM-dd"); } 
        }

        // 合计金额
        public decimal TotalNeedAmount { 
            // Read-only total. Unlike the settable amounts above, callers cannot store a value
            // into it.
            get { return this.NeedReceiveAmount + this.NeedPayAmount; } 
        }

        // 实际发生操作的合计

        /// <summary>
        /// TotalRpAmount, 合计已发生操作的带金额数据
        /// </summary>
        public decimal TotalRpAmount { 
            get { return this.ReceiveAmount + this.PayAmount; }
        }

        /// <summary>
        /// 当前 收入(+)/支出(-)
        /// </summary>
        public decimal CurrentAmount { 
            get { return this.ReceiveAmount - this.ReceiveWoAmount - this.PayAmount + this.PayWoAmount; } 
        }

        #region 2 Type操作

        /// <summary>
        /// 期初余额
        /// </summary>
        public decimal Init2Amount { get; set; }

        /// <summary>
        /// Total2NeedRpAmount 账款总数
        /// </summary>
        public decimal Total2NeedRpAmount { 
            get { return this.TotalNeedAmount; }
        }

        /// <summary>
        /// 已操作账款总数
        /// </summary>
        public decimal Total2RpAmount { 
            get { return this.TotalRpAmount; }
        }

        /// <summary>
        /// 已操作回款金额总数
        /// </summary>
        public decimal Total2WoAmount { 
            get { return this.ReceiveWoAmount + this.PayWoAmount; }
        }

        /// <summary>
        /// 本期收入额
        /// </summary>
        public decimal Current2Amount { 
            get { return this.Init2Amount + this.CurrentAmount; }
        }
        #endregion

        /// <summary>
        /// Nothing is set here. Count and all decimal amounts start at 0, TimeStart and TimeEnd
        /// start at DateTime.MinValue, and CompanyType starts at the enum's zero value. Callers
        /// must set the period and type before any totals are meaningful.
        /// </summary>
        public MyCompanyBillTotal()
        {
        }
    }
}
