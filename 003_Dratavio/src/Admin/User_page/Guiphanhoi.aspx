<%@ Page Title="Gửi phản hồi" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Guiphanhoi.aspx.cs" Inherits="Dratavio.Admin.User_page.Guiphanhoi" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Trả lời liên hệ</h2>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <div id="divthanhcong" runat="server" class="notification success">Thông báo: Đã gửi mail phản hồi.</div>
            <div id="divloi" runat="server" class="notification error">Thông báo: Không gửi được mail.</div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <h3><asp:Literal ID="ltrtieude" runat="server" /></h3>
    <p>Ngày gửi: <asp:Literal ID="ltrngaygui" runat="server" /></p>
    <div><asp:Literal ID="ltrnoidung" runat="server" /></div>
    <p>Người gửi: <asp:Literal ID="ltrtenkhachhang" runat="server" /> - Email: <asp:Literal ID="ltremail" runat="server" />
        - Điện thoại: <asp:Literal ID="ltrsodienthoai" runat="server" /> - Địa chỉ: <asp:Literal ID="ltrdiachi" runat="server" /></p>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <Triggers>
            <asp:PostBackTrigger ControlID="bttsendmail" />
        </Triggers>
        <ContentTemplate>
            <p>Email gửi: <asp:TextBox ID="txtemailnguoigui" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtemailnguoigui" ErrorMessage="Nhập email gửi" Display="Dynamic" />
                <asp:RegularExpressionValidator ID="regexEmailValid" runat="server" ControlToValidate="txtemailnguoigui" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="Email không hợp lệ" Display="Dynamic" /></p>
            <p>Mật khẩu email: <asp:TextBox ID="txtpassword" runat="server" TextMode="Password" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtpassword" ErrorMessage="Nhập mật khẩu" Display="Dynamic" /></p>
            <p>Email nhận: <asp:TextBox ID="txtemailnguoinhan" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtemailnguoinhan" ErrorMessage="Nhập email nhận" Display="Dynamic" />
                <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtemailnguoinhan" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="Email không hợp lệ" Display="Dynamic" /></p>
            <p>Tiêu đề: <asp:TextBox ID="txttieude" runat="server" Width="400px" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txttieude" ErrorMessage="Nhập tiêu đề" Display="Dynamic" /></p>
            <p>Ảnh: <asp:FileUpload ID="fileAnh" runat="server" /></p>
            <p><asp:LinkButton ID="lbtmau1" runat="server" CausesValidation="false" OnClick="lbtmau1_Click">Lấy nội dung mail mẫu</asp:LinkButton></p>
            <CKEditor:CKEditorControl ID="txtnoidung" runat="server" />
            <asp:Button ID="bttsendmail" runat="server" Text="Gửi mail" OnClick="bttsendmail_Click" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
