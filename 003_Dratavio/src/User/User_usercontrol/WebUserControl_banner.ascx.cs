/*
 * Renders a header block: a literal taken from rd.Dm_mota and, when the parameter looked up by
 * name has content "1", a login area. The items in that area are shown or hidden by the session
 * value "Trangthai", and sl holds the row count of the session "Giohang" table. The protected link
 * methods are called from markup; each asks Quanlyduonglink for a URL built with the host-set
 * tshtht and language. The logout button clears the session values and the "Savecookie" cookie,
 * then reloads the same URL. rm and ci must be set before every load, because LoadString runs on
 * postbacks too.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DataAccessLayer;
using BussinessLogicLayer;
using System.Data;
using System.Globalization;
using System.Resources;

namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_banner : System.Web.UI.UserControl
    {
        private Render_dm_ldm_dmvt_kht_vt _rd;       
        private string _tshht;
        private string _language;
        private CultureInfo _ci;
        private ResourceManager _rm;
        public Render_dm_ldm_dmvt_kht_vt rd
        {
            get { return _rd; }
            set { _rd = value; }
        }
        public string tshtht
        {
            get { return _tshht; }
            set { _tshht = value; }
        }
        public string language
        {
            get { return _language; }
            set { _language = value; }
        }
        public CultureInfo ci
        {
            set { _ci = value; }
            get { return _ci; }
        }
        public System.Resources.ResourceManager rm
        {
            get { return _rm; }
            set { _rm = value; }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
             if (!IsPostBack)
             {
                 Getdanhmuc();
                 // Any content other than "1" hides the whole pnldangnhap panel and leaves sl at
                 // 0.
                 if (Getthamsodangky() == "1")
                 {
                     Getdangkydangnhap();
                     try
                     {
                         DataTable dt = new DataTable();
                         // If the session entry is missing, dt is null and dt.Rows throws; the
                         // empty catch then leaves sl at 0.
                         dt = (DataTable)Session["Giohang"];
                         sl = dt.Rows.Count;
                     }
                     catch { }
                 }
                 else
                 {
                     pnldangnhap.Visible = false;
                 }
             }
             // Outside the IsPostBack check, so the button text is set on every request, postbacks
             // included.
             LoadString();
        }
        public void LoadString()
        {
            lbtthoat.Text = rm.GetString("Thoat",ci);
        }
        private string Getthamsodangky()
        {
            Thamsotopic thamsobll = new Thamsotopic();
            return thamsobll.Getthamso_bytenthamso("Chức năng đăng ký đăng nhập").Noidung;
        }
        private void Getdanhmuc()
        {
            ltrdanhmuc.Text = rd.Dm_mota;
        }
        private void Getdangkydangnhap()
        {
             // Any value other than "Chuadangnhap" hides the register and login items and keeps
             // lithanhvien. "Chuadangnhap" hides only lithanhvien. A missing "Trangthai" entry
             // makes ToString throw.
             if (Session["Trangthai"].ToString() != "Chuadangnhap")
                {
                    lidangky.Visible = false;
                    lidangnhap.Visible = false;
                }
                else
                {
                    lithanhvien.Visible = false;
                }
        }
        protected string Getlinkdangnhap()
        {
            Quanlyduonglink duonglink = new Quanlyduonglink();
            return duonglink.Getduonglink("Đăng nhập <*>", "0", "Dangky",tshtht,language);
        }
        protected string Getlinkdangky()
        {
            Quanlyduonglink duonglink = new Quanlyduonglink();
            return duonglink.Getduonglink("Đăng ký <*>", "0", "Dangky",tshtht,language);
        }
        protected string Getlinkgiohang()
        {
            Quanlyduonglink duonglink = new Quanlyduonglink();
            return duonglink.Getduonglink("Giỏ hàng <*>", "0", "Giohang",tshtht,language);
        }
        protected string Getthongtinthanhvien()
        {
            Quanlyduonglink duonglink = new Quanlyduonglink();
            return duonglink.Getduonglink("Thông tin thành viên <*>", "0", "Giohang",tshtht,language);
        }


        /// <summary>
        /// Row count of the session "Giohang" table, read by markup; it stays 0 when that table is
        /// absent or the login area is turned off.
        /// </summary>
        protected int sl = 0;

        protected void lbtthoat_Click(object sender, EventArgs e)
        {
            // Resets the same session keys that Getdangkydangnhap reads to their logged-out
            // values.
            Session["Trangthai"] = "Chuadangnhap";
            Session["Username"] = "";
            Session.Contents["Quyen"] = null;
            // The browser replaces its "Savecookie" with this one, and the expiry one day in the
            // past makes it delete the cookie.
            HttpCookie cookie = new HttpCookie("Savecookie");
            cookie.Values.Remove("Username");
            cookie.Values.Remove("Password");
            cookie.Expires = DateTime.Now.AddDays(-1d);
            Response.Cookies.Add(cookie);
            // Redirecting to the raw URL reloads the page as a fresh GET, so the non-postback
            // branch redraws the login area from the cleared session.
            Response.Redirect(Request.RawUrl);
        }
    }
}
