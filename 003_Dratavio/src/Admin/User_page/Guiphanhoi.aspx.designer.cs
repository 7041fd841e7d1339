namespace Dratavio.Admin.User_page
{
    public partial class Guiphanhoi
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divthanhcong;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divloi;
        protected global::System.Web.UI.WebControls.Literal ltrtieude;
        protected global::System.Web.UI.WebControls.Literal ltrngaygui;
        protected global::System.Web.UI.WebControls.Literal ltrnoidung;
        protected global::System.Web.UI.WebControls.Literal ltrtenkhachhang;
        protected global::System.Web.UI.WebControls.Literal ltremail;
        protected global::System.Web.UI.WebControls.Literal ltrsodienthoai;
        protected global::System.Web.UI.WebControls.Literal ltrdiachi;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.TextBox txtemailnguoigui;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator regexEmailValid;
        protected global::System.Web.UI.WebControls.TextBox txtpassword;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected global::System.Web.UI.WebControls.TextBox txtemailnguoinhan;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.TextBox txttieude;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.FileUpload fileAnh;
        protected global::System.Web.UI.WebControls.LinkButton lbtmau1;
        protected global::CKEditor.NET.CKEditorControl txtnoidung;
        protected global::System.Web.UI.WebControls.Button bttsendmail;
    }
}
