<%@ Page Language="C#" MasterPageFile="~/User/User_page/Dratavio.master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Dratavio.Default" %>
