using System;
using System.Collections.Generic;

namespace Entity
{
    /// <summary>
    /// A sales slip: who sold to whom in which store, how it was paid, and its lines.
    /// </summary>
    public class MySales
    {
        public ulong Id { get; set; }

        public MyStore Store { get; set; }

        public MyCustomer Customer { get; set; }

        public MyPayType PayType { get; set; }

        public MyUser User { get; set; }

        /// <summary>
        /// The amount taken for the slip.
        /// </summary>
        public decimal Amount { get; set; }

        public List<MySalesDetail> Details { get; set; }

        public DateTime CreateTime { get; set; }
    }
}
