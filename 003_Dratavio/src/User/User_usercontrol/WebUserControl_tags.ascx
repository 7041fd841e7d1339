<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_tags.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_tags" %>
<div class="tags">
    <div class="title"><asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal></div>
    <ul>
        <asp:Repeater ID="rpttintuc" runat="server">
            <ItemTemplate>
                <li><a href='<%# Geturl(Eval("Matintuc").ToString(), Eval("Kyhieu").ToString()) %>'><%# Eval("Tieude") %></a></li>
            </ItemTemplate>
        </asp:Repeater>
    </ul>
    <asp:Panel ID="pnlphantrang" runat="server" Visible="false" CssClass="phantrang">
    </asp:Panel>
    <div class="tagnoibat">Tags nổi bật: <asp:Literal ID="ltrtagnoibat" runat="server"></asp:Literal></div>
</div>
