namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_thongketruycap
    {
        protected global::System.Web.UI.WebControls.Literal ltrdanhmuc;
        protected global::System.Web.UI.WebControls.Literal ltrluongtruycap;
        protected global::System.Web.UI.WebControls.Literal ltrhomnay;
        protected global::System.Web.UI.WebControls.Literal ltrhomqua;
        protected global::System.Web.UI.WebControls.Literal ltrthangnay;
        protected global::System.Web.UI.WebControls.Literal ltrthangtruoc;
        protected global::System.Web.UI.WebControls.Literal ltrall;
        protected global::System.Web.UI.WebControls.Literal ltrdangtruycap;
        protected global::System.Web.UI.WebControls.Literal ltrip;
        protected global::System.Web.UI.WebControls.Literal ltrbrowser;
    }
}
