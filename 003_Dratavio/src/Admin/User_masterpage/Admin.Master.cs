/*
 * Admin master page that checks login state on every request, including postbacks, and redirects
 * anyone not logged in to the Dangnhap page. It can restore a login from the Savecookie cookie,
 * then shows or hides menu panels from the role's Phanquyen list. Session keys Trangthai, Username
 * and Quyen carry the login between this page, the logout handler and other pages. It also
 * highlights menu items from session values, shows the count of comments with Luotxem "0", and has
 * a button that refreshes render, thamso and URL data and then reloads the page.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BussinessLogicLayer;

namespace Dratavio.Admin.User_masterpage
{
    public partial class Admin : System.Web.UI.MasterPage
    {
        #region [ Khai bao bien ]
        /// <summary>
        /// Prefix for site links: a language setting of "en" gives "/en", so the login redirect
        /// goes to "/en/Dangnhap"; an empty setting gives "" and "/Dangnhap".
        /// </summary>
        protected string language = ConfigurationSettings.AppSettings["language"] != ""  ? "/" + ConfigurationSettings.AppSettings["language"] : "";
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // Lay trang thai dang nhap, ca khi gui lai trang
            Gettrangthaidangnhap();
            // The form action and the comment count are set only on the first GET, after the login
            // check has had its chance to redirect.
            if (!IsPostBack)
            {
                // Lay duong dan gui du lieu
                form1.Action = Request.RawUrl;
                Getcomment();
            }
        }

        /// <summary>
        /// Lay trang thai dang nhap
        /// </summary>
        private void Gettrangthaidangnhap()
        {
            #region [ Kiem tra cookie ]
            // Kiem tra cookie ton tai
            if (Request.Cookies["Savecookie"] != null & Session["Trangthai"] == "Chuadangnhap")
            {
                mahoa mahoa1 = new mahoa();
                // Khach hang bql
                DataAccessLayer.Khachhang kh1 = new DataAccessLayer.Khachhang();
                // Khach hang khach hang
                DataAccessLayer.Khachhang kh2 = new DataAccessLayer.Khachhang();
                BussinessLogicLayer.Khachhangtopic khachhangtopic = new BussinessLogicLayer.Khachhangtopic();
                // Luu gia tri cookie
                HttpCookie mycookier = Request.Cookies.Get("Savecookie");
                string user = mycookier.Values["Username"].ToString();
                string pass = mycookier.Values["Password"].ToString();
                // Cau hinh username password
                kh1 = khachhangtopic.Getkhachhang_byusername_password_maquyen(user, pass, 1);
                kh2 = khachhangtopic.Getkhachhang_byusername_password_maquyen(user, pass, 2);
                // Kiem tra
                if (kh1.Makhachhang != null & kh1.Makhachhang != "0") kh2 = kh1;
                // Kiem tra
                if (kh2.Makhachhang != null & kh2.Makhachhang != "0")
                {
                    // These session values let the role section below, and later requests, treat
                    // the user as logged in without reading the cookie again.
                    Session["Trangthai"] = "Dadangnhap";
                    Session.Contents["Username"] = kh2.Username;
                    Session.Contents["Quyen"] = kh2.Maquyen;
                }
                else
                {
                    // Xoa cookie
                    HttpCookie mycookiew = new HttpCookie("Savecookie");
                    mycookiew.Values.Remove("Username");
                    mycookiew.Values.Remove("Password");
                    mycookiew.Expires = DateTime.Now.AddDays(-1d);
                    Response.Cookies.Add(mycookiew);
                }
            }
            #endregion

            #region [ Phan quyen ]

            // Nguoi dung chua dang nhap
            if (Session["Trangthai"].ToString() == "Chuadangnhap")
            {
                // Response.Redirect with one argument ends the response, so the panel code below
                // does not run for logged-out users.
                Response.Redirect(language + "/Dangnhap");
            }
            else// Nguoi dung da dang nhap
            {
                DataAccessLayer.Khachhang kh = new DataAccessLayer.Khachhang();
                BussinessLogicLayer.Khachhangtopic khachhangtopic = new BussinessLogicLayer.Khachhangtopic();
                // The account is loaded again by its session username to get its Makhachhang for
                // the profile link and its Maquyen for the role lookup.
                kh.Username = Session.Contents["Username"].ToString();
                kh = khachhangtopic.Getkhachhang_bytenkhachhang(kh);
                // Hien thi ten tai khoan
                if (Session.Contents["Username"] != null) lblquantri.Text = "<a href='" + language + "/" + kh.Makhachhang + "/Suathanhvien'> Quản trị: " + Session.Contents["Username"].ToString() + "</a>";
                // Phan quyen
                BussinessLogicLayer.Quyentopic quyentopic = new BussinessLogicLayer.Quyentopic();
                DataAccessLayer.Quyen quyen = new DataAccessLayer.Quyen();
                quyen.Maquyen = kh.Maquyen;
                quyen = quyentopic.Getquyen_bymaquyen(quyen);
                // Phanquyen is a comma-wrapped list of panel codes, and a code counts as granted
                // only if ",n," occurs in it. Replace leaving the string unchanged means the code
                // is absent. For ",1,3,", Panel2 is hidden and Panels 1 and 3 stay visible.
                string quyenKH = quyen.Phanquyen;
                #region [ Cap 1 ]
                if (quyenKH.Replace(",1,", "") == quyenKH) Panel1.Visible = false;
                if (quyenKH.Replace(",2,", "") == quyenKH) Panel2.Visible = false;
                if (quyenKH.Replace(",3,", "") == quyenKH) Panel3.Visible = false;
                if (quyenKH.Replace(",4,", "") == quyenKH) Panel4.Visible = false;
                if (quyenKH.Replace(",5,", "") == quyenKH) Panel5.Visible = false;
                // Codes 6 and 12 hide no panel when absent.
                if (quyenKH.Replace(",6,", "") == quyenKH) { }
                if (quyenKH.Replace(",7,", "") == quyenKH) Panel7.Visible = false;
                if (quyenKH.Replace(",8,", "") == quyenKH) Panel8.Visible = false;
                if (quyenKH.Replace(",9,", "") == quyenKH) Panel9.Visible = false;
                if (quyenKH.Replace(",10,", "") == quyenKH) Panel10.Visible = false;
                if (quyenKH.Replace(",11,", "") == quyenKH) Panel11.Visible = false;
                if (quyenKH.Replace(",12,", "") == quyenKH) { }
                if (quyenKH.Replace(",13,", "") == quyenKH) Panel13.Visible = false;
                if (quyenKH.Replace(",14,", "") == quyenKH) Panel14.Visible = false;
                if (quyenKH.Replace(",15,", "") == quyenKH) Panel15.Visible = false;
                if (quyenKH.Replace(",16,", "") == quyenKH) Panel16.Visible = false;
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Dang xuat
        /// </summary>
        protected void lbtdangxuat_Click(object sender, EventArgs e)
        {
            // Xoa Session
            Session["Trangthai"] = "Chuadangnhap";
            // Clearing the session state means the next Page_Load sees Chuadangnhap and redirects,
            // even before the cookie is gone.
            Session["Username"] = "";
            Session.Contents["Quyen"] = null;
            // Xoa cookie
            HttpCookie mycookier = new HttpCookie("Savecookie");
            mycookier.Values.Remove("Username");
            mycookier.Values.Remove("Password");
            // As at login failure, the expired cookie makes the browser drop the saved username
            // and password.
            mycookier.Expires = DateTime.Now.AddDays(-1d);
            Response.Cookies.Add(mycookier);
            // Qua dang nhap
            Response.Redirect(language + "/Dangnhap");
        }

        /// <summary>
        /// Lam active menu cap 1
        /// </summary>
        public string Getactive1(int i)
        {
            // A missing Menucap1 converts to 0, so only item 0 is marked then. The leading space
            // lets the result be appended to an existing class value.
            if (i == Convert.ToInt16(Session.Contents["Menucap1"]))
                return " current";
            else
                return "";
        }

        /// <summary>
        /// Lam active menu cap 2
        /// </summary>
        public string Getactive2(int i)
        {
            // Unlike Getactive1, the result has no leading space, so it must be used as a whole
            // class value.
            if (i == Convert.ToInt16(Session.Contents["Menucap2"]))
                return "current";
            else
                return "";
        }

        /// <summary>
        /// Render data, thamso and URL data are rewritten in that order. The redirect to the same
        /// raw URL then reloads the page as a fresh GET that reads the new data.
        /// </summary>
        protected void bttlammoi_Click(object sender, EventArgs e)
        {
            // Lam moi render
            Setrender();
            // Lam moi thamso
            Setthamso();
            // Lam moi URL
            Seturl();
            // Load lai trang
            Response.Redirect(Request.RawUrl);
        }

        /// <summary>
        /// Lam moi thamso
        /// </summary>
        private void Setthamso()
        {
            Thamsotopic Thamsotopic = new Thamsotopic();
            // The refresh is done wholly by Writethamsodataset; this page only triggers it.
            Thamsotopic.Writethamsodataset();
        }

        /// <summary>
        /// Lam moi url
        /// </summary>
        private void Seturl()
        {
            URLtopic URLtopic = new URLtopic();
            // Same pattern as Setthamso, for the URL data.
            URLtopic.Writeurldataset();
        }

        /// <summary>
        /// Lam moi render
        /// </summary>
        private void Setrender()
        {
            Lammoidulieutopic Lammoidulieutopic = new Lammoidulieutopic();
            // Same pattern, calling Lammoirender to refresh render data.
            Lammoidulieutopic.Lammoirender();
        }

        /// <summary>
        /// Lay so comment
        /// </summary>
        private void Getcomment()
        {
            DataAccessLayer.Comment Comment2 = new DataAccessLayer.Comment();
            Commenttopic Commenttopic = new Commenttopic();
            // Filtering on Luotxem "0" counts the comments that are still marked with a view count
            // of zero.
            Comment2.Luotxem = "0";
            string i = Commenttopic.Getcomment_notvisityet(Comment2).ToString();
            ltrcomment.Text = i;
            // A count of "0" hides the badge label, while the literal still shows the number.
            if (i == "0")
            {
                lblquanticomment.Visible = false;
            }
            else
                lblquanticomment.Text = i;
        }
    }
}
