/*
 * Holds one Hinhthucthanhtoan record as strings, plus a display label, and builds it from a
 * database reader row. The constructor sets the six raw fields. HinhthucthanhtoanIDataReader
 * copies them from same-named columns into a new instance and derives strTrangthai as soon as
 * Trangthai has been read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;

namespace DataAccessLayer
{
     public class Hinhthucthanhtoan
     {
         
          private string _Mahinhthucthanhtoan;
          private string _Maloaihinhthucthanhtoan;
          private string _Tenhinhthucthanhtoan;
          private string _Thutu;
          private string _Trangthai;
          /// <summary>
          /// _strTrangthai has no column and no constructor default, so it stays null until the
          /// mapper sets it.
          /// </summary>
          private string _strTrangthai;
          private string _Mota;
        public string Mahinhthucthanhtoan
        {
            get
            {
                return _Mahinhthucthanhtoan;
            }
            set
            {
                _Mahinhthucthanhtoan = value;
            }
        }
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
        public string Tenhinhthucthanhtoan
        {
            get
            {
                return _Tenhinhthucthanhtoan;
            }
            set
            {
                _Tenhinhthucthanhtoan = value;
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
        public Hinhthucthanhtoan()
        {
            this.Mahinhthucthanhtoan = "0";
            this.Maloaihinhthucthanhtoan = "0";
            this.Tenhinhthucthanhtoan = "";
            this.Thutu = "0";
            this.Trangthai = "0";
            this.Mota = "";
        }
              
        /// <summary>
        /// Returns a new object and does not use this. The reader must be on a current row and must
        /// have all six named columns.
        /// </summary>
        public Hinhthucthanhtoan HinhthucthanhtoanIDataReader(IDataReader dr)
        {
           Hinhthucthanhtoan super = new Hinhthucthanhtoan();
           super.Mahinhthucthanhtoan = (dr["Mahinhthucthanhtoan"] is DBNull) ? string.Empty : dr["Mahinhthucthanhtoan"].ToString();
           super.Maloaihinhthucthanhtoan = (dr["Maloaihinhthucthanhtoan"] is DBNull) ? string.Empty : dr["Maloaihinhthucthanhtoan"].ToString();
           super.Tenhinhthucthanhtoan = (dr["Tenhinhthucthanhtoan"] is DBNull) ? string.Empty : dr["Tenhinhthucthanhtoan"].ToString();
           super.Thutu = (dr["Thutu"] is DBNull) ? string.Empty : dr["Thutu"].ToString();
           super.Trangthai = (dr["Trangthai"] is DBNull) ? string.Empty : dr["Trangthai"].ToString();
                     // The label depends only on super.Trangthai, which the line above has already
                     // assigned, so this check can come before Mota is read. Only "0" gives "Không
                     // sử dụng"; "1", any other code, and "" from a NULL column all give "Sử
                     // dụng".
                     if (super.Trangthai == "0") super.strTrangthai = "Không sử dụng"; else super.strTrangthai = "Sử dụng";
           // Mota is copied last. A NULL column becomes "", which matches this field's constructor
           // default.
           super.Mota = (dr["Mota"] is DBNull) ? string.Empty : dr["Mota"].ToString();
           return super;
        }
     }                 
}
