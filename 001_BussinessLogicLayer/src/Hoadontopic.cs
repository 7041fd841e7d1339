/*
 * Reads and maintains invoices through stored procedures, creating a new Sqlstoreprocedure for
 * each call. Most reads call sp_select_Lang_vi_Hoadon_dieukien, with Addparamhoadon sending every
 * invoice column and @Dieukien as the number that varies. Values 1 to 3 and 9 are read as invoice
 * rows, and 4 to 8 as a single double or int. Paging calls a separate procedure,
 * sp_Lang_vi_sotrang, whose parameters come from Addparamphantrang. Scalar reads, the lookup by id
 * and writes turn any exception into 0, a blank object or false, while list reads let exceptions
 * reach the caller.
 */
using System;
using System.Collections.Generic;
using DataAccessLayer;
using System.Data;


namespace BussinessLogicLayer
{
    public class Hoadontopic
    {
        #region[add param]
        /// <summary>
        /// Every selector call sends all columns, so Ngaydat must convert to DateTime and the other
        /// codes must fit Int16 or the call fails.
        /// </summary>
        private void Addparamhoadon(Sqlstoreprocedure spd, Hoadon hd,int dieukien)
        {
            // A zero or negative dieukien leaves @Dieukien out, which is how insert and update
            // (-1) send plain columns. Mahoadon, Makhachhang and Manguoinhan are converted to
            // Int32, unlike the Int16 codes below.
            if (dieukien > 0)
                spd.AddParam("@Dieukien", dieukien);
            spd.AddParam("@Mahoadon", Convert.ToInt32(hd.Mahoadon));
            spd.AddParam("@Makhachhang", Convert.ToInt32(hd.Makhachhang));
            spd.AddParam("@Manguoinhan", Convert.ToInt32(hd.Manguoinhan));
            spd.AddParam("@Tongtrigia", Convert.ToDouble(hd.Tongtrigia));
            spd.AddParam("@Ngaydat", Convert.ToDateTime(hd.Ngaydat));
            spd.AddParam("@Mavanchuyen", Convert.ToInt16(hd.Mavanchuyen));
            spd.AddParam("@Trangthai", Convert.ToInt16(hd.Trangthai));
            spd.AddParam("@Mahinhthucthanhtoan", Convert.ToInt16(hd.Mahinhthucthanhtoan));
        }
        private void Addparamphantrang(Sqlstoreprocedure spd,
            int danhmuc,int dolontrang,
            int trangso,int dieukien)
        {
            spd.AddParam("@Dieukien", dieukien);
            spd.AddParam("@Danhmuc", danhmuc);
            spd.AddParam("@Dolontrang", dolontrang);
            spd.AddParam("@Trangso", trangso);
            spd.AddParam("@Tieude", "");
            spd.AddParam("@RetValue", 1);
        }
        #endregion
        #region[get]
        public List<Hoadon> GetallHoadon()
        {
            List<Hoadon> lcHd = new List<Hoadon>();
            Hoadon hd = new Hoadon();
            Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();

            using (IDataReader dr = sqlsp.GetIDataReader("sp_select_Lang_vi_Hoadon"))
            {
                while (dr.Read())
                {
                    // Every row is read through the same hd instance; an empty result gives an
                    // empty list.
                    lcHd.Add(hd.HoadonIDataReader(dr));
                }
                sqlsp.cnn.CloseConnection();
                sqlsp.cmd.Dispose();
                dr.Dispose();
            }

            return lcHd;
        }
        //Get all Hoadon by mahoadon
        public Hoadon GetHoadon_bymahoadon(Hoadon kt)
        {
            try
            {
                Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
                // Condition 1; kt must hold the values to match, and with no rows kt itself is
                // returned. Any exception, such as a Ngaydat that cannot be converted, returns a
                // blank Hoadon.
                Addparamhoadon(sqlsp, kt,1);
                using (IDataReader dr = sqlsp.GetIDataReader("sp_select_Lang_vi_Hoadon_dieukien"))
                {
                    while (dr.Read())
                    {
                        kt = kt.HoadonIDataReader(dr);
                    }
                    sqlsp.cnn.CloseConnection();
                    sqlsp.cmd.Dispose();
                    dr.Dispose();
                }

                return kt;
            }
            catch
            {
                return new Hoadon();
            }
        }
        //Get all Hoadon by Ngaydathang
        public List<Hoadon> GetHoadon_byngaydathang(Hoadon kt)
        {
            List<Hoadon> lcHd = new List<Hoadon>();

            Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
            // Condition 2; each row is read through kt itself rather than through a new object.
            Addparamhoadon(sqlsp, kt,2);
            using (IDataReader dr = sqlsp.GetIDataReader("sp_select_Lang_vi_Hoadon_dieukien"))
            {
                while (dr.Read())
                {
                    lcHd.Add(kt.HoadonIDataReader(dr));
                }
                sqlsp.cnn.CloseConnection();
                sqlsp.cmd.Dispose();
                dr.Dispose();
            }

            return lcHd;
        }
        public List<Hoadon> GetHoadon_bytrangthai(Hoadon kt)
        {
            List<Hoadon> lcHd = new List<Hoadon>();

            Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
            // Condition 3, read the same way as the date lookup, with no exception handling.
            Addparamhoadon(sqlsp, kt,3);
            using (IDataReader dr = sqlsp.GetIDataReader("sp_select_Lang_vi_Hoadon_dieukien"))
            {
                while (dr.Read())
                {
                    lcHd.Add(kt.HoadonIDataReader(dr));
                }
                sqlsp.cnn.CloseConnection();
                sqlsp.cmd.Dispose();
                dr.Dispose();
            }

            return lcHd;
        }
        public List<Hoadon> GetHoadon_bymakhachhang(Hoadon kt)
        {
            List<Hoadon> lcHd = new List<Hoadon>();

            Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
            // Condition 9 is used here because 4 to 8 are taken by the scalar totals below.
            Addparamhoadon(sqlsp, kt,9);
            using (IDataReader dr = sqlsp.GetIDataReader("sp_select_Lang_vi_Hoadon_dieukien"))
            {
                while (dr.Read())
                {
                    lcHd.Add(kt.HoadonIDataReader(dr));
                }
                sqlsp.cnn.CloseConnection();
                sqlsp.cmd.Dispose();
                dr.Dispose();
            }

            return lcHd;
        }
        //so trang cua hoa don
        public int Getpagesum(int dolontrang)
        {
            Hoadon kt = new Hoadon();
            Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
            // Condition 3 with category 0 and page 0. The page count is whatever int
            // SQLExecuteNonQuery returns from sp_Lang_vi_sotrang, and errors propagate.
            Addparamphantrang(sqlsp,0, dolontrang, 0,3);

            return sqlsp.SQLExecuteNonQuery("sp_Lang_vi_sotrang");
            
        }
        //lay cac hoadon theo trang
        public List<Hoadon> Gethoadon_phantrang(int dolontrang, int trangso)
        {
            List<Hoadon> kl = new List<Hoadon>();
            Hoadon hd;
            Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
            // Condition 4 on the same procedure, with the requested page size and page number.
            Addparamphantrang(sqlsp, 0, dolontrang, trangso, 4);
            // The reader is not in a using block, so the finally block disposes it even if reading
            // a row throws. The connection close and command dispose run only on the normal path.
            IDataReader dr = sqlsp.GetIDataReader("sp_Lang_vi_sotrang");
            try
            {
                while (dr.Read())
                {
                    hd = new Hoadon();
                    kl.Add(hd.HoadonIDataReader(dr));
                }
                sqlsp.cnn.CloseConnection();
                sqlsp.cmd.Dispose();
                dr.Dispose();
            }
            finally
            {
                if (dr != null) dr.Dispose();
            }
            return kl;
        }
        //Doanh so trong ngay
        public double Getdoanhso()
        {
            try
            {
                Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
                Hoadon kt = new Hoadon();
                // A blank Hoadon still sends every column, so its default Ngaydat must convert to
                // DateTime. Any failure yields 0, so 0 can mean either no sales or an error.
                Addparamhoadon(sqlsp, kt, 4);
                return sqlsp.GetOneValue_double("sp_select_Lang_vi_Hoadon_dieukien");
            }
            catch
            {
                return 0;
            }
        }
        //Doanh so trong nam
        public double Getdoanhsonam()
        {
            try
            {
                Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
                Hoadon kt = new Hoadon();
                // Condition 5; otherwise identical to the daily total.
                Addparamhoadon(sqlsp, kt, 5);
                return sqlsp.GetOneValue_double("sp_select_Lang_vi_Hoadon_dieukien");
            }
            catch
            {
                return 0;
            }
        }
        //tong so hoa don
        public int Gettongsohoadon()
        {
            try
            {
                Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
                Hoadon kt = new Hoadon();
                Addparamhoadon(sqlsp, kt, 6);
                // Condition 6, read as an int; errors give 0, as in the totals above.
                return sqlsp.GetOneValue_int("sp_select_Lang_vi_Hoadon_dieukien");
            }
            catch
            {
                return 0;
            }
        }
        //tong so khách hàng trong hoa don
        public int Gettongsokhachhang()
        {
            try
            {
                Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
                Hoadon kt = new Hoadon();
                // Condition 7, following the same pattern.
                Addparamhoadon(sqlsp, kt,7);
                return sqlsp.GetOneValue_int("sp_select_Lang_vi_Hoadon_dieukien");
            }
            catch
            {
                return 0;
            }
        }
        //so hoa don chua thanh toan
        public int Getsohoadonchuathanhtoan()
        {
            try
            {
                Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
                Hoadon kt = new Hoadon();
                // Condition 8; here too 0 is also what an error returns.
                Addparamhoadon(sqlsp, kt,8);
                return sqlsp.GetOneValue_int("sp_select_Lang_vi_Hoadon_dieukien");
            }
            catch
            {
                return 0;
            }
        }
        #endregion
        #region[insert]
        //Insert khi khach hang dat hang 
        public int Inserthoadon(Hoadon hd)
        {
            try
            {

                Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
                // @RetValue is added before the invoice columns. The int from SQLExecuteNonQuery
                // is returned as it is, and 0 stands for any exception.
                sqlsp.AddParam("@RetValue", 1);

                Addparamhoadon(sqlsp, hd,-1);

                return sqlsp.SQLExecuteNonQuery("sp_insert_Lang_vi_Hoadon");
            }
            catch
            {
                return 0;
            }
        }
        #endregion
        #region[delete]
        //Delete Hoadon
        public bool Deletehoadon(int mahoadon)
        {
            try
            {
                Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
                // Sends only the id, as an Int32; true means only that no exception was thrown.
                sqlsp.AddParam("@Mahoadon", mahoadon);
                string strSQL = "sp_delete_Lang_vi_Hoadon";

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
        public bool Updatehoadon(Hoadon hd)
        {
            try
            {
                Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
                // Every column is sent with -1, so there is no @Dieukien; a Ngaydat that does not
                // convert makes this return false.
                Addparamhoadon(sqlsp, hd,-1);

                string strSQL = "sp_update_Lang_vi_Hoadon";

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
