/*
 * Acts as an anonymous visitor who starts on the home page and follows only links the site
 * renders, comparing what each page shows with the seed data or with rows queried through Sql and
 * SqlRows. Blocks are located by the CSS class of their outer element: Section cuts out a block's
 * HTML and Href finds a link by its exact text inside it. Text turns a block into plain words so
 * assertions can match phrases across tags. Names and Titles pull the items of a list block, so
 * pager checks can compare the items of two pages.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;
using static SiteClient;

// A visitor follows the links the started site shows (menus, lists,
// search box, tags, pagers) from the home page. Expected rows come from the seed (03_seed.sql) or
// from the database; other tests may add rows, so lists are checked for what must be there.
public class BrowsingTests
{
    [Fact]
    public void Menus_sub_menu_and_breadcrumb_lead_to_the_categories_they_name()
    {
        SiteClient c = new SiteClient();
        c.Get("/");
        // Each step navigates by the address taken from the current page's menu, so a broken menu
        // link fails before the target is checked.
        c.Get(Href(c, "menungang", "Tin tức"));
        Assert.Contains("<div class=\"title\">Tin tức</div>", Section(c, "tintuc"));
        Assert.NotEmpty(Titles(Section(c, "tintuc")));
        c.Get("/");
        c.Get(Href(c, "menungang", "Sản phẩm"));
        Assert.Contains("<h1>Sản phẩm</h1>", c.Html);
        c.Get(Href(c, "menudoc", "Máy tính bảng"));
        Assert.Contains("<h1>Máy tính bảng</h1>", c.Html);
        Assert.Contains("Máy tính bảng iPad Air", Text(Section(c, "sanpham_ten_anh_gia")));
        c.Get(Href(c, "menuphu", "Phụ kiện"));
        Assert.Contains("<h1>Phụ kiện</h1>", c.Html);
        Assert.Contains("Tai nghe Bluetooth", Text(Section(c, "sanpham_ten_anh_gia")));
        // The menuphu block also carries the breadcrumb, whose parts are joined with " » ".
        Assert.Contains("Sản phẩm » Phụ kiện", Text(Section(c, "menuphu")));
        c.Get(Href(c, "sitemap", "Sản phẩm"));
        Assert.Contains("<h1>Sản phẩm</h1>", c.Html);
    }

    [Fact]
    public void Product_category_lists_prices_old_prices_stock_and_pages()
    {
        SiteClient c = new SiteClient();
        c.Get("/");
        c.Get(Href(c, "menudoc", "Sản phẩm"));
        string list = Text(Section(c, "sanpham_ten_anh_gia"));
        Assert.Contains("Điện thoại Lumia 520 2.490.000 VNĐ Giá cũ: 2.990.000 VNĐ", list);
        Assert.Contains("Điện thoại Nokia 105 390.000 VNĐ Hết hàng", list);
        Assert.Contains("Điện thoại Galaxy S4 10.990.000 VNĐ ☆", list);   // no old price, in stock
        List<string> first = Names(c);
        Assert.Equal(9, first.Count);   // page size of the block

        // link22 is the pager's postback target for page 2 of the product list.
        c.Click("link22");   // pager: page 2
        List<string> second = Names(c);
        Assert.Contains("Ốp lưng silicon", second);
        // No product name may appear on both pages.
        Assert.Empty(second.Intersect(first));
    }

    [Fact]
    public void Product_page_shows_name_price_description_attributes_and_related_products()
    {
        SiteClient c = new SiteClient();
        c.Get("/");
        c.Get(Href(c, "menudoc", "Điện thoại"));
        c.Get(Href(c, "sanpham_ten_anh_gia", "Điện thoại iPhone 5s"));
        string detail = Text(Section(c, "sanphamchitiet"));
        Assert.Contains("<h1>Điện thoại iPhone 5s</h1>", c.Html);
        Assert.Contains("Giá: 15.990.000 VNĐ Giá cũ: 16.990.000 VNĐ", detail);
        Assert.Contains("iPhone 5s dùng chip A7 64-bit", detail);
        // Attributes of type 1 ("Thông tin chi tiết") as tabs: their names and contents.
        Assert.Contains("Thông số kỹ thuật Màn hình: 4 inch Retina Chip: A7", detail);
        Assert.Contains("Đánh giá Thiết kế nhôm nguyên khối", detail);
        string related = Section(c, "sanphamcungloai");
        Assert.Contains("Sản phẩm cùng loại", Text(related));
        Assert.Contains("href='/Chi-tiet-san-pham/dien-thoai-galaxy-s4.html'", related);
        Assert.DoesNotContain("Điện thoại iPhone 5s", related);
    }

    [Fact]
    public void Search_box_lists_matching_products_or_says_none_match()
    {
        SiteClient c = new SiteClient();
        c.Get("/");
        c.Click("btttimkiem", new Dictionary<string, string> { { "txttimkiem", "iphone" } });
        Assert.Contains("/Tim-kiem/", c.Url);
        string found = Text(Section(c, "timkiemchitiet"));
        Assert.Contains("Điện thoại iPhone 5s 15.990.000 VNĐ", found);
        Assert.DoesNotContain("Galaxy S4", found);

        c.Click("btttimkiem", new Dictionary<string, string> { { "txttimkiem", "khongco" + DateTime.Now.Ticks } });
        Assert.Contains("Không tìm thấy sản phẩm", Text(Section(c, "timkiemchitiet")));
    }

    [Fact]
    public void Tag_links_list_the_news_carrying_the_tag()
    {
        SiteClient c = new SiteClient();
        c.Get("/");
        // The promotion article is reached through the slide whose image alt text names it.
        c.Get(Regex.Match(Section(c, "slideintro"), "<a href='([^']*)'><img [^>]*alt='Khuyến mãi tháng 5'").Groups[1].Value);
        Assert.Contains("<h1>Khuyến mãi tháng 5: giảm đến 20%</h1>", c.Html);
        c.Get(Href(c, "tintucchitiet", "khuyến mãi"));   // a tag of the article
        string tagged = Text(Section(c, "tags"));
        Assert.Contains("Tag khuyến mãi", tagged);
        Assert.Contains("Ưu đãi phụ kiện cuối tuần", tagged);
        Assert.DoesNotContain("Mẹo tiết kiệm pin", tagged);

        c.Get(Href(c, "tagnoibat", "điện thoại"));       // a featured tag ("Tags nổi bật")
        tagged = Text(Section(c, "tags"));
        Assert.Contains("Tag điện thoại", tagged);
        Assert.Contains("Mẹo tiết kiệm pin cho điện thoại", tagged);
        Assert.DoesNotContain("Ưu đãi phụ kiện cuối tuần", tagged);
    }

    [Fact]
    public void News_category_pages_and_an_article_shows_date_author_tags_and_related_news()
    {
        SiteClient c = new SiteClient();
        c.Get("/");
        c.Get(Href(c, "menungang", "Tin tức"));
        string first = Section(c, "tintuc");
        List<string> titles = Titles(first);
        Assert.Equal(5, titles.Count);   // page size of the block
        // link2 is the news pager's postback target for the second page.
        c.Click("link2");
        string second = Section(c, "tintuc");
        Assert.NotEmpty(Titles(second));
        Assert.Empty(Titles(second).Intersect(titles));

        // The article link is searched in both pages' HTML, so it is found wherever the pager
        // placed it.
        c.Get(Href(first + second, "Khuyến mãi tháng 5: giảm đến 20%"));
        string article = Text(Section(c, "tintucchitiet"));
        Assert.Contains("Khuyến mãi tháng 5: giảm đến 20% Ngày đăng: 08/05/2024", article);
        Assert.Contains("Phòng kinh doanh", article);
        Assert.Contains("Tags: khuyến mãi , điện thoại", article);
        // Related news: the other articles of the block's category, not the article itself.
        string related = Text(Section(c, "tincungloai"));
        Assert.Contains("Mẹo tiết kiệm pin cho điện thoại (10/05/2024)", related);
        Assert.DoesNotContain("Khuyến mãi tháng 5", related);
        c.Get(Href(c, "tincungloai", "Mẹo tiết kiệm pin cho điện thoại"));
        related = Text(Section(c, "tincungloai"));
        Assert.Contains("Khuyến mãi tháng 5: giảm đến 20% (08/05/2024)", related);
        Assert.DoesNotContain("Mẹo tiết kiệm pin", related);
    }

    [Fact]
    public void Home_blocks_show_rows_from_the_database()
    {
        // The newest active product of category 1 by id must appear in the "newest" block.
        string newest = SqlRows("SELECT Tensanpham FROM Sanpham WHERE Trangthai = 1 AND Danhmuc LIKE '%,1,%' ORDER BY Masanpham DESC LIMIT 1")[0];
        SiteClient c = new SiteClient();
        c.Get("/");
        Assert.Contains(newest, Text(Section(c, "sanphammoinhat")));
        foreach (string name in SqlRows("SELECT Tensanpham FROM Sanpham WHERE Trangthai = 1 AND Danhmuc LIKE '%,40,%'"))
            Assert.Contains(name, Text(Section(c, "sanpham_khuyenmai")));
        string withSubs = Text(Section(c, "sanpham_danhmuc"));
        foreach (string name in SqlRows("SELECT Tendanhmuc FROM Danhmuc WHERE ParentID = 1"))
            Assert.Contains(name, withSubs);
        // At least one active product of category 1 must appear in the block that also lists its
        // sub-categories.
        Assert.Contains(SqlRows("SELECT Tensanpham FROM Sanpham WHERE Trangthai = 1 AND Danhmuc LIKE '%,1,%'"), n => withSubs.Contains(n));
        Assert.Contains("Máy tính bảng iPad Air", Text(Section(c, "slidesanpham")));
        // Images are those whose parent collection row has Danhmuc 15; each must be referenced
        // under /User/images_upload/.
        foreach (string image in SqlRows("SELECT b.Anh FROM BosuutapAnh b JOIN BosuutapAnh r ON r.Masuutap = b.ParentID WHERE r.Danhmuc = 15"))
            Assert.Contains("/User/images_upload/" + image, Section(c, "slideanh2"));
        foreach (string image in SqlRows("SELECT b.Anh FROM BosuutapAnh b JOIN BosuutapAnh r ON r.Masuutap = b.ParentID WHERE r.Danhmuc = 41"))
            Assert.Contains("/User/images_upload/" + image, Section(c, "bosuutapanh"));
        Assert.Contains("Catalogue điện thoại", Text(Section(c, "catalogue")));
        string support = Section(c, "hotrotructuyen");
        foreach (string nick in SqlRows("SELECT Nickname FROM Hotrotructuyen WHERE Trangthai = 1"))
            Assert.Contains(nick, Text(support));
        // "Yahoo hỗ trợ trực tuyến" is the style of the Yahoo contacts' status icon, not text.
        string style = Sql("SELECT Noidung FROM Thamso WHERE Tenthamso = 'Yahoo hỗ trợ trực tuyến'");
        foreach (string nick in SqlRows("SELECT Nickname FROM Hotrotructuyen WHERE Trangthai = 1 AND Loai = 'Yahoo'"))
            Assert.Contains("<a class=\"yahoo\" href=\"ymsgr:sendIM?" + nick + "\"><img src=\"http://opi.yahoo.com/online?u=" + nick + "&amp;m=g&amp;t=" + style + "\"", support);
        Assert.DoesNotContain(">" + style + "<", support);
        Assert.Contains(SqlRows("SELECT Tieude FROM Tintuc WHERE Danhmuc LIKE '%,5,%'"), t => Section(c, "tintucslide").Contains(">" + t + "<"));
    }

    // The HTML of the block whose outer element has the class: from there to the next <div that
    // starts a line (the blocks' outer elements do, their contents are indented).
    static string Section(SiteClient c, string cssClass)
    {
        // The class must be followed by a quote or a space, so "tintuc" does not match inside
        // "tintucchitiet".
        Match start = Regex.Match(c.Html, "class=[\"']" + cssClass + "[\"' ]");
        Assert.True(start.Success, "no block " + cssClass + " on " + c.Url);
        // Without a later line-start <div the block runs to the end of the page.
        int end = c.Html.IndexOf("\n<div", start.Index, StringComparison.Ordinal);
        return end < 0 ? c.Html.Substring(start.Index) : c.Html.Substring(start.Index, end - start.Index);
    }

    // The address of the link with the given text inside the block (or the HTML).
    static string Href(SiteClient c, string cssClass, string text)
    {
        return Href(Section(c, cssClass), text);
    }

    static string Href(string html, string text)
    {
        // Link text must equal the given text apart from surrounding whitespace; the address is
        // HTML-decoded, so &amp; becomes &.
        Match m = Regex.Match(html, "<a [^>]*href=['\"]([^'\"]*)['\"][^>]*>\\s*" + Regex.Escape(text) + "\\s*</a>");
        Assert.True(m.Success, "no link " + text);
        return WebUtility.HtmlDecode(m.Groups[1].Value);
    }

    static string Text(string html)
    {
        // Scripts are removed before tags so their code does not count as text. Tags become spaces
        // so that "<b>Giá:</b><span>15</span>" reads "Giá: 15" once runs of whitespace collapse to
        // one space.
        return Regex.Replace(WebUtility.HtmlDecode(Regex.Replace(html, "<script.*?</script>|<[^>]+>", " ", RegexOptions.Singleline)), "\\s+", " ");
    }

    // The product names of the product list block.
    static List<string> Names(SiteClient c)
    {
        // Only names linked inside h3 headings with class tensanpham are collected; they are not
        // HTML-decoded.
        return Regex.Matches(Section(c, "sanpham_ten_anh_gia"), "<h3 class=\"tensanpham\"><a [^>]*>([^<]*)</a>").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
    }

    static List<string> Titles(string html)
    {
        // Titles are HTML-decoded, so they compare equal to plain strings such as "Khuyến mãi
        // tháng 5".
        return Regex.Matches(html, "<h3><a [^>]*>([^<]*)</a></h3>").Cast<Match>().Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)).ToList();
    }

}
