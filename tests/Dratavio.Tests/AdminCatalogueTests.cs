/*
 * Runs the administrator's catalogue pages over HTTP as a client logged in by Admin. It checks the
 * results on the admin lists, in the database, by the HTTP status of uploaded files, and on public
 * pages fetched by a new, anonymous SiteClient. WebForms controls are found in the returned HTML
 * with regular expressions. Link, Tick, Row, RowOf, SelectName and InputValue recover the
 * generated control names from link texts, labels and hidden-field values, and the tests pass
 * those names to Click, Choose or Upload to post back. Row prefixes are mostly looked up again
 * after a postback. Refresh is called before the public menu or home page is read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;
using static SiteClient;

// Admin catalogue pages (categories, products, attribute types and templates, photo albums) driven
// through HTTP as a logged-in administrator, checked on the admin lists and the public pages.
public class AdminCatalogueTests
{
    // A 24x16 PNG, uploaded wherever a page takes an image.
    static readonly byte[] Png = Convert.FromBase64String(
        "iVBORw0KGgoAAAANSUhEUgAAABgAAAAQCAIAAACDRijCAAACnUlEQVR4nA3UERvGIBSG4XiSjONJMo4nyTieJON4kozjSTKOJ8nD8STZ7/i+P3Bf1znve45ACAbBKFCCSTALjGARrAIn2AS7IAgOwSlIgktwC4rgESBoglfw/RUhGSSjREkmySwxkkWySpxkk+ySIDkkpyRJLsktKZJHgqRJXskn/5BiUIwKpZgUs8IoFsWqcIpNsSuC4lCciqS4FLeiKB4FiqZ4Fd9/HKEZNKNGaSbNrDGaRbNqnGbT7JqgOTSnJmkuza0pmkeDpmlezaf/kGEwjAZlmAyzwRgWw2pwhs2wG4LhMJyGZLgMt6EYHgOGZngN33+vwjJYRouyTJbZYiyLZbU4y2bZLcFyWE5LslyW21IsjwVLs7yWz/4hx+AYHcoxOWaHcSyO1eEcm2N3BMfhOB3JcTluR3E8DhzN8Tq+f8DCM3hGj/JMntljPItn9TjP5tk9wXN4Tk/yXJ7bUzyPB0/zvJ7P/6HAEBgDKjAF5oAJLIE14AJbYA+EwBE4AylwBe5ACTwBAi3wBr5/00RkiIwRFZkic8RElsgacZEtskdC5IickRS5InekRJ4IkRZ5I1/8Q4khMSZUYkrMCZNYEmvCJbbEngiJI3EmUuJK3ImSeBIkWuJNfP/Ki8yQGTMqM2XmjMksmTXjMltmz4TMkTkzKXNl7kzJPBkyLfNmvvyHCkNhLKjCVJgLprAU1oIrbIW9EApH4SykwlW4C6XwFCi0wlv4/rcnKkNlrKjKVJkrprJU1oqrbJW9EipH5aykylW5K6XyVKi0ylv56h9qDI2xoRpTY26YxtJYG66xNfZGaByNs5EaV+NulMbToNEab+P7PwHRGTpjR3WmztwxnaWzdlxn6+yd0Dk6Zyd1rs7dKZ2nQ6d13s7Xf+uqgV+dUZ1NAAAAAElFTkSuQmCC");

    /// <summary>
    /// The result is the given words, a space and the time to the millisecond, for example "Đồng hồ
    /// 140307123". Later renames replace only the leading words, so the timestamp keeps the renamed
    /// item unique and findable.
    /// </summary>
    static string Unique(string what) { return what + " " + DateTime.Now.ToString("HHmmssfff"); }

    static SiteClient Admin()
    {
        // The admin greeting is asserted here, so a failed login stops the test at once instead of
        // on some later page.
        SiteClient c = AdminLogin("admin", "admin123", true);
        Assert.Contains("Quản trị: admin", c.Text);
        return c;
    }

    // The postback name of the link (LinkButton) whose name ends with nameEnd and whose text is text.
    static string Link(string html, string nameEnd, string text)
    {
        // In the page source the postback call is HTML-encoded, with quotes written as "&#39;".
        // The pattern takes a target ending in nameEnd with an empty argument and captures the
        // anchor text. That text is decoded and trimmed before the exact comparison. The first
        // match wins; no match throws.
        foreach (Match m in Regex.Matches(html, "__doPostBack\\(&#39;([^&]*" + Regex.Escape(nameEnd) + ")&#39;,&#39;&#39;\\)\"[^>]*>([^<]*)</a>"))
            if (WebUtility.HtmlDecode(m.Groups[2].Value).Trim() == text) return m.Groups[1].Value;
        throw new Exception("no link " + text + " (" + nameEnd + ")");
    }

    // The name of the check box labelled text.
    static string Tick(string html, string text)
    {
        // The label's "for" gives the box's id. The input with that id is then found, and its name
        // is returned. This needs id to come before name in the tag; otherwise the result is "".
        Match m = Regex.Match(html, "<label for=\"([^\"]+)\">" + Regex.Escape(text) + "</label>");
        Assert.True(m.Success, "no check box " + text);
        return Regex.Match(html, "id=\"" + m.Groups[1].Value + "\"[^>]*name=\"([^\"]+)\"").Groups[1].Value;
    }

    // The naming prefix ("...$DataList1$ctl03$") of the row whose input (a hidden field or a text
    // box) ends with hiddenEnd and holds value.
    static string Row(string html, string hiddenEnd, string value)
    {
        // Every input tag on the page is scanned, and its decoded value is compared exactly. The
        // matching name has hiddenEnd cut off, which leaves the prefix with its trailing "$". For
        // example, "…$DataList1$ctl03$hdfmadanhmuc" gives "…$DataList1$ctl03$". The first match
        // wins.
        foreach (Match m in Regex.Matches(html, "<input[^>]*>"))
        {
            string name = Attr(m.Value, "name");
            if (name != null && name.EndsWith("$" + hiddenEnd) && WebUtility.HtmlDecode(Attr(m.Value, "value") ?? "") == value)
                return name.Substring(0, name.Length - hiddenEnd.Length);
        }
        // null means no such row; the tests rely on this to assert that a row was deleted.
        return null;
    }

    // The text of the list row (DataList item table) that contains needle.
    static string RowText(SiteClient c, string needle)
    {
        // Each item table is matched lazily. Tags are replaced with spaces, then the text is
        // decoded and runs of whitespace are collapsed. A row of cells therefore reads like " Name
        // 9 Sử dụng ", which the tests match by substring.
        foreach (Match m in Regex.Matches(c.Html, "<table width=\"100%\"><tr>(.*?)</tr></table>", RegexOptions.Singleline))
            if (m.Value.Contains(needle)) return Regex.Replace(WebUtility.HtmlDecode(Regex.Replace(m.Value, "<[^>]+>", " ")), "\\s+", " ");
        return null;
    }

    static string Selected(string html, string selectName)
    {
        Match s = Regex.Match(html, "<select[^>]*name=\"" + Regex.Escape(selectName) + "\"[^>]*>(.*?)</select>", RegexOptions.Singleline);
        // The two alternatives cover both attribute orders: "selected" before "value", or "value"
        // before "selected". Only one group takes part in a match, so joining the two groups
        // yields the value; the result is "" when nothing is selected or the list is missing.
        Match o = Regex.Match(s.Groups[1].Value, "<option[^>]*selected=\"selected\"[^>]*value=\"([^\"]*)\"|<option[^>]*value=\"([^\"]*)\"[^>]*selected");
        return WebUtility.HtmlDecode(o.Groups[1].Value + o.Groups[2].Value);
    }

    static string InputValue(string html, string name)
    {
        // This reads the first input with exactly that name. A missing input or missing value
        // gives "".
        Match m = Regex.Match(html, "<input[^>]*name=\"" + Regex.Escape(name) + "\"[^>]*>");
        Match v = Regex.Match(m.Value, "value=\"([^\"]*)\"");
        return WebUtility.HtmlDecode(v.Groups[1].Value);
    }

    static int Status(string path)
    {
        HttpWebRequest req = (HttpWebRequest)WebRequest.Create(SiteClient.Absolute(path));
        // Redirects are not followed, so a redirect reports its own 3xx code, not the final page's
        // status.
        req.AllowAutoRedirect = false;
        try { using (HttpWebResponse r = (HttpWebResponse)req.GetResponse()) return (int)r.StatusCode; }
        catch (WebException e) when (e.Response != null) { return (int)((HttpWebResponse)e.Response).StatusCode; }
    }

    static string Attr(string tag, string name)
    {
        // The leading "\s" keeps the search from matching name as the tail of a longer attribute.
        // Only double-quoted values are read, and the match ignores case.
        Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
        return m.Success ? m.Groups[1].Value : null;
    }

    [Fact]
    public void Categories_add_edit_bulk_link_and_order_toggle_delete_show_in_public_menu()
    {
        SiteClient c = Admin();
        string name = Unique("Đồng hồ");
        // Add under "Điện thoại" (picked in the tree), with type, link, image and description.
        c.Get("/Themdanhmuc");
        // Picking a tree node is a postback that sets the parent before the form is posted.
        c.Click(Link(c.Html, "lbtdanhmuc", "Điện thoại"));
        Assert.Contains("Danh mục cha: Điện thoại", c.Text);
        c.Upload("bttthem", F("txttendanhmuc", name, "drdloaidanhmuc", "1", "drdurl", "Sản phẩm <*>", "txtMota", "<p>Đồng hồ thông minh</p>",
            "txtthutu", "9", "drdtrangthai", "1"), F("fileAnh", "dongho.png"), Png);
        Assert.Contains("Thêm danh mục thành công", c.Text);
        // The uploaded image must be served under its original file name.
        Assert.Equal(200, Status("/User/images_upload/dongho.png"));

        c.Get("/Quanlydanhmuc");
        string id = null, row = null;
        // The id comes from the row's "/{id}/Suadanhmuc" edit link, in the row whose cell text is
        // exactly the name (bounded by ">" and "<").
        foreach (Match m in Regex.Matches(c.Html, "<table width=\"100%\"><tr>.*?</tr></table>", RegexOptions.Singleline))
            if (m.Value.Contains(">" + name + "<")) { id = Regex.Match(m.Value, "/(\\d+)/Suadanhmuc").Groups[1].Value; row = m.Value; }
        Assert.NotNull(row);

        // Edit: new name, parent "Sản phẩm" (a first-level pick); the description and image stay.
        c.Get("/" + id + "/Suadanhmuc");
        Assert.Contains("Đồng hồ thông minh", c.Text);
        Assert.Contains("dongho.png", c.Text);
        Assert.Contains("Đường dẫn cũ: Sản phẩm <*>", c.Text);
        c.Click(Link(c.Html, "lbtdanhmuc", "Sản phẩm"));
        name = name.Replace("Đồng hồ", "Đồng hồ đeo tay");
        c.Click("Button1", F("txttendanhmuc", name));
        Assert.Contains("Cập nhật danh mục thành công", c.Text);
        Assert.Contains("Danh mục cha: Sản phẩm", c.Text);

        // Bulk: order and link of the row.
        c.Get("/Quanlydanhmuc");
        // The row is found by its hidden id, and the bulk post sets fields only under that row's
        // prefix.
        string p = Row(c.Html, "hdfmadanhmuc", id);
        Assert.True(p != null, c.Url + "\n" + c.Text);
        c.Click("bttcapnhat", F(p + "txtthutu", "7", p + "drdurl", "Tin tức <*>"));
        Assert.Contains("Cập nhật dữ liệu thành công", c.Text);
        c.Get("/Quanlydanhmuc");
        p = Row(c.Html, "hdfmadanhmuc", id);
        // The prefix is looked up again on the reloaded list before the saved values are read.
        Assert.Equal("7", InputValue(c.Html, p + "txtthutu"));
        Assert.Equal("Tin tức <*>", Selected(c.Html, p + "drdurl"));

        // The public vertical menu shows it under "Sản phẩm", linked to the news page, after "Làm mới".
        c.Refresh();
        // A new, anonymous client reads the home page. The menu anchor has a single-quoted href
        // followed by target '_self'. Because the link type was changed, the href must lead to the
        // news path.
        Match menu = Regex.Match(new SiteClient().Get("/"), "<a href='([^']*)'\\s*target='_self'>" + Regex.Escape(name) + "<");
        Assert.True(menu.Success, "not in the menu: " + name);
        Assert.StartsWith("/Tin-tuc/", menu.Groups[1].Value);

        // Toggle, then delete.
        c.Get("/Quanlydanhmuc");
        p = Row(c.Html, "hdfmadanhmuc", id);
        Assert.Contains("Sử dụng", RowText(c, ">" + name + "<"));
        c.Click(p + "lnkTrangthai");
        Assert.Contains("Không sử dụng", RowText(c, ">" + name + "<"));
        // The prefix is looked up again after the toggle postback, not reused from before it.
        c.Click(Row(c.Html, "hdfmadanhmuc", id) + "lnkXoa");
        Assert.Contains("Xóa danh mục thành công", c.Text);
        // No row with the id remains after the delete.
        Assert.Null(Row(c.Html, "hdfmadanhmuc", id));
        c.Refresh();
        Assert.DoesNotContain(name, new SiteClient().Get("/"));
    }


    // The product ids (HideMasanpham) listed on the current Quanlysanpham page, in order.
    static List<string> Products(SiteClient c)
    {
        List<string> ids = new List<string>();
        // This reads the value of each input whose name ends in "$HideMasanpham", in document
        // order, which is the order of the list.
        foreach (Match m in Regex.Matches(c.Html, "<input[^>]*\\$HideMasanpham\"[^>]*>"))
            ids.Add(Attr(m.Value, "value"));
        return ids;
    }

    static string SelectName(string html, string end)
    {
        // Only the first select whose name ends in "$" + end is used; its name must directly
        // follow "<select ".
        return Regex.Match(html, "<select name=\"([^\"]*\\$" + end + ")\"").Groups[1].Value;
    }

    // Chooses an option of an AutoPostBack list, as the browser's onchange does.
    static void Choose(SiteClient c, string end, string value)
    {
        string name = SelectName(c.Html, end);
        // This mimics the onchange postback: __EVENTTARGET names the list, so the server treats
        // the post as a change of that list.
        c.Post(F(name, value, "__EVENTTARGET", name, "__EVENTARGUMENT", ""));
    }

    static void Search(SiteClient c, string name)
    {
        // Each search starts from a newly loaded list, so the filter, page or sort left by earlier
        // steps is not carried in.
        c.Get("/Quanlysanpham");
        c.Click("btnSearch", F("txtSearch", name));
    }

    [Fact]
    public void Products_list_by_category_paged_search_sort_toggle_bulk_update_delete_from_category()
    {
        SiteClient c = Admin();
        string name = Unique("Ốp lưng");
        c.Get("/Themsanpham");
        // The ticked boxes are posted as "on", the value a browser sends for a checked box.
        c.Click("btnInsert", F("txtTensanpham", name, "txtGia", "123000", Tick(c.Html, "Sản phẩm"), "on", Tick(c.Html, "Phụ kiện"), "on"));
        Assert.Contains("Thêm sản phẩm thành công", c.Text);

        // "Sản phẩm" holds the seeded products and this one: six a page, the pager shows the rest.
        c.Get("/Quanlysanpham");
        // The category is chosen only when it is not already selected, since choosing it posts
        // back.
        if (Selected(c.Html, SelectName(c.Html, "cboDanhmuc")) != "1") Choose(c, "cboDanhmuc", "1");
        List<string> page1 = Products(c);
        Assert.Equal(6, page1.Count);
        // This posts the pager's second-page link. No id may appear on both pages.
        c.Click("$link2");
        List<string> page2 = Products(c);
        Assert.NotEmpty(page2);
        Assert.Empty(page2.FindAll(page1.Contains));

        // Sort by price, up then down.
        Choose(c, "drdsapxep", "1");
        List<double> prices = new List<double>();
        // Each price is read from the row's txtGia through that row's prefix. Adjacent pairs must
        // not decrease, and a failure message lists all the prices.
        foreach (string id in Products(c)) prices.Add(double.Parse(InputValue(c.Html, Row(c.Html, "HideMasanpham", id) + "txtGia")));
        Assert.Equal(6, prices.Count);
        for (int i = 1; i < prices.Count; i++) Assert.True(prices[i - 1] <= prices[i], string.Join(" ", prices));
        Choose(c, "drdsapxep", "2");
        prices.Clear();
        foreach (string id in Products(c)) prices.Add(double.Parse(InputValue(c.Html, Row(c.Html, "HideMasanpham", id) + "txtGia")));
        for (int i = 1; i < prices.Count; i++) Assert.True(prices[i - 1] >= prices[i], string.Join(" ", prices));

        // Search by name, toggle, then the bulk price / quantity / tax update of the ticked row.
        Search(c, name);
        List<string> found = Products(c);
        Assert.Single(found);
        string masp = found[0];
        Assert.Contains("Sử dụng", RowText(c, name));
        c.Click(Row(c.Html, "HideMasanpham", masp) + "lnkTrangthai");
        Assert.Contains("Không sử dụng", RowText(c, name));
        string p = Row(c.Html, "HideMasanpham", masp);
        // The row is ticked, and its new price, order and tax are posted under its prefix.
        c.Click("lnkUpdate", F(p + "chkSanpham", "on", p + "txtGia", "456000", p + "txtThutu", "3", p + "txtThue", "10"));
        Assert.Contains("Cập nhật sản phẩm thành công", c.Text);
        Search(c, name);
        p = Row(c.Html, "HideMasanpham", masp);
        Assert.Equal("456000", InputValue(c.Html, p + "txtGia"));
        Assert.Equal("3", InputValue(c.Html, p + "txtThutu"));
        Assert.Equal("10", InputValue(c.Html, p + "txtThue"));

        // Delete from "Phụ kiện" only: the product stays in "Sản phẩm".
        c.Get("/Quanlysanpham");
        Choose(c, "cboDanhmuc", "4");
        Assert.Contains(masp, Products(c));
        // Deleting from within a category removes the product only from that category's list; the
        // name search below still finds it.
        c.Click(Row(c.Html, "HideMasanpham", masp) + "lnkXoa");
        Assert.Contains("Xóa sản phẩm thành công", c.Text);
        Assert.DoesNotContain(masp, Products(c));
        Search(c, name);
        Assert.Equal(new List<string> { masp }, Products(c));
        // Deleted from its last category, the product is gone.
        c.Get("/Quanlysanpham");
        Choose(c, "cboDanhmuc", "1");
        // The product may be on any page, so the pager is followed from page 2 until its row
        // appears.
        for (int pg = 2; Row(c.Html, "HideMasanpham", masp) == null; pg++) c.Click("$link" + pg);
        c.Click(Row(c.Html, "HideMasanpham", masp) + "lnkXoa");
        Search(c, name);
        // Once the product is deleted from its last category, the search finds nothing.
        Assert.Empty(Products(c));
    }

    [Fact]
    public void Product_add_and_edit_with_image_categories_and_attributes_shows_on_public_page()
    {
        SiteClient c = Admin();
        string name = Unique("Đồng hồ Watch");
        c.Get("/Themsanpham");
        // An extra attribute from the popup first (kept until the product is saved).
        c.Click("bttbosungthuoctinh");
        // The popup adds the attribute to the form's list as "name - content" before the product
        // is saved.
        c.Click("bttthemthuoctinh", F("txttentt", "Màu sắc", "drdloaithuoctinh", "3", "txtnoidung", "Den bong"));
        Assert.Contains("Màu sắc - Den bong", c.Text);
        // On the add page, template attributes are found by their label text (Label1) to get each
        // row's prefix; their values go into that row's TextBox1.
        string thongso = Row(c.Html, "Label1", "Thông số kỹ thuật"), baohanh = Row(c.Html, "Label1", "Bảo hành");
        c.Upload("btnInsert", F("txtTensanpham", name, "txtTomtat", "<p>Tóm tắt đồng hồ</p>", "txtChitiet", "<p>Chi tiết đồng hồ</p>",
            "txtGia", "1500000", "txtgiacu", "1800000", "txtsoluong", "5", "cboMakieutien", "1", "cboTrangthai", "1",
            Tick(c.Html, "Điện thoại"), "on", thongso + "TextBox1", "<ul><li>Pin 5 ngày</li></ul>", baohanh + "TextBox1", "24 tháng"), F("fileAnh", "dong ho.png"), Png);
        Assert.Contains("Thêm sản phẩm thành công", c.Text);

        Search(c, name);
        string masp = Products(c)[0];
        c.Get("/" + masp + "/Suasanpham");
        // The name field's full generated name is found by its suffix before its value is read.
        Assert.Equal(name, InputValue(c.Html, Regex.Match(c.Html, "name=\"([^\"]*\\$txtTensanpham)\"").Groups[1].Value));
        Assert.Contains("Tóm tắt đồng hồ", c.Text);
        Assert.Contains("Chi tiết đồng hồ", c.Text);
        Assert.Contains("Giá cũ: 1800000", c.Text);
        // Tick gives the box's name, and that input tag must carry "checked".
        Assert.Contains("checked", Regex.Match(c.Html, "<input[^>]*name=\"" + Regex.Escape(Tick(c.Html, "Điện thoại")) + "\"[^>]*>").Value);
        Assert.Contains("Pin 5 ngày", c.Text);
        Assert.Contains("24 tháng", c.Text);
        Assert.NotNull(Row(c.Html, "txttenthuoctinh", "Màu sắc"));
        // The image is written in both sizes.
        string anh = Regex.Match(c.Html, "src=\"/User/images_upload/([^\"]+)\"").Groups[1].Value;
        Assert.EndsWith(".png", anh);
        Assert.Equal(200, Status("/User/images_upload/" + anh));
        Assert.Equal(200, Status("/User/images_upload/Lightbox/" + anh));

        // Edit name, price, old price and an attribute value.
        name = name.Replace("Watch", "Watch 2");
        // On the edit page, attributes are found by their txttenthuoctinh value instead of a
        // label.
        c.Click("btnInsert", F("txtTensanpham", name, "txtGia", "1400000", "txtsuagiacu", "1600000",
            Row(c.Html, "txttenthuoctinh", "Bảo hành") + "TextBox1", "36 tháng"));
        Assert.Contains("Cập nhật sản phẩm thành công", c.Text);
        c.Get("/" + masp + "/Suasanpham");
        Assert.Contains("Giá cũ: 1600000", c.Text);
        Assert.Equal("1400000", InputValue(c.Html, Regex.Match(c.Html, "name=\"([^\"]*\\$txtGia)\"").Groups[1].Value));
        Assert.Contains("36 tháng", c.Text);
        Assert.Contains(name, c.Html);

        // The public product page of "Điện thoại" links to it; its page shows the details.
        SiteClient visitor = new SiteClient();
        visitor.Get("/San-pham/dien-thoai.html");
        Match link = Regex.Match(visitor.Html, "href='([^']+)'>" + Regex.Escape(name) + "<");
        Assert.True(link.Success, "no link to " + name);
        visitor.Get(WebUtility.HtmlDecode(link.Groups[1].Value));
        Assert.Contains(name, visitor.Text);
        Assert.Contains("Tóm tắt đồng hồ", visitor.Text);
        Assert.Contains("Pin 5 ngày", visitor.Text);

        // A missing name: the browser's validator stops the post; posted anyway, the page shows it.
        c.Get("/Themsanpham");
        c.Click("btnInsert", F("txtTensanpham", ""));
        Assert.Contains("Bạn chưa nhập tên sản phẩm", c.Text);
        Assert.DoesNotContain("Thêm sản phẩm thành công", c.Text);

        // Remove its attributes one by one, then the product.
        c.Get("/" + masp + "/Suasanpham");
        // Deleting one attribute by its prefix leaves the others in place.
        c.Click(Row(c.Html, "txttenthuoctinh", "Màu sắc") + "lbtxoa");
        Assert.Null(Row(c.Html, "txttenthuoctinh", "Màu sắc"));
        Assert.NotNull(Row(c.Html, "txttenthuoctinh", "Bảo hành"));
        while (c.Html.Contains("$lbtxoa")) c.Click("$lbtxoa");
        Search(c, name);
        c.Click(Row(c.Html, "HideMasanpham", masp) + "lnkXoa");
        Search(c, name);
        Assert.Empty(Products(c));
    }


    // The naming prefix of the list row (DataList item table) that shows text, from its hidden
    // field ending with hiddenEnd.
    static string RowOf(SiteClient c, string text, string hiddenEnd)
    {
        // Returns the prefix up to and including the "$" before the hidden field, taken from the
        // first item table containing text. It returns null when no table contains the text, and
        // "" when that table has no such field.
        foreach (Match m in Regex.Matches(c.Html, "<table width=\"100%\"><tr>.*?</tr></table>", RegexOptions.Singleline))
            if (m.Value.Contains(text)) return Regex.Match(m.Value, "name=\"([^\"]*\\$)" + hiddenEnd + "\"").Groups[1].Value;
        return null;
    }

    [Fact]
    public void Attribute_types_add_edit_and_template_attributes_add_rename_remove()
    {
        SiteClient c = Admin();
        // Attribute types: add and edit.
        string type = Unique("Phụ kiện kèm");
        c.Get("/Quanlyloaithuoctinhsanpham");
        c.Click("bttthem");
        c.Click("bttluu", F("txttenluu", type, "drdtrangthailuu", "1", "txtthutuluu", "9"));
        Assert.Contains("Thêm mới thành công", c.Text);
        // Name, order and status read as one text: "name 9 Sử dụng".
        Assert.Contains(type + " 9 Sử dụng", RowText(c, type));
        c.Click(RowOf(c, type, "hdfmaloaithuoctinh") + "lbtsua");
        // The edit form must open already filled with the current name.
        Assert.Equal(type, InputValue(c.Html, Regex.Match(c.Html, "name=\"([^\"]*\\$txttensua)\"").Groups[1].Value));
        type = type.Replace("kèm", "đi kèm");
        c.Click("bttsua", F("txttensua", type, "txtthutusua", "8"));
        Assert.Contains("Cập nhật thành công", c.Text);
        Assert.Contains(type + " 8 Sử dụng", RowText(c, type));

        // A template attribute of the type "Tính năng" (kept on the product "@@@"): the add-product
        // page offers it.
        string attr = Unique("Chống nước");
        c.Get("/Quanlythuoctinhsanpham");
        Choose(c, "drdloaithuoctinh", "3");
        c.Click("bttthem");
        c.Click("bttluu", F("txttenluu", attr, "drdloailuu", "3", "drdtrangthailuu", "1"));
        Assert.Contains("Thêm mới thành công", c.Text);
        Assert.NotNull(RowText(c, attr));
        // A second admin client loads the add-product page after the save, so it sees the page as
        // a new request would.
        SiteClient other = Admin();
        other.Get("/Themsanpham");
        Assert.NotNull(Row(other.Html, "Label1", attr));

        // Rename it (on every product that has it), then remove it.
        c.Click(RowOf(c, attr, "hdfmathuoctinh") + "lbtsua");
        string renamed = attr.Replace("Chống nước", "Kháng nước");
        c.Click("bttsua", F("txttensua", renamed, "drdloaisua", "3", "ckbapdungsua", "on"));
        Assert.Contains("Cập nhật thành công", c.Text);
        Assert.Null(RowText(c, attr));
        Assert.NotNull(RowText(c, renamed));
        c.Click(RowOf(c, renamed, "hdfmathuoctinh") + "lbtxoa");
        Assert.Contains("Xóa dữ liệu thành công", c.Text);
        Assert.Null(RowText(c, renamed));
        other.Get("/Themsanpham");
        Assert.Null(Row(other.Html, "Label1", renamed));

        // Switching the new type off takes it off the add-product page.
        Assert.Contains(type, other.Text);
        c.Get("/Quanlyloaithuoctinhsanpham");
        c.Click(RowOf(c, type, "hdfmaloaithuoctinh") + "lbttrangthai");
        Assert.Contains(type + " 8 Không sử dụng", RowText(c, type));
        other.Get("/Themsanpham");
        Assert.DoesNotContain(type, other.Text);
    }

    [Fact]
    public void Albums_add_edit_photos_order_link_toggle_delete_show_in_public_gallery_and_slider()
    {
        SiteClient c = Admin();
        string album = Unique("Bộ sưu tập phụ kiện");
        // Add under "Phụ kiện" (picked in the tree) with a cover image.
        c.Get("/Thembosuutapanh");
        c.Click(Link(c.Html, "lbtdanhmuc", "Phụ kiện"));
        Assert.Contains("Danh mục: Phụ kiện", c.Text);
        c.Upload("btnInsert", F("txtTensuutap", album, "txtMota", "<p>Ảnh phụ kiện</p>", "txtURL", "/San-pham/phu-kien.html", "cboTrangthai", "1", "txtThutu", "3"),
            F("fileAnh", "bia-phu-kien.png"), Png);
        Assert.Contains("Thêm bộ sưu tập thành công", c.Text);
        // The cover file name is read from the database; it ends with "_bia-phu-kien.png" after a
        // prefix and is served under "/Anh/".
        string cover = Sql("select Anh from BosuutapAnh where Tensuutap='" + album + "'");
        Assert.EndsWith("_bia-phu-kien.png", cover);
        Assert.Equal(200, Status("/Anh/" + cover));
        c.Get("/Quanlybosuutapanh");
        Assert.Contains(album + " Phụ kiện Sử dụng", RowText(c, album));

        // Edit its name.
        c.Click(RowOf(c, album, "HiddenFieldTrangthai") + "lnkSua");
        Assert.Contains("Danh mục: Phụ kiện", c.Text);
        Assert.Contains("Ảnh phụ kiện", c.Text);
        album = album.Replace("phụ kiện", "phụ kiện mới");
        c.Click("btnInsert", F("txtTensuutap", album));
        Assert.Contains("Cập nhật bộ sưu tập thành công", c.Text);
        // Only the name was posted, yet the stored order must still be 3.
        Assert.Equal("3", Sql("select Thutu from BosuutapAnh where Tensuutap='" + album + "'"));
        c.Get("/Quanlybosuutapanh");
        Assert.NotNull(RowText(c, album));

        // Upload two photos, then swap their order and change a link.
        c.Click(RowOf(c, album, "HiddenFieldTrangthai") + "lnkAnh");
        string one = Unique("Ảnh một"), two = Unique("Ảnh hai");
        // The two photos go up in one post, with their fields numbered 1 and 2 and both files
        // carrying the same PNG.
        c.Upload("btnUpload", F("txttieude1", one, "txturl1", "/San-pham/phu-kien.html", "txtthutu1", "1", "drdtrangthai1", "1",
            "txttieude2", two, "txturl2", "/San-pham/phu-kien.html", "txtthutu2", "2", "drdtrangthai2", "1"),
            F("FileUpload1", "anh1.png", "FileUpload2", "anh2.png"), Png);
        Assert.Contains("Thêm bộ sưu tập thành công", c.Text);
        // The photos are listed by their order value, so the first photo comes before the second.
        Assert.True(c.Text.IndexOf(one) < c.Text.IndexOf(two));
        string file = Regex.Match(c.Html, "src='/User/images_upload/([^']*_anh1\\.png)'").Groups[1].Value;
        Assert.Equal(200, Status("/User/images_upload/" + file));
        // Both rows are found by their current order values. After the first is moved to 5, the
        // second, at order 2, must come first.
        string p1 = Row(c.Html, "txtthutu", "1"), p2 = Row(c.Html, "txtthutu", "2");
        c.Click("txtsuaanhbosuutap", F(p1 + "txtthutu", "5", p2 + "txturl", "/Lien-he/lien-he.html"));
        Assert.Contains("Cập nhật bộ sưu tập thành công", c.Text);
        Assert.True(c.Text.IndexOf(two) < c.Text.IndexOf(one));
        Assert.NotNull(Row(c.Html, "txturl", "/Lien-he/lien-he.html"));
        // The photo page's URL is kept so the test can return to it after the home-page checks.
        string photos = c.Url;

        // Put "Phụ kiện" on the home page as a gallery and as a slider: both show the photos.
        c.Get("/4/Thietlapdanhmuctrang");
        // The add form is opened once, then saved twice: once for each display kind in the array,
        // at the same position.
        c.Click("bttthem");
        foreach (string kieu in new[] { "16", "32" })
            c.Click("bttluu", F("drdvitri", "7", "drdkieuhienthi", kieu));
        c.Refresh();
        string home = new SiteClient().Get("/");
        Assert.Contains("<h3>Phụ kiện</h3>", home);
        // Exactly two matches are expected, one from the gallery and one from the slider. Each
        // links the second photo to the changed URL.
        Assert.Equal(2, Regex.Matches(home, "href='/Lien-he/lien-he.html'[^>]*><img src='/User/images_upload/[^']*' alt='" + Regex.Escape(two) + "'").Count);
        Assert.True(home.IndexOf("alt='" + two + "'") < home.IndexOf("alt='" + one + "'"));
        c.Get("/4/Thietlapdanhmuctrang");
        // Each pass reads the rows again and deletes the first entry of either kind. The loop ends
        // when neither label is found.
        for (string p; (p = RowOf(c, "Bộ sưu tập ảnh", "hdfmavitri") ?? RowOf(c, "Slide ảnh giới thiệu", "hdfmavitri")) != null; )
            c.Click(p + "lbtxoa");
        c.Refresh();
        Assert.DoesNotContain("alt='" + two + "'", new SiteClient().Get("/"));

        // Toggle and delete a photo.
        c.Get(photos);
        // The status text must appear within 80 characters after the photo's title.
        Assert.Contains("Sử dụng", Regex.Match(c.Text, Regex.Escape(one) + ".{0,80}").Value);
        // The first photo now has order 5, so it is found by that value.
        c.Click(Row(c.Html, "txtthutu", "5") + "trangthai");
        Assert.Contains("Không sử dụng", Regex.Match(c.Text, Regex.Escape(one) + ".{0,80}").Value);
        c.Click(Row(c.Html, "txtthutu", "5") + "xoa");
        Assert.DoesNotContain(one, c.Text);
        Assert.Contains(two, c.Text);

        // Toggle the album, then delete it.
        c.Get("/Quanlybosuutapanh");
        // After the toggle, the row prefix is looked up again before the delete.
        c.Click(RowOf(c, album, "HiddenFieldTrangthai") + "lnkTrangthai");
        Assert.Contains("Không sử dụng", RowText(c, album));
        c.Click(RowOf(c, album, "HiddenFieldTrangthai") + "lnkXoa");
        Assert.Null(RowText(c, album));
    }

}
