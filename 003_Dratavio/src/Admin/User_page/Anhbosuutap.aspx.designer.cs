namespace Dratavio.Admin.User_page
{
    public partial class Anhbosuutap
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divcanhbao;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divthongtin;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divthanhcong;
        protected global::System.Web.UI.WebControls.Label lblthanhcong;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divloi;
        protected global::System.Web.UI.WebControls.Label lblTenbosuutap;
        protected global::System.Web.UI.WebControls.Button txtsuaanhbosuutap;
        protected global::System.Web.UI.WebControls.DataList DataList1;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
        protected global::System.Web.UI.WebControls.TextBox txttieude1;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender txttieude1_TextBoxWatermarkExtender;
        protected global::FredCK.FCKeditorV2.FCKeditor txtmota1;
        protected global::System.Web.UI.WebControls.TextBox txturl1;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender TextBoxWatermarkExtender1;
        protected global::System.Web.UI.WebControls.DropDownList drdtrangthai1;
        protected global::System.Web.UI.WebControls.TextBox txtthutu1;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender TextBoxWatermarkExtender2;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload2;
        protected global::System.Web.UI.WebControls.TextBox txttieude2;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender TextBoxWatermarkExtender3;
        protected global::FredCK.FCKeditorV2.FCKeditor txtmota2;
        protected global::System.Web.UI.WebControls.TextBox txturl2;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender TextBoxWatermarkExtender4;
        protected global::System.Web.UI.WebControls.DropDownList drdtrangthai2;
        protected global::System.Web.UI.WebControls.TextBox txtthutu2;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender TextBoxWatermarkExtender5;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload3;
        protected global::System.Web.UI.WebControls.TextBox txttieude3;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender TextBoxWatermarkExtender6;
        protected global::FredCK.FCKeditorV2.FCKeditor txtmota3;
        protected global::System.Web.UI.WebControls.TextBox txturl3;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender TextBoxWatermarkExtender7;
        protected global::System.Web.UI.WebControls.DropDownList drdtrangthai3;
        protected global::System.Web.UI.WebControls.TextBox txtthutu3;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender TextBoxWatermarkExtender8;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload4;
        protected global::System.Web.UI.WebControls.TextBox txttieude4;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender TextBoxWatermarkExtender9;
        protected global::FredCK.FCKeditorV2.FCKeditor txtmota4;
        protected global::System.Web.UI.WebControls.TextBox txturl4;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender TextBoxWatermarkExtender10;
        protected global::System.Web.UI.WebControls.DropDownList drdtrangthai4;
        protected global::System.Web.UI.WebControls.TextBox txtthutu4;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender TextBoxWatermarkExtender11;
        protected global::System.Web.UI.WebControls.Button btnUpload;
    }
}
