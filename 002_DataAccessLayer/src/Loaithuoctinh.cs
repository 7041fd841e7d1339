/*
 * Holds one row of four stored columns plus a status text derived from Trangthai.
 * LoaithuoctinhIDataReader reads the current IDataReader row into a new object and then derives
 * the text. Unlike the similar payment class, the constructor never sets strTrangthai, so
 * unmatched statuses leave it null.
 */
using System;
using System.Data;

namespace DataAccessLayer
{
    public class Loaithuoctinh
    {
        #region Private Members

        private string _Maloaithuoctinh;
        private string _Tenloaithuoctinh;
        /// <summary>
        /// Thutu is kept as text, so sorting on it compares strings: "10" sorts before "9" unless
        /// the caller parses it.
        /// </summary>
        private string _Thutu;
        private string _Trangthai;
        private string _strTrangthai;
        #endregion

        #region Public Properties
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
        public string Tenloaithuoctinh
        {
            get
            {
                return _Tenloaithuoctinh;
            }
            set
            {
                _Tenloaithuoctinh = value;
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
        /// strTrangthai is not initialised here and so starts as null.
        /// </summary>
        public Loaithuoctinh()
        {

            Maloaithuoctinh = "0";
            Tenloaithuoctinh = "";
            Thutu = "0";
            Trangthai = "0";
        }


        /// <summary>
        /// Works on a fresh object and needs dr positioned on a row. A DBNull column becomes ""
        /// rather than the "0" defaults.
        /// </summary>
        public Loaithuoctinh LoaithuoctinhIDataReader(IDataReader dr)
        {
            Loaithuoctinh tintuc = new Loaithuoctinh();

            tintuc.Maloaithuoctinh = dr["Maloaithuoctinh"] is DBNull ? string.Empty : dr["Maloaithuoctinh"].ToString();
            tintuc.Tenloaithuoctinh = dr["Tenloaithuoctinh"] is DBNull ? string.Empty : dr["Tenloaithuoctinh"].ToString();
            tintuc.Thutu = dr["Thutu"] is DBNull ? string.Empty : dr["Thutu"].ToString();
            tintuc.Trangthai = dr["Trangthai"] is DBNull ? string.Empty : dr["Trangthai"].ToString();
            // These are two independent checks rather than an else chain. They give the same
            // result because "0" and "1" cannot both match. For "" or any other code, neither
            // check matches and strTrangthai stays null.
            if (tintuc.Trangthai == "0")
                tintuc.strTrangthai = "Không sử dụng";
            if (tintuc.Trangthai == "1")
                tintuc.strTrangthai = "Sử dụng";
            return tintuc;
        }
        #endregion

    }
}
