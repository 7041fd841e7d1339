namespace Dratavio.Admin.User_page
{
    public partial class Quanlydanhmuc
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divthanhcong;
        protected global::System.Web.UI.WebControls.Literal lblthanhcong;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divloi;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.Button bttcapnhat;
        protected global::System.Web.UI.WebControls.RadioButtonList rdoloaidanhmuc;
        protected global::System.Web.UI.UpdatePanel UpdatePanel3;
        protected global::System.Web.UI.WebControls.DataList DataList1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel4;
        protected global::System.Web.UI.WebControls.Button Button3;
        protected global::System.Web.UI.WebControls.Button Button2;
    }
}
