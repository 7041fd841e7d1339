/*
 * Holds two text columns and builds them from an IDataReader row. MasterpageIDataReader is called
 * on any instance and returns a new object, so the caller's instance is left unchanged.
 */
using System;
using System.Data;

namespace DataAccessLayer
{
    public class Masterpage
    {
        #region Private Members
        private string _Mamasterpage;
        private string _Tenmasterpage;
        #endregion

        #region Public Properties
        public string Mamasterpage
        {
            get
            {
                return _Mamasterpage;
            }
            set
            {
                _Mamasterpage = value;
            }
        }
        public string Tenmasterpage
        {
            get
            {
                return _Tenmasterpage;
            }
            set
            {
                _Tenmasterpage = value;
            }
        }
        #endregion
        #region Constructors

        public Masterpage()
        {

            Mamasterpage = "0";
            Tenmasterpage = "";
        }


        /// <summary>
        /// Needs a current row. A null column becomes "" instead of the constructor's "0" or "".
        /// </summary>
        public Masterpage MasterpageIDataReader(IDataReader dr)
        {
            Masterpage tintuc = new Masterpage();

            tintuc.Mamasterpage = dr["Mamasterpage"] is DBNull ? string.Empty : dr["Mamasterpage"].ToString();
            tintuc.Tenmasterpage = dr["Tenmasterpage"] is DBNull ? string.Empty : dr["Tenmasterpage"].ToString();

            return tintuc;
        }
        #endregion
    }
}
