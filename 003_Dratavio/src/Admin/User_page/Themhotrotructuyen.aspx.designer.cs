namespace Dratavio.Admin.User_page
{
    public partial class Themhotrotructuyen
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divcanhbao;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divthongtin;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divthanhcong;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divloi;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Taosanpham;
        protected global::System.Web.UI.WebControls.TextBox txtTieude;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtnichname;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::FredCK.FCKeditorV2.FCKeditor txtmota;
        protected global::System.Web.UI.WebControls.DropDownList drdloai;
        protected global::System.Web.UI.WebControls.DropDownList drdtrangthai;
        protected global::System.Web.UI.WebControls.Button bttthem;
    }
}
