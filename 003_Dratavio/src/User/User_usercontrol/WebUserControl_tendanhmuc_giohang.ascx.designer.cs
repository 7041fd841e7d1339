namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_tendanhmuc_giohang
    {
        protected global::System.Web.UI.WebControls.Literal ltrdanhmuc;
        protected global::System.Web.UI.WebControls.Literal ltrsoluonghang;
        protected global::System.Web.UI.WebControls.GridView grvgiohang;
        protected global::System.Web.UI.WebControls.Label lbltongtien;
    }
}
