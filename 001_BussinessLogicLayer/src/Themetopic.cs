/*
 * Reads theme records through stored procedures and, separately, lists the theme folders found on
 * disk under App_Themes. Each database query builds its own Sqlstoreprocedure and fills parameters
 * through Addparamtheme when a filter is needed. It then maps every reader row with
 * ThemeIDataReader and closes the connection and command before returning. The filtered lookups
 * share one procedure and differ only in the @Dieukien selector they pass: 1 for a single theme by
 * id, 2 for the themes of a master page. Getdrdtheme_bymamasterpage binds that master-page list
 * straight into a DropDownList.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using DataAccessLayer;
using System.Data;
using System.IO;
using System.Web;
namespace BussinessLogicLayer
{
    public class Themetopic
    {
        public void Addparamtheme(Sqlstoreprocedure spd,Theme th,int dieukien)
        {
            if (dieukien > 0)
                spd.AddParam("@Dieukien",dieukien);
            spd.AddParam("@Matheme",Convert.ToInt16(th.Matheme));
            spd.AddParam("@Tieude",th.Tieude);
            spd.AddParam("@Trangthai",Convert.ToInt16(th.Trangthai));
            spd.AddParam("@Mamasterpage",Convert.ToInt16(th.Mamasterpage));
            spd.AddParam("@Anh",th.Anh);
        }
        //Lay cac theme
        public List<Theme> GetallTheme()
        {
            List<Theme> lstth = new List<Theme>();
            Theme th = new Theme();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            using (IDataReader dr = spd.GetIDataReader("sp_select_Lang_vi_Theme"))
            {
                while (dr.Read())
                {
                    lstth.Add(th.ThemeIDataReader(dr));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                dr.Dispose();
            }
            return lstth;
        }
        /// <summary>
        /// Lay cac theme
        /// </summary>
        /// <returns></returns>
        public List<Theme> GetThemes()
        {
            string strtheme = "App_Themes";
            // Needs a live request, because HttpContext.Current is null outside one. Each direct
            // subdirectory becomes one Theme built from its folder name, and a missing App_Themes
            // folder throws to the caller.
            DirectoryInfo d = new DirectoryInfo(HttpContext.Current.Server.MapPath(strtheme));
            DirectoryInfo[] adirectoryinfo = d.GetDirectories();
            List<Theme> list = new List<Theme>();
            foreach (DirectoryInfo item in adirectoryinfo)
            {
                Theme th = new Theme(item.Name);
                list.Add(th);
            }
            return list;
        }
        public List<Theme> Getthemes_bymamasterpage(Theme tm)
        {
            List<Theme> lstth = new List<Theme>();
            Theme th = new Theme();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            Addparamtheme(spd,tm,2);
            using (IDataReader dr = spd.GetIDataReader("sp_select_Lang_vi_Theme_dieukien"))
            {
                while (dr.Read())
                {
                    lstth.Add(th.ThemeIDataReader(dr));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                dr.Dispose();
            }
            return lstth;
        }
        public void Getdrdtheme_bymamasterpage(DropDownList drd,Theme tm)
        {
            List<Theme> lsttheme = new List<Theme>();
            lsttheme = Getthemes_bymamasterpage(tm);
            drd.DataSource = lsttheme;
            // Binding reads these property names from each Theme by reflection, so renaming Tieude
            // or Matheme on Theme breaks DataBind at run time.
            drd.DataTextField = "Tieude";
            drd.DataValueField = "Matheme";
            drd.DataBind();
        }
        public Theme Gettheme_bymatheme(Theme th)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Addparamtheme(spd,th,1);
                Theme mth = new Theme();
                using (IDataReader dr = spd.GetIDataReader("sp_select_Lang_vi_Theme_dieukien"))
                {
                    while (dr.Read())
                    {
                        // Each row overwrites mth, so with several matches the last row read is
                        // returned. With no match, or on any exception, the caller gets an empty
                        // Theme.
                        mth = mth.ThemeIDataReader(dr);
                    }
                    spd.cnn.CloseConnection();
                    spd.cmd.Dispose();
                    dr.Dispose();
                }
                return mth;
            }
            catch
            {
                return new Theme();
            }
        }
    }
}
