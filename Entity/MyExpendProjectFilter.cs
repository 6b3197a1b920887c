/*
 * Adds nullable minimum and maximum bounds for creation time and amount to the expense project
 * record.
 */
using System;

namespace Entity
{
    public class MyExpendProjectFilter : MyExpendProject
    {
        public DateTime? CreateTimeMin { get; set; }
        public DateTime? CreateTimeMax { get; set; }

        public double? AmountMin { get; set; }
        public double? AmountMax { get; set; }
    }
}
