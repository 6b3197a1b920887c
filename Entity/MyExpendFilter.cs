/*
 * Adds nullable minimum and maximum bounds for creation time and amount to the expense record; a
 * null bound holds no value.
 */
using System;

namespace Entity
{
    public class MyExpendFilter : MyExpend
    {
        public DateTime? CreateTimeMin { get; set; }
        public DateTime? CreateTimeMax { get; set; }

        public MyExpendFilter()
            : base()
        {
            
        }

        public MyExpendFilter(MyUser user)
            : base()
        {
        }

        public double? AmountMin { get; set; }
        public double? AmountMax { get; set; }
    }
}
