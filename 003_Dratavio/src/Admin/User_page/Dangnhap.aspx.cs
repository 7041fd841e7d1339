/*
 * Handles admin sign-in against the customer store. On every request, postbacks included,
 * Getcookie checks the "Savecookie" cookie: its stored username and password hash are tried with
 * Maquyen 1, then 2. An active match (Trangthai 1) redirects to the admin area, and a cookie with
 * no match is expired. The button handler hashes the typed password with mahoa.mahoaMD5, does the
 * same two lookups, and on an active match optionally writes the remember-me cookie, stores three
 * session keys and redirects.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BussinessLogicLayer;
using DataAccessLayer;
using Common;

namespace Dratavio.Admin.User_page
{
    public partial class Dangnhap : System.Web.UI.Page
    {
        /// <summary>
        /// Link prefix: "/" plus the setting when it is not "", otherwise "". A missing key yields
        /// null and therefore just "/".
        /// </summary>
        protected string language = ConfigurationSettings.AppSettings["language"] != "" ? "/" + ConfigurationSettings.AppSettings["language"] : "";

        #region Page Events
        /// <summary>
        /// Page Load
        /// </summary>
        /// <param name="sender">As Object</param>
        /// <param name="e">As EventArgs</param>
        /// <exception cref="System.Threading.ThreadAbortException">System.Threading.ThreadAbortException</exception>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The failure message is hidden on the first load; only bttdangnhap_Click makes it
            // visible.
            if (!IsPostBack)
            {
                this.divthongbao.Visible = false;
            }
            // This runs before postback events, so a valid remembered login redirects before the
            // button handler can run. Response.Redirect ends the request with
            // ThreadAbortException.
            Getcookie();
        }
        #endregion
        #region Function

        private void Getcookie()
        {
            if (Request.Cookies["Savecookie"] != null)
            {
                mahoa ma = new mahoa();
                Khachhang entitykhach = new Khachhang();
                Khachhang khach = new Khachhang();
                Khachhangtopic khctopic = new Khachhangtopic();
                HttpCookie cookie = Request.Cookies.Get("Savecookie");
                String user = cookie.Values["Username"].ToString();
                String pass = cookie.Values["Password"].ToString();
                // The cookie already holds the hash written by the login handler, so it is passed
                // on without hashing again. A Maquyen 1 match takes priority over a Maquyen 2
                // match, and a Makhachhang of null or "0" means no match.
                entitykhach = khctopic.Getkhachhang_byusername_password_maquyen(user, pass, 1);
                khach = khctopic.Getkhachhang_byusername_password_maquyen(user, pass, 2);
                if (entitykhach.Makhachhang != null && entitykhach.Makhachhang != "0")
                {
                    khach = entitykhach;
                }
                if (khach.Makhachhang != null && khach.Makhachhang != "0")
                {
                    // A matched but inactive account leaves the cookie in place and shows the
                    // login form.
                    if (Convert.ToInt16(khach.Trangthai) == 1)
                    {
                        Response.Redirect(this.language + "/Administrator");
                    }
                }
                else
                {
                    // The cookie is deleted by sending a cookie with the same name and an expiry
                    // one day in the past. The Remove calls act on the new, empty value
                    // collection.
                    HttpCookie SaveCookieDN = new HttpCookie("Savecookie");
                    SaveCookieDN.Values.Remove("Username");
                    SaveCookieDN.Values.Remove("Password");
                    SaveCookieDN.Expires = DateTime.Now.AddDays(-1);
                    Response.Cookies.Add(SaveCookieDN);
                }
            }
        }
        #endregion

        /// <summary>
        /// bttdangnhap_Click
        /// </summary>
        /// <param name="sender">As Object</param>
        /// <param name="e">As EventArgs</param>
        protected void bttdangnhap_Click(object sender, EventArgs e)
        {
            mahoa mahoa = new mahoa();
            Khachhang entitykhach = new Khachhang();
            Khachhang khach = new Khachhang();
            Khachhangtopic khtopic = new Khachhangtopic();
            HttpCookie SaveCookieDN = new HttpCookie("Savecookie");  
            // Input is trimmed before hashing, so " abc " and "abc" give the same hash.
            entitykhach = khtopic.Getkhachhang_byusername_password_maquyen(txttendangnhap.Value.Trim(), mahoa.mahoaMD5(txtmatkhau.Value.Trim()), 1);
            khach = khtopic.Getkhachhang_byusername_password_maquyen(txttendangnhap.Value.Trim(), mahoa.mahoaMD5(txtmatkhau.Value.Trim()), 2);
            if (entitykhach.Makhachhang != null && entitykhach.Makhachhang != "0")
                khach = entitykhach;
            if (khach.Makhachhang != null && khach.Makhachhang != "0")
            {

                // An inactive account produces neither a redirect nor the failure message, since
                // divthongbao is shown only in the else branch when nothing matched.
                if (Convert.ToInt16(khach.Trangthai) == 1)
                {
                    if (ckbghinho.Checked)
                    {
                        // Any outgoing "Savecookie" is replaced by one that lasts 10 days and
                        // holds the username and the password hash.
                        Response.Cookies.Remove("Savecookie");
                        SaveCookieDN = new HttpCookie("Savecookie");
                        SaveCookieDN.Expires = DateTime.Now.AddDays(10);
                        SaveCookieDN.Values.Add("Username", txttendangnhap.Value.Trim());
                        SaveCookieDN.Values.Add("Password", mahoa.mahoaMD5(txtmatkhau.Value.Trim()));
                        Response.Cookies.Add(SaveCookieDN);
                    }
                    // These three session keys record the signed-in state, the username and the
                    // Maquyen of the matched account.
                    Session.Contents["TrangThai"] = "Dadangnhap";
                    Session.Contents["Username"] = txttendangnhap.Value.Trim();
                    Session.Contents["Quyen"] = khach.Maquyen;
                    Response.Redirect(this.language + "/Administrator");
                }
            }
            else
            {
                this.divthongbao.Visible = true;
            }
        }
    }    
}
