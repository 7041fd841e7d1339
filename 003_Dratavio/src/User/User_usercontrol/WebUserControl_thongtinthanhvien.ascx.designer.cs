namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_thongtinthanhvien
    {
        protected global::System.Web.UI.WebControls.Literal ltrdanhmuc;
        protected global::System.Web.UI.WebControls.Literal ltrtenthanhvien;
        protected global::System.Web.UI.WebControls.Literal ltrloaithanhvien;
        protected global::System.Web.UI.WebControls.TextBox txtemail;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator regexEmailValid;
        protected global::System.Web.UI.WebControls.TextBox txthoten;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.DropDownList drdgioitinh;
        protected global::System.Web.UI.WebControls.TextBox txtngaysinh;
        protected global::System.Web.UI.WebControls.TextBox txtsodienthoai;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.TextBox txtdiachi;
        protected global::System.Web.UI.WebControls.TextBox txtmatkhaucu;
        protected global::System.Web.UI.WebControls.TextBox txtmatkhaumoi;
        protected global::System.Web.UI.WebControls.TextBox txtnhaplaimatkhau;
        protected global::System.Web.UI.WebControls.CompareValidator CompareValidator1;
        protected global::System.Web.UI.WebControls.ImageButton imbluu;
        protected global::System.Web.UI.WebControls.Label lblthongbao;
        protected global::System.Web.UI.WebControls.Literal ltrdiemthuong;
        protected global::System.Web.UI.WebControls.DataList DataList1;
    }
}
