<%@ Page Title="Tham số hệ thống" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Quanlythamsohethong.aspx.cs" Inherits="Dratavio.Admin.User_page.Quanlythamsohethong" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Tham số hệ thống</h2>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div id="divcanhbao" runat="server" class="notification attention">Cảnh báo: Dữ liệu chưa hợp lệ.</div>
            <div id="divthongtin" runat="server" class="notification information">Thông tin: Đã thiết lập tham số hệ thống.</div>
            <div id="divthanhcong" runat="server" class="notification success">Thông báo: Cập nhật tham số thành công. Bấm "Làm mới" để áp dụng cho website.</div>
            <div id="divloi" runat="server" class="notification error">Thông báo: Cập nhật không thành công.</div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <p>
        <asp:Button ID="Button2" runat="server" Text="Cập nhật" OnClick="bttcapnhat_Click" />
        <asp:Button ID="Button4" runat="server" Text="Thiết lập" OnClick="bttthietlap_Click" />
    </p>
    <fieldset>
        <legend>Website</legend>
        <p>
            <asp:Label ID="Label21" runat="server" Text="Domain name" /><br />
            <asp:TextBox ID="txtdomain" runat="server" Width="400px" />
            <asp:HiddenField ID="HiddenField21" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label1" runat="server" Text="Hình thức hiển thị" /><br />
            <asp:DropDownList ID="drdmasterpage" runat="server">
                <asp:ListItem Value="0" Text="Trang con" />
                <asp:ListItem Value="1" Text="Thiết lập theo vị trí" />
            </asp:DropDownList>
            <asp:HiddenField ID="HiddenField1" runat="server" />
        </p>
        <asp:UpdatePanel ID="UpdatePanel2" runat="server">
            <ContentTemplate>
        <p>
            <asp:Label ID="Label33" runat="server" Text="Masterpage mặc định" /><br />
            <asp:DropDownList ID="drdmastermacdinh" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drdmastermacdinh_SelectedIndexChanged" />
            <asp:HiddenField ID="HiddenField33" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label34" runat="server" Text="Theme mặc định" /><br />
            <asp:DropDownList ID="drdthememacdinh" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drdthememacdinh_SelectedIndexChanged" />
            <asp:HiddenField ID="HiddenField34" runat="server" />
        </p>
        <p><img id="imganhdaidien" runat="server" alt="" width="200" /></p>
            </ContentTemplate>
        </asp:UpdatePanel>
        <p>
            <asp:Label ID="Label2" runat="server" Text="Chủ đề website" /><br />
            <asp:TextBox ID="txtchudewebsite" runat="server" Width="400px" />
            <asp:HiddenField ID="HiddenField2" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label3" runat="server" Text="Mô tả website" /><br />
            <asp:TextBox ID="txtdescription" runat="server" Width="400px" />
            <asp:HiddenField ID="HiddenField3" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label30" runat="server" Text="Keyword website" /><br />
            <asp:TextBox ID="txtkeyword" runat="server" Width="400px" />
            <asp:HiddenField ID="HiddenField30" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label4" runat="server" Text="Kiểu tiền" /><br />
            <asp:DropDownList ID="drdkieutien" runat="server" />
            <asp:HiddenField ID="HiddenField4" runat="server" />
        </p>
    </fieldset>
    <fieldset>
        <legend>E-mail</legend>
        <p>
            <asp:Label ID="Label5" runat="server" Text="Email hệ thống" /><br />
            <asp:TextBox ID="txtemailhethong" runat="server" Width="300px" />
            <asp:HiddenField ID="HiddenField5" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label6" runat="server" Text="Mật khẩu email" /><br />
            <asp:TextBox ID="txtmatkhauemail" runat="server" Width="300px" />
            <asp:HiddenField ID="HiddenField6" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label36" runat="server" Text="SMTP" /><br />
            <asp:TextBox ID="txtsmtp" runat="server" Width="300px" />
            <asp:HiddenField ID="HiddenField36" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label7" runat="server" Text="Nội dung mail tự động" /><br />
            <CKEditor:CKEditorControl ID="txtmailtudong" runat="server" />
            <asp:HiddenField ID="HiddenField7" runat="server" />
        </p>
    </fieldset>
    <fieldset>
        <legend>Chức năng</legend>
        <p>
            <asp:Label ID="Label31" runat="server" Text="Số cấp menu ngang" /><br />
            <asp:DropDownList ID="drdmenungang" runat="server">
                <asp:ListItem Value="1" Text="1" />
                <asp:ListItem Value="2" Text="2" />
                <asp:ListItem Value="3" Text="3" />
                <asp:ListItem Value="4" Text="4" />
                <asp:ListItem Value="5" Text="5" />
            </asp:DropDownList>
            <asp:HiddenField ID="HiddenField31" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label32" runat="server" Text="Số cấp menu dọc" /><br />
            <asp:DropDownList ID="drdmenudoc" runat="server">
                <asp:ListItem Value="1" Text="1" />
                <asp:ListItem Value="2" Text="2" />
                <asp:ListItem Value="3" Text="3" />
                <asp:ListItem Value="4" Text="4" />
                <asp:ListItem Value="5" Text="5" />
            </asp:DropDownList>
            <asp:HiddenField ID="HiddenField32" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label26" runat="server" Text="Key google" /><br />
            <asp:TextBox ID="txtkeygoogle" runat="server" Width="400px" />
            <asp:HiddenField ID="HiddenField26" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label27" runat="server" Text="Chức năng đăng ký đăng nhập" /><br />
            <asp:DropDownList ID="drdchucnangdangnhap" runat="server">
                <asp:ListItem Value="1" Text="Có" />
                <asp:ListItem Value="0" Text="Không" />
            </asp:DropDownList>
            <asp:HiddenField ID="HiddenField27" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label20" runat="server" Text="Chức năng bình luận" /><br />
            <asp:DropDownList ID="drdchucnangbinhchon" runat="server">
                <asp:ListItem Value="1" Text="Có" />
                <asp:ListItem Value="0" Text="Không" />
            </asp:DropDownList>
            <asp:HiddenField ID="HiddenField20" runat="server" />
        </p>
        <p>
            Tìm kiếm:<br />
            <asp:CheckBox ID="ckb1" runat="server" Text="Tìm tin tức" />
            <asp:CheckBox ID="ckb2" runat="server" Text="Tìm sản phẩm" />
            <asp:CheckBox ID="ckb3" runat="server" Text="Chọn danh mục tin tức" />
            <asp:CheckBox ID="ckb4" runat="server" Text="Chọn danh mục sản phẩm" />
        </p>
        <p>
            <asp:Label ID="Label28" runat="server" Text="Ngày đăng tin" /><br />
            <asp:DropDownList ID="drdngaydangtin" runat="server">
                <asp:ListItem Value="1" Text="Có" />
                <asp:ListItem Value="0" Text="Không" />
            </asp:DropDownList>
            <asp:HiddenField ID="HiddenField28" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label29" runat="server" Text="Tags nổi bật" /> (cách nhau bởi dấu phẩy)<br />
            <asp:TextBox ID="txttagnoibat" runat="server" Width="400px" />
            <asp:HiddenField ID="HiddenField29" runat="server" />
        </p>
    </fieldset>
    <fieldset>
        <legend>Sản phẩm</legend>
        <p>
            <asp:Label ID="Label8" runat="server" Text="Giá cũ / giá mới" /><br />
            <asp:DropDownList ID="drdgiacugiamoi" runat="server">
                <asp:ListItem Value="1" Text="Có" />
                <asp:ListItem Value="0" Text="Không" />
            </asp:DropDownList>
            <asp:HiddenField ID="HiddenField8" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label9" runat="server" Text="Hết hàng / còn hàng" /><br />
            <asp:DropDownList ID="drdhethangconhang" runat="server">
                <asp:ListItem Value="1" Text="Có" />
                <asp:ListItem Value="0" Text="Không" />
            </asp:DropDownList>
            <asp:HiddenField ID="HiddenField9" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label10" runat="server" Text="Hiển thị khi giá bằng 0" /><br />
            <asp:TextBox ID="txtgiabang0" runat="server" />
            <asp:HiddenField ID="HiddenField10" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label12" runat="server" Text="Hiển thị mô tả sản phẩm" /><br />
            <asp:DropDownList ID="drdmotasanpham" runat="server">
                <asp:ListItem Value="1" Text="Có" />
                <asp:ListItem Value="0" Text="Không" />
            </asp:DropDownList>
            <asp:HiddenField ID="HiddenField12" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label13" runat="server" Text="Ảnh sản phẩm" /><br />
            <asp:DropDownList ID="drdanhsanpham" runat="server">
                <asp:ListItem Value="1" Text="Có" />
                <asp:ListItem Value="0" Text="Không" />
            </asp:DropDownList>
            <asp:HiddenField ID="HiddenField13" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label14" runat="server" Text="Hiển thị tooltip" /><br />
            <asp:DropDownList ID="drdtooltip" runat="server">
                <asp:ListItem Value="1" Text="Có" />
                <asp:ListItem Value="0" Text="Không" />
            </asp:DropDownList>
            <asp:HiddenField ID="HiddenField14" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label15" runat="server" Text="Hiển thị lightbox" /><br />
            <asp:DropDownList ID="drdlightbox" runat="server">
                <asp:ListItem Value="1" Text="Có" />
                <asp:ListItem Value="0" Text="Không" />
            </asp:DropDownList>
            <asp:HiddenField ID="HiddenField15" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label17" runat="server" Text="Cước vận chuyển" /><br />
            <asp:DropDownList ID="drdcuocvanchuyen" runat="server">
                <asp:ListItem Value="1" Text="Có" />
                <asp:ListItem Value="0" Text="Không" />
            </asp:DropDownList>
            <asp:HiddenField ID="HiddenField17" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label18" runat="server" Text="Số lượng hàng" /><br />
            <asp:DropDownList ID="drdsoluonghang" runat="server">
                <asp:ListItem Value="1" Text="Có" />
                <asp:ListItem Value="0" Text="Không" />
            </asp:DropDownList>
            <asp:HiddenField ID="HiddenField18" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label19" runat="server" Text="Khuyến mãi" /><br />
            <asp:DropDownList ID="drdkhuyenmai" runat="server">
                <asp:ListItem Value="1" Text="Có" />
                <asp:ListItem Value="0" Text="Không" />
            </asp:DropDownList>
            <asp:HiddenField ID="HiddenField19" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label11" runat="server" Text="Sản phẩm hot" /><br />
            <asp:DropDownList ID="drdsanphamhot" runat="server">
                <asp:ListItem Value="1" Text="Có" />
                <asp:ListItem Value="0" Text="Không" />
            </asp:DropDownList>
            <asp:HiddenField ID="HiddenField11" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label22" runat="server" Text="Hiển thị loại thuộc tính tab" /><br />
            <asp:DropDownList ID="drdthuoctinhtab" runat="server">
                <asp:ListItem Value="1" Text="Có" />
                <asp:ListItem Value="0" Text="Không" />
            </asp:DropDownList>
            <asp:HiddenField ID="HiddenField22" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label23" runat="server" Text="Thuộc tính ảnh" /><br />
            <asp:DropDownList ID="drdthuoctinhanh" runat="server">
                <asp:ListItem Value="1" Text="Có" />
                <asp:ListItem Value="0" Text="Không" />
            </asp:DropDownList>
            <asp:HiddenField ID="HiddenField23" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label24" runat="server" Text="Thuộc tính thông số" /><br />
            <asp:DropDownList ID="drdthuoctinhthongso" runat="server">
                <asp:ListItem Value="1" Text="Có" />
                <asp:ListItem Value="0" Text="Không" />
            </asp:DropDownList>
            <asp:HiddenField ID="HiddenField24" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label16" runat="server" Text="Thuế" /><br />
            <asp:DropDownList ID="drdthue" runat="server">
                <asp:ListItem Value="1" Text="Có" />
                <asp:ListItem Value="0" Text="Không" />
            </asp:DropDownList>
            <asp:HiddenField ID="HiddenField16" runat="server" />
        </p>
    </fieldset>
    <fieldset>
        <legend>Hỗ trợ trực tuyến</legend>
        <p>
            <asp:Label ID="Label37" runat="server" Text="Yahoo hỗ trợ trực tuyến" /><br />
            <asp:Panel ID="pnlbtyahoo" runat="server">
                <asp:RadioButtonList ID="rdoyahoo" runat="server" RepeatDirection="Horizontal">
                    <asp:ListItem Value="0" Text="0" />
                    <asp:ListItem Value="1" Text="1" />
                    <asp:ListItem Value="2" Text="2" />
                </asp:RadioButtonList>
            </asp:Panel>
            <asp:HiddenField ID="HiddenField37" runat="server" />
        </p>
    </fieldset>
    <fieldset>
        <legend>Đóng dấu ảnh</legend>
        <p>
            Đóng dấu ảnh:<br />
            <asp:DropDownList ID="drdkytenanh" runat="server">
                <asp:ListItem Value="0" Text="Không" />
                <asp:ListItem Value="1" Text="Có" />
            </asp:DropDownList>
        </p>
        <p>
            <asp:Label ID="Label25" runat="server" Text="Ảnh đóng dấu" /><br />
            <asp:Image ID="imgdongdaucu" runat="server" Width="100px" />
            <asp:Literal ID="ltrdongdaucu" runat="server" /><br />
            <asp:FileUpload ID="fulanhdongdau" runat="server" />
            <asp:HiddenField ID="HiddenField25" runat="server" />
        </p>
        <p>
            <asp:Label ID="Label35" runat="server" Text="Dòng chữ đóng dấu" /><br />
            <asp:TextBox ID="txtchudongdau" runat="server" Width="300px" />
            <asp:HiddenField ID="HiddenField35" runat="server" />
        </p>
    </fieldset>
    <p>
        <asp:Button ID="bttcapnhat" runat="server" Text="Cập nhật" OnClick="bttcapnhat_Click" />
        <asp:Button ID="bttthietlap" runat="server" Text="Thiết lập" OnClick="bttthietlap_Click" />
    </p>
</asp:Content>
