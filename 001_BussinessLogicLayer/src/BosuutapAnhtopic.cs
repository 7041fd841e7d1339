/*
 * Wraps stored-procedure calls for the BosuutapAnh table. Each public method creates its own
 * Sqlstoreprocedure, adds named parameters, and then either reads rows through
 * BosuutapAnh.BosuutapAnhIDataReader or runs a non-query. The filtered reads all go through
 * sp_select_Lang_vi_BosuutapAnh_dieukien: the whole entity is sent, and an integer @Dieukien code
 * picks the query. Reader methods close the connection and dispose the command themselves, while
 * write methods turn any exception into false.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DataAccessLayer;

namespace BussinessLogicLayer
{
    public class BosuutapAnhtopic
    {
        private void Addparambosuutapanh(Sqlstoreprocedure spd, BosuutapAnh bsta, int dieukien)
        {
            if (dieukien > 0) spd.AddParam("@Dieukien", dieukien);
            spd.AddParam("@Masuutap", Convert.ToInt16(bsta.Masuutap));
            spd.AddParam("@Tensuutap", bsta.Tensuutap);
            spd.AddParam("@ParentID", Convert.ToInt16(bsta.ParentID));
            spd.AddParam("@Mavitri", Convert.ToInt16(bsta.Mavitri));
            spd.AddParam("@Danhmuc", Convert.ToInt16(bsta.Danhmuc));
            spd.AddParam("@Anh", bsta.Anh);
            spd.AddParam("@Mota", bsta.Mota);
            spd.AddParam("@URL", bsta.URL);
            spd.AddParam("@Chieucao", Convert.ToInt16(bsta.Chieucao));
            spd.AddParam("@Chieurong", Convert.ToInt16(bsta.Chieurong));
            spd.AddParam("@Thutu", Convert.ToInt16(bsta.Thutu));
            spd.AddParam("@Trangthai", Convert.ToInt16(bsta.Trangthai));
        }
        //GetallBosuutapAnh
        public List<BosuutapAnh> GetallBosuutapAnh()
        {
            List<BosuutapAnh> ketqua = new List<BosuutapAnh>();
            BosuutapAnh kq = new BosuutapAnh();
            Sqlstoreprocedure kn = new Sqlstoreprocedure();
            using (IDataReader dt = kn.GetIDataReader("sp_select_Lang_vi_BosuutapAnh"))
            {
                while (dt.Read())
                {
                    ketqua.Add(kq.BosuutapAnhIDataReader(dt));
                }
                // These releases sit inside the using block after the loop, so an exception thrown
                // while reading skips them and only the reader is disposed.
                kn.cnn.CloseConnection();
                kn.cmd.Dispose();
                dt.Dispose();
            }
            return ketqua;
        }


        //Getbosuutapanh_bymasuutap
        public BosuutapAnh Getbosuutapanh_bymasuutap(BosuutapAnh bsta)
        {
            Sqlstoreprocedure kn = new Sqlstoreprocedure();
            BosuutapAnh ketqua = new BosuutapAnh();
            // Passes code 1 with the whole of bsta. The loop keeps only the last row read, so with
            // no match the empty BosuutapAnh created above is returned, and with several matches
            // the last one wins.
            Addparambosuutapanh(kn, bsta, 1);
            using (IDataReader dt = kn.GetIDataReader("sp_select_Lang_vi_BosuutapAnh_dieukien"))
            {
                while (dt.Read())
                {
                    ketqua = ketqua.BosuutapAnhIDataReader(dt);
                }
                kn.cnn.CloseConnection();
                kn.cmd.Dispose();
                dt.Dispose();
            }
            return ketqua;
        }


        //Getbosuutapanh_byparentid
        public List<BosuutapAnh> Getbosuutapanh_byparentid(BosuutapAnh kt)
        {
            List<BosuutapAnh> ketqua = new List<BosuutapAnh>();
            Sqlstoreprocedure kn = new Sqlstoreprocedure();
            // Passes code 2. kt is reassigned for each row, so the caller's object is not written
            // into.
            Addparambosuutapanh(kn, kt, 2);
            using (IDataReader dt = kn.GetIDataReader("sp_select_Lang_vi_BosuutapAnh_dieukien"))
            {
                while (dt.Read())
                {
                    kt = new BosuutapAnh();
                    ketqua.Add(kt.BosuutapAnhIDataReader(dt));
                }
                kn.cnn.CloseConnection();
                kn.cmd.Dispose();
                dt.Dispose();
            }
            return ketqua;
        }

        //Getonebosuutapanh_bymadanhmuc_parentid
        public BosuutapAnh Getonebosuutapanh_bymadanhmuc_parentid(BosuutapAnh kt)
        {
            Sqlstoreprocedure kn = new Sqlstoreprocedure();
            // Passes code 3. If no row comes back, the caller's own kt is returned unchanged
            // rather than an empty object.
            Addparambosuutapanh(kn, kt, 3);
            using (IDataReader dt = kn.GetIDataReader("sp_select_Lang_vi_BosuutapAnh_dieukien"))
            {
                while (dt.Read())
                {
                    kt = new BosuutapAnh();
                    kt = kt.BosuutapAnhIDataReader(dt);
                }
                kn.cnn.CloseConnection();
                kn.cmd.Dispose();
                dt.Dispose();
            }
            return kt;
        }
        //Insertbosuutapanh
        public bool Insertbosuutapanh(BosuutapAnh bsta)
        {
            try
            {
                Sqlstoreprocedure kn = new Sqlstoreprocedure();
                Addparambosuutapanh(kn, bsta, -1);
                // @RetValue is sent as 1 and its result is not read. true means only that no
                // exception was thrown.
                kn.AddParam("@RetValue", 1);
                kn.SQLExecuteNonQuery("sp_insert_Lang_vi_BosuutapAnh");
                return true;
            }
            catch
            {
                return false;
            }
        }
        //Updatebosuutapanh
        public bool Updatebosuutapanh(BosuutapAnh bsta)
        {
            try
            {
                Sqlstoreprocedure kn = new Sqlstoreprocedure();
                // Update sends every field of bsta, not just the changed ones, and sends no
                // @RetValue.
                Addparambosuutapanh(kn, bsta, -1);
                kn.SQLExecuteNonQuery("sp_update_Lang_vi_BosuutapAnh");
                return true;
            }
            catch
            {
                return false;
            }
        }
        //Deletebosuutapanh
        public bool Deletebosuutapanh(int masuutap)
        {
            try
            {
                Sqlstoreprocedure kn = new Sqlstoreprocedure();
                // Only the key is sent, as an Int32 rather than the Int16 the shared helper uses.
                kn.AddParam("@Masuutap", masuutap);
                kn.SQLExecuteNonQuery("sp_delete_Lang_vi_BosuutapAnh");
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
