<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_banner.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_banner" %>
<div class="banner">
    <asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal>
    <asp:Panel ID="pnldangnhap" runat="server" CssClass="dangnhap">
        <ul>
            <li id="lidangnhap" runat="server"><a href='<%= Getlinkdangnhap() %>'>Đăng nhập</a></li>
            <li id="lidangky" runat="server"><a href='<%= Getlinkdangky() %>'>Đăng ký</a></li>
            <li id="lithanhvien" runat="server"><a href='<%= Getthongtinthanhvien() %>'>Thông tin thành viên</a>
                <asp:LinkButton ID="lbtthoat" runat="server" CausesValidation="false" OnClick="lbtthoat_Click"></asp:LinkButton></li>
            <li><a href='<%= Getlinkgiohang() %>'>Giỏ hàng (<%= sl %>)</a></li>
        </ul>
    </asp:Panel>
</div>
