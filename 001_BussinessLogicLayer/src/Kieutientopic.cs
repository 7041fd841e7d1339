/*
 * Loads Kieutien records through Sqlstoreprocedure, either every row or the rows chosen by
 * condition 1 on sp_select_Lang_vi_Kieutien_dieukien, mapping each through KieutienIDataReader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DataAccessLayer;

using System.Data.Common;

namespace BussinessLogicLayer
{
    public class Kieutientopic
    {
        #region "ADO.NET"
        /// <summary>
        /// Makieutien, Tigia and Trangthai become shorts, so Tigia is limited to 32767 and a
        /// non-numeric value throws. A positive dieukien adds the condition code.
        /// </summary>
        private void Addparamkieutien(Sqlstoreprocedure spd, Kieutien kt, int dieukien)
        {
            if (dieukien > 0) spd.AddParam("@Dieukien", dieukien);
            spd.AddParam("@Makieutien", Convert.ToInt16(kt.Makieutien));
            spd.AddParam("@Tenkieutien", kt.Tenkieutien);
            spd.AddParam("@Tigia", Convert.ToInt16(kt.Tigia));
            spd.AddParam("@Trangthai", Convert.ToInt16(kt.Trangthai));
        }
        #endregion

        #region "SelectAll"
        /// <summary>
        /// No catch: a failed query reaches the caller, and an empty result gives an empty list.
        /// </summary>
        public List<Kieutien> Getallkieutien()
        {
            List<Kieutien> ls = new List<Kieutien>();
            Kieutien KT = new Kieutien();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            using (IDataReader dtr = spd.GetIDataReader("sp_select_Lang_vi_Kieutien"))
            {
                while (dtr.Read())
                {
                    ls.Add(KT.KieutienIDataReader(dtr));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                dtr.Dispose();
            }
            return ls;
        }
        #endregion

        #region "SelectByID"
        /// <summary>
        /// Maps rows onto kt itself, so the last row wins and a miss returns the input. Any
        /// exception, including a failed conversion in Addparamkieutien, returns a new Kieutien.
        /// </summary>
        public Kieutien Getkieutien_bymakieutien(Kieutien kt)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Addparamkieutien(spd, kt, 1);
                using (IDataReader dtr = spd.GetIDataReader("sp_select_Lang_vi_Kieutien_dieukien"))
                {
                    while (dtr.Read())
                    {
                        kt = kt.KieutienIDataReader(dtr);
                    }
                    spd.cnn.CloseConnection();
                    spd.cmd.Dispose();
                    dtr.Dispose();
                }
                return kt;
            }
            catch { return new Kieutien(); }
        }
        #endregion
        
    }
}
