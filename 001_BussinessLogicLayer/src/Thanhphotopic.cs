/*
 * Lists, adds, changes and removes Thanhpho rows through stored procedures. Addparamthanhpho
 * builds the code and name parameters that insert and update share. Writes return false on any
 * exception, while the list method lets exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using Common;
using DataAccessLayer;
using System.Data;
using System.Web;

namespace BussinessLogicLayer
{
    public class Thanhphotopic
    {
        private void Addparamthanhpho(Sqlstoreprocedure spd, Thanhpho tp, int dieukien)
        {
            // Every caller shown passes -1, so @Dieukien is not added here. Mathanhpho is
            // converted to Int16, and a value outside -32768 to 32767 throws, which the callers
            // turn into false.
            if (dieukien > 0)
                spd.AddParam("@Dieukien", dieukien);
            spd.AddParam("@Mathanhpho", Convert.ToInt16(tp.Mathanhpho));
            spd.AddParam("@Tenthanhpho", tp.Tenthanhpho);
        }

        public List<Thanhpho> Getallthanhpho()
        {
            List<Thanhpho> lsttp = new List<Thanhpho>();
            Thanhpho tp = new Thanhpho();
            Sqlstoreprocedure stpo = new Sqlstoreprocedure();
            using (IDataReader dr = stpo.GetIDataReader("sp_select_Lang_vi_Thanhpho"))
            {
                while (dr.Read())
                {
                    // One Thanhpho instance maps every row, and there is no catch around the read.
                    lsttp.Add(tp.ThanhphoIDataReader(dr));
                }
            }
            return lsttp;
        }

        
        public bool Insertthanhphho(Thanhpho tp)
        {
            try
            {
                Sqlstoreprocedure stpo = new Sqlstoreprocedure();
                // @RetValue is added before the shared parameters, and its value is not read back.
                stpo.AddParam("@RetValue", 1);
                Addparamthanhpho(stpo, tp, -1);
                stpo.SQLExecuteNonQuery("sp_insert_Lang_vi_Thanhpho");
                return true;
            }
            catch
            {
                return false;
            }
        }

        
        public bool Updatethanhphho(Thanhpho tp)
        {
            try
            {
                Sqlstoreprocedure stpo = new Sqlstoreprocedure();
                Addparamthanhpho(stpo, tp, -1);
                stpo.SQLExecuteNonQuery("sp_update_Lang_vi_Thanhpho");
                return true;
            }
            catch
            {
                return false;
            }
        }

        
        public bool Deletethanhphho(Thanhpho tp)
        {
            try
            {
                Sqlstoreprocedure stpo = new Sqlstoreprocedure();
                // Mathanhpho is passed as it is, without the Int16 conversion that insert and
                // update apply.
                stpo.AddParam("@Mathanhpho", tp.Mathanhpho);
                stpo.SQLExecuteNonQuery("sp_delete_Lang_vi_Thanhpho");
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
