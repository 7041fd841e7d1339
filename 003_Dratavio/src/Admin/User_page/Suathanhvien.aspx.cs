/*
 * Loads one member record, chosen by the Mathanhvien query value, into an admin edit form and
 * saves the edited values back through Khachhangtopic. On first load the record fills the
 * controls, and its stored password value is kept in ViewState. On submit the record is fetched
 * again, overwritten with the form values and passed to Updatekhachhang. The ViewState password is
 * used both to check the old-password box and to keep the stored value when no new password is
 * typed, so Getthanhvien must have run on an earlier request before btnInsert_Click. Getthongbao
 * hides all four message panels before one of them is shown.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataAccessLayer;
using BussinessLogicLayer;
namespace Dratavio.Admin.User_page
{
    public class Suathanhvien : System.Web.UI.Page
    {
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divcanhbao;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divthongtin;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divthanhcong;
        protected System.Web.UI.WebControls.Label lblthanhcong;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divloi;
        protected System.Web.UI.WebControls.TextBox txtUsername;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.TextBox txtoldpassword;
        protected System.Web.UI.WebControls.TextBox txtPawword;
        protected System.Web.UI.WebControls.TextBox txtrepassword;
        protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
        protected System.Web.UI.WebControls.TextBox txtTenkhachhang;
        protected System.Web.UI.WebControls.TextBox txtDiachi;
        protected System.Web.UI.WebControls.TextBox txtDienthoai;
        protected System.Web.UI.WebControls.TextBox txtEmail;
        protected FredCK.FCKeditorV2.FCKeditor txtMota;
        protected System.Web.UI.WebControls.DropDownList cboTrangthai;
        protected System.Web.UI.WebControls.DropDownList cboQuyen;
        protected System.Web.UI.WebControls.Button btnInsert;

        /// <summary>
        /// Path prefix taken from the "language" app setting: "en" gives "/en" and an empty value
        /// gives "". A missing key yields null, which is not equal to "", so the prefix then
        /// becomes "/" alone.
        /// </summary>
        protected string language = System.Configuration.ConfigurationSettings.AppSettings["language"] != "" ? "/" + System.Configuration.ConfigurationSettings.AppSettings["language"] : "";
        protected void Page_Load(object sender, EventArgs e)
        {
            // Filling only on the first request keeps the user's edits, because refilling on
            // postback would overwrite the text boxes before the click handler reads them.
            if (!IsPostBack)
            {
                Getthongbao();
                Getthanhvien();
            }
        }
        /// <summary>
        /// Hides every message panel, and callers then show the one that fits the outcome.
        /// </summary>
        private void Getthongbao()
        {
            divcanhbao.Visible = false;
            divloi.Visible = false;
            divthanhcong.Visible = false;
            divthongtin.Visible = false;
        }
        private void Getthanhvien()
        {
            // "0" is used when the query value is absent, and Convert.ToInt32 throws on any
            // non-numeric value.
            string Makhachhang = "0";
            if (Request.QueryString["Mathanhvien"]!=null)
            {
                Makhachhang = Request.QueryString["Mathanhvien"];
            }
            DataAccessLayer.Khachhang obj_khachhang = new DataAccessLayer.Khachhang();
            BussinessLogicLayer.Khachhangtopic obj_khachhangtopic = new BussinessLogicLayer.Khachhangtopic();
            obj_khachhang = obj_khachhangtopic.Getkhachhang_bymakhachhang(Convert.ToInt32(Makhachhang));

            // Kept across postbacks so btnInsert_Click can compare against it and reuse it when
            // the new-password box is left empty.
            this.ViewState["Password"] = obj_khachhang.Password;
                txtDiachi.Text = obj_khachhang.Diachi;
                txtDienthoai.Text = obj_khachhang.Dienthoai;
                txtEmail.Text = obj_khachhang.Email;
                txtMota.Value = obj_khachhang.Mota;
                txtTenkhachhang.Text = obj_khachhang.Tenkhachhang;
                txtUsername.Text = obj_khachhang.Username;
                cboQuyen.SelectedValue = obj_khachhang.Maquyen;
                cboTrangthai.SelectedValue = obj_khachhang.Trangthai;                
        }       

    
        protected void btnInsert_Click(object sender, EventArgs e)
        {
            mahoa mahoaMD5 = new mahoa();
            // The old-password box is optional, so this check is skipped when the box is empty.
            // When it is filled, its mahoaMD5 value must equal the stored one, or only the warning
            // panel is shown and nothing is saved.
            if ((txtoldpassword.Text!="")&&((mahoaMD5.mahoaMD5(txtoldpassword.Text))!=(this.ViewState["Password"].ToString())))
            {
                Getthongbao();               
                divcanhbao.Visible = true;
                
            }
            else
                {
                    string Makhachhang = "0";
                    if (Request.QueryString["Mathanhvien"]!=null)
                    {
                        Makhachhang = Request.QueryString["Mathanhvien"];
                    }
                    BussinessLogicLayer.Khachhangtopic obj_khachhangtopic = new BussinessLogicLayer.Khachhangtopic();
                    // Refetching the record rather than building a new one keeps any fields not on
                    // this form at their stored values.
                    DataAccessLayer.Khachhang obj_khachhang = obj_khachhangtopic.Getkhachhang_bymakhachhang(Convert.ToInt32(Makhachhang));
                    obj_khachhang.Makhachhang = Makhachhang;
                    obj_khachhang.Diachi = txtDiachi.Text;
                    obj_khachhang.Dienthoai = txtDienthoai.Text;
                    obj_khachhang.Email = txtEmail.Text;                    
                    // An empty new-password box keeps the stored value as it is. Otherwise the
                    // trimmed text goes through mahoaMD5, so "abc " and "abc" store the same
                    // value, although the old-password check above does not trim.
                    if ((this.ViewState["Password"]!=null)&&txtPawword.Text=="")
                    {
                        obj_khachhang.Password = this.ViewState["Password"].ToString();
                    }else{
                        obj_khachhang.Password = mahoaMD5.mahoaMD5(txtPawword.Text.Trim());
                    }
                    obj_khachhang.Mota = txtMota.Value;
                    obj_khachhang.Tenkhachhang = txtTenkhachhang.Text;
                    obj_khachhang.Username = txtUsername.Text;
                    obj_khachhang.Maquyen = cboQuyen.SelectedValue;
                    obj_khachhang.Trangthai = cboTrangthai.SelectedValue;                        

                    // Updatekhachhang reports success as a bool, which decides which panel is
                    // shown.
                    if (obj_khachhangtopic.Updatekhachhang(obj_khachhang))
                    {
                        Getthongbao();
                        divthanhcong.Visible = true;
                        divthanhcong.Focus();
                        lblthanhcong.Text="Thông báo: Cập nhật thành viên thành công.";
                        // Reloading after a successful save refreshes the form and
                        // ViewState["Password"], so a later old-password check compares against
                        // the new value.
                        Getthanhvien();
                    }
                    else
                    {
                        Getthongbao();
                        // The same warning panel serves both a wrong old password and a failed
                        // update.
                        divcanhbao.Visible = true;
                    }              
        }
    }
    }
}
