namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_tags
    {
        protected global::System.Web.UI.WebControls.Literal ltrdanhmuc;
        protected global::System.Web.UI.WebControls.Repeater rpttintuc;
        protected global::System.Web.UI.WebControls.Panel pnlphantrang;
        protected global::System.Web.UI.WebControls.Literal ltrtagnoibat;
    }
}
