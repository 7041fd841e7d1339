<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebUserControl_menudoc.ascx.cs" Inherits="Dratavio.User.User_usercontrol.WebUserControl_menudoc" %>
<asp:Panel ID="pnlbentrai" runat="server" Visible="false" CssClass="menudoc">
    <div class="title"><asp:Literal ID="ltrdanhmuc" runat="server"></asp:Literal></div>
    <ul>
        <asp:Repeater ID="rptdanhmuccha" runat="server" OnItemDataBound="rptdanhmuccha_ItemDataBound">
            <ItemTemplate>
                <li>
                    <asp:HiddenField ID="hdfdanhmuccha" runat="server" Value='<%# Eval("Madanhmuc") %>' />
                    <asp:HyperLink ID="hplurl" runat="server" CssClass="menuitem" NavigateUrl='<%# Getlink(Convert.ToString(Eval("URL")), Convert.ToInt32(Eval("Madanhmuc")), Convert.ToString(Eval("Kyhieu"))) %>'
                        Target='<%# targetstring(Convert.ToString(Eval("URL"))) %>' Text='<%# Eval("Tendanhmuc") %>'></asp:HyperLink>
                    <asp:Panel ID="pnlsubmenu" runat="server" Visible="false" CssClass="submenu">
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
        <asp:Repeater ID="Repeater1" runat="server">
            <ItemTemplate>
                <li><a href='<%# Getlink(Convert.ToString(Eval("URL")), Convert.ToInt32(Eval("Madanhmuc")), Convert.ToString(Eval("Kyhieu"))) %>'
                    target='<%# targetstring(Convert.ToString(Eval("URL"))) %>'><%# Eval("Tendanhmuc") %></a></li>
            </ItemTemplate>
        </asp:Repeater>
    </ul>
</asp:Panel>
<asp:Panel ID="pnlmenudoc" runat="server" Visible="false" CssClass="menudoc">
    <asp:HyperLink ID="hplurlmenudoc" runat="server"><%= dmmn.Tendanhmuc %></asp:HyperLink>
    <asp:Panel ID="pnlsubmenudoc" runat="server" Visible="false" CssClass="submenu">
        <ul>
            <asp:Repeater ID="rptdanhmuccon" runat="server">
                <ItemTemplate>
                    <li><a href='<%# Getlink(Convert.ToString(Eval("URL")), Convert.ToInt32(Eval("Madanhmuc")), Convert.ToString(Eval("Kyhieu"))) %>'
                        target='<%# targetstring(Convert.ToString(Eval("URL"))) %>'><%# Eval("Tendanhmuc") %></a></li>
                </ItemTemplate>
            </asp:Repeater>
        </ul>
    </asp:Panel>
</asp:Panel>
