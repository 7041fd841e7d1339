<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_tendanhmuc_giohang.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_tendanhmuc_giohang" %>
<div class="giohangnho">
    <div class="title"><asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal></div>
    <a href='<%= Getlink() %>'>Có <asp:Literal ID="ltrsoluonghang" runat="server"></asp:Literal> sản phẩm trong giỏ hàng</a>
    <asp:GridView ID="grvgiohang" runat="server" AutoGenerateColumns="false" ShowHeader="false" GridLines="None">
        <Columns>
            <asp:TemplateField>
                <ItemTemplate>
                    <%# Eval("STT") %>.
                    <a href='<%# Geturl(Eval("MaH").ToString(), Eval("TenH").ToString()) %>'><%# Eval("TenH") %></a>
                    x <%# Eval("SoLuong") %>
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    Tổng tiền: <asp:Label ID="lbltongtien" runat="server"></asp:Label> <%= Getkieutien() %>
</div>
