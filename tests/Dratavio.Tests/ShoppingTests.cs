/*
 * Plays an anonymous shopper on the public site: adding products to the cart from a list or a
 * product page, updating and removing lines, checking out, sending the contact form and posting
 * product comments. Each fact uses its own SiteClient, so carts and sessions stay separate, and
 * finds controls by the text shown before them with NameAfter. Results are checked on the page
 * with QuantityOf and Total, in the database with Sql, and in the captured mails with
 * DecodedMails, which AdminBackOfficeTests also uses. PartialPost imitates the script-driven
 * UpdatePanel postback for the checkout steps that depend on it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;
using static SiteClient;

// A visitor's cart, checkout, contact form and product comments on the started site.
public class ShoppingTests
{
    const string Accessories = "/San-pham/phu-kien.html";
    const string Headset = "/Chi-tiet-san-pham/tai-nghe-bluetooth.html";   // Masanpham 7, 450.000
    const string Lumia = "/Chi-tiet-san-pham/dien-thoai-lumia-520.html";   // Masanpham 1, 2.490.000
    const string Cart = "/Gio-hang/Giohang.html";
    const string Contact = "/Lien-he/lien-he.html";

    /// <summary>
    /// The month-to-millisecond suffix keeps values from separate runs distinct.
    /// </summary>
    static string Unique(string prefix) { return prefix + " " + DateTime.Now.ToString("MMddHHmmssfff"); }


    // The mails the SMTP server received, with their base64 bodies decoded.
    internal static List<string> DecodedMails()
    {
        List<string> list = new List<string>();
        foreach (string mail in SiteClient.Mails())
        {
            // The body is everything after the first blank line that follows a base64
            // transfer-encoding header.
            Match body = Regex.Match(mail, "Content-Transfer-Encoding: base64.*?\\r?\\n\\r?\\n(.*)", RegexOptions.Singleline);
            // Whitespace is removed because base64 bodies are line-wrapped. The decoded text is
            // appended to the raw mail, so searches see both the headers, such as the recipient,
            // and the body.
            list.Add(body.Success ? mail + Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Replace(body.Groups[1].Value, "\\s", ""))) : mail);
        }
        return list;
    }

    // The full name of the first control named "...{control}" that follows the text on the page.
    static string NameAfter(SiteClient c, string text, string control)
    {
        int at = c.Html.IndexOf(text, StringComparison.Ordinal);
        Assert.True(at >= 0, text + " not on " + c.Url);
        // The name ends at a quote or an &, which covers an &#39; entity, and is captured from
        // "ctl" through $control.
        Match m = new Regex("(ctl[^\"'&]*\\$" + Regex.Escape(control) + ")[\"'&]").Match(c.Html, at);
        Assert.True(m.Success, control + " not after " + text);
        return m.Groups[1].Value;
    }

    // The value of the cart line's quantity box: the first txtsoluong after the product name.
    static string QuantityOf(SiteClient c, string product)
    {
        int at = c.Html.IndexOf(product, StringComparison.Ordinal);
        Assert.True(at >= 0, product + " not in the cart");
        // The input is the first one mentioning txtsoluong after the product name. Its value
        // attribute is returned, or an empty string when there is none.
        Match m = new Regex("<input[^>]*txtsoluong[^>]*>").Match(c.Html, at);
        return Regex.Match(m.Value, "value=\"([^\"]*)\"").Groups[1].Value;
    }

    static string Total(SiteClient c)
    {
        // A dot-grouped amount such as 450.000, or an empty string when the label is missing.
        return Regex.Match(c.Text, "Tổng tiền: ([0-9.]+) VND").Groups[1].Value;
    }

    static SiteClient CartWithHeadsetFromList()
    {
        SiteClient c = new SiteClient();
        c.Get(Accessories);
        // Clicks the add button that follows the headset's name on the accessories list.
        c.Click(NameAfter(c, "Tai nghe Bluetooth", "bttgiohang"));
        return c;
    }

    // Posts the fields as a browser with scripts on does for a control inside UpdatePanel1.
    static void PartialPost(SiteClient c, string control, Dictionary<string, string> fields)
    {
        // The panel id comes from the page's _updateControls script without its leading "t". The
        // ScriptManager field carries "panel|control", as the partial-rendering script sends it.
        string panel = Regex.Match(c.Html, "_updateControls\\(\\['t([^']*UpdatePanel1)'").Groups[1].Value;
        fields[Regex.Match(c.Html, "_initialize\\('([^']*ScriptManager1)'").Groups[1].Value] = panel + "|" + control;
        fields["__ASYNCPOST"] = "true";
        // Partial marks the request as asynchronous. It is reset in finally so later posts are
        // ordinary.
        c.Partial = true;
        try { c.Post(fields); } finally { c.Partial = false; }
    }

    [Fact]
    public void Add_from_a_list_puts_one_of_the_product_in_the_cart()
    {
        SiteClient c = CartWithHeadsetFromList();
        Assert.Contains("/Gio-hang/Giohang.html", c.Url);
        Assert.Equal("1", QuantityOf(c, "Tai nghe Bluetooth"));
        // 1 × 450.000.
        Assert.Equal("450.000", Total(c));
    }

    [Fact]
    public void Add_from_the_product_page_takes_the_quantity()
    {
        SiteClient c = new SiteClient();
        c.Get(Headset);
        c.Click("imbgiohang", new Dictionary<string, string> { { "txtsoluong", "3" } });
        Assert.Contains("/Gio-hang/Giohang.html", c.Url);
        Assert.Equal("3", QuantityOf(c, "Tai nghe Bluetooth"));
        // 3 × 450.000 = 1.350.000.
        Assert.Equal("1.350.000", Total(c));
    }

    [Fact]
    public void Cart_page_and_mini_cart_show_lines_quantities_and_total()
    {
        SiteClient c = CartWithHeadsetFromList();
        c.Get(Lumia);
        c.Click("imbgiohang", new Dictionary<string, string> { { "txtsoluong", "2" } });
        Assert.Equal("1", QuantityOf(c, "Tai nghe Bluetooth"));
        Assert.Equal("2", QuantityOf(c, "Điện thoại Lumia 520"));
        // 450.000 + 2 × 2.490.000 = 5.430.000.
        Assert.Equal("5.430.000", Total(c));
        c.Get("/");
        // The mini cart counts lines (2), not units (3).
        Assert.Contains("Có 2 sản phẩm trong giỏ hàng", c.Text);
        Assert.Contains("Điện thoại Lumia 520 x 2", c.Text);
        Assert.Contains("Tổng tiền: 5.430.000", c.Text);
    }

    [Fact]
    public void Update_changes_a_line_quantity_and_the_total()
    {
        SiteClient c = CartWithHeadsetFromList();
        // Fills this line's own quantity box: 4 × 450.000 = 1.800.000. The reload below shows that
        // the change is kept in the session.
        c.Click("bttcapnhat", new Dictionary<string, string> { { NameAfter(c, "Tai nghe Bluetooth", "txtsoluong"), "4" } });
        Assert.Equal("4", QuantityOf(c, "Tai nghe Bluetooth"));
        Assert.Equal("1.800.000", Total(c));
        c.Get(Cart);
        Assert.Equal("4", QuantityOf(c, "Tai nghe Bluetooth"));
    }

    [Fact]
    public void Update_refuses_a_quantity_that_is_not_a_number()
    {
        SiteClient c = new SiteClient();
        c.Get(Headset);
        c.Click("imbgiohang", new Dictionary<string, string> { { "txtsoluong", "3" } });
        c.Click("bttcapnhat", new Dictionary<string, string> { { NameAfter(c, "Tai nghe Bluetooth", "txtsoluong"), "abc" } });
        Assert.Contains("Số lượng phải là một số nguyên dương", c.Text);
        Assert.Equal("1", QuantityOf(c, "Tai nghe Bluetooth"));
    }

    [Fact]
    public void Remove_deletes_a_line_and_the_cart_goes_on_working()
    {
        SiteClient c = CartWithHeadsetFromList();
        c.Get(Lumia);
        // Lumia is added with the default quantity of 1. Removing the headset leaves 2.490.000,
        // and raising Lumia to 2 gives 4.980.000.
        c.Click("imbgiohang");
        c.Click(NameAfter(c, "Tai nghe Bluetooth", "lbtxoa"));
        Assert.Equal("2.490.000", Total(c));
        c.Get(Cart);
        Assert.DoesNotContain("Tai nghe Bluetooth", c.Text);
        Assert.Equal("1", QuantityOf(c, "Điện thoại Lumia 520"));
        Assert.Contains("Có 1 sản phẩm trong giỏ hàng", c.Text);
        c.Click("bttcapnhat", new Dictionary<string, string> { { NameAfter(c, "Điện thoại Lumia 520", "txtsoluong"), "2" } });
        Assert.Equal("4.980.000", Total(c));
    }

    [Fact]
    public void Checkout_stores_the_order_lowers_stock_mails_it_and_empties_the_cart()
    {
        string buyer = Unique("Nguyen Van A");
        // Stock before the order, restored in finally.
        int stock = int.Parse(Sql("select Soluong from Sanpham where Masanpham=7"));
        try
        {
            SiteClient c = CartWithHeadsetFromList();
            c.Click("bttcapnhat", new Dictionary<string, string> { { NameAfter(c, "Tai nghe Bluetooth", "txtsoluong"), "2" } });
            Match buy = Regex.Match(c.Html, "name=\"([^\"]*bttmuahang)\" value=\"([^\"]*)\"");
            // The buy button works through the UpdatePanel, so the response is a partial-rendering
            // delta. The redirect target is read from its pageRedirect field.
            PartialPost(c, buy.Groups[1].Value, new Dictionary<string, string> { { buy.Groups[1].Value, buy.Groups[2].Value } });
            string checkout = Regex.Match(c.Html, "\\|pageRedirect\\|\\|([^|]*)\\|").Groups[1].Value;
            Assert.Contains("/Thong-tin-khach-hang/", checkout);
            c.Get(checkout);
            Assert.Contains("Tai nghe Bluetooth", c.Text);
            Assert.Equal("930.000", Total(c));   // 2 x 450.000 + the option selected at first, 30.000

            // With scripts on, changing the option is a partial postback of UpdatePanel1, which redraws the total.
            string option = NameAfter(c, "vận chuyển", "rbvanchuyen") + "$1";
            // Option is the radio list's second item ($1), posted as the event target with value
            // 2. 2 × 450.000 plus option 2's fee gives 950.000, so that fee is 50.000.
            PartialPost(c, option, new Dictionary<string, string> { { "rbvanchuyen", "2" }, { "__EVENTTARGET", option } });
            Assert.Matches("\\|updatePanel\\|[^|]*UpdatePanel1\\|[^|]*Tổng tiền: <span[^>]*>950\\.000</span>", c.Html);

            c.Get(checkout);
            // The checkbox copies the buyer's details to the recipient when posted as the event
            // target.
            string same = NameAfter(c, "Người đặt hàng", "ckbdathanggiongnguoinhan");
            c.Post(new Dictionary<string, string> {
                { "txthoten", buyer }, { "txtdienthoai", "0901234567" }, { "txtemail", "a@example.com" }, { "txtdiachi", "1 Le Loi, Q1" },
                { same, "on" }, { "__EVENTTARGET", same } });
            Assert.Matches("txthotengiao\"[^>]*value=\"" + buyer + "\"", c.Html);
            // Each change shows the lines plus the fee of the option now selected; fees do not pile up.
            c.Post(new Dictionary<string, string> { { "rbvanchuyen", "2" }, { "__EVENTTARGET", option } });
            Assert.Equal("950.000", Total(c));
            // Option 3 shows 900.000, which is the two headsets alone.
            c.Post(new Dictionary<string, string> { { "rbvanchuyen", "3" }, { "__EVENTTARGET", option } });
            Assert.Equal("900.000", Total(c));
            c.Post(new Dictionary<string, string> { { "rbvanchuyen", "2" }, { "__EVENTTARGET", option } });
            Assert.Equal("950.000", Total(c));
            // Once the session and its cart have run out, ordering stores no one and claims no success.
            SiteClient gone = new SiteClient { Url = c.Url, Html = c.Html };
            // gone has the checkout page's HTML but no cookies, so its order post reaches the
            // server without the session or cart.
            gone.Click("bttthanhtoan", new Dictionary<string, string> { { "txthoten", buyer + " het han" }, { "txthotengiao", buyer + " het han" } });
            Assert.DoesNotContain("Gửi đơn hàng thành công", gone.Html);
            Assert.Equal("", Sql("select Makhachhang from Khachhang where Tenkhachhang='" + buyer + " het han'"));
            // Payment method 2 is stored as Mahinhthucthanhtoan.
            c.Click("bttthanhtoan", new Dictionary<string, string> { { "rblhttt", "2" } });
            Assert.Contains("alert('Gửi đơn hàng thành công')", c.Html);

            string order = Sql("select h.Mahoadon from Hoadon h join Khachhang k on k.Makhachhang=h.Makhachhang where k.Tenkhachhang='" + buyer + "'");
            Assert.NotEqual("", order);
            // The buyer's choices and the total with the fee; the line's amount is price x quantity.
            Assert.Equal("2\t2\t950000", Sql("select Mavanchuyen, Mahinhthucthanhtoan, Tongtrigia from Hoadon where Mahoadon=" + order));
            // The line amount is 2 × 450.000 = 900000, while the order total of 950000 includes
            // the 50.000 fee.
            Assert.Equal("7\t2\t900000", Sql("select Masanpham, Soluong, Thanhtien from Chitiethoadon where Mahoadon=" + order));
            // The recipient is the buyer, because of the checkbox posted earlier.
            Assert.Equal(buyer, Sql("select k.Tenkhachhang from Hoadon h join Khachhang k on k.Makhachhang=h.Manguoinhan where h.Mahoadon=" + order));
            // Stock is lowered by the two ordered units.
            Assert.Equal(stock - 2, int.Parse(Sql("select Soluong from Sanpham where Masanpham=7")));
            Assert.Contains(DecodedMails(), m => m.Contains("CHI TIẾT THANH TOÁN") && m.Contains(buyer) && m.Contains("Tai nghe Bluetooth"));

            c.Get(Cart);
            Assert.DoesNotContain("Tai nghe Bluetooth", c.Text);
            Assert.Equal("0", Total(c));
        }
        finally
        {
            Sql("update Sanpham set Soluong=" + stock + " where Masanpham=7");
        }
    }

    [Fact]
    public void Checkout_form_refuses_an_empty_required_field_in_the_browser()
    {
        // A browser validates the order button's group before posting; Mono sends that script to browsers only.
        WebClient web = new WebClient();
        web.Headers[HttpRequestHeader.UserAgent] = "Mozilla/5.0 (X11; Linux x86_64; rv:120.0) Gecko/20100101 Firefox/120.0";
        web.Encoding = Encoding.UTF8;
        string html = web.DownloadString(SiteClient.Absolute("/Thong-tin-khach-hang/Thong-tin-khach-hang.html"));
        // The txthoten id is derived from the validator's id by swapping the suffix, so the
        // naming-container prefix need not be known.
        string validator = Regex.Match(html, "id=\"([^\"]*RequiredFieldValidator1)\"").Groups[1].Value;
        Assert.Contains(validator + ".controltovalidate = \"" + validator.Replace("RequiredFieldValidator1", "txthoten") + "\"", html);
        Assert.Contains(validator + ".evaluationfunction = \"RequiredFieldValidatorEvaluateIsValid\"", html);
        Assert.Contains(validator + ".validationGroup = \"thanhtoan\"", html);
        Assert.Matches("Page_Validators =[^;]*" + validator, html);
        // The order button's onclick calls WebForm_DoPostback with validation on for group
        // thanhtoan, so the browser checks the group before posting.
        Assert.Matches("name=\"[^\"]*bttthanhtoan\"[^>]*WebForm_DoPostback\\([^)]*true,false,false,&quot;thanhtoan&quot;\\)", html);
    }

    [Fact]
    public void Contact_form_stores_the_message_and_mails_it()
    {
        string title = Unique("Hoi gia");
        string content = Unique("Xin bao gia");
        SiteClient c = new SiteClient();
        c.Get(Contact);
        c.Click("bttgui", new Dictionary<string, string> {
            { "txttieude", title }, { "txtnoidung", content }, { "txthoten", "Khach A" }, { "txtemail", "k@example.com" }, { "txtdienthoai", "0911111111" } });
        Assert.Contains("alert('Gửi liên hệ thành công')", c.Html);
        // The message row is joined to the customer created from the form's name.
        Assert.Equal(content + "\tKhach A", Sql("select l.Noidung, k.Tenkhachhang from Lienhe l join Khachhang k on k.Makhachhang=l.Makhachhang where l.Tieude='" + title + "'"));
        Assert.Contains(DecodedMails(), m => m.Contains("THÔNG TIN LIÊN HỆ") && m.Contains(content) && m.Contains("k@example.com"));
    }

    [Fact]
    public void Contact_form_reset_clears_the_fields()
    {
        string title = Unique("Lam lai");
        SiteClient c = new SiteClient();
        c.Get(Contact);
        c.Click("bttlamlai", new Dictionary<string, string> {
            { "txttieude", title }, { "txtnoidung", "Noi dung " + title }, { "txthoten", "Ten " + title }, { "txtemail", "k@example.com" }, { "txtdienthoai", "0911111111" } });
        // Reset sends back neither the posted title nor the email and stores nothing.
        Assert.DoesNotContain(title, c.Html);
        Assert.DoesNotContain("k@example.com", c.Html);
        Assert.Equal("0", Sql("select count(*) from Lienhe where Tieude='" + title + "'"));
    }

    [Fact]
    public void Product_comment_and_its_reply_show_under_the_product()
    {
        string name = Unique("Binh");
        string reply = Unique("Tra loi");
        SiteClient c = new SiteClient();
        c.Get(Headset);
        c.Click("bttbinhluan", new Dictionary<string, string> { { "txttenkhachhang", name }, { "txtnoidung", "San pham tot" } });
        Assert.Contains(name + " ", c.Text);
        c.Click(NameAfter(c, name, "lbtreply"));
        // The reply box lives in the comment's repeater item. Its prefix, such as
        // rptcomment$ctl00$, is cut from the bttcomment name shown after clicking lbtreply.
        string item = Regex.Match(NameAfter(c, name, "bttcomment"), "rptcomment\\$ctl\\d+\\$").Value;
        c.Click(item + "bttcomment", new Dictionary<string, string> { { item + "txttenkhachhangchild", reply }, { item + "txtnoidungchild", "Cam on ban" } });
        c.Get(Headset);
        string text = c.Text;
        // The reply's text comes after its comment's text on the reloaded page.
        Assert.True(text.IndexOf(reply, StringComparison.Ordinal) > text.IndexOf(name, StringComparison.Ordinal), "reply under its comment");
        // The comment is top-level (ParentID 0) on product 7.
        Assert.Equal("7\t0\tSan pham tot", Sql("select Masanpham, ParentID, Mota from Comment where Tenkhachhang='" + name + "'"));
        // The reply's ParentID points to the comment's Macomment.
        Assert.Equal("Cam on ban", Sql("select c.Mota from Comment c join Comment p on p.Macomment=c.ParentID where p.Tenkhachhang='" + name + "' and c.Tenkhachhang='" + reply + "'"));
    }

    [Fact]
    public void Product_comment_without_name_is_refused_with_an_alert()
    {
        string content = Unique("Khong ten");
        SiteClient c = new SiteClient();
        c.Get(Headset);
        c.Click("bttbinhluan", new Dictionary<string, string> { { "txttenkhachhang", "" }, { "txtnoidung", content } });
        Assert.Contains("alert('Vui lòng nhập tên và nội dung bình luận')", c.Html);
        // The refused comment leaves no row.
        Assert.Equal("0", Sql("select count(*) from Comment where Mota='" + content + "'"));
    }
}
