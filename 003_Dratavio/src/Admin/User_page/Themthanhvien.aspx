<%@ Page Title="Thêm thành viên" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Themthanhvien.aspx.cs" Inherits="Dratavio.Admin.User_page.Themthanhvien" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Thêm thành viên</h2>
    <div id="divcanhbao" runat="server" class="notification attention">Thông báo: Tên đăng nhập đã tồn tại, chưa thêm được thành viên.</div>
    <div id="divthongtin" runat="server" class="notification information">Nhập thông tin thành viên.</div>
    <div id="divthanhcong" runat="server" class="notification success"><asp:Label ID="lblthanhcong" runat="server" /></div>
    <div id="divloi" runat="server" class="notification error">Thông báo: Có lỗi xảy ra.</div>
    <p>Tên đăng nhập: <asp:TextBox ID="txtUsername" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtUsername" ErrorMessage="Nhập tên đăng nhập" /></p>
    <p>Mật khẩu: <asp:TextBox ID="txtPawword" runat="server" TextMode="Password" /></p>
    <p>Nhập lại mật khẩu: <asp:TextBox ID="txtrepassword" runat="server" TextMode="Password" /></p>
    <p>Họ tên: <asp:TextBox ID="txtTenkhachhang" runat="server" /></p>
    <p>Địa chỉ: <asp:TextBox ID="txtDiachi" runat="server" /></p>
    <p>Điện thoại: <asp:TextBox ID="txtDienthoai" runat="server" /></p>
    <p>Email: <asp:TextBox ID="txtEmail" runat="server" /></p>
    <p>Mô tả:<br /><FCKeditorV2:FCKeditor ID="txtMota" runat="server" /></p>
    <p>Trạng thái:
        <asp:DropDownList ID="cboTrangthai" runat="server">
            <asp:ListItem Value="1">Thành viên</asp:ListItem>
            <asp:ListItem Value="0">Khóa</asp:ListItem>
        </asp:DropDownList></p>
    <p>Quyền:
        <asp:DropDownList ID="cboQuyen" runat="server">
            <asp:ListItem Value="1">Admin</asp:ListItem>
            <asp:ListItem Value="2">Moder</asp:ListItem>
            <asp:ListItem Value="3" Selected="True">User</asp:ListItem>
        </asp:DropDownList></p>
    <asp:Button ID="btnInsert" runat="server" Text="Thêm" OnClick="btnInsert_Click" />
</asp:Content>
