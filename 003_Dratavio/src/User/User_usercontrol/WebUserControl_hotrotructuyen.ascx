<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_hotrotructuyen.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_hotrotructuyen" %>
<div class="hotrotructuyen">
    <div class="title"><asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal></div>
    <asp:Literal ID="ltrmotadanhmuc" runat="server"></asp:Literal>
    <% foreach (DataAccessLayer.Hotrotructuyen h in new BussinessLogicLayer.Hotrotructuyentopic().GetHotrotructuyen_trangthai(new DataAccessLayer.Hotrotructuyen() { Trangthai = "1" })) { %>
    <div class="hotro"><b><%= HttpUtility.HtmlEncode(h.Tieude) %></b> <% if (h.Loai == "Yahoo") { %><a class="yahoo" href="ymsgr:sendIM?<%= HttpUtility.UrlEncode(h.Nickname) %>"><img src="http://opi.yahoo.com/online?u=<%= HttpUtility.UrlEncode(h.Nickname) %>&amp;m=g&amp;t=<%= HttpUtility.UrlEncode(ts.Noidung) %>" alt="Yahoo" /></a> <% } %><%= HttpUtility.HtmlEncode(h.Nickname) %> <%= h.Mota %></div>
    <% } %>
</div>
