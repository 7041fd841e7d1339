namespace Dratavio.Admin.User_page
{
    public partial class Suasanpham
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divthanhcong;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divloi;
        protected global::System.Web.UI.WebControls.Repeater rptloaithuoctinh;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.TextBox txtTensanpham;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::CKEditor.NET.CKEditorControl txtChitiet;
        protected global::CKEditor.NET.CKEditorControl txtTomtat;
        protected global::System.Web.UI.WebControls.TextBox txttukhoa;
        protected global::System.Web.UI.WebControls.TextBox txtkyhieu;
        protected global::System.Web.UI.WebControls.Image imganhcu;
        protected global::System.Web.UI.WebControls.Label lblanhcu;
        protected global::System.Web.UI.WebControls.FileUpload fileAnh;
        protected global::System.Web.UI.WebControls.Label lblparentid;
        protected global::System.Web.UI.WebControls.HiddenField hdfparentid;
        protected global::System.Web.UI.WebControls.Repeater rptdanhmuccha;
        protected global::System.Web.UI.WebControls.Label lblgiacu;
        protected global::System.Web.UI.WebControls.TextBox txtsuagiacu;
        protected global::System.Web.UI.WebControls.TextBox txtGia;
        protected global::System.Web.UI.WebControls.TextBox txtsoluong;
        protected global::System.Web.UI.WebControls.TextBox txtkhuyenmai;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.FileUpload flieDinhkem;
        protected global::System.Web.UI.WebControls.TextBox txtThutu;
        protected global::System.Web.UI.WebControls.DropDownList cboMakieutien;
        protected global::System.Web.UI.WebControls.DropDownList cboTrangthai;
        protected global::System.Web.UI.WebControls.Label lblfilecu;
        protected global::System.Web.UI.WebControls.TextBox txtThue;
        protected global::System.Web.UI.WebControls.TextBox txtCuocvanchuen;
        protected global::System.Web.UI.WebControls.TextBox txtdiemthuong;
        protected global::System.Web.UI.WebControls.Repeater rptloaithuoctinh2;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel pnldanhsachtt;
        protected global::System.Web.UI.WebControls.DataList DataList1;
        protected global::System.Web.UI.WebControls.Button bttbosungthuoctinh;
        protected global::System.Web.UI.WebControls.Panel pnlthemtt;
        protected global::System.Web.UI.WebControls.ImageButton imbhuybosungthuoctinh;
        protected global::System.Web.UI.WebControls.TextBox txttentt;
        protected global::System.Web.UI.WebControls.DropDownList drdloaithuoctinh;
        protected global::CKEditor.NET.CKEditorControl txtnoidung;
        protected global::AjaxControlToolkit.AsyncFileUpload AsyncFileUpload1;
        protected global::System.Web.UI.WebControls.Image Throbber;
        protected global::System.Web.UI.WebControls.Label uploadResult;
        protected global::System.Web.UI.WebControls.Button bttthemthuoctinh;
        protected global::System.Web.UI.WebControls.Label lblResult;
    }
}
