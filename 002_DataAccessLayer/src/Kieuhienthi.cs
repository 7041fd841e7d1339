/*
 * Holds one row of four text columns and builds it from a data reader. A caller positions an
 * IDataReader on a row, then calls KieuhienthiIDataReader on any instance. That method ignores the
 * instance's own fields and returns a new object filled column by column. Every value is kept as a
 * string, so numeric columns reach callers through ToString and must be parsed where numbers are
 * needed.
 */
#region Using Directives
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;


#endregion

namespace DataAccessLayer
{
    public class Kieuhienthi
    {
        #region Private Members

        private string _Makieuhienthi;
        private string _Tenkieuhienthi;
        private string _Modulehienthi;
        private string _Trangthai;

        #endregion

        #region Public Properties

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

        public string Tenkieuhienthi
        {
            get
            {
                return _Tenkieuhienthi;
            }
            set
            {
                _Tenkieuhienthi = value;
            }
        }


        public string Modulehienthi
        {
            get
            {
                return _Modulehienthi;
            }
            set
            {
                _Modulehienthi = value;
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

        #endregion

        #region Constructors

        /// <summary>
        /// These defaults apply only to objects built directly: the two Ma/Module fields start as
        /// "0", Trangthai as "1" and the name as empty.
        /// </summary>
        public Kieuhienthi()
        {

            Makieuhienthi = "0";
            Tenkieuhienthi = "";
            Modulehienthi = "0";
            Trangthai = "1";

        }


        /// <summary>
        /// Needs dr already on a current row. Each column is looked up by name twice. A DBNull
        /// becomes an empty string rather than the constructor default, so a null Trangthai reads
        /// back as "" and not "1".
        /// </summary>
        public Kieuhienthi KieuhienthiIDataReader(IDataReader dr)
        {
            Kieuhienthi tintuc = new Kieuhienthi();

            tintuc.Makieuhienthi = dr["Makieuhienthi"] is DBNull ? string.Empty : dr["Makieuhienthi"].ToString();
            tintuc.Tenkieuhienthi = dr["Tenkieuhienthi"] is DBNull ? string.Empty : dr["Tenkieuhienthi"].ToString();
            tintuc.Modulehienthi = dr["Modulehienthi"] is DBNull ? string.Empty : dr["Modulehienthi"].ToString();
            tintuc.Trangthai = dr["Trangthai"] is DBNull ? string.Empty : dr["Trangthai"].ToString();

            return tintuc;

        }

        
        #endregion


    }
}
