/*
 * Wraps news-item (Tintuc) data access for a business layer. Each public method builds a fresh
 * Sqlstoreprocedure, adds named parameters and calls one stored procedure. It then either reads
 * rows through an IDataReader mapped by Tintuc.TintucIDataReader, or returns a scalar or non-query
 * result. Two private helpers fill the parameter sets shared by several calls, and an integer
 * condition code sent as @Dieukien picks which query a shared procedure runs. No state is kept
 * between calls, and many methods catch every exception and return 0 or an empty list instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataAccessLayer;
using System.Data;
namespace BussinessLogicLayer
{
    public class Tintuctopic
    {
        
        private void Addparamtintuc(Sqlstoreprocedure spd, Tintuc tt, int dieukien)
        {
            if (dieukien > 0) spd.AddParam("@Dieukien", dieukien);
            spd.AddParam("@Matintuc", Convert.ToInt16(tt.Matintuc));
            spd.AddParam("@Danhmuc", tt.Danhmuc);
            spd.AddParam("@Tieude", tt.Tieude);
            spd.AddParam("@Kyhieu", tt.Kyhieu);
            spd.AddParam("@Anh", tt.Anh);
            spd.AddParam("@Chitiet", tt.Chitiet);
            spd.AddParam("@Ngaydangtin", Convert.ToDateTime(tt.Ngaydangtin));
            spd.AddParam("@Tacgia", tt.Tacgia);
            spd.AddParam("@Nguon", tt.Nguon);
            spd.AddParam("@Trangthai", Convert.ToInt16(tt.Trangthai));
            spd.AddParam("@Tukhoa", tt.Tukhoa);
            spd.AddParam("@Mota", tt.Mota);
            spd.AddParam("@Gioithieu", tt.Gioithieu);
            spd.AddParam("@Tag", tt.Tag);
            spd.AddParam("@Luotxem", Convert.ToInt16(tt.Luotxem));
        }

        private void Addparamphantrang(Sqlstoreprocedure spd, int danhmuc, int dolontrang, int trangso, string tieude,int dieukien)
        {
            spd.AddParam("@Dieukien", dieukien);
            spd.AddParam("@Danhmuc", danhmuc);
            spd.AddParam("@Dolontrang", dolontrang);
            spd.AddParam("@Trangso", trangso);
            spd.AddParam("@Tieude", tieude);
            spd.AddParam("@RetValue",1);

        }    
        /// <summary>
        /// Reads every row from sp_select_Lang_vi_Tintuc in the order the procedure returns them;
        /// an empty result gives an empty list.
        /// </summary>
        public List<Tintuc> GetallTintuc()
        {
            List<Tintuc> ls = new List<Tintuc>();
            Tintuc tt= new Tintuc();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            using (IDataReader reader = spd.GetIDataReader("sp_select_Lang_vi_Tintuc"))
            {
                while (reader.Read())
                {
                    // The same tt instance is the receiver for every row, so what ends up in the
                    // list depends on what TintucIDataReader returns.
                    ls.Add(tt.TintucIDataReader(reader));
                }
                // Closing comes after the loop because the reader needs the open connection for
                // each Read.
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                reader.Dispose();
            }
            return ls;
        }       

        /// <summary>
        /// Performs the same read as GetallTintuc, then keeps at most soluong items from the front
        /// of the list.
        /// </summary>
        public List<Tintuc> GetallTintucmoi(int soluong)
        {
            List<Tintuc> ls1= new List<Tintuc>();
            Tintuc tt = new Tintuc();
            List<Tintuc> ls2 = new List<Tintuc>();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            using (IDataReader reader = spd.GetIDataReader("sp_select_Lang_vi_Tintuc"))
            {
                while (reader.Read())
                {
                    ls1.Add(tt.TintucIDataReader(reader));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                reader.Dispose();
            }
            // A soluong of 0 means no limit. With 10 rows, soluong 3 gives rows 0..2 and soluong
            // 15 gives all 10. A negative soluong passes the less-than-Count test when rows exist,
            // the loop never runs, and an empty list comes back.
            if (soluong == 0) return ls1;
            else if (soluong < ls1.Count)
            {
                for (int i = 0; i < soluong; i++)
                {
                    
                    ls2.Add(ls1[i]);
                    
                }
                                
                return ls2;
            }
            else return ls1;            
        }
        /// <summary>
        /// Sends condition 8, trangso 0 and an empty title to sp_Lang_vi_sotrang and returns
        /// whatever SQLExecuteNonQuery yields. Any exception, including a failed connection, gives
        /// 0, so callers cannot tell a failure from a zero result.
        /// </summary>
        public int  Getpagesum(int danhmuc, int dolontrang)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                // This code 8 belongs to sp_Lang_vi_sotrang. Select_kyhieu also uses 8 but against
                // a different procedure, so each code only has meaning within its own procedure.
                Addparamphantrang(spd, danhmuc, dolontrang, 0, "", 8);
                return spd.SQLExecuteNonQuery("sp_Lang_vi_sotrang");
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads one page of items for a category. The caller chooses dieukien, and trangso and
        /// dolontrang pass through unchanged, so page numbering follows the procedure.
        /// </summary>
        public List<Tintuc> Gettintu_phantrang_bydanhmuc(int danhmuc, int dolontrang, int trangso,int dieukien)
        {
            List<Tintuc> ls = new List<Tintuc>();
            Tintuc tt;
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            Addparamphantrang(spd, danhmuc, dolontrang, trangso, "",dieukien);
            // The reader is obtained outside try, so a failure here propagates to the caller
            // rather than producing an empty list.
            IDataReader reader = spd.GetIDataReader("sp_Lang_vi_sotrang");
                    try
                    {
                        while (reader.Read())
                        {
                            // A new Tintuc per row gives each list entry its own receiver, unlike
                            // the single shared instance in GetallTintuc.
                            tt = new Tintuc();
                            ls.Add(tt.TintucIDataReader(reader));
                        }
                        spd.cnn.CloseConnection();
                        spd.cmd.Dispose();
                        reader.Dispose();
                    }
                    finally
                    {
                        if (reader != null)
                            reader.Dispose();
                    }
            return ls;
        }
        public List<Tintuc> Gettintuc_phantrang_search_bytieude(int danhmuc, int dolontrang, int trangso, string tieude, int dieukien)
        {
            List<Tintuc> ls = new List<Tintuc>();
            Tintuc tt;
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            Addparamphantrang(spd, danhmuc, dolontrang, trangso, tieude, dieukien);
            IDataReader reader = spd.GetIDataReader("sp_Lang_vi_sotrang");
            try
            {
                while (reader.Read())
                {
                    tt = new Tintuc();
                    ls.Add(tt.TintucIDataReader(reader));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                reader.Dispose();
            }
            finally
            {
                if (reader != null)
                    reader.Dispose();
            }
            return ls;
        }
        /// <summary>
        /// Works as the title-search counterpart of Getpagesum, sending condition 14, trangso 0 and
        /// the given title; any exception returns 0.
        /// </summary>
        public int Getpagesum_search(int danhmuc, int dolontrang, string tieude)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Addparamphantrang(spd, danhmuc, dolontrang, 0, tieude, 14);
                return spd.SQLExecuteNonQuery("sp_Lang_vi_sotrang");
            }
            catch
            {
                return 0;
            }
        }
      

       
        
        /// <summary>
        /// Loads one item by id. If several rows come back the last one wins; with no rows, the
        /// freshly constructed Tintuc is returned rather than null.
        /// </summary>
        public Tintuc GetTintuc_bymatintuc(int matintuc)
        {
            Tintuc tt= new Tintuc();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            spd.AddParam("@Matintuc", matintuc);
            using (IDataReader reader = spd.GetIDataReader("sp_select_Lang_vi_Tintuc_matintuc"))
            {
                while (reader.Read())
                {                    
                    tt =tt.TintucIDataReader(reader);
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                reader.Dispose();
            }
            return tt;
        }
       
        /// <summary>
        /// Looks up by the values held in t using condition 8 on the shared condition procedure. t
        /// is both the parameter source and the mapping receiver. With no rows the same t comes
        /// back unchanged; otherwise the last row's mapping replaces it.
        /// </summary>
        public Tintuc Select_kyhieu(Tintuc t)
        {
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            Addparamtintuc(spd, t, 8);
            using (IDataReader reader = spd.GetIDataReader("sp_select_Lang_vi_Tintuc_dieukien"))
            {
                while (reader.Read())
                {
                    t = t.TintucIDataReader(reader);
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                reader.Dispose();
            }
            return t;
        }
        public List<Tintuc> Gettintuc_bydanhmuc(int danhmuc)
        {
             List<Tintuc> ls= new List<Tintuc>();
             Tintuc tt= new Tintuc();
             Sqlstoreprocedure spd = new Sqlstoreprocedure();
             // The category is sent as text, so category 3 reaches the procedure as "3".
             spd.AddParam("@Danhmuc", danhmuc.ToString());
             using (IDataReader reader = spd.GetIDataReader("sp_select_Lang_vi_Tintuc_danhmuc"))
             {
                 while (reader.Read())
                 {
                     ls.Add(tt.TintucIDataReader(reader));
                 }
                 spd.cnn.CloseConnection();
                 spd.cmd.Dispose();
                 reader.Dispose();
             }
            return ls;
        }
        /// <summary>
        /// Lists a category's items ordered according to sapxep and trinhtu. Both strings are
        /// passed as procedure parameters, not concatenated into SQL here.
        /// </summary>
        public List<Tintuc> Gettintuc_sapxep(int danhmuc, string sapxep,string trinhtu)
        {
            List<Tintuc> ls = new List<Tintuc>();
            Tintuc tt = new Tintuc();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();            
            spd.AddParam("@Danhmuc", danhmuc.ToString());
            spd.AddParam("@Sapxep", sapxep);
            spd.AddParam("@Trinhtu", trinhtu);
            using (IDataReader reader = spd.GetIDataReader("sp_select_Lang_vi_Tintuc_sapxep"))
            {
                while (reader.Read())
                {
                    ls.Add(tt.TintucIDataReader(reader));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                reader.Dispose();
            }
            return ls;
        }
        /// <summary>
        /// Runs the condition 1 query driven by the filter values in kt, then trims the result with
        /// the same rules as GetallTintucmoi. A soluong of 0, or one at or above the row count,
        /// returns all rows; a negative one gives an empty list when rows exist. Any exception,
        /// including a conversion failure in Addparamtintuc, returns an empty list.
        /// </summary>
        public List<Tintuc> Gettintuc_soluong(int soluong,Tintuc kt)
        {
            try
            {
                List<Tintuc> ls1 = new List<Tintuc>();
                List<Tintuc> ls2 = new List<Tintuc>();
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Addparamtintuc(spd, kt,1);
                using (IDataReader reader = spd.GetIDataReader("sp_select_Lang_vi_Tintuc_dieukien"))
                {
                    while (reader.Read())
                    {
                        // kt is reused as the receiver for every row after it has already supplied
                        // the parameters.
                        ls1.Add(kt.TintucIDataReader(reader));
                    }
                    spd.cnn.CloseConnection();
                    spd.cmd.Dispose();
                    reader.Dispose();
                }
                if (soluong == 0)
                {
                    return ls1;
                }
                else
                {
                    if (soluong < ls1.Count)
                        for (int i = 0; i < soluong; i++)
                        {
                            ls2.Add(ls1[i]);
                        }
                    else return ls1;
                    return ls2;
                }
            }
            catch
            {
                return new List<Tintuc>();
            }
        }
        /// <summary>
        /// Runs condition 6 on the shared procedure with kt's values; any failure yields an empty
        /// list.
        /// </summary>
        public List<Tintuc> Gettintuc_byngaydang( Tintuc kt)
        {
            try
            {
                
                List<Tintuc> ls = new List<Tintuc>();               
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Addparamtintuc(spd, kt,6);
                using (IDataReader reader = spd.GetIDataReader("sp_select_Lang_vi_Tintuc_dieukien"))
                {
                    while (reader.Read())
                    {
                        ls.Add(kt.TintucIDataReader(reader));
                    }
                    spd.cnn.CloseConnection();
                    spd.cmd.Dispose();
                    reader.Dispose();
                }
                
                   return ls;
               
            }
            catch
            {
                return new List<Tintuc>();
            }
        }
       
        /// <summary>
        /// Runs condition 7 on the shared procedure with kt's values; any failure yields an empty
        /// list.
        /// </summary>
        public List<Tintuc> Gettintuc_cungloai(Tintuc kt)
        {
            try
            {
                List<Tintuc> ls = new List<Tintuc>();
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Addparamtintuc(spd, kt, 7);
                using (IDataReader reader = spd.GetIDataReader("sp_select_Lang_vi_Tintuc_dieukien"))
                {
                    while (reader.Read())
                    {
                        ls.Add(kt.TintucIDataReader(reader));                        
                    }
                    spd.cnn.CloseConnection();
                    spd.cmd.Dispose();
                    reader.Dispose();
                }

                return ls;

            }
            catch
            {
                return new List<Tintuc>();
            }
        }
      
        /// <summary>
        /// Conditions 2 to 5, here and in the next three methods, each return a single integer
        /// through GetOneValue_int. A default Tintuc fills the remaining parameters, so its default
        /// Matintuc, Trangthai, Luotxem and Ngaydangtin must convert cleanly or the catch returns
        /// 0.
        /// </summary>
        public int Gettongsotin()
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Tintuc tt = new Tintuc();
                Addparamtintuc(spd, tt, 2);
                return spd.GetOneValue_int("sp_select_Lang_vi_Tintuc_dieukien");

            }
            catch
            {
                return 0;
            }
           
        }

        /// <summary>
        /// Works like Gettongsotin but sends condition 3.
        /// </summary>
        public int Gettongsotinngay()
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Tintuc tt = new Tintuc();
                Addparamtintuc(spd, tt, 3);
                return spd.GetOneValue_int("sp_select_Lang_vi_Tintuc_dieukien");

            }
            catch
            {
                return 0;
            }
           
        }
        /// <summary>
        /// Works like Gettongsotin but sends condition 4.
        /// </summary>
        public int Gettongsotinthang()
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Tintuc tt = new Tintuc();
                Addparamtintuc(spd, tt, 4);
                return spd.GetOneValue_int("sp_select_Lang_vi_Tintuc_dieukien");

            }
            catch
            {
                return 0;
            }
            
        }
        /// <summary>
        /// Works like Gettongsotin but sends condition 5.
        /// </summary>
        public int Gettongsotinnam()
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Tintuc tt = new Tintuc();
                Addparamtintuc(spd, tt, 5);
                return spd.GetOneValue_int("sp_select_Lang_vi_Tintuc_dieukien");

            }
            catch
            {
                return 0;
            }
           
        }

        public int Inserttintuc(Tintuc tt)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                spd.AddParam("@Danhmuc", tt.Danhmuc);
                spd.AddParam("@Kyhieu", tt.Kyhieu);
                spd.AddParam("@Mota", tt.Mota);
                spd.AddParam("@Chitiet", tt.Chitiet);
                spd.AddParam("@Anh", tt.Anh);
                spd.AddParam("@Tieude", tt.Tieude);
                string ngay = tt.Ngaydangtin;
                // Ngaydangtin is read as day-month-year and checked as a date. For
                // example, "25-12-2013" is day 25, month 12, year 2013.
                string[] arrngay = ngay.Split('-');
                // A null Ngaydangtin throws NullReferenceException at Split, and fewer than three
                // parts throws IndexOutOfRangeException. Non-numeric parts throw FormatException,
                // and an impossible date such as "31-02-2013" throws ArgumentOutOfRangeException
                // in the DateTime constructor. Each of these lands in the catch, and the method
                // returns 0.
                int nam = Convert.ToInt32(arrngay[2]);
                int thang = Convert.ToInt32(arrngay[1]);
                int ngay1 = Convert.ToInt32(arrngay[0]);
                DateTime ngaydang = new DateTime(nam, thang, ngay1);
                spd.AddParam("@Ngaydangtin",DateTime.Now);
                spd.AddParam("@Tacgia", tt.Tacgia);
                spd.AddParam("@Nguon", tt.Nguon);
                spd.AddParam("@Trangthai", Convert.ToInt16(tt.Trangthai));
                spd.AddParam("@Tukhoa", tt.Tukhoa);
                spd.AddParam("@Gioithieu", tt.Gioithieu);
                spd.AddParam("@Tag", tt.Tag);
                spd.AddParam("@Luotxem", Convert.ToInt16(tt.Luotxem));
                spd.AddParam("@RetValue", 1);
                return spd.SQLExecuteNonQuery("sp_insert_Lang_vi_Tintuc");
            }
            catch
            {
                return 0;
            }
            
        }
        public bool Updatetintuc(Tintuc tt)
        {
            
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            spd.AddParam("@Matintuc", Convert.ToInt16(tt.Matintuc));
            spd.AddParam("@Danhmuc", tt.Danhmuc);
            spd.AddParam("@Tieude", tt.Tieude);
            spd.AddParam("@Kyhieu", tt.Kyhieu);
            spd.AddParam("@Anh", tt.Anh);
            spd.AddParam("@Chitiet", tt.Chitiet);
            spd.AddParam("@Ngaydangtin",DateTime.Now);
            spd.AddParam("@Tacgia", tt.Tacgia);
            spd.AddParam("@Nguon", tt.Nguon);
            spd.AddParam("@Trangthai", Convert.ToInt16(tt.Trangthai));
            spd.AddParam("@Tukhoa", tt.Tukhoa);
            spd.AddParam("@Mota", tt.Mota);
            spd.AddParam("@Gioithieu", tt.Gioithieu);
            spd.AddParam("@Tag", tt.Tag);
            spd.AddParam("@Luotxem", Convert.ToInt16(tt.Luotxem));
            spd.SQLExecuteNonQuery("sp_update_Lang_vi_Tintuc");
            return true;

        }
        /// <summary>
        /// Deletes by id, passing the int directly without the Int16 conversion used elsewhere.
        /// Errors propagate; otherwise true is returned regardless of what SQLExecuteNonQuery
        /// returns.
        /// </summary>
        public bool Deletetintuc(int matintuc)
        {
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            spd.AddParam("@Matintuc", matintuc);
            spd.SQLExecuteNonQuery("sp_delete_Lang_vi_Tintuc");
            return true;
        }
       
    }
}
