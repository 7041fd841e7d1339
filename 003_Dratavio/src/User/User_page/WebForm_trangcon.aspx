<%@ Page Language="C#" MasterPageFile="~/User/User_page/Dratavio_trangcon.master" AutoEventWireup="true" CodeBehind="WebForm_trangcon.aspx.cs" Inherits="Dratavio.User.User_page.WebForm_trangcon" %>
