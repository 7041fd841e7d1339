<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_slideintroflash.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_slideintroflash" %>
<div class="slideintro">
    <div class="title"><asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal></div>
    <asp:Repeater ID="rptbosutap" runat="server">
        <ItemTemplate>
            <a href='<%# Eval("URL") %>'><img src='<%# language + "/User/images_upload/" + Eval("Anh") %>' alt='<%# Eval("Tensuutap") %>' /></a>
        </ItemTemplate>
    </asp:Repeater>
</div>
