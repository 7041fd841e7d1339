-- Dratavio seed rows (MariaDB): what a fresh site needs to show its home page, its built-in inner
-- pages and the admin back office. Load after 01_schema.sql:  mysql <database> < 03_seed.sql
-- The public pages read settings and links from ~/User/XML/Thamso.xml and URL.xml, which hold the
-- same rows as the Thamso and URL tables below (admin "Làm mới" rewrites them from the database).

SET NAMES utf8mb4;

-- Master file base names (~/User/User_page/Dratavio.master ...) and the ~/App_Themes folders.
INSERT INTO Masterpage (Mamasterpage, Tenmasterpage) VALUES
(1, 'Dratavio'),
(2, 'Otobes');

INSERT INTO Theme (Matheme, Tieude, Trangthai, Mamasterpage, Anh) VALUES
(1, 'Dratavio', 1, 1, 'theme-dratavio.jpg'),
(2, 'Otobes', 1, 2, 'theme-otobes.jpg');

INSERT INTO Module (Mamodule, Tenmodule, Trangthai) VALUES
(1, 'Tiện ích chung', 1),
(2, 'Menu danh mục', 1),
(3, 'Sản phẩm', 1),
(4, 'Tin tức', 1),
(5, 'Giỏ hàng - đặt hàng', 1),
(6, 'Thành viên', 1),
(7, 'Hình ảnh', 1);

-- Display kinds: the code is the user control the masters load (Getinterface).
INSERT INTO Kieuhienthi (Makieuhienthi, Tenkieuhienthi, Modulehienthi, Trangthai) VALUES
(1, 'Banner đầu trang', 1, 1),
(2, 'Menu ngang', 2, 1),
(3, 'Menu dọc', 2, 1),
(4, 'Hỗ trợ trực tuyến', 1, 1),
(5, 'Tên, mô tả danh mục (quảng cáo)', 1, 1),
(6, 'Thống kê truy cập', 1, 1),
(7, 'Giỏ hàng thu gọn', 5, 1),
(8, 'Ô tìm kiếm', 1, 1),
(9, 'Tin tức có ảnh', 4, 1),
(10, 'Sản phẩm: tên, ảnh, giá', 3, 1),
(11, 'Liên hệ', 1, 1),
(12, 'Tin tức chi tiết', 4, 1),
(13, 'Giỏ hàng', 5, 1),
(14, 'Thông tin khách hàng (đặt hàng)', 5, 1),
(15, 'Danh mục: tên, mô tả (ở giữa)', 2, 1),
(16, 'Bộ sưu tập ảnh', 7, 1),
(17, 'Sản phẩm chi tiết', 3, 1),
(18, 'Tin tức: tiêu đề', 4, 1),
(19, 'Sản phẩm cùng loại', 3, 1),
(20, 'Kết quả tìm kiếm', 3, 1),
(21, 'Sản phẩm mới nhất', 3, 1),
(22, 'Tin cùng loại', 4, 1),
(23, 'Sản phẩm khuyến mãi', 3, 1),
(24, 'Slide ảnh dọc', 7, 1),
(25, 'Slide sản phẩm', 3, 1),
(26, 'Sản phẩm theo danh mục', 3, 1),
(27, 'Menu phụ', 2, 1),
(28, 'Thông tin thành viên', 6, 1),
(29, 'Đăng nhập (trang)', 6, 1),
(30, 'Tin tức trượt', 4, 1),
(31, 'Tags', 4, 1),
(32, 'Slide ảnh giới thiệu', 7, 1),
(33, 'Catalogue', 7, 1),
(34, 'Đăng nhập (hộp bên)', 6, 1),
(35, 'Quên mật khẩu', 6, 1),
(36, 'Đăng ký thành viên', 6, 1),
(37, 'Tin mới', 4, 1),
(38, 'Catalogue ebook', 7, 1);

-- 1 products, 2 news, 4 blocks and menu items, 5 "dynamic": the block takes its category or item
-- from the query string.
INSERT INTO Loaidanhmuc (Maloaidanhmuc, Tenloaidanhmuc, Mota, Trangthai) VALUES
(1, 'Danh mục sản phẩm', 'Danh mục chứa sản phẩm', 1),
(2, 'Danh mục tin tức', 'Danh mục chứa tin tức', 1),
(3, 'Danh mục liên kết', 'Liên kết ngoài', 1),
(4, 'Danh mục chức năng', 'Khối chức năng và mục menu', 1),
(5, 'Danh mục động', 'Lấy danh mục hoặc bài viết theo đường dẫn', 1);

-- Pages. Tenurl is the page name inside the Vitri slot names; Hyperlink is the first segment of
-- the page's links (/<Hyperlink>/<slug>.html). Maurl 1 must be the home page.
INSERT INTO URL (Maurl, Tenurl, Hyperlink) VALUES
(1, 'Trang chủ <*>', 'Trang-chu'),
(2, 'Sản phẩm <*>', 'San-pham'),
(3, 'Sản phẩm chi tiết <*>', 'Chi-tiet-san-pham'),
(4, 'Tin tức <*>', 'Tin-tuc'),
(5, 'Tin tức chi tiết <*>', 'Chi-tiet-tin-tuc'),
(6, 'Tìm kiếm <*>', 'Tim-kiem'),
(7, 'Tags', 'Tags'),
(8, 'Giỏ hàng <*>', 'Gio-hang'),
(9, 'Thông tin khách hàng <*>', 'Thong-tin-khach-hang'),
(10, 'Đăng nhập <*>', 'Dang-nhap'),
(11, 'Đăng ký <*>', 'Dang-ky'),
(12, 'Thông tin thành viên <*>', 'Thanh-vien'),
(13, 'Quên mật khẩu', 'Quen-mat-khau'),
(14, 'Liên hệ <*>', 'Lien-he');

-- Slots: the eight of the home page ("Hình thức hiển thị" = 0: the other pages have only their
-- middle slot and borrow the home page's other seven). Sitemaster 1 = Dratavio, Theme 1.
INSERT INTO Vitri (Mavitri, Sitemaster, Tenvitri, Trangthai, Thutu, Theme) VALUES
(1, '1', 'Header (Trang chủ <*>)', 1, 1, '1'),
(2, '1', 'Menu Ngang (Trang chủ <*>)', 1, 2, '1'),
(3, '1', 'Slide ảnh (Trang chủ <*>)', 1, 3, '1'),
(4, '1', 'Menu dọc (Trang chủ <*>)', 1, 4, '1'),
(5, '1', 'Bên trái (Trang chủ <*>)', 1, 5, '1'),
(6, '1', 'Ở giữa (Trang chủ <*>)', 1, 6, '1'),
(7, '1', 'Bên phải (Trang chủ <*>)', 1, 7, '1'),
(8, '1', 'Footer (Trang chủ <*>)', 1, 8, '1'),
(9, '1', 'Ở giữa (Sản phẩm <*>)', 1, 6, '1'),
(10, '1', 'Ở giữa (Sản phẩm chi tiết <*>)', 1, 6, '1'),
(11, '1', 'Ở giữa (Tin tức <*>)', 1, 6, '1'),
(12, '1', 'Ở giữa (Tin tức chi tiết <*>)', 1, 6, '1'),
(13, '1', 'Ở giữa (Tìm kiếm <*>)', 1, 6, '1'),
(14, '1', 'Ở giữa (Tags)', 1, 6, '1'),
(15, '1', 'Ở giữa (Giỏ hàng <*>)', 1, 6, '1'),
(16, '1', 'Ở giữa (Thông tin khách hàng <*>)', 1, 6, '1'),
(17, '1', 'Ở giữa (Đăng nhập <*>)', 1, 6, '1'),
(18, '1', 'Ở giữa (Đăng ký <*>)', 1, 6, '1'),
(19, '1', 'Ở giữa (Thông tin thành viên <*>)', 1, 6, '1'),
(20, '1', 'Ở giữa (Quên mật khẩu)', 1, 6, '1'),
(25, '1', 'Ở giữa (Liên hệ <*>)', 1, 6, '1');   -- 25: the slot Admin/Addgooglemap opens

-- Categories: product and news trees, the main menu, and one category per page block.
-- URL holds the Tenurl of the page its link opens. 268 (hotline) and 273 (shipping fee) are
-- fixed ids read by the code.
INSERT INTO Danhmuc (Madanhmuc, Tendanhmuc, ParentID, Kyhieu, Mota, Maloaidanhmuc, URL, Thutu, Hinhthuc) VALUES
(1, 'Sản phẩm', 0, 'san-pham', 'Điện thoại, máy tính bảng và phụ kiện chính hãng.', 1, 'Sản phẩm <*>', 1, 1),
(2, 'Điện thoại', 1, 'dien-thoai', 'Điện thoại di động chính hãng.', 1, 'Sản phẩm <*>', 1, 1),
(3, 'Máy tính bảng', 1, 'may-tinh-bang', 'Máy tính bảng các hãng.', 1, 'Sản phẩm <*>', 2, 1),
(4, 'Phụ kiện', 1, 'phu-kien', 'Tai nghe, sạc, ốp lưng.', 1, 'Sản phẩm <*>', 3, 1),
(5, 'Tin tức', 0, 'tin-tuc', 'Tin tức công nghệ và khuyến mãi.', 2, 'Tin tức <*>', 2, 0),
(6, 'Tin công nghệ', 5, 'tin-cong-nghe', '', 2, 'Tin tức <*>', 1, 0),
(7, 'Tin khuyến mãi', 5, 'tin-khuyen-mai', '', 2, 'Tin tức <*>', 2, 0),
(8, 'Menu chính', 0, 'menu-chinh', '', 4, '', 3, 0),
(9, 'Trang chủ', 8, 'trang-chu', '', 4, 'Trang chủ <*>', 1, 0),
(10, 'Giới thiệu', 8, 'gioi-thieu', '<p>Dratavio là cửa hàng điện thoại và máy tính bảng chính hãng, giao hàng toàn quốc.</p>', 4, 'Tin tức chi tiết <*>', 2, 0),
(11, 'Sản phẩm', 8, 'san-pham', '', 4, 'Sản phẩm <*>', 3, 0),
(12, 'Tin tức', 8, 'tin-tuc', '', 4, 'Tin tức <*>', 4, 0),
(13, 'Liên hệ', 8, 'lien-he', '', 4, 'Liên hệ <*>', 5, 0),
(14, 'Banner', 0, 'banner', '<div class="logo"><a href="/">Dratavio</a></div><p class="slogan">Điện thoại chính hãng - giá tốt mỗi ngày</p>', 4, '', 4, 0),
(15, 'Slide ảnh', 0, 'slide-anh', '', 4, '', 5, 0),
(16, 'Hỗ trợ trực tuyến', 0, 'ho-tro-truc-tuyen', '<p>Hotline: 0909 123 456</p><p>Email: hotro@dratavio.local</p>', 4, '', 6, 0),
(17, 'Thống kê truy cập', 0, 'thong-ke-truy-cap', '', 4, '', 7, 0),
(18, 'Tìm kiếm', 0, 'tim-kiem', '', 4, '', 8, 0),
(19, 'Giỏ hàng', 0, 'gio-hang', '', 4, 'Giỏ hàng <*>', 9, 0),
(20, 'Tin mới', 0, 'tin-moi', '', 4, '', 10, 0),
(21, 'Chân trang', 0, 'chan-trang', '<p>Dratavio - 12 Lê Lợi, Quận 1, TP. Hồ Chí Minh - Điện thoại: 028 3822 0000</p>', 4, '', 11, 0),
(22, 'Danh sách sản phẩm', 0, 'danh-sach-san-pham', '', 5, '', 12, 0),
(23, 'Chi tiết sản phẩm', 0, 'chi-tiet-san-pham', '', 5, '', 13, 0),
(24, 'Sản phẩm cùng loại', 0, 'san-pham-cung-loai', '', 4, '', 14, 0),
(25, 'Danh sách tin tức', 0, 'danh-sach-tin-tuc', '', 5, '', 15, 0),
(26, 'Chi tiết tin tức', 0, 'chi-tiet-tin-tuc', '', 5, '', 16, 0),
(27, 'Kết quả tìm kiếm', 0, 'ket-qua-tim-kiem', '', 5, '', 17, 0),
(28, 'Tags', 0, 'tags', '', 4, '', 18, 0),
(29, 'Thông tin đặt hàng', 0, 'thong-tin-dat-hang', '', 4, '', 19, 0),
(30, 'Đăng nhập', 0, 'dang-nhap', '', 4, '', 20, 0),
(31, 'Đăng ký thành viên', 0, 'dang-ky', '', 4, '', 21, 0),
(32, 'Thông tin thành viên', 0, 'thong-tin-thanh-vien', '', 4, '', 22, 0),
(33, 'Quên mật khẩu', 0, 'quen-mat-khau', '', 4, '', 23, 0),
(34, 'Liên hệ', 0, 'thong-tin-lien-he', '<p>Dratavio - 12 Lê Lợi, Quận 1, TP. Hồ Chí Minh</p><p>Điện thoại: 028 3822 0000</p>', 4, '', 24, 0),
(268, 'Hotline', 0, 'hotline', '0909 123 456', 4, '', 25, 0),
(273, 'Phí giao hàng', 0, 'phi-giao-hang', 'Miễn phí giao hàng nội thành cho đơn hàng từ 500.000 VNĐ.', 4, '', 26, 0);

-- Blocks: category Madanhmuc shown at slot Mavitri by control Makieuhienthi, in order Thutu;
-- Sobanghi = number of rows or page size (0 = all).
INSERT INTO Danhmuc_vitri (Madanhmuc_vitri, Madanhmuc, Sobanghi, Mavitri, Makieuhienthi, Thutu, Trangthai) VALUES
(1, 14, 0, 1, 1, 1, 1),      -- Header: banner
(2, 8, 0, 2, 2, 1, 1),       -- Menu Ngang: main menu
(3, 15, 0, 3, 32, 1, 1),     -- Slide ảnh: slide show
(4, 1, 0, 4, 3, 1, 1),       -- Menu dọc: product categories
(5, 18, 0, 5, 8, 1, 1),      -- Bên trái: search box, login box, support, counter
(6, 30, 0, 5, 34, 2, 1),
(7, 16, 0, 5, 4, 3, 1),
(8, 17, 0, 5, 6, 4, 1),
(9, 1, 8, 6, 21, 1, 1),      -- Ở giữa: newest products, phones (paged), news (paged)
(10, 2, 6, 6, 10, 2, 1),
(11, 5, 4, 6, 9, 3, 1),
(12, 19, 0, 7, 7, 1, 1),     -- Bên phải: mini cart, latest news
(13, 20, 10, 7, 37, 2, 1),
(14, 21, 0, 8, 5, 1, 1),     -- Footer
(15, 22, 9, 9, 10, 1, 1),    -- product category page
(16, 23, 0, 10, 17, 1, 1),   -- product page and related products
(17, 24, 4, 10, 19, 2, 1),
(18, 25, 5, 11, 9, 1, 1),    -- news category page
(19, 26, 0, 12, 12, 1, 1),   -- news item and related news
(20, 5, 5, 12, 22, 2, 1),
(21, 27, 20, 13, 20, 1, 1),  -- search results
(22, 28, 10, 14, 31, 1, 1),  -- tags
(23, 19, 0, 15, 13, 1, 1),   -- cart
(24, 29, 0, 16, 14, 1, 1),   -- checkout
(25, 30, 0, 17, 29, 1, 1),   -- login
(26, 31, 0, 18, 36, 1, 1),   -- register
(27, 32, 0, 19, 28, 1, 1),   -- member profile
(28, 33, 0, 20, 35, 1, 1),   -- forgotten password
(29, 34, 0, 25, 11, 1, 1);   -- contact

-- Settings. Thutu is the field number on Admin/Quanlythamsohethong (Label1..Label37); the names the
-- code never looks up (11, 13, 16-19, 23, 24, 28) are the labels that page must show.
INSERT INTO Thamso (Mathamso, Tenthamso, Noidung, Thutu, Hienthinoidung) VALUES
(1, 'Hình thức hiển thị', '0', 1, 1),
(2, 'Chủ đề website', 'Dratavio - Điện thoại, máy tính bảng và tin công nghệ', 2, 1),
(3, 'Mô tả website', 'Dratavio bán điện thoại, máy tính bảng, phụ kiện chính hãng và cập nhật tin tức công nghệ.', 3, 1),
(4, 'Kiểu tiền', '1', 4, 1),
(5, 'Email hệ thống', 'webmaster@dratavio.local', 5, 1),
(6, 'Mật khẩu email', '', 6, 1),
(7, 'Nội dung mail tự động', '<p>Xin chào,</p><p>Mật khẩu mới của bạn là: aaaaaa</p><p>Vui lòng đăng nhập và đổi mật khẩu.</p>', 7, 1),
(8, 'Giá cũ / giá mới', '1', 8, 1),
(9, 'Hết hàng / còn hàng', '1', 9, 1),
(10, 'Hiển thị khi giá bằng 0', 'Liên hệ', 10, 1),
(11, 'Sản phẩm hot', '0', 11, 1),
(12, 'Hiển thị mô tả sản phẩm', '1', 12, 1),
(13, 'Ảnh sản phẩm', '1', 13, 1),
(14, 'Hiển thị tooltip', '0', 14, 1),
(15, 'Hiển thị lightbox', '0', 15, 1),
(16, 'Thuế', '0', 16, 1),
(17, 'Cước vận chuyển', '0', 17, 1),
(18, 'Số lượng hàng', '1', 18, 1),
(19, 'Khuyến mãi', '1', 19, 1),
(20, 'Chức năng bình luận', '1', 20, 1),
(21, 'Domain name', 'http://127.0.0.1:8080', 21, 1),
(22, 'Hiển thị loại thuộc tính tab', '1', 22, 1),
(23, 'Thuộc tính ảnh', '0', 23, 1),
(24, 'Thuộc tính thông số', '1', 24, 1),
(25, 'Ảnh đóng dấu', '', 25, 1),
(26, 'Key google', '', 26, 1),
(27, 'Chức năng đăng ký đăng nhập', '1', 27, 1),
(28, 'Ngày đăng tin', '1', 28, 1),
(29, 'Tags nổi bật', 'điện thoại,máy tính bảng,khuyến mãi', 29, 1),
(30, 'Keyword website', 'điện thoại, máy tính bảng, phụ kiện, tin công nghệ', 30, 1),
(31, 'Số cấp menu ngang', '2', 31, 1),
(32, 'Số cấp menu dọc', '2', 32, 1),
(33, 'Masterpage mặc định', '1', 33, 1),
(34, 'Theme mặc định', '1', 34, 1),
(35, 'Dòng chữ đóng dấu', '', 35, 1),
(36, 'SMTP', '127.0.0.1', 36, 1),
(37, 'Yahoo hỗ trợ trực tuyến', '1', 37, 1);

-- Roles. Phanquyen lists the admin menu panels the role sees. 3 = self-registered members,
-- 4 = the buyer/recipient/contact rows written by checkout and the contact form.
INSERT INTO Quyen (Maquyen, Tenquyen, Phanquyen) VALUES
(1, 'Admin', ',1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,'),
(2, 'Moder', ',1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,'),
(3, 'User', ','),
(4, 'Anonymous', ',');

-- Back-office accounts. Password = lower-case MD5 hex of the plain text:
-- admin / admin123, nhanvien / nhanvien123.
INSERT INTO Khachhang (Makhachhang, Tenkhachhang, Diachi, Dienthoai, Email, Trangthai, Gioitinh, Tuoi,
    Username, Password, Maquyen) VALUES
(1, 'Quản trị viên', '12 Lê Lợi, Quận 1, TP. Hồ Chí Minh', '0909123456', 'admin@dratavio.local', 1, '1', 30,
    'admin', '0192023a7bbd73250516f069df18b500', 1),
(2, 'Nhân viên bán hàng', '12 Lê Lợi, Quận 1, TP. Hồ Chí Minh', '0909123457', 'nhanvien@dratavio.local', 1, '0', 25,
    'nhanvien', 'f5fce1662295e09e104dc99a27978510', 2);

-- Currencies: 1 VND and 2 USD are hard-coded by the cart controls.
INSERT INTO Kieutien (Makieutien, Tenkieutien, Tigia, Trangthai) VALUES
(1, 'VNĐ', 1, 1),
(2, 'USD', 23000, 1);

-- Products. Danhmuc lists the category ids wrapped in commas; Gia 0 shows the "price 0" text.
-- "@@@" is the placeholder that owns the attribute templates (hidden, no category).
INSERT INTO Sanpham (Masanpham, Tensanpham, Kyhieu, Danhmuc, Mota, Chitiet, Anh, Thutu, Gia, Giacu, Trangthai,
    Makieutien, Tukhoa, Soluong, Khuyenmai) VALUES
(1, 'Điện thoại Lumia 520', 'dien-thoai-lumia-520', ',1,2,', '<p>Màn hình 4 inch, camera 5 MP.</p>',
    '<p>Lumia 520 chạy Windows Phone 8, màn hình cảm ứng 4 inch, pin 1430 mAh.</p>', 'lumia-520.jpg',
    1, 2490000, 2990000, 1, 1, 'lumia, điện thoại', 20, 'Tặng ốp lưng'),
(2, 'Điện thoại Galaxy S4', 'dien-thoai-galaxy-s4', ',1,2,', '<p>Màn hình Full HD 5 inch.</p>',
    '<p>Galaxy S4 có màn hình Super AMOLED 5 inch, camera 13 MP, chip 4 nhân.</p>', 'galaxy-s4.jpg',
    2, 10990000, 0, 1, 1, 'galaxy, samsung, điện thoại', 15, ''),
(3, 'Điện thoại iPhone 5s', 'dien-thoai-iphone-5s', ',1,2,', '<p>Cảm biến vân tay Touch ID.</p>',
    '<p>iPhone 5s dùng chip A7 64-bit, cảm biến vân tay Touch ID, camera 8 MP.</p>', 'iphone-5s.jpg',
    3, 15990000, 16990000, 1, 1, 'iphone, apple, điện thoại', 10, 'Giảm 1.000.000 VNĐ'),
(4, 'Điện thoại Nokia 105', 'dien-thoai-nokia-105', ',1,2,', '<p>Pin dùng đến 35 ngày.</p>',
    '<p>Nokia 105 nhỏ gọn, bền, pin chờ đến 35 ngày.</p>', 'nokia-105.jpg',
    4, 390000, 0, 1, 1, 'nokia, điện thoại', 0, ''),
(5, 'Máy tính bảng iPad Air', 'may-tinh-bang-ipad-air', ',1,3,', '<p>Mỏng 7,5 mm, nặng 469 g.</p>',
    '<p>iPad Air màn hình Retina 9,7 inch, chip A7, pin 10 giờ.</p>', 'ipad-air.jpg',
    5, 12990000, 0, 1, 1, 'ipad, apple, máy tính bảng', 8, ''),
(6, 'Máy tính bảng Galaxy Tab 3', 'may-tinh-bang-galaxy-tab-3', ',1,3,', '<p>Màn hình 7 inch, có nghe gọi.</p>',
    '<p>Galaxy Tab 3 màn hình 7 inch, hỗ trợ 3G và nghe gọi.</p>', 'galaxy-tab-3.jpg',
    6, 5990000, 6490000, 1, 1, 'galaxy tab, samsung, máy tính bảng', 12, 'Tặng bao da'),
(7, 'Tai nghe Bluetooth', 'tai-nghe-bluetooth', ',1,4,', '<p>Kết nối không dây, nghe nhạc 8 giờ.</p>',
    '<p>Tai nghe Bluetooth 4.0, pin nghe nhạc 8 giờ, có micro đàm thoại.</p>', 'tai-nghe-bluetooth.jpg',
    7, 450000, 0, 1, 1, 'tai nghe, phụ kiện', 30, ''),
(8, 'Sạc dự phòng 10000 mAh', 'sac-du-phong-10000mah', ',1,4,', '<p>Dung lượng 10000 mAh, 2 cổng USB.</p>',
    '<p>Sạc dự phòng 10000 mAh, sạc được 2 thiết bị cùng lúc.</p>', 'sac-du-phong.jpg',
    8, 0, 0, 1, 1, 'sạc dự phòng, phụ kiện', 25, ''),
(9, '@@@', '', '', '', '', '', 100, 0, 0, 0, 1, '', 0, '');

-- Attribute types 1..4 (1 = rich-text tabs on the product page, 2 = images, 3 and 4 = text).
INSERT INTO Loaithuoctinh (Maloaithuoctinh, Tenloaithuoctinh, Thutu, Trangthai) VALUES
(1, 'Thông tin chi tiết', 1, 1),
(2, 'Hình ảnh', 2, 1),
(3, 'Tính năng', 3, 1),
(4, 'Bảo hành', 4, 1);

-- Templates (owned by "@@@", empty Noidung) and the attributes of some products.
INSERT INTO Thuoctinhsanpham (Mathuoctinhsanpham, Masanpham, Maloaithuoctinh, Noidung, Trangthai, Anh, Tenthuoctinh) VALUES
(1, 9, 1, '', 1, '', 'Thông số kỹ thuật'),
(2, 9, 1, '', 1, '', 'Đánh giá'),
(3, 9, 4, '', 1, '', 'Bảo hành'),
(4, 1, 1, '<ul><li>Màn hình: 4 inch</li><li>Camera: 5 MP</li><li>Pin: 1430 mAh</li></ul>', 1, '', 'Thông số kỹ thuật'),
(5, 1, 4, '12 tháng chính hãng', 1, '', 'Bảo hành'),
(6, 2, 1, '<ul><li>Màn hình: 5 inch Full HD</li><li>Camera: 13 MP</li><li>Pin: 2600 mAh</li></ul>', 1, '', 'Thông số kỹ thuật'),
(7, 3, 1, '<ul><li>Màn hình: 4 inch Retina</li><li>Chip: A7</li><li>Camera: 8 MP</li></ul>', 1, '', 'Thông số kỹ thuật'),
(8, 3, 1, '<p>Thiết kế nhôm nguyên khối, hoàn thiện tốt.</p>', 1, '', 'Đánh giá'),
(9, 5, 1, '<ul><li>Màn hình: 9,7 inch Retina</li><li>Chip: A7</li><li>Pin: 10 giờ</li></ul>', 1, '', 'Thông số kỹ thuật');

-- News: Danhmuc lists news category ids, Tag is comma-separated.
INSERT INTO Tintuc (Matintuc, Danhmuc, Tieude, Kyhieu, Anh, Chitiet, Ngaydangtin, Tacgia, Nguon, Trangthai, Tukhoa,
    Mota, Gioithieu, Tag, Luotxem) VALUES
(1, ',5,6,', 'Ra mắt điện thoại thế hệ mới', 'ra-mat-dien-thoai-the-he-moi', 'tin-dien-thoai.jpg',
    '<p>Các hãng đồng loạt ra mắt điện thoại màn hình lớn, camera tốt hơn và pin lâu hơn.</p>',
    '2024-05-02 08:00:00', 'Ban biên tập', 'Dratavio', 1, 'điện thoại mới',
    '<p>Điện thoại thế hệ mới có màn hình lớn và pin lâu hơn.</p>', 'Điện thoại thế hệ mới', 'điện thoại,công nghệ', 0),
(2, ',5,6,', 'Máy tính bảng giá rẻ lên ngôi', 'may-tinh-bang-gia-re-len-ngoi', 'tin-may-tinh-bang.jpg',
    '<p>Máy tính bảng dưới 5 triệu đồng bán chạy nhất trong quý.</p>',
    '2024-05-05 09:30:00', 'Ban biên tập', 'Dratavio', 1, 'máy tính bảng giá rẻ',
    '<p>Máy tính bảng giá rẻ bán chạy nhất quý.</p>', 'Máy tính bảng giá rẻ', 'máy tính bảng,công nghệ', 0),
(3, ',5,7,', 'Khuyến mãi tháng 5: giảm đến 20%', 'khuyen-mai-thang-5', 'tin-khuyen-mai.jpg',
    '<p>Giảm đến 20% cho điện thoại và phụ kiện trong tháng 5.</p>',
    '2024-05-08 10:00:00', 'Phòng kinh doanh', 'Dratavio', 1, 'khuyến mãi',
    '<p>Giảm giá đến 20% cho điện thoại và phụ kiện.</p>', 'Khuyến mãi tháng 5', 'khuyến mãi,điện thoại', 0),
(4, ',5,6,', 'Mẹo tiết kiệm pin cho điện thoại', 'meo-tiet-kiem-pin', 'tin-meo-pin.jpg',
    '<p>Giảm độ sáng màn hình và tắt kết nối không dùng để pin dùng lâu hơn.</p>',
    '2024-05-10 14:00:00', 'Ban biên tập', 'Dratavio', 1, 'tiết kiệm pin',
    '<p>Vài mẹo đơn giản giúp pin dùng lâu hơn.</p>', 'Mẹo tiết kiệm pin', 'điện thoại,mẹo hay', 0);

-- Payment kinds and methods; checkout always records method 1 and shipping option 1.
INSERT INTO Loaihinhthucthanhtoan (Maloaihinhthucthanhtoan, Tenloaihinhthucthanhtoan, Trangthai) VALUES
(1, 'Thanh toán trực tiếp', 1),
(2, 'Chuyển khoản', 1);

INSERT INTO Hinhthucthanhtoan (Mahinhthucthanhtoan, Maloaihinhthucthanhtoan, Tenhinhthucthanhtoan, Thutu, Trangthai, Mota) VALUES
(1, 1, 'Thanh toán khi nhận hàng', 1, 1, '<b>Thanh toán khi nhận hàng</b> - trả tiền mặt cho nhân viên giao hàng.'),
(2, 2, 'Chuyển khoản ngân hàng', 2, 1, '<b>Chuyển khoản</b> - Ngân hàng ACB, số tài khoản 123456789, chủ tài khoản Dratavio.');

INSERT INTO Vanchuyen (Mavanchuyen, Tenvanchuyen, Sotien, Trangthai, Thutu, Ghichu) VALUES
(1, 'Giao hàng tiêu chuẩn', 30000, 1, 1, 'Giao trong 2 - 3 ngày.'),
(2, 'Giao hàng nhanh', 50000, 1, 1, 'Giao trong 24 giờ.'),
(3, 'Nhận tại cửa hàng', 0, 1, 1, 'Nhận hàng tại 12 Lê Lợi, Quận 1.');

INSERT INTO Hotrotructuyen (Mahotro, Tieude, Nickname, Loai, Mota, Trangthai) VALUES
(1, 'Tư vấn bán hàng', 'dratavio.banhang', 'Yahoo', 'Hotline: 0909 123 456', 1),
(2, 'Hỗ trợ kỹ thuật', 'dratavio.kythuat', 'Skype', 'Hotline: 0909 123 457', 1);

-- Gallery of the home slide show (category 15): the gallery row, then its images.
INSERT INTO BosuutapAnh (Masuutap, Tensuutap, ParentID, Mavitri, Danhmuc, Anh, Mota, URL, Chieucao, Chieurong, Thutu, Trangthai) VALUES
(1, 'Slide trang chủ', 0, 3, 15, '', 'Ảnh slide trang chủ', '', 300, 960, 1, 1),
(2, 'Điện thoại chính hãng', 1, 3, 15, 'slide-1.jpg', 'Điện thoại chính hãng, giá tốt', '/San-pham/dien-thoai.html', 300, 960, 1, 1),
(3, 'Máy tính bảng', 1, 3, 15, 'slide-2.jpg', 'Máy tính bảng cho mọi nhu cầu', '/San-pham/may-tinh-bang.html', 300, 960, 2, 1),
(4, 'Khuyến mãi tháng 5', 1, 3, 15, 'slide-3.jpg', 'Giảm đến 20%', '/Chi-tiet-tin-tuc/khuyen-mai-thang-5.html', 300, 960, 3, 1);

-- Visitor browsing (issue 5): more products and news so the category pages have a second page,
-- and the other kinds of block on the home page (promotions, products with sub-categories,
-- product and image sliders, gallery, catalogue, news scroller) and the sub-menu with the
-- breadcrumb on the product category page.
INSERT INTO Danhmuc (Madanhmuc, Tendanhmuc, ParentID, Kyhieu, Mota, Maloaidanhmuc, URL, Thutu, Hinhthuc) VALUES
(40, 'Sản phẩm khuyến mãi', 0, 'san-pham-khuyen-mai', '', 4, '', 27, 0),
(41, 'Bộ sưu tập ảnh', 0, 'bo-suu-tap-anh', '', 4, '', 28, 0),
(42, 'Catalogue sản phẩm', 0, 'catalogue-san-pham', '<p>Catalogue các dòng sản phẩm.</p>', 4, '', 29, 0),
(43, 'Menu phụ', 0, 'menu-phu', '', 4, '', 30, 0);

INSERT INTO Sanpham (Masanpham, Tensanpham, Kyhieu, Danhmuc, Mota, Chitiet, Anh, Thutu, Gia, Giacu, Trangthai,
    Makieutien, Tukhoa, Soluong, Khuyenmai) VALUES
(20, 'Điện thoại Xperia Z1', 'dien-thoai-xperia-z1', ',1,2,40,', '<p>Chống nước, camera 20,7 MP.</p>',
    '<p>Xperia Z1 chống nước, màn hình 5 inch Full HD, camera 20,7 MP.</p>', 'no_image.gif',
    9, 8990000, 9990000, 1, 1, 'xperia, sony, điện thoại', 7, 'Tặng thẻ nhớ 16 GB'),
(21, 'Điện thoại HTC One', 'dien-thoai-htc-one', ',1,2,', '<p>Vỏ nhôm, loa kép BoomSound.</p>',
    '<p>HTC One vỏ nhôm nguyên khối, loa kép BoomSound, camera UltraPixel.</p>', 'no_image.gif',
    10, 7490000, 0, 1, 1, 'htc, điện thoại', 0, ''),
(22, 'Máy tính bảng Nexus 7', 'may-tinh-bang-nexus-7', ',1,3,40,', '<p>Màn hình 7 inch Full HD.</p>',
    '<p>Nexus 7 màn hình 7 inch Full HD, chạy Android thuần.</p>', 'no_image.gif',
    11, 4990000, 5490000, 1, 1, 'nexus, google, máy tính bảng', 9, ''),
(23, 'Ốp lưng silicon', 'op-lung-silicon', ',1,4,', '<p>Ốp dẻo, chống trầy.</p>',
    '<p>Ốp lưng silicon dẻo cho nhiều dòng điện thoại.</p>', 'no_image.gif',
    12, 90000, 0, 1, 1, 'ốp lưng, phụ kiện', 50, '');

INSERT INTO Thuoctinhsanpham (Mathuoctinhsanpham, Masanpham, Maloaithuoctinh, Noidung, Trangthai, Anh, Tenthuoctinh) VALUES
(20, 20, 1, '<ul><li>Màn hình: 5 inch Full HD</li><li>Camera: 20,7 MP</li><li>Chống nước IP58</li></ul>', 1, '', 'Thông số kỹ thuật');

INSERT INTO Tintuc (Matintuc, Danhmuc, Tieude, Kyhieu, Anh, Chitiet, Ngaydangtin, Tacgia, Nguon, Trangthai, Tukhoa,
    Mota, Gioithieu, Tag, Luotxem) VALUES
(20, ',5,6,', 'Đánh giá nhanh Xperia Z1', 'danh-gia-nhanh-xperia-z1', 'tin-dien-thoai.jpg',
    '<p>Xperia Z1 chống nước tốt, camera chụp đẹp trong điều kiện đủ sáng.</p>',
    '2024-04-20 09:00:00', 'Ban biên tập', 'Dratavio', 1, 'xperia z1',
    '<p>Cảm nhận nhanh về Xperia Z1.</p>', 'Đánh giá Xperia Z1', 'điện thoại,đánh giá', 0),
(21, ',5,6,', 'Năm mẹo chụp ảnh đẹp bằng điện thoại', 'meo-chup-anh-dien-thoai', 'tin-meo-pin.jpg',
    '<p>Lau ống kính, chạm để lấy nét và tránh dùng zoom số.</p>',
    '2024-04-15 15:00:00', 'Ban biên tập', 'Dratavio', 1, 'chụp ảnh',
    '<p>Vài mẹo chụp ảnh đẹp hơn bằng điện thoại.</p>', 'Mẹo chụp ảnh', 'điện thoại,mẹo hay', 0),
(22, ',5,7,', 'Ưu đãi phụ kiện cuối tuần', 'uu-dai-phu-kien-cuoi-tuan', 'tin-khuyen-mai.jpg',
    '<p>Giảm 10% cho tai nghe, sạc dự phòng và ốp lưng vào thứ bảy, chủ nhật.</p>',
    '2024-04-10 08:00:00', 'Phòng kinh doanh', 'Dratavio', 1, 'ưu đãi phụ kiện',
    '<p>Giảm 10% phụ kiện vào cuối tuần.</p>', 'Ưu đãi phụ kiện', 'khuyến mãi,phụ kiện', 0);

INSERT INTO BosuutapAnh (Masuutap, Tensuutap, ParentID, Mavitri, Danhmuc, Anh, Mota, URL, Chieucao, Chieurong, Thutu, Trangthai) VALUES
(30, 'Bộ sưu tập điện thoại', 0, 6, 41, '', 'Ảnh sản phẩm', '', 150, 200, 1, 1),
(31, 'Galaxy S4', 30, 6, 41, 'galaxy-s4.jpg', '', '/Chi-tiet-san-pham/dien-thoai-galaxy-s4.html', 150, 200, 1, 1),
(32, 'iPad Air', 30, 6, 41, 'ipad-air.jpg', '', '/Chi-tiet-san-pham/may-tinh-bang-ipad-air.html', 150, 200, 2, 1),
(33, 'Tai nghe Bluetooth', 30, 6, 41, 'tai-nghe-bluetooth.jpg', '', '/Chi-tiet-san-pham/tai-nghe-bluetooth.html', 150, 200, 3, 1),
(34, 'Catalogue', 0, 6, 42, '', 'Catalogue sản phẩm', '', 150, 200, 1, 1),
(35, 'Catalogue điện thoại', 34, 6, 42, 'lumia-520.jpg', '', '', 150, 200, 1, 1),
(36, 'Catalogue phụ kiện', 34, 6, 42, 'sac-du-phong.jpg', '', '', 150, 200, 2, 1);

INSERT INTO Danhmuc_vitri (Madanhmuc_vitri, Madanhmuc, Sobanghi, Mavitri, Makieuhienthi, Thutu, Trangthai) VALUES
(40, 43, 0, 9, 27, 0, 1),    -- product category page: sub-menu and breadcrumb above the list
(41, 40, 4, 6, 23, 4, 1),    -- Ở giữa (home): promotions, products with sub-categories, product slider,
(42, 1, 4, 6, 26, 5, 1),     -- image slider, gallery, catalogue, news scroller
(43, 3, 5, 6, 25, 6, 1),
(44, 15, 0, 6, 24, 7, 1),
(45, 41, 0, 6, 16, 8, 1),
(46, 42, 0, 6, 33, 9, 1),
(47, 5, 5, 6, 30, 10, 1);
