namespace Dratavio.Admin.User_page
{
    public partial class Themdanhmucvitri
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divthanhcong;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divloi;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.DropDownList drdthietlap;
        protected global::System.Web.UI.WebControls.DropDownList cboVitri;
        protected global::System.Web.UI.WebControls.DropDownList cboKieuhienthi;
        protected global::System.Web.UI.WebControls.Label lblparentid;
        protected global::System.Web.UI.WebControls.HiddenField hdfparentid;
        protected global::System.Web.UI.WebControls.Repeater rptdanhmuccha;
        protected global::System.Web.UI.WebControls.TextBox txtThutu;
        protected global::System.Web.UI.WebControls.TextBox txtSobanghi;
        protected global::System.Web.UI.WebControls.DropDownList cboTrangthai;
        protected global::System.Web.UI.WebControls.TextBox txtChieucao;
        protected global::System.Web.UI.WebControls.TextBox txtChieurong;
        protected global::System.Web.UI.WebControls.Button btnInsert;
        protected global::System.Web.UI.WebControls.Button btnNew;
        protected global::System.Web.UI.WebControls.Label lblResult;
    }
}
