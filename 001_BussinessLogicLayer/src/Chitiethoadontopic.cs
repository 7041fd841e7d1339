/*
 * Data access for invoice detail rows. It reads all rows, or the rows matching a filter, through
 * stored procedures and maps each with Chitiethoadon.ChitiethoadonIDataReader. It also inserts a
 * row and reports failure as false.
 */
using System;
using System.Collections.Generic;
using DataAccessLayer;
using System.Data;

namespace BussinessLogicLayer
{
    public class Chitiethoadontopic
    {
        /// <summary>
        /// Quantity is narrowed to Int16 and the prices to double. A value beyond
        /// the Int16 range throws, and on insert that exception is swallowed into false.
        /// </summary>
        private void Addparamchitiethoadon(Sqlstoreprocedure spd, Chitiethoadon hd, int dieukien)
        {
            // @Dieukien goes out only for a positive code. Insert passes -1, so the insert
            // procedure never receives it.
            if (dieukien > 0) spd.AddParam("@Dieukien", dieukien);
            spd.AddParam("@Mahoadon", Convert.ToInt32(hd.Mahoadon));
            spd.AddParam("@Masanpham", Convert.ToInt32(hd.Masanpham));
            spd.AddParam("@Soluong", Convert.ToInt16(hd.Soluong));
            spd.AddParam("@Giaquidoi", Convert.ToDouble(hd.Giaquidoi));
            spd.AddParam("@Thanhtien", Convert.ToDouble(hd.Thanhtien));
            spd.AddParam("@Thuoctinhsanpham", Convert.ToInt16(hd.Thuoctinhsanpham));
        }
        //GetallChitiethoadon
        public List<Chitiethoadon> GetallChitiethoadon()
        {
            List<Chitiethoadon> ketqua = new List<Chitiethoadon>();
            Chitiethoadon kq = new Chitiethoadon();
            Sqlstoreprocedure kn = new Sqlstoreprocedure();
            // No parameters are added. An empty result gives an empty list, never null.
            using (IDataReader dt = kn.GetIDataReader("sp_select_Lang_vi_Chitiethoadon"))
            {
                while (dt.Read())
                {
                    ketqua.Add(kq.ChitiethoadonIDataReader(dt));
                }
                // The connection and command are released inside the using block, after the last
                // row has been read.
                kn.cnn.CloseConnection();
                kn.cmd.Dispose();
                dt.Dispose();
            }
            return ketqua;
        }
        //Getchitiethoadon_bymahoadon
        public List<Chitiethoadon> GetChitiethoadon_bymahoadon(Chitiethoadon kt)
        {
            List<Chitiethoadon> ketqua = new List<Chitiethoadon>();
            Sqlstoreprocedure kn = new Sqlstoreprocedure();
            // Passes code 1 with the whole of kt. Each row is mapped through kt itself, and an
            // exception from the reader propagates to the caller.
            Addparamchitiethoadon(kn, kt, 1);
            using (IDataReader dt = kn.GetIDataReader("sp_select_Lang_vi_Chitiethoadon_dieukien"))
            {
                while (dt.Read())
                {
                    ketqua.Add(kt.ChitiethoadonIDataReader(dt));
                }
                kn.cnn.CloseConnection();
                kn.cmd.Dispose();
                dt.Dispose();
            }
            return ketqua;
        }
        //-----------------------------INSERT,UPDATE,DELETE--------------------------------------------//
        //Insertchitiethoadon
        public bool Insertchitiethoadon(Chitiethoadon cthd)
        {
            try
            {
                Sqlstoreprocedure kn = new Sqlstoreprocedure();
                // @RetValue is added here before the entity fields, and its returned value is not
                // read. true only means no exception was thrown.
                kn.AddParam("@RetValue", 1);
                Addparamchitiethoadon(kn, cthd, -1);
                kn.SQLExecuteNonQuery("sp_insert_Lang_vi_Chitiethoadon");
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
