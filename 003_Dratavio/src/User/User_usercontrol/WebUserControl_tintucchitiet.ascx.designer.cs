namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_tintucchitiet
    {
        protected global::System.Web.UI.WebControls.Literal ltrdanhmuc;

        protected global::System.Web.UI.WebControls.Literal ltrngaydang;

        protected global::System.Web.UI.WebControls.Literal ltrmota;

        protected global::System.Web.UI.WebControls.Panel pnltintuc;

        protected global::System.Web.UI.WebControls.Literal ltrtacgia;

        protected global::System.Web.UI.WebControls.Panel pnltag;

        protected global::System.Web.UI.WebControls.Literal ltrtag;
    }
}
