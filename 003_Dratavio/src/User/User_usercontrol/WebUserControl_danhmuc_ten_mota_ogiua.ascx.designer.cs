namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_danhmuc_ten_mota_ogiua
    {
        protected global::System.Web.UI.WebControls.Literal ltrdanhmuc;
        protected global::System.Web.UI.WebControls.Label lblproductquan;
        protected global::System.Web.UI.WebControls.Repeater rptdanhmuccha;
    }
}
