<%@ Page Title="Quản lý liên hệ" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Quanlyphanhoi.aspx.cs" Inherits="Dratavio.Admin.User_page.Quanlyphanhoi" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Liên hệ, phản hồi</h2>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <div id="divthanhcong" runat="server" class="notification success"><asp:Label ID="lblthanhcong" runat="server" /></div>
            <div id="divloi" runat="server" class="notification error">Thông báo: Có lỗi, chưa xóa được liên hệ.</div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server" DefaultButton="btnSearch">
                Ngày gửi: <asp:TextBox ID="txtSearch" runat="server" />
                <ajaxToolkit:CalendarExtender ID="txtSearch_CalendarExtender" runat="server" TargetControlID="txtSearch" Format="dd/MM/yyyy" />
                <ajaxToolkit:TextBoxWatermarkExtender ID="txtSearch_TextBoxWatermarkExtender" runat="server" TargetControlID="txtSearch" WatermarkText="dd/MM/yyyy" />
                <asp:Button ID="btnSearch" runat="server" Text="Tìm" OnClick="btnSearch_Click" />
            </asp:Panel>
            <asp:DataList ID="DataList1" runat="server" Width="100%" OnItemCommand="DataList1_ItemCommand" OnItemDataBound="DataList1_ItemDataBound">
                <HeaderTemplate>
                    <table width="100%"><tr><th>Người gửi</th><th>Tiêu đề</th><th>Nội dung</th><th>Ngày gửi</th><th>Trạng thái</th><th>Trả lời</th><th>Xóa</th></tr></table>
                </HeaderTemplate>
                <ItemTemplate>
                    <table width="100%"><tr>
                        <td>
                            <asp:HiddenField ID="hdfmalienhe" runat="server" Value='<%# Eval("Malienhe") %>' />
                            <asp:HiddenField ID="hdfmakhachhang" runat="server" Value='<%# Eval("Makhachhang") %>' />
                            <asp:Label ID="lblmakhachhang" runat="server" />
                        </td>
                        <td><%# Eval("Tieude") %></td>
                        <td><%# Eval("Noidung") %></td>
                        <td><%# Getngaydang(Convert.ToDateTime(Eval("Ngaygui"))) %></td>
                        <td><asp:LinkButton ID="lnkTrangthai" runat="server" CommandName="lnkTrangthai" CommandArgument='<%# Eval("Trangthai") %>' Text='<%# Eval("strTrangthai") %>' /></td>
                        <td><asp:LinkButton ID="gui" runat="server" CommandName="gui" CommandArgument='<%# Eval("Malienhe") %>' Text="Trả lời" /></td>
                        <td><asp:LinkButton ID="lnkXoa" runat="server" CommandName="lnkXoa" CommandArgument='<%# Eval("Malienhe") %>' Text="Xóa" OnClientClick="return confirm('Xóa liên hệ này?');" /></td>
                    </tr></table>
                </ItemTemplate>
            </asp:DataList>
            <asp:Panel ID="pnlphantrang" runat="server" CssClass="phantrang" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
