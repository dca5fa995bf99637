using System;
using System.Globalization;

namespace Obbera.Helper
{
    public static class Strings
    {
        public static string Format(string format, params object[] args) => string.Format(CultureInfo.InvariantCulture, format, args);

        /// <summary>The code hides its own strings with this call; the text is handed back as it is.</summary>
        public static string Decode32(string text) => text;

        public static decimal GetDecimal(object value, decimal empty) =>
            decimal.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Number, CultureInfo.InvariantCulture, out var result) ? result : empty;

        /// <summary>A number with its decimals, blank for NaN; with arrow, ▲ or ▼ before a change.</summary>
        public static string Number(double value, int decimals, bool thousands, bool sign, bool arrow)
        {
            if (double.IsNaN(value) || double.IsInfinity(value))
                return string.Empty;
            var text = Math.Abs(value).ToString("F" + decimals, CultureInfo.InvariantCulture);
            return (arrow ? (value > 0 ? "▲" : value < 0 ? "▼" : "") : value < 0 ? "-" : "") + text;
        }

        /// <summary>"yyyyMM" as "yyyy/MM".</summary>
        public static string ToY_M(this string contract) => contract.Length >= 6 ? contract.Substring(0, 4) + "/" + contract.Substring(4, 2) : contract;
    }
}
