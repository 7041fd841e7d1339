<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_dangnhapchitiet.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_dangnhapchitiet" %>
<div class="dangnhapchitiet">
    <div class="title"><asp:Literal ID="ltrtensanpham" runat="server" Text="Đăng nhập"></asp:Literal></div>
    <asp:Panel ID="pnldangnhap" runat="server" DefaultButton="bttdanhnhap">
        <table>
            <tr><td>Tên đăng nhập:</td><td><input type="text" id="txttdn" runat="server" /></td></tr>
            <tr><td>Mật khẩu:</td><td><input type="password" id="txtpw" runat="server" /></td></tr>
            <tr><td></td><td><asp:Button ID="bttdanhnhap" runat="server" CausesValidation="false" OnClick="bttdanhnhap_Click" /></td></tr>
        </table>
    </asp:Panel>
</div>
