/*
 * Drives a contact form. Page_Load fills the heading and description on first load and sets the
 * button texts from rm and ci on every request, so both properties must be assigned before it.
 * bttgui_Click builds an HTML summary of the input and inserts a customer record through
 * Insertkhachhang. It then stores a Lienhe row that carries the customer id and writes a browser
 * alert reporting the result. Finally it emails the summary using the address, password and domain
 * parameters. bttlamlai_Click clears the input fields.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BussinessLogicLayer;
using DataAccessLayer;
using System.Globalization;
using System.Resources;
using Common;
namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_lienhe : System.Web.UI.UserControl
    {
        public Render_dm_ldm_dmvt_kht_vt rd { get; set; }
        public string language { get; set; }
        public CultureInfo ci { get; set; }
        public ResourceManager rm { get; set; }
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
                Getdanhmuc();
            LoadString();
        
        }

        private void LoadString()
        {
            bttgui.Text = rm.GetString("Gui", ci);
            bttlamlai.Text = rm.GetString("Lamlai", ci);
        }
        private void Getdanhmuc()
        {
            // Only type 5 takes its text from the id in the Madanhmuc query string, defaulting to
            // "0" when the key is absent. Convert.ToInt16 throws if the query value is not a
            // number in Int16 range.
            if (rd.Ldm_maloaidanhmuc != 5)
            {
                ltrdanhmuc.Text = rd.Dm_tendanhmuc;
                ltrmotadanhmuc.Text = rd.Dm_mota;

            }
            else
            {
                string madanhmuc = "0";
                if (Request.QueryString["Madanhmuc"] != null)
                {
                    madanhmuc = Request.QueryString["Madanhmuc"];
                }
                DataAccessLayer.Danhmuc dm = new DataAccessLayer.Danhmuc();
                BussinessLogicLayer.Danhmuctopic dmt = new BussinessLogicLayer.Danhmuctopic();
                dm = dmt.Getdanhmuc_bymadanhmuc(Convert.ToInt16(madanhmuc));
             
                    ltrdanhmuc.Text = dm.Tendanhmuc;
                    ltrmotadanhmuc.Text = dm.Mota;
            }
        }
        /// <summary>
        /// Returns the value from Khachhangtopic.Insertkhachhang, or 0 when any exception is thrown
        /// while building or inserting the record. Maquyen is always "4".
        /// </summary>
        private int Insertkhachhang()
        {
            try
            {
                DataAccessLayer.Khachhang kh = new DataAccessLayer.Khachhang();
                BussinessLogicLayer.Khachhangtopic khc = new BussinessLogicLayer.Khachhangtopic();
                kh.Dienthoai = txtdienthoai.Text;
                kh.Maquyen = "4";
                kh.Email = txtemail.Value;
                kh.Tenkhachhang = txthoten.Value;
                return khc.Insertkhachhang(kh);
            }
            catch
            {
                
            }
            return 0;
        }
       

        protected void bttgui_Click(object sender, EventArgs e)
        {
            Common.Datetimetopic dtt=new Common.Datetimetopic();
            // Each user field is HTML-encoded because this string becomes the HTML body of the
            // email.
            string content = "<p><b>THÔNG TIN LIÊN HỆ</b></p>"
                +"<p>Tên khách hàng: "+HttpUtility.HtmlEncode(txthoten.Value) +"</p>"
                  +"<p>Số điện thoại: " + HttpUtility.HtmlEncode(txtdienthoai.Text) + "</p>"
                    +"<p>Email: " + HttpUtility.HtmlEncode(txtemail.Value) + "</p>"
                    +"<p>Ngày gửi: " + dtt.Getsortdatetime(DateTime.Now) + "</p>"
                +"<p>Nội dung: "+HttpUtility.HtmlEncode(txtnoidung.Text)+"</p>";
            DataAccessLayer.Lienhe lh = new DataAccessLayer.Lienhe();
            BussinessLogicLayer.Lienhetopic lht = new BussinessLogicLayer.Lienhetopic();
            lh.Tieude = txttieude.Text.ToString();
            // Insertkhachhang runs at this point, so a failed customer insert stores Makhachhang
            // "0".
            lh.Makhachhang = Insertkhachhang().ToString();
            lh.Noidung = txtnoidung.Text.ToString();
            // DateTime.ToString uses the server's current culture format.
            lh.Ngaygui = DateTime.Now.ToString();
        
 
            // The alert script is written straight into the response stream, ahead of the page's
            // rendered output.
            if (lht.Insertlienhe(lh))
            HttpContext.Current.Response.Write("<SCRIPT LANGUAGE='JavaScript'>alert('"+rm.GetString("Guilienhethanhcong", ci)+"')</SCRIPT>");
            else
                HttpContext.Current.Response.Write("<SCRIPT LANGUAGE='JavaScript'>alert('Vui lòng kiểm tra tin được đang')</SCRIPT>");
            // The email is sent whatever the insert returned. Sender and recipient are both the
            // "Email hệ thống" value, and the password comes from the "Mật khẩu email" parameter.
            Common.Emailtopic email = new Common.Emailtopic();
            DataAccessLayer.Thamso ts = new DataAccessLayer.Thamso();
            DataAccessLayer.Thamso ts1 = new DataAccessLayer.Thamso();
            DataAccessLayer.Thamso ts2 = new DataAccessLayer.Thamso();
            BussinessLogicLayer.Thamsotopic tst = new BussinessLogicLayer.Thamsotopic();
            ts = tst.Getthamso_bytenthamso("Email hệ thống");
            ts1 = tst.Getthamso_bytenthamso("Mật khẩu email");
            ts2 = tst.Getthamso_bytenthamso("Domain name");
            email.SendMail(ts.Noidung, ts.Noidung, txttieude.Text+"- Thông tin liên hệ từ "+ts2.Noidung, content, ts1.Noidung, "smtp.gmail.com");
        }

        /// <summary>
        /// Clears the five input fields and touches nothing else on the server.
        /// </summary>
        protected void bttlamlai_Click(object sender, EventArgs e)
        {
            txtdienthoai.Text = "";
            txtemail.Value = "";
            txthoten.Value = "";
            txtnoidung.Text = "";
            txttieude.Text = "";
        }
    }
}
