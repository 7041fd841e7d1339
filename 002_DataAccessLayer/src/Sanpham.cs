/*
 * Holds one product record, keeping every column as a string, numeric ones included, and builds
 * such a record from the current row of a data reader. The reader method returns a new object and
 * leaves the instance it is called on untouched, so any instance, even a fresh default one, can
 * serve as the factory. Database nulls become empty strings, while the constructor gives numeric
 * fields "0", so an unset field and a null column look different. A status label is derived from
 * the status column during the read.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace DataAccessLayer
{
    public class Sanpham
    {
        /// <summary>
        /// All backing fields are strings; prices, counts and the order value are never parsed
        /// here, so any arithmetic needs a conversion by the caller.
        /// </summary>
        private string _Masanpham;
        private string _Tensanpham;
        private string _Kyhieu;
        private string _Danhmuc;
        private string _Chitiet;
        private string _Anh;
        private string _Thutu;
        private string _Gia;
        private string _Giacu;
        private string _Trangthai;
        private string _Makieutien;
        private string _Filedinhkem;
        private string _Thue;
        private string _Cuocvanchuyen;
        private string _Tukhoa;
        private string _Mota;
        private string _Soluong;
        private string _Khuyenmai;
        private string _Soluongban;
        private string _Soluongbinhchon;
        /// <summary>
        /// _strTrangthai and _strSobanghi have no matching column in the reader method.
        /// _strTrangthai is computed from _Trangthai, and _strSobanghi is only set through its
        /// property or by the constructor.
        /// </summary>
        private string _strTrangthai;
        private string _strSobanghi;
        private string _Diemthuong;
        #region

        /// <summary>
        /// Each property stores and returns its field unchanged, with no validation.
        /// </summary>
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

        public string Tensanpham
        {
            get
            {
                return _Tensanpham;
            }
            set
            {
                _Tensanpham = value;
            }
        }

        public string Kyhieu
        {
            get { return _Kyhieu; }
            set { _Kyhieu = value; }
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

        /// <summary>
        /// Gia holds the price as text. A numeric column is turned into text with ToString, which
        /// uses the current culture's number format, so 12.5 may become "12,5".
        /// </summary>
        public string Gia
        {
            get
            {
                return _Gia;
            }
            set
            {
                _Gia = value;
            }
        }

        public string Giacu
        {
            get
            {
                return _Giacu;
            }
            set
            {
                _Giacu = value;
            }
        }

        /// <summary>
        /// Trangthai is compared with the exact text "1" when the label is derived, so "01" or " 1"
        /// get the second label.
        /// </summary>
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
            get { return _strTrangthai; }
            set { _strTrangthai = value; }
        }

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

        public string Filedinhkem
        {
            get
            {
                return _Filedinhkem;
            }
            set
            {
                _Filedinhkem = value;
            }
        }

        public string Thue
        {
            get
            {
                return _Thue;
            }
            set
            {
                _Thue = value;
            }
        }

        public string Cuocvanchuyen
        {
            get
            {
                return _Cuocvanchuyen;
            }
            set
            {
                _Cuocvanchuyen = value;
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


        public string Khuyenmai
        {
            get
            {
                return _Khuyenmai;
            }
            set
            {
                _Khuyenmai = value;
            }
        }


        public string Soluongban
        {
            get
            {
                return _Soluongban;
            }
            set
            {
                _Soluongban = value;
            }
        }

        public string Soluongbinhchon
        {
            get
            {
                return _Soluongbinhchon;
            }
            set
            {
                _Soluongbinhchon = value;
            }
        }

        /// <summary>
        /// strSobanghi has no column in the reader method, so on objects built there it keeps the
        /// constructor default "0".
        /// </summary>
        public string strSobanghi
        {
            get { return _strSobanghi; }
            set { _strSobanghi = value; }
        }
        public string Diemthuong
        {
            get
            {
                return _Diemthuong;
            }
            set
            {
                _Diemthuong = value;
            }
        }
        #endregion
        /// <summary>
        /// Sets numeric-looking fields to "0" and text fields to empty, so no property is null on a
        /// new object.
        /// </summary>
        public Sanpham()
        {
            Masanpham = "0";
            Tensanpham = "";
            Kyhieu = "";
            Danhmuc = "";
            Chitiet = "";
            Anh = "";
            Thutu = "0";
            Gia = "0";
            Giacu = "0";
            Trangthai = "0";
            Makieutien = "0";
            Filedinhkem = "";
            Thue = "0";
            Cuocvanchuyen = "0";
            Tukhoa = "";
            Mota = "";
            Soluong = "0";
            Khuyenmai = "";
            Soluongban = "0";
            Soluongbinhchon = "0";
            strTrangthai = "";
            strSobanghi = "0";
            Diemthuong = "0";
        }

        /// <summary>
        /// The reader must already be positioned on a row, and every column named below must be
        /// present. Each value is fetched twice: once for the DBNull test and once for the value
        /// itself.
        /// </summary>
        public Sanpham SanphamIDataReader(IDataReader dr)
        {
            Sanpham temp = new Sanpham();
            // A DBNull column becomes string.Empty rather than the constructor's "0"; for example,
            // a null Gia gives "" and not "0".
            temp.Masanpham = ((dr["Masanpham"] is DBNull) ? string.Empty : dr["Masanpham"]).ToString();
            temp.Tensanpham = ((dr["Tensanpham"] is DBNull) ? string.Empty : dr["Tensanpham"]).ToString();
            temp.Kyhieu = ((dr["Kyhieu"] is DBNull) ? string.Empty : dr["Kyhieu"]).ToString();
            temp.Danhmuc = ((dr["Danhmuc"] is DBNull) ? string.Empty : dr["Danhmuc"]).ToString();
            temp.Chitiet = ((dr["Chitiet"] is DBNull) ? string.Empty : dr["Chitiet"]).ToString();
            temp.Anh = ((dr["Anh"] is DBNull) ? string.Empty : dr["Anh"]).ToString();
            // A null Thutu likewise yields "", so code that sorts or parses this field must allow
            // an empty string.
            temp.Thutu = ((dr["Thutu"] is DBNull) ? string.Empty : dr["Thutu"]).ToString();
            temp.Gia = ((dr["Gia"] is DBNull) ? string.Empty : dr["Gia"]).ToString();
            temp.Giacu = ((dr["Giacu"] is DBNull) ? string.Empty : dr["Giacu"]).ToString();
            temp.Trangthai = ((dr["Trangthai"] is DBNull) ? string.Empty : dr["Trangthai"]).ToString();
            temp.Makieutien = ((dr["Makieutien"] is DBNull) ? string.Empty : dr["Makieutien"]).ToString();
            temp.Filedinhkem = ((dr["Filedinhkem"] is DBNull) ? string.Empty : dr["Filedinhkem"]).ToString();
            temp.Thue = ((dr["Thue"] is DBNull) ? string.Empty : dr["Thue"]).ToString();
            temp.Cuocvanchuyen = ((dr["Cuocvanchuyen"] is DBNull) ? string.Empty : dr["Cuocvanchuyen"]).ToString();
            temp.Tukhoa = ((dr["Tukhoa"] is DBNull) ? string.Empty : dr["Tukhoa"]).ToString();
            temp.Mota = ((dr["Mota"] is DBNull) ? string.Empty : dr["Mota"]).ToString();
            temp.Soluong = ((dr["Soluong"] is DBNull) ? string.Empty : dr["Soluong"]).ToString();
            temp.Khuyenmai = ((dr["Khuyenmai"] is DBNull) ? string.Empty : dr["Khuyenmai"]).ToString();
            temp.Soluongban = ((dr["Soluongban"] is DBNull) ? string.Empty : dr["Soluongban"]).ToString();
            temp.Soluongbinhchon = ((dr["Soluongbinhchon"] is DBNull) ? string.Empty : dr["Soluongbinhchon"]).ToString();
            // Diemthuong is the last column read. strTrangthai and strSobanghi are not columns and
            // are handled separately.
            temp.Diemthuong = ((dr["Diemthuong"] is DBNull) ? string.Empty : dr["Diemthuong"]).ToString();

            // Trace: a Trangthai of "1" gives the first label, while "0", the "" from a null
            // column, or any other text gives the second.
            if (temp.Trangthai == "1") temp.strTrangthai = "Sử dụng"; else temp.strTrangthai = "Không sử dụng";
            return temp;
        }
    }
}
