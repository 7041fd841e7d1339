<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_tintucslide.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_tintucslide" %>
<div class="tintucslide">
    <div class="title"><asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal></div>
    <ul id='tt_sl<%= rd.Dmvt_madanhmuc_vitri %>'>
        <asp:Repeater ID="rpttintuc" runat="server">
            <ItemTemplate>
                <li><a href='<%# Geturl(Eval("Matintuc").ToString(), Eval("Kyhieu").ToString()) %>'><%# Eval("Tieude") %></a></li>
            </ItemTemplate>
        </asp:Repeater>
    </ul>
</div>
