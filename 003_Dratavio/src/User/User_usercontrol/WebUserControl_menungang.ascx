<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_menungang.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_menungang" %>
<div class='menungang <%= Getactivemenu() %>'>
    <div class="title"><asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal></div>
    <asp:Panel ID="pnlmenu" runat="server">
        <ul>
            <asp:Repeater ID="rptdanhmuccha" runat="server" OnItemDataBound="rptdanhmuccha1_ItemDataBound">
                <ItemTemplate>
                    <li><a href='<%# Getlink(Convert.ToString(Eval("URL")), Convert.ToInt32(Eval("Madanhmuc")), Convert.ToString(Eval("Kyhieu"))) %>'
                        target='<%# targetstring(Convert.ToString(Eval("URL"))) %>'><%# Eval("Tendanhmuc") %></a>
                        <asp:HiddenField ID="hdfdanhmuccha" runat="server" Value='<%# Eval("Madanhmuc") %>' />
                        <asp:Panel ID="pnlmenu" runat="server">
                            <ul>
                                <asp:Repeater ID="rptdanhmuccon" runat="server" OnItemDataBound="rptdanhmuccha2_ItemDataBound">
                                    <ItemTemplate>
                                        <li><a href='<%# Getlink(Convert.ToString(Eval("URL")), Convert.ToInt32(Eval("Madanhmuc")), Convert.ToString(Eval("Kyhieu"))) %>'
                                            target='<%# targetstring(Convert.ToString(Eval("URL"))) %>'><%# Eval("Tendanhmuc") %></a>
                                            <asp:HiddenField ID="hdfdanhmuccha" runat="server" Value='<%# Eval("Madanhmuc") %>' />
                                            <asp:Panel ID="pnlmenu" runat="server">
                                                <ul>
                                                    <asp:Repeater ID="rptdanhmuccon" runat="server" OnItemDataBound="rptdanhmuccha3_ItemDataBound">
                                                        <ItemTemplate>
                                                            <li><a href='<%# Getlink(Convert.ToString(Eval("URL")), Convert.ToInt32(Eval("Madanhmuc")), Convert.ToString(Eval("Kyhieu"))) %>'
                                                                target='<%# targetstring(Convert.ToString(Eval("URL"))) %>'><%# Eval("Tendanhmuc") %></a>
                                                                <asp:HiddenField ID="hdfdanhmuccha" runat="server" Value='<%# Eval("Madanhmuc") %>' />
                                                                <asp:Panel ID="pnlmenu" runat="server">
                                                                    <ul>
                                                                        <asp:Repeater ID="rptdanhmuccon" runat="server">
                                                                            <ItemTemplate>
                                                                                <li><a href='<%# Getlink(Convert.ToString(Eval("URL")), Convert.ToInt32(Eval("Madanhmuc")), Convert.ToString(Eval("Kyhieu"))) %>'
                                                                                    target='<%# targetstring(Convert.ToString(Eval("URL"))) %>'><%# Eval("Tendanhmuc") %></a></li>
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
    </asp:Panel>
</div>
