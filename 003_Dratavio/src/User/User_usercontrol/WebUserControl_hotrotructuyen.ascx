<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_hotrotructuyen.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_hotrotructuyen" %>
<div class="hotrotructuyen">
    <div class="title"><asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal></div>
    <asp:Literal ID="ltrmotadanhmuc" runat="server"></asp:Literal>
    <div class="yahoo"><%= ts.Noidung %></div>
    <% foreach (DataAccessLayer.Hotrotructuyen h in new BussinessLogicLayer.Hotrotructuyentopic().GetHotrotructuyen_trangthai(new DataAccessLayer.Hotrotructuyen() { Trangthai = "1" })) { %>
    <div class="hotro"><b><%= HttpUtility.HtmlEncode(h.Tieude) %></b> <%= HttpUtility.HtmlEncode(h.Nickname) %> <%= h.Mota %></div>
    <% } %>
</div>
