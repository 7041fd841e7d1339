/*
 * Tests the admin side of the site layout by driving admin pages through a logged-in SiteClient,
 * reading the database through Sql, and checking public pages with fresh clients from Visit.
 * Changes to placements, pages or parameters reach the public pages only after the client's
 * Refresh, so each test refreshes before it looks. The helpers are used in a fixed order: Mode and
 * SetMode read and write the display mode; CreatePage, NewCategory and Slot create rows and look
 * up their ids; RowControl and CategoryLink find the postback names that the next Click needs.
 * Whatever a test saves at its start (mode, file bytes, order values, dates) it writes back in its
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;
using static SiteClient;

// The site layout through HTTP against the started site: pages (Quanlytrang), the page designer
// (Thietlaptrang.aspx), category placements, modules, the site script, maintenance (Recycle) and
// the utility pages. Placements are cached for 15 days (HttpRuntime.Cache); the admin "Làm mới"
// clears the cache and rewrites Thamso.xml and URL.xml from the database. Each test puts back
// the settings and rows it changes.
public class AdminLayoutTests
{
    /// <summary>
    /// Computed once per test class load and shared by every test in a run, so each test adds its
    /// own prefix (Trang-, Thietke-, Vitri-…) to keep its names apart. It also makes names differ
    /// between runs, so leftovers from an earlier run do not collide.
    /// </summary>
    static readonly string Stamp = DateTime.Now.ToString("MMddHHmmssfff");
    /// <summary>
    /// Climbs four directories from the test output folder to the site's source tree, so tests can
    /// read and restore js.xml and Web.config on disk.
    /// </summary>
    static readonly string Src = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../003_Dratavio/src/");


    /// <summary>
    /// Returns the display-mode value as text; tests compare it with "0" or "1" and save it so they
    /// can restore it later.
    /// </summary>
    static string Mode() { return Sql("SELECT Noidung FROM Thamso WHERE Tenthamso = 'Hình thức hiển thị'"); }

    /// <summary>
    /// The Refresh after the update is required: without it the site keeps drawing pages in the
    /// previous mode.
    /// </summary>
    static void SetMode(SiteClient c, string mode)
    {
        Sql("UPDATE Thamso SET Noidung = '" + mode + "' WHERE Tenthamso = 'Hình thức hiển thị'");
        c.Refresh();
    }

    /// <summary>
    /// Clicks the setup button before posting the name with the add button. The message check makes
    /// a failed add stop the test here, rather than surfacing later as a missing slot or URL row.
    /// </summary>
    static void CreatePage(SiteClient c, string name)
    {
        c.Get("/Quanlytrang");
        c.Click("bttthietlapdulieu");
        c.Click("bttthemtrang", F("txttentrang", name));
        Assert.Contains("Thêm trang mới thành công", c.Text);
    }

    /// <summary>
    /// Slot names end in "(&lt;page&gt;)", so LIKE '%(name)' matches every slot of the page.
    /// Placements are deleted first because that statement finds them through a join on those Vitri
    /// rows; once the slots are gone the join would match nothing and the placements would stay.
    /// </summary>
    static void DropPage(string name)
    {
        Sql("DELETE dv FROM Danhmuc_vitri dv JOIN Vitri v ON v.Mavitri = dv.Mavitri WHERE v.Tenvitri LIKE '%(" + name + ")';" +
            "DELETE FROM Vitri WHERE Tenvitri LIKE '%(" + name + ")'; DELETE FROM URL WHERE Tenurl = '" + name + "';");
    }

    /// <summary>
    /// Takes the full slot name, e.g. "Ở giữa (" + page + ")"; an unknown name yields whatever Sql
    /// returns for no rows.
    /// </summary>
    static string Slot(string name) { return Sql("SELECT Mavitri FROM Vitri WHERE Tenvitri = '" + name + "'"); }

    // A top-level category whose block ("Tên, mô tả danh mục", display type 5) shows its text.
    static string NewCategory(string name, string text)
    {
        // The new id comes from LAST_INSERT_ID in the same batch as the INSERT. The description is
        // wrapped in <p>, so the public page shows the text as a paragraph.
        return Sql("INSERT INTO Danhmuc (Tendanhmuc, ParentID, Kyhieu, Mota, Maloaidanhmuc) VALUES ('" + name + "', 0, 'k" + Stamp +
                   "', '<p>" + text + "</p>', 4); SELECT LAST_INSERT_ID();");
    }

    static void DropCategory(string id)
    {
        // Placements go before the category row, following the same order DropPage uses.
        Sql("DELETE FROM Danhmuc_vitri WHERE Madanhmuc = " + id + "; DELETE FROM Danhmuc WHERE Madanhmuc = " + id + ";");
    }

    // The postback name of the first control named `control` after `marker`.
    static string RowControl(SiteClient c, string marker, string control)
    {
        // Starting the search at the marker's position returns the control of that row instead of
        // the first such control on the page.
        int at = c.Html.IndexOf(marker, StringComparison.Ordinal);
        Assert.True(at >= 0, marker + " not on " + c.Url);
        // The postback argument may be written with &#39; or with a plain quote, so both are
        // accepted. The capture is the whole unique name ending in "$" + control, which Click then
        // posts as the event target.
        Match m = new Regex("__doPostBack\\((?:&#39;|')([^&']*\\$" + Regex.Escape(control) + ")(?:&#39;|')").Match(c.Html, at);
        Assert.True(m.Success, control + " after " + marker);
        return m.Groups[1].Value;
    }

    // The category link of a picker tree, by its text.
    static string CategoryLink(SiteClient c, string name)
    {
        // Only an encoded postback with an empty argument whose link text is exactly the name
        // matches, so a category whose name merely contains the given name is not picked.
        Match m = Regex.Match(c.Html, "__doPostBack\\(&#39;([^&]*lbtdanhmuc)&#39;,&#39;&#39;\\)\">" + Regex.Escape(name) + "<");
        Assert.True(m.Success, name + " in the category tree of " + c.Url);
        return m.Groups[1].Value;
    }

    static SiteClient Visit(string path)
    {
        // A new client is not logged in, so it sees the page as a visitor would.
        var v = new SiteClient();
        v.Get(path);
        return v;
    }

    // Whether a public page shows a text.
    static void Shows(string path, string text, bool shown = true)
    {
        // With shown false the check is reversed, and the message then reports the text as still
        // present.
        Assert.True(Visit(path).Text.Contains(text) == shown, (shown ? "not on " : "still on ") + path + ": " + text);
    }

    [Fact]
    public void Pages_create_with_eight_slots_and_url_change_layout_and_theme_answer_at_public_link()
    {
        var c = AdminLogin("admin", "admin123", true);
        // The saved mode is put back in finally. The public address of a page has the form
        // "/<name>/trang.html".
        string mode = Mode(), name = "Trang-" + Stamp, link = "/" + name + "/trang.html";
        try
        {
            // Mode 1 is the one that gives each new page all eight slots with Sitemaster and Theme
            // '1', which the next assertion expects.
            SetMode(c, "1");
            CreatePage(c, name);
            // The expected list substitutes the page name for X, in the same order as Thutu, so a
            // slot created out of order fails the check.
            Assert.Equal("Header (X)|Menu Ngang (X)|Slide ảnh (X)|Menu dọc (X)|Bên trái (X)|Ở giữa (X)|Bên phải (X)|Footer (X)".Replace("X", name),
                Sql("SELECT GROUP_CONCAT(Tenvitri ORDER BY Thutu SEPARATOR '|') FROM Vitri WHERE Tenvitri LIKE '%(" + name + ")' AND Sitemaster = '1' AND Theme = '1'"));
            Assert.Equal(name, Sql("SELECT Hyperlink FROM URL WHERE Tenurl = '" + name + "'"));
            // The public address works once "Làm mới" has written the page into URL.xml.
            Assert.Contains("/User/User_page/Errorpage.aspx", Visit(link).Url);   // before, it is an unknown address
            // Refresh writes the new page into URL.xml, after which the same link is no longer
            // redirected to Errorpage.
            c.Refresh();
            string maurl = Sql("SELECT Maurl FROM URL WHERE Tenurl = '" + name + "'");
            c.Get("/Quanlytrang");
            // A row of the page list shows name, Maurl, master and theme; "Dratavio" is what value
            // 1 displays for both.
            Assert.Contains(" " + name + " " + maurl + " Dratavio Dratavio ", c.Text);

            c.Click(RowControl(c, name, "lbtsuatrang"));
            // Posting the dropdown as __EVENTTARGET reproduces its change postback before the save
            // click carries the theme.
            c.Post(F("__EVENTTARGET", "ctl00$ContentPlaceHolder1$drdsuamasterpagetrang", "drdsuamasterpagetrang", "2"));
            c.Click("bttsuatrang", F("drdsuatheme", "2"));
            Assert.Contains("Cập nhật dữ liệu thành công", c.Text);
            Assert.Contains(" " + name + " " + maurl + " Otobes Otobes ", c.Text);
            // DISTINCT yields the single row "2\t2" only if all of the page's slots were updated
            // together.
            Assert.Equal("2\t2", Sql("SELECT DISTINCT Sitemaster, Theme FROM Vitri WHERE Tenvitri LIKE '%(" + name + ")'"));

            // Back to Dratavio: in this mode the page is drawn by <master>_thietlap.master.
            c.Click(RowControl(c, name, "lbtsuatrang"));
            c.Post(F("__EVENTTARGET", "ctl00$ContentPlaceHolder1$drdsuamasterpagetrang", "drdsuamasterpagetrang", "1"));
            c.Click("bttsuatrang", F("drdsuatheme", "1"));
            Assert.Contains(" " + name + " " + maurl + " Dratavio Dratavio ", c.Text);
            var v = Visit(link);
            // A form action equal to the friendly link shows the page was served at that address
            // rather than through a redirect.
            Assert.Contains("action=\"" + link + "\"", v.Html);
            Assert.Contains("<title>", v.Html);
        }
        finally
        {
            DropPage(name);
            SetMode(c, mode);
        }
    }

    [Fact]
    public void Designer_places_a_category_with_module_and_display_copies_home_layout_and_removes_a_placement()
    {
        var c = AdminLogin("admin", "admin123", true);
        string mode = Mode(), name = "Thietke-" + Stamp, name2 = "Thietke2-" + Stamp;
        string title = "Khoi thiet ke " + Stamp, text = "Noi dung thiet ke " + Stamp;
        // The first half relies on mode 0; the second half switches to mode 1, and finally sets
        // the saved value back.
        Assert.Equal("0", mode);
        string cat = NewCategory(title, text);
        try
        {
            // Mode 0: the page has its middle slot only and is drawn inside the home chrome.
            CreatePage(c, name);
            c.Refresh();
            // A second admin session works the designer while c keeps issuing the Refresh calls.
            var d = AdminLogin("admin", "admin123", true);
            d.Get("/Quanlytrang");
            d.Click(RowControl(d, name, "lbtthietlap")); // "Thiết lập" opens the designer
            Assert.EndsWith("/Thietlaptrang.aspx?Tentrang=" + name, d.Url);
            d.Click(CategoryLink(d, title));
            // Module 1 is chosen by a change postback before the add button posts display type 5.
            d.Post(F("__EVENTTARGET", "drdmodule", "drdmodule", "1"));
            d.Click("bttthemdanhmucvitri", F("drdkieuhienthi", "5"));
            Assert.Contains("Thêm danh mục vị trí thành công", d.Text);
            // The placement is found by category, display type 5 and the new page's middle slot;
            // its id identifies it in the designer's list.
            string placed = Sql("SELECT Madanhmuc_vitri FROM Danhmuc_vitri WHERE Madanhmuc = " + cat + " AND Makieuhienthi = 5 AND Mavitri = " + Slot("Ở giữa (" + name + ")"));
            Assert.Contains("<li id='" + placed + "'>", d.Html);
            c.Refresh();
            Shows("/" + name + "/trang.html", text);

            // The li carrying the placement id serves as the marker, so the delete link clicked
            // belongs to that placement.
            d.Click(RowControl(d, "<li id='" + placed + "'>", "lnkDelete"));
            Assert.Contains("Xóa vị trí danh mục thành công", d.Text);
            Assert.Equal("0", Sql("SELECT COUNT(*) FROM Danhmuc_vitri WHERE Madanhmuc = " + cat));
            Shows("/" + name + "/trang.html", text); // still cached
            c.Refresh();
            // Only after Refresh does the deleted placement stop showing on the public page.
            Shows("/" + name + "/trang.html", text, false);

            // Mode 1: WebForm_thietlap with Dratavio_thietlap draws every slot of the page.
            SetMode(c, "1");
            CreatePage(c, name2);
            c.Refresh();
            d = Visit("/Thietlaptrang.aspx?Tentrang=" + name2); // first slot: Header
            d.Click("lbtsamehomepage");
            Assert.Contains("Đã thiết lập mục chọn theo trang chủ", d.Text);
            // Categories in the home Header slot, sorted by id; after the copy the new page's
            // Header slot must hold the same set.
            string home = Sql("SELECT GROUP_CONCAT(Madanhmuc ORDER BY Madanhmuc) FROM Danhmuc_vitri WHERE Mavitri = " + Slot("Header (Trang chủ <*>)"));
            Assert.Equal(home, Sql("SELECT GROUP_CONCAT(Madanhmuc ORDER BY Madanhmuc) FROM Danhmuc_vitri WHERE Mavitri = " + Slot("Header (" + name2 + ")")));
            // Switches the designer's selected slot to the page's middle slot through its change
            // postback before the category is added.
            d.Post(F("__EVENTTARGET", "drdvitrithietlap", "drdvitrithietlap", Slot("Ở giữa (" + name2 + ")")));
            d.Click(CategoryLink(d, title));
            d.Post(F("__EVENTTARGET", "drdmodule", "drdmodule", "1"));
            d.Click("bttthemdanhmucvitri", F("drdkieuhienthi", "5"));
            Assert.Contains("Thêm danh mục vị trí thành công", d.Text);
            c.Refresh();
            var v = Visit("/" + name2 + "/trang.html");
            Assert.Contains(text, v.Text);
            // The first description placed in the page's Header slot also appears in the HTML,
            // showing the Header slot is drawn as well as the middle one.
            Assert.Contains(Sql("SELECT d.Mota FROM Danhmuc d JOIN Danhmuc_vitri dv ON dv.Madanhmuc = d.Madanhmuc WHERE dv.Mavitri = " + Slot("Header (" + name2 + ")") + " LIMIT 1"), v.Html);
        }
        finally
        {
            DropPage(name);
            DropPage(name2);
            DropCategory(cat);
            SetMode(c, mode);
        }
    }

    [Fact]
    public void Placements_add_bulk_edit_order_and_display_toggle_delete_and_reorder()
    {
        var c = AdminLogin("admin", "admin123", true);
        string name = "Vitri-" + Stamp, title = "Khoi vi tri " + Stamp, text = "Noi dung vi tri " + Stamp;
        string cat = NewCategory(title, text);
        // The Addgooglemap page method changes the order of placement 1, so its current Thutu is
        // saved and restored in finally.
        string first = Sql("SELECT Thutu FROM Danhmuc_vitri WHERE Madanhmuc_vitri = 1");
        Assert.Equal("0", Mode());
        try
        {
            CreatePage(c, name);
            c.Refresh();
            // In mode 0 the placement page offers the home page's slots, so the home right-hand
            // slot is used first.
            string slot = Slot("Ở giữa (" + name + ")"), right = Slot("Bên phải (Trang chủ <*>)");
            string maurl = Sql("SELECT Maurl FROM URL WHERE Tenurl = '" + name + "'");

            // Themdanhmucvitri: in mode 0 it offers the home page.
            c.Get("/Themdanhmucvitri");
            c.Click(CategoryLink(c, title));
            Assert.Contains("Danh mục: " + title, c.Text);
            // Slot, display type 5, order 9, record count 1 and status 1 come back in that column
            // order in the check below.
            c.Click("btnInsert", F("cboVitri", right, "cboKieuhienthi", "5", "txtThutu", "9", "txtSobanghi", "1", "cboTrangthai", "1"));
            Assert.Contains("Thêm vị trí danh mục thành công", c.Text);
            Assert.Equal(right + "\t5\t9\t1\t1", Sql("SELECT Mavitri, Makieuhienthi, Thutu, Sobanghi, Trangthai FROM Danhmuc_vitri WHERE Madanhmuc = " + cat));
            c.Refresh();
            Shows("/", text);

            // Thietlapdanhmuctrang: the placements of the category; delete the home one, add one
            // on the test page.
            c.Get("/" + cat + "/Thietlapdanhmuctrang");
            Assert.Contains(title + " ", c.Text);
            Assert.Contains(" Bên phải Tên, mô tả danh mục (quảng cáo) Xóa", c.Text);
            // The category has exactly one placement at this point, so the first lbtxoa on the
            // page is that row's.
            c.Click("lbtxoa");
            Assert.Contains("Xóa danh mục vị trí thành công", c.Text);
            Assert.Equal("0", Sql("SELECT COUNT(*) FROM Danhmuc_vitri WHERE Madanhmuc = " + cat));
            c.Refresh();
            Shows("/", text, false);
            c.Get("/" + cat + "/Thietlapdanhmuctrang");
            c.Click("bttthem");
            // Choosing the page by a change postback reloads the slot list, so the slot id posted
            // next is one of this page's slots.
            c.Post(F("__EVENTTARGET", "ctl00$ContentPlaceHolder1$drdtentrang", "drdtentrang", name));
            c.Click("bttluu", F("drdvitri", slot, "drdkieuhienthi", "5"));
            Assert.Contains("Thêm danh mục vị trí thành công", c.Text);
            Assert.Contains(name + " Ở giữa Tên, mô tả danh mục (quảng cáo)", c.Text);
            string placed = Sql("SELECT Madanhmuc_vitri FROM Danhmuc_vitri WHERE Madanhmuc = " + cat + " AND Mavitri = " + slot);
            c.Refresh();
            Shows("/" + name + "/trang.html", text);

            // Quanlydanhmucvitri: bulk edit of the ticked rows, status toggle, delete.
            c.Get("/Quanlydanhmucvitri");
            // Filters the placement list by the page's Maurl so that the test page's rows appear.
            c.Post(F("__EVENTTARGET", "ctl00$ContentPlaceHolder1$drdthietlap", "drdthietlap", maurl));
            // The hidden field's name up to and including its final "$" is the row's prefix; the
            // row's checkbox, order, display-type and count fields share it.
            Match row = Regex.Match(c.Html, "name=\"([^\"]*\\$)HidenMadanhmuc_vitri\" value=\"" + placed + "\"");
            Assert.True(row.Success, "row of placement " + placed);
            string p = row.Groups[1].Value;
            // Ticking ChkDel1 selects the row for the bulk update that sets type 6, order 7 and
            // count 3.
            c.Click("lnkUpdate", F(p + "ChkDel1", "on", p + "txtThutu", "7", p + "cboKieuhienthi", "6", p + "txtSobanghi", "3"));
            Assert.Contains("Cập nhật danh mục vị trí thành công", c.Text);
            Assert.Equal(cat + "\t" + slot + "\t6\t7\t3", Sql("SELECT Madanhmuc, Mavitri, Makieuhienthi, Thutu, Sobanghi FROM Danhmuc_vitri WHERE Madanhmuc_vitri = " + placed));
            c.Refresh();
            Shows("/" + name + "/trang.html", text, false);

            c.Get("/Quanlydanhmucvitri");
            c.Post(F("__EVENTTARGET", "ctl00$ContentPlaceHolder1$drdthietlap", "drdthietlap", maurl));
            string marker = "HidenMadanhmuc_vitri\" value=\"" + placed + "\"";
            // Thietlapdanhmuctrang adds placements switched off.
            Assert.Equal("0", Sql("SELECT Trangthai FROM Danhmuc_vitri WHERE Madanhmuc_vitri = " + placed));
            Assert.Contains(" Không hiển thị Xóa", c.Text);
            c.Click(RowControl(c, marker, "lnkTrangthai"));
            Assert.Contains("Cập nhật trạng thái thành công", c.Text);
            Assert.Equal("1", Sql("SELECT Trangthai FROM Danhmuc_vitri WHERE Madanhmuc_vitri = " + placed));
            // Reloads the list so the status column is read again after the toggle.
            c.Click("lbtlammoi");
            Assert.Contains(title + " ", c.Text);
            Assert.Contains(" Hiển thị Xóa", c.Text);
            c.Click(RowControl(c, marker, "lnkDelete"));
            Assert.Contains("Xóa vị trí danh mục thành công", c.Text);
            Assert.Equal("0", Sql("SELECT COUNT(*) FROM Danhmuc_vitri WHERE Madanhmuc_vitri = " + placed));

            // Addgooglemap: the list of position 25 and its page method, which (as written) moves
            // placement 1 to order 10 whatever order it is sent.
            var g = Visit("/Addgooglemap");
            Assert.Contains("<ul id=\"sortable\">", g.Html);
            Match path = Regex.Match(g.Html, "PageMethods.set_path\\(\"([^\"]+)\"\\)");
            Assert.True(path.Success, "PageMethods path");
            // The page method is reached by appending "/Update" to the path the page registers
            // with PageMethods. An ASP.NET AJAX page method answers with JSON wrapped in "d",
            // which is null for a method that returns nothing.
            var req = (HttpWebRequest)WebRequest.Create(SiteClient.Absolute(path.Groups[1].Value + "/Update"));
            req.Method = "POST";
            req.ContentType = "application/json; charset=utf-8";
            byte[] body = Encoding.UTF8.GetBytes("{\"NewOrder\":\"1\"}");
            using (Stream s = req.GetRequestStream()) s.Write(body, 0, body.Length);
            using (var r = (HttpWebResponse)req.GetResponse())
                Assert.Equal("{\"d\":null}", new StreamReader(r.GetResponseStream()).ReadToEnd());
            // Order 10 is expected even though "1" was sent.
            Assert.Equal("10", Sql("SELECT Thutu FROM Danhmuc_vitri WHERE Madanhmuc_vitri = 1"));
        }
        finally
        {
            // Restores the order first, then removes the page and category, then refreshes so
            // cached placements do not outlive their rows.
            Sql("UPDATE Danhmuc_vitri SET Thutu = " + first + " WHERE Madanhmuc_vitri = 1");
            DropPage(name);
            DropCategory(cat);
            c.Refresh();
        }
    }

    [Fact]
    public void Modules_add_rename_switch_off_and_on()
    {
        var c = AdminLogin("admin", "admin123", true);
        string name = "Module thu " + Stamp, renamed = "Module doi " + Stamp;
        try
        {
            c.Get("/Tichhopmodule");
            c.Click("bttthem");
            c.Click("bttluu", F("txttenluu", name));
            Assert.Contains("Thêm module thành công", c.Text);
            // A module added here starts switched on (Trangthai 1).
            Assert.Equal("1", Sql("SELECT Trangthai FROM Module WHERE Tenmodule = '" + name + "'"));
            c.Get("/Tichhopmodule");
            Assert.Contains(name, c.Text);

            c.Click(RowControl(c, name, "lbtsua"));
            Assert.Contains("value=\"" + name + "\"", c.Html);
            c.Click("bttsua", F("txttensua", renamed));
            Assert.Contains("Cập nhật modul thành công", c.Text);
            Assert.Contains(renamed, c.Text);
            Assert.Equal("1", Sql("SELECT COUNT(*) FROM Module WHERE Tenmodule = '" + renamed + "'"));

            // Two passes: the first click switches the module off, the second back on, with the
            // state checked after each.
            foreach (string state in new[] { "0", "1" })
            {
                // The image button after the renamed row's text is clicked by posting its name
                // with .x and .y coordinates, the form a browser sends for an image input.
                Match icon = new Regex("name=\"([^\"]*\\$imbtichhop)\"").Match(c.Html, c.Html.IndexOf(renamed, StringComparison.Ordinal));
                c.Post(F(icon.Groups[1].Value + ".x", "5", icon.Groups[1].Value + ".y", "5"));
                Assert.Equal(state, Sql("SELECT Trangthai FROM Module WHERE Tenmodule = '" + renamed + "'"));
                Match src = new Regex("src=\"([^\"]*)\"").Match(c.Html, c.Html.IndexOf(renamed, StringComparison.Ordinal));
                // The row's icon follows the state: cross for off, tick for on.
                Assert.EndsWith(state == "0" ? "icons/cross.png" : "icons/tick_circle.png", src.Groups[1].Value);
                // The page designer offers only the modules that are on.
                var d = Visit("/Thietlaptrang.aspx?Tentrang=" + Uri.EscapeDataString("Trang chủ"));
                // After lbtdanhmuc the designer's module list is on the page, and it holds the
                // renamed module only in the pass where it is on.
                d.Click("lbtdanhmuc");
                Assert.Equal(state == "1", d.Html.Contains(">" + renamed + "</option>"));
            }
        }
        finally
        {
            Sql("DELETE FROM Module WHERE Tenmodule IN ('" + name + "', '" + renamed + "')");
        }
    }

    [Fact]
    public void Site_script_saved_to_js_xml_shows_in_the_head_of_public_pages()
    {
        string file = Src + "User/XML/js.xml";
        // The exact bytes are kept so finally restores the file unchanged, whatever the editor
        // writes.
        byte[] old = File.ReadAllBytes(file);
        string script = "<script type=\"text/javascript\">var dratavioThu = '" + Stamp + "';</script>";
        try
        {
            var c = AdminLogin("admin", "admin123", true);
            c.Get("/Thietlapjs");
            c.Click("bttghixml", F("fckjs", script));
            Assert.Contains(script, c.Text); // shown back in the editor
            // The stamp must be on disk, not only echoed back by the page.
            Assert.Contains(Stamp, File.ReadAllText(file));
            string home = Visit("/").Html;
            // Cutting each page at </head> makes the check prove the script is inside the head; a
            // page without </head> fails on the Substring with a negative length.
            Assert.Contains(script, home.Substring(0, home.IndexOf("</head>", StringComparison.Ordinal)));
            string news = Visit("/Tin-tuc/tin-tuc.html").Html;
            Assert.Contains(script, news.Substring(0, news.IndexOf("</head>", StringComparison.Ordinal)));
        }
        finally
        {
            File.WriteAllBytes(file, old);
        }
    }

    [Fact]
    public void Recycle_scans_remove_the_orphans_they_name()
    {
        // The slot scan keeps or drops slots according to the mode, and its expectations below are
        // for mode 0.
        Assert.Equal("0", Mode());
        // Rows come back as "id\tdate" lines; finally writes each date back.
        string dates = Sql("SELECT Matintuc, Ngaydangtin FROM Tintuc");
        // The category's ParentID 32000 is one the first scan treats as missing, so the row is
        // removed. Products and news referring to 32001 are then scanned: an item only in 32001 is
        // removed, while an item also in 2 or 6 keeps only that category.
        string orphan = Sql("INSERT INTO Danhmuc (Tendanhmuc, ParentID, Kyhieu) VALUES ('Mo coi " + Stamp + "', 32000, 'mo-coi-" + Stamp + "'); SELECT LAST_INSERT_ID();");
        Sql("INSERT INTO Sanpham (Tensanpham, Kyhieu, Danhmuc) VALUES ('SP mo coi " + Stamp + "', 'sp-mo-coi-" + Stamp + "', ',32001,'), ('SP lai " + Stamp + "', 'sp-lai-" + Stamp + "', ',2,32001,');" +
            "INSERT INTO Tintuc (Tieude, Kyhieu, Danhmuc) VALUES ('Tin mo coi " + Stamp + "', 'tin-mo-coi-" + Stamp + "', ',32001,'), ('Tin lai " + Stamp + "', 'tin-lai-" + Stamp + "', ',6,32001,');" +
            "INSERT INTO Vitri (Sitemaster, Tenvitri, Trangthai, Thutu, Theme) VALUES ('1', 'Header (Don-" + Stamp + ")', 1, 1, '1');");
        try
        {
            var c = AdminLogin("admin", "admin123", true);
            c.Get("/Recycle");
            // Each scan button reports in its own result element, which is checked before the
            // data.
            c.Click("btt1");
            Assert.Contains("id=\"kqdanhmuc\">Quét dữ liệu thành công<", c.Html);
            Assert.Equal("0", Sql("SELECT COUNT(*) FROM Danhmuc WHERE Madanhmuc = " + orphan));

            c.Click("btt2");
            Assert.Contains("id=\"kqsanpham\">Quét dữ liệu thành công<", c.Html);
            Assert.Equal("SP lai " + Stamp + "\t,2,", Sql("SELECT Tensanpham, Danhmuc FROM Sanpham WHERE Tensanpham LIKE '% " + Stamp + "'"));

            c.Click("btt3");
            Assert.Contains("id=\"kqtintuc\">Quét dữ liệu thành công<", c.Html);
            Assert.Equal("Tin lai " + Stamp + "\t,6,", Sql("SELECT Tieude, Danhmuc FROM Tintuc WHERE Tieude LIKE '% " + Stamp + "'"));

            // Mode 0 keeps only the middle slots and the home page's slots.
            c.Click("btt5");
            Assert.Contains("id=\"kqvitri\">Quét dữ liệu thành công<", c.Html);
            Assert.Equal("0", Sql("SELECT COUNT(*) FROM Vitri WHERE Tenvitri LIKE '%(Don-" + Stamp + ")'"));
            // The home page keeps all eight of its slots through the scan.
            Assert.Equal("8", Sql("SELECT COUNT(*) FROM Vitri WHERE Tenvitri LIKE '%(Trang chủ <*>)'"));
        }
        finally
        {
            Sql("DELETE FROM Sanpham WHERE Tensanpham LIKE '% " + Stamp + "'; DELETE FROM Tintuc WHERE Tieude LIKE '% " + Stamp + "';" +
                "DELETE FROM Danhmuc WHERE Madanhmuc = " + orphan + "; DELETE FROM Vitri WHERE Tenvitri LIKE '%(Don-" + Stamp + ")';");
            // The news scan saves every news item, and saving stamps the publish date with now.
            StringBuilder restore = new StringBuilder();
            // Lines with fewer than two fields, such as an empty line, are skipped.
            foreach (string line in dates.Split('\n'))
            {
                string[] f = line.Split('\t');
                if (f.Length == 2) restore.Append("UPDATE Tintuc SET Ngaydangtin = '" + f[1] + "' WHERE Matintuc = " + f[0] + ";");
            }
            Sql(restore.ToString());
        }
    }

    [Fact]
    public void Table_page_connection_string_page_and_home_layout_on_the_Otobes_master()
    {
        var c = AdminLogin("admin", "admin123", true);
        c.Get("/Quanlybangdulieu");
        Assert.EndsWith("/Quanlybangdulieu", c.Url);
        Assert.Contains("Quản lý bảng dữ liệu", c.Text);

        // cs.aspx: "Giải mã" leaves the plain section as committed and the site reads it.
        byte[] config = File.ReadAllBytes(Src + "Web.config");
        var s = Visit("/cs.aspx");
        Assert.Contains("value=\"RsaProtectedConfigurationProvider\"", s.Html);
        Assert.Contains("value=\"DataProtectionConfigurationProvider\"", s.Html);
        s.Click("btnDecrypt");
        Assert.Equal(config, File.ReadAllBytes(Src + "Web.config"));
        c.Get("/Quanlytrang");
        Assert.Contains("Trang chủ", c.Text);

        // Errorpage takes its master from the home slots. Otobes hands its blocks no resources,
        // so while the home slots name Otobes only this test's block stays on the home page.
        string title = "Khoi Otobes " + Stamp, text = "Noi dung Otobes " + Stamp;
        string cat = NewCategory(title, text);
        // Takes every home slot except the one with Thutu 6. Their other placements are moved
        // aside by adding 20000 to Mavitri, leaving only the test block in the Footer at order 99.
        string slots = Sql("SELECT GROUP_CONCAT(Mavitri) FROM Vitri WHERE Tenvitri LIKE '%(Trang chủ <*>)' AND Thutu <> 6");
        // The batch inserts the test block, moves the other placements on the listed slots, then
        // points all home slots at master and theme 2.
        Sql("INSERT INTO Danhmuc_vitri (Madanhmuc, Sobanghi, Mavitri, Makieuhienthi, Thutu, Trangthai) VALUES (" + cat + ", 0, " + Slot("Footer (Trang chủ <*>)") + ", 5, 99, 1);" +
            "UPDATE Danhmuc_vitri SET Mavitri = Mavitri + 20000 WHERE Mavitri IN (" + slots + ") AND Madanhmuc <> " + cat + ";" +
            "UPDATE Vitri SET Sitemaster = '2', Theme = '2' WHERE Tenvitri LIKE '%(Trang chủ <*>)';");
        try
        {
            c.Refresh();
            var e = Visit("/User/User_page/Errorpage.aspx");
            Assert.Contains("Trang bạn yêu cầu không tồn tại", e.Text);
            Assert.Contains(text, e.Text);
            Assert.DoesNotContain("Góp ý", e.Html); // the Dratavio master's button
        }
        finally
        {
            // Subtracting 20000 only where the result is one of the saved slot ids puts back just
            // the placements that were moved.
            Sql("UPDATE Vitri SET Sitemaster = '1', Theme = '1' WHERE Tenvitri LIKE '%(Trang chủ <*>)';" +
                "UPDATE Danhmuc_vitri SET Mavitri = Mavitri - 20000 WHERE Mavitri - 20000 IN (" + slots + ");");
            DropCategory(cat);
            c.Refresh();
        }
        // After restoring and refreshing, the Dratavio master's button is back on Errorpage.
        Assert.Contains("Góp ý", Visit("/User/User_page/Errorpage.aspx").Html);
    }
}
