/*
 * Drives the site's admin back office over HTTP with SiteClient sessions and checks each result
 * twice: in the returned page text and directly in the database through Sql. Each fact logs in on
 * its own and seeds rows tagged with Stamp, so they can be told apart from seed data. Its finally
 * block deletes those rows even when an assertion fails. RowControl finds a grid row's postback
 * target by the text the row shows, so actions hit the seeded row and not a fixed position. Unread
 * parses the master page's unread-comment counter so it can be compared with a query.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Common;
using Xunit;
using static SiteClient;

// The admin back office through HTTP against the started site: login, dashboard, "Làm mới",
// members, product comments, contact messages and online-support contacts (seed: admin/admin123,
// nhanvien/nhanvien123).
public class AdminBackOfficeTests
{
    /// <summary>
    /// Taken once when the class is first used, to millisecond resolution, and appended to
    /// usernames, titles and emails so the finally blocks can delete exactly this run's rows.
    /// </summary>
    static readonly string Stamp = DateTime.Now.ToString("MMddHHmmssfff");


    // The postback name of a row's control: the first control named `control` after `marker`.
    static string RowControl(SiteClient c, string marker, string control)
    {
        // The control search starts at the marker's first occurrence, so the match is the first
        // such control at or after the row that shows the marker.
        int at = c.Html.IndexOf(marker, StringComparison.Ordinal);
        Assert.True(at >= 0, marker + " not on " + c.Url);
        // Accepts the quote either literal or HTML-encoded as &#39; and captures the full unique
        // name up to and including $control, such as a name ending in "$ctl03$lnkXoa".
        Match m = new Regex("__doPostBack\\((?:&#39;|')([^&']*\\$" + Regex.Escape(control) + ")(?:&#39;|')").Match(c.Html, at);
        Assert.True(m.Success, control + " after " + marker);
        return m.Groups[1].Value;
    }

    // The master's count of unread product comments (empty when none).
    static int Unread(SiteClient c)
    {
        // When the label has no digits, or is missing, the capture is empty and PadLeft(1, '0')
        // turns it into "0", so the result is 0 and not a parse failure.
        return int.Parse(Regex.Match(c.Text, "Bình luận chưa xem: ([0-9]*)").Groups[1].Value.PadLeft(1, '0'));
    }

    [Fact]
    public void Login_admin_and_staff_wrong_password_remember_me_logout_and_gate()
    {
        var anonymous = new SiteClient();
        anonymous.Get("/Quanlythanhvien");
        Assert.EndsWith("/Dangnhap", anonymous.Url);

        var wrong = AdminLogin("admin", "sai-mat-khau");
        Assert.Contains("Tên đăng nhập hoặc mật khẩu không đúng", wrong.Text);

        var staff = AdminLogin("nhanvien", "nhanvien123");
        Assert.EndsWith("/Administrator", staff.Url);
        Assert.Contains("Quản trị: nhanvien", staff.Text);

        var admin = AdminLogin("admin", "admin123", remember: true);
        Assert.EndsWith("/Administrator", admin.Url);
        Assert.Contains("Quản trị: admin", admin.Text);

        // A new session (no session cookie) that carries only the remember-me cookie.
        var later = new SiteClient();
        // Only the Savecookie cookie is copied into an empty container, which shows that the
        // remember-me cookie alone re-authenticates. GetCookies needs the site root URI to pick
        // the cookie.
        later.Cookies.Add(admin.Cookies.GetCookies(new Uri(SiteClient.Root))["Savecookie"]);
        later.Get("/Administrator");
        Assert.EndsWith("/Administrator", later.Url);
        Assert.Contains("Quản trị: admin", later.Text);

        // A postback from an admin page after the session is gone reaches the login page, not the page.
        var expired = AdminLogin("admin", "admin123");
        expired.Get("/Quanlythanhvien");
        // Replacing the container drops the session cookie, so the next post from the member page
        // reaches the server with no session.
        expired.Cookies = new System.Net.CookieContainer();
        expired.Post(F());
        Assert.EndsWith("/Dangnhap", expired.Url);

        // This client logged in with remember-me. The redirect to the login page after logout
        // therefore shows that logout also stops the remember-me cookie from logging it back in.
        admin.Click("lbtdangxuat");
        Assert.EndsWith("/Dangnhap", admin.Url);
        admin.Get("/Administrator");
        Assert.EndsWith("/Dangnhap", admin.Url);
    }

    [Fact]
    public void Dashboard_counters_match_the_database_and_the_chart_draws_the_visits()
    {
        // Visits of a past year that nothing else writes.
        Sql("DELETE FROM Thongke WHERE YEAR(Ngay) = 2019; INSERT INTO Thongke (Ngay, Soluong) VALUES ('2019-03-05', 7), ('2019-03-20', 11), ('2019-07-01', 5);");
        // The seed puts 7 and 11 visits on two March days and 5 on a July day. The finally block
        // removes them whatever Dashboard throws.
        try
        {
            Dashboard();
        }
        finally
        {
            Sql("DELETE FROM Thongke WHERE YEAR(Ngay) = 2019");
        }
    }

    /// <summary>
    /// Compares the dashboard's seven counters with the same aggregates queried from Hoadon and
    /// Tintuc, formatted with the site's Price.Getpricevn. It then checks the visit chart for a
    /// chosen date and for the second display mode.
    /// </summary>
    static void Dashboard()
    {
        var c = AdminLogin("admin", "admin123");
        var price = new Price();
        // Other tests may add orders or news meanwhile: compare again after a reload if needed.
        for (int attempt = 1; ; attempt++)
        {
            // Each entry ends in a space so that a count such as 1 cannot match inside 12.
            string[] expected =
            {
                "Doanh số hôm nay " + price.Getpricevn(Sql("SELECT COALESCE(SUM(Tongtrigia), 0) FROM Hoadon WHERE DATE(Ngaydat) = CURDATE()")) + " ",
                "Doanh số năm nay " + price.Getpricevn(Sql("SELECT COALESCE(SUM(Tongtrigia), 0) FROM Hoadon WHERE YEAR(Ngaydat) = YEAR(CURDATE())")) + " ",
                "Tổng số hóa đơn " + price.Getpricevn(Sql("SELECT COUNT(*) FROM Hoadon")) + " ",
                "Tổng số khách hàng " + price.Getpricevn(Sql("SELECT COUNT(DISTINCT Makhachhang) FROM Hoadon")) + " ",
                "Đơn hàng chưa thanh toán " + price.Getpricevn(Sql("SELECT COUNT(*) FROM Hoadon WHERE Trangthai = 0")) + " ",
                "Tổng số tin " + price.Getpricevn(Sql("SELECT COUNT(*) FROM Tintuc")) + " ",
                "Tin trong ngày " + price.Getpricevn(Sql("SELECT COUNT(*) FROM Tintuc WHERE DATE(Ngaydangtin) = CURDATE()")) + " ",
            };
            // Earlier attempts only reload the page when the data changed between the queries and
            // the page. The third attempt runs the assertions whatever the outcome, so a lasting
            // mismatch fails on the specific counter instead of looping.
            if (attempt == 3 || Array.TrueForAll(expected, e => c.Text.Contains(e)))
            {
                foreach (string e in expected) Assert.Contains(e, c.Text);
                break;
            }
            c.Get("/Administrator");
        }

        // Posts the date box as the event target. The redrawn chart lists the seeded days 05/03
        // and 20/03 with their counts.
        c.Post(new Dictionary<string, string> { { "__EVENTTARGET", "ctl00$ContentPlaceHolder1$txtngaythang" }, { "txtngaythang", "15/03/2019" } });
        Assert.Contains("05/03/2019 7 ", c.Text);
        Assert.Contains("20/03/2019 11 ", c.Text);
        Assert.Contains(" 6 0 ", c.Text);

        // Display mode 2 sums visits per month: March gives 7 + 11 = 18 and July keeps 5.
        c.Post(new Dictionary<string, string> { { "__EVENTTARGET", "ctl00$ContentPlaceHolder1$drdhienthi" }, { "drdhienthi", "2" } });
        Assert.Contains(" 3 18 ", c.Text);
        Assert.Contains(" 7 5 ", c.Text);
    }

    [Fact]
    public void Refresh_rewrites_the_settings_and_urls_from_the_database()
    {
        // The site's XML folder, reached by climbing from the test binaries into the site's source
        // tree.
        string xml = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../003_Dratavio/src/User/XML/");
        string old = Sql("SELECT Noidung FROM Thamso WHERE Tenthamso = 'Keyword website'");
        try
        {
            var c = AdminLogin("admin", "admin123");
            // The cutoff is a second before the click, so a URL.xml written by the click passes
            // the >= comparison even with coarse file times.
            DateTime clicked = DateTime.Now.AddSeconds(-1);
            // The keyword is changed only in the database. The home page's meta keywords then
            // match it only if the refresh rewrote Thamso.xml, which the public page reads.
            Sql("UPDATE Thamso SET Noidung = 'tukhoa" + Stamp + "' WHERE Tenthamso = 'Keyword website'");
            c.Click("bttlammoi");
            Assert.EndsWith("/Administrator", c.Url);
            Assert.True(File.GetLastWriteTime(xml + "URL.xml") >= clicked);
            string urls = File.ReadAllText(xml + "URL.xml");
            // Rows come back newline-separated, so each stored hyperlink must appear as its own
            // element in the file.
            foreach (string link in Sql("SELECT Hyperlink FROM URL").Split('\n'))
                Assert.Contains("<Hyperlink>" + link + "</Hyperlink>", urls);
            Assert.Contains("<Noidung>tukhoa" + Stamp + "</Noidung>", File.ReadAllText(xml + "Thamso.xml"));
            c.Get("/");
            Assert.Contains("name=\"keywords\" content=\"tukhoa" + Stamp + "\"", c.Html);
        }
        finally
        {
            // Restores the keyword and refreshes again so the XML files match the database for
            // other tests.
            Sql("UPDATE Thamso SET Noidung = '" + old + "' WHERE Tenthamso = 'Keyword website'");
            AdminLogin("admin", "admin123").Click("bttlammoi");
        }
    }

    [Fact]
    public void Members_add_refuse_duplicate_edit_toggle_delete()
    {
        string user = "tv" + Stamp;
        // A guest-type customer (Maquyen 4, empty Username). The member list must not show it.
        Sql("INSERT INTO Khachhang (Tenkhachhang, Email, Username, Maquyen) VALUES ('Khách mua', 'khach" + Stamp + "@example.com', '', 4)");
        try
        {
            Members(user);
        }
        finally
        {
            Sql("DELETE FROM Khachhang WHERE Email = 'khach" + Stamp + "@example.com' OR Username = '" + user + "'");
        }
    }

    static void Members(string user)
    {
        var c = AdminLogin("admin", "admin123");
        c.Get("/Themthanhvien");
        var form = new Dictionary<string, string> { { "txtUsername", user }, { "txtPawword", "matkhau1" }, { "txtrepassword", "matkhau1" },
            { "txtTenkhachhang", "Thành viên thử" }, { "txtEmail", user + "@example.com" }, { "cboQuyen", "3" } };
        c.Click("btnInsert", form);
        Assert.Contains("Thêm thành viên thành công", c.Text);
        // The columns come back tab-separated: the stored password value for "matkhau1", role 3
        // from the form, and status 1.
        Assert.Equal("b562f20efc65e67ee63dfe447727c77a\t3\t1", Sql("SELECT Password, Maquyen, Trangthai FROM Khachhang WHERE Username = '" + user + "'"));
        c.Get("/Themthanhvien");
        // Resubmitting the same username is refused, and exactly one row remains.
        c.Click("btnInsert", form);
        Assert.Contains("Tên đăng nhập đã tồn tại", c.Text);
        Assert.Equal("1", Sql("SELECT COUNT(*) FROM Khachhang WHERE Username = '" + user + "'"));

        c.Get("/Quanlythanhvien");
        Assert.Contains(user, c.Text);
        // The seeded staff member is listed, so the list shows existing members and not only new
        // ones.
        Assert.Contains("nhanvien@dratavio.local", c.Text);
        Assert.DoesNotContain("khach" + Stamp + "@example.com", c.Text);
        // lnkTrangthai flips this member's status from 1 to 0.
        c.Click(RowControl(c, user, "lnkTrangthai"));
        Assert.Contains("Cập nhật tình trạng thành công", c.Text);
        Assert.Equal("0", Sql("SELECT Trangthai FROM Khachhang WHERE Username = '" + user + "'"));

        // Editing changes what the form holds and keeps the fields it does not show.
        Sql("UPDATE Khachhang SET Gioitinh = 'Nữ', Tuoi = 30, Diemthuong = 12 WHERE Username = '" + user + "'");
        // Gender 'Nữ', age 30 and points 12 are written directly. The edit posts only a new name,
        // and the row must still hold those values and the same password.
        c.Click(RowControl(c, user, "lnkSua"));
        // The edit link leads to a URL that carries the member's numeric id in its path.
        Assert.Matches("/[0-9]+/Suathanhvien$", c.Url);
        c.Click("btnInsert", new Dictionary<string, string> { { "txtTenkhachhang", "Đã sửa " + Stamp } });
        Assert.Contains("Cập nhật thành viên thành công", c.Text);
        Assert.Equal("Đã sửa " + Stamp + "\tb562f20efc65e67ee63dfe447727c77a\tNữ\t30\t12", Sql("SELECT Tenkhachhang, Password, Gioitinh, Tuoi, Diemthuong FROM Khachhang WHERE Username = '" + user + "'"));

        c.Get("/Quanlythanhvien");
        // The list is reloaded first so RowControl reads fresh postback names before the delete.
        c.Click(RowControl(c, user, "lnkXoa"));
        Assert.Contains("Xóa thành viên thành công", c.Text);
        Assert.DoesNotContain(user, c.Text);
        Assert.Equal("0", Sql("SELECT COUNT(*) FROM Khachhang WHERE Username = '" + user + "'"));
    }

    [Fact]
    public void Product_comment_is_counted_unread_opening_marks_it_read_delete_removes_it()
    {
        string title = "Binh luan " + Stamp;
        // Counts only top-level comments (ParentID 0) that are not yet viewed (Luotxem 0) and
        // belong to an existing product. The master's counter is compared against this count.
        const string unread = "SELECT COUNT(*) FROM Comment c JOIN Sanpham s ON s.Masanpham = c.Masanpham WHERE c.ParentID = 0 AND c.Luotxem = 0";
        try
        {
            var c = AdminLogin("admin", "admin123");
            // A visitor's comment on product 1, as the product page writes it.
            Sql("INSERT INTO Comment (ParentID, Tieude, Mota, Email, Tenkhachhang, Masanpham, Matintuc, Ngaythang, Luotxem) VALUES (0, '" + title + "', 'Hỏi giá', 'khach@example.com', 'Khách', 1, 0, NOW(), 0)");
            c.Get("/Quanlycomment");
            // The counter is compared with the query and not with a fixed number, because other
            // facts add comments too. It is at least 1 because of the row just inserted.
            Assert.Equal(Sql(unread), Unread(c).ToString());
            Assert.True(Unread(c) >= 1);
            // A row reads as title, content, today's date and a status word, separated by spaces
            // in the page text.
            string row = title + " Hỏi giá " + DateTime.Now.ToString("dd/MM/yyyy") + " ";
            Assert.Contains(row + "Chưa xem", c.Text);

            // Opening the comment goes to the comment anchor and sets Luotxem to 1, which removes
            // it from the unread count.
            c.Click(RowControl(c, title, "lbtxem"));
            Assert.Contains("#comment", c.Url);
            Assert.Equal("1", Sql("SELECT Luotxem FROM Comment WHERE Tieude = '" + title + "'"));
            c.Get("/Quanlycomment");
            Assert.Contains(row + "Đã xem", c.Text);
            Assert.Equal(Sql(unread), Unread(c).ToString());

            c.Click(RowControl(c, title, "lnkXoa"));
            Assert.Contains("Xóa bình luận thành công", c.Text);
            Assert.DoesNotContain(title, c.Text);
            Assert.Equal("0", Sql("SELECT COUNT(*) FROM Comment WHERE Tieude = '" + title + "'"));
        }
        finally
        {
            // Removes the comment in case the delete step was never reached.
            Sql("DELETE FROM Comment WHERE Tieude = '" + title + "'");
        }
    }

    [Fact]
    public void Contact_messages_page_search_toggle_delete_and_reply_by_mail()
    {
        string title = "Lien he " + Stamp;
        try
        {
            // A guest's message from the contact form (dated so that only it matches the search),
            // and 16 newer ones so that the list has a second page.
            Sql("INSERT INTO Khachhang (Tenkhachhang, Email, Username, Maquyen) VALUES ('Khách liên hệ', 'lienhe" + Stamp + "@example.com', '', 4);" +
                "INSERT INTO Lienhe (Makhachhang, Tieude, Noidung, Ngaygui, Trangthai) SELECT LAST_INSERT_ID(), '" + title + "', 'Cần tư vấn', '2018-04-07 10:00:00', 0;" +
                "INSERT INTO Lienhe (Makhachhang, Tieude, Noidung, Ngaygui, Trangthai) SELECT 0, CONCAT('Trang" + Stamp + "-', LPAD(s.seq, 2, '0')), 'x', NOW(), 0 FROM seq_1_to_16 s;");
            // The 16 fillers are newer than the 2018 message and zero-padded 01 to 16. The first
            // page shows -16 but not -01, and link2 shows the reverse.
            var c = AdminLogin("admin", "admin123");
            c.Get("/Quanlyphanhoi");
            Assert.Contains("Trang" + Stamp + "-16", c.Text);
            Assert.DoesNotContain("Trang" + Stamp + "-01", c.Text);
            c.Click("link2");
            Assert.Contains("Trang" + Stamp + "-01", c.Text);
            Assert.DoesNotContain("Trang" + Stamp + "-16", c.Text);

            // The date 07/04/2018 matches only the seeded message, shown with its sender's name
            // from Khachhang.
            c.Click("btnSearch", new Dictionary<string, string> { { "txtSearch", "07/04/2018" } });
            Assert.Contains(title + " Cần tư vấn 07/04/2018 Chưa phản hồi", c.Text);
            Assert.Contains("Khách liên hệ", c.Text);
            Assert.DoesNotContain("Trang" + Stamp, c.Text);

            // A reply mails the guest, with the attached image saved under a new name and shown in the mail, and marks the message as answered, keeping the message.
            c.Click(RowControl(c, title, "gui"));
            // The reply page's URL carries the message id, and the page shows the guest's original
            // content.
            Assert.Matches("/[0-9]+/Guiphanhoi$", c.Url);
            Assert.Contains("Cần tư vấn", c.Text);
            string subject = "Tra loi " + Stamp;
            // Posts multipart form data with the shared test image attached as fileAnh.
            c.Upload("bttsendmail", new Dictionary<string, string> { { "txtpassword", "x" }, { "txttieude", subject }, { "txtnoidung", "<p>Cam on ban</p>" } },
                new Dictionary<string, string> { { "fileAnh", "anh.png" } }, AdminSalesContentTests.Png);
            Assert.Contains("Đã gửi mail phản hồi", c.Text);
            // Among the captured mails, one must carry the subject and the guest's address and
            // embed the upload from images_upload, renamed with a numeric prefix before the
            // original name.
            Assert.Contains(ShoppingTests.DecodedMails(), m => m.Contains(subject) && m.Contains("lienhe" + Stamp + "@example.com")
                && Regex.IsMatch(m, "<img src='" + SiteClient.Root + "/User/images_upload/[0-9]+_anh\\.png'"));
            c.Get("/Quanlyphanhoi");
            c.Click("btnSearch", new Dictionary<string, string> { { "txtSearch", "07/04/2018" } });
            Assert.Contains(title + " Cần tư vấn 07/04/2018 Đã phản hồi", c.Text);
            Assert.Contains("Khách liên hệ", c.Text);

            // Toggling the answered message sets Trangthai back to 0, shown as Chưa phản hồi.
            c.Click(RowControl(c, title, "lnkTrangthai"));
            Assert.Contains(title + " Cần tư vấn 07/04/2018 Chưa phản hồi", c.Text);
            Assert.Equal("0", Sql("SELECT Trangthai FROM Lienhe WHERE Tieude = '" + title + "'"));
            c.Click(RowControl(c, title, "lnkXoa"));
            Assert.Contains("Xóa liên hệ thành công", c.Text);
            Assert.DoesNotContain(title, c.Text);
            Assert.Equal("0", Sql("SELECT COUNT(*) FROM Lienhe WHERE Tieude = '" + title + "'"));
        }
        finally
        {
            // Deletes the seeded message, the 16 fillers and the guest customer whether or not the
            // test reached its own deletes.
            Sql("DELETE FROM Lienhe WHERE Tieude = '" + title + "' OR Tieude LIKE 'Trang" + Stamp + "-%'; DELETE FROM Khachhang WHERE Email = 'lienhe" + Stamp + "@example.com'");
        }
    }

    [Fact]
    public void Online_support_add_edit_toggle_delete()
    {
        string title = "Ho tro " + Stamp;
        try
        {
            Support(title);
        }
        finally
        {
            Sql("DELETE FROM Hotrotructuyen WHERE Tieude = '" + title + "'");
        }
    }

    static void Support(string title)
    {
        var c = AdminLogin("admin", "admin123");
        c.Get("/Quanlyhotrotructuyen");
        // On the list page bttthem opens the add page, and the button with the same name on that
        // page saves the form.
        c.Click("bttthem");
        Assert.EndsWith("/Themhotrotructuyen", c.Url);
        c.Click("bttthem", new Dictionary<string, string> { { "txtTieude", title }, { "txtnichname", "nick" + Stamp }, { "drdloai", "Skype" }, { "txtmota", "Gọi 0909" } });
        Assert.Contains("Lưu hỗ trợ trực tuyến thành công", c.Text);
        // Columns come back tab-separated. A new entry starts with status 1.
        Assert.Equal("nick" + Stamp + "\tSkype\t1", Sql("SELECT Nickname, Loai, Trangthai FROM Hotrotructuyen WHERE Tieude = '" + title + "'"));

        c.Get("/Quanlyhotrotructuyen");
        Assert.Contains(title + " nick" + Stamp + " Skype", c.Text);
        c.Click(RowControl(c, title, "Sua"));
        Assert.Matches("/[0-9]+/Suahotrotructuyen$", c.Url);
        c.Click("bttthem", new Dictionary<string, string> { { "txtnichname", "moi" + Stamp } });
        Assert.Contains("Lưu hỗ trợ trực tuyến thành công", c.Text);
        Assert.Equal("moi" + Stamp + "\tSkype", Sql("SELECT Nickname, Loai FROM Hotrotructuyen WHERE Tieude = '" + title + "'"));
        // A fresh anonymous home page lists the entry. Bold tags are stripped so that the title
        // and nickname read as one run of text.
        Assert.Contains(title + " moi" + Stamp, new SiteClient().Get("/").Replace("<b>", "").Replace("</b>", ""));

        c.Get("/Quanlyhotrotructuyen");
        c.Click(RowControl(c, title, "trangthai"));
        Assert.Contains("Cập nhật dữ liệu thành công", c.Text);
        Assert.Equal("0", Sql("SELECT Trangthai FROM Hotrotructuyen WHERE Tieude = '" + title + "'"));
        // With status 0 the nickname disappears from the home page.
        Assert.DoesNotContain("moi" + Stamp, new SiteClient().Get("/"));
        c.Click(RowControl(c, title, "Xoa"));
        Assert.Contains("Xóa dữ liệu thành công", c.Text);
        Assert.DoesNotContain(title, c.Text);
    }
}
