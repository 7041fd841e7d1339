/*
 * Holds one row of nine stored columns plus a derived display field, strTrangthai.
 * LienheIDataReader reads the stored columns from the current IDataReader row into a new object.
 * It then sets strTrangthai from Trangthai, so the derived text is correct only for objects
 * produced by that method. An object built by the constructor and later given a new Trangthai
 * keeps whatever strTrangthai it had, because no setter recomputes it.
 */
#region Using Directives
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;


#endregion

namespace DataAccessLayer
{
    public class Lienhe
    {
        #region Private Members

        private string _Malienhe;
        private string _Makhachhang;
        private string _Tieude;
        private string _Noidung;
        private string _Ngaygui;
        private string _Traloi;
        private string _IPnguoigui;
        private string _Manguoitraloi;
        private string _Trangthai;
        /// <summary>
        /// Not read from the database. It is filled only by LienheIDataReader from Trangthai, and
        /// the constructor sets it to "".
        /// </summary>
        private string _strTrangthai;
    
        #endregion

        #region Public Properties

        public string Malienhe
        {
            get
            {
                return _Malienhe;
            }
            set
            {
                _Malienhe = value;
            }
        }

        public string Makhachhang
        {
            get
            {
                return _Makhachhang;
            }
            set
            {
                _Makhachhang = value;
            }
        }

        public string Tieude
        {
            get
            {
                return _Tieude;
            }
            set
            {
                _Tieude = value;
            }
        }

        public string Noidung
        {
            get
            {
                return _Noidung;
            }
            set
            {
                _Noidung = value;
            }
        }

        public string Ngaygui
        {
            get
            {
                return _Ngaygui;
            }
            set
            {
                _Ngaygui = value;
            }
        }

        public string Traloi
        {
            get
            {
                return _Traloi;
            }
            set
            {
                _Traloi = value;
            }
        }
        
        public string IPnguoigui
        {
            get
            {
                return _IPnguoigui;
            }
            set
            {
                _IPnguoigui = value;
            }
        }

        public string Manguoitraloi
        {
            get
            {
                return _Manguoitraloi;
            }
            set
            {
                _Manguoitraloi = value;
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
        /// Ngaygui defaults to the current local time as text, in the current culture's format. Any
        /// later parse must use the same culture.
        /// </summary>
        public Lienhe()
        {

            Malienhe = "0";
            Makhachhang = "0";
            Tieude = "";
            Noidung = "";
            Ngaygui = DateTime.Now.ToString();
            Traloi = "";
            IPnguoigui = "";
            Manguoitraloi = "0";
            Trangthai = "0";
            strTrangthai = "";
        }

        /// <summary>
        /// Returns a new object and leaves this instance untouched. Each column is fetched by name
        /// twice, and a DBNull becomes "".
        /// </summary>
        public Lienhe LienheIDataReader(IDataReader dr)
        {
            Lienhe tintuc = new Lienhe();

            tintuc.Malienhe = dr["Malienhe"] is DBNull ? string.Empty : dr["Malienhe"].ToString();
            tintuc.Makhachhang = dr["Makhachhang"] is DBNull ? string.Empty : dr["Makhachhang"].ToString();
            tintuc.Tieude = dr["Tieude"] is DBNull ? string.Empty : dr["Tieude"].ToString();
            tintuc.Noidung = dr["Noidung"] is DBNull ? string.Empty : dr["Noidung"].ToString();
            // This overwrites the constructor's current-time default with the stored value's text,
            // or with "" when the column is null.
            tintuc.Ngaygui= dr["Ngaygui"] is DBNull ? string.Empty : dr["Ngaygui"].ToString();
            tintuc.Traloi = dr["Traloi"] is DBNull ? string.Empty : dr["Traloi"].ToString();
            tintuc.IPnguoigui = dr["IPnguoigui"] is DBNull ? string.Empty : dr["IPnguoigui"].ToString();
            tintuc.Manguoitraloi = dr["Manguoitraloi"] is DBNull ? string.Empty : dr["Manguoitraloi"].ToString();
            tintuc.Trangthai = dr["Trangthai"] is DBNull ? string.Empty : dr["Trangthai"].ToString();
            // Only an exact "0" gives "Chưa phản hồi". Every other value, including "" from a null
            // column or unexpected codes such as "2", gives "Đã phản hồi".
            if (tintuc.Trangthai == "0")
                tintuc.strTrangthai = "Chưa phản hồi";
            else
                tintuc.strTrangthai = "Đã phản hồi";
            return tintuc;
        }
        #endregion

    }
}
