<%@ Page Title="Thiết lập vị trí của danh mục" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Thietlapdanhmuctrang.aspx.cs" Inherits="Dratavio.Admin.User_page.Thietlapdanhmuctrang" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <div id="divthanhcong" runat="server" class="notification success"><asp:Label ID="lblthanhcong" runat="server" /></div>
            <div id="divloi" runat="server" class="notification error">Thông báo: Thao tác không thành công.</div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <h2>Vị trí của danh mục: <asp:Literal ID="ltrdanhmuc" runat="server" /></h2>
            <asp:DataList ID="DataList1" runat="server" Width="100%" OnItemCommand="DataList1_ItemCommand" OnItemDataBound="DataList1_ItemDataBound">
                <HeaderTemplate>
                    <table width="100%"><tr><th>Trang</th><th>Vị trí</th><th>Kiểu hiển thị</th><th>Xóa</th></tr></table>
                </HeaderTemplate>
                <ItemTemplate>
                    <table width="100%"><tr>
                        <td>
                            <asp:HiddenField ID="hdfmavitri" runat="server" Value='<%# Eval("Mavitri") %>' />
                            <asp:HiddenField ID="hdfmakieuhienthi" runat="server" Value='<%# Eval("Makieuhienthi") %>' />
                            <asp:Literal ID="ltrtentrang" runat="server" />
                        </td>
                        <td><asp:Literal ID="ltrtenvitri" runat="server" /></td>
                        <td><asp:Literal ID="ltrtenkieuhienthi" runat="server" /></td>
                        <td><asp:LinkButton ID="lbtxoa" runat="server" CommandName="xoa" CommandArgument='<%# Eval("Madanhmuc_vitri") %>' Text="Xóa" OnClientClick="return confirm('Xóa vị trí này?');" /></td>
                    </tr></table>
                </ItemTemplate>
            </asp:DataList>
            <asp:Panel ID="pnlthem" runat="server">
                <asp:Button ID="bttthem" runat="server" Text="Thêm vị trí" OnClick="bttthem_Click" />
            </asp:Panel>
            <asp:Panel ID="pnlluu" runat="server">
                <p>Trang:<br />
                    <asp:DropDownList ID="drdtentrang" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drdtentrang_SelectedIndexChanged" />
                </p>
                <p>Vị trí:<br />
                    <asp:DropDownList ID="drdvitri" runat="server" />
                </p>
                <p>Kiểu hiển thị:<br />
                    <asp:DropDownList ID="drdkieuhienthi" runat="server" />
                </p>
                <asp:Button ID="bttluu" runat="server" Text="Lưu" OnClick="bttluu_Click" />
                <asp:Button ID="btthuy" runat="server" Text="Hủy" OnClick="btthuy_Click" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
