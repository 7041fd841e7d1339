<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_tintucchitiet.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_tintucchitiet" %>
<div class="tintucchitiet">
    <h1><asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal></h1>
    <div class="ngaydang"><asp:Literal ID="ltrngaydang" runat="server"></asp:Literal></div>
    <div class="noidung"><asp:Literal ID="ltrmota" runat="server"></asp:Literal></div>
    <asp:Panel ID="pnltintuc" runat="server" Visible="false">
        <div class="tacgia"><asp:Literal ID="ltrtacgia" runat="server"></asp:Literal></div>
        <asp:Panel ID="pnltag" runat="server" Visible="false" CssClass="tags">
            Tags: <asp:Literal ID="ltrtag" runat="server"></asp:Literal>
        </asp:Panel>
    </asp:Panel>
</div>
