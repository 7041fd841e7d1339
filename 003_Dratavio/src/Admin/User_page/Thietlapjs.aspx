<%@ Page Title="Thiết lập JavaScript" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Thietlapjs.aspx.cs" Inherits="Dratavio.Admin.User_page.Thietlapjs" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Mã JavaScript dùng chung (đặt trong thẻ head của các trang)</h2>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div id="divthanhcong" runat="server" class="notification success"><asp:Label ID="lblthanhcong" runat="server" /></div>
            <div id="divloi" runat="server" class="notification error">Thông báo: Ghi không thành công.</div>
            <CKEditor:CKEditorControl ID="fckjs" runat="server" />
            <asp:Button ID="bttghixml" runat="server" Text="Lưu" OnClick="bttghixml_Click" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
