<%@ Page Title="Thêm hỗ trợ trực tuyến" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Themhotrotructuyen.aspx.cs" Inherits="Dratavio.Admin.User_page.Themhotrotructuyen" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Thêm hỗ trợ trực tuyến</h2>
    <div id="divcanhbao" runat="server" class="notification attention">Thông báo: Kiểm tra lại dữ liệu.</div>
    <div id="divthongtin" runat="server" class="notification information">Nhập thông tin hỗ trợ trực tuyến.</div>
    <div id="divthanhcong" runat="server" class="notification success">Thông báo: Lưu hỗ trợ trực tuyến thành công.</div>
    <div id="divloi" runat="server" class="notification error">Thông báo: Có lỗi, chưa lưu được dữ liệu.</div>
    <div id="Taosanpham" runat="server">
        <p>Tiêu đề: <asp:TextBox ID="txtTieude" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtTieude" ErrorMessage="Nhập tiêu đề" /></p>
        <p>Nick: <asp:TextBox ID="txtnichname" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtnichname" ErrorMessage="Nhập nick" /></p>
        <p>Mô tả:<br /><FCKeditorV2:FCKeditor ID="txtmota" runat="server" /></p>
        <p>Loại:
            <asp:DropDownList ID="drdloai" runat="server">
                <asp:ListItem Value="Yahoo">Yahoo</asp:ListItem>
                <asp:ListItem Value="Skype">Skype</asp:ListItem>
            </asp:DropDownList></p>
        <p>Trạng thái:
            <asp:DropDownList ID="drdtrangthai" runat="server">
                <asp:ListItem Value="1">Hiển thị</asp:ListItem>
                <asp:ListItem Value="0">Ẩn</asp:ListItem>
            </asp:DropDownList></p>
        <asp:Button ID="bttthem" runat="server" Text="Thêm" OnClick="bttthem_Click" />
    </div>
</asp:Content>
