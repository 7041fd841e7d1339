<%@ Page Title="Quản lý vận chuyển" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Quanlyvanchuyen.aspx.cs" Inherits="Dratavio.Admin.User_page.Quanlyvanchuyen" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Quản lý vận chuyển</h2>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <div id="divthanhcong" runat="server" class="notification success"><asp:Label ID="lblthanhcong" runat="server" /></div>
            <div id="divloi" runat="server" class="notification error">Thông báo: Thao tác không thành công.</div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:DataList ID="DataList1" runat="server" Width="100%" OnItemCommand="DataList1_ItemCommand">
                <HeaderTemplate>
                    <table width="100%"><tr><th>Tên vận chuyển</th><th>Số tiền</th><th>Ghi chú</th><th>Trạng thái</th><th>Sửa</th><th>Xóa</th></tr></table>
                </HeaderTemplate>
                <ItemTemplate>
                    <table width="100%"><tr>
                        <td><asp:HiddenField ID="hdfmavanchuyen" runat="server" Value='<%# Eval("Mavanchuyen") %>' /><%# Eval("Tenvanchuyen") %></td>
                        <td><%# Eval("Sotien") %></td>
                        <td><%# Eval("Ghichu") %></td>
                        <td><asp:LinkButton ID="trangthai" runat="server" CausesValidation="false" CommandName="trangthai" CommandArgument='<%# Eval("Trangthai") %>' Text='<%# Eval("Trangthai").ToString() == "1" ? "Sử dụng" : "Không sử dụng" %>' /></td>
                        <td><asp:LinkButton ID="sua" runat="server" CausesValidation="false" CommandName="sua" CommandArgument='<%# Eval("Mavanchuyen") %>' Text="Sửa" /></td>
                        <td><asp:LinkButton ID="xoa" runat="server" CausesValidation="false" CommandName="xoa" CommandArgument='<%# Eval("Mavanchuyen") %>' Text="Xóa" OnClientClick="return confirm('Xóa hình thức vận chuyển này?');" /></td>
                    </tr></table>
                </ItemTemplate>
            </asp:DataList>
            <asp:Panel ID="pnlthem" runat="server">
                <asp:Button ID="bttthem" runat="server" Text="Thêm mới" CausesValidation="false" OnClick="bttthem_Click" />
            </asp:Panel>
            <asp:Panel ID="pnlluu" runat="server">
                <h3>Thêm hình thức vận chuyển</h3>
                <p>Tên vận chuyển:<br />
                    <asp:TextBox ID="txttenluu" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txttenluu" ValidationGroup="luu" ErrorMessage="Bạn chưa nhập tên" Display="Dynamic" />
                </p>
                <p>Số tiền:<br />
                    <asp:TextBox ID="txtsotien" runat="server" />
                    <asp:RequiredFieldValidator ID="Requiredn" runat="server" ControlToValidate="txtsotien" ValidationGroup="luu" ErrorMessage="Bạn chưa nhập số tiền" Display="Dynamic" />
                </p>
                <p>Trạng thái:<br />
                    <asp:DropDownList ID="drdtrangthailuu" runat="server">
                        <asp:ListItem Value="1" Text="Sử dụng" />
                        <asp:ListItem Value="0" Text="Không sử dụng" />
                    </asp:DropDownList>
                </p>
                <p>Ghi chú:<br />
                    <CKEditor:CKEditorControl ID="txtghichuluu" runat="server" />
                </p>
                <asp:Button ID="bttluu" runat="server" Text="Lưu" ValidationGroup="luu" OnClick="bttluu_Click" />
                <asp:Button ID="btthuy" runat="server" Text="Hủy" CausesValidation="false" OnClick="btthuy_Click" />
            </asp:Panel>
            <asp:Panel ID="pnlsua" runat="server">
                <h3>Sửa hình thức vận chuyển</h3>
                <p>Tên vận chuyển:<br />
                    <asp:TextBox ID="txttensua" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txttensua" ValidationGroup="sua" ErrorMessage="Bạn chưa nhập tên" Display="Dynamic" />
                </p>
                <p>Số tiền:<br />
                    <asp:TextBox ID="txtsotiensua" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtsotiensua" ValidationGroup="sua" ErrorMessage="Bạn chưa nhập số tiền" Display="Dynamic" />
                </p>
                <p>Trạng thái:<br />
                    <asp:DropDownList ID="drdtrangthaisua" runat="server">
                        <asp:ListItem Value="1" Text="Sử dụng" />
                        <asp:ListItem Value="0" Text="Không sử dụng" />
                    </asp:DropDownList>
                </p>
                <p>Ghi chú:<br />
                    <CKEditor:CKEditorControl ID="txtghichusua" runat="server" />
                </p>
                <asp:Button ID="bttsua" runat="server" Text="Cập nhật" ValidationGroup="sua" OnClick="bttsua_Click" />
                <asp:Button ID="btthuysua" runat="server" Text="Hủy" CausesValidation="false" OnClick="btthuy_Click" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
