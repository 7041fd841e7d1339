namespace Dratavio.User.User_usercontrol.Catalogue_ebook
{
    public partial class module
    {
        protected global::System.Web.UI.WebControls.Literal ltrdanhmuc;
    }
}
