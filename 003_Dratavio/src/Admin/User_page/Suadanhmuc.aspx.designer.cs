namespace Dratavio.Admin.User_page
{
    public partial class Suadanhmuc
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divthanhcong;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divloi;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txttendanhmuc;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.DropDownList drdloaidanhmuc;
        protected global::System.Web.UI.WebControls.Label lblparentid;
        protected global::System.Web.UI.WebControls.HiddenField hdfparentid;
        protected global::System.Web.UI.WebControls.Repeater rptdanhmuccha;
        protected global::CKEditor.NET.CKEditorControl txtMota;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txttukhoa;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtdescription;
        protected global::System.Web.UI.WebControls.TextBox txtkyhieu;
        protected global::System.Web.UI.WebControls.Literal ltrduongdancu;
        protected global::System.Web.UI.WebControls.DropDownList drdurl;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txturl;
        protected global::System.Web.UI.WebControls.Image imganhcu;
        protected global::System.Web.UI.WebControls.Label lblanhcu;
        protected global::System.Web.UI.WebControls.FileUpload fileAnh;
        protected global::System.Web.UI.WebControls.Image imgicon;
        protected global::System.Web.UI.WebControls.Label lblicon;
        protected global::System.Web.UI.WebControls.FileUpload fulicon;
        protected global::System.Web.UI.WebControls.CheckBox ckbhinhthuc;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtthutu;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.DropDownList drdtrangthai;
        protected global::System.Web.UI.WebControls.DropDownList drdtinhtrang;
    }
}
