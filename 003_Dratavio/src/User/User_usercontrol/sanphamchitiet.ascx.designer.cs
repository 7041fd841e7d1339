namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl__sanphamchitiet
    {
        protected global::System.Web.UI.WebControls.Literal ltrtensanpham;
        protected global::System.Web.UI.WebControls.Literal ltrmotasp;
        protected global::System.Web.UI.WebControls.Image imganhsanpham;
        protected global::System.Web.UI.WebControls.Literal ltrgiann;
        protected global::System.Web.UI.WebControls.Label lblgiamoi;
        protected global::System.Web.UI.WebControls.Label ltrkieutien;
        protected global::System.Web.UI.WebControls.Panel pnlgiacu;
        protected global::System.Web.UI.WebControls.Literal ltrgiacunn;
        protected global::System.Web.UI.WebControls.Literal ltrgiacu;
        protected global::System.Web.UI.WebControls.Literal ltrkieutien2;
        protected global::System.Web.UI.WebControls.Literal ltrsoluong;
        protected global::System.Web.UI.WebControls.TextBox txtsoluong;
        protected global::System.Web.UI.WebControls.Button imbgiohang;
        protected global::System.Web.UI.WebControls.Literal ltrphigiaohang;
        protected global::System.Web.UI.WebControls.Literal ltrchitiet;
        protected global::System.Web.UI.WebControls.Panel pnlthuoctinhtab;
        protected global::System.Web.UI.WebControls.Repeater rptthuoctinhtab;
        protected global::System.Web.UI.WebControls.Repeater rptthuoctinhtab2;
        protected global::System.Web.UI.WebControls.Panel pnlcomment;
        protected global::System.Web.UI.WebControls.Label pnltitlecomment;
        protected global::System.Web.UI.WebControls.Label ltrquacomment;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.TextBox txttenkhachhang;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender txttenkhachhang_TextBoxWatermarkExtender;
        protected global::System.Web.UI.WebControls.TextBox txtdienthoai;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender txtdienthoai_TextBoxWatermarkExtender;
        protected global::System.Web.UI.WebControls.TextBox txtemail;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender txtemail_TextBoxWatermarkExtender;
        protected global::System.Web.UI.WebControls.TextBox txtnoidung;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender txtnoidung_TextBoxWatermarkExtender;
        protected global::System.Web.UI.WebControls.Button bttbinhluan;
        protected global::System.Web.UI.WebControls.Repeater rptcomment;
    }
}
