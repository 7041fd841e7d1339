/*
 * Holds one row of three stored columns plus a display field derived from Trangthai.
 * LoaihinhthucthanhtoanIDataReader copies the columns from the current IDataReader row into a new
 * object and then picks the status text. That text is set nowhere else, so changing Trangthai
 * afterwards leaves strTrangthai stale.
 */
#region Using Directives
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;


#endregion

namespace DataAccessLayer
{
    public class Loaihinhthucthanhtoan
    {
        #region Private Members

        private string _Maloaihinhthucthanhtoan;
        private string _Tenloaihinhthucthanhtoan;
        private string _Trangthai;
        /// <summary>
        /// Derived only in LoaihinhthucthanhtoanIDataReader; it is never read from a column.
        /// </summary>
        private string _strTrangthai;

        #endregion

        #region Public Properties

        public string Maloaihinhthucthanhtoan
        {
            get
            {
                return _Maloaihinhthucthanhtoan;
            }
            set
            {
                _Maloaihinhthucthanhtoan = value;
            }
        }

        public string Tenloaihinhthucthanhtoan
        {
            get
            {
                return _Tenloaihinhthucthanhtoan;
            }
            set
            {
                _Tenloaihinhthucthanhtoan = value;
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

        public string strTrangthai
        {
            get
            {
                return _strTrangthai;
            }
            set
            {
                _strTrangthai = value;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// strTrangthai starts as "". That value is kept whenever the mapper sees a status it does
        /// not recognise.
        /// </summary>
        public Loaihinhthucthanhtoan()
        {

            Maloaihinhthucthanhtoan = "0";
            Tenloaihinhthucthanhtoan = "";
            Trangthai = "0";
            strTrangthai = "";
        }


        /// <summary>
        /// DBNull columns become "". The status text is derived after Trangthai is assigned,
        /// because it depends on that value.
        /// </summary>
        public Loaihinhthucthanhtoan LoaihinhthucthanhtoanIDataReader(IDataReader dr)
        {
            Loaihinhthucthanhtoan tintuc = new Loaihinhthucthanhtoan();

            tintuc.Maloaihinhthucthanhtoan = dr["Maloaihinhthucthanhtoan"] is DBNull ? string.Empty : dr["Maloaihinhthucthanhtoan"].ToString();
            tintuc.Tenloaihinhthucthanhtoan = dr["Tenloaihinhthucthanhtoan"] is DBNull ? string.Empty : dr["Tenloaihinhthucthanhtoan"].ToString();
            tintuc.Trangthai = dr["Trangthai"] is DBNull ? string.Empty : dr["Trangthai"].ToString();
            // "0" gives "Không sử dụng" and "1" gives "Sử dụng". Any other value, such as "" from
            // a null column or "2", matches neither branch and keeps the constructor's "".
            if (tintuc.Trangthai == "0")
                tintuc.strTrangthai = "Không sử dụng";
            else
                if (tintuc.Trangthai == "1")
                    tintuc.strTrangthai = "Sử dụng";
            return tintuc;

        }
        #endregion


    }
}
