using System;

namespace Entity
{
    /// <summary>
    /// One summary row per customer or category. Profit is derived from the two amounts on each
    /// read, while Amount and Count are set on their own, so this class does not keep them in step
    /// with the income and expense fields.
    /// </summary>
    public class MySumItem
    {
        /// <summary>
        /// 客户单位ID
        /// </summary>
        public ulong Id { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 收入总金额
        /// </summary>
        public decimal IncomeAmount { get; set; }
        /// <summary>
        /// 收入总次数
        /// </summary>
        public int IncomeCount { get; set; }
        /// <summary>
        /// 支出总金额
        /// </summary>
        public decimal ExpenseAmount { get; set; }
        /// <summary>
        /// 支出总次数
        /// </summary>
        public int ExpenseCount { get; set; }

        /// <summary>
        /// 实收益
        /// </summary>
        public decimal Profit { get { return IncomeAmount-ExpenseAmount; } }

        /// <summary>
        /// 合计金额
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// 合计次数
        /// </summary>
        public int Count { get; set; }


        /// <summary>
        /// 类型
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public string TypeText { get; set; }


        /// <summary>
        /// 用于搭配其他工具中灵活定义成员
        /// </summary>
        public Object Tag { get; set; }

     
    }
}
