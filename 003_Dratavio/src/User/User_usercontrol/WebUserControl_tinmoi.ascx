<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_tinmoi.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_tinmoi" %>
<div class="tinmoi">
    <div class="title"><asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal></div>
    <ul>
        <asp:Repeater ID="rpttintuc" runat="server">
            <ItemTemplate>
                <li><a href='<%# Geturl(Eval("Matintuc").ToString(), Eval("Kyhieu").ToString()) %>'><%# Eval("Tieude") %></a></li>
            </ItemTemplate>
        </asp:Repeater>
    </ul>
</div>
