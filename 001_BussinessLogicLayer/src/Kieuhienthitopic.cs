/*
 * Reads and writes Kieuhienthi records through stored procedures via Sqlstoreprocedure.
 * Addparamkieuhienthi sends the four fields plus an optional @Dieukien code, which
 * sp_select_Lang_vi_Kieuhienthi_dieukien uses to filter, and KieuhienthiIDataReader maps rows
 * back. The single lookup returns an empty record on any exception, the list methods let
 * exceptions through, and the DML methods return false on failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DataAccessLayer;

namespace BussinessLogicLayer
{
    public class Kieuhienthitopic
    {
        #region "ADO.NET"
        /// <summary>
        /// Makieuhienthi, Trangthai and Modulehienthi are converted to short, so each must be
        /// numeric and within -32768..32767. A positive dieukien adds the condition code, and -1
        /// leaves it out.
        /// </summary>
        private void Addparamkieuhienthi(Sqlstoreprocedure spd, Kieuhienthi kh, int dieukien)
        {
            if (dieukien > 0) spd.AddParam("@Dieukien", dieukien);
            spd.AddParam("@Makieuhienthi", Convert.ToInt16(kh.Makieuhienthi));
            spd.AddParam("@Tenkieuhienthi", kh.Tenkieuhienthi);
            spd.AddParam("@Trangthai", Convert.ToInt16(kh.Trangthai));
            spd.AddParam("@Modulehienthi", Convert.ToInt16(kh.Modulehienthi));
        }
        #endregion "ADO.NET"

        #region SelectAll
        /// <summary>
        /// Each row is mapped by the single KHT instance and the mapper's return value is appended;
        /// an empty result set gives an empty list.
        /// </summary>
        public List<Kieuhienthi> GetallKieuhienthi()
        {
            List<Kieuhienthi> ls = new List<Kieuhienthi>();
            Kieuhienthi KHT = new Kieuhienthi();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            using (IDataReader dtr = spd.GetIDataReader("sp_select_Lang_vi_Kieuhienthi"))
            {
                while (dtr.Read())
                {
                    ls.Add(KHT.KieuhienthiIDataReader(dtr));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                dtr.Dispose();
            }
            return ls;
        }
        #endregion "SelectAll"

        #region SelectBYID 
        /// <summary>
        /// Condition 1 lookup that maps rows through kht itself. With several rows the last one
        /// wins, with none the input comes back, and any exception gives a new Kieuhienthi.
        /// </summary>
        public Kieuhienthi GetKieuhienthi_bymakieuhienthi(Kieuhienthi kht)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Addparamkieuhienthi(spd, kht, 1);
                using(IDataReader dtr = spd.GetIDataReader("sp_select_Lang_vi_Kieuhienthi_dieukien"))
                {
                    while (dtr.Read())
                    {
                        kht = kht.KieuhienthiIDataReader(dtr);
                    }
                    spd.cnn.CloseConnection();
                    spd.cmd.Dispose();
                    dtr.Dispose();
                }
                return kht;
            }
            catch { return new Kieuhienthi(); }
        }
        #endregion "SelectBYID"
        #region select phantrane
        /// <summary>
        /// Condition 2 list. Each row goes through the input object's mapper, without the new
        /// object per row that the Khachhang lists create.
        /// </summary>
        public List<Kieuhienthi> Getkieuhienthi_trangthai(Kieuhienthi kt)
        {
            List<Kieuhienthi> ls = new List<Kieuhienthi>();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            Addparamkieuhienthi(spd, kt, 2);
            using (IDataReader dtr = spd.GetIDataReader("sp_select_Lang_vi_Kieuhienthi_dieukien"))
            {
                while (dtr.Read())
                {
                    ls.Add(kt.KieuhienthiIDataReader(dtr));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                dtr.Dispose();
            }
            return ls;
        }
        /// <summary>
        /// Same as the condition 2 list but with code 3, still sending all four fields.
        /// </summary>
        public List<Kieuhienthi> Getkieuhienthi_modulehienthi(Kieuhienthi kt)
        {
            List<Kieuhienthi> ls = new List<Kieuhienthi>();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            Addparamkieuhienthi(spd, kt, 3);
            using (IDataReader dtr = spd.GetIDataReader("sp_select_Lang_vi_Kieuhienthi_dieukien"))
            {
                while (dtr.Read())
                {
                    ls.Add(kt.KieuhienthiIDataReader(dtr));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                dtr.Dispose();
            }
            return ls;
        }
        #endregion

        #region DML
        public bool Insertkieuhienthi(Kieuhienthi kht)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                spd.AddParam("@RetValue", 1);
                Addparamkieuhienthi(spd, kht, -1);
                spd.SQLExecuteNonQuery("sp_insert_Lang_vi_Kieuhienthi");
                return true;
            }
            catch { return false; }
        }
        public bool Updatekieuhienthi(Kieuhienthi kht)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Addparamkieuhienthi(spd, kht, -1);
                spd.SQLExecuteNonQuery("sp_update_Lang_vi_Kieuhienthi");
                return true;
            }
            catch { return false; }
        }
        public bool Deletekieuhienthi(Kieuhienthi kht)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                // Makieuhienthi is passed as is here, without the short conversion the other
                // methods apply.
                spd.AddParam("@Makieuhienthi", kht.Makieuhienthi);
                spd.SQLExecuteNonQuery("sp_delete_Lang_vi_Kieuhienthi");
                return true;
            }
            catch { return false; }
        }
        
        #endregion "DML"


    }
}
