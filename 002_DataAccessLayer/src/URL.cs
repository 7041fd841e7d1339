/*
 * Holds one page record, with its id, name and link segment, as text, and fills it from a data
 * reader row.
 */
#region Using Directives
using System;
using System.Data;

#endregion

namespace DataAccessLayer
{
    /// <summary>
    /// Record for one named page and its link segment.
    /// </summary>
    public class URL
    {
        #region Private Members

        /// <summary>
        /// The values are stored as given; this class does not check which characters Tenurl or
        /// Hyperlink contain.
        /// </summary>
        private string _Maurl;
        private string _Tenurl;
        private string _Hyperlink;

        #endregion

        #region Public Properties

        public string Maurl
        {
            get
            {
                return _Maurl;
            }
            set
            {
                _Maurl = value;
            }
        }

        public string Tenurl
        {
            get
            {
                return _Tenurl;
            }
            set
            {
                _Tenurl = value;
            }
        }

        public string Hyperlink
        {
            get
            {
                return _Hyperlink;
            }
            set
            {
                _Hyperlink = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Ids and numbers start at "0", dates at the current time, text empty.
        /// </summary>
        public URL()
        {
            Maurl = "0";
            Tenurl = "";
            Hyperlink = "";
        }

        /// <summary>
        /// The reader must be on a row with Maurl, Tenurl and Hyperlink columns. A NULL becomes
        /// empty text, so a NULL Maurl reads as "" rather than "0". The new item is returned, and
        /// this instance is left untouched.
        /// </summary>
        public URL URLIDataReader(IDataReader dr)
        {
            URL item = new URL();

            item.Maurl = dr["Maurl"] is DBNull ? string.Empty : dr["Maurl"].ToString();
            item.Tenurl = dr["Tenurl"] is DBNull ? string.Empty : dr["Tenurl"].ToString();
            item.Hyperlink = dr["Hyperlink"] is DBNull ? string.Empty : dr["Hyperlink"].ToString();

            return item;
        }

        #endregion
    }
}
