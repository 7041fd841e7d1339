<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_menuphu.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_menuphu" %>
<div class="menuphu">
    <div class="sitemap"><asp:Literal ID="ltrsitemap" runat="server"></asp:Literal></div>
    <div class="title"><asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal></div>
    <ul>
        <asp:Repeater ID="rptmenucon" runat="server">
            <ItemTemplate>
                <li class='menucon<%# Getactive(Eval("Madanhmuc").ToString()) %>'><a href='<%# Geturldanhmuc(Convert.ToString(Eval("URL")), Convert.ToInt32(Eval("Madanhmuc")), Convert.ToString(Eval("Kyhieu"))) %>'><%# Eval("Tendanhmuc") %></a></li>
            </ItemTemplate>
        </asp:Repeater>
    </ul>
</div>
