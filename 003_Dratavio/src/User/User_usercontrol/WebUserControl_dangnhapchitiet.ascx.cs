/*
 * Login form that sets the button text from rm on every load. On click, it looks up a customer by
 * the trimmed username and the mahoaMD5 output of the typed password. For a match whose
 * Makhachhang is neither null nor "0" and whose Trangthai is 1, it writes the login state,
 * username and Maquyen into the session, then redirects to the content of the "Domain name"
 * parameter.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataAccessLayer;
using BussinessLogicLayer;
using System.Globalization;
using System.Resources;


namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_dangnhapchitiet : System.Web.UI.UserControl
    {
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
        protected void Page_Load(object sender, EventArgs e)
        {
            Getlanguage();
        }
        private void Getlanguage()
        {
            bttdanhnhap.Text = rm.GetString("Dangnhap", ci);    
        }
        

        protected void bttdanhnhap_Click(object sender, EventArgs e)
        {
            mahoa ma = new mahoa();
            Khachhang khachhang = new Khachhang();
            Khachhangtopic khachhangbll = new Khachhangtopic();
            khachhang.Username = txttdn.Value.Trim();
            // Hashed with the same mahoaMD5 call the registration form uses, so the lookup matches
            // the stored Password.
            khachhang.Password = ma.mahoaMD5(txtpw.Value);
            khachhang = khachhangbll.Getkhachhang_byusername_password(khachhang);
            // Null and "0" both count as no match. In that case, or when Trangthai is not 1,
            // nothing is written and the form simply stays on the page.
            if ((khachhang.Makhachhang != null) && (khachhang.Makhachhang != "0"))
            {
                // A null Trangthai converts to 0, while non-numeric text makes Convert.ToInt16
                // throw.
                if (Convert.ToInt16(khachhang.Trangthai) == 1)
                {
                    Thamso tsdomain = new Thamso();                    
                    Thamsotopic thamsobll = new Thamsotopic();
                    tsdomain = thamsobll.Getthamso_bytenthamso("Domain name");
                    Session.Contents["TrangThai"] = "Dadangnhap";
                    Session.Contents["Username"] = txttdn.Value.Trim();
                    Session.Contents["Quyen"] = khachhang.Maquyen;                    
                    // The redirect ends the request, so the session values are written before it.
                    Response.Redirect(tsdomain.Noidung);
                }
            }            
        }
    }
}
