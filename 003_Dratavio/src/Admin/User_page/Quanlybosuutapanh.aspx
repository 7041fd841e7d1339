<%@ Page Title="Quản lý bộ sưu tập ảnh" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Quanlybosuutapanh.aspx.cs" Inherits="Dratavio.Admin.User_page.Quanlybosuutapanh" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Quản lý bộ sưu tập ảnh</h2>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div id="divthanhcong" runat="server" class="notification success">Thông báo: Cập nhật thành công.</div>
            <div id="divloi" runat="server" class="notification error">Thông báo: Cập nhật không thành công.</div>
            <p><asp:LinkButton ID="lnkThem" runat="server" Text="Thêm bộ sưu tập" OnClick="lnkThem_Click" /></p>
            <asp:Label ID="Label1" runat="server" />
            <asp:DataList ID="DataList1" runat="server" Width="100%" OnItemCommand="DataList1_ItemCommand" OnItemDataBound="DataList1_ItemDataBound">
                <HeaderTemplate>
                    <table width="100%"><tr><th>Ảnh</th><th>Tên bộ sưu tập</th><th>Danh mục</th><th>Trạng thái</th><th>Ảnh</th><th>Sửa</th><th>Xóa</th></tr></table>
                </HeaderTemplate>
                <ItemTemplate>
                    <table width="100%"><tr>
                        <td><%# Eval("Anh").ToString() != "" ? "<img src='/Anh/" + Eval("Anh") + "' width='60' alt='' />" : "" %></td>
                        <td class="tensuutap"><asp:HiddenField ID="HiddenFieldTrangthai" runat="server" Value='<%# Eval("Trangthai") %>' /><%# Eval("Tensuutap") %></td>
                        <td><%# Gettendanhmuc(Convert.ToInt32(Eval("Danhmuc"))) %></td>
                        <td><asp:LinkButton ID="lnkTrangthai" runat="server" CommandName="lnkTrangthai" CommandArgument='<%# Eval("Masuutap") %>' Text='<%# Eval("strTrangthai") %>' /></td>
                        <td><asp:LinkButton ID="lnkAnh" runat="server" CommandName="lnkAnh" CommandArgument='<%# Eval("Masuutap") %>' Text="Ảnh" /></td>
                        <td><asp:LinkButton ID="lnkSua" runat="server" CommandName="lnkSua" CommandArgument='<%# Eval("Masuutap") %>' Text="Sửa" /></td>
                        <td><asp:LinkButton ID="lnkXoa" runat="server" CommandName="lnkXoa" CommandArgument='<%# Eval("Masuutap") %>' Text="Xóa" OnClientClick="return confirm('Xóa bộ sưu tập này?');" /></td>
                    </tr></table>
                </ItemTemplate>
            </asp:DataList>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
