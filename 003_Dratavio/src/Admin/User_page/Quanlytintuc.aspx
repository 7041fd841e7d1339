<%@ Page Title="Quản lý tin tức" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Quanlytintuc.aspx.cs" Inherits="Dratavio.Admin.User_page.Quanlytintuc" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Quản lý tin tức</h2>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <div id="divthanhcong" runat="server" class="notification success"><asp:Label ID="lblthanhcong" runat="server" Text="Thông báo: Cập nhật thành công." /></div>
            <div id="divloi" runat="server" class="notification error">Thông báo: Cập nhật không thành công.</div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <p>
                <asp:Button ID="bttthem" runat="server" Text="Thêm tin tức" OnClick="bttthem_Click" />
                Danh mục: <asp:DropDownList ID="cboDanhmuc" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboDanhmuc_SelectedIndexChanged" />
            </p>
            <asp:Panel ID="pnltimkiem" runat="server" DefaultButton="btnSearch">
                Ngày đăng:
                <asp:TextBox ID="txtSearch" runat="server" />
                <ajaxToolkit:CalendarExtender ID="txtSearch_CalendarExtender" runat="server" TargetControlID="txtSearch" Format="dd/MM/yyyy" />
                <ajaxToolkit:TextBoxWatermarkExtender ID="txtSearch_TextBoxWatermarkExtender" runat="server" TargetControlID="txtSearch" WatermarkText="dd/MM/yyyy" />
                <asp:Button ID="btnSearch" runat="server" Text="Tìm" OnClick="btnSearch_Click" />
                Sắp xếp:
                <asp:DropDownList ID="drdsapxep" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drdsapxep_SelectedIndexChanged">
                    <asp:ListItem Value="" Text="-- Chọn --" />
                    <asp:ListItem Value="0" Text="Tin mới nhất" />
                    <asp:ListItem Value="1" Text="Theo tiêu đề" />
                </asp:DropDownList>
            </asp:Panel>
            <asp:DataList ID="DataList1" runat="server" Width="100%" OnItemCommand="DataList1_ItemCommand">
                <HeaderTemplate>
                    <table width="100%"><tr><th>Tiêu đề</th><th>Ảnh</th><th>Ngày đăng</th><th>Lượt xem</th><th>Trạng thái</th><th>Sửa</th><th>Xóa</th></tr></table>
                </HeaderTemplate>
                <ItemTemplate>
                    <table width="100%"><tr>
                        <td><asp:HiddenField ID="HiddenFieldTrangthai" runat="server" Value='<%# Eval("Trangthai") %>' /><%# Eval("Tieude") %></td>
                        <td><img src='/User/images_upload/<%# Eval("Anh") %>' alt="" width="60" /></td>
                        <td><%# Eval("Ngaydangtin") %></td>
                        <td><%# Eval("Luotxem") %></td>
                        <td><asp:LinkButton ID="lnkTrangthai" runat="server" CausesValidation="false" CommandName="lnkTrangthai" CommandArgument='<%# Eval("Matintuc") %>' Text='<%# Eval("Trangthai").ToString() == "1" ? "Hiển thị" : "Ẩn" %>' /></td>
                        <td><asp:LinkButton ID="lnkSua" runat="server" CausesValidation="false" CommandName="lnkSua" CommandArgument='<%# Eval("Matintuc") %>' Text="Sửa" /></td>
                        <td><asp:LinkButton ID="lnkXoa" runat="server" CausesValidation="false" CommandName="lnkXoa" CommandArgument='<%# Eval("Matintuc") %>' Text="Xóa" OnClientClick="return confirm('Xóa tin này khỏi danh mục?');" /></td>
                    </tr></table>
                </ItemTemplate>
            </asp:DataList>
            <asp:Panel ID="pnlphantrang" runat="server" CssClass="phantrang" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
