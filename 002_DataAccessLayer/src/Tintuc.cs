/*
 * Holds one news article row as fifteen text values and fills it from a data reader row. Numbers,
 * dates and status are strings too, so Ngaydangtin and Luotxem carry whatever text their source
 * produced. TintucIDataReader builds and returns a new object rather than changing the one it is
 * called on, so any instance can be used to call it.
 */
#region Using Directives
using System;
using System.Data;

#endregion

namespace DataAccessLayer
{
    /// <summary>
    /// Record for one news article.
    /// </summary>
    public class Tintuc
    {
        #region Private Members

        /// <summary>
        /// Each field backs the property of the same name one to one. No value is checked, trimmed
        /// or converted when it is set.
        /// </summary>
        private string _Matintuc;
        private string _Danhmuc;
        private string _Tieude;
        private string _Kyhieu;
        private string _Anh;
        private string _Chitiet;
        /// <summary>
        /// Ngaydangtin is a date held as text. The constructor writes it with DateTime.ToString
        /// under the current culture, and the reader writes it with the database value's ToString,
        /// so its format follows the culture and comparing it as a string need not follow calendar
        /// order.
        /// </summary>
        private string _Ngaydangtin;
        private string _Tacgia;
        private string _Nguon;
        private string _Trangthai;
        private string _Tukhoa;
        private string _Mota;
        private string _Gioithieu;
        private string _Tag;
        /// <summary>
        /// Luotxem is a count held as text, so adding to it needs a parse and then a ToString back.
        /// </summary>
        private string _Luotxem;

        #endregion

        #region Public Properties

        public string Matintuc
        {
            get
            {
                return _Matintuc;
            }
            set
            {
                _Matintuc = value;
            }
        }

        public string Danhmuc
        {
            get
            {
                return _Danhmuc;
            }
            set
            {
                _Danhmuc = value;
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

        public string Kyhieu
        {
            get
            {
                return _Kyhieu;
            }
            set
            {
                _Kyhieu = value;
            }
        }

        public string Anh
        {
            get
            {
                return _Anh;
            }
            set
            {
                _Anh = value;
            }
        }

        public string Chitiet
        {
            get
            {
                return _Chitiet;
            }
            set
            {
                _Chitiet = value;
            }
        }

        public string Ngaydangtin
        {
            get
            {
                return _Ngaydangtin;
            }
            set
            {
                _Ngaydangtin = value;
            }
        }

        public string Tacgia
        {
            get
            {
                return _Tacgia;
            }
            set
            {
                _Tacgia = value;
            }
        }

        public string Nguon
        {
            get
            {
                return _Nguon;
            }
            set
            {
                _Nguon = value;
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

        public string Tukhoa
        {
            get
            {
                return _Tukhoa;
            }
            set
            {
                _Tukhoa = value;
            }
        }

        public string Mota
        {
            get
            {
                return _Mota;
            }
            set
            {
                _Mota = value;
            }
        }

        public string Gioithieu
        {
            get
            {
                return _Gioithieu;
            }
            set
            {
                _Gioithieu = value;
            }
        }

        public string Tag
        {
            get
            {
                return _Tag;
            }
            set
            {
                _Tag = value;
            }
        }

        public string Luotxem
        {
            get
            {
                return _Luotxem;
            }
            set
            {
                _Luotxem = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Ids and numbers start at "0", dates at the current time, text empty.
        /// </summary>
        public Tintuc()
        {
            // Only Matintuc, Trangthai and Luotxem start at "0". Danhmuc starts empty rather than
            // "0", and Ngaydangtin takes the current time.
            Matintuc = "0";
            Danhmuc = "";
            Tieude = "";
            Kyhieu = "";
            Anh = "";
            Chitiet = "";
            // The default date text follows the current culture, so it can differ between servers.
            Ngaydangtin = DateTime.Now.ToString();
            Tacgia = "";
            Nguon = "";
            Trangthai = "0";
            Tukhoa = "";
            Mota = "";
            Gioithieu = "";
            Tag = "";
            Luotxem = "0";
        }

        /// <summary>
        /// The reader must be on a row with all fifteen columns named as the properties. A NULL
        /// becomes empty text and also replaces the constructor default. For example, a NULL
        /// Luotxem reads as "", not "0", and a NULL Ngaydangtin reads as "", not the current time.
        /// </summary>
        public Tintuc TintucIDataReader(IDataReader dr)
        {
            Tintuc item = new Tintuc();

            // Each column is looked up twice, once for the DBNull test and once for the value.
            item.Matintuc = dr["Matintuc"] is DBNull ? string.Empty : dr["Matintuc"].ToString();
            item.Danhmuc = dr["Danhmuc"] is DBNull ? string.Empty : dr["Danhmuc"].ToString();
            item.Tieude = dr["Tieude"] is DBNull ? string.Empty : dr["Tieude"].ToString();
            item.Kyhieu = dr["Kyhieu"] is DBNull ? string.Empty : dr["Kyhieu"].ToString();
            item.Anh = dr["Anh"] is DBNull ? string.Empty : dr["Anh"].ToString();
            // Chitiet is copied whole as stored, markup included; nothing is encoded here.
            item.Chitiet = dr["Chitiet"] is DBNull ? string.Empty : dr["Chitiet"].ToString();
            item.Ngaydangtin = dr["Ngaydangtin"] is DBNull ? string.Empty : dr["Ngaydangtin"].ToString();
            item.Tacgia = dr["Tacgia"] is DBNull ? string.Empty : dr["Tacgia"].ToString();
            item.Nguon = dr["Nguon"] is DBNull ? string.Empty : dr["Nguon"].ToString();
            item.Trangthai = dr["Trangthai"] is DBNull ? string.Empty : dr["Trangthai"].ToString();
            item.Tukhoa = dr["Tukhoa"] is DBNull ? string.Empty : dr["Tukhoa"].ToString();
            item.Mota = dr["Mota"] is DBNull ? string.Empty : dr["Mota"].ToString();
            item.Gioithieu = dr["Gioithieu"] is DBNull ? string.Empty : dr["Gioithieu"].ToString();
            item.Tag = dr["Tag"] is DBNull ? string.Empty : dr["Tag"].ToString();
            // A whole-number column gives text such as "125". Decimal and date columns give their
            // ToString form under the current culture.
            item.Luotxem = dr["Luotxem"] is DBNull ? string.Empty : dr["Luotxem"].ToString();

            return item;
        }

        #endregion
    }
}
