namespace Dratavio.Admin.User_page
{
    public partial class Dangnhap
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divthongbao;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txttendangnhap;
        protected global::System.Web.UI.HtmlControls.HtmlInputPassword txtmatkhau;
        protected global::System.Web.UI.WebControls.CheckBox ckbghinho;
        protected global::System.Web.UI.WebControls.Button bttdangnhap;
    }
}
