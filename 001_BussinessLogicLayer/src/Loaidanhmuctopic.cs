/*
 * Reads Loaidanhmuc records from two stored procedures via Sqlstoreprocedure, either all rows or
 * those matching a Trangthai value. Each row is mapped through one shared Loaidanhmuc instance's
 * LoaidanhmucIDataReader.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DataAccessLayer;

namespace BussinessLogicLayer
{
    public class Loaidanhmuctopic
    {
        #region "SelectAll"
        /// <summary>
        /// Neither method catches exceptions, so a failed query reaches the caller, and no rows
        /// gives an empty list.
        /// </summary>
        public List<Loaidanhmuc> GetallLoaidanhmuc()
        {
            List<Loaidanhmuc> ls = new List<Loaidanhmuc>();
            Loaidanhmuc LDM = new Loaidanhmuc();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            using (IDataReader dtr = spd.GetIDataReader("sp_select_Lang_vi_Loaidanhmuc"))
            {
                while (dtr.Read())
                {
                    ls.Add(LDM.LoaidanhmucIDataReader(dtr));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                dtr.Dispose();
            }
            return ls;
        }
        #endregion

        #region "SelectBYID"
        /// <summary>
        /// trangthai is sent as the given int, with no short conversion and no condition code.
        /// </summary>
        public List<Loaidanhmuc> GetLoaidanhmuc_tinhtrang(int trangthai)
        {
            List<Loaidanhmuc> ls = new List<Loaidanhmuc>();
            Loaidanhmuc LDM = new Loaidanhmuc();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            spd.AddParam("@Trangthai", trangthai);
            using (IDataReader dtr = spd.GetIDataReader("sp_select_Lang_vi_Loaidanhmuc_tinhtrang"))
            {
                while (dtr.Read())
                {
                    ls.Add(LDM.LoaidanhmucIDataReader(dtr));
                }
                // The connection close and command dispose follow the loop, so every row is read
                // before the connection is released.
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                dtr.Dispose();
            }
            return ls;
        }
        #endregion "SelectBYID"
    }
}
