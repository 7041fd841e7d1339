/*
 * Lists, fetches, inserts, updates and deletes payment methods through stored procedures, creating
 * a new Sqlstoreprocedure for each call. Addparamhinhthucthanhtoan sends every column of a
 * Hinhthucthanhtoan. For the two filtered reads it also sends an @Dieukien number, which is all
 * that separates them, since both call sp_select_Lang_vi_Hinhthucthanhtoan_dieukien. Insert and
 * update reuse the same method with -1, so no condition is sent. Reads close the connection and
 * command after draining the reader and let exceptions through, while writes turn any exception
 * into false.
 */
using System;
using System.Collections.Generic;


using DataAccessLayer;
using System.Data;

namespace BussinessLogicLayer
{
    public class Hinhthucthanhtoantopic
    {
        #region[add param]
        private void Addparamhinhthucthanhtoan(Sqlstoreprocedure spd, Hinhthucthanhtoan httt,int dieukien)
        {
            if(dieukien > 0)
                spd.AddParam("@Dieukien", dieukien);
            spd.AddParam("@Mahinhthucthanhtoan", Convert.ToInt16(httt.Mahinhthucthanhtoan));
            spd.AddParam("@Maloaihinhthucthanhtoan", Convert.ToInt16(httt.Maloaihinhthucthanhtoan));
            spd.AddParam("@Tenhinhthucthanhtoan", httt.Tenhinhthucthanhtoan);
            spd.AddParam("@Trangthai", Convert.ToInt16(httt.Trangthai));
            spd.AddParam("@Thutu", Convert.ToInt16(httt.Thutu));
            spd.AddParam("@Mota", httt.Mota);
        }
        #endregion
        #region[get]
        //get tat ca cac hinh thuc thanh toan
        public List<Hinhthucthanhtoan> GetallHinhthucthanhtoan()
        {
            // Every row is read through the same httt instance; no rows gives an empty list.
            List<Hinhthucthanhtoan> olcHtt = new List<Hinhthucthanhtoan>();
            Hinhthucthanhtoan httt = new Hinhthucthanhtoan();

            Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
            using (IDataReader dr = sqlsp.GetIDataReader("sp_select_Lang_vi_Hinhthucthanhtoan"))
            {
                while (dr.Read())
                {
                    olcHtt.Add(httt.HinhthucthanhtoanIDataReader(dr));
                }
                sqlsp.cnn.CloseConnection();
                sqlsp.cmd.Dispose();
                dr.Dispose();
            }
            return olcHtt;
        }
        //get tat ca cac hinh thuc thanh toan theo ma loai hinh thuc thanh toan
        public List<Hinhthucthanhtoan> Gethinhthucthanhtoan_bymaloaihinhthucthanhtoan(Hinhthucthanhtoan httt)
        {
            List<Hinhthucthanhtoan> olcHtt=new List<Hinhthucthanhtoan>();

            Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
            // Condition 1; httt supplies the values to match, and each row then gets its own new
            // object.
            Addparamhinhthucthanhtoan(sqlsp,httt,1);
            using (IDataReader dr = sqlsp.GetIDataReader("sp_select_Lang_vi_Hinhthucthanhtoan_dieukien"))
            {
                while (dr.Read())
                {
                    httt = new Hinhthucthanhtoan();
                    olcHtt.Add(httt.HinhthucthanhtoanIDataReader(dr));
                }
                sqlsp.cnn.CloseConnection();
                sqlsp.cmd.Dispose();
                dr.Dispose();
            }
            return olcHtt;
        }
        //get hinh thuc thanh toan theo ma hinh thuc thanh toan
        public Hinhthucthanhtoan Gethinhthucthanhtoan_bymahinhthucthanhtoan(Hinhthucthanhtoan httt)
        {
            Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
            // Condition 2. With no rows the passed httt comes back unchanged; with several rows,
            // the last one is returned.
            Addparamhinhthucthanhtoan(sqlsp,httt,2);
            using (IDataReader dr = sqlsp.GetIDataReader("sp_select_Lang_vi_Hinhthucthanhtoan_dieukien"))
            {
                while (dr.Read())
                {
                    httt = new Hinhthucthanhtoan();
                    httt = httt.HinhthucthanhtoanIDataReader(dr);
                }
                sqlsp.cnn.CloseConnection();
                sqlsp.cmd.Dispose();
                dr.Dispose();
            }
            return httt;
        }
        #endregion
        #region[insert]
        //Insert Hinhthucthanhtoan
        public bool Inserthinhthucthanhtoan(Hinhthucthanhtoan httt)
        {
            try
            {
                Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
                // Passing -1 keeps @Dieukien out, and @RetValue 1 is added after the columns. A
                // true result means only that no exception was thrown.
                Addparamhinhthucthanhtoan(sqlsp,httt,-1);
                sqlsp.AddParam("@RetValue", 1);
                string strSQL = "sp_insert_Lang_vi_Hinhthucthanhtoan";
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
        //Update hinh thuc Thanh Toan
        public bool Updatehinhthucthanhtoan(Hinhthucthanhtoan httt)
        {
            try
            {
                Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
                // Same parameters as insert but without @RetValue; any exception, including an
                // Int16 overflow, gives false.
                Addparamhinhthucthanhtoan(sqlsp, httt,-1);
                string strSQL = "sp_update_Lang_vi_Hinhthucthanhtoan";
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
        //Delete Hinhthucthanhtoan
        public bool Deletehinhthucthanhtoan(Hinhthucthanhtoan httt)
        {
            try
            {
                Sqlstoreprocedure sqlsp = new Sqlstoreprocedure();
                // Only the id is sent, converted to Int16, so an id above 32767 throws and the
                // method returns false.
                sqlsp.AddParam("@Mahinhthucthanhtoan", Convert.ToInt16(httt.Mahinhthucthanhtoan));
                string strSQL = "sp_delete_Lang_vi_Hinhthucthanhtoan";
                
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
