namespace Dratavio.Admin.User_page
{
    public partial class Quanlyhinhthucthanhtoan
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divcanhbao;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divthongtin;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divthanhcong;
        protected global::System.Web.UI.WebControls.Label lblthanhcong;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divloi;
        protected global::System.Web.UI.WebControls.Button bttloaihinhthucthanhtoan;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.DataList DataList1;
        protected global::System.Web.UI.WebControls.Panel pnlthem;
        protected global::System.Web.UI.WebControls.Button bttthem;
        protected global::System.Web.UI.WebControls.Panel pnlluu;
        protected global::System.Web.UI.WebControls.TextBox txttenluu;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.DropDownList drdloailuu;
        protected global::System.Web.UI.WebControls.DropDownList drdtrangthailuu;
        protected global::System.Web.UI.WebControls.TextBox txtthutuluu;
        protected global::System.Web.UI.WebControls.Button bttluu;
        protected global::System.Web.UI.WebControls.Button btthuy;
        protected global::CKEditor.NET.CKEditorControl txtmota;
        protected global::System.Web.UI.WebControls.Panel pnlsua;
        protected global::System.Web.UI.WebControls.TextBox txttensua;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.DropDownList drdloaisua;
        protected global::System.Web.UI.WebControls.DropDownList drdtrangthaisua;
        protected global::System.Web.UI.WebControls.TextBox txtthutusua;
        protected global::System.Web.UI.WebControls.Button bttsua;
        protected global::System.Web.UI.WebControls.Button btthuysua;
        protected global::CKEditor.NET.CKEditorControl txtmotasua;
    }
}
