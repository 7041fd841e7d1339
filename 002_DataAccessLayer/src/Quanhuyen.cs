/*
 * Holds three text columns and builds them from an IDataReader row. The constructor gives both Ma
 * fields "0" and the name "". QuanhuyenIDataReader returns a new object copied from the row, with
 * DBNull turned into "".
 */
using System;
using System.Data;

namespace DataAccessLayer
{
    public class Quanhuyen
    {
        #region Private Members

        private string _Maquanhuyen;
        private string _Tenquanhuyen;
        private string _Mathanhpho;
       

        #endregion
        #region Public Properties

        public string Maquanhuyen
        {
            get
            {
                return _Maquanhuyen;
            }
            set
            {
                _Maquanhuyen = value;
            }
        }

        public string Tenquanhuyen
        {
            get
            {
                return _Tenquanhuyen;
            }
            set
            {
                _Tenquanhuyen = value;
            }
        }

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


        #endregion
        #region Constructors


        /// <summary>
        /// Both "0" defaults apply only to objects built directly. Mapped objects take their values
        /// from the row instead.
        /// </summary>
        public Quanhuyen()
        {

            Maquanhuyen = "0";
            Tenquanhuyen = "";
            Mathanhpho = "0";
        }


        /// <summary>
        /// Reads the current row of dr and leaves this instance untouched. Mathanhpho stays text
        /// even if the column is numeric, so a comparison against "0" is a string comparison.
        /// </summary>
        public Quanhuyen QuanhuyenIDataReader(IDataReader dr)
        {
            Quanhuyen tintuc = new Quanhuyen();

            tintuc.Maquanhuyen = dr["Maquanhuyen"] is DBNull ? string.Empty : dr["Maquanhuyen"].ToString();
            tintuc.Tenquanhuyen = dr["Tenquanhuyen"] is DBNull ? string.Empty : dr["Tenquanhuyen"].ToString();
            tintuc.Mathanhpho = dr["Mathanhpho"] is DBNull ? string.Empty : dr["Mathanhpho"].ToString();

            return tintuc;

        }


        #endregion

    }
}
