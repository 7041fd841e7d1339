/*
 * Reads master page records through stored procedures and feeds them to a DropDownList.
 * Addparammasterpage adds @Dieukien for positive modes, plus the Int16 key and the name.
 * GetallMasterpage and GetMasterpage_bymamasterpage turn reader rows into Masterpage objects, and
 * Getdrdmasterpage binds the full list to a control.
 */
using System;
using System.Collections.Generic;
using DataAccessLayer;
using System.Data;
using System.Web.UI.WebControls;


namespace BussinessLogicLayer
{
    public class Masterpagetopic
    {
        private void Addparammasterpage(Sqlstoreprocedure spd, Masterpage mtp, int dieukien)
        {
            if (dieukien > 0)
                spd.AddParam("@Dieukien", dieukien);

            spd.AddParam("@Mamasterpage", Convert.ToInt16(mtp.Mamasterpage));
            spd.AddParam("@Tenmasterpage", mtp.Tenmasterpage);
        }

        public List<Masterpage> GetallMasterpage()
        {
            List<Masterpage> dh = new List<Masterpage>();
            Masterpage kd = new Masterpage();
            Sqlstoreprocedure sp = new Sqlstoreprocedure();
            using (IDataReader ir = sp.GetIDataReader("sp_select_Lang_vi_Masterpage"))
            {
                while (ir.Read())
                {
                    dh.Add(kd.MasterpageIDataReader(ir));
                }
                sp.cnn.CloseConnection();
                sp.cmd.Dispose();
                ir.Dispose();
            }
            return dh;
        }

        public Masterpage GetMasterpage_bymamasterpage(Masterpage kt)
        {
            try
            {
                Sqlstoreprocedure sp = new Sqlstoreprocedure();
                Addparammasterpage(sp, kt, 1);
                using (IDataReader ir = sp.GetIDataReader("sp_select_Lang_vi_Masterpage_dieukien"))
                {
                    while (ir.Read())
                    {
                        // A new Masterpage is made for each row, so the result is the last
                        // matching row. With no rows the caller's object is returned, and any
                        // exception gives an empty Masterpage.
                        kt = new Masterpage();
                        kt = kt.MasterpageIDataReader(ir);
                    }
                    sp.cnn.CloseConnection();
                    sp.cmd.Dispose();
                    ir.Dispose();
                }
                return kt;
            }
            catch
            {
                return new Masterpage();
            }
        }
        public void Getdrdmasterpage(DropDownList mtp)
        {
            List<Masterpage> mps = new List<Masterpage>();
            mps = GetallMasterpage();
            mtp.DataSource = mps;
            // Shows Tenmasterpage as each item's text and posts back Mamasterpage as its value;
            // these strings must match property names of Masterpage.
            mtp.DataTextField = "Tenmasterpage";
            mtp.DataValueField = "Mamasterpage";
            mtp.DataBind();
        }
    }

}
