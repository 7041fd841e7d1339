/*
 * Holds one product attribute row as seven text values and copies it from a data reader.
 * ThuoctinhsanphamIDataReader can be called on any instance. It makes a fresh item, replaces that
 * item's constructor defaults column by column with the row's values, and returns it.
 */
#region Using Directives
using System;
using System.Data;

#endregion

namespace DataAccessLayer
{
    /// <summary>
    /// Record for one product attribute value (or a template attribute name).
    /// </summary>
    public class Thuoctinhsanpham
    {
        #region Private Members

        /// <summary>
        /// Keys and the status are held as text, so comparing them compares strings, and "01" and
        /// "1" differ.
        /// </summary>
        private string _Mathuoctinhsanpham;
        private string _Masanpham;
        private string _Maloaithuoctinh;
        private string _Noidung;
        private string _Trangthai;
        private string _Anh;
        private string _Tenthuoctinh;

        #endregion

        #region Public Properties

        public string Mathuoctinhsanpham
        {
            get
            {
                return _Mathuoctinhsanpham;
            }
            set
            {
                _Mathuoctinhsanpham = value;
            }
        }

        public string Masanpham
        {
            get
            {
                return _Masanpham;
            }
            set
            {
                _Masanpham = value;
            }
        }

        public string Maloaithuoctinh
        {
            get
            {
                return _Maloaithuoctinh;
            }
            set
            {
                _Maloaithuoctinh = value;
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

        public string Tenthuoctinh
        {
            get
            {
                return _Tenthuoctinh;
            }
            set
            {
                _Tenthuoctinh = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Ids and numbers start at "0", dates at the current time, text empty.
        /// </summary>
        public Thuoctinhsanpham()
        {
            Mathuoctinhsanpham = "0";
            Masanpham = "0";
            Maloaithuoctinh = "0";
            Noidung = "";
            Trangthai = "0";
            Anh = "";
            // Tenthuoctinh is read from the row like the others, so a reader without that column
            // fails in the mapping below even when the other six are present.
            Tenthuoctinh = "";
        }

        /// <summary>
        /// The reader must be on a row and carry all seven named columns. A NULL becomes empty
        /// text, so Masanpham or Trangthai can read as "" rather than the constructor's "0".
        /// Callers that parse them as numbers must allow for that.
        /// </summary>
        public Thuoctinhsanpham ThuoctinhsanphamIDataReader(IDataReader dr)
        {
            Thuoctinhsanpham item = new Thuoctinhsanpham();

            item.Mathuoctinhsanpham = dr["Mathuoctinhsanpham"] is DBNull ? string.Empty : dr["Mathuoctinhsanpham"].ToString();
            item.Masanpham = dr["Masanpham"] is DBNull ? string.Empty : dr["Masanpham"].ToString();
            item.Maloaithuoctinh = dr["Maloaithuoctinh"] is DBNull ? string.Empty : dr["Maloaithuoctinh"].ToString();
            item.Noidung = dr["Noidung"] is DBNull ? string.Empty : dr["Noidung"].ToString();
            item.Trangthai = dr["Trangthai"] is DBNull ? string.Empty : dr["Trangthai"].ToString();
            // Anh keeps the stored text as it is; no path is checked or mapped here.
            item.Anh = dr["Anh"] is DBNull ? string.Empty : dr["Anh"].ToString();
            item.Tenthuoctinh = dr["Tenthuoctinh"] is DBNull ? string.Empty : dr["Tenthuoctinh"].ToString();

            return item;
        }

        #endregion
    }
}
