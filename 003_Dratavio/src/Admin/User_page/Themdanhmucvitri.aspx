<%@ Page Title="Thêm vị trí danh mục" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Themdanhmucvitri.aspx.cs" Inherits="Dratavio.Admin.User_page.Themdanhmucvitri" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Thêm vị trí danh mục</h2>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <div id="divthanhcong" runat="server" class="notification success">Thông báo: Thêm vị trí danh mục thành công.</div>
            <div id="divloi" runat="server" class="notification error">Thông báo: Bạn chưa chọn danh mục hoặc dữ liệu không hợp lệ.</div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <p>Trang:<br />
                <asp:DropDownList ID="drdthietlap" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drdthietlap_SelectedIndexChanged" />
            </p>
            <p>Vị trí:<br />
                <asp:DropDownList ID="cboVitri" runat="server" />
            </p>
            <p>Kiểu hiển thị:<br />
                <asp:DropDownList ID="cboKieuhienthi" runat="server" />
            </p>
            <p>Danh mục: <asp:Label ID="lblparentid" runat="server" />
                <asp:HiddenField ID="hdfparentid" runat="server" />
            </p>
            <ul>
                <asp:Repeater ID="rptdanhmuccha" runat="server" OnItemDataBound="rptdanhmuccha_ItemDataBound" OnItemCommand="rptdanhmuccha_ItemCommand">
                    <ItemTemplate>
                        <li>
                            <asp:LinkButton ID="lbtdanhmuc" runat="server" CausesValidation="false" CommandName="danhmuc" CommandArgument='<%# Eval("Madanhmuc") %>' Text='<%# Eval("Tendanhmuc") %>' />
                            <asp:HiddenField ID="hdfdanhmuccon" runat="server" Value='<%# Eval("Madanhmuc") %>' />
                            <ul id="listdmcon" runat="server">
                                <asp:Repeater ID="rptdanhmuccon" runat="server" OnItemDataBound="rptdanhmucchau_ItemDataBound" OnItemCommand="rptdanhmuccha_ItemCommand">
                                    <ItemTemplate>
                                        <li>
                                            <asp:LinkButton ID="lbtdanhmuc" runat="server" CausesValidation="false" CommandName="danhmuc" CommandArgument='<%# Eval("Madanhmuc") %>' Text='<%# Eval("Tendanhmuc") %>' />
                                            <asp:HiddenField ID="hdfdanhmuccon" runat="server" Value='<%# Eval("Madanhmuc") %>' />
                                            <ul id="listdmcon" runat="server">
                                                <asp:Repeater ID="rptdanhmucchau" runat="server" OnItemCommand="rptdanhmuccha_ItemCommand">
                                                    <ItemTemplate>
                                                        <li>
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
            <p>Thứ tự:<br />
                <asp:TextBox ID="txtThutu" runat="server" />
                <asp:RequiredFieldValidator ID="rfvthutu" runat="server" ControlToValidate="txtThutu" ValidationGroup="them" ErrorMessage="Bạn chưa nhập thứ tự" Display="Dynamic" />
            </p>
            <p>Số bản ghi:<br />
                <asp:TextBox ID="txtSobanghi" runat="server" />
                <asp:RequiredFieldValidator ID="rfvsobanghi" runat="server" ControlToValidate="txtSobanghi" ValidationGroup="them" ErrorMessage="Bạn chưa nhập số bản ghi" Display="Dynamic" />
            </p>
            <p>Trạng thái:<br />
                <asp:DropDownList ID="cboTrangthai" runat="server">
                    <asp:ListItem Value="1" Text="Hiển thị" />
                    <asp:ListItem Value="0" Text="Không hiển thị" />
                </asp:DropDownList>
            </p>
            <p>Chiều cao:<br /><asp:TextBox ID="txtChieucao" runat="server" /></p>
            <p>Chiều rộng:<br /><asp:TextBox ID="txtChieurong" runat="server" /></p>
            <asp:Button ID="btnInsert" runat="server" Text="Thêm" ValidationGroup="them" OnClick="btnInsert_Click" />
            <asp:Button ID="btnNew" runat="server" Text="Nhập lại" CausesValidation="false" OnClick="btnNew_Click" />
            <asp:Label ID="lblResult" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
