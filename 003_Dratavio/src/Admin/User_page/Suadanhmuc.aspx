<%@ Page Title="Sửa danh mục" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Suadanhmuc.aspx.cs" Inherits="Dratavio.Admin.User_page.Suadanhmuc" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Sửa danh mục</h2>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div id="divthanhcong" runat="server" class="notification success">Thông báo: Cập nhật danh mục thành công.</div>
            <div id="divloi" runat="server" class="notification error">Thông báo: Cập nhật danh mục không thành công.</div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <p>
        <label>Tên danh mục</label><br />
        <input type="text" id="txttendanhmuc" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txttendanhmuc" ErrorMessage="Bạn chưa nhập tên danh mục" Display="Dynamic" />
    </p>
    <p>
        <label>Loại danh mục</label><br />
        <asp:DropDownList ID="drdloaidanhmuc" runat="server" />
    </p>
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
        <label>Ký hiệu</label><br />
        <asp:TextBox ID="txtkyhieu" runat="server" />
    </p>
    <p>
        <label>Đường dẫn cũ:</label> <asp:Literal ID="ltrduongdancu" runat="server" Mode="Encode" /><br />
        <label>Chọn đường dẫn</label><br />
        <asp:DropDownList ID="drdurl" runat="server" /><br />
        <label>hoặc nhập đường dẫn mới</label><br />
        <input type="text" id="txturl" runat="server" />
    </p>
    <p>
        <label>Ảnh</label><br />
        <asp:Image ID="imganhcu" runat="server" Width="100px" />
        <asp:Label ID="lblanhcu" runat="server" /><br />
        <asp:FileUpload ID="fileAnh" runat="server" />
    </p>
    <p>
        <label>Icon</label><br />
        <asp:Image ID="imgicon" runat="server" />
        <asp:Label ID="lblicon" runat="server" /><br />
        <asp:FileUpload ID="fulicon" runat="server" />
    </p>
    <p>
        <asp:CheckBox ID="ckbhinhthuc" runat="server" Text="Hình thức" />
    </p>
    <p>
        <label>Thứ tự</label><br />
        <input type="text" id="txtthutu" runat="server" />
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
        <asp:Button ID="Button1" runat="server" Text="Lưu" OnClick="bttthem_Click" />
    </p>
</asp:Content>
