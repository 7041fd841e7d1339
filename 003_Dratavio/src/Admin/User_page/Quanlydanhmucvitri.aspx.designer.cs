namespace Dratavio.Admin.User_page
{
    public partial class Quanlydanhmucvitri
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divcanhbao;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divthongtin;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divthanhcong;
        protected global::System.Web.UI.WebControls.Label lblthanhcong;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divloi;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.TextBox TextBox1;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.DropDownList drdthietlap;
        protected global::System.Web.UI.WebControls.DropDownList drdvitri;
        protected global::System.Web.UI.WebControls.DataList DataList1;
        protected global::System.Web.UI.WebControls.LinkButton lnkUpdate;
        protected global::System.Web.UI.WebControls.LinkButton lnkDelete;
        protected global::System.Web.UI.WebControls.LinkButton lbtlammoi;
    }
}
