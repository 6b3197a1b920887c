using System;
using System.Collections.Generic;

namespace Entity
{
    /// <summary>
    /// A sales slip: who sold to whom in which store, how it was paid, and its lines. A paid sale
    /// is Valid; an order held at the till is a Draft kept under its Code.
    /// </summary>
    public class MySales
    {
        public ulong Id { get; set; }

        /// <summary>
        /// Slip number, or the code a held order is kept under.
        /// </summary>
        public string Code { get; set; }

        public MyStore Store { get; set; }

        public MyCustomer Customer { get; set; }

        public MyPayType PayType { get; set; }

        public MyUser User { get; set; }

        /// <summary>
        /// The installation that took the slip.
        /// </summary>
        public string ClientID { get; set; }

        /// <summary>
        /// Number of goods sold.
        /// </summary>
        public decimal Count { get; set; }

        /// <summary>
        /// Amount of the lines before discounts.
        /// </summary>
        public decimal GoodsAmount { get; set; }

        /// <summary>
        /// Member price, special price and rule discount together.
        /// </summary>
        public decimal Discount { get; set; }

        /// <summary>
        /// The amount taken for the slip.
        /// </summary>
        public decimal Amount { get; set; }

        public decimal Paid { get; set; }

        public decimal Change { get; set; }

        public string Remark { get; set; }

        public RecordStatus RecordStatus { get; set; }

        public List<MySalesDetail> Details { get; set; }

        public DateTime CreateTime { get; set; }
    }
}
