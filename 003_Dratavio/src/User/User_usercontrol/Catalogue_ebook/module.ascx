<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="module.ascx.cs" Inherits="Dratavio.User.User_usercontrol.Catalogue_ebook.module" %>
<div class="catalogue_ebook">
    <div class="title"><asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal></div>
</div>
