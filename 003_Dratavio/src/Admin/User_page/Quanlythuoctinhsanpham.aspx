<%@ Page Title="Quản lý thuộc tính sản phẩm" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Quanlythuoctinhsanpham.aspx.cs" Inherits="Dratavio.Admin.User_page.Quanlythuoctinhsanpham" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Quản lý thuộc tính sản phẩm</h2>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <div id="divcanhbao" runat="server" class="notification attention">Cảnh báo.</div>
            <div id="divthongtin" runat="server" class="notification information">Thông tin.</div>
            <div id="divthanhcong" runat="server" class="notification success"><asp:Label ID="lblthanhcong" runat="server" /></div>
            <div id="divloi" runat="server" class="notification error">Thông báo: Có lỗi xảy ra.</div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <p><asp:Button ID="bttloaithuoctinh" runat="server" CausesValidation="false" Text="Quản lý loại thuộc tính" OnClick="bttloaithuoctinh_Click" /></p>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <p>Loại thuộc tính: <asp:DropDownList ID="drdloaithuoctinh" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drdloaithuoctinh_SelectedIndexChanged" /></p>
            <asp:DataList ID="DataList1" runat="server" Width="100%" OnItemCommand="DataList1_ItemCommand">
                <HeaderTemplate>
                    <table width="100%"><tr><th>Tên thuộc tính</th><th>Trạng thái</th><th>Sửa</th><th>Xóa</th></tr></table>
                </HeaderTemplate>
                <ItemTemplate>
                    <table width="100%"><tr>
                        <td class="tenthuoctinh"><asp:HiddenField ID="hdfmathuoctinh" runat="server" Value='<%# Eval("Mathuoctinhsanpham") %>' /><%# Eval("Tenthuoctinh") %></td>
                        <td><asp:LinkButton ID="lbttrangthai" runat="server" CausesValidation="false" CommandName="trangthai" CommandArgument='<%# Eval("Trangthai") %>' Text='<%# Eval("Trangthai").ToString() == "1" ? "Sử dụng" : "Không sử dụng" %>' /></td>
                        <td><asp:LinkButton ID="lbtsua" runat="server" CausesValidation="false" CommandName="sua" CommandArgument='<%# Eval("Mathuoctinhsanpham") %>' Text="Sửa" /></td>
                        <td><asp:LinkButton ID="lbtxoa" runat="server" CausesValidation="false" CommandName="xoa" CommandArgument='<%# Eval("Mathuoctinhsanpham") %>' Text="Xóa" OnClientClick="return confirm('Xóa thuộc tính này?');" /></td>
                    </tr></table>
                </ItemTemplate>
            </asp:DataList>
            <asp:Panel ID="pnlthem" runat="server">
                <asp:Button ID="bttthem" runat="server" CausesValidation="false" Text="Thêm thuộc tính" OnClick="bttthem_Click" />
            </asp:Panel>
            <asp:Panel ID="pnlluu" runat="server">
                <p>
                    <label>Tên thuộc tính</label><br />
                    <asp:TextBox ID="txttenluu" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txttenluu" ValidationGroup="luu" ErrorMessage="Bạn chưa nhập tên" Display="Dynamic" />
                </p>
                <p>
                    <label>Loại thuộc tính</label><br />
                    <asp:DropDownList ID="drdloailuu" runat="server" />
                </p>
                <p>
                    <label>Trạng thái</label><br />
                    <asp:DropDownList ID="drdtrangthailuu" runat="server">
                        <asp:ListItem Value="1" Text="Sử dụng" />
                        <asp:ListItem Value="0" Text="Không sử dụng" />
                    </asp:DropDownList>
                </p>
                <asp:Button ID="bttluu" runat="server" ValidationGroup="luu" Text="Lưu" OnClick="bttluu_Click" />
                <asp:Button ID="btthuy" runat="server" CausesValidation="false" Text="Hủy" OnClick="btthuy_Click" />
            </asp:Panel>
            <asp:Panel ID="pnlsua" runat="server">
                <p>
                    <label>Tên thuộc tính</label><br />
                    <asp:TextBox ID="txttensua" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txttensua" ValidationGroup="sua" ErrorMessage="Bạn chưa nhập tên" Display="Dynamic" />
                </p>
                <p>
                    <asp:CheckBox ID="ckbapdungsua" runat="server" Text="Đổi tên cho mọi sản phẩm có thuộc tính này" />
                </p>
                <p>
                    <label>Loại thuộc tính</label><br />
                    <asp:DropDownList ID="drdloaisua" runat="server" />
                </p>
                <p>
                    <label>Trạng thái</label><br />
                    <asp:DropDownList ID="drdtrangthaisua" runat="server">
                        <asp:ListItem Value="1" Text="Sử dụng" />
                        <asp:ListItem Value="0" Text="Không sử dụng" />
                    </asp:DropDownList>
                </p>
                <asp:Button ID="bttsua" runat="server" ValidationGroup="sua" Text="Cập nhật" OnClick="bttsua_Click" />
                <asp:Button ID="btthuysua" runat="server" CausesValidation="false" Text="Hủy" OnClick="btthuy_Click" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
