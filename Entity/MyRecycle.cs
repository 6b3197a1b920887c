using System;
using System.Collections.Generic;

namespace Entity
{
    /// <summary>
    /// A record of goods taken back.
    /// </summary>
    public class MyRecycle
    {
        public ulong Id { get; set; }

        public string Memo { get; set; }

        public MyPayType PayType { get; set; }

        /// <summary>
        /// The user who took the goods back.
        /// </summary>
        public MyUser User { get; set; }

        /// <summary>
        /// The amount paid for the goods.
        /// </summary>
        public decimal Amount { get; set; }

        public List<MyRecycleDetail> Details { get; set; }

        public DateTime CreateTime { get; set; }
    }
}
