<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_thongtinkhachhang.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_thongtinkhachhang" %>
<div class="thongtinkhachhang">
    <h2>Thông tin đơn hàng</h2>
    <asp:GridView ID="grvgiohang" runat="server" AutoGenerateColumns="false" CssClass="banggiohang">
        <Columns>
            <asp:TemplateField HeaderText="STT">
                <ItemTemplate><%# Container.DataItemIndex + 1 %></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Sản phẩm">
                <ItemTemplate><span class="tensanpham"><%# Eval("TenH") %></span></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Số lượng">
                <ItemTemplate>
                    <asp:TextBox ID="txtsoluong" runat="server" Text='<%# Eval("SoLuong") %>' ReadOnly="true" Width="40"></asp:TextBox>
                </ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Đơn giá">
                <ItemTemplate>
                    <asp:Literal ID="ltrgia" runat="server" Visible="false" Text='<%# Eval("GiaH") %>'></asp:Literal>
                    <span class="dongia"><%# Getgia(Eval("GiaH").ToString()) %> <%# Eval("KieuTien") %></span>
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div class="tongtien">
                Tổng tiền: <asp:Label ID="lbltongtien2" runat="server"></asp:Label> VND
                <asp:Label ID="lbltongtien" runat="server" Visible="false"></asp:Label>
            </div>
            <asp:Panel ID="pnlthanhtoan" runat="server">
                <h3>Người đặt hàng</h3>
                <table class="formthanhtoan">
                    <tr>
                        <td>Họ tên (*)</td>
                        <td>
                            <asp:TextBox ID="txthoten" runat="server"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txthoten" ErrorMessage="Vui lòng nhập họ tên" Display="Dynamic" ValidationGroup="thanhtoan"></asp:RequiredFieldValidator>
                        </td>
                    </tr>
                    <tr>
                        <td>Điện thoại (*)</td>
                        <td>
                            <input type="text" id="txtdienthoai" runat="server" />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidatorn" runat="server" ControlToValidate="txtdienthoai" ErrorMessage="Vui lòng nhập điện thoại" Display="Dynamic" ValidationGroup="thanhtoan"></asp:RequiredFieldValidator>
                        </td>
                    </tr>
                    <tr>
                        <td>Email</td>
                        <td>
                            <input type="text" id="txtemail" runat="server" />
                            <asp:RegularExpressionValidator ID="regexEmailValid" runat="server" ControlToValidate="txtemail" ErrorMessage="Email không hợp lệ" Display="Dynamic" ValidationGroup="thanhtoan" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*"></asp:RegularExpressionValidator>
                        </td>
                    </tr>
                    <tr>
                        <td>Địa chỉ (*)</td>
                        <td>
                            <asp:TextBox ID="txtdiachi" runat="server"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtdiachi" ErrorMessage="Vui lòng nhập địa chỉ" Display="Dynamic" ValidationGroup="thanhtoan"></asp:RequiredFieldValidator>
                        </td>
                    </tr>
                </table>
                <asp:CheckBox ID="ckbdathanggiongnguoinhan" runat="server" AutoPostBack="true" OnCheckedChanged="ckbdathanggiongnguoinhan_CheckedChanged" />
                <h3>Người nhận hàng</h3>
                <table class="formthanhtoan">
                    <tr>
                        <td>Họ tên (*)</td>
                        <td>
                            <input type="text" id="txthotengiao" runat="server" />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txthotengiao" ErrorMessage="Vui lòng nhập họ tên người nhận" Display="Dynamic" ValidationGroup="thanhtoan"></asp:RequiredFieldValidator>
                        </td>
                    </tr>
                    <tr>
                        <td>Điện thoại (*)</td>
                        <td>
                            <input type="text" id="txtdienthoaigiao" runat="server" />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtdienthoaigiao" ErrorMessage="Vui lòng nhập điện thoại người nhận" Display="Dynamic" ValidationGroup="thanhtoan"></asp:RequiredFieldValidator>
                        </td>
                    </tr>
                    <tr>
                        <td>Email</td>
                        <td>
                            <input type="text" id="txtemailgiao" runat="server" />
                            <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtemailgiao" ErrorMessage="Email không hợp lệ" Display="Dynamic" ValidationGroup="thanhtoan" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*"></asp:RegularExpressionValidator>
                        </td>
                    </tr>
                    <tr>
                        <td>Địa chỉ (*)</td>
                        <td>
                            <asp:TextBox ID="txtdiachigiao" runat="server"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txtdiachigiao" ErrorMessage="Vui lòng nhập địa chỉ người nhận" Display="Dynamic" ValidationGroup="thanhtoan"></asp:RequiredFieldValidator>
                        </td>
                    </tr>
                    <tr>
                        <td>Ghi chú</td>
                        <td><asp:TextBox ID="txtghichu" runat="server" TextMode="MultiLine" Rows="3"></asp:TextBox></td>
                    </tr>
                </table>
                <h3>Hình thức thanh toán</h3>
                <asp:RadioButtonList ID="rblhttt" runat="server"></asp:RadioButtonList>
                <h3>Hình thức vận chuyển</h3>
                <asp:RadioButtonList ID="rbvanchuyen" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rbvanchuyen_Click"></asp:RadioButtonList>
                <div class="nutthanhtoan">
                    <asp:Button ID="bttthanhtoan" runat="server" OnClick="bttthanhtoan_Click" ValidationGroup="thanhtoan" />
                    <asp:Button ID="bttgiaohang" runat="server" OnClick="btthuy_Click" CausesValidation="false" />
                </div>
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</div>
