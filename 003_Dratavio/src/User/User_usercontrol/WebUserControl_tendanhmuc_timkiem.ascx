<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_tendanhmuc_timkiem.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_tendanhmuc_timkiem" %>
<div class="timkiem">
    <div class="title"><asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal></div>
    <asp:Panel ID="pnl" runat="server" DefaultButton="btttimkiem">
        <asp:DropDownList ID="drdtimkiem" runat="server">
        </asp:DropDownList>
        <asp:TextBox ID="txttimkiem" runat="server"></asp:TextBox>
        <ajaxToolkit:TextBoxWatermarkExtender ID="txttimkiem_TextBoxWatermarkExtender" runat="server"
            TargetControlID="txttimkiem">
        </ajaxToolkit:TextBoxWatermarkExtender>
        <asp:Button ID="btttimkiem" runat="server" Text="Tìm kiếm" CausesValidation="false" OnClick="btttimkiem_Click" />
    </asp:Panel>
</div>
