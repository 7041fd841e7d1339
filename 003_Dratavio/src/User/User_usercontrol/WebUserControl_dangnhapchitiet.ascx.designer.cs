namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_dangnhapchitiet
    {
        protected global::System.Web.UI.WebControls.Literal ltrtensanpham;
        protected global::System.Web.UI.WebControls.Panel pnldangnhap;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txttdn;
        protected global::System.Web.UI.HtmlControls.HtmlInputPassword txtpw;
        protected global::System.Web.UI.WebControls.Button bttdanhnhap;
    }
}
