/*
 * Adds nullable creation-time and amount bounds to a service parts line for querying.
 */
using System;

namespace Entity
{
    public class MyServiceDetailPartsFilter : MyServiceDetailParts
    {
        public DateTime? CreateTimeMin { get; set; }

        public DateTime? CreateTimeMax { get; set; }

        public double? AmountMin { get; set; }

        public double? AmountMax { get; set; }
    }
}
