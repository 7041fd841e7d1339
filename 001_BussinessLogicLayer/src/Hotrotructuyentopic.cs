/*
 * Lists, fetches, inserts, updates and deletes online support entries through stored procedures,
 * and binds the full list to a Web Forms DataList. Addparamhotrotructuyen sends all six columns.
 * For the filtered reads it also sends an @Dieukien number, which is all that separates the lookup
 * by id (1) from the status lookup (2), since both call sp_select_Lang_vi_Hotrotructuyen_dieukien.
 * Each method creates its own Sqlstoreprocedure and closes the connection and command once the
 * reader is drained. Writes and the single-entry lookup catch every exception and return false or
 * a blank object.
 */
using System;
using System.Collections.Generic;

using DataAccessLayer;
using System.Data;
using System.Web.UI.WebControls;

namespace BussinessLogicLayer
{
    public class Hotrotructuyentopic
    {
        #region[add param]
        private void Addparamhotrotructuyen(Sqlstoreprocedure spd,Hotrotructuyen ht,int dieukien)
        {
            if(dieukien > 0)
                spd.AddParam("@Dieukien", dieukien);
            spd.AddParam("@Mahotro", Convert.ToInt16(ht.Mahotro));
            spd.AddParam("@Tieude", ht.Tieude);
            spd.AddParam("@Nickname", ht.Nickname);
            spd.AddParam("@Loai", ht.Loai);
            spd.AddParam("@Mota", ht.Mota);
            spd.AddParam("@Trangthai", Convert.ToInt16(ht.Trangthai));
        }
        #endregion
        #region[get]
        //Get all Hotrotructuyen
        public List<Hotrotructuyen> GetallHotrotructuyen()
        {
            List<Hotrotructuyen> olcHt = new List<Hotrotructuyen>();
            Hotrotructuyen obHt = new Hotrotructuyen();
            Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();

            // Every row is read through obHt; no rows gives an empty list.
            using (IDataReader dr = sqlsp.GetIDataReader("sp_select_Lang_vi_Hotrotructuyen"))
            {
                while (dr.Read())
                {
                    olcHt.Add(obHt.HotrotructuyenIDataReader(dr));
                }
                sqlsp.cnn.CloseConnection();
                sqlsp.cmd.Dispose();
                dr.Dispose();
            }

            return olcHt;
        }
        //Get all Hotrotructuyen and trangthai
        public List<Hotrotructuyen> GetHotrotructuyen_trangthai(Hotrotructuyen kt)
        {
            List<Hotrotructuyen> olcHt = new List<Hotrotructuyen>();
            Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();

            // Condition 2, with rows read through kt itself; errors are not caught here.
            Addparamhotrotructuyen(sqlsp,kt,2);
            using (IDataReader dr = sqlsp.GetIDataReader("sp_select_Lang_vi_Hotrotructuyen_dieukien"))
            {
                while (dr.Read())
                {
                    olcHt.Add(kt.HotrotructuyenIDataReader(dr));
                }
                sqlsp.cnn.CloseConnection();
                sqlsp.cmd.Dispose();
                dr.Dispose();
            }

            return olcHt;
        }
        //Get all Hotrotructuyen and mahotrotructuyen
        public Hotrotructuyen Gethotrotructuyen_bymahotro(Hotrotructuyen kt)
        {
            try
            {
                Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
                // Condition 1. No rows returns kt unchanged, several rows return the last one, and
                // any exception returns a blank Hotrotructuyen.
                Addparamhotrotructuyen(sqlsp, kt, 1);
                using (IDataReader dr = sqlsp.GetIDataReader("sp_select_Lang_vi_Hotrotructuyen_dieukien"))
                {
                    while (dr.Read())
                    {
                        kt = new Hotrotructuyen();
                        kt = kt.HotrotructuyenIDataReader(dr);
                    }
                    sqlsp.cnn.CloseConnection();
                    sqlsp.cmd.Dispose();
                    dr.Dispose();
                }

                return kt;
            }
            catch
            {
                return new Hotrotructuyen();
            }
        }
        /// <summary>
        /// Fetches every entry through GetallHotrotructuyen and binds the list, so any read error
        /// surfaces from this call. DataBind must follow the DataSource assignment for the control
        /// to show the rows.
        /// </summary>
        public void BindallHotrotructuyen_dtl(DataList rpt)
        {
            List<Hotrotructuyen> olcHtt = new List<Hotrotructuyen>();
            olcHtt = GetallHotrotructuyen();
            rpt.DataSource = olcHtt;
            rpt.DataBind();
        }
        #endregion
        #region[insert]
        //Insert Hotrotructuyen
        public bool Inserthotrotructuyen(Hotrotructuyen httt)
        {
            try
            {
                Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
                // @RetValue is added before the columns, and -1 means no @Dieukien is sent. A true
                // result means only that no exception was thrown.
                sqlsp.AddParam("@RetValue", 1);
                Addparamhotrotructuyen(sqlsp, httt, -1);
                string strSQL = "sp_insert_Lang_vi_Hotrotructuyen";
                sqlsp.SQLExecuteNonQuery(strSQL);

                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #region[update]
        //Update Hotrotructuyen
        public bool Updatehotrotructuyen(Hotrotructuyen httt)
        {
            try
            {
                Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
                // Same columns as insert, without @RetValue; an Int16 overflow or a database error
                // gives false.
                Addparamhotrotructuyen(sqlsp, httt, -1);
                string strSQL = "sp_update_Lang_vi_Hotrotructuyen";
                sqlsp.SQLExecuteNonQuery(strSQL);

                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #region[delete]
        //Delete hotrotructuyen
        public bool Deletehotrotructuyen(Hotrotructuyen httt)
        {
            try
            {
                Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
                // Only the id is sent. The result of SQLExecuteNonQuery is ignored, so true does
                // not show whether a row matched.
                sqlsp.AddParam("@Mahotro", Convert.ToInt16(httt.Mahotro));
                string strSQL = "sp_delete_Lang_vi_Hotrotructuyen";
                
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
