namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_slideanh2
    {
        protected global::System.Web.UI.WebControls.Repeater rptbosutap;
    }
}
