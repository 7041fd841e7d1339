namespace Dratavio
{
    public partial class Thietlaptrang
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divthanhcong;
        protected global::System.Web.UI.WebControls.Label lblthanhcong;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divloi;
        protected global::System.Web.UI.WebControls.HiddenField hdfparentid;
        protected global::System.Web.UI.WebControls.Panel pnltimkiem;
        protected global::System.Web.UI.WebControls.TextBox txtsearch;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender txtsearch_TextBoxWatermarkExtender;
        protected global::System.Web.UI.WebControls.Button bttsearch;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Repeater rptdanhmuccha;
        protected global::System.Web.UI.WebControls.Repeater rptsearch;
        protected global::System.Web.UI.WebControls.Panel pnlmodule;
        protected global::System.Web.UI.WebControls.DropDownList drdmodule;
        protected global::System.Web.UI.WebControls.DropDownList drdkieuhienthi;
        protected global::System.Web.UI.WebControls.Button bttthemdanhmucvitri;
        protected global::System.Web.UI.WebControls.Button btthuy;
        protected global::System.Web.UI.WebControls.DropDownList drdvitrithietlap;
        protected global::System.Web.UI.WebControls.LinkButton lbtsamehomepage;
        protected global::System.Web.UI.WebControls.LinkButton lnkUpdate;
        protected global::System.Web.UI.WebControls.Repeater rptLan;
    }
}
