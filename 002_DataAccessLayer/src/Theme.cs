/*
 * Holds one theme record as five strings and builds one from a data reader row, mapping database
 * nulls to empty strings.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Web;

namespace DataAccessLayer
{
    public class Theme
    {
        private string _Matheme;
        private string _Tieude;
        private string _Trangthai;
        private string _Mamasterpage;
        private string _Anh;

        public string Matheme
        {
            get
            {
                return _Matheme;
            }
            set
            {
                _Matheme = value;
            }
        }

        public string Tieude
        {
            get { return _Tieude; }

            set { _Tieude = value; }
        }

        public string Trangthai
        {
            get { return _Trangthai; }

            set { _Trangthai = value; }
        }

        public string Mamasterpage
        {
            get { return _Mamasterpage; }

            set { _Mamasterpage = value; }
        }

        public string Anh
        {
            get { return _Anh; }

            set { _Anh = value; }
        }

        /// <summary>
        /// Numeric-looking fields start as "0" and text fields as empty.
        /// </summary>
        public Theme()
        {
            Matheme = "0";
            Tieude = "";
            Trangthai = "0";
            Mamasterpage = "0";
            Anh = "";
        }
        /// <summary>
        /// Sets only Tieude; the other four properties stay null because this constructor does not
        /// chain to the parameterless one.
        /// </summary>
        public Theme(string tieude)
        {
            Tieude = tieude;
        }
        /// <summary>
        /// Returns a new default object filled from the reader's current row; this instance is not
        /// changed, and all five columns must be present.
        /// </summary>
        public Theme ThemeIDataReader(IDataReader dr)
        {
            Theme temp = new Theme();
            temp.Matheme = ((dr["Matheme"] is DBNull) ? string.Empty : dr["Matheme"]).ToString();
            temp.Tieude = ((dr["Tieude"] is DBNull) ? string.Empty : dr["Tieude"]).ToString();
            temp.Trangthai = ((dr["Trangthai"] is DBNull) ? string.Empty : dr["Trangthai"]).ToString();
            temp.Mamasterpage = ((dr["Mamasterpage"] is DBNull) ? string.Empty : dr["Mamasterpage"]).ToString();
            temp.Anh = ((dr["Anh"] is DBNull) ? string.Empty : dr["Anh"]).ToString();
            return temp;
        }
    }
}
