using System;

namespace ConvertCsvToExcel
{
    public static class TypeConverter
    {
        /// <summary>
        /// Given a string, attempts to convert it to any of the following types, using the
        /// US-EN culture, or else returns the original string.
        ///   Double
        ///   Long
        /// Usage:   object val = TypeConverter.TryConvert( str );
        /// </summary>
        /// <param name="value"></param>
        /// <returns>A value of a different type than the original string, or the same
        /// original string, if not value can be found.</returns>
        public static object TryConvert(string value)
        {
            // A fixed en-US culture makes parsing independent of the machine's regional settings,
            // so "1,234.5" reads as 1234.5 everywhere.
            System.Globalization.CultureInfo usCulture = new System.Globalization.CultureInfo("en-US");

            // Null and empty both return String.Empty, never null.
            if (String.IsNullOrEmpty(value))
            {
                return String.Empty;
            }

            double doubleResult;
            // NumberStyles.Any also accepts a currency symbol, thousands separators, parentheses
            // and an exponent, so "$1,000" becomes 1000.0.
            if (Double.TryParse(value, System.Globalization.NumberStyles.Any, usCulture.NumberFormat, out doubleResult))
            {
                return doubleResult;
            }

            long longResult;
            if (Int64.TryParse(value, System.Globalization.NumberStyles.Any, usCulture.NumberFormat, out longResult))
            {
                return longResult;
            }

            return value;
        }
    }
}
