namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_dangnhapthehien
    {
        protected global::System.Web.UI.WebControls.Literal ltrdanhmuc;
        protected global::System.Web.UI.WebControls.Panel pnldangnhap;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txttdn;
        protected global::System.Web.UI.HtmlControls.HtmlInputPassword txtpw;
        protected global::System.Web.UI.WebControls.Button bttdanhnhap;
        protected global::System.Web.UI.WebControls.Panel pnlwel;
        protected global::System.Web.UI.WebControls.Literal ltrtenthanhvien;
        protected global::System.Web.UI.WebControls.LinkButton lbtthoat;
    }
}
