<%@ Page Title="Quản lý vị trí danh mục" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Quanlydanhmucvitri.aspx.cs" Inherits="Dratavio.Admin.User_page.Quanlydanhmucvitri" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Quản lý vị trí danh mục</h2>
    <div id="divcanhbao" runat="server" class="notification attention">Cảnh báo.</div>
    <div id="divthongtin" runat="server" class="notification information">Thông tin.</div>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div id="divthanhcong" runat="server" class="notification success"><asp:Label ID="lblthanhcong" runat="server" /></div>
            <div id="divloi" runat="server" class="notification error">Thông báo: Cập nhật không thành công.</div>
            <asp:TextBox ID="TextBox1" runat="server" Visible="false" />
            <p>
                <asp:Button ID="Button1" runat="server" Text="Thêm vị trí danh mục" OnClick="bttthem_Click" />
                Trang:
                <asp:DropDownList ID="drdthietlap" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drdthietlap_SelectedIndexChanged" />
                Vị trí:
                <asp:DropDownList ID="drdvitri" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drdvitri_SelectedIndexChanged" />
            </p>
            <asp:DataList ID="DataList1" runat="server" Width="100%" OnItemCommand="DataList1_ItemCommand" OnItemDataBound="DataList1_ItemDataBound">
                <HeaderTemplate>
                    <table width="100%"><tr><th>Chọn</th><th>Danh mục</th><th>Vị trí</th><th>Kiểu hiển thị</th><th>Số bản ghi</th><th>Thứ tự</th><th>Cao</th><th>Rộng</th><th>Trạng thái</th><th>Xóa</th></tr></table>
                </HeaderTemplate>
                <ItemTemplate>
                    <table width="100%"><tr>
                        <td>
                            <asp:HiddenField ID="HidenMadanhmuc_vitri" runat="server" Value='<%# Eval("Dmvt_madanhmuc_vitri") %>' />
                            <asp:HiddenField ID="HiddenMavitri" runat="server" Value='<%# Eval("Dmvt_mavitri") %>' />
                            <asp:HiddenField ID="HiddenMakieuhienthi" runat="server" Value='<%# Eval("Dmvt_makieuhienthi") %>' />
                            <asp:HiddenField ID="HiddenFieldTrangthai" runat="server" Value='<%# Eval("Dmvt_trangthai") %>' />
                            <asp:HiddenField ID="HiddenMadanhmuc" runat="server" Value='<%# Eval("Dm_madanhmuc") %>' />
                            <asp:CheckBox ID="ChkDel1" runat="server" />
                        </td>
                        <td><%# Eval("Dm_tendanhmuc") %></td>
                        <td><asp:DropDownList ID="dtl_cboVitri" runat="server" OnSelectedIndexChanged="myDropdown_SelectedIndexChanged" /></td>
                        <td><asp:DropDownList ID="cboKieuhienthi" runat="server" /></td>
                        <td><asp:TextBox ID="txtSobanghi" runat="server" Width="40px" Text='<%# Eval("Dmvt_sobanghi") %>' /></td>
                        <td><asp:TextBox ID="txtThutu" runat="server" Width="40px" Text='<%# Eval("Dmvt_thutu") %>' /></td>
                        <td><asp:TextBox ID="txtChieucao" runat="server" Width="50px" Text='<%# Eval("Dmvt_chieucao") %>' /></td>
                        <td><asp:TextBox ID="txtChieurong" runat="server" Width="50px" Text='<%# Eval("Dmvt_chieurong") %>' /></td>
                        <td><asp:LinkButton ID="lnkTrangthai" runat="server" CommandName="lnkTrangthai" CommandArgument='<%# Eval("Dmvt_madanhmuc_vitri") %>' Text='<%# Gettrangthai(Eval("Dmvt_trangthai").ToString()) %>' /></td>
                        <td><asp:LinkButton ID="lnkDelete" runat="server" CommandName="lnkDelete" CommandArgument='<%# Eval("Dmvt_madanhmuc_vitri") %>' Text="Xóa" OnClientClick="return confirm('Xóa danh mục khỏi vị trí này?');" /></td>
                    </tr></table>
                </ItemTemplate>
            </asp:DataList>
            <p>
                <asp:LinkButton ID="lnkUpdate" runat="server" OnClick="lnkUpdate_Click">Cập nhật các dòng đã chọn</asp:LinkButton>
                | <asp:LinkButton ID="lnkDelete" runat="server" OnClick="lnkDelete_Click" Visible="false">Xóa</asp:LinkButton>
                <asp:LinkButton ID="lbtlammoi" runat="server" OnClick="lbtlammoi_Click">Làm mới hiển thị</asp:LinkButton>
            </p>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
