/*
 * Holds one shipping option row as six text values and fills it from a data reader row. The fee
 * Sotien stays a string here. Price.Getpricevn in Common accepts such text and returns it grouped
 * with dots, so "30000" becomes "30.000"; text that does not parse comes back unchanged.
 */
#region Using Directives
using System;
using System.Data;

#endregion

namespace DataAccessLayer
{
    /// <summary>
    /// Record for one shipping option, with its fee held as text.
    /// </summary>
    public class Vanchuyen
    {
        #region Private Members

        private string _Mavanchuyen;
        private string _Tenvanchuyen;
        /// <summary>
        /// From a decimal column, Sotien carries that value's ToString form, decimal part included,
        /// in the current culture.
        /// </summary>
        private string _Sotien;
        private string _Trangthai;
        /// <summary>
        /// Thutu is held as text, so sorting it as strings puts "10" before "9".
        /// </summary>
        private string _Thutu;
        private string _Ghichu;

        #endregion

        #region Public Properties

        public string Mavanchuyen
        {
            get
            {
                return _Mavanchuyen;
            }
            set
            {
                _Mavanchuyen = value;
            }
        }

        public string Tenvanchuyen
        {
            get
            {
                return _Tenvanchuyen;
            }
            set
            {
                _Tenvanchuyen = value;
            }
        }

        public string Sotien
        {
            get
            {
                return _Sotien;
            }
            set
            {
                _Sotien = value;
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

        public string Thutu
        {
            get
            {
                return _Thutu;
            }
            set
            {
                _Thutu = value;
            }
        }

        public string Ghichu
        {
            get
            {
                return _Ghichu;
            }
            set
            {
                _Ghichu = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Ids and numbers start at "0", dates at the current time, text empty.
        /// </summary>
        public Vanchuyen()
        {
            Mavanchuyen = "0";
            Tenvanchuyen = "";
            Sotien = "0";
            Trangthai = "0";
            Thutu = "0";
            Ghichu = "";
        }

        /// <summary>
        /// Needs the reader on a row with all six named columns. A NULL becomes empty text, so a
        /// NULL Sotien or Thutu reads as "" rather than "0", and int.Parse rejects "".
        /// </summary>
        public Vanchuyen VanchuyenIDataReader(IDataReader dr)
        {
            Vanchuyen item = new Vanchuyen();

            item.Mavanchuyen = dr["Mavanchuyen"] is DBNull ? string.Empty : dr["Mavanchuyen"].ToString();
            item.Tenvanchuyen = dr["Tenvanchuyen"] is DBNull ? string.Empty : dr["Tenvanchuyen"].ToString();
            item.Sotien = dr["Sotien"] is DBNull ? string.Empty : dr["Sotien"].ToString();
            item.Trangthai = dr["Trangthai"] is DBNull ? string.Empty : dr["Trangthai"].ToString();
            item.Thutu = dr["Thutu"] is DBNull ? string.Empty : dr["Thutu"].ToString();
            item.Ghichu = dr["Ghichu"] is DBNull ? string.Empty : dr["Ghichu"].ToString();

            return item;
        }

        #endregion
    }
}
