/*
 * Resets a customer's password and emails them the new one. On load the button caption comes from
 * rm and ci, so the host must set both before Load runs. The click handler checks that an email
 * was entered and looks up the customer by that address. It then makes a random 6-character
 * password and stores only its MD5 hash on the customer. The new password is substituted into a
 * mail template read from the parameters and sent through the Yahoo or Gmail path. The customer
 * record is saved after the send.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BussinessLogicLayer;
using DataAccessLayer;
using Common;
using System.Resources;
using System.Globalization;

namespace Dratavio.User.User_usercontrol
{
    public class WebUserControl_quenmatkhau : System.Web.UI.UserControl
    {
        protected RegularExpressionValidator regexEmailValid;
        protected TextBox txtquenmatkhau;
        protected Button bttquenmatkhau;
        private Render_dm_ldm_dmvt_kht_vt _rd;
        private string _tshtht;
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
            get { return _tshtht; }
            set { _tshtht = value; }
        }

        public string language
        {
            get { return _language; }
            set { _language = value; }
        }

        public CultureInfo ci
        {
            get { return _ci; }
            set { _ci = value; }
        }

        public ResourceManager rm
        {
            get { return _rm; }
            set { _rm = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, postbacks included. A null rm or ci throws here.
            Getlanguage();
        }
        private void Getlanguage()
        {
            bttquenmatkhau.Text = rm.GetString("Guimatkhau", ci);
        }

        protected void bttquenmatkhau_Click(object sender, EventArgs e)
        {
            if (txtquenmatkhau.Text == "")
            {
                // Every message is registered under the same key "thongbao". Each failure path
                // returns right after registering, so one request shows only one alert.
                Page.ClientScript.RegisterStartupScript(GetType(), "thongbao", "alert('Bạn vui lòng nhập email!');", true);
                return;
            }
            Khachhang kh = new Khachhang();
            Khachhangtopic kh_tp = new Khachhangtopic();
            kh.Email = txtquenmatkhau.Text;
            kh = kh_tp.Getkhachhang_byemail(kh);
            // A null or "0" customer id means no customer has that email.
            if (kh.Makhachhang == null || kh.Makhachhang == "0")
            {
                Page.ClientScript.RegisterStartupScript(GetType(), "thongbao", "alert('Email không tồn tại! Vui lòng kiểm tra lại.');", true);
                return;
            }
            mahoa mh = new mahoa();
            Stringtopic str_tp = new Stringtopic();
            // The password has 6 characters drawn from 10 digits and 26 lowercase letters.
            string pw=str_tp.TaoChuoiNgauNhien(6, "1234567890qwertyuiopasdfghjklzxcvbnm");
            // Only the hash is kept on the customer; the plain password goes only into the mail
            // body.
            kh.Password = mh.mahoaMD5(pw);
            Thamso ts_mailtudong = new Thamso();
            Thamso ts_email = new Thamso();
            Thamso ts_pass = new Thamso();
            Thamsotopic ts_tp = new Thamsotopic();
            ts_mailtudong = ts_tp.Getthamso_bytenthamso("Nội dung mail tự động");
            ts_email = ts_tp.Getthamso_bytenthamso("Email hệ thống");
            ts_pass = ts_tp.Getthamso_bytenthamso("Mật khẩu email");
            Emailtopic em_tp = new Emailtopic();
            // Replace works as a case-sensitive contains test. A sender address containing "yahoo"
            // uses SendYahooMail, and every other address uses SendGmailMail.
            if (ts_email.Noidung.Replace("yahoo", "") != ts_email.Noidung)
            {
                // The template's "aaaaaa" marker is replaced by the new password. The parameter
                // values supply the sender address and its password.
                em_tp.SendYahooMail(txtquenmatkhau.Text, ts_email.Noidung, "Quên mật khẩu - CUAHANG.EXAMPLE", ts_mailtudong.Noidung.Replace("aaaaaa", pw), ts_pass.Noidung);
            }
            else
            {
                em_tp.SendGmailMail(txtquenmatkhau.Text, ts_email.Noidung, "Quên mật khẩu - CUAHANG.EXAMPLE", ts_mailtudong.Noidung.Replace("aaaaaa", pw), ts_pass.Noidung);
            }
            // Saved after sending, so if a send call throws, the stored password stays unchanged.
            kh_tp.Updatekhachhang(kh);
            Page.ClientScript.RegisterStartupScript(GetType(), "thongbao", "alert('Gửi mail thành công.');", true);
        }
    }
}
