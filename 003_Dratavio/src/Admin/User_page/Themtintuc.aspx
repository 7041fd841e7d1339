<%@ Page Title="Thêm tin tức" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Themtintuc.aspx.cs" Inherits="Dratavio.Admin.User_page.Themtintuc" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Thêm tin tức</h2>
    <div id="divcanhbao" runat="server" class="notification attention">Cảnh báo: Thêm tin tức không thành công.</div>
    <div id="divthongtin" runat="server" class="notification information">Thông tin: Hãy chọn ít nhất một danh mục.</div>
    <div id="divthanhcong" runat="server" class="notification success">Thông báo: Thêm tin tức thành công.</div>
    <div id="divloi" runat="server" class="notification error">Thông báo: Bạn chưa chọn danh mục cho tin tức.</div>
    <p><asp:Button ID="Button1" runat="server" Text="Lưu" OnClick="btnInsert_Click" /></p>
    <p>
        <label>Tiêu đề</label><br />
        <asp:TextBox ID="txttieude" runat="server" Width="500px" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txttieude" ErrorMessage="Bạn chưa nhập tiêu đề" Display="Dynamic" />
    </p>
    <p>
        <label>Tóm tắt</label><br />
        <CKEditor:CKEditorControl ID="txtmota" runat="server" />
    </p>
    <p>
        <label>Nội dung</label><br />
        <CKEditor:CKEditorControl ID="txtchitiet" runat="server" />
    </p>
    <p>
        <label>Ảnh</label><br />
        <asp:FileUpload ID="fileAnh" runat="server" />
    </p>
    <p>
        <label>Danh mục</label> <asp:Label ID="lblparentid" runat="server" /><asp:HiddenField ID="hdfparentid" runat="server" />
    </p>
    <ul class="cay-danh-muc">
        <asp:Repeater ID="rptdanhmuccha" runat="server" OnItemDataBound="rptdanhmuccha_ItemDataBound" OnItemCommand="rptdanhmuccha_ItemCommand">
            <ItemTemplate>
                <li>
                    <asp:HiddenField ID="hdfdanhmuccon" runat="server" Value='<%# Eval("Madanhmuc") %>' />
                    <asp:CheckBox ID="ckbdanhmuccha" runat="server" Text='<%# Eval("Tendanhmuc") %>' />
                    <ul id="listdmcon" runat="server">
                        <asp:Repeater ID="rptdanhmuccon" runat="server" OnItemDataBound="rptdanhmucchau_ItemDataBound">
                            <ItemTemplate>
                                <li>
                                    <asp:HiddenField ID="hdfdanhmuccon" runat="server" Value='<%# Eval("Madanhmuc") %>' />
                                    <asp:CheckBox ID="ckbdanhmuccha" runat="server" Text='<%# Eval("Tendanhmuc") %>' />
                                    <ul id="listdmcon" runat="server">
                                        <asp:Repeater ID="rptdanhmucchau" runat="server" OnItemDataBound="rptdanhmucchau_ItemDataBound">
                                            <ItemTemplate>
                                                <li>
                                                    <asp:HiddenField ID="hdfdanhmuccon" runat="server" Value='<%# Eval("Madanhmuc") %>' />
                                                    <asp:CheckBox ID="ckbdanhmuccha" runat="server" Text='<%# Eval("Tendanhmuc") %>' />
                                                    <ul id="listdmcon" runat="server">
                                                        <asp:Repeater ID="rptdanhmucchau" runat="server">
                                                            <ItemTemplate>
                                                                <li>
                                                                    <asp:HiddenField ID="hdfdanhmuccon" runat="server" Value='<%# Eval("Madanhmuc") %>' />
                                                                    <asp:CheckBox ID="ckbdanhmuccha" runat="server" Text='<%# Eval("Tendanhmuc") %>' />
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
                </li>
            </ItemTemplate>
        </asp:Repeater>
    </ul>
    <p>
        <label>Tác giả</label><br />
        <asp:TextBox ID="txttacgia" runat="server" />
    </p>
    <p>
        <label>Ngày đăng tin (dd-MM-yyyy)</label><br />
        <asp:TextBox ID="txtngaydangtin" runat="server" />
    </p>
    <p>
        <label>Nguồn</label><br />
        <asp:TextBox ID="txtnguon" runat="server" />
    </p>
    <p>
        <label>Trạng thái</label><br />
        <asp:DropDownList ID="cboTrangthai" runat="server">
            <asp:ListItem Value="1" Text="Hiển thị" />
            <asp:ListItem Value="0" Text="Ẩn" />
        </asp:DropDownList>
    </p>
    <p>
        <label>Từ khóa</label><br />
        <asp:TextBox ID="txttukhoa" runat="server" Width="500px" />
    </p>
    <p>
        <label>Description</label><br />
        <asp:TextBox ID="txtdescription" runat="server" Width="500px" />
    </p>
    <p>
        <label>Tag (cách nhau bởi dấu phẩy)</label><br />
        <asp:TextBox ID="txttag" runat="server" Width="500px" />
    </p>
    <p>
        <asp:Button ID="btnInsert" runat="server" Text="Lưu" OnClick="btnInsert_Click" />
        <asp:Label ID="lblResult" runat="server" />
    </p>
</asp:Content>
