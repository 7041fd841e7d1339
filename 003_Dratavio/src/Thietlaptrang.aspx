<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Thietlaptrang.aspx.cs" Inherits="Dratavio.Thietlaptrang" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>Thiết lập trang</title>
    <script type="text/javascript">
        function popup(id) {
            var d = document.getElementById(id);
            if (d) d.style.display = 'block';
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" EnablePartialRendering="false">
    </asp:ScriptManager>
    <div id="divthanhcong" runat="server" class="thanhcong">
        <asp:Label ID="lblthanhcong" runat="server"></asp:Label>
    </div>
    <div id="divloi" runat="server" class="loi">
        Thông báo: Có lỗi xảy ra, vui lòng thử lại.
    </div>
    <asp:HiddenField ID="hdfparentid" runat="server" />
    <table>
        <tr>
            <td valign="top">
                <h3>Danh mục</h3>
                <asp:Panel ID="pnltimkiem" runat="server" DefaultButton="bttsearch">
                    <asp:TextBox ID="txtsearch" runat="server"></asp:TextBox>
                    <ajaxToolkit:TextBoxWatermarkExtender ID="txtsearch_TextBoxWatermarkExtender" runat="server"
                        TargetControlID="txtsearch" WatermarkText="Tên danh mục">
                    </ajaxToolkit:TextBoxWatermarkExtender>
                    <asp:Button ID="bttsearch" runat="server" Text="Tìm" OnClick="bttsearch_Click" />
                </asp:Panel>
                <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                    <ContentTemplate>
                        <ul>
                            <asp:Repeater ID="rptdanhmuccha" runat="server" OnItemDataBound="rptdanhmuccha_ItemDataBound"
                                OnItemCommand="rptdanhmuccha_ItemCommand">
                                <ItemTemplate>
                                    <li>
                                        <asp:LinkButton ID="lbtdanhmuc" runat="server" CommandName="danhmuc" CommandArgument='<%# Eval("Madanhmuc") %>'
                                            Text='<%# Eval("Tendanhmuc") %>'></asp:LinkButton>
                                        <asp:HiddenField ID="hdfdanhmuccon" runat="server" Value='<%# Eval("Madanhmuc") %>' />
                                        <ul id="listdmcon" runat="server">
                                            <asp:Repeater ID="rptdanhmuccon" runat="server" OnItemDataBound="rptdanhmucchau_ItemDataBound"
                                                OnItemCommand="rptdanhmuccha_ItemCommand">
                                                <ItemTemplate>
                                                    <li>
                                                        <asp:LinkButton ID="lbtdanhmuc" runat="server" CommandName="danhmuc" CommandArgument='<%# Eval("Madanhmuc") %>'
                                                            Text='<%# Eval("Tendanhmuc") %>'></asp:LinkButton>
                                                        <asp:HiddenField ID="hdfdanhmuccon" runat="server" Value='<%# Eval("Madanhmuc") %>' />
                                                        <ul id="listdmcon" runat="server">
                                                            <asp:Repeater ID="rptdanhmucchau" runat="server" OnItemCommand="rptdanhmuccha_ItemCommand">
                                                                <ItemTemplate>
                                                                    <li>
                                                                        <asp:LinkButton ID="lbtdanhmuc" runat="server" CommandName="danhmuc" CommandArgument='<%# Eval("Madanhmuc") %>'
                                                                            Text='<%# Eval("Tendanhmuc") %>'></asp:LinkButton>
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
                            <asp:Repeater ID="rptsearch" runat="server" OnItemDataBound="rptsearch_ItemDataBound"
                                OnItemCommand="rptdanhmuccha_ItemCommand">
                                <ItemTemplate>
                                    <li>
                                        <asp:LinkButton ID="lbtdanhmuc" runat="server" CommandName="danhmuc" CommandArgument='<%# Eval("Madanhmuc") %>'
                                            Text='<%# Eval("Tendanhmuc") %>'></asp:LinkButton>
                                    </li>
                                </ItemTemplate>
                            </asp:Repeater>
                        </ul>
                        <asp:Panel ID="pnlmodule" runat="server" Visible="false">
                            <div id="popUpDiv">
                                Module:
                                <asp:DropDownList ID="drdmodule" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drdmodule_SelectedIndexChanged">
                                </asp:DropDownList>
                                Kiểu hiển thị:
                                <asp:DropDownList ID="drdkieuhienthi" runat="server">
                                </asp:DropDownList>
                                <asp:Button ID="bttthemdanhmucvitri" runat="server" Text="Thêm" OnClick="bttthemdanhmucvitri_Click" />
                                <asp:Button ID="btthuy" runat="server" Text="Hủy" UseSubmitBehavior="false"
                                    OnClientClick="document.getElementById('popUpDiv').style.display='none'; return false;" />
                            </div>
                        </asp:Panel>
                    </ContentTemplate>
                </asp:UpdatePanel>
            </td>
            <td valign="top">
                <h3>Vị trí</h3>
                <asp:DropDownList ID="drdvitrithietlap" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drdvitrithietlap_SelectedIndexChanged"
                    OnDataBound="drdvitrisua_DataBound">
                </asp:DropDownList>
                <asp:LinkButton ID="lbtsamehomepage" runat="server" Visible="false" OnClick="lbtsamehomepage_Click">Thiết lập giống trang chủ</asp:LinkButton>
                <asp:LinkButton ID="lnkUpdate" runat="server" OnClick="lnkUpdate_Click">Cập nhật</asp:LinkButton>
                <ul id="sortable">
                    <asp:Repeater ID="rptLan" runat="server" OnItemCommand="rptLan_ItemCommand" OnItemDataBound="rptLan_ItemDataBound">
                        <ItemTemplate>
                            <li id='<%# Eval("Madanhmuc_vitri") %>'>
                                <asp:HiddenField ID="HidenMadanhmuc_vitri" runat="server" Value='<%# Eval("Madanhmuc_vitri") %>' />
                                <asp:HiddenField ID="HiddenMadanhmuc" runat="server" Value='<%# Eval("Madanhmuc") %>' />
                                <asp:HiddenField ID="hdfmavitri" runat="server" Value='<%# Eval("Mavitri") %>' />
                                <asp:HiddenField ID="HiddenMakieuhienthi" runat="server" Value='<%# Eval("Makieuhienthi") %>' />
                                <asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal>
                                <asp:DropDownList ID="dtl_cboVitri" runat="server" Visible="false">
                                </asp:DropDownList>
                                <asp:DropDownList ID="cboKieuhienthi" runat="server">
                                </asp:DropDownList>
                                Số bản ghi:
                                <asp:TextBox ID="txtSobanghi" runat="server" Text='<%# Eval("Sobanghi") %>' Width="40"></asp:TextBox>
                                <asp:LinkButton ID="lnkDelete" runat="server" CommandName="lnkDelete" CommandArgument='<%# Eval("Madanhmuc_vitri") %>'
                                    OnClientClick="return confirm('Xóa danh mục khỏi vị trí này?');">Xóa</asp:LinkButton>
                            </li>
                        </ItemTemplate>
                    </asp:Repeater>
                </ul>
            </td>
        </tr>
    </table>
    </form>
</body>
</html>
