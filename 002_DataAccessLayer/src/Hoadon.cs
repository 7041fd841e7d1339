/*
 * Holds one Hoadon record as strings, with a display label for its Trangthai, and fills a new
 * instance from a database reader row. The constructor sets the numeric-looking fields to "0",
 * stamps Ngaydat with the current local time and sets strTrangthai to "". HoadonIDataReader then
 * replaces every field with the column text, or with "" for NULL, and derives strTrangthai.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;

namespace DataAccessLayer
{
     public class Hoadon
     {
         
          private string _Mahoadon;
          private string _Makhachhang;
          private string _Manguoinhan;
          private string _Tongtrigia;
          private string _Ngaydat;
          private string _Mavanchuyen;
          private string _Mahinhthucthanhtoan;
          private string _Trangthai;
          private string _strTrangthai;
         public string Mahoadon
         {
             get
             {
                 return _Mahoadon;
             }
             set
             {
                 _Mahoadon = value;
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
         public string Manguoinhan
         {
             get
             {
                 return _Manguoinhan;
             }
             set
             {
                 _Manguoinhan = value;
             }
         }
         public string Tongtrigia
         {
             get
             {
                 return _Tongtrigia;
             }
             set
             {
                 _Tongtrigia = value;
             }
         }
         public string Ngaydat
         {
             get
             {
                 return _Ngaydat;
             }
             set
             {
                 _Ngaydat = value;
             }
         }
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
        public Hoadon()
        {
            this.Mahoadon = "0";
            this.Makhachhang = "0";
            this.Manguoinhan = "0";
            this.Tongtrigia = "0";
            // DateTime.Now.ToString() formats with the current culture's general date/time
            // pattern, so the text of Ngaydat depends on the thread's culture. The mapper replaces
            // it with the column value whenever it is used.
            Ngaydat = DateTime.Now.ToString();
            this.Mavanchuyen = "0";
            this.Mahinhthucthanhtoan = "0";
            this.Trangthai = "0";
            // strTrangthai starts as "" here rather than null, unlike BosuutapAnh and
            // Hinhthucthanhtoan.
            strTrangthai = "";
        }
              
        /// <summary>
        /// Builds and returns a new object and leaves this untouched. dr must be on a current row
        /// and must expose all eight named columns.
        /// </summary>
        public Hoadon HoadonIDataReader(IDataReader dr)
        {
           Hoadon super = new Hoadon();
           super.Mahoadon = (dr["Mahoadon"] is DBNull) ? string.Empty : dr["Mahoadon"].ToString();
           super.Makhachhang = (dr["Makhachhang"] is DBNull) ? string.Empty : dr["Makhachhang"].ToString();
           super.Manguoinhan = (dr["Manguoinhan"] is DBNull) ? string.Empty : dr["Manguoinhan"].ToString();
           super.Tongtrigia = (dr["Tongtrigia"] is DBNull) ? string.Empty : dr["Tongtrigia"].ToString();
           // A date column is turned into text by its ToString under the current culture, so the
           // format of Ngaydat can differ between machines in the same way as the constructor
           // default.
           super.Ngaydat = (dr["Ngaydat"] is DBNull) ? string.Empty : dr["Ngaydat"].ToString();
           super.Mavanchuyen = (dr["Mavanchuyen"] is DBNull) ? string.Empty : dr["Mavanchuyen"].ToString();
           super.Mahinhthucthanhtoan = (dr["Mahinhthucthanhtoan"] is DBNull) ? string.Empty : dr["Mahinhthucthanhtoan"].ToString();
           super.Trangthai = (dr["Trangthai"] is DBNull) ? string.Empty : dr["Trangthai"].ToString();
           // The test reads dr["Trangthai"] again instead of super.Trangthai. DBNull.ToString()
           // returns "", so both give the same text. Only "0" gives "Chưa thanh toán"; "1", any
           // other value, and a NULL column all give "Đã thanh toán".
           if(dr["Trangthai"].ToString()=="0" )super.strTrangthai = "Chưa thanh toán"; else  super.strTrangthai = "Đã thanh toán";
           return super;
        }
     }                 
}
