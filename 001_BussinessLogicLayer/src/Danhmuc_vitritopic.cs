/*
 * Reads and writes Danhmuc_vitri records through stored procedures, creating a new
 * Sqlstoreprocedure for each call. The filtered lookups all call
 * sp_select_Lang_vi_Danhmuc_vitri_dieukien, and Addparamdanhmuc_vitri sends every column plus an
 * @Dieukien number, which is the only thing that sets one lookup apart from another. Each read
 * drains its reader into Danhmuc_vitri objects, then closes the connection and disposes the
 * command before returning. Insert, update and delete return true, or false when any exception
 * occurs, while four of the five getters let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;


using DataAccessLayer;
using System.Data;

namespace BussinessLogicLayer
{
    public class Danhmuc_vitritopic
    {
        #region[add param]
        private void Addparamdanhmuc_vitri(Sqlstoreprocedure spd, Danhmuc_vitri dmvt,int dieukien)
        {
            if(dieukien > 0)
                spd.AddParam("@Dieukien", dieukien);
            spd.AddParam("@Madanhmuc_vitri", Convert.ToInt16(dmvt.Madanhmuc_vitri));
            spd.AddParam("@Madanhmuc", Convert.ToInt16(dmvt.Madanhmuc));
            spd.AddParam("@Sobanghi", Convert.ToInt16(dmvt.Sobanghi));
            spd.AddParam("@Mavitri", Convert.ToInt16(dmvt.Mavitri));
            spd.AddParam("@Makieuhienthi", Convert.ToInt16(dmvt.Makieuhienthi));
            spd.AddParam("@Thutu", Convert.ToInt16(dmvt.Thutu));
            spd.AddParam("@Trangthai", Convert.ToInt16(dmvt.Trangthai));
            spd.AddParam("@Chieucao", dmvt.Chieucao);
            spd.AddParam("@Chieurong", dmvt.Chieurong);
        }
        #endregion
        #region[get]
        //Get all record from <Danhmuc_vitri>
        public List<Danhmuc_vitri> GetallDanhmuc_vitri()
        {
            List<Danhmuc_vitri> olcDmvt = new List<Danhmuc_vitri>();
            Danhmuc_vitri obDmvt = new Danhmuc_vitri();
            Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();

            // Every row is read through the same obDmvt instance. An empty result gives an empty
            // list, not null.
            using (IDataReader dr = sqlsp.GetIDataReader("sp_select_Lang_vi_Danhmuc_vitri"))
            {
                while (dr.Read())
                {
                    olcDmvt.Add(obDmvt.Danhmuc_vitriIDataReader(dr));
                }
                // Closes the connection and disposes the command held on sqlsp; the using block
                // then disposes the reader again.
                sqlsp.cnn.CloseConnection();
                sqlsp.cmd.Dispose();
                dr.Dispose();
            }

            return olcDmvt;
        }
        //get one record from madanhmuc_vitri
        public Danhmuc_vitri GetallDanhmuc_vitri_bymadanhmuc_vitri(int madanhmuc_vitri)
        {
            // Starts as a blank object, so an id with no matching row returns this empty
            // Danhmuc_vitri rather than null.
            Danhmuc_vitri obDmvt = new Danhmuc_vitri();
            Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();

            sqlsp.AddParam("@Madanhmuc_vitri", madanhmuc_vitri);
            using (IDataReader dr = sqlsp.GetIDataReader("sp_select_Lang_vi_Danhmuc_vitri_bymadanhmuc_vitri"))
            {
                // When several rows come back, each one overwrites the previous, so only the final
                // row is returned.
                while (dr.Read())
                {
                    obDmvt = obDmvt.Danhmuc_vitriIDataReader(dr);
                }
                sqlsp.cnn.CloseConnection();
                sqlsp.cmd.Dispose();
                dr.Dispose();
            }

            return obDmvt;
        }
        //get one record from mavitri and thutu
        public Danhmuc_vitri GetallDanhmuc_vitri_bymavitri_thutu(Danhmuc_vitri kt)
        {
            // Any failure, including a code in kt too large for Int16, returns a new empty
            // Danhmuc_vitri instead of throwing.
            try
            {
                Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
                // Condition 2 on the shared procedure; kt supplies the values the lookup matches
                // against.
                Addparamdanhmuc_vitri(sqlsp, kt, 2);
                using (IDataReader dr = sqlsp.GetIDataReader("sp_select_Lang_vi_Danhmuc_vitri_dieukien"))
                {
                    while (dr.Read())
                    {
                        kt = new Danhmuc_vitri();
                        kt = kt.Danhmuc_vitriIDataReader(dr);
                    }
                    sqlsp.cnn.CloseConnection();
                    sqlsp.cmd.Dispose();
                    dr.Dispose();
                }

                // With no rows, kt is returned unchanged, so the caller gets back its own search
                // object.
                return kt;
            }
            catch
            {
                return new Danhmuc_vitri();
            }

        }
        //get all by mavitri
        public List<Danhmuc_vitri> GetallDanhmuc_vitri_bymavitri(Danhmuc_vitri kt)
        {
            List<Danhmuc_vitri> olcDmvt = new List<Danhmuc_vitri>();
            Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();

            // Condition 3 on the shared procedure; each row gets a fresh Danhmuc_vitri, so the
            // list entries are distinct objects.
            Addparamdanhmuc_vitri(sqlsp, kt, 3);
            using (IDataReader dr = sqlsp.GetIDataReader("sp_select_Lang_vi_Danhmuc_vitri_dieukien"))
            {
                while (dr.Read())
                {
                    kt = new Danhmuc_vitri();
                    olcDmvt.Add(kt.Danhmuc_vitriIDataReader(dr));
                }
                sqlsp.cnn.CloseConnection();
                sqlsp.cmd.Dispose();
                dr.Dispose();
            }

            return olcDmvt;
        }
        /// <summary>
        /// Same flow as the lookup above, but with condition 1; an empty result gives an empty
        /// list, and exceptions propagate.
        /// </summary>
        public List<Danhmuc_vitri> GetallDanhmuc_vitri_bymadanhmuc(Danhmuc_vitri kt)
        {
            List<Danhmuc_vitri> olcDmvt = new List<Danhmuc_vitri>();
            Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();

            Addparamdanhmuc_vitri(sqlsp, kt, 1);
            using (IDataReader dr = sqlsp.GetIDataReader("sp_select_Lang_vi_Danhmuc_vitri_dieukien"))
            {
                while (dr.Read())
                {
                    kt = new Danhmuc_vitri();
                    olcDmvt.Add(kt.Danhmuc_vitriIDataReader(dr));
                }
                sqlsp.cnn.CloseConnection();
                sqlsp.cmd.Dispose();
                dr.Dispose();
            }

            return olcDmvt;
        }
        #endregion
        #region[insert]
        public bool Insertdanhmuc_vitri(Danhmuc_vitri dmvt)
        {
            try
            {
                Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
                sqlsp.AddParam("@Madanhmuc", Convert.ToInt16(dmvt.Madanhmuc));
                sqlsp.AddParam("@Sobanghi", Convert.ToInt16(dmvt.Sobanghi));
                sqlsp.AddParam("@Mavitri", Convert.ToInt16(dmvt.Mavitri));
                sqlsp.AddParam("@Makieuhienthi", Convert.ToInt16(dmvt.Makieuhienthi));
                sqlsp.AddParam("@Thutu", Convert.ToInt16(dmvt.Thutu));
                sqlsp.AddParam("@Trangthai", Convert.ToInt16(dmvt.Trangthai));
                sqlsp.AddParam("@Chieurong", dmvt.Chieurong);
                sqlsp.AddParam("@Chieucao", dmvt.Chieucao);
                
                sqlsp.AddParam("@RetValue", 1);
                string strSQL = "sp_insert_Lang_vi_Danhmuc_vitri";
                sqlsp.SQLExecuteNonQuery(strSQL);

                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #region [update]
        /// <summary>
        /// Sends the id plus every column, so fields left unset in dmvt are sent as whatever they
        /// convert to. Any exception, such as an Int16 overflow, yields false.
        /// </summary>
        public bool Updatedanhmuc_vitri(Danhmuc_vitri dmvt)
        {
            try
            {
                Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
                sqlsp.AddParam("@Madanhmuc_vitri", Convert.ToInt16(dmvt.Madanhmuc_vitri));
                sqlsp.AddParam("@Madanhmuc", Convert.ToInt16(dmvt.Madanhmuc));
                sqlsp.AddParam("@Sobanghi", Convert.ToInt16(dmvt.Sobanghi));
                sqlsp.AddParam("@Mavitri", Convert.ToInt16(dmvt.Mavitri));
                sqlsp.AddParam("@Makieuhienthi", Convert.ToInt16(dmvt.Makieuhienthi));
                sqlsp.AddParam("@Thutu", Convert.ToInt16(dmvt.Thutu));
                sqlsp.AddParam("@Trangthai", Convert.ToInt16(dmvt.Trangthai));
                sqlsp.AddParam("@Chieurong", dmvt.Chieurong);
                sqlsp.AddParam("@Chieucao", dmvt.Chieucao);
                string strSQL = "sp_update_Lang_vi_Danhmuc_vitri";

                sqlsp.SQLExecuteNonQuery(strSQL);

                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #region [delete]
        /// <summary>
        /// Sends only the id. The result of SQLExecuteNonQuery is ignored, so true does not tell
        /// whether a row matched.
        /// </summary>
        public bool Deletedanhmuc_vitri(int madanhmucvitri)
        {
            try
            {
                Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
                sqlsp.AddParam("@Madanhmuc_vitri", madanhmucvitri);
                string strSQL = "sp_delete_Lang_vi_Danhmuc_vitri";
                sqlsp.SQLExecuteNonQuery(strSQL);

                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
