<%@ Page Title="Ảnh bộ sưu tập" Language="C#" MasterPageFile="~/Admin/User_masterpage/Admin.Master" AutoEventWireup="true" CodeBehind="Anhbosuutap.aspx.cs" Inherits="Dratavio.Admin.User_page.Anhbosuutap" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Ảnh bộ sưu tập <asp:Label ID="lblTenbosuutap" runat="server" /></h2>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div id="divcanhbao" runat="server" class="notification attention">Cảnh báo.</div>
            <div id="divthongtin" runat="server" class="notification information">Thông tin.</div>
            <div id="divthanhcong" runat="server" class="notification success"><asp:Label ID="lblthanhcong" runat="server" /></div>
            <div id="divloi" runat="server" class="notification error">Thông báo: Có lỗi xảy ra.</div>
            <asp:DataList ID="DataList1" runat="server" RepeatColumns="4" OnItemCommand="DataList1_ItemCommand" OnItemDataBound="DataList1_ItemDataBound">
                <ItemTemplate>
                    <div class="anh">
                        <asp:HiddenField ID="hiddenMasuutap" runat="server" Value='<%# Eval("Masuutap") %>' />
                        <img src='/User/images_upload/<%# Eval("Anh") %>' width="150" alt="" /><br />
                        <span class="tieude"><%# Eval("Tensuutap") %></span><br />
                        Thứ tự: <asp:TextBox ID="txtthutu" runat="server" Width="40px" Text='<%# Eval("Thutu") %>' /><br />
                        Liên kết: <asp:TextBox ID="txturl" runat="server" Text='<%# Eval("URL") %>' /><br />
                        <asp:LinkButton ID="trangthai" runat="server" CommandName="trangthai" CommandArgument='<%# Eval("Trangthai") %>' Text='<%# Eval("strTrangthai") %>' />
                        <asp:LinkButton ID="xoa" runat="server" CommandName="xoa" CommandArgument='<%# Eval("Masuutap") %>' Text="Xóa" OnClientClick="return confirm('Xóa ảnh này?');" />
                    </div>
                </ItemTemplate>
            </asp:DataList>
            <p><asp:Button ID="txtsuaanhbosuutap" runat="server" Text="Cập nhật thứ tự, liên kết" OnClick="txtsuaanhbosuutap_Click" /></p>
            <h3>Thêm ảnh</h3>
            <fieldset>
                <legend>Ảnh 1</legend>
                <asp:FileUpload ID="FileUpload1" runat="server" /><br />
                <asp:TextBox ID="txttieude1" runat="server" Width="300px" />
                <ajaxToolkit:TextBoxWatermarkExtender ID="txttieude1_TextBoxWatermarkExtender" runat="server" TargetControlID="txttieude1" WatermarkText="Tiêu đề" /><br />
                <FCKeditorV2:FCKeditor ID="txtmota1" runat="server" /><br />
                <asp:TextBox ID="txturl1" runat="server" Width="300px" />
                <ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender1" runat="server" TargetControlID="txturl1" WatermarkText="Liên kết" />
                <asp:DropDownList ID="drdtrangthai1" runat="server">
                    <asp:ListItem Value="1" Text="Sử dụng" />
                    <asp:ListItem Value="0" Text="Không sử dụng" />
                </asp:DropDownList>
                <asp:TextBox ID="txtthutu1" runat="server" Width="50px" />
                <ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender2" runat="server" TargetControlID="txtthutu1" WatermarkText="Thứ tự" />
            </fieldset>
            <fieldset>
                <legend>Ảnh 2</legend>
                <asp:FileUpload ID="FileUpload2" runat="server" /><br />
                <asp:TextBox ID="txttieude2" runat="server" Width="300px" />
                <ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender3" runat="server" TargetControlID="txttieude2" WatermarkText="Tiêu đề" /><br />
                <FCKeditorV2:FCKeditor ID="txtmota2" runat="server" /><br />
                <asp:TextBox ID="txturl2" runat="server" Width="300px" />
                <ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender4" runat="server" TargetControlID="txturl2" WatermarkText="Liên kết" />
                <asp:DropDownList ID="drdtrangthai2" runat="server">
                    <asp:ListItem Value="1" Text="Sử dụng" />
                    <asp:ListItem Value="0" Text="Không sử dụng" />
                </asp:DropDownList>
                <asp:TextBox ID="txtthutu2" runat="server" Width="50px" />
                <ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender5" runat="server" TargetControlID="txtthutu2" WatermarkText="Thứ tự" />
            </fieldset>
            <fieldset>
                <legend>Ảnh 3</legend>
                <asp:FileUpload ID="FileUpload3" runat="server" /><br />
                <asp:TextBox ID="txttieude3" runat="server" Width="300px" />
                <ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender6" runat="server" TargetControlID="txttieude3" WatermarkText="Tiêu đề" /><br />
                <FCKeditorV2:FCKeditor ID="txtmota3" runat="server" /><br />
                <asp:TextBox ID="txturl3" runat="server" Width="300px" />
                <ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender7" runat="server" TargetControlID="txturl3" WatermarkText="Liên kết" />
                <asp:DropDownList ID="drdtrangthai3" runat="server">
                    <asp:ListItem Value="1" Text="Sử dụng" />
                    <asp:ListItem Value="0" Text="Không sử dụng" />
                </asp:DropDownList>
                <asp:TextBox ID="txtthutu3" runat="server" Width="50px" />
                <ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender8" runat="server" TargetControlID="txtthutu3" WatermarkText="Thứ tự" />
            </fieldset>
            <fieldset>
                <legend>Ảnh 4</legend>
                <asp:FileUpload ID="FileUpload4" runat="server" /><br />
                <asp:TextBox ID="txttieude4" runat="server" Width="300px" />
                <ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender9" runat="server" TargetControlID="txttieude4" WatermarkText="Tiêu đề" /><br />
                <FCKeditorV2:FCKeditor ID="txtmota4" runat="server" /><br />
                <asp:TextBox ID="txturl4" runat="server" Width="300px" />
                <ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender10" runat="server" TargetControlID="txturl4" WatermarkText="Liên kết" />
                <asp:DropDownList ID="drdtrangthai4" runat="server">
                    <asp:ListItem Value="1" Text="Sử dụng" />
                    <asp:ListItem Value="0" Text="Không sử dụng" />
                </asp:DropDownList>
                <asp:TextBox ID="txtthutu4" runat="server" Width="50px" />
                <ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender11" runat="server" TargetControlID="txtthutu4" WatermarkText="Thứ tự" />
            </fieldset>
            <p><asp:Button ID="btnUpload" runat="server" Text="Tải ảnh lên" OnClick="btnUpload_Click" /></p>
        </ContentTemplate>
        <Triggers>
            <asp:PostBackTrigger ControlID="btnUpload" />
        </Triggers>
    </asp:UpdatePanel>
</asp:Content>
