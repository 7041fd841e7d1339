<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_ten_anhtintuc.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_ten_anhtintuc" %>
<div class="tintuc">
    <div class="title"><asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal></div>
    <asp:Repeater ID="rpttintuc" runat="server">
        <ItemTemplate>
            <div class="item">
                <a href='<%# Geturl(Eval("Matintuc").ToString(), Eval("Kyhieu").ToString()) %>'>
                    <img src='<%# language + "/User/images_upload/" + Eval("Anh") %>' alt='<%# Eval("Tieude") %>' width="100" /></a>
                <h3><a href='<%# Geturl(Eval("Matintuc").ToString(), Eval("Kyhieu").ToString()) %>'><%# Eval("Tieude") %></a></h3>
                <span class="ngaydang"><%# Eval("Ngaydangtin") %></span>
                <div class="mota"><%# Eval("Mota") %></div>
            </div>
        </ItemTemplate>
    </asp:Repeater>
    <asp:Panel ID="pnlphantrang" runat="server" Visible="false" CssClass="phantrang">
    </asp:Panel>
</div>
