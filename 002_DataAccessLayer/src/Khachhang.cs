/*
 * Holds one Khachhang record as string properties and builds such records from a database row. The
 * constructor gives all twenty properties a starting value: "0" for the six numeric-looking ones
 * and an empty string for the rest. KhachhangIDataReader copies eighteen named columns from the
 * reader's current row into a fresh instance. It then derives the display texts strQuyen and
 * strTrangthai from Maquyen and Trangthai. The caller must position the reader on a row before the
 * call and keeps control of advancing and closing it.
 */
using System;
using System.Data;

namespace DataAccessLayer
{
    /// <summary>
    /// Class Khachhang
    /// </summary>
    public class Khachhang
    {
        #region Declare Variables

        /// <summary>
        /// Every field is a string, even those holding numbers, so this class never parses,
        /// range-checks or converts any value.
        /// </summary>
        private string _Makhachhang;
        private string _Tenkhachhang;
        private string _ParentID;
        private string _Nguoidaidien;
        private string _Diachi;
        private string _Dienthoai;
        private string _Fax;
        private string _Email;
        private string _Website;
        private string _Trangthai;
        private string _Gioitinh;
        private string _Tuoi;
        private string _Username;
        private string _Password;
        private string _Maquyen;
        private string _Mota;
        private string _From_form;
        private string _strQuyen;
        private string _strTrangthai;
        private string _Diemthuong;
        #endregion

        #region Properties

        /// <summary>
        /// Each property is a plain pass-through with no validation, so any text, including null,
        /// can be assigned.
        /// </summary>
        public string Makhachhang
        {
            get { return _Makhachhang; }
            set { _Makhachhang = value; }
        }
        public string Tenkhachhang
        {
            get { return _Tenkhachhang; }
            set { _Tenkhachhang = value; }
        }
        public string ParentID
        {
            get { return _ParentID; }
            set { _ParentID = value; }
        }
        public string Nguoidaidien
        {
            get { return _Nguoidaidien; }
            set { _Nguoidaidien = value; }
        }
        public string Diachi
        {
            get { return _Diachi; }
            set { _Diachi = value; }
        }
        public string Dienthoai
        {
            get { return _Dienthoai; }
            set { _Dienthoai = value; }
        }
        public string Fax
        {
            get { return _Fax; }
            set { _Fax = value; }
        }
        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
        public string Website
        {
            get { return _Website; }
            set { _Website = value; }
        }
        public string Trangthai
        {
            get { return _Trangthai; }
            set { _Trangthai = value; }
        }
        public string Gioitinh
        {
            get { return _Gioitinh; }
            set { _Gioitinh = value; }
        }
        public string Tuoi
        {
            get { return _Tuoi; }
            set { _Tuoi = value; }
        }


        public string Username
        {
            get { return _Username; }
            set { _Username = value; }
        }
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }
        public string Maquyen
        {
            get { return _Maquyen; }
            set { _Maquyen = value; }
        }
        public string Mota
        {
            get { return _Mota; }
            set { _Mota = value; }
        }
        public string From_form
        {
            get { return _From_form; }
            set { _From_form = value; }
        }
        public string strQuyen
        {
            get { return _strQuyen; }
            set { _strQuyen = value; }
        }
        public string strTrangthai
        {
            get { return _strTrangthai; }
            set { _strTrangthai = value; }
        }
        public string Diemthuong
        {
            get { return _Diemthuong; }
            set { _Diemthuong = value; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// These defaults only last until something overwrites them. The mapper overwrites eighteen
        /// of them, so only strQuyen and strTrangthai can keep their empty defaults there.
        /// </summary>
        public Khachhang()
        {
            Makhachhang = "0";
            Tenkhachhang = "";
            ParentID = "0";
            Nguoidaidien = "";
            Diachi = "";
            Dienthoai = "";
            Fax = "";
            Email = "";
            Website = "";
            Trangthai = "0";
            Gioitinh = "";
            Tuoi = "0";
            Username = "";
            Password = "";
            Maquyen = "0";
            Mota = "";
            From_form = "";
            strQuyen = "";
            strTrangthai = "";
            Diemthuong = "0";
        }

        #endregion

        /// <summary>
        /// The current row must contain every column read below, since a missing column name makes
        /// the reader's indexer throw.
        /// </summary>
        public Khachhang KhachhangIDataReader(IDataReader dr)
        {
            // A new object is filled rather than this one, so the instance the method is called on
            // stays unchanged and can act as a reusable mapper.
            Khachhang thongtinbean = new Khachhang();
                // A DBNull column becomes string.Empty, not the constructor default, so a null
                // Makhachhang yields "" rather than "0". Other values come through their own
                // ToString text.
                thongtinbean.Makhachhang = dr["Makhachhang"] is DBNull ? string.Empty : dr["Makhachhang"].ToString();
                thongtinbean.Tenkhachhang = dr["Tenkhachhang"] is DBNull ? string.Empty : dr["Tenkhachhang"].ToString();
                thongtinbean.ParentID = dr["ParentID"] is DBNull ? string.Empty : dr["ParentID"].ToString();
                thongtinbean.Nguoidaidien = dr["Nguoidaidien"] is DBNull ? string.Empty : dr["Nguoidaidien"].ToString();
                thongtinbean.Diachi = dr["Diachi"] is DBNull ? string.Empty : dr["Diachi"].ToString();
                thongtinbean.Dienthoai = dr["Dienthoai"] is DBNull ? string.Empty : dr["Dienthoai"].ToString();
                thongtinbean.Fax = dr["Fax"] is DBNull ? string.Empty : dr["Fax"].ToString();
                thongtinbean.Email = dr["Email"] is DBNull ? string.Empty : dr["Email"].ToString();
                thongtinbean.Website = dr["Website"] is DBNull ? string.Empty : dr["Website"].ToString();
                thongtinbean.Trangthai = dr["Trangthai"] is DBNull ? string.Empty : dr["Trangthai"].ToString();
                thongtinbean.Gioitinh = dr["Gioitinh"] is DBNull ? string.Empty : dr["Gioitinh"].ToString();
                // Tuoi, like the other defaulted numeric fields, ends up as "" when its column is
                // null, so code that parses it must handle the empty string.
                thongtinbean.Tuoi = dr["Tuoi"] is DBNull ? string.Empty : dr["Tuoi"].ToString();
                thongtinbean.Username = dr["Username"] is DBNull ? string.Empty : dr["Username"].ToString();
                thongtinbean.Password = dr["Password"] is DBNull ? string.Empty : dr["Password"].ToString();
                thongtinbean.Maquyen = dr["Maquyen"] is DBNull ? string.Empty : dr["Maquyen"].ToString();
                thongtinbean.Mota = dr["Mota"] is DBNull ? string.Empty : dr["Mota"].ToString();
                thongtinbean.From_form = dr["From_form"] is DBNull ? string.Empty : dr["From_form"].ToString();
                // strQuyen and strTrangthai are not read from the row; they are computed next from
                // the values just copied.
                thongtinbean.Diemthuong = dr["Diemthuong"] is DBNull ? string.Empty : dr["Diemthuong"].ToString();

                // Matching is exact text comparison. "3" gives "User", but "03", " 3", an empty
                // value from a null column, or any code outside 1 to 4 matches nothing and leaves
                // strQuyen empty.
                if (thongtinbean.Maquyen == "1")
                    thongtinbean.strQuyen = "Admin";
                else if (thongtinbean.Maquyen == "2")
                    thongtinbean.strQuyen = "Moder";
                else if (thongtinbean.Maquyen == "3")
                    thongtinbean.strQuyen = "User";
                else if (thongtinbean.Maquyen == "4")
                    thongtinbean.strQuyen = "Anonymous";

                // Only "0" and "1" are mapped. Any other Trangthai, including "" from a null
                // column, leaves strTrangthai as the empty default.
                if (thongtinbean.Trangthai == "0")
                    thongtinbean.strTrangthai = "Khóa";
                else if (thongtinbean.Trangthai == "1")
                    thongtinbean.strTrangthai = "Thành viên";

            // The reader is neither advanced nor closed here, so a caller reading many rows calls
            // this once per Read.
            return thongtinbean;
        }
    }
}
