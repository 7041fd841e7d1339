namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_tincungloai
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divcontent2;

        protected global::System.Web.UI.WebControls.Literal ltrdanhmuc;

        protected global::System.Web.UI.WebControls.Repeater rpttintuc;
    }
}
