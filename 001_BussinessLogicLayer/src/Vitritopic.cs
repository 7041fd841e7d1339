/*
 * Wraps the position procedures: whole-table and filtered lists, lookups by name or by code,
 * insert, update and delete. Filtered lists go through one conditional procedure whose mode is set
 * by @Dieukien in Addparamvitri. The name and code lookups each use their own procedure with a
 * single parameter. No state is shared between calls, since each call opens its own
 * Sqlstoreprocedure and closes its connection after reading.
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
    public class Vitritopic
    {
        /// <summary>
        /// Unlike the helpers in the other topic classes, this one is public. A positive dieukien
        /// adds the mode selector, and Mavitri, Trangthai and Thutu must fit in Int16 or Convert
        /// throws.
        /// </summary>
        public void Addparamvitri(Sqlstoreprocedure spd, Vitri vt, int dieukien)
        {
            if (dieukien > 0)
                spd.AddParam("@Dieukien",dieukien);
            spd.AddParam("@Mavitri", Convert.ToInt16(vt.Mavitri));
            spd.AddParam("@Sitemaster", vt.Sitemaster);
            spd.AddParam("@Tenvitri", vt.Tenvitri);
            spd.AddParam("@Trangthai", Convert.ToInt16(vt.Trangthai));
            spd.AddParam("@Thutu", Convert.ToInt16(vt.Thutu));
            spd.AddParam("@Theme", vt.Theme);
        }

        public List<Vitri> GetallVitri()
        {
            List<Vitri> lvt = new List<Vitri>();
            Vitri vt = new Vitri();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            using (IDataReader rd = spd.GetIDataReader("sp_select_Lang_vi_Vitri"))
            {
                while (rd.Read())
                {
                    lvt.Add(vt.VitriIDataReader(rd));
                }
                // Connection and command are closed only when reading completes, and this method
                // has no catch, so errors propagate.
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                rd.Dispose();
            }
            return lvt;
        }

        public List<Vitri> GetallVitri_thutu_asc()
        {
            List<Vitri> lvt = new List<Vitri>();
            Vitri vt = new Vitri();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            // Mode 1, with every other parameter taken from a new empty Vitri, and that same
            // instance then maps every row.
            Addparamvitri(spd, vt, 1);
            using (IDataReader rd = spd.GetIDataReader("sp_select_Lang_vi_Vitri_dieukien"))
            {
                while (rd.Read())
                {
                    lvt.Add(vt.VitriIDataReader(rd));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                rd.Dispose();
            }
            return lvt;
        }

        public List<Vitri> GetVitri_bytenvitri_thutu_asc(Vitri vt)
        {
            List<Vitri> lvt = new List<Vitri>();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            // Mode 2 uses the caller's Vitri as the filter values.
            Addparamvitri(spd, vt, 2);
            using (IDataReader rd = spd.GetIDataReader("sp_select_Lang_vi_Vitri_dieukien"))
            {
                while (rd.Read())
                {
                    // A new Vitri receives each row, so after the first row vt no longer refers to
                    // the caller's object.
                    vt = new Vitri();
                    lvt.Add(vt.VitriIDataReader(rd));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                rd.Dispose();
            }
            return lvt;
        }

        public List<Vitri> GetVitri_bytenvitri(string tenvitri)
        {
            List<Vitri> lvt = new List<Vitri>();
            Vitri vt = new Vitri();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            // Only the name is sent, to a procedure of its own rather than the conditional one.
            spd.AddParam("@Tenvitri", tenvitri);
            using (IDataReader rd = spd.GetIDataReader("sp_select_Lang_vi_Vitri_tenvitri"))
            {
                while (rd.Read())
                {
                    lvt.Add(vt.VitriIDataReader(rd));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                rd.Dispose();
            }
            return lvt;
        }

        public Vitri GetVitri_bymavitri(int mavitri)
        {
            try
            {
                Vitri vt = new Vitri();
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                // The int is sent as it is, without Int16 conversion. The last row wins, and both
                // an empty result and any exception give an empty Vitri.
                spd.AddParam("@Mavitri", mavitri);
                using (IDataReader rd = spd.GetIDataReader("sp_select_Lang_vi_Vitri_mavitri"))
                {
                    while (rd.Read())
                    {
                        vt = vt.VitriIDataReader(rd);
                    }
                    spd.cnn.CloseConnection();
                    spd.cmd.Dispose();
                    rd.Dispose();
                }
                return vt;
            }
            catch 
            {
                return new Vitri();
            }
        }

        public bool Insertvitri(Vitri vt)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                // @RetValue is sent but never read back, so true only means the call did not
                // throw.
                spd.AddParam("@RetValue", 1);
                Addparamvitri(spd, vt, -1);
                spd.SQLExecuteNonQuery("sp_insert_Lang_vi_Vitri");
                return true;
            }
            catch 
            {
                return false;
            }
        }

        public bool Updatevitri_tenvitri(Vitri vt)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                // All six fields are sent, and passing -1 leaves out @Dieukien.
                Addparamvitri(spd, vt, -1);
                spd.SQLExecuteNonQuery("sp_update_Lang_vi_Vitri");
                return true;
            }
            catch 
            {
                return false;
            }
        }

        public bool Deletevitri(Vitri vt)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                // Mavitri is passed without the Int16 conversion that Addparamvitri and
                // Deletevanchuyen apply.
                spd.AddParam("@Mavitri", vt.Mavitri);
                spd.SQLExecuteNonQuery("sp_delete_Lang_vi_Vitri");
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
