using System;

namespace AlraLio.Utility.Calculators
{
    /// <summary>
    /// Arithmetic helpers.
    /// </summary>
    public static class MathEx
    {
        /// <summary>
        /// The value rounded to the number of decimals (0 to 28), halves away from zero: 2.675 → 2.68, -0.5 → -1.
        /// The value is rounded as the decimal it is written as, so a binary fraction just below a half still rounds up.
        /// </summary>
        public static double Round(double value, int decimals)
        {
            if (decimals < 0 || decimals > 28)
            {
                throw new ArgumentOutOfRangeException("decimals", decimals, "Rounding takes 0 to 28 decimals");
            }
            if (double.IsNaN(value) || double.IsInfinity(value) || Math.Abs(value) >= 1e16)
            {
                // No fraction digits at this size.
                return value;
            }
            return (double)Math.Round((decimal)value, decimals, MidpointRounding.AwayFromZero);
        }
    }
}
