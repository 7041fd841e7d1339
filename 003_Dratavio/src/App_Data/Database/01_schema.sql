-- Dratavio tables (MariaDB). One table per entity; column names are the ones the DAL mappers read.
-- Ids and flags are plain INT/SMALLINT (never TINYINT(1)/BIT), prices DOUBLE, so .NET ToString()
-- gives "1", "0" and "0" for a zero price. Every column is NOT NULL with a default, so no mapper
-- ever meets a NULL. No foreign keys: the admin Recycle page cleans orphans itself.
-- Load first, into an empty database:  mysql <database> < 01_schema.sql

SET NAMES utf8mb4;

-- Tables and procedure parameters must share one collation, or comparisons fail with
-- "Illegal mix of collations".
ALTER DATABASE CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Sanpham (
    Masanpham       INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Tensanpham      VARCHAR(500) NOT NULL DEFAULT '',
    Kyhieu          VARCHAR(500) NOT NULL DEFAULT '',
    Danhmuc         VARCHAR(1000) NOT NULL DEFAULT ',',   -- category ids wrapped in commas: ",3,7,"
    Mota            TEXT NOT NULL DEFAULT '',
    Chitiet         LONGTEXT NOT NULL DEFAULT '',
    Anh             VARCHAR(255) NOT NULL DEFAULT '',
    Thutu           INT NOT NULL DEFAULT 100,
    Gia             DOUBLE NOT NULL DEFAULT 0,
    Giacu           DOUBLE NOT NULL DEFAULT 0,
    Trangthai       SMALLINT NOT NULL DEFAULT 1,
    Makieutien      INT NOT NULL DEFAULT 1,
    Filedinhkem     VARCHAR(255) NOT NULL DEFAULT '',
    Thue            INT NOT NULL DEFAULT 0,
    Cuocvanchuyen   INT NOT NULL DEFAULT 0,
    Tukhoa          VARCHAR(500) NOT NULL DEFAULT '',
    Soluong         INT NOT NULL DEFAULT 0,
    Khuyenmai       TEXT NOT NULL DEFAULT '',
    Soluongban      INT NOT NULL DEFAULT 0,
    Soluongbinhchon INT NOT NULL DEFAULT 0,
    Diemthuong      INT NOT NULL DEFAULT 0                -- view counter
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Danhmuc (
    Madanhmuc     INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Tendanhmuc    VARCHAR(500) NOT NULL DEFAULT '',
    ParentID      INT NOT NULL DEFAULT 0,
    Kyhieu        VARCHAR(500) NOT NULL DEFAULT '',
    Mota          TEXT NOT NULL DEFAULT '',
    Maloaidanhmuc INT NOT NULL DEFAULT 1,
    URL           VARCHAR(500) NOT NULL DEFAULT '',        -- a URL.Tenurl, or an http link
    Link          VARCHAR(500) NOT NULL DEFAULT '',
    Anh           VARCHAR(255) NOT NULL DEFAULT '',
    Thutu         INT NOT NULL DEFAULT 0,
    Trangthai     SMALLINT NOT NULL DEFAULT 1,
    Khoa          SMALLINT NOT NULL DEFAULT 0,
    Mau           VARCHAR(255) NOT NULL DEFAULT '',
    Tukhoa        VARCHAR(500) NOT NULL DEFAULT '',
    Gioithieu     VARCHAR(1000) NOT NULL DEFAULT '',
    Hinhthuc      SMALLINT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Danhmuc_vitri (
    Madanhmuc_vitri INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Madanhmuc       INT NOT NULL DEFAULT 0,
    Sobanghi        INT NOT NULL DEFAULT 0,                -- 0 = show all
    Mavitri         INT NOT NULL DEFAULT 0,
    Makieuhienthi   INT NOT NULL DEFAULT 0,
    Chieucao        VARCHAR(50) NOT NULL DEFAULT '',
    Chieurong       VARCHAR(50) NOT NULL DEFAULT '',
    Thutu           INT NOT NULL DEFAULT 0,
    Trangthai       SMALLINT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Vitri (
    Mavitri    INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Sitemaster VARCHAR(20) NOT NULL DEFAULT '1',          -- a Mamasterpage
    Tenvitri   VARCHAR(255) NOT NULL DEFAULT '',          -- "<slot> (<page name>)"
    Trangthai  SMALLINT NOT NULL DEFAULT 1,
    Thutu      INT NOT NULL DEFAULT 0,                    -- slot 1..8
    Theme      VARCHAR(20) NOT NULL DEFAULT '1'           -- a Matheme
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Kieuhienthi (
    Makieuhienthi  INT NOT NULL AUTO_INCREMENT PRIMARY KEY, -- 1..38 pick the user control
    Tenkieuhienthi VARCHAR(255) NOT NULL DEFAULT '',
    Modulehienthi  INT NOT NULL DEFAULT 0,
    Trangthai      SMALLINT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Loaidanhmuc (
    Maloaidanhmuc  INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Tenloaidanhmuc VARCHAR(255) NOT NULL DEFAULT '',
    Mota           TEXT NOT NULL DEFAULT '',
    Trangthai      SMALLINT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Module (
    Mamodule  INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Tenmodule VARCHAR(255) NOT NULL DEFAULT '',
    Trangthai SMALLINT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Masterpage (
    Mamasterpage  INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Tenmasterpage VARCHAR(100) NOT NULL DEFAULT ''        -- master file base name
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Theme (
    Matheme      INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Tieude       VARCHAR(100) NOT NULL DEFAULT '',        -- folder under ~/App_Themes/
    Trangthai    SMALLINT NOT NULL DEFAULT 1,
    Mamasterpage INT NOT NULL DEFAULT 0,
    Anh          VARCHAR(255) NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Thamso (
    Mathamso       INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Tenthamso      VARCHAR(255) NOT NULL DEFAULT '',
    Noidung        TEXT NOT NULL DEFAULT '',
    Thutu          INT NOT NULL DEFAULT 0,
    Hienthinoidung SMALLINT NOT NULL DEFAULT 1,
    UNIQUE KEY uq_Thamso_Tenthamso (Tenthamso)            -- the update key
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS URL (
    Maurl     INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Tenurl    VARCHAR(255) NOT NULL DEFAULT '',           -- page name; "<*>" marks a built-in page
    Hyperlink VARCHAR(255) NOT NULL DEFAULT ''            -- first path segment of the page's links
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Khachhang (
    Makhachhang  INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Tenkhachhang VARCHAR(255) NOT NULL DEFAULT '',
    ParentID     INT NOT NULL DEFAULT 0,
    Nguoidaidien VARCHAR(255) NOT NULL DEFAULT '',
    Diachi       VARCHAR(500) NOT NULL DEFAULT '',
    Dienthoai    VARCHAR(50) NOT NULL DEFAULT '',
    Fax          VARCHAR(50) NOT NULL DEFAULT '',
    Email        VARCHAR(255) NOT NULL DEFAULT '',
    Website      VARCHAR(255) NOT NULL DEFAULT '',
    Trangthai    SMALLINT NOT NULL DEFAULT 1,
    Gioitinh     VARCHAR(10) NOT NULL DEFAULT '',
    Tuoi         INT NOT NULL DEFAULT 0,
    Username     VARCHAR(100) NOT NULL DEFAULT '',        -- not unique: order rows copy it
    Password     VARCHAR(100) NOT NULL DEFAULT '',        -- MD5 hex
    Maquyen      INT NOT NULL DEFAULT 4,
    Mota         TEXT NOT NULL DEFAULT '',
    From_form    VARCHAR(100) NOT NULL DEFAULT '',
    Diemthuong   INT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Quyen (
    Maquyen   INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Tenquyen  VARCHAR(100) NOT NULL DEFAULT '',
    Phanquyen VARCHAR(255) NOT NULL DEFAULT ','           -- admin menu panels: ",1,2,5,"
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Hoadon (
    Mahoadon            INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Makhachhang         INT NOT NULL DEFAULT 0,
    Manguoinhan         INT NOT NULL DEFAULT 0,
    Tongtrigia          DOUBLE NOT NULL DEFAULT 0,
    Ngaydat             DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    Mavanchuyen         INT NOT NULL DEFAULT 1,
    Mahinhthucthanhtoan INT NOT NULL DEFAULT 1,
    Trangthai           SMALLINT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Chitiethoadon (
    Machitiethoadon  INT NOT NULL AUTO_INCREMENT PRIMARY KEY, -- not read by the mapper
    Mahoadon         INT NOT NULL DEFAULT 0,
    Masanpham        INT NOT NULL DEFAULT 0,
    Soluong          INT NOT NULL DEFAULT 0,
    Giaquidoi        DOUBLE NOT NULL DEFAULT 0,
    Thanhtien        DOUBLE NOT NULL DEFAULT 0,
    Thuoctinhsanpham INT NOT NULL DEFAULT 0,
    KEY ix_Chitiethoadon_Mahoadon (Mahoadon)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Comment (
    Macomment    INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ParentID     INT NOT NULL DEFAULT 0,
    Dienthoai    VARCHAR(50) NOT NULL DEFAULT '',
    Tieude       VARCHAR(255) NOT NULL DEFAULT '',
    Mota         TEXT NOT NULL DEFAULT '',
    Email        VARCHAR(255) NOT NULL DEFAULT '',
    Tenkhachhang VARCHAR(255) NOT NULL DEFAULT '',
    Masanpham    INT NOT NULL DEFAULT 0,
    Matintuc     INT NOT NULL DEFAULT 0,
    Ngaythang    DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    Luotxem      SMALLINT NOT NULL DEFAULT 0              -- 0 = not yet seen by the admin
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Hinhthucthanhtoan (
    Mahinhthucthanhtoan     INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Maloaihinhthucthanhtoan INT NOT NULL DEFAULT 0,
    Tenhinhthucthanhtoan    VARCHAR(255) NOT NULL DEFAULT '',
    Thutu                   INT NOT NULL DEFAULT 0,
    Trangthai               SMALLINT NOT NULL DEFAULT 1,
    Mota                    TEXT NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Loaihinhthucthanhtoan (
    Maloaihinhthucthanhtoan  INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Tenloaihinhthucthanhtoan VARCHAR(255) NOT NULL DEFAULT '',
    Trangthai                SMALLINT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Hotrotructuyen (
    Mahotro   INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Tieude    VARCHAR(255) NOT NULL DEFAULT '',
    Nickname  VARCHAR(255) NOT NULL DEFAULT '',
    Loai      VARCHAR(50) NOT NULL DEFAULT '',
    Mota      TEXT NOT NULL DEFAULT '',
    Trangthai SMALLINT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Kieutien (
    Makieutien  INT NOT NULL AUTO_INCREMENT PRIMARY KEY,   -- 1 = VND, 2 = USD
    Tenkieutien VARCHAR(50) NOT NULL DEFAULT '',
    Tigia       INT NOT NULL DEFAULT 1,
    Trangthai   SMALLINT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Lienhe (
    Malienhe      INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Makhachhang   INT NOT NULL DEFAULT 0,
    Tieude        VARCHAR(255) NOT NULL DEFAULT '',
    Noidung       TEXT NOT NULL DEFAULT '',
    Ngaygui       DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    Traloi        TEXT NOT NULL DEFAULT '',
    IPnguoigui    VARCHAR(50) NOT NULL DEFAULT '',
    Manguoitraloi INT NOT NULL DEFAULT 0,
    Trangthai     SMALLINT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Loaithuoctinh (
    Maloaithuoctinh  INT NOT NULL AUTO_INCREMENT PRIMARY KEY, -- 1..4 drive the admin UI
    Tenloaithuoctinh VARCHAR(255) NOT NULL DEFAULT '',
    Thutu            INT NOT NULL DEFAULT 0,
    Trangthai        SMALLINT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Thuoctinhsanpham (
    Mathuoctinhsanpham INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Masanpham          INT NOT NULL DEFAULT 0,
    Maloaithuoctinh    INT NOT NULL DEFAULT 0,
    Noidung            TEXT NOT NULL DEFAULT '',
    Trangthai          SMALLINT NOT NULL DEFAULT 1,
    Anh                VARCHAR(255) NOT NULL DEFAULT '',
    Tenthuoctinh       VARCHAR(255) NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Thongke (
    Mathongke INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Ngay      DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, -- one row per day
    Soluong   INT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Vanchuyen (
    Mavanchuyen  INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Tenvanchuyen VARCHAR(255) NOT NULL DEFAULT '',
    Sotien       INT NOT NULL DEFAULT 0,
    Trangthai    SMALLINT NOT NULL DEFAULT 1,
    Thutu        INT NOT NULL DEFAULT 1,
    Ghichu       TEXT NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Tintuc (
    Matintuc    INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Danhmuc     VARCHAR(1000) NOT NULL DEFAULT ',',       -- category ids wrapped in commas
    Tieude      VARCHAR(500) NOT NULL DEFAULT '',
    Kyhieu      VARCHAR(500) NOT NULL DEFAULT '',
    Anh         VARCHAR(255) NOT NULL DEFAULT '',
    Chitiet     LONGTEXT NOT NULL DEFAULT '',
    Ngaydangtin DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    Tacgia      VARCHAR(255) NOT NULL DEFAULT '',
    Nguon       VARCHAR(255) NOT NULL DEFAULT '',
    Trangthai   SMALLINT NOT NULL DEFAULT 1,
    Tukhoa      VARCHAR(500) NOT NULL DEFAULT '',
    Mota        TEXT NOT NULL DEFAULT '',
    Gioithieu   VARCHAR(1000) NOT NULL DEFAULT '',
    Tag         VARCHAR(1000) NOT NULL DEFAULT '',        -- comma-separated tags
    Luotxem     INT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS BosuutapAnh (
    Masuutap  INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Tensuutap VARCHAR(255) NOT NULL DEFAULT '',
    ParentID  INT NOT NULL DEFAULT 0,                     -- 0 = gallery, else its gallery
    Mavitri   INT NOT NULL DEFAULT 0,
    Danhmuc   INT NOT NULL DEFAULT 0,                     -- one category id
    Anh       VARCHAR(255) NOT NULL DEFAULT '',
    Mota      TEXT NOT NULL DEFAULT '',
    URL       VARCHAR(500) NOT NULL DEFAULT '',
    Chieucao  INT NOT NULL DEFAULT 0,
    Chieurong INT NOT NULL DEFAULT 0,
    Thutu     INT NOT NULL DEFAULT 0,
    Trangthai SMALLINT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Quanhuyen (
    Maquanhuyen  INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Tenquanhuyen VARCHAR(255) NOT NULL DEFAULT '',
    Mathanhpho   INT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS Thanhpho (
    Mathanhpho  INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Tenthanhpho VARCHAR(255) NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;
