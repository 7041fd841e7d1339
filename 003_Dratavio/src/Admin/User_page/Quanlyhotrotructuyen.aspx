<%@ Page Title="Hỗ trợ trực tuyến" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Quanlyhotrotructuyen.aspx.cs" Inherits="Dratavio.Admin.User_page.Quanlyhotrotructuyen" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Hỗ trợ trực tuyến</h2>
    <div id="divcanhbao" runat="server" class="notification attention">Thông báo: Kiểm tra lại dữ liệu.</div>
    <div id="divthongtin" runat="server" class="notification information">Danh sách nick hỗ trợ trực tuyến.</div>
    <div id="divthanhcong" runat="server" class="notification success"><asp:Label ID="lblthanhcong" runat="server" /></div>
    <div id="divloi" runat="server" class="notification error">Thông báo: Có lỗi, chưa cập nhật được dữ liệu.</div>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Button ID="bttthem" runat="server" Text="Thêm hỗ trợ" OnClick="bttthem_Click" />
            <asp:DataList ID="DataList1" runat="server" Width="100%" OnItemCommand="DataList1_ItemCommand">
                <HeaderTemplate>
                    <table width="100%"><tr><th>Tiêu đề</th><th>Nick</th><th>Loại</th><th>Trạng thái</th><th>Sửa</th><th>Xóa</th></tr></table>
                </HeaderTemplate>
                <ItemTemplate>
                    <table width="100%"><tr>
                        <td><asp:HiddenField ID="hdfmahotro" runat="server" Value='<%# Eval("Mahotro") %>' /><%# Eval("Tieude") %></td>
                        <td><%# Eval("Nickname") %></td>
                        <td><%# Eval("Loai") %></td>
                        <td><asp:LinkButton ID="trangthai" runat="server" CommandName="trangthai" CommandArgument='<%# Eval("Trangthai") %>' Text='<%# Eval("strTrangthai") %>' /></td>
                        <td><asp:LinkButton ID="Sua" runat="server" CommandName="Sua" CommandArgument='<%# Eval("Mahotro") %>' Text="Sửa" /></td>
                        <td><asp:LinkButton ID="Xoa" runat="server" CommandName="Xoa" CommandArgument='<%# Eval("Mahotro") %>' Text="Xóa" OnClientClick="return confirm('Xóa hỗ trợ này?');" /></td>
                    </tr></table>
                </ItemTemplate>
            </asp:DataList>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
