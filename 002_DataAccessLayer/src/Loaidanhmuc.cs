/*
 * Holds one row of four text columns and builds it from an IDataReader row. The class has no
 * explicit constructor, so an object made with new leaves all four properties null until something
 * sets them. LoaidanhmucIDataReader is the path that fills them, turning DBNull into "".
 */
using System;
using System.Data;

namespace DataAccessLayer
{
    public class Loaidanhmuc
    {
        #region Private Members
        private string _Maloaidanhmuc;
        private string _Tenloaidanhmuc;
        private string _Mota;
        private string _Trangthai;

        #endregion
        #region Public Properties
        public string Maloaidanhmuc
        {
            get
            {
                return _Maloaidanhmuc;
            }
            set
            {
                _Maloaidanhmuc = value;
            }
        }
        public string Tenloaidanhmuc
        {
            get
            {
                return _Tenloaidanhmuc;
            }
            set
            {
                _Tenloaidanhmuc = value;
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
        #endregion
        #region Constructors
        /// <summary>
        /// Called on any instance, it returns a fresh object. Every property is assigned here, so
        /// none is left null; Mota, for example, becomes "" for a null column.
        /// </summary>
        public Loaidanhmuc LoaidanhmucIDataReader(IDataReader dr)
        {
            Loaidanhmuc tintuc = new Loaidanhmuc();

            tintuc.Maloaidanhmuc = dr["Maloaidanhmuc"] is DBNull ? string.Empty : dr["Maloaidanhmuc"].ToString();
            tintuc.Tenloaidanhmuc = dr["Tenloaidanhmuc"] is DBNull ? string.Empty : dr["Tenloaidanhmuc"].ToString();
            tintuc.Mota = dr["Mota"] is DBNull ? string.Empty : dr["Mota"].ToString();
            tintuc.Trangthai = dr["Trangthai"] is DBNull ? string.Empty : dr["Trangthai"].ToString();

            return tintuc;
        }
        #endregion
    }
}
