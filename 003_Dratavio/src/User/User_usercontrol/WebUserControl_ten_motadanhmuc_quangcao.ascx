<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_ten_motadanhmuc_quangcao.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_ten_motadanhmuc_quangcao" %>
<div class="quangcao">
    <div class="title"><asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal></div>
    <asp:Literal ID="ltrmota" runat="server"></asp:Literal>
</div>
