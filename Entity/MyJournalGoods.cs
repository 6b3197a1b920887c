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
        /// Both Amount and Count are passed through GetRounding before dividing; a Count that rounds
        /// to 0 gives a Price of 0.
        /// </summary>
        public decimal Price { get { return this.Count.GetRounding() == 0 ? 0 : this.Amount.GetRounding()/this.Count.GetRounding(); } }
        public DateTime CreateTime { get; set; }
    }
}
