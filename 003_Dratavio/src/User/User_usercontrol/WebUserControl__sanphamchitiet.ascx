<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="sanphamchitiet.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl__sanphamchitiet" %>
<div class="sanphamchitiet">
    <h1><asp:Literal ID="ltrtensanpham" runat="server"></asp:Literal></h1>
    <div class="motasp"><asp:Literal ID="ltrmotasp" runat="server"></asp:Literal></div>
    <div class="anhsanpham"><a href='<%= anh %>' rel="lightbox"><asp:Image ID="imganhsanpham" runat="server" /></a></div>
    <div class="gia">
        <asp:Literal ID="ltrgiann" runat="server"></asp:Literal>:
        <asp:Label ID="lblgiamoi" runat="server"></asp:Label>
        <asp:Label ID="ltrkieutien" runat="server"></asp:Label>
    </div>
    <asp:Panel ID="pnlgiacu" runat="server" Visible="false" CssClass="giacu">
        <asp:Literal ID="ltrgiacunn" runat="server"></asp:Literal>:
        <del><asp:Literal ID="ltrgiacu" runat="server"></asp:Literal> <asp:Literal ID="ltrkieutien2" runat="server"></asp:Literal></del>
    </asp:Panel>
    <span id="timelabel"></span><%= HienScript() %>
    <div class="muahang">
        <asp:Literal ID="ltrsoluong" runat="server"></asp:Literal>:
        <asp:TextBox ID="txtsoluong" runat="server" Text="1" Width="40"></asp:TextBox>
        <asp:Button ID="imbgiohang" runat="server" Text="Cho vào giỏ hàng" OnClick="imbgiohang_Click" CausesValidation="false" />
    </div>
    <div class="phigiaohang"><asp:Literal ID="ltrphigiaohang" runat="server"></asp:Literal></div>
    <div class="chitiet"><asp:Literal ID="ltrchitiet" runat="server"></asp:Literal></div>
    <asp:Panel ID="pnlthuoctinhtab" runat="server" Visible="false" CssClass="thuoctinhtab">
        <ul class="tabs">
            <asp:Repeater ID="rptthuoctinhtab" runat="server">
                <ItemTemplate>
                    <li><a href='#tab<%# Eval("Mathuoctinhsanpham") %>'><%# Eval("Tenthuoctinh") %></a></li>
                </ItemTemplate>
            </asp:Repeater>
        </ul>
        <asp:Repeater ID="rptthuoctinhtab2" runat="server">
            <ItemTemplate>
                <div class="tabcontent" id='tab<%# Eval("Mathuoctinhsanpham") %>'>
                    <h4><%# Eval("Tenthuoctinh") %></h4>
                    <%# Eval("Noidung") %>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </asp:Panel>
    <asp:Panel ID="pnlcomment" runat="server" Visible="false" CssClass="binhluan">
        <h3><asp:Label ID="pnltitlecomment" runat="server"></asp:Label> (<asp:Label ID="ltrquacomment" runat="server"></asp:Label>)</h3>
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <div class="formbinhluan">
                    <asp:TextBox ID="txttenkhachhang" runat="server"></asp:TextBox>
                    <ajaxToolkit:TextBoxWatermarkExtender ID="txttenkhachhang_TextBoxWatermarkExtender" runat="server" TargetControlID="txttenkhachhang"></ajaxToolkit:TextBoxWatermarkExtender>
                    <asp:TextBox ID="txtdienthoai" runat="server"></asp:TextBox>
                    <ajaxToolkit:TextBoxWatermarkExtender ID="txtdienthoai_TextBoxWatermarkExtender" runat="server" TargetControlID="txtdienthoai"></ajaxToolkit:TextBoxWatermarkExtender>
                    <asp:TextBox ID="txtemail" runat="server"></asp:TextBox>
                    <ajaxToolkit:TextBoxWatermarkExtender ID="txtemail_TextBoxWatermarkExtender" runat="server" TargetControlID="txtemail"></ajaxToolkit:TextBoxWatermarkExtender>
                    <asp:TextBox ID="txtnoidung" runat="server" TextMode="MultiLine" Rows="4"></asp:TextBox>
                    <ajaxToolkit:TextBoxWatermarkExtender ID="txtnoidung_TextBoxWatermarkExtender" runat="server" TargetControlID="txtnoidung"></ajaxToolkit:TextBoxWatermarkExtender>
                    <asp:Button ID="bttbinhluan" runat="server" OnClick="bttbinhluan_Click" CausesValidation="false" />
                    <asp:Button ID="btthuy" runat="server" Text="Hủy" OnClick="btthuy_Click" CausesValidation="false" />
                </div>
                <%-- Bound again on every load by the code-behind, so the items keep no view state:
                     a reply's text boxes and button then get their posted values after that binding. --%>
                <asp:Repeater ID="rptcomment" runat="server" EnableViewState="false" OnItemCommand="rptcomment_ItemCommand" OnItemDataBound="rptcomment_ItemDataBound">
                    <ItemTemplate>
                        <div class="comment">
                            <asp:HiddenField ID="hdfmacomment" runat="server" Value='<%# Eval("Macomment") %>' />
                            <b><%# Server.HtmlEncode(Eval("Tenkhachhang").ToString()) %></b> <span class="ngay"><%# Getdate(Eval("Ngaythang").ToString()) %></span>
                            <p><%# Server.HtmlEncode(Eval("Mota").ToString()) %></p>
                            <asp:LinkButton ID="lbtreply" runat="server" CommandName="reply" CausesValidation="false">Trả lời</asp:LinkButton>
                            <div class="commentchild">
                                <asp:Repeater ID="rptcommentchild" runat="server">
                                    <ItemTemplate>
                                        <div class="comment">
                                            <b><%# Server.HtmlEncode(Eval("Tenkhachhang").ToString()) %></b> <span class="ngay"><%# Getdate(Eval("Ngaythang").ToString()) %></span>
                                            <p><%# Server.HtmlEncode(Eval("Mota").ToString()) %></p>
                                        </div>
                                    </ItemTemplate>
                                </asp:Repeater>
                            </div>
                            <asp:Panel ID="pnlchildcomment" runat="server" Visible="false">
                                <asp:TextBox ID="txttenkhachhangchild" runat="server" placeholder="Họ tên"></asp:TextBox>
                                <asp:TextBox ID="txtdienthoaichild" runat="server" placeholder="Điện thoại"></asp:TextBox>
                                <asp:TextBox ID="txtemailchild" runat="server" placeholder="Email"></asp:TextBox>
                                <asp:TextBox ID="txtnoidungchild" runat="server" TextMode="MultiLine" Rows="3" placeholder="Nội dung"></asp:TextBox>
                                <asp:Button ID="bttcomment" runat="server" Text="Gửi" CommandName="comment" CommandArgument='<%# Eval("Macomment") %>' CausesValidation="false" />
                            </asp:Panel>
                        </div>
                    </ItemTemplate>
                </asp:Repeater>
            </ContentTemplate>
        </asp:UpdatePanel>
    </asp:Panel>
</div>
