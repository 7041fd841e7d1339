namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_catalogue
    {
        protected global::System.Web.UI.WebControls.Literal ltrdanhmuc;
        protected global::System.Web.UI.WebControls.Repeater rptcatalogue;
        protected global::System.Web.UI.WebControls.Literal ltrmota;
    }
}
