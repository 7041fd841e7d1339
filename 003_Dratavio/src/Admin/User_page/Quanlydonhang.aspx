<%@ Page Title="Quản lý đơn hàng" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Quanlydonhang.aspx.cs" Inherits="Dratavio.Admin.User_page.Quanlydonhang" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Quản lý đơn hàng</h2>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div id="divthanhcong" runat="server" class="notification success"><asp:Label ID="lblthanhcong" runat="server" /></div>
            <div id="divloi" runat="server" class="notification error"><asp:Label ID="lblloi" runat="server" /></div>
            <asp:Panel ID="pnlngaydathang" runat="server" DefaultButton="bttngaydathang">
                Ngày đặt hàng:
                <asp:TextBox ID="txtngaydathang" runat="server" />
                <ajaxToolkit:CalendarExtender ID="txtngaydathang_CalendarExtender" runat="server" TargetControlID="txtngaydathang" Format="dd/MM/yyyy" />
                <ajaxToolkit:TextBoxWatermarkExtender ID="txtngaydathang_TextBoxWatermarkExtender" runat="server" TargetControlID="txtngaydathang" WatermarkText="dd/MM/yyyy" />
                <asp:Button ID="bttngaydathang" runat="server" Text="Tìm" OnClick="bttngaydathang_Click" />
            </asp:Panel>
            <p>
                <asp:RadioButton ID="rdball" runat="server" GroupName="trangthai" Text="Tất cả" Checked="true" AutoPostBack="true" OnCheckedChanged="rdball_CheckedChanged" />
                <asp:RadioButton ID="rdbdathanhtoan" runat="server" GroupName="trangthai" Text="Đã thanh toán" AutoPostBack="true" OnCheckedChanged="rdbdathanhtoan_CheckedChanged" />
                <asp:RadioButton ID="rdbchuathanhton" runat="server" GroupName="trangthai" Text="Chưa thanh toán" AutoPostBack="true" OnCheckedChanged="rdbchuathanhton_CheckedChanged" />
            </p>
            <asp:DataList ID="DataList1" runat="server" Width="100%" OnItemCommand="DataList1_ItemCommand">
                <HeaderTemplate>
                    <table width="100%"><tr><th>Mã</th><th>Khách hàng</th><th>Tổng trị giá</th><th>Ngày đặt</th><th>Thanh toán</th><th>Trạng thái</th><th>Chi tiết</th><th>Xóa</th></tr></table>
                </HeaderTemplate>
                <ItemTemplate>
                    <table width="100%"><tr>
                        <td><asp:HiddenField ID="hdfmahoadon" runat="server" Value='<%# Eval("Mahoadon") %>' /><%# Eval("Mahoadon") %></td>
                        <td><%# Getkhachhang(Convert.ToInt32(Eval("Makhachhang"))) %></td>
                        <td><%# Getgia(Eval("Tongtrigia").ToString()) %></td>
                        <td><%# Getdate(Eval("Ngaydat").ToString()) %></td>
                        <td><%# Gethinhthucthanhtoan(Eval("Mahinhthucthanhtoan").ToString()) %></td>
                        <td><asp:LinkButton ID="trangthai" runat="server" CausesValidation="false" CommandName="trangthai" CommandArgument='<%# Eval("Trangthai") %>' Text='<%# Eval("strTrangthai") %>' /></td>
                        <td><asp:LinkButton ID="chitiethoadon" runat="server" CausesValidation="false" CommandName="chitiethoadon" CommandArgument='<%# Eval("Mahoadon") %>' Text="Chi tiết" /></td>
                        <td><asp:LinkButton ID="lnkDelete" runat="server" CausesValidation="false" CommandName="lnkDelete" CommandArgument='<%# Eval("Mahoadon") %>' Text="Xóa" OnClientClick="return confirm('Xóa đơn hàng này?');" /></td>
                    </tr></table>
                </ItemTemplate>
            </asp:DataList>
            <asp:Panel ID="pnlphantrang" runat="server" CssClass="phantrang" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
