using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml;
using Xunit;
using static SiteClient;

// The home page draws every slot of its layout, counts visits, and
// the error page is drawn in the same chrome. Expected texts come from the settings file the public
// pages read (User/XML/Thamso.xml) and from the layout rows in the database.
public class HomePageTests
{
    [Fact]
    public void Home_page_renders_every_slot_with_title_and_meta_from_the_settings()
    {
        SiteClient c = new SiteClient();
        c.Get("/");

        Assert.Equal(Thamso("Chủ đề website"), WebUtility.HtmlDecode(Regex.Match(c.Html, "<title>\\s*(.*?)\\s*</title>", RegexOptions.Singleline).Groups[1].Value));
        Assert.Equal(Thamso("Keyword website"), Meta(c.Html, "keywords"));
        Assert.Equal(Thamso("Mô tả website"), Meta(c.Html, "description"));

        // Banner: the HTML of the header block's category.
        Assert.Contains(SqlRows(Blocks("Header", 1, "d.Mota"))[0], c.Html);
        // Horizontal and vertical menus: the sub-categories of their blocks' categories, as links.
        foreach (string menu in new[] { Blocks("Menu Ngang", 2, "d.Madanhmuc"), Blocks("Menu dọc", 3, "d.Madanhmuc") })
            foreach (string name in SqlRows("SELECT Tendanhmuc FROM Danhmuc WHERE ParentID = (" + menu + ")"))
                Assert.Matches("<a [^>]*href=[^>]*>" + Regex.Escape(name) + "</a>", c.Html);
        // Product list and news list of the middle slot: at least one item of their categories.
        Assert.Contains(SqlRows("SELECT Tensanpham FROM Sanpham WHERE Danhmuc LIKE CONCAT('%,', (" + Blocks("Ở giữa", 10, "d.Madanhmuc") + "), ',%')"), n => c.Text.Contains(n));
        Assert.Contains(SqlRows("SELECT Tieude FROM Tintuc WHERE Danhmuc LIKE CONCAT('%,', (" + Blocks("Ở giữa", 9, "d.Madanhmuc") + "), ',%')"), n => c.Text.Contains(n));
    }

    [Fact]
    public void A_new_session_adds_one_to_todays_visits_and_the_counter_shows_it()
    {
        SiteClient first = new SiteClient();
        first.Get("/");
        int before = Today(first);

        SiteClient second = new SiteClient();
        second.Get("/");
        int after = Today(second);

        Assert.True(after >= before + 1, "today's visits went from " + before + " to " + after);
        Assert.True(int.Parse(SqlRows("SELECT Soluong FROM Thongke WHERE DATE(Ngay) = CURDATE()")[0]) >= after);
    }

    [Fact]
    public void Error_page_renders_in_the_site_chrome()
    {
        SiteClient c = new SiteClient();
        c.Get("/User/User_page/Errorpage.aspx");

        Assert.Contains("Trang bạn yêu cầu không tồn tại hoặc đã xảy ra lỗi.", c.Text);
        Assert.Contains("href='" + Thamso("Domain name") + "'>Quay về trang chủ</a>", c.Html);
        // The home page's chrome: theme stylesheet, banner, main menu and the feedback button.
        Assert.Matches("<link href=\"[^\"]*/App_Themes/[^\"]+\\.css\"", c.Html);
        Assert.Contains(SqlRows(Blocks("Header", 1, "d.Mota"))[0], c.Html);
        foreach (string name in SqlRows("SELECT Tendanhmuc FROM Danhmuc WHERE ParentID = (" + Blocks("Menu Ngang", 2, "d.Madanhmuc") + ")"))
            Assert.Contains(name, c.Text);
        Assert.Contains("value=\"Góp ý\"", c.Html);

        // An unknown address and a product slug that is not found (an error in a block) land on it.
        foreach (string path in new[] { "/khong-co-trang-nay/abc.aspx", "/Chi-tiet-san-pham/khong-ton-tai.html" })
        {
            c.Get(path);
            Assert.Contains("/User/User_page/Errorpage.aspx", c.Url);
            Assert.Contains(">Quay về trang chủ</a>", c.Html);
        }
    }

    // A query for one column of the blocks that the home slot "<slot> (Trang chủ <*>)" shows with
    // display kind "kind" (Danhmuc d joined to its Danhmuc_vitri dv).
    static string Blocks(string slot, int kind, string column)
    {
        return "SELECT " + column + " FROM Danhmuc_vitri dv JOIN Vitri v ON v.Mavitri = dv.Mavitri JOIN Danhmuc d ON d.Madanhmuc = dv.Madanhmuc"
            + " WHERE v.Tenvitri = '" + slot + " (Trang chủ <*>)' AND dv.Makieuhienthi = " + kind + " ORDER BY dv.Thutu LIMIT 1";
    }

    static int Today(SiteClient c)
    {
        Match m = Regex.Match(c.Text, "Hôm nay: (\\d+)");
        Assert.True(m.Success, "no visit counter on " + c.Url);
        return int.Parse(m.Groups[1].Value);
    }

    static string Meta(string html, string name)
    {
        return WebUtility.HtmlDecode(Regex.Match(html, "<meta name=\"" + name + "\" content=\"([^\"]*)\"").Groups[1].Value);
    }

    static string Thamso(string name)
    {
        XmlDocument doc = new XmlDocument();
        doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../003_Dratavio/src/User/XML/Thamso.xml"));
        foreach (XmlNode row in doc.DocumentElement.ChildNodes)
            if (row["Tenthamso"] != null && row["Tenthamso"].InnerText == name)
                return row["Noidung"].InnerText;
        throw new Exception("no setting " + name);
    }

}
