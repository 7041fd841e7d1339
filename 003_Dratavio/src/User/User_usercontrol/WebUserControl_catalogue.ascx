<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_catalogue.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_catalogue" %>
<div class="catalogue">
    <div class="title"><asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal></div>
    <div class="mota"><asp:Literal ID="ltrmota" runat="server"></asp:Literal></div>
    <asp:Repeater ID="rptcatalogue" runat="server">
        <ItemTemplate>
            <div class="item"><img src='<%# language + "/User/images_upload/" + Eval("Anh") %>' alt='<%# Eval("Tensuutap") %>' />
                <div><%# Eval("Tensuutap") %></div></div>
        </ItemTemplate>
    </asp:Repeater>
</div>
