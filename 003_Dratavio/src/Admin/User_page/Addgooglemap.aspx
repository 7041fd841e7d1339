<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Addgooglemap.aspx.cs" Inherits="Dratavio.Admin.User_page.Addgooglemap" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>Sắp xếp danh mục vị trí</title>
    <script type="text/javascript">
        // Moves an item of the list one place up or down.
        function dichuyen(li, len) {
            var ul = li.parentNode;
            if (len && li.previousElementSibling) ul.insertBefore(li, li.previousElementSibling);
            if (!len && li.nextElementSibling) ul.insertBefore(li.nextElementSibling, li);
            return false;
        }
        // Sends the new order (Madanhmuc_vitri ids, comma separated) to the page method Update.
        function luuthutu() {
            var ids = [];
            var items = document.getElementById('sortable').getElementsByTagName('li');
            for (var i = 0; i < items.length; i++) ids.push(items[i].id);
            PageMethods.Update(ids.join(','), function () { document.getElementById('ketqua').innerHTML = 'Đã lưu thứ tự.'; },
                function (err) { document.getElementById('ketqua').innerHTML = err.get_message(); });
            return false;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
    <ul id="sortable">
        <asp:Repeater ID="rptLan" runat="server">
            <ItemTemplate>
                <li id='<%# Eval("Madanhmuc_vitri") %>'>
                    Danh mục <%# Eval("Madanhmuc") %> (thứ tự <%# Eval("Thutu") %>, kiểu <%# Eval("Makieuhienthi") %>, <%# Eval("Sobanghi") %> bản ghi)
                    <a href="#" onclick="return dichuyen(this.parentNode, true);">Lên</a>
                    <a href="#" onclick="return dichuyen(this.parentNode, false);">Xuống</a>
                </li>
            </ItemTemplate>
        </asp:Repeater>
    </ul>
    <input type="button" value="Lưu thứ tự" onclick="return luuthutu();" />
    <span id="ketqua"></span>
    </form>
</body>
</html>
