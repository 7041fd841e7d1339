using System;
using System.Globalization;

namespace Common
{
    /// <summary>
    /// Money formatting for Vietnamese đồng.
    /// </summary>
    public class Price
    {
        /// <summary>
        /// "1500000" becomes "1.500.000"; decimals are rounded to whole đồng. Text that is not a
        /// number comes back unchanged.
        /// </summary>
        public string Getpricevn(string amount)
        {
            double value;
            if (!double.TryParse(amount, NumberStyles.Any, CultureInfo.CurrentCulture, out value)
                && !double.TryParse(amount, NumberStyles.Any, CultureInfo.InvariantCulture, out value))
                return amount;
            NumberFormatInfo nf = new NumberFormatInfo();
            nf.NumberGroupSeparator = ".";
            nf.NumberDecimalSeparator = ",";
            return Math.Round(value).ToString("#,##0", nf);
        }
    }
}
