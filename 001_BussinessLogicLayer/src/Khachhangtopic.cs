/*
 * Maps Khachhang records to and from SQL Server stored procedures through the DataAccessLayer's
 * Sqlstoreprocedure. Each lookup fills a new Sqlstoreprocedure with parameters, either directly or
 * through Addparamkhachhang with a numeric condition code that
 * sp_select_Lang_vi_Khachhang_dieukien acts on. Reader rows then become Khachhang objects via
 * KhachhangIDataReader. Single-record lookups keep the last row read and turn any exception into
 * an empty record, while list lookups have no catch. Update, delete and insert run non-query
 * procedures and report success as true/false or, for insert, as the call's return value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using System.Data.Common;
using DataAccessLayer;

namespace BussinessLogicLayer
{
    public class Khachhangtopic
    {
        #region "ADO.NET"

        private void Addparamkhachhang(Sqlstoreprocedure spd, Khachhang kh, int dieukien)
        {
            if (dieukien > 0) spd.AddParam("@Dieukien", dieukien);
            // Convert.ToInt16 throws OverflowException above 32767 and FormatException on text
            // that is not a number, so parent ids, age, status and role must fit in a short.
            spd.AddParam("@Makhachhang", Convert.ToInt32(kh.Makhachhang));
            spd.AddParam("@ParentID", Convert.ToInt16(kh.ParentID));
            spd.AddParam("@Tenkhachhang", kh.Tenkhachhang);
            spd.AddParam("@Nguoidaidien", kh.Nguoidaidien);
            spd.AddParam("@Diachi", kh.Diachi);
            spd.AddParam("@Dienthoai", kh.Dienthoai);
            spd.AddParam("@Fax", kh.Fax);
            spd.AddParam("@Email", kh.Email);
            spd.AddParam("@Website", kh.Website);
            spd.AddParam("@Gioitinh", kh.Gioitinh);
            spd.AddParam("@Tuoi", Convert.ToInt16(kh.Tuoi));
            spd.AddParam("@Username", kh.Username);
            spd.AddParam("@Password", kh.Password);
            spd.AddParam("@Trangthai", Convert.ToInt16(kh.Trangthai));
            spd.AddParam("@Maquyen", Convert.ToInt16(kh.Maquyen));
            spd.AddParam("@Mota", kh.Mota);
            spd.AddParam("@From_form", kh.From_form);
            spd.AddParam("@Diemthuong", Convert.ToInt32(kh.Diemthuong));
        }
        #endregion

        #region SelectAll
        /// <summary>
        /// Runs sp_select_Lang_vi_Khachhang and appends, for each row, what the single KH
        /// instance's KhachhangIDataReader returns. No rows gives an empty list, and with no try
        /// block a database error reaches the caller.
        /// </summary>
        public List<Khachhang> GetallKhachhang()
        {
            List<Khachhang> ls = new List<Khachhang>();
            Khachhang KH = new Khachhang();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            using (IDataReader dtr = spd.GetIDataReader("sp_select_Lang_vi_Khachhang"))
            {
                while (dtr.Read())
                {
                    ls.Add(KH.KhachhangIDataReader(dtr));
                }
                // These release steps sit inside the using after the loop, so they run once all
                // rows are read; the using then disposes the reader again on exit.
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                dtr.Dispose();
            }
            return ls;
        }
        #endregion

        #region SelectByID
        public Khachhang Getkhachhang_byusername_password_maquyen(string username, string password,int maquyen)
        {
            try
            {
                Khachhang KH = new Khachhang();
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                spd.AddParam("@Username", username);
                spd.AddParam("@Password", password);
                spd.AddParam("@Maquyen", maquyen);
                using (IDataReader dtr = spd.GetIDataReader("sp_select_Lang_vi_Khachhang_username_password_quyen"))
                {
                    while (dtr.Read()) KH = KH.KhachhangIDataReader(dtr);
                    spd.cnn.CloseConnection();
                    spd.cmd.Dispose();
                    dtr.Dispose();
                }
                // If several rows match, the last one read wins; with none, the blank Khachhang
                // made at the start comes back, the same result as after an exception.
                return KH;
            }
            catch { return new Khachhang(); }
        }
        /// <summary>
        /// The probe record carries only Makhachhang; every other field keeps a new Khachhang's
        /// value and still passes through Addparamkhachhang's conversions under condition 1.
        /// </summary>
        public Khachhang Getkhachhang_bymakhachhang(int makhachang)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Khachhang KH = new Khachhang();
                KH.Makhachhang = makhachang.ToString();
                Addparamkhachhang(spd, KH, 1);
                using (IDataReader dtr = spd.GetIDataReader("sp_select_Lang_vi_Khachhang_dieukien"))
                {
                    while (dtr.Read())
                    {
                        KH = new Khachhang();
                        KH = KH.KhachhangIDataReader(dtr);
                    }
                    spd.cnn.CloseConnection();
                    spd.cmd.Dispose();
                    dtr.Dispose();
                }
                // With no matching row this returns the probe itself, so the result holds the
                // requested Makhachhang but nothing loaded from the database.
                return KH;
            }
            catch { return new Khachhang(); }
        }
        /// <summary>
        /// Condition 6 list built from all of kh's fields. Reassigning kh per row only changes the
        /// local reference, so the caller's object is not replaced.
        /// </summary>
        public List<Khachhang> Getkhachhang_notinquyen(Khachhang kh)
        {
            List<Khachhang> ls = new List<Khachhang>();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();            
            Addparamkhachhang(spd, kh, 6);
            using (IDataReader dtr = spd.GetIDataReader("sp_select_Lang_vi_Khachhang_dieukien"))
            {
                while (dtr.Read())
                {
                    kh = new Khachhang();
                    ls.Add(kh.KhachhangIDataReader(dtr));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                dtr.Dispose();
            }
            return ls;
        }
        /// <summary>
        /// Condition 2 lookup. When nothing matches, the caller's own kh object comes back
        /// unchanged, while an exception yields a new empty Khachhang.
        /// </summary>
        public Khachhang Getkhachhang_bytenkhachhang(Khachhang kh)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Addparamkhachhang(spd, kh, 2);
                using (IDataReader dtr = spd.GetIDataReader("sp_select_Lang_vi_Khachhang_dieukien"))
                {
                    while (dtr.Read())
                    {
                        kh = new Khachhang();
                        kh = kh.KhachhangIDataReader(dtr);
                    }
                    spd.cnn.CloseConnection();
                    spd.cmd.Dispose();
                    dtr.Dispose();
                }
                return kh;
            }
            catch { return new Khachhang(); }
        }
        /// <summary>
        /// Same pattern under condition 3: the last row wins, and a miss returns the input object
        /// itself.
        /// </summary>
        public Khachhang Getkhachhang_byemail(Khachhang kh)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Addparamkhachhang(spd, kh, 3);
                using (IDataReader dtr = spd.GetIDataReader("sp_select_Lang_vi_Khachhang_dieukien"))
                {
                    while (dtr.Read())
                    {
                        kh = new Khachhang();
                        kh = kh.KhachhangIDataReader(dtr);
                    }
                    spd.cnn.CloseConnection();
                    spd.cmd.Dispose();
                    dtr.Dispose();
                }
                return kh;
            }
            catch { return new Khachhang(); }
        }
        /// <summary>
        /// Condition 4 lookup. Without a match it returns an empty record rather than the input
        /// object.
        /// </summary>
        public Khachhang Getkhachhang_byusername_password(Khachhang kh)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Addparamkhachhang(spd, kh, 4);
                using (IDataReader dtr = spd.GetIDataReader("sp_select_Lang_vi_Khachhang_dieukien"))
                {
                    // Replacing kh before the loop is how a miss ends up as a blank record.
                    kh = new Khachhang();
                    while (dtr.Read())
                    {
                        kh = new Khachhang();
                        kh = kh.KhachhangIDataReader(dtr);
                    }
                    spd.cnn.CloseConnection();
                    spd.cmd.Dispose();
                    dtr.Dispose();
                }
                return kh;
            }
            catch { return new Khachhang(); }
        }
        /// <summary>
        /// Condition 5 list. Unlike the single lookups it has no catch, so conversion or database
        /// errors reach the caller.
        /// </summary>
        public List<Khachhang> Getallkhachhang_byusername(Khachhang kh)
        {
            List<Khachhang> ls = new List<Khachhang>();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            Addparamkhachhang(spd, kh,5);
            using (IDataReader dtr = spd.GetIDataReader("sp_select_Lang_vi_Khachhang_dieukien"))
            {
                while (dtr.Read())
                {
                    kh = new Khachhang();
                    ls.Add(kh.KhachhangIDataReader(dtr));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                dtr.Dispose();
            }
            return ls;
        }
        #endregion

        #region DML
        public bool Updatekhachhang(Khachhang kh)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                spd.AddParam("@Makhachhang", Convert.ToInt32(kh.Makhachhang));
                spd.AddParam("@ParentID", Convert.ToInt16(kh.ParentID));
                spd.AddParam("@Tenkhachhang", kh.Tenkhachhang);
                spd.AddParam("@Nguoidaidien", kh.Nguoidaidien);
                spd.AddParam("@Diachi", kh.Diachi);
                spd.AddParam("@Dienthoai", kh.Dienthoai);
                spd.AddParam("@Fax", kh.Fax);
                spd.AddParam("@Email", kh.Email);
                spd.AddParam("@Website", kh.Website);
                spd.AddParam("@Gioitinh", kh.Gioitinh);
                spd.AddParam("@Tuoi", Convert.ToInt16(kh.Tuoi));
                spd.AddParam("@Username", kh.Username);
                spd.AddParam("@Password", kh.Password);
                spd.AddParam("@Trangthai", Convert.ToInt16(kh.Trangthai));
                spd.AddParam("@Maquyen", Convert.ToInt16(kh.Maquyen));
                spd.AddParam("@Mota", kh.Mota);
                spd.AddParam("@From_form", kh.From_form);
                spd.AddParam("@Diemthuong", Convert.ToInt32(kh.Diemthuong));
                // The call's result is ignored; true means only that nothing threw.
                spd.SQLExecuteNonQuery("sp_update_Lang_vi_Khachhang");
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// makhachhang is sent as an int without conversion, and any exception gives false.
        /// </summary>
        public bool Deletekhachhang(int makhachhang)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                spd.AddParam("@Makhachhang", makhachhang);
                spd.SQLExecuteNonQuery("sp_delete_Lang_vi_Khachhang");
                return true;
            }
            catch { return false; }
        }
        public int Insertkhachhang(Khachhang kh)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Addparamkhachhang(spd, kh, -1);                    
                spd.AddParam("@RetValue", 1);
                return spd.SQLExecuteNonQuery("sp_insert_Lang_vi_Khachhang");                
            }
            catch { return 0; }
        }
        #endregion
    }
}
