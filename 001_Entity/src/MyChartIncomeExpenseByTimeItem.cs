using Common;
using System;

namespace Entity
{
    /// <summary>
    /// One time bucket for the income-versus-expense chart. Counts and amounts are filled in by
    /// callers for the span TimeStart to TimeEnd.
    /// </summary>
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
                return default(decimal);
            }
        }

        /// <summary>
        /// Declared as int, so any percentage given here has no fractional part.
        /// </summary>
        public int ProfitPercent
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Counts and amounts start at 0, names at null, and times at DateTime.MinValue.
        /// </summary>
        public MyChartIncomeExpenseByTimeItem()
        { 
        }
    }
}
