/*
 * Drives the admin pages for orders, shipping, payment types and methods, news and site settings
 * through a logged-in SiteClient. It checks results in the rendered HTML and in the database
 * through Sql. Row locates a DataList row by its visible text and returns its item prefix, which
 * is joined with a control name to form the postback target. Each fact tags its data with Stamp.
 * News uploads send the shared Png, and PngWidth reads back the width of the stored file. The
 * settings fact restores the original values in its finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Common;
using Xunit;
using static SiteClient;

// Admin pages for orders, shipping, payment methods, news and site settings, used through HTTP
// as a logged-in administrator (admin / admin123).
public class AdminSalesContentTests
{
    /// <summary>
    /// Naming-container prefix of content-page controls, used for full field names and
    /// __EVENTTARGET values.
    /// </summary>
    const string P = "ctl00$ContentPlaceHolder1$";
    /// <summary>
    /// Time of day to the millisecond, taken once for the class and appended to names so this run's
    /// rows can be found.
    /// </summary>
    static readonly string Stamp = DateTime.Now.ToString("HHmmssfff");

    // The DataList item (e.g. "DataList1$ctl03$") whose row shows the text.
    static string Row(SiteClient c, string text)
    {
        // Each match runs from a <tr> to the nearest </tr>. The first one that contains the text
        // supplies the prefix, which is empty if that row has no DataList1 control.
        foreach (Match m in Regex.Matches(c.Html, "<tr>.*?</tr>", RegexOptions.Singleline))
            if (m.Value.Contains(text)) return Regex.Match(m.Value, "DataList1\\$ctl\\d+\\$").Value;
        throw new Exception("no row with " + text);
    }

    // A 400 x 40 PNG.
    internal static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAZAAAAAoCAIAAABfMzs3AAAAgUlEQVR42u3UQQ0AAAjEsBOBWCQiCxuQNKmCPZbqAXghEgCGBWBYgGEBGBaAYQGGBWBYAIYFGBaAYQEYFmBYAIYFYFiAYQEYFoBhAYYFYFgAhgUYFoBhARgWYFgAhgVgWIBhARgWYFgqAIYFYFiAYQEYFoBhAYYFYFgAhgUYFsAlC+TUBt6HABgBAAAAAElFTkSuQmCC");

    /// <summary>
    /// Downloads the stored upload and reads the big-endian 32-bit value at bytes 16–19, the width
    /// field of a PNG's IHDR chunk. A result of 200 for the 400-wide Png shows that the site scaled
    /// it.
    /// </summary>
    static int PngWidth(string file)
    {
        byte[] d = new WebClient().DownloadData(SiteClient.Root + "/User/images_upload/" + file);
        return (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
    }

    [Fact]
    public void Orders_are_paged_filtered_searched_toggled_deleted_and_detailed()
    {
        string u = "kh" + Stamp;
        // One batch creates three customers: a member, a buyer sharing its username, and a
        // recipient. It then adds an old paid order with a detail line and six unpaid current
        // orders. It returns the old order's id, the newest id, the product name and the shipping
        // name, tab-separated. A multi-row INSERT sets LAST_INSERT_ID to its first row, so @k + 1
        // is the buyer and @k + 2 the recipient.
        string ids = Sql("INSERT INTO Khachhang (Tenkhachhang, Username, Maquyen, Diemthuong) VALUES ('Thành viên " + u + "', '" + u + "', 3, 7), ('Người mua " + u + "', '" + u + "', 4, 0), ('Người nhận " + u + "', '', 4, 0);" +
            "SET @k = LAST_INSERT_ID(); SET @sp = (SELECT MIN(Masanpham) FROM Sanpham WHERE Tensanpham <> '@@@'); SET @vc = (SELECT MIN(Mavanchuyen) FROM Vanchuyen);" +
            "INSERT INTO Hoadon (Makhachhang, Manguoinhan, Tongtrigia, Ngaydat, Mavanchuyen, Mahinhthucthanhtoan, Trangthai) VALUES (@k + 1, @k + 2, 1234000, '2001-02-03 10:00', @vc, 1, 1);" +
            "SET @h = LAST_INSERT_ID(); INSERT INTO Chitiethoadon (Mahoadon, Masanpham, Soluong, Thanhtien) VALUES (@h, @sp, 2, 617000);" +
            "INSERT INTO Hoadon (Makhachhang, Manguoinhan, Tongtrigia, Mavanchuyen, Trangthai) VALUES (@k + 1, @k + 2, 1, @vc, 0), (@k + 1, @k + 2, 2, @vc, 0), (@k + 1, @k + 2, 3, @vc, 0), (@k + 1, @k + 2, 4, @vc, 0), (@k + 1, @k + 2, 5, @vc, 0), (@k + 1, @k + 2, 6, @vc, 0);" +
            "INSERT INTO Chitiethoadon (Mahoadon, Masanpham, Soluong, Thanhtien) SELECT h.Mahoadon, @sp, 1, 1 FROM Hoadon h WHERE h.Makhachhang = @k + 1 AND h.Mahoadon <> @h;" +
            "SELECT @h, MAX(h.Mahoadon), (SELECT s.Tensanpham FROM Sanpham s WHERE s.Masanpham = @sp), (SELECT v.Tenvanchuyen FROM Vanchuyen v WHERE v.Mavanchuyen = @vc) FROM Hoadon h WHERE h.Makhachhang = @k + 1;");
        string[] r = ids.Split('\t');
        string oldest = r[0], newest = r[1];
        // Lists the order ids from the hidden hdfmahoadon fields in page order.
        Func<SiteClient, List<string>> shown = c => { List<string> l = new List<string>(); foreach (Match m in Regex.Matches(c.Html, "hdfmahoadon\" value=\"(\\d+)\"")) l.Add(m.Groups[1].Value); return l; };

        SiteClient a = AdminLogin("admin", "admin123");
        a.Get("/Quanlydonhang");
        // The first page holds six orders including the newest, and link2 reaches the 2001 one.
        Assert.Equal(6, shown(a).Count);
        Assert.Contains(newest, shown(a));
        a.Click("link2");
        Assert.Contains(oldest, shown(a));
        Assert.DoesNotContain(newest, shown(a));

        // The paid filter includes the 2001 order (Trangthai 1), and the unpaid filter includes
        // the newest.
        a.Post(F("trangthai", "rdbdathanhtoan", "__EVENTTARGET", P + "rdbdathanhtoan"));
        Assert.Contains(oldest, shown(a));
        Assert.DoesNotContain(newest, shown(a));
        a.Post(F("trangthai", "rdbchuathanhton", "__EVENTTARGET", P + "rdbchuathanhton"));
        Assert.Contains(newest, shown(a));
        Assert.DoesNotContain(oldest, shown(a));
        // The date is dd/MM/yyyy, so 03/02/2001 matches the order placed on 2001-02-03.
        a.Click("bttngaydathang", F("txtngaydathang", "03/02/2001"));
        Assert.Contains(oldest, shown(a));
        Assert.DoesNotContain(newest, shown(a));

        a.Get("/" + oldest + "/Chitiethoadon");
        Assert.Contains(r[2], a.Text);
        // The total 1234000 is shown dot-grouped.
        Assert.Contains("1.234.000", a.Text);
        Assert.Contains("Người nhận " + u, a.Text);
        Assert.Contains(r[3], a.Text);
        Assert.Contains(u, a.Text);
        Assert.Contains("hdfmahoadon\" value=\"" + newest + "\"", a.Html);

        a.Get("/Quanlydonhang");
        string row = Row(a, "hdfmahoadon\" value=\"" + newest + "\"");
        // Switches the newest order from unpaid (0) to paid (1).
        a.Click(row + "trangthai");
        Assert.Equal("1", Sql("SELECT Trangthai FROM Hoadon WHERE Mahoadon = " + newest));
        // Row is looked up again because the postback redrew the list.
        a.Click(Row(a, "hdfmahoadon\" value=\"" + newest + "\"") + "lnkDelete");
        Assert.Equal("0", Sql("SELECT COUNT(*) FROM Hoadon WHERE Mahoadon = " + newest));
        Assert.DoesNotContain(newest, shown(a));
    }

    [Fact]
    public void Shipping_options_are_added_edited_toggled_deleted_and_offered_at_checkout()
    {
        string name = "Vận chuyển " + Stamp;
        // "1" followed by Stamp's seconds and milliseconds: a Stamp of 143015123 gives 115123.
        string fee = "1" + Stamp.Substring(4);
        SiteClient a = AdminLogin("admin", "admin123");
        a.Get("/Quanlyvanchuyen");
        a.Click("bttthem");
        // bttthem reveals the add form and bttluu saves it.
        a.Click("bttluu", F("txttenluu", name, "txtsotien", "12000", "txtghichuluu", "Ghi chú " + Stamp));
        Assert.Contains(name + " 12000", a.Text);

        a.Click(Row(a, name) + "sua");
        a.Click("bttsua", F("txttensua", name + " sửa", "txtsotiensua", fee));
        Assert.Contains(name + " sửa " + fee, a.Text);
        SiteClient shop = new SiteClient();
        // A fresh visitor's customer-information page shows the edited fee.
        shop.Get("/Thong-tin-khach-hang/thong-tin-khach-hang.html");
        Assert.Contains("Cước vận chuyển: " + fee + " VND", shop.Text);

        // The status is flipped twice, to 0 and back to 1, before the delete.
        a.Click(Row(a, name) + "trangthai");
        Assert.Equal("0", Sql("SELECT Trangthai FROM Vanchuyen WHERE Tenvanchuyen = '" + name + " sửa'"));
        a.Click(Row(a, name) + "trangthai");
        Assert.Equal("1", Sql("SELECT Trangthai FROM Vanchuyen WHERE Tenvanchuyen = '" + name + " sửa'"));

        a.Click(Row(a, name) + "xoa");
        Assert.DoesNotContain(name, a.Text);
        Assert.Equal("0", Sql("SELECT COUNT(*) FROM Vanchuyen WHERE Tenvanchuyen LIKE '" + name + "%'"));
    }

    [Fact]
    public void Payment_types_and_methods_are_added_edited_toggled_and_deleted()
    {
        string type = "Loại " + Stamp, method = "Hình thức " + Stamp;
        SiteClient a = AdminLogin("admin", "admin123");
        a.Get("/Quanlyloaihinhthucthanhtoan");
        a.Click("bttloaihinhthucthanhtoan");
        a.Click("bttluu", F("txttenloailuu", type));
        Assert.Contains(type + " Sử dụng", a.Text);
        a.Click(Row(a, type) + "sua");
        a.Click("bttsua", F("txtsua", type + " sửa"));
        Assert.Contains(type + " sửa", a.Text);
        // Disabling the type shows it as "Không sử dụng".
        a.Click(Row(a, type) + "trangthai");
        Assert.Contains(type + " sửa Không sử dụng", a.Text);
        // The type's id is the value selected in the method form's type dropdown.
        string typeId = Sql("SELECT Maloaihinhthucthanhtoan FROM Loaihinhthucthanhtoan WHERE Tenloaihinhthucthanhtoan = '" + type + " sửa'");

        a.Get("/Quanlyhinhthucthanhtoan");
        a.Click("bttthem");
        a.Click("bttluu", F("txttenluu", method, "drdloailuu", typeId, "txtthutuluu", "7", "txtmota", "<b>Mô tả " + Stamp + "</b>"));
        Assert.Contains(method + " " + type + " sửa 7 Mô tả " + Stamp + " Sử dụng", a.Text);
        a.Click(Row(a, method) + "sua");
        a.Click("bttsua", F("txttensua", method + " sửa", "txtthutusua", "8"));
        Assert.Contains(method + " sửa " + type + " sửa 8", a.Text);
        a.Click(Row(a, method) + "trangthai");
        Assert.Equal("0", Sql("SELECT Trangthai FROM Hinhthucthanhtoan WHERE Tenhinhthucthanhtoan = '" + method + " sửa'"));
        a.Click(Row(a, method) + "xoa");
        Assert.DoesNotContain(method, a.Text);

        a.Get("/Quanlyloaihinhthucthanhtoan");
        // The type is deleted only after its method is gone.
        a.Click(Row(a, type) + "xoa");
        Assert.DoesNotContain(type, a.Text);
        Assert.Equal("0", Sql("SELECT COUNT(*) FROM Loaihinhthucthanhtoan WHERE Tenloaihinhthucthanhtoan LIKE '" + type + "%'"));
    }

    [Fact]
    public void News_is_added_with_image_listed_edited_toggled_deleted_and_shown_publicly()
    {
        string title = "Tin quản trị " + Stamp;
        SiteClient a = AdminLogin("admin", "admin123");
        a.Get("/Themtintuc");
        // Captures the first subcategory checkbox's name prefix and its category id from the add
        // page.
        Match cat = Regex.Match(a.Html, "name=\"([^\"]+rptdanhmuccon\\$ctl\\d+\\$)hdfdanhmuccon\" value=\"(\\d+)\"");
        // A post with only a title redisplays the form with the title still filled in.
        a.Click("btnInsert", new Dictionary<string, string> { { P + "txttieude", title } });
        Assert.Contains("value=\"" + title + "\"", a.Html);
        a.Upload("btnInsert", new Dictionary<string, string> {
            { P + "txttieude", title }, { P + "txtmota", "<p>Tóm tắt " + Stamp + "</p>" }, { P + "txtchitiet", "<p>Nội dung " + Stamp + "</p>" },
            { cat.Groups[1].Value + "ckbdanhmuccha", "on" }, { P + "txttacgia", "Tác giả " + Stamp }, { P + "txtnguon", "Nguồn " + Stamp },
            { P + "cboTrangthai", "1" }, { P + "txttukhoa", "từ khóa" }, { P + "txtdescription", "mô tả" }, { P + "txttag", "tag" + Stamp } },
            new Dictionary<string, string> { { "fileAnh", "anh tin.png" } }, Png);
        Assert.Contains("Thêm tin tức thành công", a.Html);
        string[] t = Sql("SELECT Matintuc, Danhmuc, Anh, Tag, Tacgia FROM Tintuc WHERE Tieude = '" + title + "'").Split('\t');
        // Categories are stored wrapped in commas, so category 5 is stored as ",5,".
        Assert.Equal("," + cat.Groups[2].Value + ",", t[1]);
        Assert.Equal("tag" + Stamp, t[3]);
        Assert.Equal("Tác giả " + Stamp, t[4]);
        Assert.Equal(200, PngWidth(t[2]));

        a.Get("/Quanlytintuc");
        a.Post(F("cboDanhmuc", cat.Groups[2].Value, "__EVENTTARGET", P + "cboDanhmuc"));
        Assert.Contains(title, a.Text);
        a.Post(F("drdsapxep", "1", "__EVENTTARGET", P + "drdsapxep"));
        Assert.Contains(title, a.Text);
        a.Click("btnSearch", F("txtSearch", DateTime.Now.ToString("dd/MM/yyyy")));
        Assert.Contains(title, a.Text);
        // The status is toggled twice so the news item ends where it started before the edit.
        a.Click(Row(a, title) + "lnkTrangthai");
        Assert.Contains(title, a.Text);
        a.Click(Row(a, title) + "lnkTrangthai");

        a.Get("/" + t[0] + "/Suatintuc");
        a.Upload("btnInsert", new Dictionary<string, string> { { P + "txttieude", title + " sửa" }, { cat.Groups[1].Value + "ckbdanhmuccha", "on" } }, new Dictionary<string, string> { { "fileAnh", "anh moi.png" } }, Png);
        Assert.Contains("Cập nhật tin tức thành công", a.Html);
        string anh = Sql("SELECT Anh FROM Tintuc WHERE Matintuc = " + t[0]);
        // A new upload on edit stores a new file name, which is again scaled to 200 wide.
        Assert.NotEqual(t[2], anh);
        Assert.Equal(200, PngWidth(anh));

        SiteClient shop = new SiteClient();
        Stringtopic st = new Stringtopic();
        // The public URL is built with the site's own Stringtopic slug helpers from the edited
        // title.
        shop.Get("/Chi-tiet-tin-tuc/" + st.ConvertAsciiToText(st.ConvertToUnSign(title + " sửa")) + ".html");
        Assert.Contains(title + " sửa", shop.Text);
        Assert.Contains("Nội dung " + Stamp, shop.Text);

        a.Get("/Quanlytintuc");
        a.Post(F("cboDanhmuc", cat.Groups[2].Value, "__EVENTTARGET", P + "cboDanhmuc"));
        a.Click(Row(a, title) + "lnkTrangthai");
        Assert.Equal("0", Sql("SELECT Trangthai FROM Tintuc WHERE Matintuc = " + t[0]));
        a.Click(Row(a, title) + "lnkXoa");
        Assert.DoesNotContain(title, a.Text);
        Assert.Equal("0", Sql("SELECT COUNT(*) FROM Tintuc WHERE Matintuc = " + t[0]));
    }

    [Fact]
    public void Settings_are_saved_and_shown_on_the_public_site_after_refresh()
    {
        SiteClient a = AdminLogin("admin", "admin123");
        a.Get("/Quanlythamsohethong");
        // Reads the current title and email from the form so the finally block can restore them.
        // They are HTML-encoded in attributes, hence the HtmlDecode calls.
        string title = Regex.Match(a.Html, "value=\"([^\"]*)\" name=\"[^\"]*txtchudewebsite\"").Groups[1].Value;
        string mail = Regex.Match(a.Html, "value=\"([^\"]*)\" name=\"[^\"]*txtemailhethong\"").Groups[1].Value;
        Assert.Contains(WebUtility.HtmlDecode(title), Sql("SELECT Noidung FROM Thamso WHERE Tenthamso = 'Chủ đề website'"));
        try
        {
            a.Click("bttcapnhat", F("txtchudewebsite", "Tiêu đề " + Stamp, "txtemailhethong", "hethong" + Stamp + "@dratavio.local"));
            Assert.Contains("Cập nhật tham số thành công", a.Text);
            Assert.Equal("Tiêu đề " + Stamp, Sql("SELECT Noidung FROM Thamso WHERE Tenthamso = 'Chủ đề website'"));
            Assert.Equal("hethong" + Stamp + "@dratavio.local", Sql("SELECT Noidung FROM Thamso WHERE Tenthamso = 'Email hệ thống'"));
            // The public site shows the new title only after the refresh.
            a.Click("bttlammoi");
            Assert.Contains("value=\"Tiêu đề " + Stamp + "\"", a.Html);
            SiteClient shop = new SiteClient();
            shop.Get("/");
            // Removes whitespace after <title> so the title can be matched directly.
            Assert.Contains("<title>Tiêu đề " + Stamp, Regex.Replace(shop.Html, "<title>\\s+", "<title>"));
            // The master dropdown is posted back on its own before the theme is saved.
            a.Post(F("drdmastermacdinh", "2", "__EVENTTARGET", P + "drdmastermacdinh"));
            a.Click("bttcapnhat", F("drdthememacdinh", "2"));
            a.Click("bttlammoi");
            a.Get("/Quanlythamsohethong");
            // Two selected options with value 2 mean that both the master and the theme dropdowns
            // now show that choice.
            Assert.Equal(2, Regex.Matches(a.Html, "<option selected=\"selected\" value=\"2\">Otobes</option>").Count);
        }
        finally
        {
            // Restores the master, the theme, the title and the email, then refreshes so that
            // other tests see the original site.
            a.Get("/Quanlythamsohethong");
            a.Post(F("drdmastermacdinh", "1", "__EVENTTARGET", P + "drdmastermacdinh"));
            a.Click("bttcapnhat", F("txtchudewebsite", WebUtility.HtmlDecode(title), "txtemailhethong", WebUtility.HtmlDecode(mail), "drdthememacdinh", "1"));
            a.Click("bttlammoi");
        }
    }
}
