namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_giohang
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.GridView grvgiohang;
        protected global::System.Web.UI.WebControls.Label lbltongtien;
        protected global::System.Web.UI.WebControls.Label lbltongtien2;
        protected global::System.Web.UI.WebControls.Label lblthongbao;
        protected global::System.Web.UI.WebControls.Button bttmuahang;
        protected global::System.Web.UI.WebControls.Button bttcapnhat;
        protected global::System.Web.UI.WebControls.Button bttmuatiep;
    }
}
