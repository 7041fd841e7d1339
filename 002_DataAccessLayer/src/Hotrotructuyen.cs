/*
 * Holds one Hotrotructuyen record as strings and maps a database reader row onto a new instance.
 * HotrotructuyenIDataReader copies six named columns, turning NULL into "", and then sets
 * strTrangthai only for the two Trangthai codes it checks.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;

namespace DataAccessLayer
{
    public class Hotrotructuyen
    {
        private string _Mahotro;
        private string _Tieude;
        private string _Nickname;
        private string _Loai;
        private string _Mota;
        private string _Trangthai;
        private string _strTrangthai;

        public string Mahotro
        {
            get
            {
                return _Mahotro;
            }
            set
            {
                _Mahotro = value;
            }
        }

        public string Tieude
        {
            get
            {
                return _Tieude;
            }
            set
            {
                _Tieude = value;
            }
        }

        public string Nickname
        {
            get
            {
                return _Nickname;
            }
            set
            {
                _Nickname = value;
            }
        }

        public string Loai
        {
            get
            {
                return _Loai;
            }
            set
            {
                _Loai = value;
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

        /// <summary>
        /// Every field, strTrangthai included, starts non-null. The "" for strTrangthai matters
        /// because the mapper keeps it for any code it does not check.
        /// </summary>
        public Hotrotructuyen()
        {
            this.Mahotro = "0";
            this.Tieude = "";
            this.Nickname = "";
            this.Loai = "";
            this.Trangthai = "0";
            this.strTrangthai = "";
            this.Mota ="";
        }

        /// <summary>
        /// Returns a new object named dt and never touches this. dr must be on a current row with
        /// all six columns present.
        /// </summary>
        public Hotrotructuyen HotrotructuyenIDataReader(IDataReader dr)
        {
            Hotrotructuyen dt = new Hotrotructuyen();
            dt.Mahotro = (dr["Mahotro"] is DBNull) ? string.Empty : dr["Mahotro"].ToString();
            dt.Tieude = (dr["Tieude"] is DBNull) ? string.Empty : dr["Tieude"].ToString();
            dt.Nickname = (dr["Nickname"] is DBNull) ? string.Empty : dr["Nickname"].ToString();
            dt.Loai = (dr["Loai"] is DBNull) ? string.Empty : dr["Loai"].ToString();
            dt.Mota = (dr["Mota"] is DBNull) ? string.Empty : dr["Mota"].ToString();
            dt.Trangthai =(dr["Trangthai"] is DBNull) ? string.Empty : dr["Trangthai"].ToString();
            // There are only two explicit cases: "0" gives "Không sử dụng" and "1" gives "Sử
            // dụng". Any other value, such as "2" or "" from a NULL column, matches neither
            // branch, so strTrangthai keeps the "" set by dt's constructor. The other classes
            // here, by contrast, label every value.
            if(dt.Trangthai == "0") 
                dt.strTrangthai = "Không sử dụng"; 
            else 
                if(dt.Trangthai == "1") 
                dt.strTrangthai = "Sử dụng";
            return dt;
        }
    }
}
