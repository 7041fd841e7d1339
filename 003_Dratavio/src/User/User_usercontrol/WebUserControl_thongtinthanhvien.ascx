<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_thongtinthanhvien.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_thongtinthanhvien" %>
<div class="thongtinthanhvien">
    <div class="title"><asp:Literal ID="ltrdanhmuc" runat="server" Text="Thông tin thành viên"></asp:Literal></div>
    <table>
        <tr><td>Tên đăng nhập:</td><td><asp:Literal ID="ltrtenthanhvien" runat="server"></asp:Literal></td></tr>
        <tr><td>Loại thành viên:</td><td><asp:Literal ID="ltrloaithanhvien" runat="server"></asp:Literal></td></tr>
        <tr><td>Điểm thưởng:</td><td><asp:Literal ID="ltrdiemthuong" runat="server"></asp:Literal></td></tr>
        <tr><td>Email:</td><td><asp:TextBox ID="txtemail" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtemail"
                ErrorMessage="Nhập email" Display="Dynamic" ValidationGroup="thanhvien">*</asp:RequiredFieldValidator>
            <asp:RegularExpressionValidator ID="regexEmailValid" runat="server" ControlToValidate="txtemail"
                ValidationExpression="\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="Email không hợp lệ"
                Display="Dynamic" ValidationGroup="thanhvien">Email không hợp lệ</asp:RegularExpressionValidator></td></tr>
        <tr><td>Họ tên:</td><td><asp:TextBox ID="txthoten" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txthoten"
                ErrorMessage="Nhập họ tên" Display="Dynamic" ValidationGroup="thanhvien">*</asp:RequiredFieldValidator></td></tr>
        <tr><td>Giới tính:</td><td><asp:DropDownList ID="drdgioitinh" runat="server"></asp:DropDownList></td></tr>
        <tr><td>Ngày sinh:</td><td><asp:TextBox ID="txtngaysinh" runat="server"></asp:TextBox></td></tr>
        <tr><td>Điện thoại:</td><td><asp:TextBox ID="txtsodienthoai" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtsodienthoai"
                ErrorMessage="Nhập điện thoại" Display="Dynamic" ValidationGroup="thanhvien">*</asp:RequiredFieldValidator></td></tr>
        <tr><td>Địa chỉ:</td><td><asp:TextBox ID="txtdiachi" runat="server"></asp:TextBox></td></tr>
        <tr><td>Mật khẩu cũ:</td><td><asp:TextBox ID="txtmatkhaucu" runat="server" TextMode="Password"></asp:TextBox></td></tr>
        <tr><td>Mật khẩu mới:</td><td><asp:TextBox ID="txtmatkhaumoi" runat="server" TextMode="Password"></asp:TextBox></td></tr>
        <tr><td>Nhập lại mật khẩu:</td><td><asp:TextBox ID="txtnhaplaimatkhau" runat="server" TextMode="Password"></asp:TextBox>
            <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtnhaplaimatkhau"
                ControlToCompare="txtmatkhaumoi" ErrorMessage="Mật khẩu không khớp" Display="Dynamic"
                ValidationGroup="thanhvien">Mật khẩu không khớp</asp:CompareValidator></td></tr>
        <tr><td></td><td><asp:ImageButton ID="imbluu" runat="server" ImageUrl="/User/images/luu.gif" AlternateText="Lưu"
            ValidationGroup="thanhvien" OnClick="imbluu_Click" />
            <asp:Label ID="lblthongbao" runat="server"></asp:Label></td></tr>
    </table>
    <h3>Lịch sử mua hàng</h3>
    <asp:DataList ID="DataList1" runat="server" OnItemDataBound="DataList1_ItemDataBound">
        <HeaderTemplate>STT | Ngày mua | Sản phẩm | Số lượng | Thành tiền | Trạng thái</HeaderTemplate>
        <ItemTemplate>
            <asp:HiddenField ID="hdfmahoadon" runat="server" Value='<%# Eval("Mahoadon") %>' />
            <asp:HiddenField ID="hdfsanpham" runat="server" Value='<%# Eval("Masanpham") %>' />
            <%# Geti() %> | <asp:Literal ID="ltrngaymua" runat="server"></asp:Literal> |
            <asp:Literal ID="ltrtensanpham" runat="server"></asp:Literal> | <%# Eval("Soluong") %> |
            <%# Eval("Thanhtien") %> | <asp:Literal ID="ltrtrangthai" runat="server"></asp:Literal>
        </ItemTemplate>
    </asp:DataList>
</div>
