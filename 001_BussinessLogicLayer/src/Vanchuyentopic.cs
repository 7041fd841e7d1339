/*
 * Wraps the shipping-method procedures: list all, fetch one by code, insert, update and delete,
 * each running on a new Sqlstoreprocedure. Addparamvanchuyen supplies the full parameter set to
 * every call except delete, which sends only the code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI.WebControls;
using DataAccessLayer;

namespace BussinessLogicLayer
{
    public class Vanchuyentopic
    {

        /// <summary>
        /// Sotien is sent as a 32-bit integer and the code, status and order fields as 16-bit ones,
        /// so an order of 40000, for example, throws an OverflowException before the database is
        /// reached.
        /// </summary>
        private void Addparamvanchuyen(Sqlstoreprocedure spd, Vanchuyen vc, int dieukien)
        {
            if (dieukien > 0)
                spd.AddParam("@Dieukien",dieukien);
            spd.AddParam("@Mavanchuyen", Convert.ToInt16(vc.Mavanchuyen));
            spd.AddParam("@Tenvanchuyen", vc.Tenvanchuyen);
            spd.AddParam("@Sotien", Convert.ToInt32(vc.Sotien));
            spd.AddParam("@Trangthai", Convert.ToInt16(vc.Trangthai));
            spd.AddParam("@Thutu", Convert.ToInt16(vc.Thutu));
            spd.AddParam("@Ghichu", vc.Ghichu);
        }

        public List<Vanchuyen> GetallVanchuyen()
        {
            List<Vanchuyen> lvc = new List<Vanchuyen>();
            Vanchuyen vc = new Vanchuyen();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            using (IDataReader rd = spd.GetIDataReader("sp_select_Lang_vi_Vanchuyen"))
            {
                while (rd.Read())
                {
                    lvc.Add(vc.VanchuyenIDataReader(rd));
                }
                // These are closed only on the normal path, and with no catch here, read errors
                // reach the caller.
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                rd.Dispose();
            }
            return lvc;
        }

        public Vanchuyen Getvanchuyen_bymavanchuyen(Vanchuyen vc)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                // Mode 1 of the conditional select. The last returned row replaces vc, no row
                // returns vc unchanged, and any exception returns an empty Vanchuyen.
                Addparamvanchuyen(spd, vc, 1);
                using (IDataReader rd = spd.GetIDataReader("sp_select_Lang_vi_Vanchuyen_dieukien"))
                {
                    while (rd.Read())
                    {
                        vc = vc.VanchuyenIDataReader(rd);
                    }
                    spd.cnn.CloseConnection();
                    spd.cmd.Dispose();
                    rd.Dispose();
                }
                return vc;
            }
            catch 
            {
                return new Vanchuyen();
            }
        }

        public bool Insertvanchuyen(Vanchuyen vc)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                // Only insert sends @RetValue. Its output is never read, so the result only says
                // whether the call threw.
                spd.AddParam("@RetValue", 1);
                Addparamvanchuyen(spd, vc, -1);
                spd.SQLExecuteNonQuery("sp_insert_Lang_vi_Vanchuyen");
                return true;
            }
            catch 
            {
                return false;
            }
        }

        public bool Updatevanchuyen(Vanchuyen vc)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                // Passing -1 leaves out @Dieukien, so all six fields are sent without a mode
                // selector.
                Addparamvanchuyen(spd, vc, -1);
                spd.SQLExecuteNonQuery("sp_update_Lang_vi_Vanchuyen");
                return true;
            }
            catch 
            {
                return false;
            }
        }

        public bool Deletevanchuyen(Vanchuyen vc)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                // Only the code is sent, converted to Int16 as in Addparamvanchuyen, and a failure
                // of any kind is reported as false.
                spd.AddParam("@Mavanchuyen", Convert.ToInt16(vc.Mavanchuyen));
                spd.SQLExecuteNonQuery("sp_delete_Lang_vi_Vanchuyen");
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
