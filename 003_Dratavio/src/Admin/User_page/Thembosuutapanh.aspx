<%@ Page Title="Thêm bộ sưu tập ảnh" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Thembosuutapanh.aspx.cs" Inherits="Dratavio.Admin.User_page.Thembosuutapanh" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Thêm bộ sưu tập ảnh</h2>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div id="divthanhcong" runat="server" class="notification success">Thông báo: Thêm bộ sưu tập thành công.</div>
            <div id="divloi" runat="server" class="notification error">Thông báo: Thêm bộ sưu tập không thành công (hãy chọn danh mục; ảnh phải là tệp hình).</div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <p><asp:Button ID="Button1" runat="server" Text="Lưu" OnClick="btnInsert_Click" /></p>
    <p>
        <label>Tên bộ sưu tập</label><br />
        <asp:TextBox ID="txtTensuutap" runat="server" Width="400px" />
        <asp:DropDownList ID="cboVitri" runat="server" Visible="false" />
    </p>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <p>
                <label>Danh mục:</label>
                <asp:Label ID="lblparentid" runat="server" Font-Bold="true" />
                <asp:HiddenField ID="hdfparentid" runat="server" />
                <asp:Label ID="lblkiemtra" runat="server" />
            </p>
            <ul class="cay-danh-muc">
                <asp:Repeater ID="rptdanhmuccha" runat="server" OnItemDataBound="rptdanhmuccha_ItemDataBound" OnItemCommand="rptdanhmuccha_ItemCommand">
                    <ItemTemplate>
                        <li>
                            <asp:HiddenField ID="hdfdanhmuccon" runat="server" Value='<%# Eval("Madanhmuc") %>' />
                            <asp:LinkButton ID="lbtdanhmuc" runat="server" CausesValidation="false" CommandName="danhmuc" CommandArgument='<%# Eval("Madanhmuc") %>' Text='<%# Eval("Tendanhmuc") %>' />
                            <ul id="listdmcon" runat="server">
                                <asp:Repeater ID="rptdanhmuccon" runat="server" OnItemDataBound="rptdanhmucchau_ItemDataBound" OnItemCommand="rptdanhmuccha_ItemCommand">
                                    <ItemTemplate>
                                        <li>
                                            <asp:HiddenField ID="hdfdanhmuccon" runat="server" Value='<%# Eval("Madanhmuc") %>' />
                                            <asp:LinkButton ID="lbtdanhmuc" runat="server" CausesValidation="false" CommandName="danhmuc" CommandArgument='<%# Eval("Madanhmuc") %>' Text='<%# Eval("Tendanhmuc") %>' />
                                            <ul id="listdmcon" runat="server">
                                                <asp:Repeater ID="rptdanhmucchau" runat="server" OnItemCommand="rptdanhmuccha_ItemCommand">
                                                    <ItemTemplate>
                                                        <li>
                                                            <asp:HiddenField ID="hdfdanhmuccon" runat="server" Value='<%# Eval("Madanhmuc") %>' />
                                                            <asp:LinkButton ID="lbtdanhmuc" runat="server" CausesValidation="false" CommandName="danhmuc" CommandArgument='<%# Eval("Madanhmuc") %>' Text='<%# Eval("Tendanhmuc") %>' />
                                                        </li>
                                                    </ItemTemplate>
                                                </asp:Repeater>
                                            </ul>
                                        </li>
                                    </ItemTemplate>
                                </asp:Repeater>
                            </ul>
                        </li>
                    </ItemTemplate>
                </asp:Repeater>
            </ul>
        </ContentTemplate>
    </asp:UpdatePanel>
    <p>
        <label>Ảnh đại diện</label><br />
        <asp:FileUpload ID="fileAnh" runat="server" />
    </p>
    <p>
        <label>Mô tả</label><br />
        <CKEditor:CKEditorControl ID="txtMota" runat="server" />
    </p>
    <p>
        <label>Liên kết</label><br />
        <asp:TextBox ID="txtURL" runat="server" Width="400px" />
    </p>
    <p>
        <label>Thứ tự</label><br />
        <asp:TextBox ID="txtThutu" runat="server" Text="0" />
    </p>
    <p>
        <label>Trạng thái</label><br />
        <asp:DropDownList ID="cboTrangthai" runat="server">
            <asp:ListItem Value="1" Text="Sử dụng" />
            <asp:ListItem Value="0" Text="Không sử dụng" />
        </asp:DropDownList>
    </p>
    <p><asp:Button ID="btnInsert" runat="server" Text="Lưu" OnClick="btnInsert_Click" /></p>
</asp:Content>
