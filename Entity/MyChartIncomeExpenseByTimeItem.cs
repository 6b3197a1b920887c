/*
 * Holds income and expense counts and amounts for one time span, deriving profit and an integer
 * profit percentage from them on every read.
 */
using Common;
using System;

namespace Entity
{
    public class MyChartIncomeExpenseByTimeItem
    {
        public string Name { get; set; }

        public string ShortName { get; set; }

        public string FullName { get; set; }

        public DateTime TimeStart { get; set; }

        public DateTime TimeEnd { get; set; }

        public int IncomeCount { get; set; }

        public decimal IncomeAmount { get; set; }

        public int ExpenseCount { get; set; }

        public decimal ExpenseAmount { get; set; }

        public decimal Profit
        {
            get
            {
                // Negative when expenses exceed income.
                return this.IncomeAmount - this.ExpenseAmount;
            }
        }

        /// <summary>
        /// Declared as int, so any percentage given here has no fractional part; 0 when there is
        /// no income.
        /// </summary>
        public int ProfitPercent
        {
            get
            {
                // Example: income 200 and expense 150 give profit 50, and 50*100/200 = 25; the
                // cast truncates, so income 3 and expense 4 give -33.
                return this.IncomeAmount == 0 ? 0 : (int)(this.Profit * 100 / this.IncomeAmount);
            }
        }

        public MyChartIncomeExpenseByTimeItem()
        { 
        }
    }
}
