namespace Dratavio.User.User_masterpage
{
    public partial class Dratavio
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Button bttgopy;
        protected global::System.Web.UI.WebControls.Panel pnlpopup;
        protected global::System.Web.UI.WebControls.ImageButton imbhuybosungthuoctinh;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder9;
        protected global::System.Web.UI.WebControls.Literal ltrdienthoaihotro;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder2;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl container;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl col_1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder4;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder5;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder3;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl content_right;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl col_2;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder6;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl col_3;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder7;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder8;
    }
}
