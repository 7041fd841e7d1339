<%@ Page Title="Tích hợp module" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Tichhopmodule.aspx.cs" Inherits="Dratavio.Admin.User_page.Tichhopmodule" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Tích hợp module</h2>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <div id="divthanhcong" runat="server" class="notification success"><asp:Label ID="lblthanhcong" runat="server" /></div>
            <div id="divloi" runat="server" class="notification error">Thông báo: Thao tác không thành công.</div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:DataList ID="DataList1" runat="server" Width="100%" OnItemCommand="DataList1_ItemCommand" OnItemDataBound="DataList1_ItemDataBound">
                <HeaderTemplate>
                    <table width="100%"><tr><th>Tên module</th><th>Tích hợp</th><th>Sửa</th></tr></table>
                </HeaderTemplate>
                <ItemTemplate>
                    <table width="100%"><tr>
                        <td><asp:HiddenField ID="hdfmakieuhienthi" runat="server" Value='<%# Eval("Mamodule") %>' /><%# Eval("Tenmodule") %></td>
                        <td><asp:ImageButton ID="imbtichhop" runat="server" CausesValidation="false" CommandName="tichhop" CommandArgument='<%# Eval("Trangthai") %>' AlternateText='<%# Eval("Trangthai").ToString() == "0" ? "Tắt" : "Bật" %>' /></td>
                        <td><asp:LinkButton ID="lbtsua" runat="server" CausesValidation="false" CommandName="sua" CommandArgument='<%# Eval("Mamodule") %>' Text="Sửa" /></td>
                    </tr></table>
                </ItemTemplate>
            </asp:DataList>
            <asp:Panel ID="pnlthem" runat="server">
                <asp:Button ID="bttthem" runat="server" Text="Thêm module" CausesValidation="false" OnClick="bttthem_Click" />
            </asp:Panel>
            <asp:Panel ID="pnlluu" runat="server">
                <h3>Thêm module</h3>
                <p>Tên module:<br />
                    <asp:TextBox ID="txttenluu" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txttenluu" ValidationGroup="luu" ErrorMessage="Bạn chưa nhập tên module" Display="Dynamic" />
                </p>
                <asp:Button ID="bttluu" runat="server" Text="Lưu" ValidationGroup="luu" OnClick="bttluu_Click" />
                <asp:Button ID="btthuy" runat="server" Text="Hủy" CausesValidation="false" OnClick="btthuy_Click" />
            </asp:Panel>
            <asp:Panel ID="pnlsua" runat="server">
                <h3>Sửa module</h3>
                <p>Tên module:<br />
                    <asp:TextBox ID="txttensua" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txttensua" ValidationGroup="sua" ErrorMessage="Bạn chưa nhập tên module" Display="Dynamic" />
                </p>
                <asp:Button ID="bttsua" runat="server" Text="Cập nhật" ValidationGroup="sua" OnClick="bttsua_Click" />
                <asp:Button ID="btthuysua" runat="server" Text="Hủy" CausesValidation="false" OnClick="btthuy_Click" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
