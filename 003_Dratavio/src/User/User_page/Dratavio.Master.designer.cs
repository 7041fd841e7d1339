namespace Dratavio.User.User_page
{
    public partial class Dratavio
    {
        protected global::System.Web.UI.WebControls.PlaceHolder head;

        protected global::System.Web.UI.WebControls.PlaceHolder PlaceHolder6;
    }
}
