/*
 * Sums income and expense counts and amounts over a time range, and derives profit and a truncated
 * whole-number margin.
 */
using System;

namespace Entity
{
    public class MyIncomeExpenseTotal
    {
        //---------✪◆Property◆✪---------

        public int Count { get; set; }
        public DateTime TimeStart { get; set; }
        public DateTime TimeEnd { get; set; }

        public int IncomeCount { get; set; }
        public decimal IncomeAmount { get; set; }

        public int ExpenseCount { get; set; }
        public decimal ExpenseAmount { get; set; }

        public decimal Profit { get { return this.IncomeAmount - this.ExpenseAmount; } }
        /// <summary>
        /// The cast truncates toward zero, so income 300 and expense 400 give -33; with no income
        /// the result is 0.
        /// </summary>
        public int ProfitPercent { get { return this.IncomeAmount == 0 ? 0 : (int)(this.Profit * 100 / this.IncomeAmount); } }   //毛利 %
    }
}
