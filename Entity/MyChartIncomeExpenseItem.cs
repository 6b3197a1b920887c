/*
 * Holds one named item's income and expense counts and amounts, and derives profit and a
 * whole-number margin from them.
 */
using System;

namespace Entity
{
    public class MyChartIncomeExpenseItem
    {
        //---------✪◆Property◆✪---------

        public UInt64 Id { get; set; }
        public string Name { get; set; }
        public string Remark { get; set; }

        public int IncomeCount { get; set; }
        public decimal IncomeAmount { get; set; }

        public int ExpenseCount { get; set; }
        public decimal ExpenseAmount { get; set; }

        public decimal Profit { get { return this.IncomeAmount - this.ExpenseAmount; } }
        /// <summary>
        /// Zero income returns 0 instead of dividing by zero, and the cast truncates, so income 300
        /// and expense 100 give 66.
        /// </summary>
        public int ProfitPercent { get { return this.IncomeAmount == 0 ? 0 : (int)(this.Profit * 100 / this.IncomeAmount); } }   //毛利 %
    }
}
