namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_slidesanpham
    {
        protected global::System.Web.UI.WebControls.Literal ltrdanhmuc;
        protected global::System.Web.UI.WebControls.Repeater rptsanpham;
    }
}
