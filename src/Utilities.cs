using System;
using System.Globalization;

namespace LorviFen
{
    /// <summary>
    /// Number formatting shared by the key dialog, the reports and the export.
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// 100 * num / den as text with two decimals and '.' as the separator, e.g. "66.67" for
        /// 2 of 3 and "100.00" for 3 of 3. A zero denominator gives "0".
        /// </summary>
        public static string ConvertToTwoDecimalPlaces(double num, double den)
        {
            if (den == 0)
            {
                return "0";
            }

            return (Math.Round(100.0 * num / den, 2)).ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A whole number without decimals ("40", "0"); any other value keeps its decimals ("62.5").
        /// </summary>
        public static string TakeOutDecimalWherePossible(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
