<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_timkiemchitiet.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_timkiemchitiet" %>
<div class="timkiemchitiet">
    <asp:Panel ID="pnlsanpham" runat="server">
        <h2><asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal></h2>
        <div class="thongbao"><asp:Literal ID="ltrthongbao" runat="server"></asp:Literal></div>
        <div class='dssanpham <%= Getlightbox() %>'>
            <asp:Repeater ID="rptsanpham" runat="server" OnItemCommand="rptsanpham_ItemCommand">
                <ItemTemplate>
                    <div class="sanpham">
                        <a href='<%# Geturl(Eval("Masanpham").ToString(), Eval("Kyhieu").ToString()) %>' class='<%# Gettooltip() %>'>
                            <img src='<%# language + "/User/images_upload/" + Eval("Anh") %>' alt='<%# Eval("Tensanpham") %>' />
                        </a>
                        <h3 class="tensanpham"><a href='<%# Geturl(Eval("Masanpham").ToString(), Eval("Kyhieu").ToString()) %>'><%# Eval("Tensanpham") %></a></h3>
                        <div class="gia"><%# Getgia(Eval("Gia").ToString()) %> <%# Kieutien(Eval("Gia").ToString()) %></div>
                        <asp:Button ID="bttgiohang" runat="server" Text="Cho vào giỏ hàng" CommandName="giohang" CommandArgument='<%# Eval("Masanpham") %>' CausesValidation="false" />
                    </div>
                </ItemTemplate>
            </asp:Repeater>
        </div>
    </asp:Panel>
    <asp:Panel ID="pnltintuc" runat="server">
        <h2><asp:Literal ID="Literal1" runat="server" Text="Tin tức"></asp:Literal></h2>
        <div class="thongbao"><asp:Literal ID="ltrthongbao2" runat="server"></asp:Literal></div>
        <ul>
            <asp:Repeater ID="rpttintuc" runat="server">
                <ItemTemplate>
                    <li><%# Eval("Tieude") %></li>
                </ItemTemplate>
            </asp:Repeater>
        </ul>
    </asp:Panel>
</div>
