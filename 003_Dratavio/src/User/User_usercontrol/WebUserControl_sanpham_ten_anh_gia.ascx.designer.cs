namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_sanpham_ten_anh_gia
    {
        protected global::System.Web.UI.WebControls.Literal ltrdanhmuc;
        protected global::System.Web.UI.WebControls.Repeater rptsanpham;
        protected global::System.Web.UI.WebControls.Panel pnlphantrang2;
    }
}
