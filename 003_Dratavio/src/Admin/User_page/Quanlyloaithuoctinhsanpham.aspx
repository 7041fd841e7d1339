<%@ Page Title="Quản lý loại thuộc tính sản phẩm" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Quanlyloaithuoctinhsanpham.aspx.cs" Inherits="Dratavio.Admin.User_page.Quanlyloaithuoctinhsanpham" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Quản lý loại thuộc tính sản phẩm</h2>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <div id="divcanhbao" runat="server" class="notification attention">Cảnh báo.</div>
            <div id="divthongtin" runat="server" class="notification information">Thông tin.</div>
            <div id="divthanhcong" runat="server" class="notification success"><asp:Label ID="lblthanhcong" runat="server" /></div>
            <div id="divloi" runat="server" class="notification error">Thông báo: Có lỗi xảy ra.</div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:DataList ID="DataList1" runat="server" Width="100%" OnItemCommand="DataList1_ItemCommand">
                <HeaderTemplate>
                    <table width="100%"><tr><th>Tên loại thuộc tính</th><th>Thứ tự</th><th>Trạng thái</th><th>Sửa</th></tr></table>
                </HeaderTemplate>
                <ItemTemplate>
                    <table width="100%"><tr>
                        <td class="tenloai"><asp:HiddenField ID="hdfmaloaithuoctinh" runat="server" Value='<%# Eval("Maloaithuoctinh") %>' /><%# Eval("Tenloaithuoctinh") %></td>
                        <td><%# Eval("Thutu") %></td>
                        <td><asp:LinkButton ID="lbttrangthai" runat="server" CausesValidation="false" CommandName="trangthai" CommandArgument='<%# Eval("Trangthai") %>' Text='<%# Eval("strTrangthai") %>' /></td>
                        <td><asp:LinkButton ID="lbtsua" runat="server" CausesValidation="false" CommandName="sua" CommandArgument='<%# Eval("Maloaithuoctinh") %>' Text="Sửa" /></td>
                    </tr></table>
                </ItemTemplate>
            </asp:DataList>
            <asp:Panel ID="pnlthem" runat="server">
                <asp:Button ID="bttthem" runat="server" CausesValidation="false" Text="Thêm loại thuộc tính" OnClick="bttthem_Click" />
            </asp:Panel>
            <asp:Panel ID="pnlluu" runat="server">
                <p>
                    <label>Tên loại thuộc tính</label><br />
                    <asp:TextBox ID="txttenluu" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txttenluu" ValidationGroup="luu" ErrorMessage="Bạn chưa nhập tên" Display="Dynamic" />
                </p>
                <p>
                    <label>Trạng thái</label><br />
                    <asp:DropDownList ID="drdtrangthailuu" runat="server">
                        <asp:ListItem Value="1" Text="Sử dụng" />
                        <asp:ListItem Value="0" Text="Không sử dụng" />
                    </asp:DropDownList>
                </p>
                <p>
                    <label>Thứ tự</label><br />
                    <asp:TextBox ID="txtthutuluu" runat="server" />
                </p>
                <asp:Button ID="bttluu" runat="server" ValidationGroup="luu" Text="Lưu" OnClick="bttluu_Click" />
                <asp:Button ID="btthuy" runat="server" CausesValidation="false" Text="Hủy" OnClick="btthuy_Click" />
            </asp:Panel>
            <asp:Panel ID="pnlsua" runat="server">
                <p>
                    <label>Tên loại thuộc tính</label><br />
                    <asp:TextBox ID="txttensua" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txttensua" ValidationGroup="sua" ErrorMessage="Bạn chưa nhập tên" Display="Dynamic" />
                </p>
                <p>
                    <label>Trạng thái</label><br />
                    <asp:DropDownList ID="drdtrangthaisua" runat="server">
                        <asp:ListItem Value="1" Text="Sử dụng" />
                        <asp:ListItem Value="0" Text="Không sử dụng" />
                    </asp:DropDownList>
                </p>
                <p>
                    <label>Thứ tự</label><br />
                    <asp:TextBox ID="txtthutusua" runat="server" />
                </p>
                <asp:Button ID="bttsua" runat="server" ValidationGroup="sua" Text="Cập nhật" OnClick="bttsua_Click" />
                <asp:Button ID="btthuysua" runat="server" CausesValidation="false" Text="Hủy" OnClick="btthuy_Click" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
