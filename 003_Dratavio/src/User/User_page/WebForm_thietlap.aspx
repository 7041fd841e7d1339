<%@ Page Language="C#" MasterPageFile="~/User/User_page/Dratavio_thietlap.master" AutoEventWireup="true" CodeBehind="WebForm_thietlap.aspx.cs" Inherits="Dratavio.User.User_page.WebForm_thietlap" %>
