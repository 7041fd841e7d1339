/*
 * Holds one row of the visit counter as three strings and builds it from a data reader row. The
 * count and the date stay text, in whatever form the database value's ToString gave under the
 * current culture.
 */
#region Using Directives
using System;
using System.Data;

#endregion

namespace DataAccessLayer
{
    /// <summary>
    /// Record for one day of the visit counter.
    /// </summary>
    public class Thongke
    {
        #region Private Members

        private string _Mathongke;
        private string _Ngay;
        private string _Soluong;

        #endregion

        #region Public Properties

        public string Mathongke
        {
            get
            {
                return _Mathongke;
            }
            set
            {
                _Mathongke = value;
            }
        }

        public string Ngay
        {
            get
            {
                return _Ngay;
            }
            set
            {
                _Ngay = value;
            }
        }

        public string Soluong
        {
            get
            {
                return _Soluong;
            }
            set
            {
                _Soluong = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Ids and numbers start at "0", dates at the current time, text empty.
        /// </summary>
        public Thongke()
        {
            Mathongke = "0";
            // DateTime.Now.ToString() uses the current culture, so the text of the default date
            // depends on the server's settings.
            Ngay = DateTime.Now.ToString();
            Soluong = "0";
        }

        /// <summary>
        /// Needs the reader on a row with Mathongke, Ngay and Soluong columns. It returns a new
        /// item and leaves this one unchanged. A NULL column becomes empty text, not the
        /// constructor's "0" or current date.
        /// </summary>
        public Thongke ThongkeIDataReader(IDataReader dr)
        {
            Thongke item = new Thongke();

            item.Mathongke = dr["Mathongke"] is DBNull ? string.Empty : dr["Mathongke"].ToString();
            item.Ngay = dr["Ngay"] is DBNull ? string.Empty : dr["Ngay"].ToString();
            item.Soluong = dr["Soluong"] is DBNull ? string.Empty : dr["Soluong"].ToString();

            return item;
        }

        #endregion
    }
}
