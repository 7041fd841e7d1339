<%@ Page Title="Dọn dẹp dữ liệu" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Recycle.aspx.cs" Inherits="Dratavio.Admin.User_page.Recycle" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Dọn dẹp dữ liệu</h2>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <div id="divthanhcong" runat="server" class="notification success"><asp:Label ID="lblthanhcong" runat="server" /></div>
            <div id="divloi" runat="server" class="notification error">Thông báo: Có lỗi xảy ra.</div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <h3>Danh mục mất danh mục cha</h3>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Button ID="btt1" runat="server" Text="Quét danh mục" OnClick="btt1_Click" />
            <span id="kqdanhmuc"><asp:Literal ID="ltrdanhmuc" runat="server" /></span>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
        <ProgressTemplate>Đang quét...</ProgressTemplate>
    </asp:UpdateProgress>
    <h3>Sản phẩm thuộc danh mục đã xóa</h3>
    <asp:UpdatePanel ID="UpdatePanel3" runat="server">
        <ContentTemplate>
            <asp:Button ID="btt2" runat="server" Text="Quét sản phẩm" OnClick="btt2_Click" />
            <span id="kqsanpham"><asp:Literal ID="ltrsanpham" runat="server" /></span>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="UpdatePanel3">
        <ProgressTemplate>Đang quét...</ProgressTemplate>
    </asp:UpdateProgress>
    <h3>Tin tức thuộc danh mục đã xóa</h3>
    <asp:UpdatePanel ID="UpdatePanel4" runat="server">
        <ContentTemplate>
            <asp:Button ID="btt3" runat="server" Text="Quét tin tức" OnClick="btt3_Click" />
            <span id="kqtintuc"><asp:Literal ID="ltrtintuc" runat="server" /></span>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress3" runat="server" AssociatedUpdatePanelID="UpdatePanel4">
        <ProgressTemplate>Đang quét...</ProgressTemplate>
    </asp:UpdateProgress>
    <h3>Vị trí thừa (chế độ chỉ hiển thị ở giữa)</h3>
    <asp:UpdatePanel ID="UpdatePanel6" runat="server">
        <ContentTemplate>
            <asp:Button ID="btt5" runat="server" Text="Quét vị trí" OnClick="btt5_Click" />
            <span id="kqvitri"><asp:Literal ID="ltrvitri" runat="server" /></span>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress5" runat="server" AssociatedUpdatePanelID="UpdatePanel6">
        <ProgressTemplate>Đang quét...</ProgressTemplate>
    </asp:UpdateProgress>
    <h3>Khởi động lại ứng dụng và làm mới bộ nhớ đệm</h3>
    <asp:UpdatePanel ID="UpdatePanel5" runat="server">
        <ContentTemplate>
            <asp:Button ID="btt4" runat="server" Text="Làm mới bộ nhớ đệm" OnClick="btt4_Click" />
            <span id="kqcache"><asp:Literal ID="ltrcache" runat="server" /></span>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress4" runat="server" AssociatedUpdatePanelID="UpdatePanel5">
        <ProgressTemplate>Đang xử lý...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
