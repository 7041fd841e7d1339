<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_danhmuc_ten_mota_ogiua.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_danhmuc_ten_mota_ogiua" %>
<div class="danhmuc_ten_mota">
    <asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal>
    <asp:Label ID="lblproductquan" runat="server"></asp:Label>
    <ul class="danhmuccap1">
        <asp:Repeater ID="rptdanhmuccha" runat="server" OnItemDataBound="rptdanhmuccha1_ItemDataBound">
            <ItemTemplate>
                <li class='<%# Getactivemenu() %>'>
                    <a href='<%# Getlink(Eval("URL").ToString(), Convert.ToInt32(Eval("Madanhmuc")), Eval("Kyhieu").ToString()) %>' target='<%# targetstring(Eval("URL").ToString()) %>'><%# Eval("Tendanhmuc") %></a>
                    <asp:Label ID="lblproduct" runat="server"></asp:Label>
                    <asp:HiddenField ID="hdfdanhmuccha" runat="server" Value='<%# Eval("Madanhmuc") %>' />
                    <asp:Panel ID="pnlmenu" runat="server">
                        <ul class="danhmuccap2">
                            <asp:Repeater ID="rptdanhmuccon" runat="server" OnItemDataBound="rptdanhmuccha2_ItemDataBound">
                                <ItemTemplate>
                                    <li>
                                        <a href='<%# Getlink(Eval("URL").ToString(), Convert.ToInt32(Eval("Madanhmuc")), Eval("Kyhieu").ToString()) %>' target='<%# targetstring(Eval("URL").ToString()) %>'><%# Eval("Tendanhmuc") %></a>
                                        <asp:HiddenField ID="hdfdanhmuccha" runat="server" Value='<%# Eval("Madanhmuc") %>' />
                                        <asp:Panel ID="pnlmenu" runat="server">
                                            <ul class="danhmuccap3">
                                                <asp:Repeater ID="rptdanhmuccon" runat="server" OnItemDataBound="rptdanhmuccha3_ItemDataBound">
                                                    <ItemTemplate>
                                                        <li>
                                                            <a href='<%# Getlink(Eval("URL").ToString(), Convert.ToInt32(Eval("Madanhmuc")), Eval("Kyhieu").ToString()) %>' target='<%# targetstring(Eval("URL").ToString()) %>'><%# Eval("Tendanhmuc") %></a>
                                                            <asp:HiddenField ID="hdfdanhmuccha" runat="server" Value='<%# Eval("Madanhmuc") %>' />
                                                            <asp:Panel ID="pnlmenu" runat="server">
                                                                <ul class="danhmuccap4">
                                                                    <asp:Repeater ID="rptdanhmuccon" runat="server">
                                                                        <ItemTemplate>
                                                                            <li><a href='<%# Getlink(Eval("URL").ToString(), Convert.ToInt32(Eval("Madanhmuc")), Eval("Kyhieu").ToString()) %>' target='<%# targetstring(Eval("URL").ToString()) %>'><%# Eval("Tendanhmuc") %></a></li>
                                                                        </ItemTemplate>
                                                                    </asp:Repeater>
                                                                </ul>
                                                            </asp:Panel>
                                                        </li>
                                                    </ItemTemplate>
                                                </asp:Repeater>
                                            </ul>
                                        </asp:Panel>
                                    </li>
                                </ItemTemplate>
                            </asp:Repeater>
                        </ul>
                    </asp:Panel>
                </li>
            </ItemTemplate>
        </asp:Repeater>
    </ul>
</div>
