using System;
using System.Globalization;

namespace Common
{
    /// <summary>
    /// Date formatting used by the pages.
    /// </summary>
    public class Datetimetopic
    {
        /// <summary>
        /// The short day form dd/MM/yyyy; the admin pages split it on '/' as day, month, year.
        /// </summary>
        public string Getsortdatetime(DateTime value)
        {
            return value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }
    }
}
