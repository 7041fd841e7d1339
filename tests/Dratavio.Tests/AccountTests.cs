/*
 * Drives the member account pages over HTTP through SiteClient and checks the results in the
 * returned page text and in the database through Sql. Each test creates its own member with
 * Unique, so no test depends on an account made by another. Register and Login each start a new
 * SiteClient from the home page, so one login never carries over into another client. The
 * forgotten-password test polls the captured mails for the one addressed to the member. The
 * profile test writes back the product stock its order used up, in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;
using static SiteClient;

// A visitor registers, logs in and out, gets a new password by e-mail and edits
// the member profile on the started site. Each test registers its own member (unique name).
public class AccountTests
{
    [Fact]
    public void Register_creates_a_member_and_refuses_the_same_user_name_or_email()
    {
        string user = Unique();
        SiteClient c = Register(user, "matkhau1");
        Assert.Contains("Đăng ký thành viên thành công", c.Text);
        // The stored row is compared as its three columns joined by tabs: the e-mail derived from
        // the user name, role value 3, and the password as the lowercase hex MD5 that Md5
        // computes. A password stored in plain text or hashed another way fails this equality.
        Assert.Equal(user + "@mail.local\t3\t" + Md5("matkhau1"), Sql("select Email, Maquyen, Password from Khachhang where Username='" + user + "'"));

        // The client is still on the register page, so "bttdangky" posts the same form again. Only
        // the e-mail differs here, so the repeated user name alone must cause the refusal.
        c.Click("bttdangky", Fields(user, "matkhau1", "khac" + user + "@mail.local"));
        Assert.Contains("Tên đăng nhập đã tồn tại", c.Text);
        // This time the user name is new and the e-mail repeats, so the e-mail check alone must
        // refuse it.
        c.Click("bttdangky", Fields("khac" + user, "matkhau1", user + "@mail.local"));
        Assert.Contains("Email đã tồn tại", c.Text);
        // The count must be exactly 1, which proves neither refused attempt wrote a row. The query
        // covers both user names and any e-mail ending in the member's address, and that pattern
        // also matches the "khac" address.
        Assert.Equal("1", Sql("select count(*) from Khachhang where Username in ('" + user + "', 'khac" + user + "') or Email like '%" + user + "@mail.local'"));
    }

    [Fact]
    public void Member_logs_in_from_the_box_and_the_login_page_and_logs_out()
    {
        string user = Unique();
        Register(user, "matkhau1");
        SiteClient c = new SiteClient();
        c.Get("/");
        // The wrong password comes first; no greeting may appear after it.
        c.Click("bttdanhnhap", new Dictionary<string, string> { { "txttdn", user }, { "txtpw", "saimatkhau" } });
        Assert.DoesNotContain("Xin chào", c.Text);

        c.Click("bttdanhnhap", new Dictionary<string, string> { { "txttdn", user }, { "txtpw", "matkhau1" } });
        Assert.Contains("Xin chào " + user + " Thoát", c.Text);
        // The banner is cut from its opening div to the first closing ul. The match is non-greedy
        // and uses Singleline so it can span lines. Checking inside the banner keeps a login link
        // elsewhere on the page from satisfying the assertions.
        string banner = Regex.Match(c.Html, "<div class=\"banner\">.*?</ul>", RegexOptions.Singleline).Value;
        Assert.Contains(">Thông tin thành viên</a>", banner);
        Assert.DoesNotContain(">Đăng nhập</a>", banner);

        c.Click("lbtthoat");
        Assert.DoesNotContain("Xin chào", c.Text);
        Assert.Contains(">Đăng nhập</a>", c.Html);

        c.Get(Href(c, "Đăng nhập"));   // the login page, from the banner
        // On the login page the box sits inside a content placeholder, so its controls carry the
        // full "ContentPlaceHolder6$ctl00$" prefix, unlike the box on the home page.
        c.Click("ContentPlaceHolder6$ctl00$bttdanhnhap", new Dictionary<string, string> {
            { "ContentPlaceHolder6$ctl00$txttdn", user }, { "ContentPlaceHolder6$ctl00$txtpw", "matkhau1" } });
        Assert.Contains("Xin chào " + user, c.Text);
    }

    [Fact]
    public void Forgot_password_mails_a_new_password_that_logs_in()
    {
        string user = Unique();
        Register(user, "matkhau1");
        SiteClient c = new SiteClient();
        c.Get("/");
        c.Get(Href(c, "Quên mật khẩu"));
        c.Click("bttquenmatkhau", new Dictionary<string, string> { { "txtquenmatkhau", user + "@mail.local" } });
        // The success alert is script, not visible text, so it is looked for in the raw HTML.
        Assert.Contains("alert('Gửi mail thành công.')", c.Html);

        string mail = null;
        // The mail is polled for up to 20 rounds, 500 ms apart, which is about 10 seconds. The
        // sleep sits in the increment clause, so it runs after each round, and the loop stops as
        // soon as a mail is found.
        for (int i = 0; i < 20 && mail == null; i++, Thread.Sleep(500))
            foreach (string m in SiteClient.Mails())
                if (m.Contains("To: " + user + "@mail.local"))
                    mail = Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Replace(Regex.Split(m, "\r?\n\r?\n", RegexOptions.None)[1], "\\s", "")));
        Assert.NotNull(mail);
        // "\w+" stops at the first non-word character, so the new password is taken as a single
        // word; no match yields "", which the next assertion rejects.
        string password = Regex.Match(mail, "Mật khẩu mới của bạn là: (\\w+)").Groups[1].Value;
        Assert.NotEqual("", password);

        Assert.Contains("Xin chào " + user, Login(user, password).Text);
        // After the reset, the old password must no longer log in.
        Assert.DoesNotContain("Xin chào", Login(user, "matkhau1").Text);
    }

    [Fact]
    public void Member_profile_shows_data_and_orders_and_keeps_a_saved_change()
    {
        string user = Unique();
        // Gender "0" is registered here so the profile can later be checked for option 0 being
        // selected.
        Register(user, "matkhau1", "0");   // Nữ
        // Product 23's stock is read before the order uses it up. The finally block writes it back
        // even when an assertion fails.
        string stock = Sql("select Soluong from Sanpham where Masanpham = 23");
        try
        {
            SiteClient c = Login(user, "matkhau1");
            // The steps run cart, buy, then checkout, in that order. Each Click posts the form of
            // the page the previous step left the client on.
            c.Get("/Chi-tiet-san-pham/op-lung-silicon.html");   // an order placed while logged in
            c.Click("imbgiohang");
            c.Click("bttmuahang");
            c.Click("bttthanhtoan");

            c.Get("/");
            string profile = Href(c, "Thông tin thành viên");
            c.Get(profile);
            Assert.Contains("Tên đăng nhập: " + user, c.Text);
            // Each pattern requires the value to appear before the field's name within the same
            // tag ("[^>]*"), which ties the value to that input.
            Assert.Matches("value=\"" + user + "@mail.local\"[^>]*txtemail", c.Html);
            Assert.Matches("value=\"Nguyễn Văn " + user + "\"[^>]*txthoten", c.Html);
            Assert.Matches("value=\"1 Lê Lợi\"[^>]*txtdiachi", c.Html);
            // Option 1 must be listed without selection, followed by option 0 marked selected.
            Assert.Matches("drdgioitinh\"[^>]*>\\s*<option value=\"1\">Nam</option>\\s*<option selected=\"selected\" value=\"0\">", c.Html);
            // The order must appear in the page text with the product, quantity 1 and price 90000
            // between pipe separators.
            Assert.Matches("\\| Ốp lưng silicon \\| 1 \\| 90000 \\|", c.Text);

            // The password change posts the old password plus a matching repeat of the new one.
            // The address change is saved in the same post.
            c.Click("imbluu", new Dictionary<string, string> { { "txtdiachi", "99 Nguyễn Huệ" },
                { "txtmatkhaucu", "matkhau1" }, { "txtmatkhaumoi", "matkhau2" }, { "txtnhaplaimatkhau", "matkhau2" } });
            c.Get(profile);
            Assert.Matches("value=\"99 Nguyễn Huệ\"[^>]*txtdiachi", c.Html);
            // After the save, the stored gender for this member, with role 3, must still be 0.
            Assert.Equal("0", Sql("select Gioitinh from Khachhang where Username = '" + user + "' and Maquyen = 3"));
            Assert.Contains("Xin chào " + user, Login(user, "matkhau2").Text);
        }
        finally
        {
            Sql("update Sanpham set Soluong = " + stock + " where Masanpham = 23");
        }
    }

    /// <summary>
    /// The name is "tv", then the time from month to millisecond, then a random number from 0 to
    /// 99. For example, 5 March at 14:03:07.123 with 42 gives "tv030514030712342".
    /// </summary>
    static string Unique() { return "tv" + DateTime.Now.ToString("MMddHHmmssfff") + new Random().Next(100); }

    /// <summary>
    /// The password fills both the password and its repeat, so registration passes the match check.
    /// The full name is built from the user name, and the profile test relies on that exact "Nguyễn
    /// Văn " + user value.
    /// </summary>
    static Dictionary<string, string> Fields(string user, string password, string email)
    {
        return new Dictionary<string, string> {
            { "txttendangnhap", user }, { "txtmatkhau", password }, { "txtnhaplaimatkhau", password }, { "txtemail", email },
            { "txthoten", "Nguyễn Văn " + user }, { "txttuoi", "30" }, { "txtdienthoai", "0901234567" }, { "txtdiachi", "1 Lê Lợi" } };
    }

    // Registers from the banner's "Đăng ký" link; returns the client on the register page.
    static SiteClient Register(string user, string password, string gender = "1")
    {
        SiteClient c = new SiteClient();
        c.Get("/");
        c.Get(Href(c, "Đăng ký"));
        Dictionary<string, string> fields = Fields(user, password, user + "@mail.local");
        // The gender entry is added on top of the shared fields; it is "1" unless the caller
        // passes another value.
        fields["drdgioitinh"] = gender;
        c.Click("bttdangky", fields);
        return c;
    }

    // Logs in from the login box of the home page.
    static SiteClient Login(string user, string password)
    {
        SiteClient c = new SiteClient();
        c.Get("/");
        c.Click("bttdanhnhap", new Dictionary<string, string> { { "txttdn", user }, { "txtpw", password } });
        return c;
    }

    static string Href(SiteClient c, string text)
    {
        // The regex takes the first anchor whose text is exactly text and whose href is
        // single-quoted. A missing link fails the test and reports the current URL.
        Match m = Regex.Match(c.Html, "<a [^>]*href='([^']*)'>" + Regex.Escape(text) + "</a>");
        Assert.True(m.Success, "no link " + text + " on " + c.Url);
        // The href is HTML-decoded, so an entity such as "&amp;" becomes a plain character before
        // the client requests it.
        return WebUtility.HtmlDecode(m.Groups[1].Value);
    }

    static string Md5(string text)
    {
        // The UTF-8 bytes are hashed. BitConverter writes the digest as "AB-CD-…", and removing
        // the dashes and lowercasing gives 32 hex characters, the form stored in the Password
        // column.
        using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLowerInvariant();
    }

}
