/*
 * Holds one city record as an id and a name, both strings, and builds one from a data reader row,
 * turning database nulls into empty strings.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Web;

namespace DataAccessLayer
{
    public class Thanhpho
    {
        private string _Mathanhpho;
        private string _Tenthanhpho;

        public string Mathanhpho
        {
            get
            {
                return _Mathanhpho;
            }
            set
            {
                _Mathanhpho = value;
            }
        }

        public string Tenthanhpho
        {
            get { return _Tenthanhpho; }
            set { _Tenthanhpho = value; }
        }

        public Thanhpho()
        {
            Mathanhpho = "0";
            Tenthanhpho = "";
        }


        /// <summary>
        /// Returns a new object and leaves this one unchanged; the current reader row must contain
        /// both columns named below.
        /// </summary>
        public Thanhpho ThanhphoIDataReader(IDataReader dr)
        {
            Thanhpho temp = new Thanhpho();
            temp.Mathanhpho = ((dr["Mathanhpho"] is DBNull) ? string.Empty : dr["Mathanhpho"]).ToString();
            temp.Tenthanhpho = ((dr["Tenthanhpho"] is DBNull) ? string.Empty : dr["Tenthanhpho"]).ToString();
            return temp;
        }
    }
}
