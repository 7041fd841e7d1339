/*
 * Carries one row of Chitiethoadon fields, all stored as strings, and maps a database reader row
 * onto a new instance. The constructor sets all six fields to "0". ChitiethoadonIDataReader then
 * replaces each field with the column's ToString text, or with "" when the column is NULL. No
 * status label or other derived value is computed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;

namespace DataAccessLayer
{
     public class Chitiethoadon
     {
         
         private string _mahoadon;
         private string _masanpham;
         private string _soluong;
         private string _giaquidoi;
         private string _thanhtien;
         private string _thuoctinhsanpham;
         public string Mahoadon
         {
             get
             {
                 return _mahoadon;
             }
             set
             {
                 _mahoadon = value;
             }
         }
         public string Masanpham
         {
             get
             {
                 return _masanpham;
             }
             set
             {
                 _masanpham = value;
             }
         }
         public string Soluong
         {
             get
             {
                 return _soluong;
             }
             set
             {
                 _soluong = value;
             }
         }
         public string Giaquidoi
         {
             get
             {
                 return _giaquidoi;
             }
             set
             {
                 _giaquidoi = value;
             }
         }
         public string Thanhtien
         {
             get
             {
                 return _thanhtien;
             }
             set
             {
                 _thanhtien = value;
             }
         }
         public string Thuoctinhsanpham
         {
             get
             {
                 return _thuoctinhsanpham;
             }
             set
             {
                 _thuoctinhsanpham = value;
             }
         }
        /// <summary>
        /// All six fields, Thuoctinhsanpham included, default to "0", so an object that is never
        /// mapped holds no null field.
        /// </summary>
        public Chitiethoadon()
        {
            this.Mahoadon = "0";
            this.Masanpham = "0";
            this.Soluong = "0";
            this.Giaquidoi = "0";
            this.Thanhtien = "0";
            this.Thuoctinhsanpham = "0";
        }
              
        /// <summary>
        /// Returns a fresh object and ignores the instance it is called on. dr must be on a current
        /// row whose columns are named exactly like the properties. A NULL Soluong becomes "", not
        /// "0", so any code that parses Soluong, Giaquidoi or Thanhtien as a number has to handle
        /// an empty string.
        /// </summary>
        public Chitiethoadon ChitiethoadonIDataReader(IDataReader dr)
        {
           Chitiethoadon super = new Chitiethoadon();
           super.Mahoadon = (dr["Mahoadon"] is DBNull) ? string.Empty : dr["Mahoadon"].ToString();
           super.Masanpham = (dr["Masanpham"] is DBNull) ? string.Empty : dr["Masanpham"].ToString();
           super.Soluong = (dr["Soluong"] is DBNull) ? string.Empty : dr["Soluong"].ToString();
           super.Giaquidoi = (dr["Giaquidoi"] is DBNull) ? string.Empty : dr["Giaquidoi"].ToString();
           super.Thanhtien = (dr["Thanhtien"] is DBNull) ? string.Empty : dr["Thanhtien"].ToString();
           super.Thuoctinhsanpham = (dr["Thuoctinhsanpham"] is DBNull) ? string.Empty : dr["Thuoctinhsanpham"].ToString();
           return super;
        }
     }                 
}
