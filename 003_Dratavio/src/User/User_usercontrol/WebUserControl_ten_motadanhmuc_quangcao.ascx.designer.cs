namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_ten_motadanhmuc_quangcao
    {
        protected global::System.Web.UI.WebControls.Literal ltrdanhmuc;
        protected global::System.Web.UI.WebControls.Literal ltrmota;
    }
}
