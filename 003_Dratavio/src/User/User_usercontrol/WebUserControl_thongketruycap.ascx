<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_thongketruycap.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_thongketruycap" %>
<div class="thongketruycap">
    <div class="title"><asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal></div>
    <asp:Literal ID="ltrluongtruycap" runat="server"></asp:Literal>
    <ul>
        <li>Hôm nay: <span class="homnay"><asp:Literal ID="ltrhomnay" runat="server"></asp:Literal></span></li>
        <li>Hôm qua: <span class="homqua"><asp:Literal ID="ltrhomqua" runat="server"></asp:Literal></span></li>
        <li>Tháng này: <span class="thangnay"><asp:Literal ID="ltrthangnay" runat="server"></asp:Literal></span></li>
        <li>Tháng trước: <span class="thangtruoc"><asp:Literal ID="ltrthangtruoc" runat="server"></asp:Literal></span></li>
        <li>Tất cả: <span class="tatca"><asp:Literal ID="ltrall" runat="server"></asp:Literal></span></li>
        <li>Đang truy cập: <span class="dangtruycap"><asp:Literal ID="ltrdangtruycap" runat="server"></asp:Literal></span></li>
        <li>IP: <asp:Literal ID="ltrip" runat="server"></asp:Literal></li>
        <li>Trình duyệt: <asp:Literal ID="ltrbrowser" runat="server"></asp:Literal></li>
    </ul>
</div>
