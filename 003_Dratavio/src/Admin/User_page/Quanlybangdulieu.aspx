<%@ Page Title="Quản lý bảng dữ liệu" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Quanlybangdulieu.aspx.cs" Inherits="Dratavio.Admin.User_page.Quanlybangdulieu" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Quản lý bảng dữ liệu</h2>
</asp:Content>
