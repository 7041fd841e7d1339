<%@ Page Language="C#" MasterPageFile="~/User/User_masterpage/Dratavio.master" AutoEventWireup="true" CodeBehind="Errorpage.aspx.cs" Inherits="Dratavio.User.User_page.Errorpage" %>
<asp:Content ID="Content6" ContentPlaceHolderID="ContentPlaceHolder6" runat="server">
    <div class="errorpage">
        <h2>Trang bạn yêu cầu không tồn tại hoặc đã xảy ra lỗi.</h2>
        <p><a href='<%= Getpage() %>'>Quay về trang chủ</a></p>
    </div>
</asp:Content>
