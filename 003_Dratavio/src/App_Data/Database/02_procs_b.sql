-- Dratavio stored procedures, part B (MariaDB): Hoadon, Chitiethoadon, Comment, Hinhthucthanhtoan,
-- Loaihinhthucthanhtoan, Hotrotructuyen, Kieutien, Lienhe, Loaithuoctinh, Thuoctinhsanpham, Thongke,
-- Vanchuyen, Tintuc, BosuutapAnh, Quanhuyen, Thanhpho.
-- Parameters are exactly those the BLL (...topic classes) sends. Columns are always qualified with a
-- table alias, because an unqualified name that equals a parameter name means the parameter.
-- Load after 01_schema.sql:  mysql <database> < 02_procs_b.sql

DELIMITER $$

-- ---------------------------------------------------------------------------------------------
-- Hoadon
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Hoadon$$
CREATE PROCEDURE sp_select_Lang_vi_Hoadon()
BEGIN
    SELECT h.Mahoadon, h.Makhachhang, h.Manguoinhan, h.Tongtrigia, h.Ngaydat, h.Mavanchuyen,
           h.Mahinhthucthanhtoan, h.Trangthai
    FROM Hoadon h
    ORDER BY h.Mahoadon DESC;
END$$

-- 1 by id, 2 by order date, 3 by status, 4 takings today, 5 takings this year, 6 number of orders,
-- 7 number of distinct buyers, 8 number of unpaid orders, 9 by buyer.
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Hoadon_dieukien$$
CREATE PROCEDURE sp_select_Lang_vi_Hoadon_dieukien(
    IN Dieukien INT, IN Mahoadon INT, IN Makhachhang INT, IN Manguoinhan INT, IN Tongtrigia DOUBLE,
    IN Ngaydat DATETIME, IN Mavanchuyen INT, IN Trangthai INT, IN Mahinhthucthanhtoan INT)
BEGIN
    IF Dieukien = 1 THEN
        SELECT h.Mahoadon, h.Makhachhang, h.Manguoinhan, h.Tongtrigia, h.Ngaydat, h.Mavanchuyen,
               h.Mahinhthucthanhtoan, h.Trangthai
        FROM Hoadon h WHERE h.Mahoadon = Mahoadon;
    ELSEIF Dieukien = 2 THEN
        SELECT h.Mahoadon, h.Makhachhang, h.Manguoinhan, h.Tongtrigia, h.Ngaydat, h.Mavanchuyen,
               h.Mahinhthucthanhtoan, h.Trangthai
        FROM Hoadon h WHERE DATE(h.Ngaydat) = DATE(Ngaydat)
        ORDER BY h.Ngaydat DESC, h.Mahoadon DESC;
    ELSEIF Dieukien = 3 THEN
        SELECT h.Mahoadon, h.Makhachhang, h.Manguoinhan, h.Tongtrigia, h.Ngaydat, h.Mavanchuyen,
               h.Mahinhthucthanhtoan, h.Trangthai
        FROM Hoadon h WHERE h.Trangthai = Trangthai
        ORDER BY h.Ngaydat DESC, h.Mahoadon DESC;
    ELSEIF Dieukien = 4 THEN
        SELECT COALESCE(SUM(h.Tongtrigia), 0) FROM Hoadon h WHERE DATE(h.Ngaydat) = CURDATE();
    ELSEIF Dieukien = 5 THEN
        SELECT COALESCE(SUM(h.Tongtrigia), 0) FROM Hoadon h WHERE YEAR(h.Ngaydat) = YEAR(CURDATE());
    ELSEIF Dieukien = 6 THEN
        SELECT COUNT(*) FROM Hoadon h;
    ELSEIF Dieukien = 7 THEN
        SELECT COUNT(DISTINCT h.Makhachhang) FROM Hoadon h;
    ELSEIF Dieukien = 8 THEN
        SELECT COUNT(*) FROM Hoadon h WHERE h.Trangthai = 0;
    ELSEIF Dieukien = 9 THEN
        SELECT h.Mahoadon, h.Makhachhang, h.Manguoinhan, h.Tongtrigia, h.Ngaydat, h.Mavanchuyen,
               h.Mahinhthucthanhtoan, h.Trangthai
        FROM Hoadon h WHERE h.Makhachhang = Makhachhang
        ORDER BY h.Ngaydat DESC, h.Mahoadon DESC;
    END IF;
END$$

-- RetValue = the new Mahoadon (checkout stores it in the order lines).
DROP PROCEDURE IF EXISTS sp_insert_Lang_vi_Hoadon$$
CREATE PROCEDURE sp_insert_Lang_vi_Hoadon(
    OUT RetValue INT, IN Mahoadon INT, IN Makhachhang INT, IN Manguoinhan INT, IN Tongtrigia DOUBLE,
    IN Ngaydat DATETIME, IN Mavanchuyen INT, IN Trangthai INT, IN Mahinhthucthanhtoan INT)
BEGIN
    INSERT INTO Hoadon (Makhachhang, Manguoinhan, Tongtrigia, Ngaydat, Mavanchuyen, Trangthai, Mahinhthucthanhtoan)
    VALUES (Makhachhang, Manguoinhan, Tongtrigia, Ngaydat, Mavanchuyen, Trangthai, Mahinhthucthanhtoan);
    SET RetValue = LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS sp_update_Lang_vi_Hoadon$$
CREATE PROCEDURE sp_update_Lang_vi_Hoadon(
    IN Mahoadon INT, IN Makhachhang INT, IN Manguoinhan INT, IN Tongtrigia DOUBLE,
    IN Ngaydat DATETIME, IN Mavanchuyen INT, IN Trangthai INT, IN Mahinhthucthanhtoan INT)
BEGIN
    UPDATE Hoadon h
    SET h.Makhachhang = Makhachhang, h.Manguoinhan = Manguoinhan, h.Tongtrigia = Tongtrigia,
        h.Ngaydat = Ngaydat, h.Mavanchuyen = Mavanchuyen, h.Trangthai = Trangthai,
        h.Mahinhthucthanhtoan = Mahinhthucthanhtoan
    WHERE h.Mahoadon = Mahoadon;
END$$

-- The order lines go with the order.
DROP PROCEDURE IF EXISTS sp_delete_Lang_vi_Hoadon$$
CREATE PROCEDURE sp_delete_Lang_vi_Hoadon(IN Mahoadon INT)
BEGIN
    DELETE c FROM Chitiethoadon c WHERE c.Mahoadon = Mahoadon;
    DELETE h FROM Hoadon h WHERE h.Mahoadon = Mahoadon;
END$$

-- ---------------------------------------------------------------------------------------------
-- Chitiethoadon
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Chitiethoadon$$
CREATE PROCEDURE sp_select_Lang_vi_Chitiethoadon()
BEGIN
    SELECT c.Mahoadon, c.Masanpham, c.Soluong, c.Giaquidoi, c.Thanhtien, c.Thuoctinhsanpham
    FROM Chitiethoadon c
    ORDER BY c.Mahoadon;
END$$

-- 1 lines of an order.
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Chitiethoadon_dieukien$$
CREATE PROCEDURE sp_select_Lang_vi_Chitiethoadon_dieukien(
    IN Dieukien INT, IN Mahoadon INT, IN Masanpham INT, IN Soluong INT, IN Giaquidoi DOUBLE,
    IN Thanhtien DOUBLE, IN Thuoctinhsanpham INT)
BEGIN
    IF Dieukien = 1 THEN
        SELECT c.Mahoadon, c.Masanpham, c.Soluong, c.Giaquidoi, c.Thanhtien, c.Thuoctinhsanpham
        FROM Chitiethoadon c WHERE c.Mahoadon = Mahoadon;
    END IF;
END$$

DROP PROCEDURE IF EXISTS sp_insert_Lang_vi_Chitiethoadon$$
CREATE PROCEDURE sp_insert_Lang_vi_Chitiethoadon(
    OUT RetValue INT, IN Mahoadon INT, IN Masanpham INT, IN Soluong INT, IN Giaquidoi DOUBLE,
    IN Thanhtien DOUBLE, IN Thuoctinhsanpham INT)
BEGIN
    INSERT INTO Chitiethoadon (Mahoadon, Masanpham, Soluong, Giaquidoi, Thanhtien, Thuoctinhsanpham)
    VALUES (Mahoadon, Masanpham, Soluong, Giaquidoi, Thanhtien, Thuoctinhsanpham);
    SET RetValue = ROW_COUNT();
END$$

-- ---------------------------------------------------------------------------------------------
-- Comment (the mapper reads the column "tenkhachhang" in lower case)
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Comment$$
CREATE PROCEDURE sp_select_Lang_vi_Comment()
BEGIN
    SELECT c.Macomment, c.ParentID, c.Dienthoai, c.Tieude, c.Mota, c.Email, c.Tenkhachhang AS tenkhachhang,
           c.Masanpham, c.Matintuc, c.Ngaythang, c.Luotxem
    FROM Comment c
    ORDER BY c.Macomment;
END$$

-- 1 comments of a product under one parent (0 = top level), oldest first; 2 the same newest first;
-- 3 number of unseen top-level product comments (the set that Quanlycomment lists and marks seen);
-- 4 top-level comments of existing products, newest first; 5 by id.
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Comment_dieukien$$
CREATE PROCEDURE sp_select_Lang_vi_Comment_dieukien(
    IN Dieukien INT, IN Macomment INT, IN ParentID INT, IN Dienthoai VARCHAR(255), IN Tieude VARCHAR(1000),
    IN Mota LONGTEXT, IN Email VARCHAR(255), IN Tenkhachhang VARCHAR(255), IN Masanpham INT,
    IN Matintuc INT, IN Ngaythang DATETIME, IN Luotxem INT)
BEGIN
    IF Dieukien = 1 THEN
        SELECT c.Macomment, c.ParentID, c.Dienthoai, c.Tieude, c.Mota, c.Email, c.Tenkhachhang AS tenkhachhang,
               c.Masanpham, c.Matintuc, c.Ngaythang, c.Luotxem
        FROM Comment c WHERE c.Masanpham = Masanpham AND c.ParentID = ParentID
        ORDER BY c.Macomment;
    ELSEIF Dieukien = 2 THEN
        SELECT c.Macomment, c.ParentID, c.Dienthoai, c.Tieude, c.Mota, c.Email, c.Tenkhachhang AS tenkhachhang,
               c.Masanpham, c.Matintuc, c.Ngaythang, c.Luotxem
        FROM Comment c WHERE c.Masanpham = Masanpham AND c.ParentID = ParentID
        ORDER BY c.Ngaythang DESC, c.Macomment DESC;
    ELSEIF Dieukien = 3 THEN
        SELECT COUNT(*) FROM Comment c JOIN Sanpham s ON s.Masanpham = c.Masanpham
        WHERE c.Luotxem = Luotxem AND c.ParentID = 0;
    ELSEIF Dieukien = 4 THEN
        SELECT c.Macomment, c.ParentID, c.Dienthoai, c.Tieude, c.Mota, c.Email, c.Tenkhachhang AS tenkhachhang,
               c.Masanpham, c.Matintuc, c.Ngaythang, c.Luotxem
        FROM Comment c JOIN Sanpham s ON s.Masanpham = c.Masanpham
        WHERE c.ParentID = ParentID
        ORDER BY c.Ngaythang DESC, c.Macomment DESC;
    ELSEIF Dieukien = 5 THEN
        SELECT c.Macomment, c.ParentID, c.Dienthoai, c.Tieude, c.Mota, c.Email, c.Tenkhachhang AS tenkhachhang,
               c.Masanpham, c.Matintuc, c.Ngaythang, c.Luotxem
        FROM Comment c WHERE c.Macomment = Macomment;
    END IF;
END$$

-- Retvalue (lower-case v) arrives as an input 1 and is not used.
DROP PROCEDURE IF EXISTS sp_insert_Lang_vi_Comment$$
CREATE PROCEDURE sp_insert_Lang_vi_Comment(
    IN Macomment INT, IN ParentID INT, IN Dienthoai VARCHAR(255), IN Tieude VARCHAR(1000),
    IN Mota LONGTEXT, IN Email VARCHAR(255), IN Tenkhachhang VARCHAR(255), IN Masanpham INT,
    IN Matintuc INT, IN Ngaythang DATETIME, IN Luotxem INT, IN Retvalue INT)
BEGIN
    INSERT INTO Comment (ParentID, Dienthoai, Tieude, Mota, Email, Tenkhachhang, Masanpham, Matintuc, Ngaythang, Luotxem)
    VALUES (ParentID, Dienthoai, Tieude, Mota, Email, Tenkhachhang, Masanpham, Matintuc, Ngaythang, Luotxem);
END$$

DROP PROCEDURE IF EXISTS sp_update_Lang_vi_Comment$$
CREATE PROCEDURE sp_update_Lang_vi_Comment(
    IN Macomment INT, IN ParentID INT, IN Dienthoai VARCHAR(255), IN Tieude VARCHAR(1000),
    IN Mota LONGTEXT, IN Email VARCHAR(255), IN Tenkhachhang VARCHAR(255), IN Masanpham INT,
    IN Matintuc INT, IN Ngaythang DATETIME, IN Luotxem INT)
BEGIN
    UPDATE Comment c
    SET c.ParentID = ParentID, c.Dienthoai = Dienthoai, c.Tieude = Tieude, c.Mota = Mota, c.Email = Email,
        c.Tenkhachhang = Tenkhachhang, c.Masanpham = Masanpham, c.Matintuc = Matintuc,
        c.Ngaythang = Ngaythang, c.Luotxem = Luotxem
    WHERE c.Macomment = Macomment;
END$$

-- Replies go with their comment.
DROP PROCEDURE IF EXISTS sp_delete_Lang_vi_Comment$$
CREATE PROCEDURE sp_delete_Lang_vi_Comment(IN Macomment INT)
BEGIN
    DELETE c FROM Comment c WHERE c.ParentID = Macomment;
    DELETE c FROM Comment c WHERE c.Macomment = Macomment;
END$$

-- ---------------------------------------------------------------------------------------------
-- Hinhthucthanhtoan
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Hinhthucthanhtoan$$
CREATE PROCEDURE sp_select_Lang_vi_Hinhthucthanhtoan()
BEGIN
    SELECT h.Mahinhthucthanhtoan, h.Maloaihinhthucthanhtoan, h.Tenhinhthucthanhtoan, h.Thutu, h.Trangthai, h.Mota
    FROM Hinhthucthanhtoan h
    ORDER BY h.Thutu, h.Mahinhthucthanhtoan;
END$$

-- 1 by payment-method type, 2 by id.
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Hinhthucthanhtoan_dieukien$$
CREATE PROCEDURE sp_select_Lang_vi_Hinhthucthanhtoan_dieukien(
    IN Dieukien INT, IN Mahinhthucthanhtoan INT, IN Maloaihinhthucthanhtoan INT,
    IN Tenhinhthucthanhtoan VARCHAR(255), IN Trangthai INT, IN Thutu INT, IN Mota LONGTEXT)
BEGIN
    IF Dieukien = 1 THEN
        SELECT h.Mahinhthucthanhtoan, h.Maloaihinhthucthanhtoan, h.Tenhinhthucthanhtoan, h.Thutu, h.Trangthai, h.Mota
        FROM Hinhthucthanhtoan h WHERE h.Maloaihinhthucthanhtoan = Maloaihinhthucthanhtoan
        ORDER BY h.Thutu, h.Mahinhthucthanhtoan;
    ELSEIF Dieukien = 2 THEN
        SELECT h.Mahinhthucthanhtoan, h.Maloaihinhthucthanhtoan, h.Tenhinhthucthanhtoan, h.Thutu, h.Trangthai, h.Mota
        FROM Hinhthucthanhtoan h WHERE h.Mahinhthucthanhtoan = Mahinhthucthanhtoan;
    END IF;
END$$

DROP PROCEDURE IF EXISTS sp_insert_Lang_vi_Hinhthucthanhtoan$$
CREATE PROCEDURE sp_insert_Lang_vi_Hinhthucthanhtoan(
    IN Mahinhthucthanhtoan INT, IN Maloaihinhthucthanhtoan INT, IN Tenhinhthucthanhtoan VARCHAR(255),
    IN Trangthai INT, IN Thutu INT, IN Mota LONGTEXT, OUT RetValue INT)
BEGIN
    INSERT INTO Hinhthucthanhtoan (Maloaihinhthucthanhtoan, Tenhinhthucthanhtoan, Thutu, Trangthai, Mota)
    VALUES (Maloaihinhthucthanhtoan, Tenhinhthucthanhtoan, Thutu, Trangthai, Mota);
    SET RetValue = LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS sp_update_Lang_vi_Hinhthucthanhtoan$$
CREATE PROCEDURE sp_update_Lang_vi_Hinhthucthanhtoan(
    IN Mahinhthucthanhtoan INT, IN Maloaihinhthucthanhtoan INT, IN Tenhinhthucthanhtoan VARCHAR(255),
    IN Trangthai INT, IN Thutu INT, IN Mota LONGTEXT)
BEGIN
    UPDATE Hinhthucthanhtoan h
    SET h.Maloaihinhthucthanhtoan = Maloaihinhthucthanhtoan, h.Tenhinhthucthanhtoan = Tenhinhthucthanhtoan,
        h.Trangthai = Trangthai, h.Thutu = Thutu, h.Mota = Mota
    WHERE h.Mahinhthucthanhtoan = Mahinhthucthanhtoan;
END$$

DROP PROCEDURE IF EXISTS sp_delete_Lang_vi_Hinhthucthanhtoan$$
CREATE PROCEDURE sp_delete_Lang_vi_Hinhthucthanhtoan(IN Mahinhthucthanhtoan INT)
BEGIN
    DELETE h FROM Hinhthucthanhtoan h WHERE h.Mahinhthucthanhtoan = Mahinhthucthanhtoan;
END$$

-- ---------------------------------------------------------------------------------------------
-- Loaihinhthucthanhtoan
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Loaihinhthucthanhtoan$$
CREATE PROCEDURE sp_select_Lang_vi_Loaihinhthucthanhtoan()
BEGIN
    SELECT l.Maloaihinhthucthanhtoan, l.Tenloaihinhthucthanhtoan, l.Trangthai
    FROM Loaihinhthucthanhtoan l
    ORDER BY l.Maloaihinhthucthanhtoan;
END$$

-- 1 by id.
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Loaihinhthucthanhtoan_dieukien$$
CREATE PROCEDURE sp_select_Lang_vi_Loaihinhthucthanhtoan_dieukien(
    IN Dieukien INT, IN Maloaihinhthucthanhtoan INT, IN Tenloaihinhthucthanhtoan VARCHAR(255), IN Trangthai INT)
BEGIN
    IF Dieukien = 1 THEN
        SELECT l.Maloaihinhthucthanhtoan, l.Tenloaihinhthucthanhtoan, l.Trangthai
        FROM Loaihinhthucthanhtoan l WHERE l.Maloaihinhthucthanhtoan = Maloaihinhthucthanhtoan;
    END IF;
END$$

DROP PROCEDURE IF EXISTS sp_insert_Lang_vi_Loaihinhthucthanhtoan$$
CREATE PROCEDURE sp_insert_Lang_vi_Loaihinhthucthanhtoan(
    OUT RetValue INT, IN Maloaihinhthucthanhtoan INT, IN Tenloaihinhthucthanhtoan VARCHAR(255), IN Trangthai INT)
BEGIN
    INSERT INTO Loaihinhthucthanhtoan (Tenloaihinhthucthanhtoan, Trangthai)
    VALUES (Tenloaihinhthucthanhtoan, Trangthai);
    SET RetValue = LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS sp_update_Lang_vi_Loaihinhthucthanhtoan$$
CREATE PROCEDURE sp_update_Lang_vi_Loaihinhthucthanhtoan(
    IN Maloaihinhthucthanhtoan INT, IN Tenloaihinhthucthanhtoan VARCHAR(255), IN Trangthai INT)
BEGIN
    UPDATE Loaihinhthucthanhtoan l
    SET l.Tenloaihinhthucthanhtoan = Tenloaihinhthucthanhtoan, l.Trangthai = Trangthai
    WHERE l.Maloaihinhthucthanhtoan = Maloaihinhthucthanhtoan;
END$$

DROP PROCEDURE IF EXISTS sp_delete_Lang_vi_Loaihinhthucthanhtoan$$
CREATE PROCEDURE sp_delete_Lang_vi_Loaihinhthucthanhtoan(IN Maloaihinhthucthanhtoan INT)
BEGIN
    DELETE l FROM Loaihinhthucthanhtoan l WHERE l.Maloaihinhthucthanhtoan = Maloaihinhthucthanhtoan;
END$$

-- ---------------------------------------------------------------------------------------------
-- Hotrotructuyen
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Hotrotructuyen$$
CREATE PROCEDURE sp_select_Lang_vi_Hotrotructuyen()
BEGIN
    SELECT h.Mahotro, h.Tieude, h.Nickname, h.Loai, h.Mota, h.Trangthai
    FROM Hotrotructuyen h
    ORDER BY h.Mahotro;
END$$

-- 1 by id, 2 by status.
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Hotrotructuyen_dieukien$$
CREATE PROCEDURE sp_select_Lang_vi_Hotrotructuyen_dieukien(
    IN Dieukien INT, IN Mahotro INT, IN Tieude VARCHAR(255), IN Nickname VARCHAR(255), IN Loai VARCHAR(255),
    IN Mota LONGTEXT, IN Trangthai INT)
BEGIN
    IF Dieukien = 1 THEN
        SELECT h.Mahotro, h.Tieude, h.Nickname, h.Loai, h.Mota, h.Trangthai
        FROM Hotrotructuyen h WHERE h.Mahotro = Mahotro;
    ELSEIF Dieukien = 2 THEN
        SELECT h.Mahotro, h.Tieude, h.Nickname, h.Loai, h.Mota, h.Trangthai
        FROM Hotrotructuyen h WHERE h.Trangthai = Trangthai
        ORDER BY h.Mahotro;
    END IF;
END$$

DROP PROCEDURE IF EXISTS sp_insert_Lang_vi_Hotrotructuyen$$
CREATE PROCEDURE sp_insert_Lang_vi_Hotrotructuyen(
    OUT RetValue INT, IN Mahotro INT, IN Tieude VARCHAR(255), IN Nickname VARCHAR(255), IN Loai VARCHAR(255),
    IN Mota LONGTEXT, IN Trangthai INT)
BEGIN
    INSERT INTO Hotrotructuyen (Tieude, Nickname, Loai, Mota, Trangthai)
    VALUES (Tieude, Nickname, Loai, Mota, Trangthai);
    SET RetValue = LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS sp_update_Lang_vi_Hotrotructuyen$$
CREATE PROCEDURE sp_update_Lang_vi_Hotrotructuyen(
    IN Mahotro INT, IN Tieude VARCHAR(255), IN Nickname VARCHAR(255), IN Loai VARCHAR(255),
    IN Mota LONGTEXT, IN Trangthai INT)
BEGIN
    UPDATE Hotrotructuyen h
    SET h.Tieude = Tieude, h.Nickname = Nickname, h.Loai = Loai, h.Mota = Mota, h.Trangthai = Trangthai
    WHERE h.Mahotro = Mahotro;
END$$

DROP PROCEDURE IF EXISTS sp_delete_Lang_vi_Hotrotructuyen$$
CREATE PROCEDURE sp_delete_Lang_vi_Hotrotructuyen(IN Mahotro INT)
BEGIN
    DELETE h FROM Hotrotructuyen h WHERE h.Mahotro = Mahotro;
END$$

-- ---------------------------------------------------------------------------------------------
-- Kieutien
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Kieutien$$
CREATE PROCEDURE sp_select_Lang_vi_Kieutien()
BEGIN
    SELECT k.Makieutien, k.Tenkieutien, k.Tigia, k.Trangthai
    FROM Kieutien k
    ORDER BY k.Makieutien;
END$$

-- 1 by id.
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Kieutien_dieukien$$
CREATE PROCEDURE sp_select_Lang_vi_Kieutien_dieukien(
    IN Dieukien INT, IN Makieutien INT, IN Tenkieutien VARCHAR(255), IN Tigia INT, IN Trangthai INT)
BEGIN
    IF Dieukien = 1 THEN
        SELECT k.Makieutien, k.Tenkieutien, k.Tigia, k.Trangthai
        FROM Kieutien k WHERE k.Makieutien = Makieutien;
    END IF;
END$$

-- ---------------------------------------------------------------------------------------------
-- Lienhe (paging is in sp_Lang_vi_sotrang, Dieukien 10, 11, 12)
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Lienhe$$
CREATE PROCEDURE sp_select_Lang_vi_Lienhe()
BEGIN
    SELECT l.Malienhe, l.Makhachhang, l.Tieude, l.Noidung, l.Ngaygui, l.Traloi, l.IPnguoigui, l.Manguoitraloi, l.Trangthai
    FROM Lienhe l
    ORDER BY l.Ngaygui DESC, l.Malienhe DESC;
END$$

-- 1 sent on a day, 2 by id.
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Lienhe_dieukien$$
CREATE PROCEDURE sp_select_Lang_vi_Lienhe_dieukien(
    IN Dieukien INT, IN Malienhe INT, IN Makhachhang INT, IN Tieude VARCHAR(1000), IN Noidung LONGTEXT,
    IN Ngaygui DATETIME, IN Trangthai INT, IN Traloi LONGTEXT, IN IPnguoigui VARCHAR(255), IN Manguoitraloi INT)
BEGIN
    IF Dieukien = 1 THEN
        SELECT l.Malienhe, l.Makhachhang, l.Tieude, l.Noidung, l.Ngaygui, l.Traloi, l.IPnguoigui, l.Manguoitraloi, l.Trangthai
        FROM Lienhe l WHERE DATE(l.Ngaygui) = DATE(Ngaygui)
        ORDER BY l.Ngaygui DESC, l.Malienhe DESC;
    ELSEIF Dieukien = 2 THEN
        SELECT l.Malienhe, l.Makhachhang, l.Tieude, l.Noidung, l.Ngaygui, l.Traloi, l.IPnguoigui, l.Manguoitraloi, l.Trangthai
        FROM Lienhe l WHERE l.Malienhe = Malienhe;
    END IF;
END$$

-- Retvalue (lower-case v) arrives as an input 1 and is not used.
DROP PROCEDURE IF EXISTS sp_insert_Lang_vi_Lienhe$$
CREATE PROCEDURE sp_insert_Lang_vi_Lienhe(
    IN Malienhe INT, IN Makhachhang INT, IN Tieude VARCHAR(1000), IN Noidung LONGTEXT,
    IN Ngaygui DATETIME, IN Trangthai INT, IN Traloi LONGTEXT, IN IPnguoigui VARCHAR(255), IN Manguoitraloi INT,
    IN Retvalue INT)
BEGIN
    INSERT INTO Lienhe (Makhachhang, Tieude, Noidung, Ngaygui, Traloi, IPnguoigui, Manguoitraloi, Trangthai)
    VALUES (Makhachhang, Tieude, Noidung, Ngaygui, Traloi, IPnguoigui, Manguoitraloi, Trangthai);
END$$

DROP PROCEDURE IF EXISTS sp_update_Lang_vi_Lienhe$$
CREATE PROCEDURE sp_update_Lang_vi_Lienhe(
    IN Malienhe INT, IN Makhachhang INT, IN Tieude VARCHAR(1000), IN Noidung LONGTEXT,
    IN Ngaygui DATETIME, IN Trangthai INT, IN Traloi LONGTEXT, IN IPnguoigui VARCHAR(255), IN Manguoitraloi INT)
BEGIN
    UPDATE Lienhe l
    SET l.Makhachhang = Makhachhang, l.Tieude = Tieude, l.Noidung = Noidung, l.Ngaygui = Ngaygui,
        l.Traloi = Traloi, l.IPnguoigui = IPnguoigui, l.Manguoitraloi = Manguoitraloi, l.Trangthai = Trangthai
    WHERE l.Malienhe = Malienhe;
END$$

DROP PROCEDURE IF EXISTS sp_delete_Lang_vi_Lienhe$$
CREATE PROCEDURE sp_delete_Lang_vi_Lienhe(IN Malienhe INT)
BEGIN
    DELETE l FROM Lienhe l WHERE l.Malienhe = Malienhe;
END$$

-- ---------------------------------------------------------------------------------------------
-- Loaithuoctinh
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Loaithuoctinh$$
CREATE PROCEDURE sp_select_Lang_vi_Loaithuoctinh()
BEGIN
    SELECT l.Maloaithuoctinh, l.Tenloaithuoctinh, l.Thutu, l.Trangthai
    FROM Loaithuoctinh l
    ORDER BY l.Thutu, l.Maloaithuoctinh;
END$$

-- 1 by id, 2 by status.
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Loaithuoctinh_dieukien$$
CREATE PROCEDURE sp_select_Lang_vi_Loaithuoctinh_dieukien(
    IN Dieukien INT, IN Maloaithuoctinh INT, IN Tenloaithuoctinh VARCHAR(255), IN Thutu INT, IN Trangthai INT)
BEGIN
    IF Dieukien = 1 THEN
        SELECT l.Maloaithuoctinh, l.Tenloaithuoctinh, l.Thutu, l.Trangthai
        FROM Loaithuoctinh l WHERE l.Maloaithuoctinh = Maloaithuoctinh;
    ELSEIF Dieukien = 2 THEN
        SELECT l.Maloaithuoctinh, l.Tenloaithuoctinh, l.Thutu, l.Trangthai
        FROM Loaithuoctinh l WHERE l.Trangthai = Trangthai
        ORDER BY l.Thutu, l.Maloaithuoctinh;
    END IF;
END$$

DROP PROCEDURE IF EXISTS sp_insert_Lang_vi_Loaithuoctinh$$
CREATE PROCEDURE sp_insert_Lang_vi_Loaithuoctinh(
    OUT RetValue INT, IN Maloaithuoctinh INT, IN Tenloaithuoctinh VARCHAR(255), IN Thutu INT, IN Trangthai INT)
BEGIN
    INSERT INTO Loaithuoctinh (Tenloaithuoctinh, Thutu, Trangthai)
    VALUES (Tenloaithuoctinh, Thutu, Trangthai);
    SET RetValue = LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS sp_update_Lang_vi_Loaithuoctinh$$
CREATE PROCEDURE sp_update_Lang_vi_Loaithuoctinh(
    IN Maloaithuoctinh INT, IN Tenloaithuoctinh VARCHAR(255), IN Thutu INT, IN Trangthai INT)
BEGIN
    UPDATE Loaithuoctinh l
    SET l.Tenloaithuoctinh = Tenloaithuoctinh, l.Thutu = Thutu, l.Trangthai = Trangthai
    WHERE l.Maloaithuoctinh = Maloaithuoctinh;
END$$

DROP PROCEDURE IF EXISTS sp_delete_Lang_vi_Loaithuoctinh$$
CREATE PROCEDURE sp_delete_Lang_vi_Loaithuoctinh(IN Maloaithuoctinh INT)
BEGIN
    DELETE l FROM Loaithuoctinh l WHERE l.Maloaithuoctinh = Maloaithuoctinh;
END$$

-- ---------------------------------------------------------------------------------------------
-- Thuoctinhsanpham
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Thuoctinhsanpham$$
CREATE PROCEDURE sp_select_Lang_vi_Thuoctinhsanpham()
BEGIN
    SELECT t.Mathuoctinhsanpham, t.Masanpham, t.Maloaithuoctinh, t.Noidung, t.Trangthai, t.Anh, t.Tenthuoctinh
    FROM Thuoctinhsanpham t
    ORDER BY t.Mathuoctinhsanpham;
END$$

-- 1 by product and type, 2 by content and type (the templates have empty content), 3 by id,
-- 4 by type and name.
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Thuoctinhsanpham_dieukien$$
CREATE PROCEDURE sp_select_Lang_vi_Thuoctinhsanpham_dieukien(
    IN Dieukien INT, IN Mathuoctinhsanpham INT, IN Masanpham INT, IN Maloaithuoctinh INT,
    IN Noidung LONGTEXT, IN Trangthai INT, IN Anh VARCHAR(255), IN Tenthuoctinh VARCHAR(255))
BEGIN
    IF Dieukien = 1 THEN
        SELECT t.Mathuoctinhsanpham, t.Masanpham, t.Maloaithuoctinh, t.Noidung, t.Trangthai, t.Anh, t.Tenthuoctinh
        FROM Thuoctinhsanpham t WHERE t.Masanpham = Masanpham AND t.Maloaithuoctinh = Maloaithuoctinh
        ORDER BY t.Mathuoctinhsanpham;
    ELSEIF Dieukien = 2 THEN
        SELECT t.Mathuoctinhsanpham, t.Masanpham, t.Maloaithuoctinh, t.Noidung, t.Trangthai, t.Anh, t.Tenthuoctinh
        FROM Thuoctinhsanpham t
        WHERE COALESCE(t.Noidung, '') = COALESCE(Noidung, '') AND t.Maloaithuoctinh = Maloaithuoctinh
        ORDER BY t.Mathuoctinhsanpham;
    ELSEIF Dieukien = 3 THEN
        SELECT t.Mathuoctinhsanpham, t.Masanpham, t.Maloaithuoctinh, t.Noidung, t.Trangthai, t.Anh, t.Tenthuoctinh
        FROM Thuoctinhsanpham t WHERE t.Mathuoctinhsanpham = Mathuoctinhsanpham;
    ELSEIF Dieukien = 4 THEN
        SELECT t.Mathuoctinhsanpham, t.Masanpham, t.Maloaithuoctinh, t.Noidung, t.Trangthai, t.Anh, t.Tenthuoctinh
        FROM Thuoctinhsanpham t WHERE t.Maloaithuoctinh = Maloaithuoctinh AND t.Tenthuoctinh = Tenthuoctinh
        ORDER BY t.Mathuoctinhsanpham;
    END IF;
END$$

-- RetValue must be non-zero on success (the caller tests it): the new id.
DROP PROCEDURE IF EXISTS sp_insert_Lang_vi_Thuoctinhsanpham$$
CREATE PROCEDURE sp_insert_Lang_vi_Thuoctinhsanpham(
    IN Masanpham INT, IN Maloaithuoctinh INT, IN Noidung LONGTEXT, IN Trangthai INT,
    IN Anh VARCHAR(255), IN Tenthuoctinh VARCHAR(255), OUT RetValue INT)
BEGIN
    INSERT INTO Thuoctinhsanpham (Masanpham, Maloaithuoctinh, Noidung, Trangthai, Anh, Tenthuoctinh)
    VALUES (Masanpham, Maloaithuoctinh, Noidung, Trangthai, Anh, Tenthuoctinh);
    SET RetValue = LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS sp_update_Lang_vi_Thuoctinhsanpham$$
CREATE PROCEDURE sp_update_Lang_vi_Thuoctinhsanpham(
    IN Mathuoctinhsanpham INT, IN Masanpham INT, IN Maloaithuoctinh INT, IN Noidung LONGTEXT, IN Trangthai INT,
    IN Anh VARCHAR(255), IN Tenthuoctinh VARCHAR(255))
BEGIN
    UPDATE Thuoctinhsanpham t
    SET t.Masanpham = Masanpham, t.Maloaithuoctinh = Maloaithuoctinh, t.Noidung = Noidung,
        t.Trangthai = Trangthai, t.Anh = Anh, t.Tenthuoctinh = Tenthuoctinh
    WHERE t.Mathuoctinhsanpham = Mathuoctinhsanpham;
END$$

DROP PROCEDURE IF EXISTS sp_delete_Lang_vi_Thuoctinhsanpham$$
CREATE PROCEDURE sp_delete_Lang_vi_Thuoctinhsanpham(IN Mathuoctinhsanpham INT)
BEGIN
    DELETE t FROM Thuoctinhsanpham t WHERE t.Mathuoctinhsanpham = Mathuoctinhsanpham;
END$$

-- ---------------------------------------------------------------------------------------------
-- Thongke (one row per day)
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Thongke$$
CREATE PROCEDURE sp_select_Lang_vi_Thongke()
BEGIN
    SELECT t.Mathongke, t.Ngay, t.Soluong
    FROM Thongke t
    ORDER BY t.Ngay, t.Mathongke;
END$$

-- 1 the row of a day; 2 total visits; 3 one row per day of Ngay's month; 4 one row per month of
-- Ngay's year (Mathongke = month number); 5 one row per year from YEAR(Ngay)-2 to +2
-- (Mathongke = year); 6 visits in Ngay's month.
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Thongke_dieukien$$
CREATE PROCEDURE sp_select_Lang_vi_Thongke_dieukien(
    IN Dieukien INT, IN Mathongke INT, IN Ngay DATETIME, IN Soluong INT)
BEGIN
    IF Dieukien = 1 THEN
        SELECT t.Mathongke, t.Ngay, t.Soluong
        FROM Thongke t WHERE DATE(t.Ngay) = DATE(Ngay)
        ORDER BY t.Mathongke LIMIT 1;
    ELSEIF Dieukien = 2 THEN
        SELECT COALESCE(SUM(t.Soluong), 0) FROM Thongke t;
    ELSEIF Dieukien = 3 THEN
        SELECT MIN(t.Mathongke) AS Mathongke, MIN(t.Ngay) AS Ngay, COALESCE(SUM(t.Soluong), 0) AS Soluong
        FROM Thongke t
        WHERE YEAR(t.Ngay) = YEAR(Ngay) AND MONTH(t.Ngay) = MONTH(Ngay)
        GROUP BY DATE(t.Ngay)
        ORDER BY DATE(t.Ngay);
    ELSEIF Dieukien = 4 THEN
        SELECT MONTH(t.Ngay) AS Mathongke, MIN(t.Ngay) AS Ngay, COALESCE(SUM(t.Soluong), 0) AS Soluong
        FROM Thongke t
        WHERE YEAR(t.Ngay) = YEAR(Ngay)
        GROUP BY MONTH(t.Ngay)
        ORDER BY MONTH(t.Ngay);
    ELSEIF Dieukien = 5 THEN
        SELECT YEAR(t.Ngay) AS Mathongke, MIN(t.Ngay) AS Ngay, COALESCE(SUM(t.Soluong), 0) AS Soluong
        FROM Thongke t
        WHERE YEAR(t.Ngay) BETWEEN YEAR(Ngay) - 2 AND YEAR(Ngay) + 2
        GROUP BY YEAR(t.Ngay)
        ORDER BY YEAR(t.Ngay);
    ELSEIF Dieukien = 6 THEN
        SELECT COALESCE(SUM(t.Soluong), 0) FROM Thongke t
        WHERE YEAR(t.Ngay) = YEAR(Ngay) AND MONTH(t.Ngay) = MONTH(Ngay);
    END IF;
END$$

-- Retvalue (lower-case v) arrives as an input 1 and is not used. Adds the day's row unless a
-- concurrent session start has just added it.
DROP PROCEDURE IF EXISTS sp_insert_Lang_vi_Thongke$$
CREATE PROCEDURE sp_insert_Lang_vi_Thongke(
    IN Retvalue INT, IN Mathongke INT, IN Ngay DATETIME, IN Soluong INT)
BEGIN
    INSERT INTO Thongke (Ngay, Soluong)
    SELECT Ngay, Soluong FROM DUAL
    WHERE NOT EXISTS (SELECT 1 FROM Thongke t WHERE DATE(t.Ngay) = DATE(Ngay));
END$$

-- Keyed by day: after inserting, Global.asax sends a Thongke whose Mathongke is still "0".
DROP PROCEDURE IF EXISTS sp_update_Lang_vi_Thongke$$
CREATE PROCEDURE sp_update_Lang_vi_Thongke(
    IN Mathongke INT, IN Ngay DATETIME, IN Soluong INT)
BEGIN
    UPDATE Thongke t SET t.Soluong = Soluong WHERE DATE(t.Ngay) = DATE(Ngay);
END$$

-- ---------------------------------------------------------------------------------------------
-- Vanchuyen
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Vanchuyen$$
CREATE PROCEDURE sp_select_Lang_vi_Vanchuyen()
BEGIN
    SELECT v.Mavanchuyen, v.Tenvanchuyen, v.Sotien, v.Trangthai, v.Thutu, v.Ghichu
    FROM Vanchuyen v
    ORDER BY v.Thutu, v.Mavanchuyen;
END$$

-- 1 by id.
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Vanchuyen_dieukien$$
CREATE PROCEDURE sp_select_Lang_vi_Vanchuyen_dieukien(
    IN Dieukien INT, IN Mavanchuyen INT, IN Tenvanchuyen VARCHAR(255), IN Sotien INT, IN Trangthai INT,
    IN Thutu INT, IN Ghichu LONGTEXT)
BEGIN
    IF Dieukien = 1 THEN
        SELECT v.Mavanchuyen, v.Tenvanchuyen, v.Sotien, v.Trangthai, v.Thutu, v.Ghichu
        FROM Vanchuyen v WHERE v.Mavanchuyen = Mavanchuyen;
    END IF;
END$$

DROP PROCEDURE IF EXISTS sp_insert_Lang_vi_Vanchuyen$$
CREATE PROCEDURE sp_insert_Lang_vi_Vanchuyen(
    OUT RetValue INT, IN Mavanchuyen INT, IN Tenvanchuyen VARCHAR(255), IN Sotien INT, IN Trangthai INT,
    IN Thutu INT, IN Ghichu LONGTEXT)
BEGIN
    INSERT INTO Vanchuyen (Tenvanchuyen, Sotien, Trangthai, Thutu, Ghichu)
    VALUES (Tenvanchuyen, Sotien, Trangthai, Thutu, Ghichu);
    SET RetValue = LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS sp_update_Lang_vi_Vanchuyen$$
CREATE PROCEDURE sp_update_Lang_vi_Vanchuyen(
    IN Mavanchuyen INT, IN Tenvanchuyen VARCHAR(255), IN Sotien INT, IN Trangthai INT,
    IN Thutu INT, IN Ghichu LONGTEXT)
BEGIN
    UPDATE Vanchuyen v
    SET v.Tenvanchuyen = Tenvanchuyen, v.Sotien = Sotien, v.Trangthai = Trangthai, v.Thutu = Thutu, v.Ghichu = Ghichu
    WHERE v.Mavanchuyen = Mavanchuyen;
END$$

DROP PROCEDURE IF EXISTS sp_delete_Lang_vi_Vanchuyen$$
CREATE PROCEDURE sp_delete_Lang_vi_Vanchuyen(IN Mavanchuyen INT)
BEGIN
    DELETE v FROM Vanchuyen v WHERE v.Mavanchuyen = Mavanchuyen;
END$$

-- ---------------------------------------------------------------------------------------------
-- Tintuc (paging is in sp_Lang_vi_sotrang, Dieukien 8, 9, 13, 14). Danhmuc holds ",id,id,".
-- ---------------------------------------------------------------------------------------------
-- Newest first: WebUserControl_tinmoi keeps the first rows as the latest news.
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Tintuc$$
CREATE PROCEDURE sp_select_Lang_vi_Tintuc()
BEGIN
    SELECT t.Matintuc, t.Danhmuc, t.Tieude, t.Kyhieu, t.Anh, t.Chitiet, t.Ngaydangtin, t.Tacgia, t.Nguon,
           t.Trangthai, t.Tukhoa, t.Mota, t.Gioithieu, t.Tag, t.Luotxem
    FROM Tintuc t
    ORDER BY t.Ngaydangtin DESC, t.Matintuc DESC;
END$$

DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Tintuc_matintuc$$
CREATE PROCEDURE sp_select_Lang_vi_Tintuc_matintuc(IN Matintuc INT)
BEGIN
    SELECT t.Matintuc, t.Danhmuc, t.Tieude, t.Kyhieu, t.Anh, t.Chitiet, t.Ngaydangtin, t.Tacgia, t.Nguon,
           t.Trangthai, t.Tukhoa, t.Mota, t.Gioithieu, t.Tag, t.Luotxem
    FROM Tintuc t WHERE t.Matintuc = Matintuc;
END$$

-- Shown news (Trangthai 1) of a category, for the public module WebUserControl_ten_anhtintuc.
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Tintuc_danhmuc$$
CREATE PROCEDURE sp_select_Lang_vi_Tintuc_danhmuc(IN Danhmuc VARCHAR(1000))
BEGIN
    SELECT t.Matintuc, t.Danhmuc, t.Tieude, t.Kyhieu, t.Anh, t.Chitiet, t.Ngaydangtin, t.Tacgia, t.Nguon,
           t.Trangthai, t.Tukhoa, t.Mota, t.Gioithieu, t.Tag, t.Luotxem
    FROM Tintuc t WHERE INSTR(t.Danhmuc, CONCAT(',', Danhmuc, ',')) > 0 AND t.Trangthai = 1
    ORDER BY t.Ngaydangtin DESC, t.Matintuc DESC;
END$$

-- News of a category sorted by Sapxep: "Tieude" by title, otherwise ("Tintucmoi") by newness.
-- Trinhtu "Tangdan" is the ascending order: A to Z for titles, newest first for "Tintucmoi";
-- any other Trinhtu reverses it.
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Tintuc_sapxep$$
CREATE PROCEDURE sp_select_Lang_vi_Tintuc_sapxep(IN Danhmuc VARCHAR(1000), IN Sapxep VARCHAR(50), IN Trinhtu VARCHAR(50))
BEGIN
    SELECT t.Matintuc, t.Danhmuc, t.Tieude, t.Kyhieu, t.Anh, t.Chitiet, t.Ngaydangtin, t.Tacgia, t.Nguon,
           t.Trangthai, t.Tukhoa, t.Mota, t.Gioithieu, t.Tag, t.Luotxem
    FROM Tintuc t WHERE INSTR(t.Danhmuc, CONCAT(',', Danhmuc, ',')) > 0
    ORDER BY
        CASE WHEN Sapxep = 'Tieude' AND Trinhtu = 'Tangdan' THEN t.Tieude END ASC,
        CASE WHEN Sapxep = 'Tieude' AND Trinhtu <> 'Tangdan' THEN t.Tieude END DESC,
        CASE WHEN Sapxep <> 'Tieude' AND Trinhtu = 'Tangdan' THEN t.Ngaydangtin END DESC,
        CASE WHEN Sapxep <> 'Tieude' AND Trinhtu <> 'Tangdan' THEN t.Ngaydangtin END ASC,
        t.Matintuc DESC;
END$$

-- 1 shown news (Trangthai 1) of a category, newest first; 2 number of news; 3 posted today;
-- 4 this month; 5 this year; 6 posted on Ngaydangtin's day (admin search); 7 other shown news of the
-- category than Matintuc, newest first; 8 by Kyhieu (one row).
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Tintuc_dieukien$$
CREATE PROCEDURE sp_select_Lang_vi_Tintuc_dieukien(
    IN Dieukien INT, IN Matintuc INT, IN Danhmuc VARCHAR(1000), IN Tieude VARCHAR(1000), IN Kyhieu VARCHAR(1000),
    IN Anh VARCHAR(255), IN Chitiet LONGTEXT, IN Ngaydangtin DATETIME, IN Tacgia VARCHAR(255),
    IN Nguon VARCHAR(255), IN Trangthai INT, IN Tukhoa VARCHAR(1000), IN Mota LONGTEXT,
    IN Gioithieu VARCHAR(1000), IN Tag VARCHAR(1000), IN Luotxem INT)
BEGIN
    IF Dieukien = 1 THEN
        SELECT t.Matintuc, t.Danhmuc, t.Tieude, t.Kyhieu, t.Anh, t.Chitiet, t.Ngaydangtin, t.Tacgia, t.Nguon,
               t.Trangthai, t.Tukhoa, t.Mota, t.Gioithieu, t.Tag, t.Luotxem
        FROM Tintuc t WHERE INSTR(t.Danhmuc, CONCAT(',', Danhmuc, ',')) > 0 AND t.Trangthai = 1
        ORDER BY t.Ngaydangtin DESC, t.Matintuc DESC;
    ELSEIF Dieukien = 2 THEN
        SELECT COUNT(*) FROM Tintuc t;
    ELSEIF Dieukien = 3 THEN
        SELECT COUNT(*) FROM Tintuc t WHERE DATE(t.Ngaydangtin) = CURDATE();
    ELSEIF Dieukien = 4 THEN
        SELECT COUNT(*) FROM Tintuc t
        WHERE YEAR(t.Ngaydangtin) = YEAR(CURDATE()) AND MONTH(t.Ngaydangtin) = MONTH(CURDATE());
    ELSEIF Dieukien = 5 THEN
        SELECT COUNT(*) FROM Tintuc t WHERE YEAR(t.Ngaydangtin) = YEAR(CURDATE());
    ELSEIF Dieukien = 6 THEN
        SELECT t.Matintuc, t.Danhmuc, t.Tieude, t.Kyhieu, t.Anh, t.Chitiet, t.Ngaydangtin, t.Tacgia, t.Nguon,
               t.Trangthai, t.Tukhoa, t.Mota, t.Gioithieu, t.Tag, t.Luotxem
        FROM Tintuc t WHERE DATE(t.Ngaydangtin) = DATE(Ngaydangtin)
        ORDER BY t.Ngaydangtin DESC, t.Matintuc DESC;
    ELSEIF Dieukien = 7 THEN
        SELECT t.Matintuc, t.Danhmuc, t.Tieude, t.Kyhieu, t.Anh, t.Chitiet, t.Ngaydangtin, t.Tacgia, t.Nguon,
               t.Trangthai, t.Tukhoa, t.Mota, t.Gioithieu, t.Tag, t.Luotxem
        FROM Tintuc t WHERE INSTR(t.Danhmuc, CONCAT(',', Danhmuc, ',')) > 0 AND t.Matintuc <> Matintuc
          AND t.Trangthai = 1
        ORDER BY t.Ngaydangtin DESC, t.Matintuc DESC;
    ELSEIF Dieukien = 8 THEN
        SELECT t.Matintuc, t.Danhmuc, t.Tieude, t.Kyhieu, t.Anh, t.Chitiet, t.Ngaydangtin, t.Tacgia, t.Nguon,
               t.Trangthai, t.Tukhoa, t.Mota, t.Gioithieu, COALESCE(t.Tag, '') AS Tag, t.Luotxem
        FROM Tintuc t WHERE t.Kyhieu = Kyhieu
        ORDER BY t.Matintuc DESC LIMIT 1;
    END IF;
END$$

-- RetValue = the new Matintuc (Themtintuc treats 0 as failure).
DROP PROCEDURE IF EXISTS sp_insert_Lang_vi_Tintuc$$
CREATE PROCEDURE sp_insert_Lang_vi_Tintuc(
    IN Danhmuc VARCHAR(1000), IN Kyhieu VARCHAR(1000), IN Mota LONGTEXT, IN Chitiet LONGTEXT, IN Anh VARCHAR(255),
    IN Tieude VARCHAR(1000), IN Ngaydangtin DATETIME, IN Tacgia VARCHAR(255), IN Nguon VARCHAR(255),
    IN Trangthai INT, IN Tukhoa VARCHAR(1000), IN Gioithieu VARCHAR(1000), IN Tag VARCHAR(1000),
    IN Luotxem INT, OUT RetValue INT)
BEGIN
    INSERT INTO Tintuc (Danhmuc, Tieude, Kyhieu, Anh, Chitiet, Ngaydangtin, Tacgia, Nguon, Trangthai, Tukhoa,
                        Mota, Gioithieu, Tag, Luotxem)
    VALUES (Danhmuc, Tieude, Kyhieu, Anh, Chitiet, Ngaydangtin, Tacgia, Nguon, Trangthai, Tukhoa,
            Mota, Gioithieu, Tag, Luotxem);
    SET RetValue = LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS sp_update_Lang_vi_Tintuc$$
CREATE PROCEDURE sp_update_Lang_vi_Tintuc(
    IN Matintuc INT, IN Danhmuc VARCHAR(1000), IN Tieude VARCHAR(1000), IN Kyhieu VARCHAR(1000),
    IN Anh VARCHAR(255), IN Chitiet LONGTEXT, IN Ngaydangtin DATETIME, IN Tacgia VARCHAR(255),
    IN Nguon VARCHAR(255), IN Trangthai INT, IN Tukhoa VARCHAR(1000), IN Mota LONGTEXT,
    IN Gioithieu VARCHAR(1000), IN Tag VARCHAR(1000), IN Luotxem INT)
BEGIN
    UPDATE Tintuc t
    SET t.Danhmuc = Danhmuc, t.Tieude = Tieude, t.Kyhieu = Kyhieu, t.Anh = Anh, t.Chitiet = Chitiet,
        t.Ngaydangtin = Ngaydangtin, t.Tacgia = Tacgia, t.Nguon = Nguon, t.Trangthai = Trangthai,
        t.Tukhoa = Tukhoa, t.Mota = Mota, t.Gioithieu = Gioithieu, t.Tag = Tag, t.Luotxem = Luotxem
    WHERE t.Matintuc = Matintuc;
END$$

DROP PROCEDURE IF EXISTS sp_delete_Lang_vi_Tintuc$$
CREATE PROCEDURE sp_delete_Lang_vi_Tintuc(IN Matintuc INT)
BEGIN
    DELETE t FROM Tintuc t WHERE t.Matintuc = Matintuc;
END$$

-- ---------------------------------------------------------------------------------------------
-- BosuutapAnh (ParentID 0 = gallery, otherwise the gallery's Masuutap for one of its images)
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_BosuutapAnh$$
CREATE PROCEDURE sp_select_Lang_vi_BosuutapAnh()
BEGIN
    SELECT b.Masuutap, b.Tensuutap, b.ParentID, b.Mavitri, b.Danhmuc, b.Anh, b.Mota, b.URL,
           b.Chieucao, b.Chieurong, b.Thutu, b.Trangthai
    FROM BosuutapAnh b
    ORDER BY b.Masuutap;
END$$

-- 1 by id, 2 children of ParentID by Thutu, 3 the gallery of a category (one row).
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_BosuutapAnh_dieukien$$
CREATE PROCEDURE sp_select_Lang_vi_BosuutapAnh_dieukien(
    IN Dieukien INT, IN Masuutap INT, IN Tensuutap VARCHAR(255), IN ParentID INT, IN Mavitri INT,
    IN Danhmuc INT, IN Anh VARCHAR(255), IN Mota LONGTEXT, IN URL VARCHAR(1000), IN Chieucao INT,
    IN Chieurong INT, IN Thutu INT, IN Trangthai INT)
BEGIN
    IF Dieukien = 1 THEN
        SELECT b.Masuutap, b.Tensuutap, b.ParentID, b.Mavitri, b.Danhmuc, b.Anh, b.Mota, b.URL,
               b.Chieucao, b.Chieurong, b.Thutu, b.Trangthai
        FROM BosuutapAnh b WHERE b.Masuutap = Masuutap;
    ELSEIF Dieukien = 2 THEN
        SELECT b.Masuutap, b.Tensuutap, b.ParentID, b.Mavitri, b.Danhmuc, b.Anh, b.Mota, b.URL,
               b.Chieucao, b.Chieurong, b.Thutu, b.Trangthai
        FROM BosuutapAnh b WHERE b.ParentID = ParentID
        ORDER BY b.Thutu, b.Masuutap;
    ELSEIF Dieukien = 3 THEN
        SELECT b.Masuutap, b.Tensuutap, b.ParentID, b.Mavitri, b.Danhmuc, b.Anh, b.Mota, b.URL,
               b.Chieucao, b.Chieurong, b.Thutu, b.Trangthai
        FROM BosuutapAnh b WHERE b.Danhmuc = Danhmuc AND b.ParentID = ParentID
        ORDER BY b.Masuutap LIMIT 1;
    END IF;
END$$

DROP PROCEDURE IF EXISTS sp_insert_Lang_vi_BosuutapAnh$$
CREATE PROCEDURE sp_insert_Lang_vi_BosuutapAnh(
    IN Masuutap INT, IN Tensuutap VARCHAR(255), IN ParentID INT, IN Mavitri INT,
    IN Danhmuc INT, IN Anh VARCHAR(255), IN Mota LONGTEXT, IN URL VARCHAR(1000), IN Chieucao INT,
    IN Chieurong INT, IN Thutu INT, IN Trangthai INT, OUT RetValue INT)
BEGIN
    INSERT INTO BosuutapAnh (Tensuutap, ParentID, Mavitri, Danhmuc, Anh, Mota, URL, Chieucao, Chieurong, Thutu, Trangthai)
    VALUES (Tensuutap, ParentID, Mavitri, Danhmuc, Anh, Mota, URL, Chieucao, Chieurong, Thutu, Trangthai);
    SET RetValue = LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS sp_update_Lang_vi_BosuutapAnh$$
CREATE PROCEDURE sp_update_Lang_vi_BosuutapAnh(
    IN Masuutap INT, IN Tensuutap VARCHAR(255), IN ParentID INT, IN Mavitri INT,
    IN Danhmuc INT, IN Anh VARCHAR(255), IN Mota LONGTEXT, IN URL VARCHAR(1000), IN Chieucao INT,
    IN Chieurong INT, IN Thutu INT, IN Trangthai INT)
BEGIN
    UPDATE BosuutapAnh b
    SET b.Tensuutap = Tensuutap, b.ParentID = ParentID, b.Mavitri = Mavitri, b.Danhmuc = Danhmuc, b.Anh = Anh,
        b.Mota = Mota, b.URL = URL, b.Chieucao = Chieucao, b.Chieurong = Chieurong, b.Thutu = Thutu,
        b.Trangthai = Trangthai
    WHERE b.Masuutap = Masuutap;
END$$

-- The images of a gallery go with it.
DROP PROCEDURE IF EXISTS sp_delete_Lang_vi_BosuutapAnh$$
CREATE PROCEDURE sp_delete_Lang_vi_BosuutapAnh(IN Masuutap INT)
BEGIN
    DELETE b FROM BosuutapAnh b WHERE b.ParentID = Masuutap AND Masuutap <> 0;
    DELETE b FROM BosuutapAnh b WHERE b.Masuutap = Masuutap;
END$$

-- ---------------------------------------------------------------------------------------------
-- Quanhuyen and Thanhpho (no web caller). The delete callers send the id as a string.
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Quanhuyen$$
CREATE PROCEDURE sp_select_Lang_vi_Quanhuyen()
BEGIN
    SELECT q.Maquanhuyen, q.Tenquanhuyen, q.Mathanhpho
    FROM Quanhuyen q
    ORDER BY q.Maquanhuyen;
END$$

DROP PROCEDURE IF EXISTS sp_insert_Lang_vi_Quanhuyen$$
CREATE PROCEDURE sp_insert_Lang_vi_Quanhuyen(
    OUT RetValue INT, IN Maquanhuyen INT, IN Tenquanhuyen VARCHAR(255), IN Mathanhpho INT)
BEGIN
    INSERT INTO Quanhuyen (Tenquanhuyen, Mathanhpho) VALUES (Tenquanhuyen, Mathanhpho);
    SET RetValue = LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS sp_update_Lang_vi_Quanhuyen$$
CREATE PROCEDURE sp_update_Lang_vi_Quanhuyen(
    IN Maquanhuyen INT, IN Tenquanhuyen VARCHAR(255), IN Mathanhpho INT)
BEGIN
    UPDATE Quanhuyen q SET q.Tenquanhuyen = Tenquanhuyen, q.Mathanhpho = Mathanhpho
    WHERE q.Maquanhuyen = Maquanhuyen;
END$$

DROP PROCEDURE IF EXISTS sp_delete_Lang_vi_Quanhuyen$$
CREATE PROCEDURE sp_delete_Lang_vi_Quanhuyen(IN Maquanhuyen VARCHAR(20))
BEGIN
    DECLARE v_id INT DEFAULT IF(TRIM(Maquanhuyen) REGEXP '^[0-9]+$', TRIM(Maquanhuyen), -1);
    DELETE q FROM Quanhuyen q WHERE q.Maquanhuyen = v_id;
END$$

DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Thanhpho$$
CREATE PROCEDURE sp_select_Lang_vi_Thanhpho()
BEGIN
    SELECT t.Mathanhpho, t.Tenthanhpho
    FROM Thanhpho t
    ORDER BY t.Mathanhpho;
END$$

DROP PROCEDURE IF EXISTS sp_insert_Lang_vi_Thanhpho$$
CREATE PROCEDURE sp_insert_Lang_vi_Thanhpho(
    OUT RetValue INT, IN Mathanhpho INT, IN Tenthanhpho VARCHAR(255))
BEGIN
    INSERT INTO Thanhpho (Tenthanhpho) VALUES (Tenthanhpho);
    SET RetValue = LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS sp_update_Lang_vi_Thanhpho$$
CREATE PROCEDURE sp_update_Lang_vi_Thanhpho(IN Mathanhpho INT, IN Tenthanhpho VARCHAR(255))
BEGIN
    UPDATE Thanhpho t SET t.Tenthanhpho = Tenthanhpho WHERE t.Mathanhpho = Mathanhpho;
END$$

DROP PROCEDURE IF EXISTS sp_delete_Lang_vi_Thanhpho$$
CREATE PROCEDURE sp_delete_Lang_vi_Thanhpho(IN Mathanhpho VARCHAR(20))
BEGIN
    DECLARE v_id INT DEFAULT IF(TRIM(Mathanhpho) REGEXP '^[0-9]+$', TRIM(Mathanhpho), -1);
    DELETE t FROM Thanhpho t WHERE t.Mathanhpho = v_id;
END$$

DELIMITER ;
