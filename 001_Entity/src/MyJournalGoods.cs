using Common;
using System;

namespace Entity
{
    public class MyJournalGoods
    {
        public ulong Id { get; set; }
        public MyJournal Journal { get; set; }
        public string Remark { get; set; }
        public string SN { get; set; }
        public MyGoods Goods { get; set; }
        public string Unit { get; set; }
        public decimal Count { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Both Amount and Count are passed through GetRounding before dividing. Count must be
        /// non-zero, because decimal division by zero throws DivideByZeroException.
        /// </summary>
        public decimal Price { get { return this.Amount.GetRounding()/this.Count.GetRounding(); } }
        public DateTime CreateTime { get; set; }
    }
}
