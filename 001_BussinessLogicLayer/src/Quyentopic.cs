/*
 * Reads and writes Quyen records through stored procedures, creating a new Sqlstoreprocedure for
 * each call. Addparamquyen adds the Int16 key, Tenquyen and Phanquyen, prefixed by @Dieukien when
 * the mode is positive. GetallQuyen and Getquyen_bymaquyen map reader rows with QuyenIDataReader,
 * and insert and update return false on any exception.
 */
using System;
using System.Collections.Generic;
using DataAccessLayer;
using System.Data;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace BussinessLogicLayer
{
    public class Quyentopic
    {
        private void Addparamquyen(Sqlstoreprocedure spd, Quyen q, int dieukien)
        {
            if (dieukien > 0)
                spd.AddParam("@Dieukien", dieukien);

            spd.AddParam("@Maquyen", Convert.ToInt16(q.Maquyen));
            spd.AddParam("@Tenquyen", q.Tenquyen);
            spd.AddParam("@Phanquyen", q.Phanquyen);
        }

        public List<Quyen> GetallQuyen()
        {
            List<Quyen> quyen = new List<Quyen>();
            Quyen q;
            Sqlstoreprocedure sp = new Sqlstoreprocedure();
            // The reader is opened outside the try, so if GetIDataReader throws, the finally never
            // runs and the exception reaches the caller.
            IDataReader ir = sp.GetIDataReader("sp_select_Lang_vi_Quyen");
            try
            {
                while (ir.Read())
                {
                    q = new Quyen();
                    quyen.Add(q.QuyenIDataReader(ir));
                }
                sp.cnn.CloseConnection();
                sp.cmd.Dispose();
                ir.Dispose();
            }
            finally
            {
                // Runs whether or not reading succeeds, so the reader is disposed even when Read
                // throws.
                if (ir != null) ir.Dispose();
            }
            return quyen;
        }

        public Quyen Getquyen_bymaquyen(Quyen q)
        {
            try
            {
                Sqlstoreprocedure sp = new Sqlstoreprocedure();
                Addparamquyen(sp, q, 1);
                using (IDataReader ir = sp.GetIDataReader("sp_select_Lang_vi_Quyen_dieukien"))
                {
                    while (ir.Read())
                    {
                        // Each row replaces q, so the last match is returned. With no rows the
                        // argument comes back unchanged, and any exception yields an empty Quyen.
                        q = q.QuyenIDataReader(ir);
                    }
                    sp.cnn.CloseConnection();
                    sp.cmd.Dispose();
                    ir.Dispose();
                }
                return q;
            }
            catch
            {
                return new Quyen();
            }
        }

        public bool Insertquyen(Quyen q)
        {
            try
            {
                Sqlstoreprocedure sp = new Sqlstoreprocedure();
                // Only the insert adds @RetValue = 1, before the field values.
                sp.AddParam("@RetValue", 1);
                Addparamquyen(sp, q, -1);
                sp.SQLExecuteNonQuery("sp_insert_Lang_vi_Quyen");
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool Updatequyen(Quyen q)
        {
            try
            {
                Sqlstoreprocedure sp = new Sqlstoreprocedure();
                Addparamquyen(sp, q, -1);
                sp.SQLExecuteNonQuery("sp_update_Lang_vi_Quyen");
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
