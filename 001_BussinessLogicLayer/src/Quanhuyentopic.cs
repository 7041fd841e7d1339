/*
 * Reads and writes Quanhuyen records through stored procedures. Addparamquanhuyen sends the key,
 * the name and Mathanhpho as parameters, with @Dieukien only for positive modes. The write methods
 * all pass -1, so none of them sends @Dieukien. Getallquanhuyen lists every row returned, and each
 * write returns false on any exception instead of throwing.
 */
using System;
using System.Collections.Generic;
using DataAccessLayer;
using System.Data;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace BussinessLogicLayer
{
    public class Quanhuyentopic
    {
        private void Addparamquanhuyen(Sqlstoreprocedure spd, Quanhuyen qh, int dieukien)
        {
            if (dieukien > 0)
                spd.AddParam("@Dieukien", dieukien);

            // Maquanhuyen and Mathanhpho go through Convert.ToInt16, so a value above 32767 throws
            // OverflowException, which the callers' catch turns into false.
            spd.AddParam("@Maquanhuyen", Convert.ToInt16(qh.Maquanhuyen));
            spd.AddParam("@Tenquanhuyen", qh.Tenquanhuyen);
            spd.AddParam("@Mathanhpho", Convert.ToInt16(qh.Mathanhpho));
        }

        public List<Quanhuyen> Getallquanhuyen()
        {
            List<Quanhuyen> qh = new List<Quanhuyen>();
            Quanhuyen q = new Quanhuyen();
            Sqlstoreprocedure sp = new Sqlstoreprocedure();
            using (IDataReader ir = sp.GetIDataReader("sp_select_Lang_vi_Quanhuyen"))
            {
                while (ir.Read())
                {
                    qh.Add(q.QuanhuyenIDataReader(ir));
                }
            }
            return qh;
        }

        public bool Insertquanhuyen(Quanhuyen tp)
        {
            try
            {
                Sqlstoreprocedure sp = new Sqlstoreprocedure();
                // Insert is the only call that adds @RetValue, set to 1, ahead of the field
                // values.
                sp.AddParam("@RetValue", 1);
                Addparamquanhuyen(sp, tp, -1);
                sp.SQLExecuteNonQuery("sp_insert_Lang_vi_Quanhuyen");
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool Updatequanhuyen(Quanhuyen tp)
        {
            try
            {
                Sqlstoreprocedure sp = new Sqlstoreprocedure();
                Addparamquanhuyen(sp, tp, -1);
                sp.SQLExecuteNonQuery("sp_update_Lang_vi_Quanhuyen");
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool Deletequanhuyen(Quanhuyen tp)
        {
            try
            {
                Sqlstoreprocedure sp = new Sqlstoreprocedure();
                // Delete sends just the key.
                sp.AddParam("@Maquanhuyen", tp.Maquanhuyen);
                sp.SQLExecuteNonQuery("sp_delete_Lang_vi_Quanhuyen");
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

}
