<%@ Page Title="Thêm danh mục" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Themdanhmuc.aspx.cs" Inherits="Dratavio.Admin.User_page.Themdanhmuc" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Thêm danh mục</h2>
    <div id="divthanhcong" runat="server" class="notification success">Thông báo: Thêm danh mục thành công.</div>
    <div id="divloi" runat="server" class="notification error">Thông báo: Thêm danh mục không thành công (hãy chọn danh mục cha).</div>
    <p>
        <asp:Button ID="Button1" runat="server" Text="Lưu" OnClick="bttthem_Click" />
        <asp:Button ID="Button2" runat="server" Text="Nhập lại" CausesValidation="false" OnClick="bttnhaplai_Click" />
    </p>
    <p>
        <label>Tên danh mục</label><br />
        <input type="text" id="txttendanhmuc" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txttendanhmuc" ErrorMessage="Bạn chưa nhập tên danh mục" Display="Dynamic" />
    </p>
    <p>
        <label>Loại danh mục</label><br />
        <asp:DropDownList ID="drdloaidanhmuc" runat="server" />
    </p>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <p>
                <label>Danh mục cha:</label>
                <asp:Label ID="lblparentid" runat="server" Font-Bold="true" />
                <asp:HiddenField ID="hdfparentid" runat="server" />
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
        <label>Mô tả</label><br />
        <CKEditor:CKEditorControl ID="txtMota" runat="server" />
    </p>
    <p>
        <label>Từ khóa</label><br />
        <input type="text" id="txttukhoa" runat="server" />
    </p>
    <p>
        <label>Description</label><br />
        <input type="text" id="txtdescription" runat="server" />
    </p>
    <p>
        <label>Ký hiệu (để trống: tạo từ tên)</label><br />
        <asp:TextBox ID="txtkyhieu" runat="server" />
    </p>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <p>
                <label>Đường dẫn</label><br />
                <asp:DropDownList ID="drdurl" runat="server" />
                <asp:LinkButton ID="lbtduongdanmoi" runat="server" CausesValidation="false" Text="Đường dẫn mới" OnClick="lbtduongdanmoi_Click" />
            </p>
            <div id="divduongdanmoi" runat="server">
                <label>Đường dẫn mới</label><br />
                <input type="text" id="txturl" runat="server" />
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <p>
        <label>Ảnh</label><br />
        <asp:FileUpload ID="fileAnh" runat="server" />
    </p>
    <p>
        <label>Icon</label><br />
        <asp:FileUpload ID="fulicon" runat="server" />
    </p>
    <p>
        <asp:CheckBox ID="ckbhinhthuc" runat="server" Text="Hình thức" />
    </p>
    <p>
        <label>Thứ tự</label><br />
        <input type="text" id="txtthutu" runat="server" value="0" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtthutu" ErrorMessage="Bạn chưa nhập thứ tự" Display="Dynamic" />
    </p>
    <p>
        <label>Trạng thái</label><br />
        <asp:DropDownList ID="drdtrangthai" runat="server">
            <asp:ListItem Value="1" Text="Sử dụng" />
            <asp:ListItem Value="0" Text="Không sử dụng" />
        </asp:DropDownList>
    </p>
    <p>
        <label>Tình trạng</label><br />
        <asp:DropDownList ID="drdtinhtrang" runat="server">
            <asp:ListItem Value="0" Text="Mở" />
            <asp:ListItem Value="1" Text="Khóa" />
        </asp:DropDownList>
    </p>
    <p>
        <asp:Button ID="bttthem" runat="server" Text="Lưu" OnClick="bttthem_Click" />
        <asp:Button ID="bttnhaplai" runat="server" Text="Nhập lại" CausesValidation="false" OnClick="bttnhaplai_Click" />
    </p>
</asp:Content>
