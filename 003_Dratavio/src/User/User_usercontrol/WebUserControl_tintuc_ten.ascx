<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_tintuc_ten.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_tintuc_ten" %>
<div class="tintuc_ten">
    <h3><asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal></h3>
    <ul>
        <asp:Repeater ID="rpttintuc" runat="server">
            <ItemTemplate>
                <li><a href='<%# Geturl(Eval("Matintuc").ToString(), Eval("Kyhieu").ToString()) %>'><%# Eval("Tieude") %></a></li>
            </ItemTemplate>
        </asp:Repeater>
    </ul>
</div>
