namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_ten_anhtintuc
    {
        protected global::System.Web.UI.WebControls.Literal ltrdanhmuc;
        protected global::System.Web.UI.WebControls.Repeater rpttintuc;
        protected global::System.Web.UI.WebControls.Panel pnlphantrang;
    }
}
