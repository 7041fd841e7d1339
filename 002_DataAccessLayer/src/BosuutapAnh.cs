/*
 * Holds one BosuutapAnh record as plain strings and builds such records from a database reader.
 * The constructor gives each raw field a default of "0" or "". BosuutapAnhIDataReader creates a
 * fresh instance, copies each named column from the reader's current row into it, and then derives
 * the display label strTrangthai from Trangthai. The reader must already be on a row and must
 * expose every column the mapper names. The instance the mapper is called on is neither read nor
 * changed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;

namespace DataAccessLayer
{
     public class BosuutapAnh
     {
         
         /// <summary>
         /// Every field is a string, even _chieucao, _chieurong, _thutu and _trangthai, which the
         /// constructor defaults to "0"; no numeric conversion happens anywhere in this class.
         /// </summary>
         private string _masuutap;
         private string _tensuutap;
         private string _parentid;
         private string _mavitri;
         private string _danhmuc;
         private string _anh;
         private string _mota;
         private string _url;
         private string _chieucao;
         private string _chieurong;
         private string _thutu;
         private string _trangthai;
         /// <summary>
         /// _strTrangthai has no column of its own: only BosuutapAnhIDataReader fills it, from
         /// Trangthai, and the constructor leaves it null.
         /// </summary>
         private string _strTrangthai;
         public string Masuutap
         {
             get
             {
                 return _masuutap;
             }
             set
             {
                 _masuutap = value;
             }
         }
         public string Tensuutap
         {
             get
             {
                 return _tensuutap;
             }
             set
             {
                 _tensuutap = value;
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
         public string Mavitri
         {
             get
             {
                 return _mavitri;
             }
             set
             {
                 _mavitri = value;
             }
         }
         public string Danhmuc
         {
             get
             {
                 return _danhmuc;
             }
             set
             {
                 _danhmuc = value;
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
         public string Chieucao
         {
             get
             {
                 return _chieucao;
             }
             set
             {
                 _chieucao = value;
             }
         }
         public string Chieurong
         {
             get
             {
                 return _chieurong;
             }
             set
             {
                 _chieurong = value;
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
        /// <summary>
        /// Identifier-like and numeric fields start as "0" and text fields as "". strTrangthai is
        /// not set here, so an object built with new and never passed through the mapper has a null
        /// strTrangthai.
        /// </summary>
        public BosuutapAnh()
        {
            this.Masuutap = "0";
            this.Tensuutap = "";
            this.ParentID = "0";
            this.Mavitri = "0";
            this.Danhmuc = "0";
            this.Anh = "";
            this.Mota = "";
            this.URL = "";
            this.Chieucao = "0";
            this.Chieurong = "0";
            this.Thutu = "0";
            this.Trangthai = "0";
        }
              
        /// <summary>
        /// Builds a new object instead of filling this one, so any instance, even a throwaway new
        /// BosuutapAnh(), can serve as the caller. dr must be on a current row (Read has returned
        /// true), and every column read by name must exist in its result set.
        /// </summary>
        public BosuutapAnh BosuutapAnhIDataReader(IDataReader dr)
        {
           BosuutapAnh super = new BosuutapAnh();
           // DBNull becomes string.Empty, not the constructor default, so a NULL Masuutap yields
           // "" rather than "0". Any other value goes through ToString, so an integer 5 becomes
           // "5".
           super.Masuutap = (dr["Masuutap"] is DBNull) ? string.Empty : dr["Masuutap"].ToString();
           super.Tensuutap = (dr["Tensuutap"] is DBNull) ? string.Empty : dr["Tensuutap"].ToString();
           super.ParentID = (dr["ParentID"] is DBNull) ? string.Empty : dr["ParentID"].ToString();
           super.Mavitri = (dr["Mavitri"] is DBNull) ? string.Empty : dr["Mavitri"].ToString();
           super.Danhmuc = (dr["Danhmuc"] is DBNull) ? string.Empty : dr["Danhmuc"].ToString();
           super.Anh = (dr["Anh"] is DBNull) ? string.Empty : dr["Anh"].ToString();
           super.Mota = (dr["Mota"] is DBNull) ? string.Empty : dr["Mota"].ToString();
           super.URL = (dr["URL"] is DBNull) ? string.Empty : dr["URL"].ToString();
           super.Chieucao = (dr["Chieucao"] is DBNull) ? string.Empty : dr["Chieucao"].ToString();
           super.Chieurong = (dr["Chieurong"] is DBNull) ? string.Empty : dr["Chieurong"].ToString();
           super.Thutu = (dr["Thutu"] is DBNull) ? string.Empty : dr["Thutu"].ToString();
           super.Trangthai = (dr["Trangthai"] is DBNull) ? string.Empty : dr["Trangthai"].ToString();
           // Only the exact string "0" gives "Không sử dụng"; every other value gives "Sử dụng".
           // For example, Trangthai 1 gives "1" and then "Sử dụng", and a NULL column gives "" and
           // then "Sử dụng" as well.
           if (super.Trangthai == "0") super.strTrangthai = "Không sử dụng"; else super.strTrangthai = "Sử dụng";
           return super;
        }
     }                 
}
