<%@ Page Title="Quản lý trang" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Quanlytrang.aspx.cs" Inherits="Dratavio.Admin.User_page.Quanlytrang" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script type="text/javascript">
        function an(msg) { alert(msg); }
    </script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Quản lý trang</h2>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <div id="divcanhbao" runat="server" class="notification attention">Cảnh báo.</div>
            <div id="divthongtin" runat="server" class="notification information">Thông tin.</div>
            <div id="divthanhcong" runat="server" class="notification success"><asp:Label ID="lblthanhcong" runat="server" /></div>
            <div id="divloi" runat="server" class="notification error">Thông báo: Bạn chưa nhập tên trang hoặc chưa chọn giao diện, theme.</div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:DataList ID="DataList1" runat="server" Width="100%" OnItemCommand="DataList1_ItemCommand" OnItemDataBound="DataList1_ItemDataBound">
                <HeaderTemplate>
                    <table width="100%"><tr><th>Tên trang</th><th>Mã URL</th><th>Giao diện</th><th>Theme</th><th>Sửa</th><th>Thiết lập</th></tr></table>
                </HeaderTemplate>
                <ItemTemplate>
                    <table width="100%"><tr>
                        <td>
                            <asp:HiddenField ID="hdfmavitri" runat="server" Value='<%# Eval("Mavitri") %>' />
                            <asp:HiddenField ID="hdftenvitri" runat="server" Value='<%# Gettentrang(Eval("Tenvitri").ToString()) %>' />
                            <%# Gettentrangthehien(Eval("Tenvitri").ToString()) %>
                        </td>
                        <td><asp:Label ID="lblidurl" runat="server" /></td>
                        <td><asp:HiddenField ID="hdfsitemaster" runat="server" Value='<%# Eval("Sitemaster") %>' /><asp:Literal ID="ltrsitemaster" runat="server" /></td>
                        <td><asp:HiddenField ID="hdftheme" runat="server" Value='<%# Eval("Theme") %>' /><asp:Literal ID="ltrtheme" runat="server" /></td>
                        <td><asp:LinkButton ID="lbtsuatrang" runat="server" CausesValidation="false" CommandName="suatrang" Text="Sửa" /></td>
                        <td><asp:LinkButton ID="lbtthietlap" runat="server" CausesValidation="false" CommandName="thietlap" CommandArgument='<%# Eval("Tenvitri") %>' Text="Thiết lập" /></td>
                    </tr></table>
                </ItemTemplate>
            </asp:DataList>
            <asp:Button ID="bttthietlapdulieu" runat="server" Text="Thêm trang" CausesValidation="false" OnClick="bttthietlapdulieu_Click" />
            <div id="divthietlaptrang" runat="server">
                <h3>Thêm trang</h3>
                <p>Tên trang:<br />
                    <asp:TextBox ID="txttentrang" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txttentrang" ValidationGroup="them" ErrorMessage="Bạn chưa nhập tên trang" Display="Dynamic" />
                </p>
                <p>Giao diện:<br />
                    <asp:DropDownList ID="drdmasterpage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drdmasterpage_SelectedIndexChanged" />
                </p>
                <p>Theme:<br />
                    <asp:DropDownList ID="drdtheme" runat="server" />
                </p>
                <asp:Button ID="bttthemtrang" runat="server" Text="Thêm" ValidationGroup="them" OnClick="bttthemtrang_Click" />
                <asp:Button ID="Button1" runat="server" Text="Hủy" CausesValidation="false" OnClick="Button1_Click" />
            </div>
            <div id="divsuatrang" runat="server">
                <h3>Sửa trang: <asp:Label ID="lbltentrang" runat="server" /></h3>
                <p>Giao diện:<br />
                    <asp:DropDownList ID="drdsuamasterpagetrang" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drdsuamasterpagetrang_SelectedIndexChanged" />
                </p>
                <p>Theme:<br />
                    <asp:DropDownList ID="drdsuatheme" runat="server" />
                </p>
                <asp:Button ID="bttsuatrang" runat="server" Text="Cập nhật" CausesValidation="false" OnClick="bttsuatrang_Click" />
                <asp:Button ID="Button3" runat="server" Text="Hủy" CausesValidation="false" OnClick="Button1_Click" />
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
