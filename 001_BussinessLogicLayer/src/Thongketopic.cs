/*
 * Reads and writes visit-count records through stored procedures, with one select procedure
 * serving every filtered query. Addparamthongke fills every field and, when the selector is
 * positive, adds @Dieukien. Selector 1 returns one record, 2 and 6 return a single integer, and 3,
 * 4 and 5 return lists of rows. Insert and update pass -1, so no selector is sent. Failures in the
 * scalar and single-record lookups turn into 0 or an empty Thongke, while the list lookups let
 * exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using DataAccessLayer;
using System.Web.UI.WebControls;
using System.Data;
namespace BussinessLogicLayer
{
    public class Thongketopic
    {
        private void Addparamthongke(Sqlstoreprocedure spd,Thongke tk,int dieukien)
        {
            if (dieukien > 0)
                spd.AddParam("@Dieukien",dieukien);
            spd.AddParam("@Mathongke",Convert.ToInt16(tk.Mathongke));
            spd.AddParam("@Ngay",Convert.ToDateTime(tk.Ngay));
            spd.AddParam("@Soluong",Convert.ToInt16(tk.Soluong));
        }
        public List<Thongke> GetallThongke()
        {
            List<Thongke> lstth = new List<Thongke>();
            Thongke th = new Thongke();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            using (IDataReader dr = spd.GetIDataReader("sp_select_Lang_vi_Thongke"))
            {
                while (dr.Read())
                {
                    lstth.Add(th.ThongkeIDataReader(dr));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                dr.Dispose();
            }
            return lstth;
        }
        public Thongke Getthongke_byngay(Thongke tk)
        {
            try
            {
                Thongke th = new Thongke();
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Addparamthongke(spd,tk,1);
                using (IDataReader dr = spd.GetIDataReader("sp_select_Lang_vi_Thongke_dieukien"))
                {
                    while (dr.Read())
                    {
                        // Each row overwrites th, so the last matching row wins. No rows gives the
                        // empty Thongke created above.
                        th = th.ThongkeIDataReader(dr);
                    }
                    spd.cnn.CloseConnection();
                    spd.cmd.Dispose();
                    dr.Dispose();
                }
                return th;
            }
            catch
            {
                return new Thongke();
            }
        }
        public int Getthongke_intmonth(Thongke tk)
        {
            try
            {
                Thongke th = new Thongke();
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Addparamthongke(spd,tk,6);
                // Returns the procedure's single integer for selector 6. Any exception yields 0,
                // which callers cannot tell apart from a real zero count.
                return spd.GetOneValue_int("sp_select_Lang_vi_Thongke_dieukien");
            }
            catch
            {
                return 0;
            }
        }
        public List<Thongke> Getthongke_bythang(Thongke tk)
        {
            List<Thongke> lstth = new List<Thongke>();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            Addparamthongke(spd,tk,3);
            using (IDataReader dr = spd.GetIDataReader("sp_select_Lang_vi_Thongke_dieukien"))
            {
                while (dr.Read())
                {
                    // Reassigning the parameter does not touch the caller's object, because its
                    // values were already added as parameters. Each row is mapped through a fresh
                    // Thongke.
                    tk = new Thongke();
                    lstth.Add(tk.ThongkeIDataReader(dr));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                dr.Dispose();
            }
            return lstth;
        }
        public List<Thongke> Getthongke_bynam(Thongke tk)
        {
            List<Thongke> lstth = new List<Thongke>();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            Addparamthongke(spd,tk,4);
            using (IDataReader dr = spd.GetIDataReader("sp_select_Lang_vi_Thongke_dieukien"))
            {
                while (dr.Read())
                {
                    tk = new Thongke();
                    lstth.Add(tk.ThongkeIDataReader(dr));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                dr.Dispose();
            }
            return lstth;
        }
        public List<Thongke> Getthongke_bynamnam(Thongke tk)
        {
            List<Thongke> lstth = new List<Thongke>();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            // Selectors 4 and 5 differ only in the @Dieukien value sent. The row mapping is
            // identical, so any difference in results comes from the stored procedure.
            Addparamthongke(spd,tk,5);
            using (IDataReader dr = spd.GetIDataReader("sp_select_Lang_vi_Thongke_dieukien"))
            {
                while (dr.Read())
                {
                    tk = new Thongke();
                    lstth.Add(tk.ThongkeIDataReader(dr));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                dr.Dispose();
            }
            return lstth;
        }
        //Lay tong so nguoi truy cap
        public int Gettongsoluongtruycap(Thongke tk)
        {
            try
            {
                Thongke th = new Thongke();
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Addparamthongke(spd,tk,2);
                // Selector 2 reads the total count as one integer. As with the monthly count, a
                // failure also collapses to 0.
                return spd.GetOneValue_int("sp_select_Lang_vi_Thongke_dieukien");
            }
            catch
            {
                return 0;
            }
        }
        public bool Insertthongke(Thongke tk)
        {
            try
            {
               Sqlstoreprocedure spd = new Sqlstoreprocedure();
               // @Retvalue is added before the record fields, and selector -1 keeps @Dieukien out
               // of the insert procedure's parameters.
               spd.AddParam("@Retvalue",1);
               Addparamthongke(spd,tk,-1);
               spd.SQLExecuteNonQuery("sp_insert_Lang_vi_Thongke");
               // True means only that no exception was thrown. The affected-row count is not
               // checked here or in Updatethongke, unlike the product-attribute insert and update.
               return true;
            }
            catch
             {
                 return false;
             }
        }
        public bool Updatethongke(Thongke tk)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Addparamthongke(spd,tk,-1);
                spd.SQLExecuteNonQuery("sp_update_Lang_vi_Thongke");
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
