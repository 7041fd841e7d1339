<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_sanphamcungloai.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_sanphamcungloai" %>
<div class="sanphamcungloai">
    <h3><asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal></h3>
    <div class='dssanpham <%= Getlightbox() %>'>
        <asp:Repeater ID="rptsanpham" runat="server" OnItemCommand="rptsanpham_ItemCommand" OnItemDataBound="rptsanpham_ItemDataBound">
            <ItemTemplate>
                <div class="sanpham">
                    <a href='<%# Geturl(Eval("Masanpham").ToString(), Eval("Kyhieu").ToString()) %>' class='<%# Gettooltip() %>' title='<%# Gettooltipvalue(Eval("Tensanpham").ToString()) %>'>
                        <img src='<%# language + "/User/images_upload/" + Eval("Anh") %>' alt='<%# Eval("Tensanpham") %>' />
                    </a>
                    <h3 class="tensanpham"><a href='<%# Geturl(Eval("Masanpham").ToString(), Eval("Kyhieu").ToString()) %>'><%# Eval("Tensanpham") %></a></h3>
                    <div class="gia"><%# Getgia(Eval("Gia").ToString()) %> <%# Kieutien(Eval("Gia").ToString()) %></div>
                    <asp:Panel ID="pnlgiacu" runat="server" Visible="false" CssClass="giacu">
                        Giá cũ: <del><asp:Literal ID="ltrgiacu" runat="server" Text='<%# Getgia(Eval("Giacu").ToString()) %>'></asp:Literal> <%# Kieutien(Eval("Giacu").ToString()) %></del>
                    </asp:Panel>
                    <asp:Panel ID="pnlmota" runat="server" Visible="false" CssClass="mota"><%# Eval("Mota") %></asp:Panel>
                    <asp:Panel ID="pnlhethang" runat="server" Visible="false" CssClass="hethang">Hết hàng</asp:Panel>
                    <asp:HiddenField ID="hdfsoluong" runat="server" Value='<%# Eval("Soluong") %>' />
                    <asp:HiddenField ID="hdfbinhchon" runat="server" Value='<%# Eval("Soluongbinhchon") %>' />
                    <ajaxToolkit:Rating ID="Rating1" runat="server" ReadOnly="true" MaxRating="5" />
                    <asp:Button ID="bttgiohang" runat="server" Text="Cho vào giỏ hàng" CommandName="giohang" CommandArgument='<%# Eval("Masanpham") %>' CausesValidation="false" />
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>
</div>
