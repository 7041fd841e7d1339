<%@ Page Title="Chi tiết hóa đơn" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Chitiethoadon.aspx.cs" Inherits="Dratavio.Admin.User_page.Chitiethoadon" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Chi tiết hóa đơn</h2>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div id="divthanhcong" runat="server" class="notification success"><asp:Label ID="lblthanhcong" runat="server" /></div>
            <div id="divloi" runat="server" class="notification error">Thông báo: Có lỗi xảy ra.</div>
            <asp:DataList ID="DataList1" runat="server" Width="100%">
                <HeaderTemplate>
                    <table width="100%"><tr><th>STT</th><th>Sản phẩm</th><th>Giá sản phẩm</th><th>Số lượng</th><th>Giá quy đổi</th><th>Thành tiền</th><th>Thuộc tính</th></tr></table>
                </HeaderTemplate>
                <ItemTemplate>
                    <table width="100%"><tr>
                        <td><%# Geti() %></td>
                        <td><%# Gettensanpham(Eval("Masanpham").ToString()) %></td>
                        <td><%# Getgiasanpham(Eval("Masanpham").ToString()) %></td>
                        <td><%# Eval("Soluong") %></td>
                        <td><%# Eval("Giaquidoi") %></td>
                        <td><%# Eval("Thanhtien") %></td>
                        <td><%# Eval("Thuoctinhsanpham") %></td>
                    </tr></table>
                </ItemTemplate>
            </asp:DataList>
            <table>
                <tr><td>Tổng tiền:</td><td><asp:Literal ID="ltrtongtien" runat="server" /> <asp:Literal ID="ltrkieutien" runat="server" /></td></tr>
                <tr><td>Hình thức thanh toán:</td><td><asp:Literal ID="ltrhinhthucthanhtoan" runat="server" /></td></tr>
                <tr><td>Hình thức vận chuyển:</td><td><asp:Literal ID="ltrhinhthucvanchuyen" runat="server" /></td></tr>
                <tr><td>Phí vận chuyển:</td><td><asp:Literal ID="ltrphivanchuyen" runat="server" /> <asp:Literal ID="ltrkieutien2" runat="server" /></td></tr>
                <tr><td>Ưu đãi thành viên:</td><td><asp:Literal ID="ltruudaithanhvien" runat="server" /> <asp:Literal ID="ltrkieutien3" runat="server" /></td></tr>
                <tr><td>Tổng tiền thanh toán:</td><td><asp:Literal ID="ltrtongtienthanhtoan" runat="server" /> <asp:Literal ID="ltrkieutien4" runat="server" /></td></tr>
            </table>
            <h3>Người mua</h3>
            <p>
                Họ tên: <asp:Literal ID="ltrtenkhachhang" runat="server" /><br />
                Địa chỉ: <asp:Literal ID="ltrdiachi" runat="server" /><br />
                Điện thoại: <asp:Literal ID="ltrdienthoai" runat="server" /><br />
                Email: <asp:Literal ID="ltremail" runat="server" />
            </p>
            <h3>Người nhận</h3>
            <p>
                Họ tên: <asp:Literal ID="ltrtenkh" runat="server" /><br />
                Địa chỉ: <asp:Literal ID="ltrdc" runat="server" /><br />
                Điện thoại: <asp:Literal ID="ltrdt" runat="server" /><br />
                Email: <asp:Literal ID="ltrem" runat="server" /><br />
                Ghi chú: <asp:Literal ID="ltrghichu" runat="server" />
            </p>
            <h3>Thành viên</h3>
            <p>
                Tên đăng nhập: <asp:Literal ID="ltrtenthanhvien" runat="server" /><br />
                Điểm tích lũy: <asp:Literal ID="ltrdiemtichluy" runat="server" />
            </p>
            <h3>Lịch sử mua hàng</h3>
            <asp:DataList ID="DataList2" runat="server" Width="100%" OnItemDataBound="DataList2_ItemDataBound">
                <HeaderTemplate>
                    <table width="100%"><tr><th>Hóa đơn</th><th>Ngày mua</th><th>Sản phẩm</th><th>Số lượng</th><th>Thành tiền</th><th>Trạng thái</th></tr></table>
                </HeaderTemplate>
                <ItemTemplate>
                    <table width="100%"><tr>
                        <td><asp:HiddenField ID="hdfmahoadon" runat="server" Value='<%# Eval("Mahoadon") %>' /><asp:HiddenField ID="hdfsanpham" runat="server" Value='<%# Eval("Masanpham") %>' /><%# Eval("Mahoadon") %></td>
                        <td><asp:Literal ID="ltrngaymua" runat="server" /></td>
                        <td><asp:Literal ID="ltrtensanpham" runat="server" /></td>
                        <td><%# Eval("Soluong") %></td>
                        <td><%# Eval("Thanhtien") %></td>
                        <td><asp:Literal ID="ltrtrangthai" runat="server" /></td>
                    </tr></table>
                </ItemTemplate>
            </asp:DataList>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
