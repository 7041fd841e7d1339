<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_dangnhapthehien.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_dangnhapthehien" %>
<div class="dangnhapthehien">
    <div class="title"><asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal></div>
    <asp:Panel ID="pnldangnhap" runat="server" DefaultButton="bttdanhnhap">
        Tên đăng nhập: <input type="text" id="txttdn" runat="server" /><br />
        Mật khẩu: <input type="password" id="txtpw" runat="server" /><br />
        <asp:Button ID="bttdanhnhap" runat="server" CausesValidation="false" OnClick="bttdanhnhap_Click" />
        <a href='<%= Getlinkquenmatkhau() %>'>Quên mật khẩu</a> | <a href='<%= Getlinkdangky() %>'>Đăng ký</a>
    </asp:Panel>
    <asp:Panel ID="pnlwel" runat="server" Visible="false">
        Xin chào <a href='<%= Getthongtinthanhvien() %>'><asp:Literal ID="ltrtenthanhvien" runat="server"></asp:Literal></a>
        <asp:LinkButton ID="lbtthoat" runat="server" CausesValidation="false" OnClick="lbtthoat_Click"></asp:LinkButton>
    </asp:Panel>
</div>
