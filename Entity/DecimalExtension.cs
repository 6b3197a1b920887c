using System;

namespace Entity
{
    /// <summary>
    /// Rounding of stored amounts and counts.
    /// </summary>
    public static class DecimalExtension
    {
        /// <summary>
        /// Rounds to the 4 decimal places that amounts and counts are stored with, halves away
        /// from zero: 1.23456 gives 1.2346.
        /// </summary>
        public static decimal GetRounding(this decimal value)
        {
            return Math.Round(value, 4, MidpointRounding.AwayFromZero);
        }
    }
}
