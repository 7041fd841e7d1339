<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="bosuutapanh.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_bosuutapanh" %>
<div class="bosuutapanh">
    <h3><asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal></h3>
    <ul id='scroller_<%= rd.Dmvt_madanhmuc_vitri %>'>
        <asp:Repeater ID="rptbosutap" runat="server">
            <ItemTemplate>
                <li><a href='<%# Eval("URL") %>' title='<%# Eval("Tensuutap") %>'><img src='<%# language + "/User/images_upload/" + Eval("Anh") %>' alt='<%# Eval("Tensuutap") %>' /></a></li>
            </ItemTemplate>
        </asp:Repeater>
    </ul>
</div>
