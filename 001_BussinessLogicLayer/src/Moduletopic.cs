/*
 * Loads and saves Module records through stored procedures, with one Sqlstoreprocedure per call.
 * Addparammodule builds the key, name and status parameters and prefixes @Dieukien when a positive
 * mode is given: 1 for lookup by key and 2 for the status filter, while writes pass -1. Rows are
 * converted by ModuleIDataReader. Insert, update and delete report success as a bool and swallow
 * exceptions.
 */
using System;
using System.Collections.Generic;
using DataAccessLayer;
using System.Data;

namespace BussinessLogicLayer
{
    public class Moduletopic
    {
        /// <summary>
        /// Mamodule and Trangthai are converted with Convert.ToInt16, so values outside -32768 to
        /// 32767 throw before anything is sent.
        /// </summary>
        private void Addparammodule(Sqlstoreprocedure spd, Module kh, int dieukien)
        {
            if (dieukien > 0)
                spd.AddParam("@Dieukien", dieukien);

            spd.AddParam("@Mamodule", Convert.ToInt16(kh.Mamodule));
            spd.AddParam("@Tenmodule", kh.Tenmodule);
            spd.AddParam("@Trangthai", Convert.ToInt16(kh.Trangthai));
        }

        public List<Module> GetallModule()
        {
            List<Module> dh = new List<Module>();
            Module kd = new Module();
            Sqlstoreprocedure sp = new Sqlstoreprocedure();
            using (IDataReader ir = sp.GetIDataReader("sp_select_Lang_vi_Module"))
            {
                while (ir.Read())
                {
                    dh.Add(kd.ModuleIDataReader(ir));
                }
                // Reached only after the last Read. An exception while reading leaves cleanup to
                // the using block and propagates to the caller.
                sp.cnn.CloseConnection();
                sp.cmd.Dispose();
                ir.Dispose();
            }
            return dh;
        }

        public Module GetModule_bymaModule(Module kht)
        {
            try
            {
                Sqlstoreprocedure sp = new Sqlstoreprocedure();
                Addparammodule(sp, kht, 1);
                using (IDataReader ir = sp.GetIDataReader("sp_select_Lang_vi_Module_dieukien"))
                {
                    // Each row replaces kht, so the last row wins. No rows returns the argument as
                    // given, and a failure returns a new, empty Module.
                    while (ir.Read())
                    {
                        kht = kht.ModuleIDataReader(ir);
                    }
                    sp.cnn.CloseConnection();
                    sp.cmd.Dispose();
                    ir.Dispose();
                }
                return kht;
            }
            catch
            {
                return new Module();
            }
        }
        public List<Module> GetModule_trangthai(Module kt)
        {
            List<Module> dh = new List<Module>();
            Sqlstoreprocedure sp = new Sqlstoreprocedure();
            // Uses mode 2 and has no catch, so database errors reach the caller rather than
            // producing an empty list.
            Addparammodule(sp, kt, 2);
            using (IDataReader ir = sp.GetIDataReader("sp_select_Lang_vi_Module_dieukien"))
            {
                while (ir.Read())
                {
                    dh.Add(kt.ModuleIDataReader(ir));
                }
                sp.cnn.CloseConnection();
                sp.cmd.Dispose();
                ir.Dispose();
            }
            return dh;
        }

        public bool InsertModule(Module kht)
        {
            try
            {
                Sqlstoreprocedure sp = new Sqlstoreprocedure();
                // Only the insert adds @RetValue = 1, ahead of the field parameters.
                sp.AddParam("@RetValue", 1);
                Addparammodule(sp, kht, -1);
                sp.SQLExecuteNonQuery("sp_insert_Lang_vi_Module");
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool UpdateModule(Module kht)
        {
            try
            {
                Sqlstoreprocedure sp = new Sqlstoreprocedure();
                Addparammodule(sp, kht, -1);
                sp.SQLExecuteNonQuery("sp_update_Lang_vi_Module");
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool DeleteModule(Module kht)
        {
            try
            {
                Sqlstoreprocedure sp = new Sqlstoreprocedure();
                // Only the key is sent, and here it is passed without the Int16 conversion used in
                // Addparammodule.
                sp.AddParam("@Mamodule", kht.Mamodule);
                sp.SQLExecuteNonQuery("sp_delete_Lang_vi_Module");
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
