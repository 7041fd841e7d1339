/*
 * Maps Loaithuoctinh objects to and from stored procedures, with a new Sqlstoreprocedure for each
 * call. Methods that send field values build their parameters with Addparamloaithuoctinh, whose
 * dieukien argument selects a query mode: positive values add @Dieukien, and negative ones leave
 * it out. Reads walk an IDataReader and turn each row into an object through
 * LoaithuoctinhIDataReader. Writes return true, or false when any exception is caught.
 */
using System;
using System.Collections.Generic;
using DataAccessLayer;
using System.Data;

namespace BussinessLogicLayer
{
    public class Loaithuoctinhtopic
    {
        public void Addparamloaithuoctinh(Sqlstoreprocedure spd, Loaithuoctinh ltt, int dieukien)
        {
            if (dieukien > 0)
                spd.AddParam("@Dieukien", dieukien);

            spd.AddParam("@Maloaithuoctinh", Convert.ToInt16(ltt.Maloaithuoctinh));
            spd.AddParam("@Tenloaithuoctinh", ltt.Tenloaithuoctinh);
            spd.AddParam("@Thutu", Convert.ToInt16(ltt.Thutu));
            spd.AddParam("@Trangthai", Convert.ToInt16(ltt.Trangthai));
        }

        public List<Loaithuoctinh> GetallLoaithuoctinh()
        {
            List<Loaithuoctinh> dh = new List<Loaithuoctinh>();
            Loaithuoctinh kd = new Loaithuoctinh();
            Sqlstoreprocedure sp = new Sqlstoreprocedure();
            using (IDataReader ir = sp.GetIDataReader("sp_select_Lang_vi_Loaithuoctinh"))
            {
                while (ir.Read())
                {
                    dh.Add(kd.LoaithuoctinhIDataReader(ir));
                }
                // These cleanup calls run only if every Read succeeds. If reading throws, only the
                // using block disposes the reader, and the exception reaches the caller because
                // this method has no catch.
                sp.cnn.CloseConnection();
                sp.cmd.Dispose();
                ir.Dispose();
            }
            return dh;
        }

        public Loaithuoctinh Getloaithuoctinh_bymaloaithuoctinh(Loaithuoctinh kt)
        {
            try
            {
                Sqlstoreprocedure sp = new Sqlstoreprocedure();
                Addparamloaithuoctinh(sp, kt, 1);
                using (IDataReader ir = sp.GetIDataReader("sp_select_Lang_vi_Loaithuoctinh_dieukien"))
                {
                    // Each row overwrites kt, so with several matches the last row is returned.
                    // With no match, the caller's own object comes back unchanged, and any
                    // exception yields a blank Loaithuoctinh instead.
                    while (ir.Read())
                    {
                        kt = kt.LoaithuoctinhIDataReader(ir);
                    }
                    sp.cnn.CloseConnection();
                    sp.cmd.Dispose();
                    ir.Dispose();
                }
                return kt;
            }
            catch
            {
                return new Loaithuoctinh();
            }
        }

        public List<Loaithuoctinh> Getloaithuoctinh_trangthai(Loaithuoctinh kt)
        {
            List<Loaithuoctinh> dh = new List<Loaithuoctinh>();
            Sqlstoreprocedure sp = new Sqlstoreprocedure();
            // Sends mode 2 with every field of kt. Unlike the lookup by key, errors here are not
            // caught.
            Addparamloaithuoctinh(sp, kt, 2);
            using (IDataReader ir = sp.GetIDataReader("sp_select_Lang_vi_Loaithuoctinh_dieukien"))
            {
                while (ir.Read())
                {
                    dh.Add(kt.LoaithuoctinhIDataReader(ir));
                }
                sp.cnn.CloseConnection();
                sp.cmd.Dispose();
                ir.Dispose();
            }
            return dh;
        }

        public bool Insertloaithuoctinh(Loaithuoctinh ltt)
        {
            try
            {
                Sqlstoreprocedure sp = new Sqlstoreprocedure();
                // Only the insert sends @RetValue, fixed at 1, ahead of the fields; update and
                // delete omit it.
                sp.AddParam("@RetValue", 1);
                Addparamloaithuoctinh(sp, ltt, -1);
                sp.SQLExecuteNonQuery("sp_insert_Lang_vi_Loaithuoctinh");
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool Updateloaithuoctinh(Loaithuoctinh ltt)
        {
            try
            {
                Sqlstoreprocedure sp = new Sqlstoreprocedure();
                Addparamloaithuoctinh(sp, ltt, -1);
                sp.SQLExecuteNonQuery("sp_update_Lang_vi_Loaithuoctinh");
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool Deleteloaithuoctinh(Loaithuoctinh ltt)
        {
            try
            {
                Sqlstoreprocedure sp = new Sqlstoreprocedure();
                sp.AddParam("@Maloaithuoctinh", Convert.ToInt16(ltt.Maloaithuoctinh));
                sp.SQLExecuteNonQuery("sp_delete_Lang_vi_Loaithuoctinh");
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

}
