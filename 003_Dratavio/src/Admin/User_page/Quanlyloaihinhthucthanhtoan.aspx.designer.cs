namespace Dratavio.Admin.User_page
{
    public partial class Quanlyloaihinhthucthanhtoan
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divcanhbao;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divthongtin;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divthanhcong;
        protected global::System.Web.UI.WebControls.Label lblthanhcong;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divloi;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.DataList DataList1;
        protected global::System.Web.UI.WebControls.Panel pnlthem;
        protected global::System.Web.UI.WebControls.Button bttloaihinhthucthanhtoan;
        protected global::System.Web.UI.WebControls.Panel pnlluu;
        protected global::System.Web.UI.WebControls.TextBox txttenloailuu;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.DropDownList drdloailuu;
        protected global::System.Web.UI.WebControls.Button bttluu;
        protected global::System.Web.UI.WebControls.Button btthuy;
        protected global::System.Web.UI.WebControls.Panel pnlsua;
        protected global::System.Web.UI.WebControls.TextBox txtsua;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.DropDownList drdsua;
        protected global::System.Web.UI.WebControls.Button bttsua;
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
