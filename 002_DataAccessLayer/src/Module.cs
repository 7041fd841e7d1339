/*
 * Holds three text columns and builds them from an IDataReader row. The constructor sets defaults,
 * with Trangthai at "1". ModuleIDataReader returns a new object whose values come only from the
 * row.
 */
using System;
using System.Data;

namespace DataAccessLayer
{
    public class Module
    {
        #region Private Members
        private string _Mamodule;
        private string _Tenmodule;
        private string _Trangthai;
        #endregion
        #region Public Properties
        public string Mamodule
        {
            get
            {
                return _Mamodule;
            }
            set
            {
                _Mamodule = value;
            }
        }
        public string Tenmodule
        {
            get
            {
                return _Tenmodule;
            }
            set
            {
                _Tenmodule = value;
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
        /// The Trangthai default of "1" holds only for objects built directly, not for mapped ones.
        /// </summary>
        public Module()
        {

            Mamodule = "0";
            Tenmodule = "";
            Trangthai = "1";

        }


        /// <summary>
        /// Each column is read by name. A DBNull becomes "", so a null Trangthai reads back as ""
        /// and not "1".
        /// </summary>
        public Module ModuleIDataReader(IDataReader dr)
        {
            Module tintuc = new Module();

            tintuc.Mamodule = dr["Mamodule"] is DBNull ? string.Empty : dr["Mamodule"].ToString();
            tintuc.Tenmodule = dr["Tenmodule"] is DBNull ? string.Empty : dr["Tenmodule"].ToString();
            tintuc.Trangthai = dr["Trangthai"] is DBNull ? string.Empty : dr["Trangthai"].ToString();

            return tintuc;
        }
        #endregion

    }
}
