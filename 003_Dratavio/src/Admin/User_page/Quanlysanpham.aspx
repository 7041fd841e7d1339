<%@ Page Title="Quản lý sản phẩm" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Quanlysanpham.aspx.cs" Inherits="Dratavio.Admin.User_page.Quanlysanpham" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Quản lý sản phẩm</h2>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <div id="divthanhcong" runat="server" class="notification success"><asp:Label ID="lblthanhcong" runat="server" /></div>
            <div id="divloi" runat="server" class="notification error">Thông báo: Có lỗi xảy ra.</div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <p><asp:Button ID="bttthem" runat="server" Text="Thêm sản phẩm" OnClick="bttthem_Click" /></p>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <p>
                Danh mục: <asp:DropDownList ID="cboDanhmuc" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboDanhmuc_SelectedIndexChanged" />
                <asp:TextBox ID="txtSearch" runat="server" />
                <ajaxToolkit:TextBoxWatermarkExtender ID="txtSearch_TextBoxWatermarkExtender" runat="server" TargetControlID="txtSearch" WatermarkText="Tên sản phẩm" />
                <asp:Button ID="btnSearch" runat="server" Text="Tìm kiếm" OnClick="btnSearch_Click" />
                Sắp xếp: <asp:DropDownList ID="drdsapxep" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drdsapxep_SelectedIndexChanged">
                    <asp:ListItem Value="0" Text="Mặc định" />
                    <asp:ListItem Value="1" Text="Giá tăng dần" />
                    <asp:ListItem Value="2" Text="Giá giảm dần" />
                    <asp:ListItem Value="3" Text="Tên sản phẩm" />
                </asp:DropDownList>
            </p>
            <asp:DataList ID="DataList1" runat="server" Width="100%" OnItemCommand="DataList1_ItemCommand" OnItemDataBound="DataList1_ItemDataBound">
                <HeaderTemplate>
                    <table width="100%"><tr><th>Chọn</th><th>Ảnh</th><th>Tên sản phẩm</th><th>Giá</th><th>Số lượng</th><th>Thuế</th><th>Trạng thái</th><th>Sửa</th><th>Xóa</th></tr></table>
                </HeaderTemplate>
                <ItemTemplate>
                    <table width="100%"><tr>
                        <td>
                            <asp:CheckBox ID="chkSanpham" runat="server" />
                            <asp:HiddenField ID="HideMasanpham" runat="server" Value='<%# Eval("Masanpham") %>' />
                            <asp:HiddenField ID="HiddenFieldTrangthai" runat="server" Value='<%# Eval("Trangthai") %>' />
                        </td>
                        <td><%# Eval("Anh").ToString() != "" ? "<img src='/User/images_upload/" + Eval("Anh") + "' width='60' alt='' />" : "" %></td>
                        <td class="tensanpham"><%# Eval("Tensanpham") %></td>
                        <td>
                            <asp:TextBox ID="txtGia" runat="server" Width="90px" Text='<%# Eval("Gia") %>' /><br />
                            <%# Getgia(Eval("Gia").ToString()) %>
                            <asp:Literal ID="ltrgiacu" runat="server" Visible="false" Text='<%# Eval("Giacu") %>' />
                        </td>
                        <td><asp:TextBox ID="txtThutu" runat="server" Width="50px" Text='<%# Eval("Soluong") %>' /></td>
                        <td><asp:TextBox ID="txtThue" runat="server" Width="40px" Text='<%# Eval("Thue") %>' /></td>
                        <td><asp:LinkButton ID="lnkTrangthai" runat="server" CommandName="lnkTrangthai" CommandArgument='<%# Eval("Masanpham") %>' Text='<%# Eval("strTrangthai") %>' /></td>
                        <td><asp:LinkButton ID="lnkSua" runat="server" CommandName="lnkSua" CommandArgument='<%# Eval("Masanpham") %>' Text="Sửa" /></td>
                        <td><asp:LinkButton ID="lnkXoa" runat="server" CommandName="lnkXoa" CommandArgument='<%# Eval("Masanpham") %>' Text="Xóa" OnClientClick="return confirm('Xóa sản phẩm khỏi danh mục này?');" /></td>
                    </tr></table>
                </ItemTemplate>
            </asp:DataList>
            <p><asp:LinkButton ID="lnkUpdate" runat="server" Text="Cập nhật giá, số lượng, thuế các sản phẩm đã chọn" OnClick="lnkUpdate_Click" /></p>
            <asp:Panel ID="pnlphantrang" runat="server" CssClass="pagination" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
