/*
 * Holds journal query criteria and an aggregate of income and expense figures. MyJournalFilter
 * extends MyJournal with optional time and amount ranges, ids, text search, and type, category and
 * tag filters. MyJournalTotal stores income and expense figures and derives every total from them
 * on each read.
 */
using System;
using System.Collections.Generic;

namespace Entity
{
    public class MyJournalFilter:MyJournal
    {
        
        public DateTime? CreateTimeMin {  get; set; }

        
        public DateTime? CreateTimeMax { get; set; }

        
        public DateTime? TargetTimeMin { get; set; }

        
        public DateTime? TargetTimeMax { get; set; }

        
        public decimal? AmountMin { get; set; }

        
        public decimal? AmountMax { get; set; }

        
        /// <summary>
        /// Unlike UserId, this is not nullable, so an unset value reads as 0.
        /// </summary>
        public ulong GoodsId { get; set; }

        
        public ulong FundId { get; set; }

        
        public ulong? UserId { get; set; }

        
        public string GoodsSN { get; set; }

        
        public string Keyword { get; set; }

        
        public List<JournalType> JournalTypes { get; set; }

        
        public bool? IsHasUnWoAmount { get; set; }

        
        public bool? IsOverdue { get; set; }

        
        public WriteOffBusinessType? WriteOffBusinessType { get; set; }

        
        public List<string> Cates { get; set; }

        public ulong? TagId { get; set; }
    }

    
    public class MyJournalTotal
    {
        
        /// <summary>
        /// Derived on each read, e.g. 3 income and 2 expense entries give 5.
        /// </summary>
        public int Count { get { return this.IncomeCount + this.ExpenseCount; } }

        
        public decimal Amount { get { return this.IncomeAmount + this.ExpenseAmount; } }

        
        public decimal WoAmount { get { return this.IncomeWoAmount + this.ExpenseWoAmount; } }

        
        /// <summary>
        /// Amount minus both write-off sums; Amount 500 with WoAmount 120 gives 380.
        /// </summary>
        public decimal UnWoAmount { get { return this.Amount - this.WoAmount; } }

        
        /// <summary>
        /// Expense is subtracted here but added in Amount; income 300 and expense 200 give 100.
        /// </summary>
        public decimal Profit { get { return this.IncomeAmount - this.ExpenseAmount; } }

        
        /// <summary>
        /// Income and expense figures are settable; the totals above are computed from them.
        /// </summary>
        public int IncomeCount { get; set; }

        
        public decimal IncomeAmount { get; set; }

        
        public decimal IncomeWoAmount { get; set; }

        
        public int ExpenseCount { get; set; }

        
        public decimal ExpenseAmount { get; set; }

        
        public decimal ExpenseWoAmount { get; set; }
    }
}
