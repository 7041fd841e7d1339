/*
 * Holds one row of four text columns and builds it from an IDataReader row. KieutienIDataReader
 * works like a factory: it is called on any instance, creates a new one and copies each named
 * column in as text. No field is typed, so a caller that needs Tigia as a number must parse the
 * string itself.
 */
#region Using Directives
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;


#endregion

namespace DataAccessLayer
{
    public class Kieutien
    {
        #region Private Members

        private string _Makieutien;
        private string _Tenkieutien;
        private string _Tigia;
        private string _Trangthai;


        #endregion

        #region Public Properties

        public string Makieutien
        {
            get
            {
                return _Makieutien;
            }
            set
            {
                _Makieutien = value;
            }
        }

        public string Tenkieutien
        {
            get
            {
                return _Tenkieutien;
            }
            set
            {
                _Tenkieutien = value;
            }
        }

        public string Tigia
        {
            get
            {
                return _Tigia;
            }
            set
            {
                _Tigia = value;
            }
        }

        public string Trangthai
        {
            get
            {
                return _Trangthai;
            }
            set
            {
                _Trangthai = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Tigia and Trangthai both default to "0" here. This differs from the "1" that some
        /// sibling classes use for Trangthai.
        /// </summary>
        public Kieutien()
        {

            Makieutien = "0";
            Tenkieutien = "";
            Tigia = "0";
            Trangthai = "0";
        }

        /// <summary>
        /// Reads the current row of dr, so Read must already have returned true. DBNull maps to ""
        /// instead of the "0" defaults. A decimal Tigia becomes its ToString text, whose decimal
        /// separator follows the current culture.
        /// </summary>
        public Kieutien KieutienIDataReader(IDataReader dr)
        {
            Kieutien tintuc = new Kieutien();

            tintuc.Makieutien = dr["Makieutien"] is DBNull ? string.Empty : dr["Makieutien"].ToString();
            tintuc.Tenkieutien = dr["Tenkieutien"] is DBNull ? string.Empty : dr["Tenkieutien"].ToString();
            tintuc.Tigia = dr["Tigia"] is DBNull ? string.Empty : dr["Tigia"].ToString();
            tintuc.Trangthai = dr["Trangthai"] is DBNull ? string.Empty : dr["Trangthai"].ToString();

            return tintuc;
        }

        #endregion


    }
}
