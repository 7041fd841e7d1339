namespace Dratavio.Admin.User_page
{
    public partial class Suabosuutapanh
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divcanhbao;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divthongtin;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divthanhcong;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divloi;
        protected global::System.Web.UI.WebControls.TextBox txtTensuutap;
        protected global::System.Web.UI.WebControls.DropDownList cboParentID;
        protected global::System.Web.UI.WebControls.DropDownList cboVitri;
        protected global::System.Web.UI.WebControls.Label lblparentid;
        protected global::System.Web.UI.WebControls.HiddenField hdfparentid;
        protected global::System.Web.UI.WebControls.Repeater rptdanhmuccha;
        protected global::System.Web.UI.WebControls.Label lblkiemtra;
        protected global::System.Web.UI.WebControls.Label lblanhcu;
        protected global::System.Web.UI.WebControls.FileUpload fileAnh;
        protected global::FredCK.FCKeditorV2.FCKeditor txtMota;
        protected global::System.Web.UI.WebControls.TextBox txtURL;
        protected global::System.Web.UI.WebControls.TextBox txtChieucao;
        protected global::System.Web.UI.WebControls.TextBox txtChieurong;
        protected global::System.Web.UI.WebControls.TextBox txtThutu;
        protected global::System.Web.UI.WebControls.DropDownList cboTrangthai;
        protected global::System.Web.UI.WebControls.Button btnInsert;
    }
}
