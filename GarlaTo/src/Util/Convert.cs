using System;
using System.Globalization;

namespace GarlaTo.Util
{
    /// <summary>
    /// Reads the text of an input box as a value for the database: empty text is NULL, and a
    /// decimal comma or point are both accepted (the boxes show numbers in the current culture).
    /// </summary>
    public static class Convert
    {
        public static int? ToInt32(string text)
        {
            if (string.IsNullOrEmpty(text)) return null;
            return int.Parse(text.Trim(), CultureInfo.InvariantCulture);
        }

        public static decimal? ToDecimal(string text)
        {
            if (string.IsNullOrEmpty(text)) return null;
            return decimal.Parse(text.Trim().Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        public static double? ToDouble(string text)
        {
            if (string.IsNullOrEmpty(text)) return null;
            return double.Parse(text.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public static DateTime? ToDateTime(object value)
        {
            if (value == null || value is DBNull) return null;
            return (DateTime)value;
        }
    }
}
