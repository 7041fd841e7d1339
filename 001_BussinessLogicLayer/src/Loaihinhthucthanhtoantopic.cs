/*
 * Reads and writes Loaihinhthucthanhtoan records through stored procedures via Sqlstoreprocedure.
 * Addparamloaihinhthucthanhtoan sends the code, name and Trangthai with an optional condition, and
 * the lookup maps rows back through LoaihinhthucthanhtoanIDataReader. The single lookup and the
 * DML methods catch every exception, returning an empty record or false, while the full list lets
 * exceptions through.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DataAccessLayer;

namespace BussinessLogicLayer
{
    public class Loaihinhthucthanhtoantopic
    {
        #region ADO.NET
        private void Addparamloaihinhthucthanhtoan(Sqlstoreprocedure spd, Loaihinhthucthanhtoan lhttt, int dieukien)
        {
            if (dieukien > 0) spd.AddParam("@Dieukien", dieukien);
            spd.AddParam("@Maloaihinhthucthanhtoan", Convert.ToInt16(lhttt.Maloaihinhthucthanhtoan));
            spd.AddParam("@Tenloaihinhthucthanhtoan", lhttt.Tenloaihinhthucthanhtoan);
            spd.AddParam("@Trangthai", Convert.ToInt16(lhttt.Trangthai));

        }
        #endregion ADO.NET

        #region SelectAll
        /// <summary>
        /// Each row goes through the one lhttt instance's mapper and the returned record is
        /// appended; there is no catch.
        /// </summary>
        public List<Loaihinhthucthanhtoan> GetallLoaihinhthucthanhtoan()
        {
            List<Loaihinhthucthanhtoan> ls = new List<Loaihinhthucthanhtoan>();
            Loaihinhthucthanhtoan lhttt = new Loaihinhthucthanhtoan();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            using (IDataReader dtr = spd.GetIDataReader("sp_select_Lang_vi_Loaihinhthucthanhtoan"))
            {
                while (dtr.Read())
                {
                    ls.Add(lhttt.LoaihinhthucthanhtoanIDataReader(dtr));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                dtr.Dispose();
            }
            return ls;
        }
        #endregion

        #region SelectByID
        /// <summary>
        /// Condition 1 lookup mapping rows onto lhttt itself: the last row wins, a miss returns the
        /// input, and an exception returns a new empty record.
        /// </summary>
        public Loaihinhthucthanhtoan Getloaihinhthucthanhtoan_bymaloaihinhthucthanhtoan(Loaihinhthucthanhtoan lhttt)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Addparamloaihinhthucthanhtoan(spd, lhttt, 1);
                using (IDataReader dtr = spd.GetIDataReader("sp_select_Lang_vi_Loaihinhthucthanhtoan_dieukien"))
                {
                    while (dtr.Read())
                    {
                        lhttt = lhttt.LoaihinhthucthanhtoanIDataReader(dtr);
                    }
                    spd.cnn.CloseConnection();
                    spd.cmd.Dispose();
                    dtr.Dispose();
                }
                return lhttt;
            }
            catch { return new Loaihinhthucthanhtoan(); }
        }

        #endregion SelectByID
        #region DML
        public bool Insertloaihinhthucthanhtoan(Loaihinhthucthanhtoan lhttt)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                spd.AddParam("@RetValue", 1);
                Addparamloaihinhthucthanhtoan(spd, lhttt, -1);
                spd.SQLExecuteNonQuery("sp_insert_Lang_vi_Loaihinhthucthanhtoan");
                return true;
            }
            catch { return false; }
        }
        public bool Updateloaihinhthucthanhtoan(Loaihinhthucthanhtoan lhttt)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Addparamloaihinhthucthanhtoan(spd, lhttt, -1);
                spd.SQLExecuteNonQuery("sp_update_Lang_vi_Loaihinhthucthanhtoan");
                return true;
            }
            catch { return false; }
        }
        public bool Deleteloaihinhthucthanhtoan(Loaihinhthucthanhtoan lhttt)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                // The key is converted to short here as well, so an out-of-range key fails the
                // conversion and gives false before the procedure runs.
                spd.AddParam("@Maloaihinhthucthanhtoan", Convert.ToInt16(lhttt.Maloaihinhthucthanhtoan));
                spd.SQLExecuteNonQuery("sp_delete_Lang_vi_Loaihinhthucthanhtoan");
                return true;
            }
            catch { return false; }
        }
        #endregion DML
    }
}
