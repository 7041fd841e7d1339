namespace Dratavio.Admin.User_page
{
    public partial class Quanlycomment
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Literal ltrquanticomment;
        protected global::System.Web.UI.UpdatePanel udp1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divthanhcong;
        protected global::System.Web.UI.WebControls.Repeater rptcomment;
    }
}
