namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_menudoc
    {
        protected global::System.Web.UI.WebControls.Panel pnlbentrai;
        protected global::System.Web.UI.WebControls.Literal ltrdanhmuc;
        protected global::System.Web.UI.WebControls.Repeater rptdanhmuccha;
        protected global::System.Web.UI.WebControls.Repeater Repeater1;
        protected global::System.Web.UI.WebControls.Panel pnlmenudoc;
        protected global::System.Web.UI.WebControls.HyperLink hplurlmenudoc;
        protected global::System.Web.UI.WebControls.Panel pnlsubmenudoc;
        protected global::System.Web.UI.WebControls.Repeater rptdanhmuccon;
    }
}
