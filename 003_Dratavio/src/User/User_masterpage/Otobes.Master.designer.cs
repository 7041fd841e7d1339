namespace Dratavio.User.User_masterpage
{
    public partial class Otobes
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder2;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder3;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder4;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder5;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder6;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder7;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder8;
    }
}
