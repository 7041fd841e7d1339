<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_quenmatkhau.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_quenmatkhau" %>
<div class="quenmatkhau">
    <div class="title">Quên mật khẩu</div>
    Email đăng ký:
    <asp:TextBox ID="txtquenmatkhau" runat="server"></asp:TextBox>
    <asp:RegularExpressionValidator ID="regexEmailValid" runat="server" ControlToValidate="txtquenmatkhau"
        ValidationExpression="\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="Email không hợp lệ"
        Display="Dynamic" ValidationGroup="quenmatkhau">Email không hợp lệ</asp:RegularExpressionValidator>
    <asp:Button ID="bttquenmatkhau" runat="server" ValidationGroup="quenmatkhau" OnClick="bttquenmatkhau_Click" />
</div>
