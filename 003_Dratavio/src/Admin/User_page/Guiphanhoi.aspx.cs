/*
 * Admin page for answering one customer contact message. On first load it reads the message named
 * by the Malienhe query value and shows it with the customer's details. It also hides both notice
 * panels, attaches CKFinder to the reply editor and fills the sender address from a stored
 * parameter. The send button can save an uploaded image and embed it in the mail body by URL. It
 * then picks a send routine from the sender address and, on success, marks the contact record with
 * status "1".
 */
using System;
using System.Configuration;
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Dratavio.Admin.User_page
{
    public partial class Guiphanhoi : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the contact record read in Getlienhe; Updatelienhe reloads and reuses it when the
        /// reply is sent.
        /// </summary>
        DataAccessLayer.Lienhe lh = new DataAccessLayer.Lienhe();
        /// <summary>
        /// A language setting of "en" gives "/en", so CKFinder is served from "/en/ckfinder/"; an
        /// empty setting leaves the site root.
        /// </summary>
        protected string language = (System.Configuration.ConfigurationSettings.AppSettings["language"] != "" ? "/" + System.Configuration.ConfigurationSettings.AppSettings["language"] : "");
        protected void Page_Load(object sender, EventArgs e)
        {
            // Fields are filled only on the first request, so text typed by the admin survives
            // postbacks.
            if (!Page.IsPostBack)
            {
                Getlienhe();
                Getthongbao();
                fck();
                Getemailnguoigui();
            }
        }
        private void Getthongbao()
        {
            // Both notices are hidden before the caller shows one, so at most one is visible.
            divloi.Visible = false;
            divthanhcong.Visible = false;
        }
        private void fck()
        {
            CKFinder.FileBrowser _FileBrowser = new CKFinder.FileBrowser();
            _FileBrowser.BasePath = language + "/ckfinder/";
            _FileBrowser.SetupCKEditor(txtnoidung);
        }
        private void Getemailnguoigui()
        {
            DataAccessLayer.Thamso ts = new DataAccessLayer.Thamso();
            BussinessLogicLayer.Thamsotopic tstopic = new BussinessLogicLayer.Thamsotopic();
            ts = tstopic.Getthamso_bytenthamso("Email hệ thống");
            this.txtemailnguoigui.Text = ts.Noidung;
        }

        private void Getlienhe()
        {
            // Without a Malienhe query value, the lookup asks for record "0".
            string malienhe = "0";
            if (Request.QueryString["Malienhe"] != null)
            {
                malienhe = Request.QueryString["Malienhe"];
            }
            BussinessLogicLayer.Lienhetopic lhtopic = new BussinessLogicLayer.Lienhetopic();
            lh.Malienhe = malienhe;
            lh = lhtopic.GetLienhe_bymalienhe(lh);
            ltrtieude.Text = lh.Tieude;
            // Ngaygui is converted to DateTime before formatting, so it must hold a parseable
            // date.
            ltrngaygui.Text = Getsortdatetime(Convert.ToDateTime(lh.Ngaygui));
            ltrnoidung.Text = lh.Noidung;
            this.Getkhachhang(Convert.ToInt32(lh.Makhachhang));
        }
        private void Getkhachhang(int makhachhang)
        {
            DataAccessLayer.Khachhang kh = new DataAccessLayer.Khachhang();
            BussinessLogicLayer.Khachhangtopic khtopic = new BussinessLogicLayer.Khachhangtopic();
            kh = khtopic.Getkhachhang_bymakhachhang(makhachhang);
            ltrtenkhachhang.Text = kh.Tenkhachhang;
            ltrdiachi.Text = kh.Diachi;
            ltrsodienthoai.Text = kh.Dienthoai;
            ltremail.Text = kh.Email;
            // The customer's email becomes the default recipient, which the admin can change
            // before sending.
            txtemailnguoinhan.Text = kh.Email;
        }
        private string Getsortdatetime(DateTime dt)
        {
            Common.Datetimetopic mydate = new Common.Datetimetopic();
            return mydate.Getsortdatetime(dt);
        }
        protected void lbtmau1_Click(object sender, EventArgs e)
        {
            DataAccessLayer.Thamso ts = new DataAccessLayer.Thamso();
            BussinessLogicLayer.Thamsotopic tstopic = new BussinessLogicLayer.Thamsotopic();
            // Overwrites whatever is already in the editor with the stored template text.
            ts = tstopic.Getthamso_bytenthamso("Nội dung mail tự động");
            this.txtnoidung.Text = ts.Noidung;
        }
        protected void bttsendmail_Click(object sender, EventArgs e)
        {
            Common.Emailtopic cm = new Common.Emailtopic();
            string emailnguoinhan = txtemailnguoinhan.Text;
            string emailnquoigui = txtemailnguoigui.Text;
            string tieudemail = txttieude.Text.Trim();
            string noidungmail = txtnoidung.Text.Trim();
            string smtp = "";
            string tenanh = "";
            if (fileAnh.HasFile)
            {
                try
                {
                    string path = Server.MapPath("~/User/images_upload/");
                    string tenfile = Path.GetFileName(fileAnh.FileName);
                    // Only names whose extension matches an installed image decoder are saved;
                    // other files are silently ignored.
                    if (!string.IsNullOrEmpty(tenfile) && IsImageFileName(tenfile))
                    {
                        // The file is stored under the name returned by Renameimage, and that same
                        // name is used in the mail link.
                        tenfile = new Common.Imagetopic().Renameimage(tenfile);
                        fileAnh.SaveAs(Path.Combine(path, tenfile));
                        tenanh = tenfile;
                    }
                }
                catch (Exception ex)
                {
                    // On a save error the message is written to the response and tenanh stays
                    // empty, so the mail is still sent without an image.
                    Response.Write(ex.Message.ToString());
                }
            }
            // Anh dinh kem hien trong noi dung mail, tu dia chi cua trang
            if (tenanh != "") noidungmail += "<p><img src='" + new BussinessLogicLayer.Thamsotopic().Getthamso_bytenthamso("Domain name").Noidung + "/User/images_upload/" + tenanh + "' /></p>";
            if(txtemailnguoigui.Text.Replace("gmail","") != txtemailnguoigui.Text)
            {
                if (cm.SendGmailMail(emailnguoinhan, emailnquoigui, tieudemail, noidungmail, txtpassword.Text))
                {
                    Getthongbao();
                    divthanhcong.Visible = true;
                    // The contact is marked answered only after a successful send; a failure
                    // leaves its status unchanged.
                    this.Updatelienhe();
                }
                else
                {
                    Getthongbao();
                    divloi.Visible = true;
                }
            }
            else if (txtemailnguoigui.Text.Replace("yahoo", "") != txtemailnguoigui.Text)
            {
                if (cm.SendYahooMail(emailnguoinhan, emailnquoigui, tieudemail, noidungmail, txtpassword.Text))
                {
                    Getthongbao();
                    divthanhcong.Visible = true;
                    this.Updatelienhe();
                }
                else
                {
                    Getthongbao();
                    divloi.Visible = true;
                }
            }
            else
            {
                DataAccessLayer.Thamso ts = new DataAccessLayer.Thamso();
                BussinessLogicLayer.Thamsotopic tstopic = new BussinessLogicLayer.Thamsotopic();
                // Addresses with neither "gmail" nor "yahoo" use the server named by the "SMTP"
                // parameter.
                ts = tstopic.Getthamso_bytenthamso("SMTP");
                smtp = ts.Noidung;
                if (cm.SendMail(emailnguoinhan, emailnquoigui, tieudemail, noidungmail, txtpassword.Text, smtp))
                {
                    Getthongbao();
                    divthanhcong.Visible = true;
                    this.Updatelienhe();
                }
                else
                {
                    Getthongbao();
                    divloi.Visible = true;
                }
            }
        }
        private static bool IsImageFileName(string fileName)
        {
            // A name without an extension gives an empty string and is rejected.
            string ext = Path.GetExtension(fileName);
            if (string.IsNullOrEmpty(ext)) return false;
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageDecoders())
            {
                // FilenameExtension lists patterns such as "*.JPG;*.JPEG"; for "photo.png", the
                // pattern "*.PNG" trims to ".PNG" and matches ".png" ignoring case.
                foreach (string pattern in codec.FilenameExtension.Split(';'))
                {
                    if (string.Equals(pattern.Trim().TrimStart('*'), ext, StringComparison.OrdinalIgnoreCase))
                        return true;
                }
            }
            return false;
        }
        private void Updatelienhe()
        {
            BussinessLogicLayer.Lienhetopic lhtopic = new BussinessLogicLayer.Lienhetopic();
            // The record is read again by the query value rather than reusing the one shown, so
            // the update starts from its current stored state.
            this.lh.Malienhe = Request.QueryString["Malienhe"];
            this.lh = lhtopic.GetLienhe_bymalienhe(this.lh);
            this.lh.Trangthai = "1";
            lhtopic.Updatelienhe(this.lh);
        }
    }
}
