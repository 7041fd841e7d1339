/*
 * Holds one parameter record as five strings and builds one from the current row of a data reader,
 * turning database nulls into empty strings.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Web;

namespace DataAccessLayer
{
    public class Thamso
    {
        /// <summary>
        /// All fields are strings, even those the constructor sets to "0".
        /// </summary>
        private string _Mathamso;
        private string _Tenthamso;
        private string _Noidung;
        private string _Hienthunoidung;
        private string _Thutu;

        public string Mathamso
        {
            get
            {
                return _Mathamso;
            }
            set
            {
                _Mathamso = value;
            }
        }

        public string Tenthamso
        {
            get
            {
                return _Tenthamso;
            }
            set
            {
                _Tenthamso = value;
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

        public string Hienthunoidung
        {
            get
            {
                return _Hienthunoidung;
            }
            set
            {
                _Hienthunoidung = value;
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
        /// Three fields start as "0" and two as empty, so none is null on a new object.
        /// </summary>
        public Thamso()
        {
            Mathamso = "0";
            Tenthamso = "";
            Noidung = "";
            Hienthunoidung = "0";
            Thutu = "0";
        }

        /// <summary>
        /// Returns a new object without changing this one. The reader must be on a row and must
        /// hold all five columns named below.
        /// </summary>
        public Thamso ThamsoIDataReader(IDataReader dr)
        {
            Thamso temp = new Thamso();
            temp.Mathamso = ((dr["Mathamso"] is DBNull) ? string.Empty : dr["Mathamso"]).ToString();
            temp.Tenthamso = ((dr["Tenthamso"] is DBNull) ? string.Empty : dr["Tenthamso"]).ToString();           
            temp.Noidung = ((dr["Noidung"] is DBNull) ? string.Empty : dr["Noidung"]).ToString();
            // The column read here is Hienthinoidung, spelled differently from the property it
            // fills, so renaming either side must keep this pairing.
            temp.Hienthunoidung = ((dr["Hienthinoidung"] is DBNull) ? string.Empty : dr["Hienthinoidung"]).ToString();
            // A null Thutu becomes "" rather than the constructor's "0".
            temp.Thutu = ((dr["Thutu"] is DBNull) ? string.Empty : dr["Thutu"]).ToString();           
            return temp;
        }
    }
}
