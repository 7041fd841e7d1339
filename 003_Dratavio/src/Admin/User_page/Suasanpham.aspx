<%@ Page Title="Sửa sản phẩm" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Suasanpham.aspx.cs" Inherits="Dratavio.Admin.User_page.Suasanpham" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Sửa sản phẩm</h2>
    <div id="divthanhcong" runat="server" class="notification success">Thông báo: Cập nhật sản phẩm thành công.</div>
    <div id="divloi" runat="server" class="notification error">Thông báo: Bạn chưa chọn danh mục cho sản phẩm.</div>
    <p><asp:Button ID="Button1" runat="server" Text="Cập nhật" OnClick="btnInsert_Click" /></p>
    <p>
        <label>Tên sản phẩm</label><br />
        <asp:TextBox ID="txtTensanpham" runat="server" Width="400px" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtTensanpham" ErrorMessage="Bạn chưa nhập tên sản phẩm" Display="Dynamic" />
    </p>
    <p>
        <label>Tóm tắt</label><br />
        <CKEditor:CKEditorControl ID="txtTomtat" runat="server" />
    </p>
    <p>
        <label>Chi tiết</label><br />
        <CKEditor:CKEditorControl ID="txtChitiet" runat="server" />
    </p>
    <p>
        <label>Từ khóa</label><br />
        <asp:TextBox ID="txttukhoa" runat="server" Width="400px" />
    </p>
    <p>
        <label>Ký hiệu</label><br />
        <asp:TextBox ID="txtkyhieu" runat="server" Width="400px" />
    </p>
    <p>
        <label>Ảnh</label><br />
        <asp:Image ID="imganhcu" runat="server" Width="100px" />
        <asp:Label ID="lblanhcu" runat="server" /><br />
        <asp:FileUpload ID="fileAnh" runat="server" />
    </p>
    <p>
        <label>Giá</label><br />
        <asp:TextBox ID="txtGia" runat="server" />
    </p>
    <p>
        <label>Giá cũ:</label> <asp:Label ID="lblgiacu" runat="server" /><br />
        <label>Sửa giá cũ</label><br />
        <asp:TextBox ID="txtsuagiacu" runat="server" />
    </p>
    <p>
        <label>Danh mục</label>
        <asp:Label ID="lblparentid" runat="server" />
        <asp:HiddenField ID="hdfparentid" runat="server" />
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
        <label>Số lượng</label><br />
        <asp:TextBox ID="txtsoluong" runat="server" />
    </p>
    <p>
        <label>Khuyến mãi</label><br />
        <asp:TextBox ID="txtkhuyenmai" runat="server" Width="400px" />
    </p>
    <p>
        <label>File đính kèm</label> <asp:Label ID="lblfilecu" runat="server" /><asp:Label ID="Label1" runat="server" /><br />
        <asp:FileUpload ID="flieDinhkem" runat="server" />
    </p>
    <p>
        <label>Thứ tự</label><br />
        <asp:TextBox ID="txtThutu" runat="server" />
    </p>
    <p>
        <label>Kiểu tiền</label><br />
        <asp:DropDownList ID="cboMakieutien" runat="server" />
    </p>
    <p>
        <label>Trạng thái</label><br />
        <asp:DropDownList ID="cboTrangthai" runat="server">
            <asp:ListItem Value="1" Text="Sử dụng" />
            <asp:ListItem Value="0" Text="Không sử dụng" />
        </asp:DropDownList>
    </p>
    <p>
        <label>Thuế</label><br />
        <asp:TextBox ID="txtThue" runat="server" />
    </p>
    <p>
        <label>Cước vận chuyển</label><br />
        <asp:TextBox ID="txtCuocvanchuen" runat="server" />
    </p>
    <p>
        <label>Điểm thưởng</label><br />
        <asp:TextBox ID="txtdiemthuong" runat="server" />
    </p>
    <h3>Thuộc tính sản phẩm</h3>
    <ul class="tabs">
        <asp:Repeater ID="rptloaithuoctinh" runat="server">
            <ItemTemplate>
                <li><a class='<%# Getdefaulttab(Eval("Maloaithuoctinh").ToString()) %>' href='#tab<%# Eval("Maloaithuoctinh") %>'><%# Eval("Tenloaithuoctinh") %></a></li>
            </ItemTemplate>
        </asp:Repeater>
    </ul>
    <asp:Repeater ID="rptloaithuoctinh2" runat="server" OnItemDataBound="rptloaithuoctinh2_ItemDataBound">
        <ItemTemplate>
            <div class="tab-content" id='tab<%# Eval("Maloaithuoctinh") %>'>
                <h4><%# Eval("Tenloaithuoctinh") %></h4>
                <asp:HiddenField ID="hdfmaloaithuoctinh" runat="server" Value='<%# Eval("Maloaithuoctinh") %>' />
                <asp:Repeater ID="rptthuoctinh" runat="server" OnItemDataBound="rpttt_ItemDataBound" OnItemCommand="rpttt_ItemCommand">
                    <ItemTemplate>
                        <div class="thuoctinh">
                            <asp:HiddenField ID="hdfmathuoctinh" runat="server" Value='<%# Eval("Mathuoctinhsanpham") %>' />
                            <asp:HiddenField ID="hdfmaloaithuoctinh" runat="server" Value='<%# Eval("Maloaithuoctinh") %>' />
                            <asp:HiddenField ID="hdfanh" runat="server" Value='<%# Eval("Anh") %>' />
                            <asp:TextBox ID="txttenthuoctinh" runat="server" Text='<%# Eval("Tenthuoctinh") %>' />
                            <asp:Panel ID="pnl2" runat="server">
                                <CKEditor:CKEditorControl ID="TextBox1" runat="server" Visible="false" Text='<%# Eval("Noidung") %>' />
                            </asp:Panel>
                            <asp:Panel ID="pnl3" runat="server">
                                <asp:TextBox ID="txttext1" runat="server" Text='<%# Eval("Noidung") %>' />
                                <%# Eval("Anh").ToString() != "" ? "<img src='/User/images_upload/" + Eval("Anh") + "' width='60' alt='' />" : "" %>
                                <asp:FileUpload ID="FileUpload1" runat="server" />
                            </asp:Panel>
                            <asp:LinkButton ID="lbtxoa" runat="server" CausesValidation="false" CommandName="xoa" CommandArgument='<%# Eval("Mathuoctinhsanpham") %>' Text="Xóa" />
                        </div>
                    </ItemTemplate>
                </asp:Repeater>
            </div>
        </ItemTemplate>
    </asp:Repeater>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="pnldanhsachtt" runat="server">
                <h4>Thuộc tính bổ sung</h4>
                <asp:DataList ID="DataList1" runat="server" OnItemDataBound="DataList1_ItemDataBound">
                    <ItemTemplate>
                        <asp:HiddenField ID="hdfmaloaithuoctinh" runat="server" Value='<%# Eval("Maloaithuoctinh") %>' />
                        <asp:Literal ID="ltrmaloaithuoctinh" runat="server" />:
                        <%# Eval("Tenthuoctinh") %> - <%# Eval("Noidung") %> <%# Eval("Anh") %>
                    </ItemTemplate>
                </asp:DataList>
                <asp:Button ID="bttbosungthuoctinh" runat="server" CausesValidation="false" Text="Bổ sung thuộc tính" OnClick="bttbosungthuoctinh_Click" />
            </asp:Panel>
            <div id="popUpDiv" style="display:none">
                <asp:Panel ID="pnlthemtt" runat="server" Visible="false">
                    <asp:ImageButton ID="imbhuybosungthuoctinh" runat="server" CausesValidation="false" ImageUrl="/Admin/images/icons/cross.png" AlternateText="Hủy" OnClick="btthuybosungthuoctinh_Click" />
                    <p>
                        <label>Tên thuộc tính</label><br />
                        <asp:TextBox ID="txttentt" runat="server" />
                    </p>
                    <p>
                        <label>Loại thuộc tính</label><br />
                        <asp:DropDownList ID="drdloaithuoctinh" runat="server" />
                    </p>
                    <p>
                        <label>Nội dung</label><br />
                        <CKEditor:CKEditorControl ID="txtnoidung" runat="server" />
                    </p>
                    <p>
                        <label>Ảnh</label><br />
                        <ajaxToolkit:AsyncFileUpload ID="AsyncFileUpload1" runat="server" OnUploadedComplete="AsyncFileUpload1_UploadedComplete" />
                        <asp:Image ID="Throbber" runat="server" AlternateText="Đang tải..." Style="display:none" />
                        <asp:Label ID="uploadResult" runat="server" />
                        <asp:Label ID="lblResult" runat="server" />
                    </p>
                    <asp:Button ID="bttthemthuoctinh" runat="server" CausesValidation="false" Text="Thêm thuộc tính" OnClick="bttthemthuoctinh_Click" />
                </asp:Panel>
            </div>
        </ContentTemplate>
        <Triggers>
            <asp:PostBackTrigger ControlID="bttthemthuoctinh" />
        </Triggers>
    </asp:UpdatePanel>
    <p>
        <asp:Button ID="btnInsert" runat="server" Text="Cập nhật" OnClick="btnInsert_Click" />
    </p>
</asp:Content>
