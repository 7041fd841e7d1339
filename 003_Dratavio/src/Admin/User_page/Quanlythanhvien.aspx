<%@ Page Title="Quản lý thành viên" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Quanlythanhvien.aspx.cs" Inherits="Dratavio.Admin.User_page.Quanlythanhvien" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Quản lý thành viên</h2>
    <asp:Label ID="Label1" runat="server" />
    <div id="divthanhcong" runat="server" class="notification success"><asp:Label ID="lblthanhcong" runat="server" /></div>
    <div id="divloi" runat="server" class="notification error">Thông báo: Có lỗi, chưa cập nhật được dữ liệu.</div>
    <asp:LinkButton ID="lnkThem" runat="server" OnClick="lnkThem_Click">Thêm thành viên</asp:LinkButton>
    <asp:DataList ID="DataList1" runat="server" Width="100%" OnItemDataBound="DataList1_ItemDataBound" OnItemCommand="DataList1_ItemCommand">
        <HeaderTemplate>
            <table width="100%"><tr><th>Tên đăng nhập</th><th>Họ tên</th><th>Email</th><th>Ngôn ngữ</th><th>Quyền</th><th>Trạng thái</th><th>Sửa</th><th>Xóa</th></tr></table>
        </HeaderTemplate>
        <ItemTemplate>
            <table width="100%"><tr>
                <td class="username"><%# Eval("Username") %></td>
                <td><%# Eval("Tenkhachhang") %></td>
                <td><%# Eval("Email") %></td>
                <td>
                    <asp:HiddenField ID="HiddenNgonngu" runat="server" Value="vi" />
                    <asp:DropDownList ID="cboNgonngu" runat="server" Enabled="false">
                        <asp:ListItem Value="vi">Tiếng Việt</asp:ListItem>
                    </asp:DropDownList>
                </td>
                <td>
                    <asp:HiddenField ID="HiddenQuyen" runat="server" Value='<%# Eval("Maquyen") %>' />
                    <asp:DropDownList ID="cboQuyen" runat="server" Enabled="false">
                        <asp:ListItem Value="1">Admin</asp:ListItem>
                        <asp:ListItem Value="2">Moder</asp:ListItem>
                        <asp:ListItem Value="3">User</asp:ListItem>
                        <asp:ListItem Value="4">Anonymous</asp:ListItem>
                    </asp:DropDownList>
                </td>
                <td>
                    <asp:HiddenField ID="HiddenFieldTrangthai" runat="server" Value='<%# Eval("Trangthai") %>' />
                    <asp:LinkButton ID="lnkTrangthai" runat="server" CommandName="lnkTrangthai" CommandArgument='<%# Eval("Makhachhang") %>' Text='<%# Eval("strTrangthai") %>' />
                </td>
                <td><asp:LinkButton ID="lnkSua" runat="server" CommandName="lnkSua" CommandArgument='<%# Eval("Makhachhang") %>' Text="Sửa" /></td>
                <td><asp:LinkButton ID="lnkXoa" runat="server" CommandName="lnkXoa" CommandArgument='<%# Eval("Makhachhang") %>' Text="Xóa" OnClientClick="return confirm('Xóa thành viên này?');" /></td>
            </tr></table>
        </ItemTemplate>
    </asp:DataList>
</asp:Content>
