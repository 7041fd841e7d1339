<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Dangnhap.aspx.cs" Inherits="Dratavio.Admin.User_page.Dangnhap" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>Đăng nhập quản trị</title>
</head>
<body>
    <form id="form1" runat="server">
    <h2>Đăng nhập quản trị</h2>
    <div id="divthongbao" runat="server">Tên đăng nhập hoặc mật khẩu không đúng.</div>
    <p>Tên đăng nhập: <input type="text" id="txttendangnhap" runat="server" /></p>
    <p>Mật khẩu: <input type="password" id="txtmatkhau" runat="server" /></p>
    <p><asp:CheckBox ID="ckbghinho" runat="server" Text="Ghi nhớ đăng nhập" /></p>
    <asp:Button ID="bttdangnhap" runat="server" Text="Đăng nhập" OnClick="bttdangnhap_Click" />
    </form>
</body>
</html>
