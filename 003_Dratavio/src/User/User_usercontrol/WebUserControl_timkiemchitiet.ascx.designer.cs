namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_timkiemchitiet
    {
        protected global::System.Web.UI.WebControls.Panel pnlsanpham;

        protected global::System.Web.UI.WebControls.Literal ltrdanhmuc;

        protected global::System.Web.UI.WebControls.Literal ltrthongbao;

        protected global::System.Web.UI.WebControls.Repeater rptsanpham;

        protected global::System.Web.UI.WebControls.Panel pnltintuc;

        protected global::System.Web.UI.WebControls.Literal Literal1;

        protected global::System.Web.UI.WebControls.Literal ltrthongbao2;

        protected global::System.Web.UI.WebControls.Repeater rpttintuc;
    }
}
