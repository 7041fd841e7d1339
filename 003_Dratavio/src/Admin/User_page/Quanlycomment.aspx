<%@ Page Title="Quản lý bình luận" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Quanlycomment.aspx.cs" Inherits="Dratavio.Admin.User_page.Quanlycomment" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="popUpDiv"></div>
    <h2>Bình luận sản phẩm (<asp:Literal ID="ltrquanticomment" runat="server" />)</h2>
    <asp:UpdatePanel ID="udp1" runat="server">
        <ContentTemplate>
            <div id="divthanhcong" runat="server" class="notification success">Thông báo: Xóa bình luận thành công.</div>
            <table width="100%">
                <tr><th>Sản phẩm</th><th>Người gửi</th><th>Email</th><th>Tiêu đề</th><th>Nội dung</th><th>Ngày</th><th>Trạng thái</th><th>Xem</th><th>Xóa</th></tr>
                <asp:Repeater ID="rptcomment" runat="server" OnItemDataBound="rptcomment_itemdatabound" OnItemCommand="rptcomment_ItemCommand">
                    <ItemTemplate>
                        <tr>
                            <td><asp:HiddenField ID="hdfmasanpham" runat="server" Value='<%# Eval("Masanpham") %>' /><asp:Label ID="lblsanpham" runat="server" /></td>
                            <td><%# Eval("Tenkhachhang") %></td>
                            <td><%# Eval("Email") %></td>
                            <td><%# Eval("Tieude") %></td>
                            <td><%# Eval("Mota") %></td>
                            <td><%# Getdate(Eval("Ngaythang").ToString()) %></td>
                            <td><%# Getstatus(Eval("Luotxem").ToString()) %></td>
                            <td><asp:LinkButton ID="lbtxem" runat="server" CommandName="commentdetail" CommandArgument='<%# Eval("Macomment") %>' Text="Xem" /></td>
                            <td><asp:LinkButton ID="lnkXoa" runat="server" CommandName="lnkXoa" CommandArgument='<%# Eval("Macomment") %>' Text="Xóa" OnClientClick="return confirm('Xóa bình luận này?');" /></td>
                        </tr>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
