/*
 * Compact login box. On the first load it shows rd.Dm_tendanhmuc, and when session "Trangthai"
 * reads "Dadangnhap" it swaps the login panel for a welcome panel showing the username. Button
 * texts come from rm with ci on every load. The login click checks the customer the same way as
 * the detailed login form and on success stores session values and reloads the same URL. The
 * logout click clears those values and the "Savecookie" cookie. The protected link methods are
 * called from markup and depend on the host-set tshtht and language.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using DataAccessLayer;
using BussinessLogicLayer;
using Common;
using System.Globalization;
using System.Resources;

namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_dangnhapthehien : System.Web.UI.UserControl
    {
        #region"Pro"
        private Render_dm_ldm_dmvt_kht_vt _rd;
        private string _language;
        private string _tshht;
        private CultureInfo _ci;
        private ResourceManager _rm;
        public Render_dm_ldm_dmvt_kht_vt rd
        {
            get { return _rd; }
            set { _rd = value; }
        }
        public string language
        {
            get { return _language; }
            set { _language = value; }
        }
        public string tshtht
        {
            get { return _tshht; }
            set { _tshht = value; }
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
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Getdanhmuc();
                Getdangnhap();
            }
            Getlanguage();
        }
        private void Getlanguage()
        { 
           bttdanhnhap.Text=rm.GetString("Dangnhap",ci);   
           lbtthoat.Text = rm.GetString("Thoat", ci);  
        }
        private void Getdangnhap()
        {            
            // Panels change only inside this branch; otherwise their visibility is left as it was.
            if (Session["Trangthai"] == "Dadangnhap")
            {
                pnldangnhap.Visible = false;
                pnlwel.Visible = true;
                ltrtenthanhvien.Text = Session.Contents["Username"].ToString();
            }
        }
        private void Getdanhmuc()
        {
            ltrdanhmuc.Text = rd.Dm_tendanhmuc;
        }
        protected string Getlinkquenmatkhau()
        {
            Quanlyduonglink ddl = new Quanlyduonglink();
            // Unlike the other link methods, the third argument here is the localized
            // "Quenmatkhau" string from rm, so the resulting link depends on ci.
            return ddl.Getduonglink("Quên mật khẩu", "0", rm.GetString("Quenmatkhau", ci),tshtht,language);
        }
        
        protected string Getthongtinthanhvien()
        {
            Quanlyduonglink duonglink = new Quanlyduonglink();
            return duonglink.Getduonglink("Thông tin thành viên <*>", "0", "Giohang",tshtht,language);
        }
        protected string Getlinkdangky()
        {
            Quanlyduonglink duonglink = new Quanlyduonglink();
            return duonglink.Getduonglink("Đăng ký <*>", "0", "Dangky",tshtht,language);
        }
        protected void bttdanhnhap_Click(object sender, EventArgs e)
        {
            mahoa ma = new mahoa();
            Khachhang khachhang = new Khachhang();
            Khachhangtopic khachhangbll = new Khachhangtopic();
            khachhang.Username = txttdn.Value.Trim();            
            khachhang.Password = ma.mahoaMD5(txtpw.Value);
            khachhang = khachhangbll.Getkhachhang_byusername_password(khachhang);
            // A customer counts as found when Makhachhang is neither null nor "0", and is logged
            // in only when Trangthai converts to 1.
            if ((khachhang.Makhachhang != null) && (khachhang.Makhachhang != "0"))
            {
                if (Convert.ToInt16(khachhang.Trangthai) == 1)
                {
                    Session.Contents["TrangThai"] = "Dadangnhap";
                    Session.Contents["Username"] = txttdn.Value.Trim();
                    Session.Contents["Quyen"] =khachhang.Maquyen;                   
                    // Redirecting to the raw URL makes the next request a GET, where Getdangnhap
                    // chooses the panel from the session.
                    Response.Redirect(Request.RawUrl); 
                    pnldangnhap.Visible = false; pnlwel.Visible = true;                    
                }
            }
        }

        protected void lbtthoat_Click(object sender, EventArgs e)
        {
            Session["Trangthai"] = "Chuadangnhap";
            Session["Username"] = "";
            Session.Contents["Quyen"] = null;
            // Sent with a past expiry so the browser drops any stored "Savecookie".
            HttpCookie cookie = new HttpCookie("Savecookie");
            cookie.Values.Remove("Username");
            cookie.Values.Remove("Password");
            cookie.Expires = DateTime.Now.AddDays(-1d);
            Response.Cookies.Add(cookie);
            pnldangnhap.Visible = true;
            pnlwel.Visible = false;
            // Reloading as a GET lets Page_Load redraw both panels from the cleared session.
            Response.Redirect(Request.RawUrl); 
        }
    }
}
