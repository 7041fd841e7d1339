/*
 * Holds one page slot of a site master as six text values and fills it from a data reader row. The
 * constructor sets the defaults. VitriIDataReader returns a new item on which every one of those
 * defaults is replaced by the row's value.
 */
#region Using Directives
using System;
using System.Data;

#endregion

namespace DataAccessLayer
{
    /// <summary>
    /// Record for one page slot (position) of a site master.
    /// </summary>
    public class Vitri
    {
        #region Private Members

        private string _Mavitri;
        private string _Sitemaster;
        private string _Tenvitri;
        private string _Trangthai;
        /// <summary>
        /// Thutu is a number held as text, so comparing it as a string puts "10" before "9".
        /// </summary>
        private string _Thutu;
        /// <summary>
        /// Theme starts at "0" like the ids, while Sitemaster and Tenvitri start empty.
        /// </summary>
        private string _Theme;

        #endregion

        #region Public Properties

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

        public string Sitemaster
        {
            get
            {
                return _Sitemaster;
            }
            set
            {
                _Sitemaster = value;
            }
        }

        public string Tenvitri
        {
            get
            {
                return _Tenvitri;
            }
            set
            {
                _Tenvitri = value;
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

        public string Theme
        {
            get
            {
                return _Theme;
            }
            set
            {
                _Theme = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Ids and numbers start at "0", dates at the current time, text empty.
        /// </summary>
        public Vitri()
        {
            Mavitri = "0";
            Sitemaster = "";
            Tenvitri = "";
            Trangthai = "0";
            Thutu = "0";
            Theme = "0";
        }

        /// <summary>
        /// The reader must be on a row with all six columns named as the properties. A NULL becomes
        /// empty text, so a NULL Theme or Thutu reads as "" rather than the constructor's "0".
        /// </summary>
        public Vitri VitriIDataReader(IDataReader dr)
        {
            Vitri item = new Vitri();

            item.Mavitri = dr["Mavitri"] is DBNull ? string.Empty : dr["Mavitri"].ToString();
            item.Sitemaster = dr["Sitemaster"] is DBNull ? string.Empty : dr["Sitemaster"].ToString();
            item.Tenvitri = dr["Tenvitri"] is DBNull ? string.Empty : dr["Tenvitri"].ToString();
            item.Trangthai = dr["Trangthai"] is DBNull ? string.Empty : dr["Trangthai"].ToString();
            item.Thutu = dr["Thutu"] is DBNull ? string.Empty : dr["Thutu"].ToString();
            // Theme is the last column read. A reader without it throws here, after the other five
            // have been set on the new item, and that item is never returned.
            item.Theme = dr["Theme"] is DBNull ? string.Empty : dr["Theme"].ToString();

            return item;
        }

        #endregion
    }
}
