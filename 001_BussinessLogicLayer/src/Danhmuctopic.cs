/*
 * Data access for categories (Danhmuc), plus one drop-down helper. Most reads add a few direct
 * parameters to a dedicated procedure. The rest send the whole entity through Addparamdanhmuc to
 * sp_select_Lang_vi_Danhmuc_dieukien: Selectlist and Selectsingle take the @Dieukien code as an
 * argument, and small wrappers fix it at 7 or 8. Binddrddanhmuc_loaidanhmuc repeats the parent-id
 * read to flatten up to four tree levels into a DropDownList. Insert, update and delete build
 * their parameters inline and turn any exception into false.
 */
using System;
using System.Collections.Generic;
using DataAccessLayer;
using System.Data;
using System.Web.UI.WebControls;

namespace BussinessLogicLayer
{
    public class Danhmuctopic
    {
        /// <summary>
        /// Used only by the condition-based reads. Insert and update list their parameters
        /// themselves, so a new column must be added in up to three places. Every numeric field is
        /// narrowed to Int16 and throws above 32767.
        /// </summary>
        private void Addparamdanhmuc(Sqlstoreprocedure spd, Danhmuc dm, int dieukien)
        {
            if (dieukien > 0) spd.AddParam("@Dieukien", dieukien);
            spd.AddParam("@Madanhmuc", Convert.ToInt16(dm.Madanhmuc));
            spd.AddParam("@Tendanhmuc", dm.Tendanhmuc);
            spd.AddParam("@Kyhieu", dm.Kyhieu);
            spd.AddParam("@Mota", dm.Mota);
            spd.AddParam("@ParentID", Convert.ToInt16(dm.ParentID));
            spd.AddParam("@Maloaidanhmuc", Convert.ToInt16(dm.Maloaidanhmuc));
            spd.AddParam("@URL", dm.URL);
            spd.AddParam("@Link", dm.Link);
            spd.AddParam("@Anh", dm.Anh);
            spd.AddParam("@Thutu", Convert.ToInt16(dm.Thutu));
            spd.AddParam("@Trangthai", Convert.ToInt16(dm.Trangthai));
            spd.AddParam("@Khoa", Convert.ToInt16(dm.Khoa));
            spd.AddParam("@Mau", dm.Mau);
            spd.AddParam("@Tukhoa", dm.Tukhoa);
            spd.AddParam("@Gioithieu", dm.Gioithieu);
            spd.AddParam("@Hinhthuc", Convert.ToInt16(dm.Hinhthuc));

        }
        /// <summary>
        /// Reads every category with no filter. An empty table gives an empty list.
        /// </summary>
        public List<Danhmuc> GetallDanhmuc()
        {
            List<Danhmuc> ketqua = new List<Danhmuc>();
            Danhmuc kq = new Danhmuc();
            Sqlstoreprocedure kn = new Sqlstoreprocedure();
            using (IDataReader dt = kn.GetIDataReader("sp_select_Lang_vi_Danhmuc"))
            {
                while (dt.Read())
                {
                    ketqua.Add(kq.DanhmucIDataReader(dt));
                }
                kn.cnn.CloseConnection();
                kn.cmd.Dispose();
                dt.Dispose();
            }
            return ketqua;
        }
        //GetDanhmuc_byparentid
        public List<Danhmuc> GetDanhmuc_byparentid(int parentid)
        {
            List<Danhmuc> ketqua = new List<Danhmuc>();
            Danhmuc kq = new Danhmuc();
            Sqlstoreprocedure kn = new Sqlstoreprocedure();
            kn.AddParam("@Parentid", parentid);
            // Lists the direct children of one parent. Binddrddanhmuc_loaidanhmuc calls this once
            // per listed node, so it can run many times per bind.
            using (IDataReader dt = kn.GetIDataReader("sp_select_Lang_vi_Danhmuc_byparentid"))
            {
                while (dt.Read())
                {
                    ketqua.Add(kq.DanhmucIDataReader(dt));
                }
                kn.cnn.CloseConnection();
                kn.cmd.Dispose();
                dt.Dispose();
            }
            return ketqua;
        }

        //GetDanhmuc_byparentid_sapxep
        public List<Danhmuc> GetDanhmuc_byparentid_sapxep(int parentid, string sapxep, string trinhtu, string maloaidanhmuc)
        {
            List<Danhmuc> ketqua = new List<Danhmuc>();
            Danhmuc kq = new Danhmuc();
            Sqlstoreprocedure kn = new Sqlstoreprocedure();
            kn.AddParam("@Parentid", parentid);
            kn.AddParam("@Sapxep", sapxep);
            kn.AddParam("@Trinhtu", trinhtu);
            // sapxep and trinhtu go to the procedure as raw strings. maloaidanhmuc arrives as text
            // and is converted here: null becomes 0, and non-numeric text throws FormatException
            // before any query runs.
            kn.AddParam("@Maloaidanhmuc", Convert.ToInt16(maloaidanhmuc));
            using (IDataReader dt = kn.GetIDataReader("sp_select_Lang_vi_Danhmuc_byparentid_sapxep"))
            {
                while (dt.Read())
                {
                    ketqua.Add(kq.DanhmucIDataReader(dt));
                }
                kn.cnn.CloseConnection();
                kn.cmd.Dispose();
                dt.Dispose();
            }
            return ketqua;
        }
        //Getdanhmuc_bymaloaidanhmuc_parentid
        public List<Danhmuc> Getdanhmuc_bymaloaidanhmuc_parentid(int maloaidanhmuc, int parentid)
        {
            List<Danhmuc> ketqua = new List<Danhmuc>();
            Danhmuc kq = new Danhmuc();
            Sqlstoreprocedure kn = new Sqlstoreprocedure();
            kn.AddParam("@Maloaidanhmuc", maloaidanhmuc);
            kn.AddParam("@ParentID", parentid);
            // Both filters go out as Int32 with no narrowing. The drop-down bind calls this with
            // parent 0 to get its top level.
            using (IDataReader dt = kn.GetIDataReader("sp_select_Lang_vi_Danhmuc_maloaidanhmuc_parentid"))
            {
                while (dt.Read())
                {
                    ketqua.Add(kq.DanhmucIDataReader(dt));
                }
                kn.cnn.CloseConnection();
                kn.cmd.Dispose();
                dt.Dispose();
            }
            return ketqua;

        }
        //Getdanhmuc_bymadanhmuc
        public Danhmuc Getdanhmuc_bymadanhmuc(int madanhmuc)
        {
            Danhmuc ketqua = new Danhmuc();
            Sqlstoreprocedure kn = new Sqlstoreprocedure();
            kn.AddParam("@Madanhmuc", madanhmuc);
            // Keeps the last row read. With no match, the empty Danhmuc created above is returned,
            // not null.
            using (IDataReader dt = kn.GetIDataReader("sp_select_Lang_vi_Danhmuc_bymadanhmuc"))
            {
                while (dt.Read())
                {
                    ketqua = ketqua.DanhmucIDataReader(dt);
                }
                kn.cnn.CloseConnection();
                kn.cmd.Dispose();
                dt.Dispose();
            }
            return ketqua;
        }
        //Getdanhmuc_chacon_quanlydanhmuc
        public List<Danhmuc> Getdanhmuc_chacon_quanlydanhmuc(string maloaidanhmuc)
        {
            Danhmuc kq = new Danhmuc();
            List<Danhmuc> ketqua = new List<Danhmuc>();
            Danhmuctopic dmtopic = new Danhmuctopic();
            Sqlstoreprocedure kn = new Sqlstoreprocedure();
            // A null string converts to 0. Text outside the Int16 range throws OverflowException.
            kn.AddParam("@Maloaidanhmuc", Convert.ToInt16(maloaidanhmuc));
            using (IDataReader dt = kn.GetIDataReader("sp_select_Lang_vi_Danhmuc_quanlydanhmuc"))
            {
                while (dt.Read())
                {
                    // Each row is mapped into its own new Danhmuc.
                    kq = new Danhmuc();
                    ketqua.Add(kq.DanhmucIDataReader(dt));
                }
                kn.cnn.CloseConnection();
                kn.cmd.Dispose();
                dt.Dispose();
            }
            return ketqua;
        }
        public List<Danhmuc> Getdanhmuc_searchtendanhmuc(Danhmuc kt)
        {
            List<Danhmuc> ketqua = new List<Danhmuc>();
            Sqlstoreprocedure kn = new Sqlstoreprocedure();
            // Passes code 1 with every field of kt. kt is replaced per row, so the caller's object
            // is left untouched.
            Addparamdanhmuc(kn, kt, 1);
            using (IDataReader dt = kn.GetIDataReader("sp_select_Lang_vi_Danhmuc_dieukien"))
            {
                while (dt.Read())
                {
                    kt = new Danhmuc();
                    ketqua.Add(kt.DanhmucIDataReader(dt));
                }
                kn.cnn.CloseConnection();
                kn.cmd.Dispose();
                dt.Dispose();
            }
            return ketqua;
        }
        public void Binddrddanhmuc_loaidanhmuc(DropDownList drd, int maloaidanhmuc)
        {
            List<Danhmuc> dquocgia = new List<Danhmuc>();
            Danhmuc quocgia = new Danhmuc();
            // Starts from the categories of this type whose parent is 0. Those are added as
            // returned, while each descendant is copied into a new Danhmuc that carries only its
            // name and key.
            List<Danhmuc> dm = Getdanhmuc_bymaloaidanhmuc_parentid(maloaidanhmuc, 0);
            Danhmuc d;
            for (int i = 0; i < dm.Count; i++)
            {
                d = new Danhmuc();
                d = dm[i];
                dquocgia.Add(d);
                // Keys pass through Convert.ToInt16 before the child lookup, so a key above 32767
                // throws and the whole bind fails.
                int madm = Convert.ToInt16(d.Madanhmuc);
                List<Danhmuc> ldmcon = GetDanhmuc_byparentid(madm);
                if (ldmcon.Count == 0) continue;
                // Each nested loop handles one deeper level, and children below the fourth level
                // are never queried. Example: 2 roots with 3 children each and no grandchildren
                // cost 9 queries (1 for the roots, 2 for their children, and 6 that find each
                // child has none) and give 8 entries.
                for (int gh = 0; gh < ldmcon.Count; gh++)
                {
                    Danhmuc gg = new Danhmuc();
                    // The leading run of ellipsis characters and spaces grows with depth. It is
                    // the only indentation the drop-down shows.
                    gg.Tendanhmuc = "……   " + ldmcon[gh].Tendanhmuc;
                    gg.Madanhmuc = ldmcon[gh].Madanhmuc;
                    dquocgia.Add(gg);
                    madm = Convert.ToInt16(gg.Madanhmuc);
                    List<Danhmuc> ldmconcon = GetDanhmuc_byparentid(madm);
                    if (ldmconcon.Count == 0) continue;
                    for (int f = 0; f < ldmconcon.Count; f++)
                    {
                        Danhmuc gf = new Danhmuc();
                        gf.Tendanhmuc = "……………   " + ldmconcon[f].Tendanhmuc;
                        gf.Madanhmuc = ldmconcon[f].Madanhmuc;
                        dquocgia.Add(gf);
                        madm = Convert.ToInt16(gf.Madanhmuc);
                        List<Danhmuc> ldmconconcon = GetDanhmuc_byparentid(madm);
                        if (ldmconconcon.Count == 0) continue;
                        for (int e = 0; e < ldmconconcon.Count; e++)
                        {
                            Danhmuc ge = new Danhmuc();
                            ge.Tendanhmuc = "………………………   " + ldmconconcon[e].Tendanhmuc;
                            ge.Madanhmuc = ldmconconcon[e].Madanhmuc;
                            dquocgia.Add(ge);
                        }
                    }
                }
            }

            // The text and value fields are bound by property name, so renaming Tendanhmuc or
            // Madanhmuc on Danhmuc breaks the bind at run time.
            drd.DataSource = dquocgia;
            drd.DataTextField = "Tendanhmuc";
            drd.DataValueField = "Madanhmuc";
            drd.DataBind();
        }
        //--------------------------------INSERT,UPDATE,DELETE----------------------------------------------------//
        //Insertdanhmuc
        public bool Insertdanhmuc(Danhmuc dm)
        {
            try
            {
                Sqlstoreprocedure kn = new Sqlstoreprocedure();
                // Insert omits @Madanhmuc and @Dieukien and appends @RetValue, whose result is not
                // read. true means only that no exception was thrown.
                kn.AddParam("@Tendanhmuc", dm.Tendanhmuc);
                kn.AddParam("@Kyhieu", dm.Kyhieu);
                kn.AddParam("@Mota", dm.Mota);
                kn.AddParam("@ParentID", Convert.ToInt16(dm.ParentID));
                kn.AddParam("@Maloaidanhmuc", Convert.ToInt16(dm.Maloaidanhmuc));
                kn.AddParam("@URL", dm.URL);
                kn.AddParam("@Link", dm.Link);
                kn.AddParam("@Anh", dm.Anh);
                kn.AddParam("@Thutu", Convert.ToInt16(dm.Thutu));
                kn.AddParam("@Trangthai", Convert.ToInt16(dm.Trangthai));
                kn.AddParam("@Khoa", Convert.ToInt16(dm.Khoa));
                kn.AddParam("@Mau", dm.Mau);
                kn.AddParam("@Tukhoa", dm.Tukhoa);
                kn.AddParam("@Gioithieu", dm.Gioithieu);
                kn.AddParam("@Hinhthuc", Convert.ToInt16(dm.Hinhthuc));
                kn.AddParam("@RetValue", 1);
                kn.SQLExecuteNonQuery("sp_insert_Lang_vi_Danhmuc");
                return true;
            }
            catch
            {
                return false;
            }
        }
        //Updatedanhmuc
        public bool Updatedanhmuc(Danhmuc dm)
        {
            try
            {
                Sqlstoreprocedure kn = new Sqlstoreprocedure();
                // Sends the same parameters, in the same order, that Addparamdanhmuc sends for a
                // non-positive code, with the key first.
                kn.AddParam("@Madanhmuc", Convert.ToInt16(dm.Madanhmuc));
                kn.AddParam("@Tendanhmuc", dm.Tendanhmuc);
                kn.AddParam("@Kyhieu", dm.Kyhieu);
                kn.AddParam("@Mota", dm.Mota);
                kn.AddParam("@ParentID", Convert.ToInt16(dm.ParentID));
                kn.AddParam("@Maloaidanhmuc", Convert.ToInt16(dm.Maloaidanhmuc));
                kn.AddParam("@URL", dm.URL);
                kn.AddParam("@Link", dm.Link);
                kn.AddParam("@Anh", dm.Anh);
                kn.AddParam("@Thutu", Convert.ToInt16(dm.Thutu));
                kn.AddParam("@Trangthai", Convert.ToInt16(dm.Trangthai));
                kn.AddParam("@Khoa", Convert.ToInt16(dm.Khoa));
                kn.AddParam("@Mau", dm.Mau);
                kn.AddParam("@Tukhoa", dm.Tukhoa);
                kn.AddParam("@Gioithieu", dm.Gioithieu);
                kn.AddParam("@Hinhthuc", Convert.ToInt16(dm.Hinhthuc));
                kn.SQLExecuteNonQuery("sp_update_Lang_vi_Danhmuc");
                return true;
            }
            catch
            {
                return false;
            }
        }
        //Deletedanhmuc
        public bool Deletedanhmuc(int madanhmuc)
        {
            try
            {
                Sqlstoreprocedure kn = new Sqlstoreprocedure();
                // Only the key is sent, as an Int32 rather than the Int16 used by update.
                kn.AddParam("@Madanhmuc", madanhmuc);
                kn.SQLExecuteNonQuery("sp_delete_Lang_vi_Danhmuc");
                return true;
            }
            catch
            {
                return false;
            }
        }
        //-----------------------------------------------------------------------------------------------//

        public List<Danhmuc> Selectlist(Danhmuc dm, int dieukien)
        {
            // dieukien goes straight to Addparamdanhmuc, so a zero or negative value sends no
            // @Dieukien at all. Every row is mapped through dm.
            List<Danhmuc> ketqua = new List<Danhmuc>();
            Sqlstoreprocedure kn = new Sqlstoreprocedure();
            Addparamdanhmuc(kn, dm, dieukien);
            using (IDataReader dt = kn.GetIDataReader("sp_select_Lang_vi_Danhmuc_dieukien"))
            {
                while (dt.Read())
                {
                    ketqua.Add(dm.DanhmucIDataReader(dt));
                }
                kn.cnn.CloseConnection();
                kn.cmd.Dispose();
                dt.Dispose();
            }
            return ketqua;
        }
        public Danhmuc Selectsingle(Danhmuc dv, int dieukien)
        {

            // Keeps the last row read, and no match returns dv as passed in. Any exception,
            // including an Int16 overflow while adding parameters, returns a new empty Danhmuc.
            try
            {
                Sqlstoreprocedure kn = new Sqlstoreprocedure();
                Addparamdanhmuc(kn, dv, dieukien);
                using (IDataReader dt = kn.GetIDataReader("sp_select_Lang_vi_Danhmuc_dieukien"))
                {
                    while (dt.Read())
                    {
                        dv = dv.DanhmucIDataReader(dt);
                    }
                    kn.cnn.CloseConnection();
                    kn.cmd.Dispose();
                    dt.Dispose();
                }
                return dv;
            }
            catch
            {
                return new Danhmuc();
            }
        }
        public List<Danhmuc> Get_Danhmuc_Maloaidanhmuc_lever(Danhmuc dm)
        {
            // Fixes the condition code at 7 for a list read.
            return Selectlist(dm, 7);
        }
        public Danhmuc Select_Kyhieu(Danhmuc dm)
        {
            // Fixes the condition code at 8 for a single read, so Selectsingle's handling of no
            // match and failure applies.
            return Selectsingle(dm, 8);
        }
    }
}
