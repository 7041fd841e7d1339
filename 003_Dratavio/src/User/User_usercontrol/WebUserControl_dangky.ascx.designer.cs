namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_dangky
    {
        protected global::System.Web.UI.WebControls.Literal ltrtensanpham;
        protected global::System.Web.UI.WebControls.Panel pnldangky;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txttendangnhap;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.HtmlControls.HtmlInputPassword txtmatkhau;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.HtmlControls.HtmlInputPassword txtnhaplaimatkhau;
        protected global::System.Web.UI.WebControls.CompareValidator CompareValidator1;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtemail;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator regexEmailValid;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txthoten;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected global::System.Web.UI.WebControls.DropDownList drdgioitinh;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txttuoi;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtdienthoai;
        protected global::System.Web.UI.WebControls.TextBox txtdiachi;
        protected global::System.Web.UI.WebControls.Button bttdangky;
        protected global::System.Web.UI.WebControls.Literal ltrthongbao;
    }
}
