<%@ Page Title="Quản lý danh mục" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Quanlydanhmuc.aspx.cs" Inherits="Dratavio.Admin.User_page.Quanlydanhmuc" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script type="text/javascript">
        function Changestatus(id) { var a = document.getElementById(id); if (a) a.innerHTML = 'Đang cập nhật...'; }
    </script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Quản lý danh mục</h2>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div id="divthanhcong" runat="server" class="notification success"><asp:Literal ID="lblthanhcong" runat="server" /></div>
            <div id="divloi" runat="server" class="notification error">Thông báo: Bạn không có quyền xóa danh mục.</div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <asp:Button ID="Button1" runat="server" Text="Thêm danh mục" OnClick="bttthem_Click" />
            <asp:Button ID="bttcapnhat" runat="server" Text="Cập nhật" OnClick="bttcapnhat_Click" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel3" runat="server">
        <ContentTemplate>
            <asp:RadioButtonList ID="rdoloaidanhmuc" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" OnSelectedIndexChanged="rdoloaidanhmuc_SelectedIndexChanged" />
            <asp:DataList ID="DataList1" runat="server" Width="100%" OnItemDataBound="DataList1_ItemDataBound" OnItemCommand="DataList1_ItemCommand">
                <HeaderTemplate>
                    <table width="100%"><tr><th>Tên danh mục</th><th>Đường dẫn</th><th>Thứ tự</th><th>Trạng thái</th><th>Sửa</th><th>Vị trí</th><th>Xóa</th></tr></table>
                </HeaderTemplate>
                <ItemTemplate>
                    <table width="100%"><tr>
                        <td>
                            <asp:HiddenField ID="hdfmadanhmuc" runat="server" Value='<%# Eval("Madanhmuc") %>' />
                            <asp:HiddenField ID="HiddenParentID" runat="server" Value='<%# Eval("ParentID") %>' />
                            <asp:HiddenField ID="hdfkhoa" runat="server" Value='<%# Eval("Khoa") %>' />
                            <asp:HiddenField ID="hdfmaloaidanhmuc" runat="server" Value='<%# Eval("Maloaidanhmuc") %>' />
                            <asp:HiddenField ID="HiddenFieldTrangthai" runat="server" Value='<%# Eval("Trangthai") %>' />
                            <asp:Label ID="lbltendanhmuc" runat="server" Text='<%# Eval("Tendanhmuc") %>' />
                        </td>
                        <td><asp:DropDownList ID="drdurl" runat="server" /></td>
                        <td><asp:TextBox ID="txtthutu" runat="server" Width="40px" Visible="false" Text='<%# Eval("Thutu") %>' /></td>
                        <td><asp:LinkButton ID="lnkTrangthai" runat="server" CommandName="lnkTrangthai" CommandArgument='<%# Eval("Madanhmuc") %>' Text='<%# Eval("Strtrangthai") %>' /></td>
                        <td><a href='<%# Geturlfix(Eval("Madanhmuc").ToString()) %>'>Sửa</a></td>
                        <td><a href='<%# language + "/" + Eval("Madanhmuc") + "/Thietlapdanhmuctrang" %>'>Vị trí</a></td>
                        <td><asp:LinkButton ID="lnkXoa" runat="server" CommandName="lnkXoa" CommandArgument='<%# Eval("Madanhmuc") %>' Text="Xóa" OnClientClick="return confirm('Xóa danh mục này?');" /></td>
                    </tr></table>
                </ItemTemplate>
            </asp:DataList>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel4" runat="server">
        <ContentTemplate>
            <asp:Button ID="Button3" runat="server" Text="Thêm danh mục" OnClick="bttthem_Click" />
            <asp:Button ID="Button2" runat="server" Text="Cập nhật" OnClick="bttcapnhat_Click" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
