namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_lienhe
    {
        protected global::System.Web.UI.WebControls.Literal ltrjs;
        protected global::System.Web.UI.WebControls.Literal ltrdanhmuc;
        protected global::System.Web.UI.WebControls.TextBox txttieude;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender txttieude_TextBoxWatermarkExtender;
        protected global::System.Web.UI.WebControls.TextBox txtnoidung;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender TextBoxWatermarkExtender1;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txthoten;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtemail;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator regexEmailValid;
        protected global::System.Web.UI.WebControls.TextBox txtdienthoai;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender TextBoxWatermarkExtender2;
        protected global::System.Web.UI.WebControls.Button bttgui;
        protected global::System.Web.UI.WebControls.Button bttlamlai;
        protected global::System.Web.UI.WebControls.Literal ltrmotadanhmuc;
    }
}
