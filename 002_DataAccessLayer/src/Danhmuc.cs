/*
 * Holds one Danhmuc record as strings, plus two derived display labels, and builds it from the
 * current row of a database reader. The constructor sets defaults for the sixteen raw fields.
 * DanhmucIDataReader creates a new instance, copies sixteen named columns into it, and then sets
 * Strtrangthai from Trangthai and Strkhoa from Khoa. Both labels are computed only after all the
 * raw fields are copied. The reader must expose every column the mapper names.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;

namespace DataAccessLayer
{
     public class Danhmuc
     {
         
         private string _madanhmuc;
         private string _tendanhmuc;
         private string _parentid;
         private string _kyhieu;
         private string _mota;
         private string _maloaidanhmuc;
         private string _url;
         private string _link;
         private string _anh;
         private string _thutu;
         private string _trangthai;
         private string _khoa;
         private string _mau;
         private string _tukhoa;
         private string _gioithieu;
         /// <summary>
         /// _strtrangthai and _strkhoa are not columns. Only DanhmucIDataReader sets them, so they
         /// stay null on an object made with the constructor alone.
         /// </summary>
         private string _strtrangthai;
         private string _strkhoa;
         private string _Hinhthuc;
         public string Madanhmuc
         {
             get
             {
                 return _madanhmuc;
             }
             set
             {
                 _madanhmuc = value;
             }
         }
         public string Tendanhmuc
         {
             get
             {
                 return _tendanhmuc;
             }
             set
             {
                 _tendanhmuc = value;
             }
         }
         public string ParentID
         {
             get
             {
                 return _parentid;
             }
             set
             {
                 _parentid = value;
             }
         }
         public string Kyhieu
         {
             get
             {
                 return _kyhieu;
             }
             set
             {
                 _kyhieu = value;
             }
         }
         public string Mota
         {
             get
             {
                 return _mota;
             }
             set
             {
                 _mota = value;
             }
         }
         public string Maloaidanhmuc
         {
             get
             {
                 return _maloaidanhmuc;
             }
             set
             {
                 _maloaidanhmuc = value;
             }
         }
         public string URL
         {
             get
             {
                 return _url;
             }
             set
             {
                 _url = value;
             }
         }
         public string Link
         {
             get
             {
                 return _link;
             }
             set
             {
                 _link = value;
             }
         }
         public string Anh
         {
             get
             {
                 return _anh;
             }
             set
             {
                 _anh = value;
             }
         }
         public string Thutu
         {
             get
             {
                 return _thutu;
             }
             set
             {
                 _thutu = value;
             }
         }
         public string Trangthai
         {
             get
             {
                 return _trangthai;
             }
             set
             {
                 _trangthai = value;
             }
         }
         public string Khoa
         {
             get
             {
                 return _khoa;
             }
             set
             {
                 _khoa = value;
             }
         }
         public string Mau
         {
             get
             {
                 return _mau;
             }
             set
             {
                 _mau = value;
             }
         }
         public string Tukhoa
         {
             get
             {
                 return _tukhoa;
             }
             set
             {
                 _tukhoa = value;
             }
         }
         public string Gioithieu
         {
             get
             {
                 return _gioithieu;
             }
             set
             {
                 _gioithieu = value;
             }
         }               
        public string Strtrangthai
        {
            get
            {
                return _strtrangthai;
            }
            set
            {
                _strtrangthai = value;
            }
        }
        public string Strkhoa
        {
            get
            {
                return _strkhoa;
            }
            set
            {
                _strkhoa = value;
            }
        }
        public string Hinhthuc
        {
            get
            {
                return _Hinhthuc;
            }
            set
            {
                _Hinhthuc = value;
            }
        }
        /// <summary>
        /// Madanhmuc, ParentID, Maloaidanhmuc, Thutu, Trangthai, Khoa and Hinhthuc start as "0",
        /// and the text fields as "". The mapper's rules would label Trangthai "0" and Khoa "0" as
        /// "Không sử dụng" and "Mở", but the constructor does not set the label fields itself.
        /// </summary>
        public Danhmuc()
        {
            this.Madanhmuc = "0";
            this.Tendanhmuc = "";
            this.ParentID = "0";
            this.Kyhieu = "";
            this.Mota = "";
            this.Maloaidanhmuc = "0";
            this.URL = "";
            this.Link = "";
            this.Anh = "";
            this.Thutu = "0";
            this.Trangthai = "0";
            this.Khoa = "0";
            this.Mau = "";
            this.Tukhoa = "";
            this.Gioithieu = "";
            this.Hinhthuc = "0";
        }
              
        /// <summary>
        /// Instance method that never touches this; it returns a new Danhmuc. Call it only after
        /// dr.Read() has returned true, and make sure all sixteen column names below are in the
        /// result set.
        /// </summary>
        public Danhmuc DanhmucIDataReader(IDataReader dr)
        {
           Danhmuc super = new Danhmuc();
           // A NULL column becomes "" rather than the constructor default. After mapping, ParentID
           // can therefore be "" for a NULL column as well as "0".
           super.Madanhmuc = (dr["Madanhmuc"] is DBNull) ? string.Empty : dr["Madanhmuc"].ToString();
           super.Tendanhmuc = (dr["Tendanhmuc"] is DBNull) ? string.Empty : dr["Tendanhmuc"].ToString();
           super.ParentID = (dr["ParentID"] is DBNull) ? string.Empty : dr["ParentID"].ToString();
           super.Kyhieu = (dr["Kyhieu"] is DBNull) ? string.Empty : dr["Kyhieu"].ToString();
           super.Mota = (dr["Mota"] is DBNull) ? string.Empty : dr["Mota"].ToString();
           super.Maloaidanhmuc = (dr["Maloaidanhmuc"] is DBNull) ? string.Empty : dr["Maloaidanhmuc"].ToString();
           // Link is read before URL, unlike the field order; each assignment is independent, so
           // the order has no effect.
           super.Link = (dr["Link"] is DBNull) ? string.Empty : dr["Link"].ToString();
           super.URL = (dr["URL"] is DBNull) ? string.Empty : dr["URL"].ToString();
           super.Anh = (dr["Anh"] is DBNull) ? string.Empty : dr["Anh"].ToString();
           super.Thutu = (dr["Thutu"] is DBNull) ? string.Empty : dr["Thutu"].ToString();
            super.Khoa = (dr["Khoa"] is DBNull) ? string.Empty : dr["Khoa"].ToString();
           super.Trangthai = (dr["Trangthai"] is DBNull) ? string.Empty : dr["Trangthai"].ToString();
           super.Mau = (dr["Mau"] is DBNull) ? string.Empty : dr["Mau"].ToString();
           super.Tukhoa = (dr["Tukhoa"] is DBNull) ? string.Empty : dr["Tukhoa"].ToString();
           super.Gioithieu = (dr["Gioithieu"] is DBNull) ? string.Empty : dr["Gioithieu"].ToString();
                        super.Hinhthuc = (dr["Hinhthuc"] is DBNull) ? string.Empty : dr["Hinhthuc"].ToString();
           // Here "1" is the only value that gives "Sử dụng". Trangthai "0", "2", or "" from a
           // NULL column all give "Không sử dụng". This is the reverse of BosuutapAnh, where only
           // "0" gives "Không sử dụng" and everything else gives "Sử dụng".
           if (super.Trangthai == "1") super.Strtrangthai = "Sử dụng"; else super.Strtrangthai = "Không sử dụng";
            // Khoa follows the same rule: "1" gives "Khóa", and everything else, including "" from
            // a NULL column, gives "Mở". Both checks run after the raw values are assigned, so
            // they see the mapped text, not the constructor defaults.
            if (super.Khoa == "1") super.Strkhoa = "Khóa"; else super.Strkhoa = "Mở";
           return super;
        }
     }                 
}
