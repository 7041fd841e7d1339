namespace Dratavio.Admin.User_page
{
    public partial class Chitiethoadon
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divthanhcong;
        protected global::System.Web.UI.WebControls.Label lblthanhcong;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divloi;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.DataList DataList1;
        protected global::System.Web.UI.WebControls.Literal ltrtongtien;
        protected global::System.Web.UI.WebControls.Literal ltrkieutien;
        protected global::System.Web.UI.WebControls.Literal ltrhinhthucthanhtoan;
        protected global::System.Web.UI.WebControls.Literal ltrhinhthucvanchuyen;
        protected global::System.Web.UI.WebControls.Literal ltrphivanchuyen;
        protected global::System.Web.UI.WebControls.Literal ltrkieutien2;
        protected global::System.Web.UI.WebControls.Literal ltruudaithanhvien;
        protected global::System.Web.UI.WebControls.Literal ltrkieutien3;
        protected global::System.Web.UI.WebControls.Literal ltrtongtienthanhtoan;
        protected global::System.Web.UI.WebControls.Literal ltrkieutien4;
        protected global::System.Web.UI.WebControls.Literal ltrtenkhachhang;
        protected global::System.Web.UI.WebControls.Literal ltrdiachi;
        protected global::System.Web.UI.WebControls.Literal ltrdienthoai;
        protected global::System.Web.UI.WebControls.Literal ltremail;
        protected global::System.Web.UI.WebControls.Literal ltrtenkh;
        protected global::System.Web.UI.WebControls.Literal ltrdc;
        protected global::System.Web.UI.WebControls.Literal ltrdt;
        protected global::System.Web.UI.WebControls.Literal ltrem;
        protected global::System.Web.UI.WebControls.Literal ltrghichu;
        protected global::System.Web.UI.WebControls.Literal ltrtenthanhvien;
        protected global::System.Web.UI.WebControls.Literal ltrdiemtichluy;
        protected global::System.Web.UI.WebControls.DataList DataList2;
    }
}
