/*
 * Extends a journal goods line with optional search criteria: creation-time and amount ranges, an
 * inventory flag and a keyword.
 */
using Common;
using System;

namespace Entity
{
    public class MyJournalGoodsFilter : MyJournalGoods
    {
        public DateTime? CreateTimeMin { get; set; }
        public DateTime? CreateTimeMax { get; set; }
        public double? AmountMin { get; set; }
        public double? AmountMax { get; set; }
        public bool? HasInventory { get; set; }
        public string Keyword { get; set; }
    }
}
