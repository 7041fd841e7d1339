namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_thongtinkhachhang
    {
        protected global::System.Web.UI.WebControls.GridView grvgiohang;
        protected global::System.Web.UI.WebControls.Label lbltongtien;
        protected global::System.Web.UI.WebControls.Label lbltongtien2;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel pnlthanhtoan;
        protected global::System.Web.UI.WebControls.TextBox txthoten;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtdienthoai;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorn;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtemail;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator regexEmailValid;
        protected global::System.Web.UI.WebControls.TextBox txtdiachi;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected global::System.Web.UI.WebControls.CheckBox ckbdathanggiongnguoinhan;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txthotengiao;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtdienthoaigiao;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtemailgiao;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtdiachigiao;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected global::System.Web.UI.WebControls.TextBox txtghichu;
        protected global::System.Web.UI.WebControls.RadioButtonList rblhttt;
        protected global::System.Web.UI.WebControls.RadioButtonList rbvanchuyen;
        protected global::System.Web.UI.WebControls.Button bttthanhtoan;
        protected global::System.Web.UI.WebControls.Button bttgiaohang;
    }
}
