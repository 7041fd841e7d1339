namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_banner
    {
        protected global::System.Web.UI.WebControls.Literal ltrdanhmuc;
        protected global::System.Web.UI.WebControls.Panel pnldangnhap;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lidangnhap;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lidangky;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lithanhvien;
        protected global::System.Web.UI.WebControls.LinkButton lbtthoat;
    }
}
