<%@ Page Title="Bảng điều khiển" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Admin.aspx.cs" Inherits="Dratavio.Admin.User_page.Admin" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Bảng điều khiển</h2>
    <p>Website: <asp:Literal ID="ltrdomainname" runat="server" /></p>
    <table>
        <tr><td>Doanh số hôm nay</td><td id="dsbh"><asp:Literal ID="ltrdsbh" runat="server" /></td></tr>
        <tr><td>Doanh số năm nay</td><td id="dsbhn"><asp:Literal ID="ltrdsbhn" runat="server" /></td></tr>
        <tr><td>Tổng số hóa đơn</td><td id="sohoadon"><asp:Literal ID="ltrsohoadon" runat="server" /></td></tr>
        <tr><td>Tổng số khách hàng</td><td id="sokhachhang"><asp:Literal ID="ltrsokhachhang" runat="server" /></td></tr>
        <tr><td>Đơn hàng chưa thanh toán</td><td id="chuathanhtoan"><asp:Literal ID="ltrdonhangchuathanhtoan" runat="server" /></td></tr>
        <tr><td>Tổng số tin</td><td id="tongsotin"><asp:Literal ID="ltrtongsotin" runat="server" /></td></tr>
        <tr><td>Tin trong ngày</td><td id="tinngay"><asp:Literal ID="ltrngay" runat="server" /></td></tr>
        <tr><td>Tin trong tuần</td><td><asp:Literal ID="ltrtuan" runat="server" /></td></tr>
        <tr><td>Tin trong tháng</td><td id="tinthang"><asp:Literal ID="ltrthang" runat="server" /></td></tr>
        <tr><td>Tin trong năm</td><td id="tinnam"><asp:Literal ID="ltrnam" runat="server" /></td></tr>
        <tr><td>Đang truy cập</td><td id="dangtruycap"><asp:Literal ID="ltrdangtruycap" runat="server" /></td></tr>
        <tr><td>Tổng lượt truy cập</td><td id="luongtruycap"><asp:Literal ID="ltrluongtruycap" runat="server" /></td></tr>
    </table>
    <h3>Thống kê truy cập</h3>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            Ngày: <asp:TextBox ID="txtngaythang" runat="server" AutoPostBack="true" OnTextChanged="txtngaythang_TextChanged" />
            <ajaxToolkit:CalendarExtender ID="txtngaythang_CalendarExtender" runat="server" TargetControlID="txtngaythang" Format="dd/MM/yyyy" />
            <asp:DropDownList ID="drdhienthi" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drdhienthi_SelectedIndexChanged">
                <asp:ListItem Value="1">Các ngày trong tháng</asp:ListItem>
                <asp:ListItem Value="2">Các tháng trong năm</asp:ListItem>
                <asp:ListItem Value="3">Nhiều năm</asp:ListItem>
            </asp:DropDownList>
            <asp:CheckBox ID="ckbhieuung" runat="server" Text="Hiệu ứng 3D" AutoPostBack="true" OnCheckedChanged="ckbhieuung_CheckedChanged" />
            <asp:Chart ID="Chart1" runat="server">
                <Series>
                    <asp:Series Name="Series1" />
                </Series>
                <ChartAreas>
                    <asp:ChartArea Name="ChartArea1" />
                </ChartAreas>
            </asp:Chart>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
