-- Dratavio stored procedures, part A (MariaDB): sp_Lang_vi_sotrang, Sanpham, Danhmuc, Danhmuc_vitri,
-- Vitri, Kieuhienthi, Loaidanhmuc, Module, Masterpage, Theme, Thamso, URL, Khachhang, Quyen.
-- Parameters are exactly those the BLL (...topic classes) sends. Columns are always qualified with a
-- table alias, because an unqualified name that equals a parameter name means the parameter.
-- Row-returning procedures return alias.*: each table holds exactly the columns its mapper reads.
-- Load after 01_schema.sql:  mysql <database> < 02_procs_a.sql

SET NAMES utf8mb4;

DELIMITER $$

-- ---------------------------------------------------------------------------------------------
-- Paging shared by Sanphamtopic, Hoadontopic, Tintuctopic and Lienhetopic. The count values put
-- the page count in RetValue; the others return page Trangso (1-based) of Dolontrang rows
-- (0 = all). Danhmuc 0 means every category.
--  1 count, products of category Danhmuc        2, 5, 6, 7 admin product page, sorted by order,
--  12 front-end product page (Danhmuc <> 0)         price up, price down, name
--  3 count, orders                               4 page of orders, newest first
--  8 count, news of category                     9 page of news of category, newest first
--  14 count, news tagged Tieude                  13 page of news tagged Tieude
--  10 count, contact messages                    11, and 12 with Danhmuc = 0: page of messages
--     (Quanlyphanhoi sends 12 after an empty search; product pages never send category 0)
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_Lang_vi_sotrang$$
CREATE PROCEDURE sp_Lang_vi_sotrang(IN Dieukien INT, IN Danhmuc INT, IN Dolontrang INT, IN Trangso INT,
    IN Tieude VARCHAR(500), OUT RetValue INT)
BEGIN
    DECLARE v_dm VARCHAR(20) DEFAULT CONCAT(',', Danhmuc, ',');
    DECLARE v_size INT DEFAULT IF(Dolontrang > 0, Dolontrang, 1000000);
    DECLARE v_off INT DEFAULT IF(Dolontrang > 0 AND Trangso > 1, (Trangso - 1) * Dolontrang, 0);
    DECLARE v_count INT DEFAULT -1;

    IF Dieukien = 1 THEN
        SELECT COUNT(*) INTO v_count FROM Sanpham s
        WHERE Danhmuc = 0 OR LOCATE(v_dm, s.Danhmuc) > 0;
    ELSEIF Dieukien IN (2, 5, 6, 7) THEN
        SELECT s.* FROM Sanpham s
        WHERE Danhmuc = 0 OR LOCATE(v_dm, s.Danhmuc) > 0
        ORDER BY IF(Dieukien = 5, s.Gia, NULL) ASC, IF(Dieukien = 6, s.Gia, NULL) DESC,
                 IF(Dieukien = 7, s.Tensanpham, NULL) ASC, s.Thutu ASC, s.Masanpham DESC
        LIMIT v_size OFFSET v_off;
    ELSEIF Dieukien = 12 AND Danhmuc <> 0 THEN
        SELECT s.* FROM Sanpham s
        WHERE s.Trangthai = 1 AND LOCATE(v_dm, s.Danhmuc) > 0
        ORDER BY s.Thutu ASC, s.Masanpham DESC
        LIMIT v_size OFFSET v_off;
    ELSEIF Dieukien = 3 THEN
        SELECT COUNT(*) INTO v_count FROM Hoadon h;
    ELSEIF Dieukien = 4 THEN
        SELECT h.* FROM Hoadon h
        ORDER BY h.Mahoadon DESC
        LIMIT v_size OFFSET v_off;
    ELSEIF Dieukien = 8 THEN
        SELECT COUNT(*) INTO v_count FROM Tintuc t
        WHERE Danhmuc = 0 OR LOCATE(v_dm, t.Danhmuc) > 0;
    ELSEIF Dieukien = 9 THEN
        SELECT t.* FROM Tintuc t
        WHERE Danhmuc = 0 OR LOCATE(v_dm, t.Danhmuc) > 0
        ORDER BY t.Ngaydangtin DESC, t.Matintuc DESC
        LIMIT v_size OFFSET v_off;
    ELSEIF Dieukien = 13 THEN
        SELECT t.* FROM Tintuc t
        WHERE t.Trangthai = 1 AND t.Tag LIKE CONCAT('%', Tieude, '%')
        ORDER BY t.Ngaydangtin DESC, t.Matintuc DESC
        LIMIT v_size OFFSET v_off;
    ELSEIF Dieukien = 14 THEN
        SELECT COUNT(*) INTO v_count FROM Tintuc t
        WHERE t.Trangthai = 1 AND t.Tag LIKE CONCAT('%', Tieude, '%');
    ELSEIF Dieukien = 10 THEN
        SELECT COUNT(*) INTO v_count FROM Lienhe l;
    ELSEIF Dieukien IN (11, 12) THEN
        SELECT l.* FROM Lienhe l
        ORDER BY l.Malienhe DESC
        LIMIT v_size OFFSET v_off;
    END IF;

    IF v_count >= 0 THEN
        SET RetValue = IF(Dolontrang > 0, CEIL(v_count / Dolontrang), IF(v_count > 0, 1, 0));
    END IF;
END$$

-- ---------------------------------------------------------------------------------------------
-- Sanpham
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Sanpham$$
CREATE PROCEDURE sp_select_Lang_vi_Sanpham()
BEGIN
    SELECT s.* FROM Sanpham s ORDER BY s.Masanpham;
END$$

DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Sanpham_masanpham$$
CREATE PROCEDURE sp_select_Lang_vi_Sanpham_masanpham(IN Masanpham INT)
BEGIN
    SELECT s.* FROM Sanpham s WHERE s.Masanpham = Masanpham;
END$$

DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Sanpham_danhmuc$$
CREATE PROCEDURE sp_select_Lang_vi_Sanpham_danhmuc(IN Danhmuc VARCHAR(20))
BEGIN
    SELECT s.* FROM Sanpham s
    WHERE LOCATE(CONCAT(',', Danhmuc, ','), s.Danhmuc) > 0
    ORDER BY s.Thutu, s.Masanpham DESC;
END$$

-- Dieukien (Sobanghi = row limit, 0 = no limit; "in category" = Danhmuc holds ",<Danhmuc>,"):
--  1 in category (Danhmuc '0' = all)  2 admin search in name/summary/detail  3 name search
--  4 all, sorted   10 the newest product   11 same category, other than Masanpham
--  12 name search in category   13 name search, any category   14 newest in category
--  15 promotions in category    16 random in category   17 exact name (the "@@@" placeholder)
--  18 COUNT of products in category   19 by Kyhieu   20 UPDATE Diemthuong (view counter)
-- Front-end lists (1, 10-16, 18) show only products in use (Trangthai 1).
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Sanpham_dieukien$$
CREATE PROCEDURE sp_select_Lang_vi_Sanpham_dieukien(IN Dieukien INT, IN `char` CHAR(1), IN Sobanghi INT,
    IN Masanpham INT, IN Tensanpham VARCHAR(500), IN Kyhieu VARCHAR(500), IN Danhmuc VARCHAR(1000),
    IN Mota TEXT, IN Chitiet LONGTEXT, IN Anh VARCHAR(255), IN Thutu INT, IN Gia DOUBLE, IN Giacu DOUBLE,
    IN Makieutien INT, IN Trangthai INT, IN Filedinhkem VARCHAR(255), IN Thue INT, IN Cuocvanchuyen INT,
    IN Tukhoa VARCHAR(500), IN Soluong INT, IN Khuyenmai TEXT, IN Soluongban INT, IN Soluongbinhchon INT,
    IN Diemthuong INT)
BEGIN
    DECLARE v_dm VARCHAR(1010) DEFAULT CONCAT(',', Danhmuc, ',');
    DECLARE v_lim INT DEFAULT IF(Sobanghi > 0, Sobanghi, 1000000);

    IF Dieukien = 1 THEN
        SELECT s.* FROM Sanpham s
        WHERE s.Trangthai = 1 AND (Danhmuc = '0' OR LOCATE(v_dm, s.Danhmuc) > 0)
        ORDER BY s.Thutu, s.Masanpham DESC LIMIT v_lim;
    ELSEIF Dieukien = 2 THEN
        SELECT s.* FROM Sanpham s
        WHERE s.Tensanpham LIKE CONCAT('%', Tensanpham, '%') OR s.Mota LIKE CONCAT('%', Tensanpham, '%')
           OR s.Chitiet LIKE CONCAT('%', Tensanpham, '%')
        ORDER BY s.Masanpham DESC;
    ELSEIF Dieukien = 3 THEN
        SELECT s.* FROM Sanpham s
        WHERE s.Tensanpham LIKE CONCAT('%', Tensanpham, '%')
        ORDER BY s.Masanpham DESC;
    ELSEIF Dieukien = 4 THEN
        SELECT s.* FROM Sanpham s ORDER BY s.Thutu, s.Masanpham DESC;
    ELSEIF Dieukien = 10 THEN
        SELECT s.* FROM Sanpham s WHERE s.Trangthai = 1 ORDER BY s.Masanpham DESC LIMIT 1;
    ELSEIF Dieukien = 11 THEN
        SELECT s.* FROM Sanpham s
        WHERE s.Trangthai = 1 AND LOCATE(v_dm, s.Danhmuc) > 0 AND s.Masanpham <> Masanpham
        ORDER BY s.Thutu, s.Masanpham DESC LIMIT v_lim;
    ELSEIF Dieukien = 12 THEN
        SELECT s.* FROM Sanpham s
        WHERE s.Trangthai = 1 AND LOCATE(v_dm, s.Danhmuc) > 0
          AND s.Tensanpham LIKE CONCAT('%', Tensanpham, '%')
        ORDER BY s.Thutu, s.Masanpham DESC LIMIT v_lim;
    ELSEIF Dieukien = 13 THEN
        SELECT s.* FROM Sanpham s
        WHERE s.Trangthai = 1 AND s.Tensanpham LIKE CONCAT('%', Tensanpham, '%')
        ORDER BY s.Thutu, s.Masanpham DESC LIMIT v_lim;
    ELSEIF Dieukien = 14 THEN
        SELECT s.* FROM Sanpham s
        WHERE s.Trangthai = 1 AND LOCATE(v_dm, s.Danhmuc) > 0
        ORDER BY s.Masanpham DESC LIMIT v_lim;
    ELSEIF Dieukien = 15 THEN
        SELECT s.* FROM Sanpham s
        WHERE s.Trangthai = 1 AND LOCATE(v_dm, s.Danhmuc) > 0 AND s.Khuyenmai <> ''
        ORDER BY s.Thutu, s.Masanpham DESC LIMIT v_lim;
    ELSEIF Dieukien = 16 THEN
        SELECT s.* FROM Sanpham s
        WHERE s.Trangthai = 1 AND LOCATE(v_dm, s.Danhmuc) > 0
        ORDER BY RAND() LIMIT v_lim;
    ELSEIF Dieukien = 17 THEN
        SELECT s.* FROM Sanpham s WHERE s.Tensanpham = Tensanpham ORDER BY s.Masanpham LIMIT 1;
    ELSEIF Dieukien = 18 THEN
        SELECT COUNT(*) FROM Sanpham s WHERE s.Trangthai = 1 AND LOCATE(v_dm, s.Danhmuc) > 0;
    ELSEIF Dieukien = 19 THEN
        SELECT s.* FROM Sanpham s WHERE s.Kyhieu = Kyhieu ORDER BY s.Masanpham LIMIT 1;
    ELSEIF Dieukien = 20 THEN
        UPDATE Sanpham s SET s.Diemthuong = Diemthuong WHERE s.Masanpham = Masanpham;
    END IF;
END$$

DROP PROCEDURE IF EXISTS sp_insert_Lang_vi_Sanpham$$
CREATE PROCEDURE sp_insert_Lang_vi_Sanpham(IN Tensanpham VARCHAR(500), IN Kyhieu VARCHAR(500),
    IN Danhmuc VARCHAR(1000), IN Mota TEXT, IN Chitiet LONGTEXT, IN Anh VARCHAR(255), IN Thutu INT,
    IN Gia DOUBLE, IN Giacu DOUBLE, IN Makieutien INT, IN Trangthai INT, IN Filedinhkem VARCHAR(255),
    IN Thue INT, IN Cuocvanchuyen INT, IN Tukhoa VARCHAR(500), IN Soluong INT, IN Khuyenmai TEXT,
    IN Soluongban INT, IN Soluongbinhchon INT, IN Diemthuong INT, OUT RetValue INT)
BEGIN
    INSERT INTO Sanpham (Tensanpham, Kyhieu, Danhmuc, Mota, Chitiet, Anh, Thutu, Gia, Giacu, Makieutien,
        Trangthai, Filedinhkem, Thue, Cuocvanchuyen, Tukhoa, Soluong, Khuyenmai, Soluongban,
        Soluongbinhchon, Diemthuong)
    VALUES (Tensanpham, Kyhieu, Danhmuc, Mota, Chitiet, Anh, Thutu, Gia, Giacu, Makieutien,
        Trangthai, Filedinhkem, Thue, Cuocvanchuyen, Tukhoa, Soluong, Khuyenmai, Soluongban,
        Soluongbinhchon, Diemthuong);
    SET RetValue = LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS sp_update_Lang_vi_Sanpham$$
CREATE PROCEDURE sp_update_Lang_vi_Sanpham(IN Masanpham INT, IN Tensanpham VARCHAR(500),
    IN Kyhieu VARCHAR(500), IN Danhmuc VARCHAR(1000), IN Mota TEXT, IN Chitiet LONGTEXT,
    IN Anh VARCHAR(255), IN Thutu INT, IN Gia DOUBLE, IN Giacu DOUBLE, IN Makieutien INT,
    IN Trangthai INT, IN Filedinhkem VARCHAR(255), IN Thue INT, IN Cuocvanchuyen INT,
    IN Tukhoa VARCHAR(500), IN Soluong INT, IN Khuyenmai TEXT, IN Soluongban INT,
    IN Soluongbinhchon INT, IN Diemthuong INT)
BEGIN
    UPDATE Sanpham s SET s.Tensanpham = Tensanpham, s.Kyhieu = Kyhieu, s.Danhmuc = Danhmuc,
        s.Mota = Mota, s.Chitiet = Chitiet, s.Anh = Anh, s.Thutu = Thutu, s.Gia = Gia, s.Giacu = Giacu,
        s.Makieutien = Makieutien, s.Trangthai = Trangthai, s.Filedinhkem = Filedinhkem, s.Thue = Thue,
        s.Cuocvanchuyen = Cuocvanchuyen, s.Tukhoa = Tukhoa, s.Soluong = Soluong,
        s.Khuyenmai = Khuyenmai, s.Soluongban = Soluongban, s.Soluongbinhchon = Soluongbinhchon,
        s.Diemthuong = Diemthuong
    WHERE s.Masanpham = Masanpham;
END$$

DROP PROCEDURE IF EXISTS sp_delete_Lang_vi_Sanpham$$
CREATE PROCEDURE sp_delete_Lang_vi_Sanpham(IN Masanpham INT)
BEGIN
    DELETE s FROM Sanpham s WHERE s.Masanpham = Masanpham;
END$$

-- ---------------------------------------------------------------------------------------------
-- Danhmuc
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Danhmuc$$
CREATE PROCEDURE sp_select_Lang_vi_Danhmuc()
BEGIN
    SELECT d.* FROM Danhmuc d ORDER BY d.Thutu, d.Madanhmuc;
END$$

DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Danhmuc_byparentid$$
CREATE PROCEDURE sp_select_Lang_vi_Danhmuc_byparentid(IN Parentid INT)
BEGIN
    SELECT d.* FROM Danhmuc d WHERE d.ParentID = Parentid ORDER BY d.Thutu, d.Madanhmuc;
END$$

-- Children of Parentid of type Maloaidanhmuc (0 = all types), sorted by the column named in Sapxep
-- (Maloaidanhmuc, Thutu, Tendanhmuc, otherwise Madanhmuc), ascending when Trinhtu = 'Tangdan'.
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Danhmuc_byparentid_sapxep$$
CREATE PROCEDURE sp_select_Lang_vi_Danhmuc_byparentid_sapxep(IN Parentid INT, IN Sapxep VARCHAR(50),
    IN Trinhtu VARCHAR(50), IN Maloaidanhmuc INT)
BEGIN
    SELECT d.* FROM Danhmuc d
    WHERE d.ParentID = Parentid AND (Maloaidanhmuc = 0 OR d.Maloaidanhmuc = Maloaidanhmuc)
    ORDER BY
        IF(Trinhtu = 'Tangdan', CASE Sapxep WHEN 'Maloaidanhmuc' THEN d.Maloaidanhmuc
            WHEN 'Thutu' THEN d.Thutu WHEN 'Tendanhmuc' THEN 0 ELSE d.Madanhmuc END, NULL) ASC,
        IF(Trinhtu = 'Tangdan', NULL, CASE Sapxep WHEN 'Maloaidanhmuc' THEN d.Maloaidanhmuc
            WHEN 'Thutu' THEN d.Thutu WHEN 'Tendanhmuc' THEN 0 ELSE d.Madanhmuc END) DESC,
        IF(Sapxep = 'Tendanhmuc' AND Trinhtu = 'Tangdan', d.Tendanhmuc, NULL) ASC,
        IF(Sapxep = 'Tendanhmuc' AND Trinhtu <> 'Tangdan', d.Tendanhmuc, NULL) DESC,
        d.Thutu, d.Madanhmuc;
END$$

DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Danhmuc_maloaidanhmuc_parentid$$
CREATE PROCEDURE sp_select_Lang_vi_Danhmuc_maloaidanhmuc_parentid(IN Maloaidanhmuc INT, IN ParentID INT)
BEGIN
    SELECT d.* FROM Danhmuc d
    WHERE d.Maloaidanhmuc = Maloaidanhmuc AND d.ParentID = ParentID
    ORDER BY d.Thutu, d.Madanhmuc;
END$$

DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Danhmuc_bymadanhmuc$$
CREATE PROCEDURE sp_select_Lang_vi_Danhmuc_bymadanhmuc(IN Madanhmuc INT)
BEGIN
    SELECT d.* FROM Danhmuc d WHERE d.Madanhmuc = Madanhmuc;
END$$

-- Admin tree list: the roots of type Maloaidanhmuc (0 = all types) and everything below them, in
-- depth-first order. The Khoa column carries the depth (0 root, 1, 2, 3), which Quanlydanhmuc uses
-- for indentation; the stored Khoa is untouched.
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Danhmuc_quanlydanhmuc$$
CREATE PROCEDURE sp_select_Lang_vi_Danhmuc_quanlydanhmuc(IN Maloaidanhmuc INT)
BEGIN
    WITH RECURSIVE cay (Madanhmuc, Capdo, Duong) AS (
        SELECT r.Madanhmuc, 0, CAST(CONCAT(LPAD(r.Thutu, 6, '0'), LPAD(r.Madanhmuc, 6, '0')) AS CHAR(1000))
        FROM Danhmuc r
        WHERE r.ParentID = 0 AND (Maloaidanhmuc = 0 OR r.Maloaidanhmuc = Maloaidanhmuc)
        UNION ALL
        SELECT c.Madanhmuc, p.Capdo + 1, CONCAT(p.Duong, LPAD(c.Thutu, 6, '0'), LPAD(c.Madanhmuc, 6, '0'))
        FROM Danhmuc c JOIN cay p ON c.ParentID = p.Madanhmuc
        WHERE p.Capdo < 10
    )
    SELECT d.Madanhmuc, d.Tendanhmuc, d.ParentID, d.Kyhieu, d.Mota, d.Maloaidanhmuc, d.URL, d.Link,
           d.Anh, d.Thutu, d.Trangthai, t.Capdo AS Khoa, d.Mau, d.Tukhoa, d.Gioithieu, d.Hinhthuc
    FROM cay t JOIN Danhmuc d ON d.Madanhmuc = t.Madanhmuc
    ORDER BY t.Duong;
END$$

DROP PROCEDURE IF EXISTS sp_insert_Lang_vi_Danhmuc$$
CREATE PROCEDURE sp_insert_Lang_vi_Danhmuc(IN Tendanhmuc VARCHAR(500), IN Kyhieu VARCHAR(500), IN Mota TEXT,
    IN ParentID INT, IN Maloaidanhmuc INT, IN URL VARCHAR(500), IN Link VARCHAR(500), IN Anh VARCHAR(255),
    IN Thutu INT, IN Trangthai INT, IN Khoa INT, IN Mau VARCHAR(255), IN Tukhoa VARCHAR(500),
    IN Gioithieu VARCHAR(1000), IN Hinhthuc INT, OUT RetValue INT)
BEGIN
    INSERT INTO Danhmuc (Tendanhmuc, Kyhieu, Mota, ParentID, Maloaidanhmuc, URL, Link, Anh, Thutu,
        Trangthai, Khoa, Mau, Tukhoa, Gioithieu, Hinhthuc)
    VALUES (Tendanhmuc, Kyhieu, Mota, ParentID, Maloaidanhmuc, URL, Link, Anh, Thutu,
        Trangthai, Khoa, Mau, Tukhoa, Gioithieu, Hinhthuc);
    SET RetValue = LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS sp_update_Lang_vi_Danhmuc$$
CREATE PROCEDURE sp_update_Lang_vi_Danhmuc(IN Madanhmuc INT, IN Tendanhmuc VARCHAR(500), IN Kyhieu VARCHAR(500),
    IN Mota TEXT, IN ParentID INT, IN Maloaidanhmuc INT, IN URL VARCHAR(500), IN Link VARCHAR(500),
    IN Anh VARCHAR(255), IN Thutu INT, IN Trangthai INT, IN Khoa INT, IN Mau VARCHAR(255),
    IN Tukhoa VARCHAR(500), IN Gioithieu VARCHAR(1000), IN Hinhthuc INT)
BEGIN
    UPDATE Danhmuc d SET d.Tendanhmuc = Tendanhmuc, d.Kyhieu = Kyhieu, d.Mota = Mota,
        d.ParentID = ParentID, d.Maloaidanhmuc = Maloaidanhmuc, d.URL = URL, d.Link = Link, d.Anh = Anh,
        d.Thutu = Thutu, d.Trangthai = Trangthai, d.Khoa = Khoa, d.Mau = Mau, d.Tukhoa = Tukhoa,
        d.Gioithieu = Gioithieu, d.Hinhthuc = Hinhthuc
    WHERE d.Madanhmuc = Madanhmuc;
END$$

-- Deletes the one row only; Admin/Recycle removes orphans and stale ids afterwards.
DROP PROCEDURE IF EXISTS sp_delete_Lang_vi_Danhmuc$$
CREATE PROCEDURE sp_delete_Lang_vi_Danhmuc(IN Madanhmuc INT)
BEGIN
    DELETE d FROM Danhmuc d WHERE d.Madanhmuc = Madanhmuc;
END$$

-- Dieukien: 1 name contains Tendanhmuc; 7 type Maloaidanhmuc at level Khoa;
-- 8 by Kyhieu (the caller keeps the last row, so content categories, types 1 and 2, come last:
-- a menu item may share the slug of the category it links to).
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Danhmuc_dieukien$$
CREATE PROCEDURE sp_select_Lang_vi_Danhmuc_dieukien(IN Dieukien INT, IN Madanhmuc INT,
    IN Tendanhmuc VARCHAR(500), IN Kyhieu VARCHAR(500), IN Mota TEXT, IN ParentID INT, IN Maloaidanhmuc INT,
    IN URL VARCHAR(500), IN Link VARCHAR(500), IN Anh VARCHAR(255), IN Thutu INT, IN Trangthai INT,
    IN Khoa INT, IN Mau VARCHAR(255), IN Tukhoa VARCHAR(500), IN Gioithieu VARCHAR(1000), IN Hinhthuc INT)
BEGIN
    IF Dieukien = 1 THEN
        SELECT d.* FROM Danhmuc d WHERE d.Tendanhmuc LIKE CONCAT('%', Tendanhmuc, '%')
        ORDER BY d.Maloaidanhmuc, d.Thutu, d.Madanhmuc;
    ELSEIF Dieukien = 7 THEN
        SELECT d.* FROM Danhmuc d WHERE d.Maloaidanhmuc = Maloaidanhmuc AND d.Khoa = Khoa
        ORDER BY d.Thutu, d.Madanhmuc;
    ELSEIF Dieukien = 8 THEN
        SELECT d.* FROM Danhmuc d WHERE d.Kyhieu = Kyhieu
        ORDER BY d.Maloaidanhmuc IN (1, 2), d.Madanhmuc;
    END IF;
END$$

-- ---------------------------------------------------------------------------------------------
-- Danhmuc_vitri (placements are never filtered on Trangthai: the admin lists them all)
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Danhmuc_vitri$$
CREATE PROCEDURE sp_select_Lang_vi_Danhmuc_vitri()
BEGIN
    SELECT dv.* FROM Danhmuc_vitri dv ORDER BY dv.Mavitri, dv.Thutu, dv.Madanhmuc_vitri;
END$$

DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Danhmuc_vitri_bymadanhmuc_vitri$$
CREATE PROCEDURE sp_select_Lang_vi_Danhmuc_vitri_bymadanhmuc_vitri(IN Madanhmuc_vitri INT)
BEGIN
    SELECT dv.* FROM Danhmuc_vitri dv WHERE dv.Madanhmuc_vitri = Madanhmuc_vitri;
END$$

DROP PROCEDURE IF EXISTS sp_insert_Lang_vi_Danhmuc_vitri$$
CREATE PROCEDURE sp_insert_Lang_vi_Danhmuc_vitri(IN Madanhmuc INT, IN Sobanghi INT, IN Mavitri INT,
    IN Makieuhienthi INT, IN Thutu INT, IN Trangthai INT, IN Chieurong VARCHAR(50), IN Chieucao VARCHAR(50),
    OUT RetValue INT)
BEGIN
    INSERT INTO Danhmuc_vitri (Madanhmuc, Sobanghi, Mavitri, Makieuhienthi, Chieucao, Chieurong, Thutu, Trangthai)
    VALUES (Madanhmuc, Sobanghi, Mavitri, Makieuhienthi, Chieucao, Chieurong, Thutu, Trangthai);
    SET RetValue = LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS sp_update_Lang_vi_Danhmuc_vitri$$
CREATE PROCEDURE sp_update_Lang_vi_Danhmuc_vitri(IN Madanhmuc_vitri INT, IN Madanhmuc INT, IN Sobanghi INT,
    IN Mavitri INT, IN Makieuhienthi INT, IN Thutu INT, IN Trangthai INT, IN Chieurong VARCHAR(50),
    IN Chieucao VARCHAR(50))
BEGIN
    UPDATE Danhmuc_vitri dv SET dv.Madanhmuc = Madanhmuc, dv.Sobanghi = Sobanghi, dv.Mavitri = Mavitri,
        dv.Makieuhienthi = Makieuhienthi, dv.Thutu = Thutu, dv.Trangthai = Trangthai,
        dv.Chieurong = Chieurong, dv.Chieucao = Chieucao
    WHERE dv.Madanhmuc_vitri = Madanhmuc_vitri;
END$$

DROP PROCEDURE IF EXISTS sp_delete_Lang_vi_Danhmuc_vitri$$
CREATE PROCEDURE sp_delete_Lang_vi_Danhmuc_vitri(IN Madanhmuc_vitri INT)
BEGIN
    DELETE dv FROM Danhmuc_vitri dv WHERE dv.Madanhmuc_vitri = Madanhmuc_vitri;
END$$

-- Dieukien: 1 placements of category Madanhmuc; 2 the one at Mavitri with order Thutu;
-- 3 placements at position Mavitri in order.
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Danhmuc_vitri_dieukien$$
CREATE PROCEDURE sp_select_Lang_vi_Danhmuc_vitri_dieukien(IN Dieukien INT, IN Madanhmuc_vitri INT,
    IN Madanhmuc INT, IN Sobanghi INT, IN Mavitri INT, IN Makieuhienthi INT, IN Thutu INT, IN Trangthai INT,
    IN Chieucao VARCHAR(50), IN Chieurong VARCHAR(50))
BEGIN
    IF Dieukien = 1 THEN
        SELECT dv.* FROM Danhmuc_vitri dv WHERE dv.Madanhmuc = Madanhmuc
        ORDER BY dv.Mavitri, dv.Thutu, dv.Madanhmuc_vitri;
    ELSEIF Dieukien = 2 THEN
        SELECT dv.* FROM Danhmuc_vitri dv WHERE dv.Mavitri = Mavitri AND dv.Thutu = Thutu
        ORDER BY dv.Madanhmuc_vitri;
    ELSEIF Dieukien = 3 THEN
        SELECT dv.* FROM Danhmuc_vitri dv WHERE dv.Mavitri = Mavitri
        ORDER BY dv.Thutu, dv.Madanhmuc_vitri;
    END IF;
END$$

-- ---------------------------------------------------------------------------------------------
-- Vitri. Page names are matched as substrings of Tenvitri ("Header (Trang chủ <*>)"), because
-- callers pass bare page names, names without "<*>" and full slot names alike.
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Vitri$$
CREATE PROCEDURE sp_select_Lang_vi_Vitri()
BEGIN
    SELECT v.* FROM Vitri v ORDER BY v.Mavitri;
END$$

DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Vitri_tenvitri$$
CREATE PROCEDURE sp_select_Lang_vi_Vitri_tenvitri(IN Tenvitri VARCHAR(255))
BEGIN
    SELECT v.* FROM Vitri v WHERE v.Tenvitri LIKE CONCAT('%', Tenvitri, '%') ORDER BY v.Thutu, v.Mavitri;
END$$

DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Vitri_mavitri$$
CREATE PROCEDURE sp_select_Lang_vi_Vitri_mavitri(IN Mavitri INT)
BEGIN
    SELECT v.* FROM Vitri v WHERE v.Mavitri = Mavitri;
END$$

DROP PROCEDURE IF EXISTS sp_insert_Lang_vi_Vitri$$
CREATE PROCEDURE sp_insert_Lang_vi_Vitri(OUT RetValue INT, IN Mavitri INT, IN Sitemaster VARCHAR(20),
    IN Tenvitri VARCHAR(255), IN Trangthai INT, IN Thutu INT, IN Theme VARCHAR(20))
BEGIN
    INSERT INTO Vitri (Sitemaster, Tenvitri, Trangthai, Thutu, Theme)
    VALUES (Sitemaster, Tenvitri, Trangthai, Thutu, Theme);
    SET RetValue = LAST_INSERT_ID();
END$$

-- Tenvitri is a page name: every slot "<slot> (<page>)" of that page gets the master and theme.
-- Mavitri, Trangthai and Thutu arrive as defaults and are not written.
DROP PROCEDURE IF EXISTS sp_update_Lang_vi_Vitri$$
CREATE PROCEDURE sp_update_Lang_vi_Vitri(IN Mavitri INT, IN Sitemaster VARCHAR(20), IN Tenvitri VARCHAR(255),
    IN Trangthai INT, IN Thutu INT, IN Theme VARCHAR(20))
BEGIN
    UPDATE Vitri v SET v.Sitemaster = Sitemaster, v.Theme = Theme
    WHERE v.Tenvitri LIKE CONCAT('%(', Tenvitri, ')%');
END$$

DROP PROCEDURE IF EXISTS sp_delete_Lang_vi_Vitri$$
CREATE PROCEDURE sp_delete_Lang_vi_Vitri(IN Mavitri VARCHAR(20))
BEGIN
    DELETE v FROM Vitri v WHERE v.Mavitri = Mavitri;
END$$

-- Dieukien: 1 all slots by Thutu; 2 the slots of page Tenvitri by Thutu (the n-th row fills
-- placeholder n, so the order matters).
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Vitri_dieukien$$
CREATE PROCEDURE sp_select_Lang_vi_Vitri_dieukien(IN Dieukien INT, IN Mavitri INT, IN Sitemaster VARCHAR(20),
    IN Tenvitri VARCHAR(255), IN Trangthai INT, IN Thutu INT, IN Theme VARCHAR(20))
BEGIN
    IF Dieukien = 1 THEN
        SELECT v.* FROM Vitri v ORDER BY v.Thutu ASC, v.Mavitri;
    ELSEIF Dieukien = 2 THEN
        SELECT v.* FROM Vitri v WHERE v.Tenvitri LIKE CONCAT('%', Tenvitri, '%')
        ORDER BY v.Thutu ASC, v.Mavitri;
    END IF;
END$$

-- ---------------------------------------------------------------------------------------------
-- Kieuhienthi (codes 1..38 are fixed; an insert keeps a given code)
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Kieuhienthi$$
CREATE PROCEDURE sp_select_Lang_vi_Kieuhienthi()
BEGIN
    SELECT k.* FROM Kieuhienthi k ORDER BY k.Makieuhienthi;
END$$

-- Dieukien: 1 by id; 2 by Trangthai; 3 by Modulehienthi and Trangthai.
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Kieuhienthi_dieukien$$
CREATE PROCEDURE sp_select_Lang_vi_Kieuhienthi_dieukien(IN Dieukien INT, IN Makieuhienthi INT,
    IN Tenkieuhienthi VARCHAR(255), IN Trangthai INT, IN Modulehienthi INT)
BEGIN
    IF Dieukien = 1 THEN
        SELECT k.* FROM Kieuhienthi k WHERE k.Makieuhienthi = Makieuhienthi;
    ELSEIF Dieukien = 2 THEN
        SELECT k.* FROM Kieuhienthi k WHERE k.Trangthai = Trangthai ORDER BY k.Makieuhienthi;
    ELSEIF Dieukien = 3 THEN
        SELECT k.* FROM Kieuhienthi k WHERE k.Modulehienthi = Modulehienthi AND k.Trangthai = Trangthai
        ORDER BY k.Makieuhienthi;
    END IF;
END$$

DROP PROCEDURE IF EXISTS sp_insert_Lang_vi_Kieuhienthi$$
CREATE PROCEDURE sp_insert_Lang_vi_Kieuhienthi(OUT RetValue INT, IN Makieuhienthi INT,
    IN Tenkieuhienthi VARCHAR(255), IN Trangthai INT, IN Modulehienthi INT)
BEGIN
    INSERT INTO Kieuhienthi (Makieuhienthi, Tenkieuhienthi, Modulehienthi, Trangthai)
    VALUES (NULLIF(Makieuhienthi, 0), Tenkieuhienthi, Modulehienthi, Trangthai);
    SET RetValue = LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS sp_update_Lang_vi_Kieuhienthi$$
CREATE PROCEDURE sp_update_Lang_vi_Kieuhienthi(IN Makieuhienthi INT, IN Tenkieuhienthi VARCHAR(255),
    IN Trangthai INT, IN Modulehienthi INT)
BEGIN
    UPDATE Kieuhienthi k SET k.Tenkieuhienthi = Tenkieuhienthi, k.Trangthai = Trangthai,
        k.Modulehienthi = Modulehienthi
    WHERE k.Makieuhienthi = Makieuhienthi;
END$$

DROP PROCEDURE IF EXISTS sp_delete_Lang_vi_Kieuhienthi$$
CREATE PROCEDURE sp_delete_Lang_vi_Kieuhienthi(IN Makieuhienthi VARCHAR(20))
BEGIN
    DELETE k FROM Kieuhienthi k WHERE k.Makieuhienthi = Makieuhienthi;
END$$

-- ---------------------------------------------------------------------------------------------
-- Loaidanhmuc
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Loaidanhmuc$$
CREATE PROCEDURE sp_select_Lang_vi_Loaidanhmuc()
BEGIN
    SELECT l.* FROM Loaidanhmuc l ORDER BY l.Maloaidanhmuc;
END$$

DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Loaidanhmuc_tinhtrang$$
CREATE PROCEDURE sp_select_Lang_vi_Loaidanhmuc_tinhtrang(IN Trangthai INT)
BEGIN
    SELECT l.* FROM Loaidanhmuc l WHERE l.Trangthai = Trangthai ORDER BY l.Maloaidanhmuc;
END$$

-- ---------------------------------------------------------------------------------------------
-- Module
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Module$$
CREATE PROCEDURE sp_select_Lang_vi_Module()
BEGIN
    SELECT m.* FROM Module m ORDER BY m.Mamodule;
END$$

-- Dieukien: 1 by id; 2 by Trangthai.
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Module_dieukien$$
CREATE PROCEDURE sp_select_Lang_vi_Module_dieukien(IN Dieukien INT, IN Mamodule INT, IN Tenmodule VARCHAR(255),
    IN Trangthai INT)
BEGIN
    IF Dieukien = 1 THEN
        SELECT m.* FROM Module m WHERE m.Mamodule = Mamodule;
    ELSEIF Dieukien = 2 THEN
        SELECT m.* FROM Module m WHERE m.Trangthai = Trangthai ORDER BY m.Mamodule;
    END IF;
END$$

DROP PROCEDURE IF EXISTS sp_insert_Lang_vi_Module$$
CREATE PROCEDURE sp_insert_Lang_vi_Module(OUT RetValue INT, IN Mamodule INT, IN Tenmodule VARCHAR(255),
    IN Trangthai INT)
BEGIN
    INSERT INTO Module (Tenmodule, Trangthai) VALUES (Tenmodule, Trangthai);
    SET RetValue = LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS sp_update_Lang_vi_Module$$
CREATE PROCEDURE sp_update_Lang_vi_Module(IN Mamodule INT, IN Tenmodule VARCHAR(255), IN Trangthai INT)
BEGIN
    UPDATE Module m SET m.Tenmodule = Tenmodule, m.Trangthai = Trangthai WHERE m.Mamodule = Mamodule;
END$$

DROP PROCEDURE IF EXISTS sp_delete_Lang_vi_Module$$
CREATE PROCEDURE sp_delete_Lang_vi_Module(IN Mamodule VARCHAR(20))
BEGIN
    DELETE m FROM Module m WHERE m.Mamodule = Mamodule;
END$$

-- ---------------------------------------------------------------------------------------------
-- Masterpage, Theme
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Masterpage$$
CREATE PROCEDURE sp_select_Lang_vi_Masterpage()
BEGIN
    SELECT mp.* FROM Masterpage mp ORDER BY mp.Mamasterpage;
END$$

-- Dieukien: 1 by id.
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Masterpage_dieukien$$
CREATE PROCEDURE sp_select_Lang_vi_Masterpage_dieukien(IN Dieukien INT, IN Mamasterpage INT,
    IN Tenmasterpage VARCHAR(100))
BEGIN
    IF Dieukien = 1 THEN
        SELECT mp.* FROM Masterpage mp WHERE mp.Mamasterpage = Mamasterpage;
    END IF;
END$$

DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Theme$$
CREATE PROCEDURE sp_select_Lang_vi_Theme()
BEGIN
    SELECT th.* FROM Theme th ORDER BY th.Matheme;
END$$

-- Dieukien: 1 by id; 2 the themes of master Mamasterpage (Trangthai is not filtered: the caller
-- leaves it at its default).
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Theme_dieukien$$
CREATE PROCEDURE sp_select_Lang_vi_Theme_dieukien(IN Dieukien INT, IN Matheme INT, IN Tieude VARCHAR(100),
    IN Trangthai INT, IN Mamasterpage INT, IN Anh VARCHAR(255))
BEGIN
    IF Dieukien = 1 THEN
        SELECT th.* FROM Theme th WHERE th.Matheme = Matheme;
    ELSEIF Dieukien = 2 THEN
        SELECT th.* FROM Theme th WHERE th.Mamasterpage = Mamasterpage ORDER BY th.Matheme;
    END IF;
END$$

-- ---------------------------------------------------------------------------------------------
-- Thamso. The select also feeds ~/User/XML/Thamso.xml, so its column names are exact.
-- Tenthamso is the key; inserting an existing name updates it.
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Thamso$$
CREATE PROCEDURE sp_select_Lang_vi_Thamso()
BEGIN
    SELECT t.Mathamso, t.Tenthamso, t.Noidung, t.Thutu, t.Hienthinoidung FROM Thamso t ORDER BY t.Thutu, t.Mathamso;
END$$

DROP PROCEDURE IF EXISTS sp_insert_Lang_vi_Thamso$$
CREATE PROCEDURE sp_insert_Lang_vi_Thamso(IN Tenthamso VARCHAR(255), IN Noidung TEXT, IN Thutu INT,
    IN Hienthinoidung INT, OUT RetValue INT)
BEGIN
    IF EXISTS (SELECT 1 FROM Thamso t WHERE t.Tenthamso = Tenthamso) THEN
        UPDATE Thamso t SET t.Noidung = Noidung, t.Thutu = Thutu, t.Hienthinoidung = Hienthinoidung
        WHERE t.Tenthamso = Tenthamso;
    ELSE
        INSERT INTO Thamso (Tenthamso, Noidung, Thutu, Hienthinoidung)
        VALUES (Tenthamso, Noidung, Thutu, Hienthinoidung);
        SET RetValue = LAST_INSERT_ID();
    END IF;
END$$

DROP PROCEDURE IF EXISTS sp_update_Lang_vi_Thamso$$
CREATE PROCEDURE sp_update_Lang_vi_Thamso(IN Tenthamso VARCHAR(255), IN Noidung TEXT, IN Thutu INT,
    IN Hienthinoidung INT)
BEGIN
    UPDATE Thamso t SET t.Noidung = Noidung, t.Thutu = Thutu, t.Hienthinoidung = Hienthinoidung
    WHERE t.Tenthamso = Tenthamso;
END$$

-- ---------------------------------------------------------------------------------------------
-- URL. The select also feeds ~/User/XML/URL.xml, so its column names are exact.
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_URL$$
CREATE PROCEDURE sp_select_Lang_vi_URL()
BEGIN
    SELECT u.Maurl, u.Tenurl, u.Hyperlink FROM URL u ORDER BY u.Maurl;
END$$

-- Retvalue (lower-case v) arrives as a plain input 1 and is unused.
DROP PROCEDURE IF EXISTS sp_insert_Lang_vi_URL$$
CREATE PROCEDURE sp_insert_Lang_vi_URL(IN Retvalue INT, IN Maurl INT, IN Tenurl VARCHAR(255),
    IN Hyperlink VARCHAR(255))
BEGIN
    INSERT INTO URL (Tenurl, Hyperlink) VALUES (Tenurl, Hyperlink);
END$$

-- Dieukien: 1 pages that own layout slots (a Vitri named "... (<Tenurl>)");
-- 2 by Maurl; a caller that leaves Maurl 0 gives the page in Hyperlink instead, either as the
--   Hyperlink itself or as the Maurl number (Dratavio_thietlap.Master does this);
-- 4 name contains Tenurl.
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_URL_dieukien$$
CREATE PROCEDURE sp_select_Lang_vi_URL_dieukien(IN Dieukien INT, IN Maurl INT, IN Tenurl VARCHAR(255),
    IN Hyperlink VARCHAR(255))
BEGIN
    IF Dieukien = 1 THEN
        SELECT u.Maurl, u.Tenurl, u.Hyperlink FROM URL u
        WHERE EXISTS (SELECT 1 FROM Vitri v WHERE v.Tenvitri LIKE CONCAT('%(', u.Tenurl, ')%'))
        ORDER BY u.Maurl;
    ELSEIF Dieukien = 2 THEN
        SELECT u.Maurl, u.Tenurl, u.Hyperlink FROM URL u
        WHERE u.Maurl = Maurl
           OR (Maurl = 0 AND (u.Hyperlink = Hyperlink
               OR (Hyperlink REGEXP '^[0-9]+$' AND u.Maurl = CAST(Hyperlink AS UNSIGNED))));
    ELSEIF Dieukien = 4 THEN
        SELECT u.Maurl, u.Tenurl, u.Hyperlink FROM URL u WHERE u.Tenurl LIKE CONCAT('%', Tenurl, '%')
        ORDER BY u.Maurl;
    END IF;
END$$

-- ---------------------------------------------------------------------------------------------
-- Khachhang. Maquyen 1 admin, 2 staff, 3 member, 4 the buyer/recipient/contact rows written by
-- checkout and the contact form (they may carry a member's Username).
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Khachhang$$
CREATE PROCEDURE sp_select_Lang_vi_Khachhang()
BEGIN
    SELECT k.* FROM Khachhang k ORDER BY k.Makhachhang;
END$$

DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Khachhang_username_password_quyen$$
CREATE PROCEDURE sp_select_Lang_vi_Khachhang_username_password_quyen(IN Username VARCHAR(100),
    IN Password VARCHAR(100), IN Maquyen INT)
BEGIN
    SELECT k.* FROM Khachhang k
    WHERE k.Username = Username AND k.Password = Password AND k.Maquyen = Maquyen
    ORDER BY k.Makhachhang;
END$$

DROP PROCEDURE IF EXISTS sp_insert_Lang_vi_Khachhang$$
CREATE PROCEDURE sp_insert_Lang_vi_Khachhang(IN Makhachhang INT, IN ParentID INT, IN Tenkhachhang VARCHAR(255),
    IN Nguoidaidien VARCHAR(255), IN Diachi VARCHAR(500), IN Dienthoai VARCHAR(50), IN Fax VARCHAR(50),
    IN Email VARCHAR(255), IN Website VARCHAR(255), IN Gioitinh VARCHAR(10), IN Tuoi INT,
    IN Username VARCHAR(100), IN Password VARCHAR(100), IN Trangthai INT, IN Maquyen INT, IN Mota TEXT,
    IN From_form VARCHAR(100), IN Diemthuong INT, OUT RetValue INT)
BEGIN
    -- An account (role other than 4) may not take a user name another account has: RetValue 0.
    IF Maquyen <> 4 AND Username <> '' AND EXISTS (SELECT 1 FROM Khachhang k
            WHERE k.Username = Username AND k.Maquyen <> 4) THEN
        SET RetValue = 0;
    ELSE
        INSERT INTO Khachhang (Tenkhachhang, ParentID, Nguoidaidien, Diachi, Dienthoai, Fax, Email, Website,
            Trangthai, Gioitinh, Tuoi, Username, Password, Maquyen, Mota, From_form, Diemthuong)
        VALUES (Tenkhachhang, ParentID, Nguoidaidien, Diachi, Dienthoai, Fax, Email, Website,
            Trangthai, Gioitinh, Tuoi, Username, Password, Maquyen, Mota, From_form, Diemthuong);
        SET RetValue = LAST_INSERT_ID();
    END IF;
END$$

DROP PROCEDURE IF EXISTS sp_update_Lang_vi_Khachhang$$
CREATE PROCEDURE sp_update_Lang_vi_Khachhang(IN Makhachhang INT, IN ParentID INT, IN Tenkhachhang VARCHAR(255),
    IN Nguoidaidien VARCHAR(255), IN Diachi VARCHAR(500), IN Dienthoai VARCHAR(50), IN Fax VARCHAR(50),
    IN Email VARCHAR(255), IN Website VARCHAR(255), IN Gioitinh VARCHAR(10), IN Tuoi INT,
    IN Username VARCHAR(100), IN Password VARCHAR(100), IN Trangthai INT, IN Maquyen INT, IN Mota TEXT,
    IN From_form VARCHAR(100), IN Diemthuong INT)
BEGIN
    UPDATE Khachhang k SET k.ParentID = ParentID, k.Tenkhachhang = Tenkhachhang,
        k.Nguoidaidien = Nguoidaidien, k.Diachi = Diachi, k.Dienthoai = Dienthoai, k.Fax = Fax,
        k.Email = Email, k.Website = Website, k.Gioitinh = Gioitinh, k.Tuoi = Tuoi,
        k.Username = Username, k.Password = Password, k.Trangthai = Trangthai, k.Maquyen = Maquyen,
        k.Mota = Mota, k.From_form = From_form, k.Diemthuong = Diemthuong
    WHERE k.Makhachhang = Makhachhang;
END$$

DROP PROCEDURE IF EXISTS sp_delete_Lang_vi_Khachhang$$
CREATE PROCEDURE sp_delete_Lang_vi_Khachhang(IN Makhachhang INT)
BEGIN
    DELETE k FROM Khachhang k WHERE k.Makhachhang = Makhachhang;
END$$

-- Dieukien: 1 by id; 2 the account with Username (callers set Username although the BLL calls it
-- "by name"); 3 the account with Email; 4 the account with Username and Password (front-end
-- login); 5 every row with Username, order rows included; 6 everyone but role Maquyen.
-- 2, 3 and 4 skip the role-4 order/contact copies, so the real account is found.
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Khachhang_dieukien$$
CREATE PROCEDURE sp_select_Lang_vi_Khachhang_dieukien(IN Dieukien INT, IN Makhachhang INT, IN ParentID INT,
    IN Tenkhachhang VARCHAR(255), IN Nguoidaidien VARCHAR(255), IN Diachi VARCHAR(500), IN Dienthoai VARCHAR(50),
    IN Fax VARCHAR(50), IN Email VARCHAR(255), IN Website VARCHAR(255), IN Gioitinh VARCHAR(10), IN Tuoi INT,
    IN Username VARCHAR(100), IN Password VARCHAR(100), IN Trangthai INT, IN Maquyen INT, IN Mota TEXT,
    IN From_form VARCHAR(100), IN Diemthuong INT)
BEGIN
    IF Dieukien = 1 THEN
        SELECT k.* FROM Khachhang k WHERE k.Makhachhang = Makhachhang;
    ELSEIF Dieukien = 2 THEN
        SELECT k.* FROM Khachhang k WHERE k.Username = Username AND k.Username <> '' AND k.Maquyen <> 4
        ORDER BY k.Makhachhang;
    ELSEIF Dieukien = 3 THEN
        SELECT k.* FROM Khachhang k WHERE k.Email = Email AND k.Email <> '' AND k.Maquyen <> 4
        ORDER BY k.Makhachhang;
    ELSEIF Dieukien = 4 THEN
        SELECT k.* FROM Khachhang k
        WHERE k.Username = Username AND k.Username <> '' AND k.Password = Password AND k.Maquyen <> 4
        ORDER BY k.Makhachhang;
    ELSEIF Dieukien = 5 THEN
        SELECT k.* FROM Khachhang k WHERE k.Username = Username AND k.Username <> ''
        ORDER BY k.Makhachhang;
    ELSEIF Dieukien = 6 THEN
        SELECT k.* FROM Khachhang k WHERE k.Maquyen <> Maquyen ORDER BY k.Makhachhang;
    END IF;
END$$

-- ---------------------------------------------------------------------------------------------
-- Quyen
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Quyen$$
CREATE PROCEDURE sp_select_Lang_vi_Quyen()
BEGIN
    SELECT q.* FROM Quyen q ORDER BY q.Maquyen;
END$$

-- Dieukien: 1 by id.
DROP PROCEDURE IF EXISTS sp_select_Lang_vi_Quyen_dieukien$$
CREATE PROCEDURE sp_select_Lang_vi_Quyen_dieukien(IN Dieukien INT, IN Maquyen INT, IN Tenquyen VARCHAR(100),
    IN Phanquyen VARCHAR(255))
BEGIN
    IF Dieukien = 1 THEN
        SELECT q.* FROM Quyen q WHERE q.Maquyen = Maquyen;
    END IF;
END$$

DROP PROCEDURE IF EXISTS sp_insert_Lang_vi_Quyen$$
CREATE PROCEDURE sp_insert_Lang_vi_Quyen(OUT RetValue INT, IN Maquyen INT, IN Tenquyen VARCHAR(100),
    IN Phanquyen VARCHAR(255))
BEGIN
    INSERT INTO Quyen (Maquyen, Tenquyen, Phanquyen) VALUES (NULLIF(Maquyen, 0), Tenquyen, Phanquyen);
    SET RetValue = LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS sp_update_Lang_vi_Quyen$$
CREATE PROCEDURE sp_update_Lang_vi_Quyen(IN Maquyen INT, IN Tenquyen VARCHAR(100), IN Phanquyen VARCHAR(255))
BEGIN
    UPDATE Quyen q SET q.Tenquyen = Tenquyen, q.Phanquyen = Phanquyen WHERE q.Maquyen = Maquyen;
END$$

DELIMITER ;
