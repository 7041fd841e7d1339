namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_tendanhmuc_timkiem
    {
        protected global::System.Web.UI.WebControls.Literal ltrdanhmuc;
        protected global::System.Web.UI.WebControls.Panel pnl;
        protected global::System.Web.UI.WebControls.DropDownList drdtimkiem;
        protected global::System.Web.UI.WebControls.TextBox txttimkiem;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender txttimkiem_TextBoxWatermarkExtender;
        protected global::System.Web.UI.WebControls.Button btttimkiem;
    }
}
