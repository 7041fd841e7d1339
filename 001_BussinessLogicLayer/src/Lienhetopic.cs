/*
 * Stores and reads Lienhe records, and pages through them, with stored procedures via
 * Sqlstoreprocedure. Addparamlienhe sends all nine record fields for lookups and DML.
 * Addparamphantrang sends the paging inputs to sp_Lang_vi_sotrang, which serves both the page
 * count and the page rows. Rows come back through LienheIDataReader, and only the DML and
 * page-count methods catch exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DataAccessLayer;

namespace BussinessLogicLayer
{
    public class Lienhetopic
    {
        #region ADO.NET
        /// <summary>
        /// Every field is converted before sending. Malienhe, Trangthai and Manguoitraloi must fit
        /// in a short, Makhachhang in an int, and Ngaygui must convert to DateTime, or the
        /// exception stops the call.
        /// </summary>
        private void Addparamlienhe(Sqlstoreprocedure spd, Lienhe lh,int dieukien)
        {
            if(dieukien>0)spd.AddParam("@Dieukien", dieukien);
            spd.AddParam("@Malienhe", Convert.ToInt16(lh.Malienhe));
            spd.AddParam("@Makhachhang", Convert.ToInt32(lh.Makhachhang));
            spd.AddParam("@Tieude", lh.Tieude);
            spd.AddParam("@Noidung", lh.Noidung);
            spd.AddParam("@Ngaygui", Convert.ToDateTime(lh.Ngaygui));
            spd.AddParam("@Trangthai", Convert.ToInt16(lh.Trangthai));
            spd.AddParam("@Traloi", lh.Traloi);
            spd.AddParam("@IPnguoigui", lh.IPnguoigui);
            spd.AddParam("@Manguoitraloi", Convert.ToInt16(lh.Manguoitraloi));
        }
        private void Addparamphantrang(Sqlstoreprocedure spd, int danhmuc, int dolontrang, int trangso, int dieukien)
        {
            spd.AddParam("@Dieukien", dieukien);
            spd.AddParam("@Danhmuc", danhmuc);
            spd.AddParam("@Dolontrang", dolontrang);
            spd.AddParam("@Trangso", trangso);
            spd.AddParam("@Tieude", "");
            spd.AddParam("@RetValue", 1);
        }
        #endregion


        #region PhanTrang
        /// <summary>
        /// Calls the paging procedure with condition 10 and page 0 and returns SQLExecuteNonQuery's
        /// result; any exception also gives 0.
        /// </summary>
        public int Getpagesum(int danhmuc, int dolontrang)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Addparamphantrang(spd, danhmuc, dolontrang, 0, 10);
                return spd.SQLExecuteNonQuery("sp_Lang_vi_sotrang");
            }
            catch { return 0; }
        }

        /// <summary>
        /// Reads the same procedure as Getpagesum, with the caller's page number and condition. The
        /// reader is opened outside the try, so an error there propagates before the finally
        /// exists.
        /// </summary>
        public List<Lienhe> Getphanhoi_phantrang(int danhmuc, int dolontrang, int trangso, int dieukien)
        {
            List<Lienhe> ls = new List<Lienhe>();
            Lienhe l;
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            Addparamphantrang(spd, danhmuc, dolontrang, trangso, dieukien);
            IDataReader dtr = spd.GetIDataReader("sp_Lang_vi_sotrang");
            try
            {
                while (dtr.Read())
                {
                    l = new Lienhe();
                    ls.Add(l.LienheIDataReader(dtr));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                dtr.Dispose();
            }
            finally
            {
                // The finally disposes the reader even when a row fails to map, while the
                // connection close and command dispose above run only when the loop completes.
                if (dtr != null) dtr.Dispose();
            }
            return ls;
        }
        #endregion
        #region SelectAll
        /// <summary>
        /// Maps every row through the one lh instance and appends what the mapper returns.
        /// </summary>
        public List<Lienhe> GetallLienhe()
        {
            List<Lienhe> ls = new List<Lienhe>();
            Lienhe lh = new Lienhe();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            using(IDataReader dtr = spd.GetIDataReader("sp_select_Lang_vi_Lienhe"))
            {
                while (dtr.Read())
                {
                    ls.Add(lh.LienheIDataReader(dtr));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                dtr.Dispose();
            }
            return ls;
        }
        #endregion

        #region SelectByID
        /// <summary>
        /// Condition 1 list using all of kt's fields, with a new Lienhe per row and no catch.
        /// </summary>
        public List<Lienhe> GetLienhe_ngaygui(Lienhe kt)
        {
            List<Lienhe> ls = new List<Lienhe>();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            Addparamlienhe(spd, kt, 1);
            using (IDataReader dtr = spd.GetIDataReader("sp_select_Lang_vi_Lienhe_dieukien"))
            {
                while (dtr.Read())
                {
                    kt = new Lienhe();
                    ls.Add(kt.LienheIDataReader(dtr));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                dtr.Dispose();
            }
            return ls;
        }
        /// <summary>
        /// Condition 2 lookup with no catch: the last row wins, and a miss returns the caller's kt.
        /// </summary>
        public Lienhe GetLienhe_bymalienhe(Lienhe kt)
        {
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            Addparamlienhe(spd, kt, 2);
            using (IDataReader dtr = spd.GetIDataReader("sp_select_Lang_vi_Lienhe_dieukien"))
            {
                while (dtr.Read())
                {
                    kt = new Lienhe();
                    kt = kt.LienheIDataReader(dtr);
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                dtr.Dispose();
            }
            return kt;
        }
        #endregion SelectByID
        #region DML
        public bool Insertlienhe(Lienhe lh)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Addparamlienhe(spd, lh, -1);
                spd.AddParam("@Retvalue", 1);
                spd.SQLExecuteNonQuery("sp_insert_Lang_vi_Lienhe");
                return true;
            }
            catch { return false; }
        }

        public bool Updatelienhe(Lienhe lh)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Addparamlienhe(spd, lh, -1);
                spd.SQLExecuteNonQuery("sp_update_Lang_vi_Lienhe");
                return true;
            }
            catch { return false; }
        }
        public bool Deletelienhe(Lienhe lh)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                spd.AddParam("@Malienhe", Convert.ToInt16(lh.Malienhe));
                spd.SQLExecuteNonQuery("sp_delete_Lang_vi_Lienhe");
                return true;
            }
            catch { return false; }
        }
        #endregion DML
    }
}
