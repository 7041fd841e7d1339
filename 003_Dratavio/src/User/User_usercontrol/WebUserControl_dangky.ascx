<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_dangky.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_dangky" %>
<div class="dangky">
    <div class="title"><asp:Literal ID="ltrtensanpham" runat="server" Text="Đăng ký thành viên"></asp:Literal></div>
    <asp:Panel ID="pnldangky" runat="server" DefaultButton="bttdangky">
        <table>
            <tr><td>Tên đăng nhập:</td><td><input type="text" id="txttendangnhap" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txttendangnhap"
                    ErrorMessage="Nhập tên đăng nhập" Display="Dynamic" ValidationGroup="dangky">*</asp:RequiredFieldValidator></td></tr>
            <tr><td>Mật khẩu:</td><td><input type="password" id="txtmatkhau" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtmatkhau"
                    ErrorMessage="Nhập mật khẩu" Display="Dynamic" ValidationGroup="dangky">*</asp:RequiredFieldValidator>
                <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtmatkhau"
                    ValidationExpression=".{6,}" ErrorMessage="Mật khẩu ít nhất 6 ký tự" Display="Dynamic"
                    ValidationGroup="dangky">Mật khẩu ít nhất 6 ký tự</asp:RegularExpressionValidator></td></tr>
            <tr><td>Nhập lại mật khẩu:</td><td><input type="password" id="txtnhaplaimatkhau" runat="server" />
                <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtnhaplaimatkhau"
                    ControlToCompare="txtmatkhau" ErrorMessage="Mật khẩu không khớp" Display="Dynamic"
                    ValidationGroup="dangky">Mật khẩu không khớp</asp:CompareValidator></td></tr>
            <tr><td>Email:</td><td><input type="text" id="txtemail" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtemail"
                    ErrorMessage="Nhập email" Display="Dynamic" ValidationGroup="dangky">*</asp:RequiredFieldValidator>
                <asp:RegularExpressionValidator ID="regexEmailValid" runat="server" ControlToValidate="txtemail"
                    ValidationExpression="\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="Email không hợp lệ"
                    Display="Dynamic" ValidationGroup="dangky">Email không hợp lệ</asp:RegularExpressionValidator></td></tr>
            <tr><td>Họ tên:</td><td><input type="text" id="txthoten" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txthoten"
                    ErrorMessage="Nhập họ tên" Display="Dynamic" ValidationGroup="dangky">*</asp:RequiredFieldValidator></td></tr>
            <tr><td>Giới tính:</td><td><asp:DropDownList ID="drdgioitinh" runat="server"></asp:DropDownList></td></tr>
            <tr><td>Tuổi:</td><td><input type="text" id="txttuoi" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txttuoi"
                    ErrorMessage="Nhập tuổi" Display="Dynamic" ValidationGroup="dangky">*</asp:RequiredFieldValidator></td></tr>
            <tr><td>Điện thoại:</td><td><input type="text" id="txtdienthoai" runat="server" /></td></tr>
            <tr><td>Địa chỉ:</td><td><asp:TextBox ID="txtdiachi" runat="server"></asp:TextBox></td></tr>
            <tr><td></td><td><asp:Button ID="bttdangky" runat="server" ValidationGroup="dangky" OnClick="bttdangky_Click" /></td></tr>
        </table>
        <asp:Literal ID="ltrthongbao" runat="server"></asp:Literal>
    </asp:Panel>
</div>
