<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="cs.aspx.cs" Inherits="Dratavio.cs" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>Mã hóa chuỗi kết nối</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <asp:DropDownList ID="cmdProvider" runat="server">
            <asp:ListItem Value="RsaProtectedConfigurationProvider">RsaProtectedConfigurationProvider</asp:ListItem>
            <asp:ListItem Value="DataProtectionConfigurationProvider">DataProtectionConfigurationProvider</asp:ListItem>
        </asp:DropDownList>
        <asp:Button ID="btnEncrypt" runat="server" Text="Mã hóa" OnClick="btnEncrypt_Click" />
        <asp:Button ID="btnDecrypt" runat="server" Text="Giải mã" OnClick="btnDecrypt_Click" />
        <br />
        <asp:Label ID="lblConnectionString" runat="server"></asp:Label>
    </div>
    </form>
</body>
</html>
