/*
 * Holds one Danhmuc_vitri record as nine string fields and maps the current row of a database
 * reader onto a new instance. The constructor sets every field to "0". Danhmuc_vitriIDataReader
 * overwrites each field from the column of the same name, turning NULL into "". No display label
 * or other derived value is computed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;

namespace DataAccessLayer
{
     public class Danhmuc_vitri
     {
         
         private string _Madanhmuc_vitri;
         private string _Madanhmuc;
         private string _Sobanghi;
         private string _Mavitri;
         private string _Makieuhienthi;
         private string _Chieucao;
         private string _Chieurong;
         private string _Thutu;
         private string _Trangthai;
         public string Madanhmuc_vitri
         {
             get
             {
                 return _Madanhmuc_vitri;
             }
             set
             {
                 _Madanhmuc_vitri = value;
             }
         }
         public string Madanhmuc
         {
             get
             {
                 return _Madanhmuc;
             }
             set
             {
                 _Madanhmuc = value;
             }
         }
         public string Sobanghi
         {
             get
             {
                 return _Sobanghi;
             }
             set
             {
                 _Sobanghi = value;
             }
         }
         public string Mavitri
         {
             get
             {
                 return _Mavitri;
             }
             set
             {
                 _Mavitri = value;
             }
         }
         public string Makieuhienthi
         {
             get
             {
                 return _Makieuhienthi;
             }
             set
             {
                 _Makieuhienthi = value;
             }
         }
         public string Chieucao
         {
             get
             {
                 return _Chieucao;
             }
             set
             {
                 _Chieucao = value;
             }
         }
         public string Chieurong
         {
             get
             {
                 return _Chieurong;
             }
             set
             {
                 _Chieurong = value;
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
        /// <summary>
        /// A single chained assignment: = is right-associative, so "0" is stored in Trangthai first
        /// and the same value then passes back through each setter in turn, leaving all nine
        /// properties at "0". A property added to the chain gets the same default; a property left
        /// out of it stays null.
        /// </summary>
        public Danhmuc_vitri()
        {
            this.Madanhmuc_vitri =  this.Madanhmuc =  this.Sobanghi =  this.Mavitri = this.Makieuhienthi =  this.Chieucao =  
            this.Chieurong =  this.Thutu =  this.Trangthai =  "0";
        }
              
        /// <summary>
        /// Ignores the instance it is called on and returns a new object. dr must be on a current
        /// row and must expose all nine column names, including Madanhmuc_vitri with its
        /// underscore.
        /// </summary>
        public Danhmuc_vitri Danhmuc_vitriIDataReader(IDataReader dr)
        {
           Danhmuc_vitri super = new Danhmuc_vitri();
           super.Madanhmuc_vitri = (dr["Madanhmuc_vitri"] is DBNull) ? string.Empty : dr["Madanhmuc_vitri"].ToString();
           super.Madanhmuc = (dr["Madanhmuc"] is DBNull) ? string.Empty : dr["Madanhmuc"].ToString();
           // A Sobanghi column holding 10 becomes "10". A NULL Chieucao or Chieurong becomes "",
           // not the "0" the constructor set, so any numeric parsing of these strings must allow
           // an empty value.
           super.Sobanghi = (dr["Sobanghi"] is DBNull) ? string.Empty : dr["Sobanghi"].ToString();
           super.Mavitri = (dr["Mavitri"] is DBNull) ? string.Empty : dr["Mavitri"].ToString();
           super.Makieuhienthi = (dr["Makieuhienthi"] is DBNull) ? string.Empty : dr["Makieuhienthi"].ToString();
           super.Chieucao = (dr["Chieucao"] is DBNull) ? string.Empty : dr["Chieucao"].ToString();
           super.Chieurong = (dr["Chieurong"] is DBNull) ? string.Empty : dr["Chieurong"].ToString();
           super.Thutu = (dr["Thutu"] is DBNull) ? string.Empty : dr["Thutu"].ToString();
           super.Trangthai = (dr["Trangthai"] is DBNull) ? string.Empty : dr["Trangthai"].ToString();
           return super;
        }
     }                 
}
