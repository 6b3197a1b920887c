/*
 * Adds optional query criteria to a recycle detail: creation-time and amount bounds, an inventory
 * flag and a keyword.
 */
using System;

namespace Entity
{
    public class MyRecycleDetailFilter : MyRecycleDetail
    {
        public DateTime? CreateTimeMin { get; set; }

        public DateTime? CreateTimeMax { get; set; }

        public double? AmountMin { get; set; }

        public double? AmountMax { get; set; }

        public bool? HasInventory { get; set; }

        public string Keyword { get; set; }
    }
}
