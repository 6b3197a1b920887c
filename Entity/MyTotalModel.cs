/*
 * Holds income and expense totals with their counts, derives profit as income minus expense, and
 * flattens these values into a string-keyed dictionary.
 */
using System.Collections.Generic;

namespace Entity
{
    public class MyTotalModel
    {
        /// <summary>
        /// 收入总金额
        /// </summary>
        public decimal IncomeAmount { get;  set; }
        /// <summary>
        /// 收入总次数
        /// </summary>
        public int IncomeCount { get;  set; }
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
        /// 用于搭配其他工具中灵活定义成员
        /// </summary>
        public int Count
        {
            // Count is set on its own; nothing here keeps it equal to IncomeCount plus
            // ExpenseCount.
            get; set;
        }

        public Dictionary<string, object> ToDictionary()
        {
            // Keys match the property names, and Profit is computed at call time, so income 500
            // and expense 200 yield 300.
            return new Dictionary<string, object>
            {
                { "IncomeAmount", this.IncomeAmount },
                { "IncomeCount", this.IncomeCount },
                { "ExpenseAmount", this.ExpenseAmount },
                { "ExpenseCount", this.ExpenseCount },
                { "Profit", this.Profit },
                { "Count", this.Count }
            };
            
           
        }

    }
}
