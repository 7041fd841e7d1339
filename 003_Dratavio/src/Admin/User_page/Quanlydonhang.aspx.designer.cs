namespace Dratavio.Admin.User_page
{
    public partial class Quanlydonhang
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divthanhcong;
        protected global::System.Web.UI.WebControls.Label lblthanhcong;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divloi;
        protected global::System.Web.UI.WebControls.Label lblloi;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel pnlngaydathang;
        protected global::System.Web.UI.WebControls.TextBox txtngaydathang;
        protected global::AjaxControlToolkit.CalendarExtender txtngaydathang_CalendarExtender;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender txtngaydathang_TextBoxWatermarkExtender;
        protected global::System.Web.UI.WebControls.Button bttngaydathang;
        protected global::System.Web.UI.WebControls.RadioButton rdball;
        protected global::System.Web.UI.WebControls.RadioButton rdbdathanhtoan;
        protected global::System.Web.UI.WebControls.RadioButton rdbchuathanhton;
        protected global::System.Web.UI.WebControls.DataList DataList1;
        protected global::System.Web.UI.WebControls.Panel pnlphantrang;
    }
}
