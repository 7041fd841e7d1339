<%@ Page Title="Quản lý loại hình thức thanh toán" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Quanlyloaihinhthucthanhtoan.aspx.cs" Inherits="Dratavio.Admin.User_page.Quanlyloaihinhthucthanhtoan" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Quản lý loại hình thức thanh toán</h2>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <div id="divcanhbao" runat="server" class="notification attention">Cảnh báo: Dữ liệu chưa hợp lệ.</div>
            <div id="divthongtin" runat="server" class="notification information">Thông tin: Mỗi hình thức thanh toán thuộc một loại.</div>
            <div id="divthanhcong" runat="server" class="notification success"><asp:Label ID="lblthanhcong" runat="server" /></div>
            <div id="divloi" runat="server" class="notification error">Thông báo: Thao tác không thành công.</div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:DataList ID="DataList1" runat="server" Width="100%" OnItemCommand="DataList1_ItemCommand">
                <HeaderTemplate>
                    <table width="100%"><tr><th>Tên loại</th><th>Trạng thái</th><th>Sửa</th><th>Xóa</th></tr></table>
                </HeaderTemplate>
                <ItemTemplate>
                    <table width="100%"><tr>
                        <td><asp:HiddenField ID="hdfmahoadon" runat="server" Value='<%# Eval("Maloaihinhthucthanhtoan") %>' /><%# Eval("Tenloaihinhthucthanhtoan") %></td>
                        <td><asp:LinkButton ID="trangthai" runat="server" CausesValidation="false" CommandName="trangthai" CommandArgument='<%# Eval("Trangthai") %>' Text='<%# Eval("strTrangthai") %>' /></td>
                        <td><asp:LinkButton ID="sua" runat="server" CausesValidation="false" CommandName="sua" CommandArgument='<%# Eval("Maloaihinhthucthanhtoan") %>' Text="Sửa" /></td>
                        <td><asp:LinkButton ID="xoa" runat="server" CausesValidation="false" CommandName="xoa" CommandArgument='<%# Eval("Maloaihinhthucthanhtoan") %>' Text="Xóa" OnClientClick="return confirm('Xóa loại này?');" /></td>
                    </tr></table>
                </ItemTemplate>
            </asp:DataList>
            <asp:Panel ID="pnlthem" runat="server">
                <asp:Button ID="bttloaihinhthucthanhtoan" runat="server" Text="Thêm mới" CausesValidation="false" OnClick="bttloaihinhthucthanhtoan_Click" />
            </asp:Panel>
            <asp:Panel ID="pnlluu" runat="server">
                <h3>Thêm loại hình thức thanh toán</h3>
                <p>Tên loại:<br />
                    <asp:TextBox ID="txttenloailuu" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txttenloailuu" ValidationGroup="luu" ErrorMessage="Bạn chưa nhập tên" Display="Dynamic" />
                </p>
                <p>Trạng thái:<br />
                    <asp:DropDownList ID="drdloailuu" runat="server">
                        <asp:ListItem Value="1" Text="Sử dụng" />
                        <asp:ListItem Value="0" Text="Không sử dụng" />
                    </asp:DropDownList>
                </p>
                <asp:Button ID="bttluu" runat="server" Text="Lưu" ValidationGroup="luu" OnClick="bttluu_Click" />
                <asp:Button ID="btthuy" runat="server" Text="Hủy" CausesValidation="false" OnClick="btthuy_Click" />
            </asp:Panel>
            <asp:Panel ID="pnlsua" runat="server">
                <h3>Sửa loại hình thức thanh toán</h3>
                <p>Tên loại:<br />
                    <asp:TextBox ID="txtsua" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtsua" ValidationGroup="sua" ErrorMessage="Bạn chưa nhập tên" Display="Dynamic" />
                </p>
                <p>Trạng thái:<br />
                    <asp:DropDownList ID="drdsua" runat="server">
                        <asp:ListItem Value="1" Text="Sử dụng" />
                        <asp:ListItem Value="0" Text="Không sử dụng" />
                    </asp:DropDownList>
                </p>
                <asp:Button ID="bttsua" runat="server" Text="Cập nhật" ValidationGroup="sua" OnClick="bttsua_Click" />
                <asp:Button ID="Button1" runat="server" Text="Hủy" CausesValidation="false" OnClick="btthuy_Click" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
