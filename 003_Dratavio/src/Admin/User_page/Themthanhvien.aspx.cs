/*
 * Adds a member account from an admin form. Page_Load hides the four message panels on the first
 * request only. On postback btnInsert_Click calls insert_khachhang, which reads the fields, passes
 * the password through mahoa, fills a Khachhang object and hands it to
 * Khachhangtopic.Insertkhachhang. The returned count selects a success or warning panel, and any
 * exception becomes a browser alert instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using BussinessLogicLayer;
using DataAccessLayer;
using Common;

namespace Dratavio.Admin.User_page
{
    public class Themthanhvien : System.Web.UI.Page
    {
        protected ScriptManager ScriptManager1;
        protected HtmlGenericControl divcanhbao;
        protected HtmlGenericControl divthongtin;
        protected HtmlGenericControl divthanhcong;
        protected Label lblthanhcong;
        protected HtmlGenericControl divloi;
        protected TextBox txtUsername;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox txtPawword;
        protected TextBox txtrepassword;
        protected TextBox txtTenkhachhang;
        protected TextBox txtDiachi;
        protected TextBox txtDienthoai;
        protected TextBox txtEmail;
        protected FredCK.FCKeditorV2.FCKeditor txtMota;
        protected DropDownList cboTrangthai;
        protected DropDownList cboQuyen;
        protected Button btnInsert;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {                
                Getthongbao();                
            }
        }        
        /// <summary>
        /// Hides every message panel so that a caller can then reveal exactly one of them.
        /// </summary>
        private void Getthongbao()
        {
            divcanhbao.Visible=false;
            divloi.Visible=false;
            divthanhcong.Visible=false;
            divthongtin.Visible=false;
        }
        /// <summary>
        /// Builds the record from the form and inserts it. Each outcome first calls Getthongbao, so
        /// panels left visible by an earlier postback never show next to the new result.
        /// </summary>
        private void insert_khachhang()
        {
            try
            {
                mahoa mh = new mahoa();
                string ten = txtTenkhachhang.Text.Trim();
                string diachi = txtDiachi.Text;
                string dienthoai = txtDienthoai.Text;
                string email = txtEmail.Text.Trim();
                string username = txtUsername.Text.Trim();
                // The stored password is the trimmed input after mh.mahoaMD5, not the text the
                // user typed.
                string pass = mh.mahoaMD5(txtPawword.Text.Trim());
                // Convert.ToInt16 throws on a non-numeric value or on one outside -32768..32767.
                // The catch below turns that into the same alert as every other error.
                int tt = Convert.ToInt16(cboTrangthai.SelectedValue);
                int quyen = Convert.ToInt16(cboQuyen.SelectedValue);
                string mota = txtMota.Value;
                DataAccessLayer.Khachhang kh = new DataAccessLayer.Khachhang();
                kh.Tenkhachhang = ten;
                kh.Diachi = diachi;
                kh.Dienthoai = dienthoai;
                kh.Email = email;
                kh.Username = username;
                kh.Password = pass;
                kh.Trangthai = tt.ToString();
                kh.Maquyen = quyen.ToString();
                kh.Mota = mota;
                Khachhangtopic khachhang = new Khachhangtopic();
                // A non-zero return counts as success. Zero shows the warning panel and raises no
                // exception.
                if (khachhang.Insertkhachhang(kh) != 0)
                {
                    Getthongbao();
                    divthanhcong.Visible = true;
                    lblthanhcong.Text = "Thông báo: Thêm thành viên thành công";
                }
                else
                {
                    Getthongbao();
                    divcanhbao.Visible = true;
                }
            }
            catch
            {
                // Every exception thrown in the try block reaches this line, whatever its cause,
                // and writes an inline script alert into the response.
                Response.Write("<SCRIPT LANGUAGE='JavaScript'>alert('Username này đã tồn tại rồi')</SCRIPT>"); 
            }          
        }        
        protected void btnInsert_Click(object sender, EventArgs e)
        {            
            insert_khachhang();
        }
    }
}
