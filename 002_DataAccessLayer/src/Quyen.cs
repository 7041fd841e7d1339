/*
 * Holds three text columns and builds them from an IDataReader row. The constructor starts Maquyen
 * at "0" and the two text fields at "". QuyenIDataReader, called on any instance, returns a new
 * object copied from the current row, with null columns read as "".
 */
#region Using Directives
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;


#endregion

namespace DataAccessLayer
{
    public class Quyen
    {
        #region Private Members

        private string _Maquyen;
        private string _Tenquyen;
        /// <summary>
        /// Phanquyen is stored as a single opaque string. This class neither parses nor checks it.
        /// </summary>
        private string _Phanquyen;
        
        #endregion

        #region Public Properties

        public string Maquyen
        {
            get
            {
                return _Maquyen;
            }
            set
            {
                _Maquyen = value;
            }
        }

        public string Tenquyen
        {
            get
            {
                return _Tenquyen;
            }
            set
            {
                _Tenquyen = value;
            }
        }

        public string Phanquyen
        {
            get
            {
                return _Phanquyen;
            }
            set
            {
                _Phanquyen = value;
            }
        }

        #endregion

        #region Constructors

        public Quyen()
        {

            Maquyen = "0";
            Tenquyen = "";
            Phanquyen = "";
        
        }


        /// <summary>
        /// Each column is fetched by name twice. A DBNull becomes "", which leaves Maquyen as ""
        /// rather than "0" when it is null.
        /// </summary>
        public Quyen QuyenIDataReader(IDataReader dr)
        {
            Quyen tintuc = new Quyen();

            tintuc.Maquyen = dr["Maquyen"] is DBNull ? string.Empty : dr["Maquyen"].ToString();
            tintuc.Tenquyen = dr["Tenquyen"] is DBNull ? string.Empty : dr["Tenquyen"].ToString();
            tintuc.Phanquyen = dr["Phanquyen"] is DBNull ? string.Empty : dr["Phanquyen"].ToString();
            
            return tintuc;
        }

        #endregion


    }
}
