<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_tincungloai.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_tincungloai" %>
<div id="divcontent2" runat="server" class="tincungloai">
    <h3><asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal></h3>
    <ul>
        <asp:Repeater ID="rpttintuc" runat="server">
            <ItemTemplate>
                <li><a href='<%# Geturl(Eval("Matintuc").ToString(), Eval("Kyhieu").ToString()) %>'><%# Eval("Tieude") %></a> <span class="ngaydang">(<%# Getdatetime(Eval("Ngaydangtin").ToString()) %>)</span></li>
            </ItemTemplate>
        </asp:Repeater>
    </ul>
</div>
