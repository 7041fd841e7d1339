/*
 * Reads and writes product rows through stored procedures, turning each result row into a Sanpham
 * with Sanpham.SanphamIDataReader. Most filtered reads call the one procedure
 * sp_select_Lang_vi_Sanpham_dieukien. They differ only in the number that Addparamsanpham sends as
 * @Dieukien, alongside every field of the caller's Sanpham, which acts as the filter. Paging goes
 * through Addparamphantrang and sp_Lang_vi_sotrang. Each method builds its own Sqlstoreprocedure,
 * so calls share no state. Some methods catch exceptions and return an empty object, an empty
 * list, 0 or false, while others let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using Common;
using DataAccessLayer;
using System.Data;
using System.Web;

namespace BussinessLogicLayer
{
    public class Sanphamtopic
    {
        private void Addparamsanpham(Sqlstoreprocedure spd, Sanpham sp, int dieukien) //dieukien=1 select danhmuc and soluong
        {
            if (dieukien > 0)
            {
                spd.AddParam("@Dieukien", dieukien);
                spd.AddParam("@char", ' ');
                // If strSobanghi cannot be converted to Int16, the exception is raised here,
                // before any of the product parameters are added.
                spd.AddParam("@Sobanghi", Convert.ToInt16(sp.strSobanghi));
            }
            // Every Int16 conversion below throws OverflowException above 32767. For example, a
            // Thue of 40000 fails here before the procedure runs, and the caller's catch turns
            // that into an empty or false result.
            spd.AddParam("@Masanpham", Convert.ToInt32(sp.Masanpham));
            spd.AddParam("@Tensanpham", sp.Tensanpham);
            spd.AddParam("@Kyhieu", sp.Kyhieu);
            spd.AddParam("@Danhmuc", sp.Danhmuc);
            spd.AddParam("@Mota", sp.Mota);
            spd.AddParam("@Chitiet", sp.Chitiet);
            spd.AddParam("@Anh", sp.Anh);
            spd.AddParam("@Thutu", Convert.ToInt16(sp.Thutu));
            spd.AddParam("@Gia", Convert.ToDouble(sp.Gia));
            spd.AddParam("@Giacu", Convert.ToDouble(sp.Giacu));
            spd.AddParam("@Makieutien", Convert.ToInt16(sp.Makieutien));
            spd.AddParam("@Trangthai", Convert.ToInt16(sp.Trangthai));
            spd.AddParam("@Filedinhkem", sp.Filedinhkem);
            spd.AddParam("@Thue", Convert.ToInt16(sp.Thue));
            spd.AddParam("@Cuocvanchuyen", Convert.ToInt16(sp.Cuocvanchuyen));
            spd.AddParam("@Tukhoa", sp.Tukhoa);
            spd.AddParam("@Soluong", Convert.ToInt32(sp.Soluong));
            spd.AddParam("@Khuyenmai", sp.Khuyenmai);
            spd.AddParam("@Soluongban", Convert.ToInt16(sp.Soluongban));
            spd.AddParam("@Soluongbinhchon", Convert.ToInt16(sp.Soluongbinhchon));
            spd.AddParam("@Diemthuong", Convert.ToInt16(sp.Diemthuong));
        }

        private void Addparamphantrang(Sqlstoreprocedure spd, int danhmuc, int dolontrang, int trangso, string tieude, int dieukien)
        {
            spd.AddParam("@Dieukien", dieukien);
            spd.AddParam("@Danhmuc", danhmuc);
            spd.AddParam("@Dolontrang", dolontrang);
            spd.AddParam("@Trangso", trangso);
            spd.AddParam("@Tieude", tieude);
            spd.AddParam("@RetValue", 1);
        }

        //them sua xoa
        public List<Sanpham> GetallSanpham()
        {
            // Reads every row of sp_select_Lang_vi_Sanpham without parameters. The single sp
            // instance performs the mapping for all rows.
            List<Sanpham> lstsp = new List<Sanpham>();
            Sanpham sp = new Sanpham();
            Sqlstoreprocedure stpo = new Sqlstoreprocedure();
            using (IDataReader dr = stpo.GetIDataReader("sp_select_Lang_vi_Sanpham"))
            {
                while (dr.Read())
                {
                    lstsp.Add(sp.SanphamIDataReader(dr));
                }
                // The using block disposes only the reader, so the connection and command are
                // released by hand before it ends.
                stpo.cnn.CloseConnection();
                stpo.cmd.Dispose();
                dr.Dispose();
            }
            return lstsp;
        }


        /// <summary>
        /// Runs the paging procedure as a non-query with trangso 0, an empty tieude and selector 1,
        /// and returns the integer that SQLExecuteNonQuery reports. Any exception becomes 0, which
        /// a caller cannot tell apart from a real zero.
        /// </summary>
        public int Getpagesum(int danhmuc, int dolontrang)
        {
            try
            {
                Sqlstoreprocedure stpo = new Sqlstoreprocedure();
                Addparamphantrang(stpo, danhmuc, dolontrang, 0, "", 1);
                return stpo.SQLExecuteNonQuery("sp_Lang_vi_sotrang");
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Calls the same procedure as Getpagesum, but reads rows and uses the caller's trangso and
        /// selector. A fresh Sanpham maps each row.
        /// </summary>
        public List<Sanpham> Getsanpham_phantrang_bydanhmuc(int danhmuc, int dolontrang, int trangso, int dieukien)
        {
            List<Sanpham> lsp = new List<Sanpham>();
            Sanpham sp;
            Sqlstoreprocedure stpo = new Sqlstoreprocedure();
            Addparamphantrang(stpo, danhmuc, dolontrang, trangso, "", dieukien);
            using (IDataReader dr = stpo.GetIDataReader("sp_Lang_vi_sotrang"))
            {
                while (dr.Read())
                {
                    sp = new Sanpham();
                    lsp.Add(sp.SanphamIDataReader(dr));
                }
                stpo.cnn.CloseConnection();
                stpo.cmd.Dispose();
                dr.Dispose();
            }

            return lsp;
        }

        public List<Sanpham> Getsanpham_bydanhmuc(int danhmuc)
        {
            List<Sanpham> lsp = new List<Sanpham>();
            Sanpham sp = new Sanpham();
            Sqlstoreprocedure stpo = new Sqlstoreprocedure();
            // Unlike the other calls, the category is sent as its string form; for example, 5 is
            // sent as "5".
            stpo.AddParam("@Danhmuc", danhmuc.ToString());
            using (IDataReader dr = stpo.GetIDataReader("sp_select_Lang_vi_Sanpham_danhmuc"))
            {
                while (dr.Read())
                {
                    lsp.Add(sp.SanphamIDataReader(dr));
                }
                stpo.cnn.CloseConnection();
                stpo.cmd.Dispose();
                dr.Dispose();
            }
            return lsp;
        }

        /// <summary>
        /// Selector 2, with the caller's kt as the filter. kt is also the object whose
        /// SanphamIDataReader maps each row. There is no try here, so a conversion error in
        /// Addparamsanpham reaches the caller.
        /// </summary>
        public List<Sanpham> Searchsanpham_bytensanpham_mota_chitiet(Sanpham kt)
        {
            List<Sanpham> lsp = new List<Sanpham>();
            Sqlstoreprocedure stpo = new Sqlstoreprocedure();
            Addparamsanpham(stpo, kt, 2);
            using (IDataReader dr = stpo.GetIDataReader("sp_select_Lang_vi_Sanpham_dieukien"))
            {
                while (dr.Read())
                {
                    lsp.Add(kt.SanphamIDataReader(dr));
                }
                stpo.cnn.CloseConnection();
                stpo.cmd.Dispose();
                dr.Dispose();
            }
            return lsp;
        }

        /// <summary>
        /// Same shape as the method above, with selector 3 in place of 2.
        /// </summary>
        public List<Sanpham> Searchsanpham_bytensanpham(Sanpham kt)
        {
            List<Sanpham> lsp = new List<Sanpham>();
            Sqlstoreprocedure stpo = new Sqlstoreprocedure();
            Addparamsanpham(stpo, kt, 3);
            using (IDataReader dr = stpo.GetIDataReader("sp_select_Lang_vi_Sanpham_dieukien"))
            {
                while (dr.Read())
                {
                    lsp.Add(kt.SanphamIDataReader(dr));
                }
                stpo.cnn.CloseConnection();
                stpo.cmd.Dispose();
                dr.Dispose();
            }
            return lsp;
        }

        /// <summary>
        /// Same shape again, with selector 12.
        /// </summary>
        public List<Sanpham> Searchsanpham_bytensanpham_danhmuc(Sanpham kt)
        {
            List<Sanpham> lsp = new List<Sanpham>();
            Sqlstoreprocedure stpo = new Sqlstoreprocedure();
            Addparamsanpham(stpo, kt, 12);
            using (IDataReader dr = stpo.GetIDataReader("sp_select_Lang_vi_Sanpham_dieukien"))
            {
                while (dr.Read())
                {
                    lsp.Add(kt.SanphamIDataReader(dr));
                }
                stpo.cnn.CloseConnection();
                stpo.cmd.Dispose();
                dr.Dispose();
            }
            return lsp;
        }

        /// <summary>
        /// Same shape again, with selector 13.
        /// </summary>
        public List<Sanpham> Searchsanpham_byliketensanpham(Sanpham kt)
        {
            List<Sanpham> lsp = new List<Sanpham>();
            Sqlstoreprocedure stpo = new Sqlstoreprocedure();
            Addparamsanpham(stpo, kt, 13);
            using (IDataReader dr = stpo.GetIDataReader("sp_select_Lang_vi_Sanpham_dieukien"))
            {
                while (dr.Read())
                {
                    lsp.Add(kt.SanphamIDataReader(dr));
                }
                stpo.cnn.CloseConnection();
                stpo.cmd.Dispose();
                dr.Dispose();
            }
            return lsp;
        }

        /// <summary>
        /// Selector 4. The parameters are already bound when kt is reassigned per row, so the new
        /// objects do not affect the query.
        /// </summary>
        public List<Sanpham> Getsanpham_sapxep(Sanpham kt)
        {
            List<Sanpham> lsp = new List<Sanpham>();
            Sqlstoreprocedure stpo = new Sqlstoreprocedure();
            Addparamsanpham(stpo, kt, 4);
            using (IDataReader dr = stpo.GetIDataReader("sp_select_Lang_vi_Sanpham_dieukien"))
            {
                while (dr.Read())
                {
                    kt = new Sanpham();
                    lsp.Add(kt.SanphamIDataReader(dr));
                }
                stpo.cnn.CloseConnection();
                stpo.cmd.Dispose();
                dr.Dispose();
            }
            return lsp;
        }

        /// <summary>
        /// Selector 19. Each row overwrites kt, so with several rows the last one wins. With no
        /// rows, the caller's own kt comes back unchanged; on an exception, a new blank Sanpham is
        /// returned.
        /// </summary>
        public Sanpham Select_kyhieu(Sanpham kt)
        {
            try
            {
                Sqlstoreprocedure stpo = new Sqlstoreprocedure();
                Addparamsanpham(stpo, kt, 19);
                using (IDataReader dr = stpo.GetIDataReader("sp_select_Lang_vi_Sanpham_dieukien"))
                {
                    while (dr.Read())
                    {
                        kt = new Sanpham();
                        kt = kt.SanphamIDataReader(dr);
                    }
                    stpo.cnn.CloseConnection();
                    stpo.cmd.Dispose();
                    dr.Dispose();
                }
                return kt;
            }
            catch
            {
                return new Sanpham();
            }
        }
        //san pham moi nhat
        public List<Sanpham> Getsanpham_sanphammoinhat(Sanpham kt)
        {
            // Selector 14, building a new Sanpham for each row as Getsanpham_sapxep does.
            // Exceptions reach the caller.
            List<Sanpham> lsp = new List<Sanpham>();

            Sqlstoreprocedure stpo = new Sqlstoreprocedure();
            Addparamsanpham(stpo, kt, 14);
            using (IDataReader dr = stpo.GetIDataReader("sp_select_Lang_vi_Sanpham_dieukien"))
            {
                while (dr.Read())
                {
                    kt = new Sanpham();
                    lsp.Add(kt.SanphamIDataReader(dr));
                }
                stpo.cnn.CloseConnection();
                stpo.cmd.Dispose();
                dr.Dispose();
            }
            return lsp;
        }

        public Sanpham Getsanpham_bymasanpham(int masanpham)
        {
            try
            {
                Sanpham sp = new Sanpham();
                Sqlstoreprocedure stpo = new Sqlstoreprocedure();
                stpo.AddParam("@Masanpham", masanpham);
                using (IDataReader dr = stpo.GetIDataReader("sp_select_Lang_vi_Sanpham_masanpham"))
                {
                    while (dr.Read())
                    {
                        sp = sp.SanphamIDataReader(dr);
                    }
                    stpo.cnn.CloseConnection();
                    stpo.cmd.Dispose();
                    dr.Dispose();
                }
                return sp;
            }
            catch
            {
                return new Sanpham();
            }
        }

        /// <summary>
        /// Selector 17, with the same single-result rules as Select_kyhieu: the last row wins, no
        /// rows returns kt as passed, and an error returns a blank Sanpham.
        /// </summary>
        public Sanpham Getsanpham_bytensanpham(Sanpham kt)
        {
            try
            {
                Sqlstoreprocedure stpo = new Sqlstoreprocedure();
                Addparamsanpham(stpo, kt, 17);
                using (IDataReader dr = stpo.GetIDataReader("sp_select_Lang_vi_Sanpham_dieukien"))
                {
                    while (dr.Read())
                    {
                        kt = new Sanpham();
                        kt = kt.SanphamIDataReader(dr);
                    }
                    stpo.cnn.CloseConnection();
                    stpo.cmd.Dispose();
                    dr.Dispose();
                }
                return kt;
            }
            catch
            {
                return new Sanpham();
            }
        }

        /// <summary>
        /// Filters with a newly constructed Sanpham and selector 10, so every filter field carries
        /// that constructor's defaults. If converting those defaults throws, the catch returns a
        /// blank Sanpham.
        /// </summary>
        public Sanpham Getonesanpham()
        {
            try
            {
                Sanpham sanpham = new Sanpham();
                Sqlstoreprocedure stpo = new Sqlstoreprocedure();
                Addparamsanpham(stpo, sanpham, 10);
                using (IDataReader dr = stpo.GetIDataReader("sp_select_Lang_vi_Sanpham_dieukien"))
                {
                    while (dr.Read())
                    {
                        sanpham = sanpham.SanphamIDataReader(dr);
                    }
                    stpo.cnn.CloseConnection();
                    stpo.cmd.Dispose();
                    dr.Dispose();
                }
                return sanpham;
            }
            catch
            {
                return new Sanpham();
            }


        }

        public List<Sanpham> GetSanpham_madanhmuc_soluong(Sanpham kt)
        {
            try
            {
                List<Sanpham> lsp = new List<Sanpham>();
                Sqlstoreprocedure stpo = new Sqlstoreprocedure();
                // Selector 1. After the parameters are bound, kt is replaced by a new object, and
                // that one instance maps every row. Any exception, including in Addparamsanpham,
                // gives an empty list.
                Addparamsanpham(stpo, kt, 1);
                using (IDataReader dr = stpo.GetIDataReader("sp_select_Lang_vi_Sanpham_dieukien"))
                {
                    kt = new Sanpham();
                    while (dr.Read())
                    {
                        lsp.Add(kt.SanphamIDataReader(dr));
                    }
                    stpo.cnn.CloseConnection();
                    stpo.cmd.Dispose();
                    dr.Dispose();
                }
                return lsp;
            }
            catch
            {
                return new List<Sanpham>();
            }
        }

        public List<Sanpham> GetSanpham_madanhmuc_soluong_random(Sanpham kt)
        {
            try
            {
                List<Sanpham> lsp = new List<Sanpham>();
                Sqlstoreprocedure stpo = new Sqlstoreprocedure();
                // Same as GetSanpham_madanhmuc_soluong, but with selector 16.
                Addparamsanpham(stpo, kt, 16);
                using (IDataReader dr = stpo.GetIDataReader("sp_select_Lang_vi_Sanpham_dieukien"))
                {
                    kt = new Sanpham();
                    while (dr.Read())
                    {
                        lsp.Add(kt.SanphamIDataReader(dr));
                    }
                    stpo.cnn.CloseConnection();
                    stpo.cmd.Dispose();
                    dr.Dispose();
                }
                return lsp;
            }
            catch
            {
                return new List<Sanpham>();
            }
        }

        public List<Sanpham> GetSanphamcungloai_madanhmuc_soluong(Sanpham kt)
        {
            List<Sanpham> lsp = new List<Sanpham>();
            Sqlstoreprocedure stpo = new Sqlstoreprocedure();
            // Selector 11, in the same pattern but with no try, so exceptions reach the caller
            // instead of giving an empty list.
            Addparamsanpham(stpo, kt, 11);
            using (IDataReader dr = stpo.GetIDataReader("sp_select_Lang_vi_Sanpham_dieukien"))
            {
                kt = new Sanpham();
                while (dr.Read())
                {
                    lsp.Add(kt.SanphamIDataReader(dr));
                }
                stpo.cnn.CloseConnection();
                stpo.cmd.Dispose();
                dr.Dispose();
            }
            return lsp;
        }

        public List<Sanpham> GetSanpham_madanhmuc_khuyenmai_soluong(Sanpham kt)
        {
            try
            {
                List<Sanpham> lsp = new List<Sanpham>();
                Sqlstoreprocedure stpo = new Sqlstoreprocedure();
                // Selector 15, with the same catch-to-empty-list rule as
                // GetSanpham_madanhmuc_soluong.
                Addparamsanpham(stpo, kt, 15);
                using (IDataReader dr = stpo.GetIDataReader("sp_select_Lang_vi_Sanpham_dieukien"))
                {
                    kt = new Sanpham();
                    while (dr.Read())
                    {
                        lsp.Add(kt.SanphamIDataReader(dr));
                    }
                    stpo.cnn.CloseConnection();
                    stpo.cmd.Dispose();
                    dr.Dispose();
                }
                return lsp;
            }
            catch
            {
                return new List<Sanpham>();
            }
        }

        public int Getsoluongsanpham_danhmuc(Sanpham sp)
        {
            try
            {
                Sqlstoreprocedure stpo = new Sqlstoreprocedure();
                // Selector 18. GetOneValue_int reads a single integer instead of rows, and a
                // failure returns 0, the same value as a real zero count.
                Addparamsanpham(stpo, sp, 18);
                return stpo.GetOneValue_int("sp_select_Lang_vi_Sanpham_dieukien");
            }
            catch
            {
                return 0;
            }
        }

        public int Insertsanpham(Sanpham sp)
        {
            try
            {
                Sqlstoreprocedure stpo = new Sqlstoreprocedure();
                // Sends the same product fields as Addparamsanpham, minus @Masanpham and the three
                // selector parameters, plus @RetValue. It returns SQLExecuteNonQuery's integer, or
                // 0 when any conversion or the call throws.
                stpo.AddParam("@Tensanpham", sp.Tensanpham);
                stpo.AddParam("@Kyhieu", sp.Kyhieu);
                stpo.AddParam("@Danhmuc", sp.Danhmuc);
                stpo.AddParam("@Mota", sp.Mota);
                stpo.AddParam("@Chitiet", sp.Chitiet);
                stpo.AddParam("@Anh", sp.Anh);
                stpo.AddParam("@Thutu", Convert.ToInt16(sp.Thutu));
                stpo.AddParam("@Gia", Convert.ToDouble(sp.Gia));
                stpo.AddParam("@Giacu", Convert.ToDouble(sp.Giacu));
                stpo.AddParam("@Makieutien", Convert.ToInt16(sp.Makieutien));
                stpo.AddParam("@Trangthai", Convert.ToInt16(sp.Trangthai));
                stpo.AddParam("@Filedinhkem", sp.Filedinhkem);
                stpo.AddParam("@Thue", Convert.ToInt16(sp.Thue));
                stpo.AddParam("@Cuocvanchuyen", Convert.ToInt16(sp.Cuocvanchuyen));
                stpo.AddParam("@Tukhoa", sp.Tukhoa);
                stpo.AddParam("@Soluong", Convert.ToInt32(sp.Soluong));
                stpo.AddParam("@Khuyenmai", sp.Khuyenmai);
                stpo.AddParam("@Soluongban", Convert.ToInt16(sp.Soluongban));
                stpo.AddParam("@Soluongbinhchon", Convert.ToInt16(sp.Soluongbinhchon));
                stpo.AddParam("@Diemthuong", Convert.ToInt16(sp.Diemthuong));
                stpo.AddParam("@RetValue", 1);
                return stpo.SQLExecuteNonQuery("sp_insert_Lang_vi_Sanpham");
            }
            catch
            {
                return 0;
            }
        }

        public bool Updatesanpham(Sanpham sp)
        {
            try
            {
                Sqlstoreprocedure stpo = new Sqlstoreprocedure();
                // Passing -1 leaves out the selector parameters. The integer from
                // SQLExecuteNonQuery is not read, so true means only that nothing threw.
                Addparamsanpham(stpo, sp, -1);
                stpo.SQLExecuteNonQuery("sp_update_Lang_vi_Sanpham");
                return true;
            }
            catch
            {
                return false;
            }
        }

        public int Updatedetail(Sanpham kt)
        {
            Sqlstoreprocedure stpo = new Sqlstoreprocedure();
            // Selector 20 goes through the select procedure. The reader is opened and disposed at
            // once without reading any row, and 1 is returned whenever the call does not throw.
            Addparamsanpham(stpo, kt, 20);
            using (IDataReader dr = stpo.GetIDataReader("sp_select_Lang_vi_Sanpham_dieukien"))
            {
            }
            return 1;
        }

        public bool Deletesanpham(int masanpham)
        {
            Sqlstoreprocedure stpo = new Sqlstoreprocedure();
            // There is no try here, so a database error reaches the caller; otherwise the method
            // returns true without checking the result.
            stpo.AddParam("@Masanpham", masanpham);
            stpo.SQLExecuteNonQuery("sp_delete_Lang_vi_Sanpham");
            return true;
        }
    }
}
