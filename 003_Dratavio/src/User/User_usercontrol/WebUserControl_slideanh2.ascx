<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_slideanh2.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_slideanh2" %>
<div class="slideanh2">
    <ul id='sla_2<%= rd.Dmvt_madanhmuc_vitri %>'>
        <asp:Repeater ID="rptbosutap" runat="server">
            <ItemTemplate>
                <li class='anh<%# Geti() %>'><a href='<%# Eval("URL") %>' title='<%# Eval("Tensuutap") %>'><img src='<%# language + "/User/images_upload/" + Eval("Anh") %>' alt='<%# Eval("Tensuutap") %>' /></a></li>
            </ItemTemplate>
        </asp:Repeater>
    </ul>
</div>
