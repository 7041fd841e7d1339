<%@ Page Title="Quản lý hình thức thanh toán" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Quanlyhinhthucthanhtoan.aspx.cs" Inherits="Dratavio.Admin.User_page.Quanlyhinhthucthanhtoan" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Quản lý hình thức thanh toán</h2>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <div id="divcanhbao" runat="server" class="notification attention">Cảnh báo: Dữ liệu chưa hợp lệ.</div>
            <div id="divthongtin" runat="server" class="notification information">Thông tin: Khi đặt hàng, mọi hình thức thanh toán đều được hiển thị, kể cả hình thức không sử dụng.</div>
            <div id="divthanhcong" runat="server" class="notification success"><asp:Label ID="lblthanhcong" runat="server" /></div>
            <div id="divloi" runat="server" class="notification error">Thông báo: Thao tác không thành công.</div>
            <asp:Button ID="bttloaihinhthucthanhtoan" runat="server" Text="Loại hình thức thanh toán" CausesValidation="false" OnClick="bttloaihinhthucthanhtoan_Click" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:DataList ID="DataList1" runat="server" Width="100%" OnItemCommand="DataList1_ItemCommand" OnItemDataBound="DataList1_ItemDataBound">
                <HeaderTemplate>
                    <table width="100%"><tr><th>Tên hình thức</th><th>Loại</th><th>Thứ tự</th><th>Mô tả</th><th>Trạng thái</th><th>Sửa</th><th>Xóa</th></tr></table>
                </HeaderTemplate>
                <ItemTemplate>
                    <table width="100%"><tr>
                        <td><asp:HiddenField ID="hdfmahinhthucthanhtoan" runat="server" Value='<%# Eval("Mahinhthucthanhtoan") %>' /><%# Eval("Tenhinhthucthanhtoan") %></td>
                        <td><asp:HiddenField ID="hdfml" runat="server" Value='<%# Eval("Maloaihinhthucthanhtoan") %>' /><asp:Label ID="lblml" runat="server" /></td>
                        <td><%# Eval("Thutu") %></td>
                        <td><%# Eval("Mota") %></td>
                        <td><asp:LinkButton ID="trangthai" runat="server" CausesValidation="false" CommandName="trangthai" CommandArgument='<%# Eval("Trangthai") %>' Text='<%# Eval("strTrangthai") %>' /></td>
                        <td><asp:LinkButton ID="sua" runat="server" CausesValidation="false" CommandName="sua" CommandArgument='<%# Eval("Mahinhthucthanhtoan") %>' Text="Sửa" /></td>
                        <td><asp:LinkButton ID="xoa" runat="server" CausesValidation="false" CommandName="xoa" CommandArgument='<%# Eval("Mahinhthucthanhtoan") %>' Text="Xóa" OnClientClick="return confirm('Xóa hình thức thanh toán này?');" /></td>
                    </tr></table>
                </ItemTemplate>
            </asp:DataList>
            <asp:Panel ID="pnlthem" runat="server">
                <asp:Button ID="bttthem" runat="server" Text="Thêm mới" CausesValidation="false" OnClick="bttthem_Click" />
            </asp:Panel>
            <asp:Panel ID="pnlluu" runat="server">
                <h3>Thêm hình thức thanh toán</h3>
                <p>Tên hình thức:<br />
                    <asp:TextBox ID="txttenluu" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txttenluu" ValidationGroup="luu" ErrorMessage="Bạn chưa nhập tên" Display="Dynamic" />
                </p>
                <p>Loại hình thức:<br /><asp:DropDownList ID="drdloailuu" runat="server" /></p>
                <p>Trạng thái:<br />
                    <asp:DropDownList ID="drdtrangthailuu" runat="server">
                        <asp:ListItem Value="1" Text="Sử dụng" />
                        <asp:ListItem Value="0" Text="Không sử dụng" />
                    </asp:DropDownList>
                </p>
                <p>Thứ tự:<br /><asp:TextBox ID="txtthutuluu" runat="server" Text="1" /></p>
                <p>Mô tả:<br /><CKEditor:CKEditorControl ID="txtmota" runat="server" /></p>
                <asp:Button ID="bttluu" runat="server" Text="Lưu" ValidationGroup="luu" OnClick="bttluu_Click" />
                <asp:Button ID="btthuy" runat="server" Text="Hủy" CausesValidation="false" OnClick="btthuy_Click" />
            </asp:Panel>
            <asp:Panel ID="pnlsua" runat="server">
                <h3>Sửa hình thức thanh toán</h3>
                <p>Tên hình thức:<br />
                    <asp:TextBox ID="txttensua" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txttensua" ValidationGroup="sua" ErrorMessage="Bạn chưa nhập tên" Display="Dynamic" />
                </p>
                <p>Loại hình thức:<br /><asp:DropDownList ID="drdloaisua" runat="server" /></p>
                <p>Trạng thái:<br />
                    <asp:DropDownList ID="drdtrangthaisua" runat="server">
                        <asp:ListItem Value="1" Text="Sử dụng" />
                        <asp:ListItem Value="0" Text="Không sử dụng" />
                    </asp:DropDownList>
                </p>
                <p>Thứ tự:<br /><asp:TextBox ID="txtthutusua" runat="server" /></p>
                <p>Mô tả:<br /><CKEditor:CKEditorControl ID="txtmotasua" runat="server" /></p>
                <asp:Button ID="bttsua" runat="server" Text="Cập nhật" ValidationGroup="sua" OnClick="bttsua_Click" />
                <asp:Button ID="btthuysua" runat="server" Text="Hủy" CausesValidation="false" OnClick="btthuy_Click" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
