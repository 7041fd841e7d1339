/*
 * Stored-procedure access for comments. Every filtered read sends the whole Comment through
 * Addparamcomment to sp_select_Lang_vi_Comment_dieukien, and the reads differ only in the
 * @Dieukien code, 1 to 5. Code 3 is read as a single double rather than as rows. Rows are mapped
 * with Comment.CommentIDataReader, and each method opens and releases its own Sqlstoreprocedure.
 * Writes and the single-value read catch every exception and return a default instead.
 */
using System;
using System.Collections.Generic;
using DataAccessLayer;
using System.Data;

namespace BussinessLogicLayer
{
    public class Commenttopic
    {
        /// <summary>
        /// Fields are narrowed differently. Macomment, ParentID and Masanpham become Int32.
        /// Matintuc and Luotxem become Int16, which throws above 32767. Ngaythang becomes DateTime,
        /// and a null value there turns into DateTime.MinValue. Text fields are passed as they are.
        /// </summary>
        private void Addparamcomment(Sqlstoreprocedure spd, Comment cm, int dieukien)
        {
            if (dieukien > 0) spd.AddParam("@Dieukien", dieukien);
            spd.AddParam("@Macomment", Convert.ToInt32(cm.Macomment));
            spd.AddParam("@ParentID", Convert.ToInt32(cm.ParentID));
            spd.AddParam("@Dienthoai", cm.Dienthoai);
            spd.AddParam("@Tieude", cm.Tieude);
            spd.AddParam("@Mota", cm.Mota);
            spd.AddParam("@Email", cm.Email);
            spd.AddParam("@Tenkhachhang", cm.Tenkhachhang);
            spd.AddParam("@Masanpham", Convert.ToInt32(cm.Masanpham));
            spd.AddParam("@Matintuc", Convert.ToInt16(cm.Matintuc));
            spd.AddParam("@Ngaythang", Convert.ToDateTime(cm.Ngaythang));
            spd.AddParam("@Luotxem", Convert.ToInt16(cm.Luotxem));
        }
        //GetallComment
        public List<Comment> GetallComment()
        {
            List<Comment> ketqua = new List<Comment>();
            Comment kq = new Comment();
            Sqlstoreprocedure kn = new Sqlstoreprocedure();
            // With no parameters, an empty table gives an empty list rather than null.
            using (IDataReader dt = kn.GetIDataReader("sp_select_Lang_vi_Comment"))
            {
                while (dt.Read())
                {
                    ketqua.Add(kq.CommentIDataReader(dt));
                }
                kn.cnn.CloseConnection();
                kn.cmd.Dispose();
                dt.Dispose();
            }
            return ketqua;
        }
        //Getcomment_bymacomment
        public Comment Getcomment_bymacomment(Comment cm)
        {
            try
            {
                Sqlstoreprocedure kn = new Sqlstoreprocedure();
                // Passes code 5. With no matching row the loop never runs and cm comes back
                // exactly as passed in. On any exception a new empty Comment is returned instead.
                Addparamcomment(kn, cm, 5);
                using (IDataReader dt = kn.GetIDataReader("sp_select_Lang_vi_Comment_dieukien"))
                {
                    while (dt.Read())
                    {
                        cm = cm.CommentIDataReader(dt);
                    }
                    kn.cnn.CloseConnection();
                    kn.cmd.Dispose();
                    dt.Dispose();
                    return cm;
                }
            }
            catch
            {
                return new Comment();
            }
        }
        //Getcomment_bymasanpham_parentid
        public List<Comment> Getcomment_bymasanpham_parentid(Comment cm)
        {
            List<Comment> ketqua = new List<Comment>();
            Sqlstoreprocedure kn = new Sqlstoreprocedure();
            // Passes code 1. The list may hold several rows, each mapped through cm.
            Addparamcomment(kn, cm, 1);
            using (IDataReader dt = kn.GetIDataReader("sp_select_Lang_vi_Comment_dieukien"))
            {
                while (dt.Read())
                {
                    ketqua.Add(cm.CommentIDataReader(dt));
                }
                kn.cnn.CloseConnection();
                kn.cmd.Dispose();
                dt.Dispose();
            }
            return ketqua;
        }
        //Phan Get danh sách Comment sản phẩm
        //Getcommentsanpham_parentid
        public List<Comment> Getcommentsanpham_parentid(Comment cm)
        {
            List<Comment> ketqua = new List<Comment>();
            Sqlstoreprocedure kn = new Sqlstoreprocedure();
            // Passes code 4, with the same procedure and mapping as the code 1 and code 2 lists;
            // only the code differs.
            Addparamcomment(kn, cm, 4);
            using (IDataReader dt = kn.GetIDataReader("sp_select_Lang_vi_Comment_dieukien"))
            {
                while (dt.Read())
                {
                    ketqua.Add(cm.CommentIDataReader(dt));
                }
                kn.cnn.CloseConnection();
                kn.cmd.Dispose();
                dt.Dispose();
            }
            return ketqua;
        }
        //Getcomment_bymasanpham_parentid_orderbyngaythang
        public List<Comment> Getcomment_bymasanpham_parentid_orderbyngaythang(Comment cm)
        {
            List<Comment> ketqua = new List<Comment>();
            Sqlstoreprocedure kn = new Sqlstoreprocedure();
            // Passes code 2. Any ordering is left to the procedure, and nothing here sorts the
            // list.
            Addparamcomment(kn, cm, 2);
            using (IDataReader dt = kn.GetIDataReader("sp_select_Lang_vi_Comment_dieukien"))
            {
                while (dt.Read())
                {
                    ketqua.Add(cm.CommentIDataReader(dt));
                }
                kn.cnn.CloseConnection();
                kn.cmd.Dispose();
                dt.Dispose();
            }
            return ketqua;
        }
        //Phan chung
        //Getcomment_notvisityet
        public double Getcomment_notvisityet(Comment cm)
        {
            try
            {
                Sqlstoreprocedure kn = new Sqlstoreprocedure();
                // Passes code 3 and reads one scalar through GetOneValue_double. A failure and a
                // genuine 0 both return 0.
                Addparamcomment(kn, cm, 3);
                return kn.GetOneValue_double("sp_select_Lang_vi_Comment_dieukien");
            }
            catch
            {
                return 0;
            }
        }
        //-----------------------------INSERT,UPDATE,DELETE------------------------------------------//
        //Insertcomment
        public bool Insertcomment(Comment cm)
        {
            try
            {
                Sqlstoreprocedure kn = new Sqlstoreprocedure();
                Addparamcomment(kn, cm, -1);
                // @Retvalue is sent as 1 and its result is not read. true only means no exception
                // was thrown.
                kn.AddParam("@Retvalue", 1);
                kn.SQLExecuteNonQuery("sp_insert_Lang_vi_Comment");
                return true;
            }
            catch
            {
                return false;
            }
        }
        //Updatecomment
        public bool Updatecomment(Comment cm)
        {
            try
            {
                Sqlstoreprocedure kn = new Sqlstoreprocedure();
                // Passes every field of cm. A Ngaythang value that cannot convert to DateTime
                // throws here, and that becomes false.
                Addparamcomment(kn, cm, -1);
                kn.SQLExecuteNonQuery("sp_update_Lang_vi_Comment");
                return true;
            }
            catch
            {
                return false;
            }
        }
        //Deletecomment
        public bool Deletecomment(Comment cm)
        {
            try
            {
                Sqlstoreprocedure kn = new Sqlstoreprocedure();
                // Only the key is sent for a delete.
                kn.AddParam("@Macomment", Convert.ToInt32(cm.Macomment));
                kn.SQLExecuteNonQuery("sp_delete_Lang_vi_Comment");
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
