<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_lienhe.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_lienhe" %>
<asp:Literal ID="ltrjs" runat="server"></asp:Literal>
<div class="lienhe">
    <h2><asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal></h2>
    <table class="formlienhe">
        <tr>
            <td>Tiêu đề (*)</td>
            <td>
                <asp:TextBox ID="txttieude" runat="server"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txttieude" ErrorMessage="Vui lòng nhập tiêu đề" Display="Dynamic" ValidationGroup="lienhe"></asp:RequiredFieldValidator>
                <ajaxToolkit:TextBoxWatermarkExtender ID="txttieude_TextBoxWatermarkExtender" runat="server" TargetControlID="txttieude" WatermarkText="Tiêu đề"></ajaxToolkit:TextBoxWatermarkExtender>
            </td>
        </tr>
        <tr>
            <td>Nội dung (*)</td>
            <td>
                <asp:TextBox ID="txtnoidung" runat="server" TextMode="MultiLine" Rows="5"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtnoidung" ErrorMessage="Vui lòng nhập nội dung" Display="Dynamic" ValidationGroup="lienhe"></asp:RequiredFieldValidator>
                <ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender1" runat="server" TargetControlID="txtnoidung" WatermarkText="Nội dung"></ajaxToolkit:TextBoxWatermarkExtender>
            </td>
        </tr>
        <tr>
            <td>Họ tên (*)</td>
            <td>
                <input type="text" id="txthoten" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txthoten" ErrorMessage="Vui lòng nhập họ tên" Display="Dynamic" ValidationGroup="lienhe"></asp:RequiredFieldValidator>
            </td>
        </tr>
        <tr>
            <td>Email (*)</td>
            <td>
                <input type="text" id="txtemail" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtemail" ErrorMessage="Vui lòng nhập email" Display="Dynamic" ValidationGroup="lienhe"></asp:RequiredFieldValidator>
                <asp:RegularExpressionValidator ID="regexEmailValid" runat="server" ControlToValidate="txtemail" ErrorMessage="Email không hợp lệ" Display="Dynamic" ValidationGroup="lienhe" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*"></asp:RegularExpressionValidator>
            </td>
        </tr>
        <tr>
            <td>Điện thoại</td>
            <td>
                <asp:TextBox ID="txtdienthoai" runat="server"></asp:TextBox>
                <ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender2" runat="server" TargetControlID="txtdienthoai" WatermarkText="Điện thoại"></ajaxToolkit:TextBoxWatermarkExtender>
            </td>
        </tr>
        <tr>
            <td></td>
            <td>
                <asp:Button ID="bttgui" runat="server" OnClick="bttgui_Click" ValidationGroup="lienhe" />
                <asp:Button ID="bttlamlai" runat="server" OnClick="bttlamlai_Click" CausesValidation="false" />
            </td>
        </tr>
    </table>
    <div class="motadanhmuc"><asp:Literal ID="ltrmotadanhmuc" runat="server"></asp:Literal></div>
</div>
