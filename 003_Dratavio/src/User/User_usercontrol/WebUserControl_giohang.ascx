<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_giohang.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_giohang" %>
<div class="giohang">
    <h2>Giỏ hàng</h2>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:GridView ID="grvgiohang" runat="server" AutoGenerateColumns="false" OnRowCommand="grvgiohang_RowCommand" CssClass="banggiohang">
                <Columns>
                    <asp:TemplateField HeaderText="STT">
                        <ItemTemplate><%# Container.DataItemIndex + 1 %></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Sản phẩm">
                        <ItemTemplate>
                            <img src='<%# language + "/User/images_upload/" + Eval("Anh") %>' alt="" width="60" />
                            <span class="tensanpham"><%# Eval("TenH") %></span>
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Số lượng">
                        <ItemTemplate>
                            <asp:TextBox ID="txtsoluong" runat="server" Text='<%# Eval("SoLuong") %>' Width="40"></asp:TextBox>
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Đơn giá">
                        <ItemTemplate>
                            <asp:Literal ID="ltrgia" runat="server" Visible="false" Text='<%# Eval("GiaH") %>'></asp:Literal>
                            <span class="dongia"><%# Getgia(Eval("GiaH").ToString()) %> <%# Eval("KieuTien") %></span>
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Xóa">
                        <ItemTemplate>
                            <asp:LinkButton ID="lbtxoa" runat="server" CommandName="xoa" CommandArgument='<%# Container.DataItemIndex + 1 %>' CausesValidation="false">Xóa</asp:LinkButton>
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
            <div class="tongtien">
                Tổng tiền: <asp:Label ID="lbltongtien2" runat="server"></asp:Label> VND
                <asp:Label ID="lbltongtien" runat="server" Visible="false"></asp:Label>
            </div>
            <div class="thongbao"><asp:Label ID="lblthongbao" runat="server" ForeColor="Red"></asp:Label></div>
            <div class="nutgiohang">
                <asp:Button ID="bttcapnhat" runat="server" OnClick="bbtcapnhat_Click" CausesValidation="false" />
                <asp:Button ID="bttmuatiep" runat="server" OnClick="bttmuatiep_Click" CausesValidation="false" />
                <asp:Button ID="bttmuahang" runat="server" OnClick="bttmuahang_Click" CausesValidation="false" />
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
</div>
