/*
 * Manages product attributes in two places: database rows reached through stored procedures, and a
 * temporary XML file of pending attributes. Database reads go through Addparamthuoctinhsanpham
 * with selectors 1 to 4 on one select procedure. Insert, update and delete add their own
 * parameters and turn exceptions into false. The XML methods share the NewDataSet/Table layout
 * that DataSet.ReadXml turns into a table named Table. Writetempthuoctinh rewrites the whole file
 * from a list, Inserttempthuoctinh appends one Table element, and Readtempthuoctinh loads the file
 * back. Only four attribute fields travel through that file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataAccessLayer;
using System.Web.UI.WebControls;
using System.Data;
using System.Configuration;
using System.Web;
using System.Xml;
namespace BussinessLogicLayer
{
   public class Thuoctinhsanphamtopic
    {
       /// <summary>
       /// Masanpham goes through Convert.ToInt32 while the other numeric fields use
       /// Convert.ToInt16, so an attribute id, type code or status above 32767 throws here. All
       /// seven fields are sent for every selector.
       /// </summary>
       private void Addparamthuoctinhsanpham(Sqlstoreprocedure spd,Thuoctinhsanpham ttsp,int dieukien)
        {
            if (dieukien > 0)
                spd.AddParam("@Dieukien",dieukien);
            spd.AddParam("@Mathuoctinhsanpham", Convert.ToInt16(ttsp.Mathuoctinhsanpham));
            spd.AddParam("@Masanpham", Convert.ToInt32(ttsp.Masanpham));
            spd.AddParam("@Maloaithuoctinh",Convert.ToInt16(ttsp.Maloaithuoctinh));
            spd.AddParam("@Noidung",ttsp.Noidung);
            spd.AddParam("@Trangthai",Convert.ToInt16(ttsp.Trangthai));
            spd.AddParam("@Anh",ttsp.Anh);
            spd.AddParam("@Tenthuoctinh",ttsp.Tenthuoctinh);
        }
        public List<Thuoctinhsanpham> GetallThuoctinhsanpham()
        {
            List<Thuoctinhsanpham> lstth = new List<Thuoctinhsanpham>();
            Thuoctinhsanpham th = new Thuoctinhsanpham();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            using (IDataReader dr = spd.GetIDataReader("sp_select_Lang_vi_Thuoctinhsanpham"))
            {
                while (dr.Read())
                {
                    lstth.Add(th.ThuoctinhsanphamIDataReader(dr));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                dr.Dispose();
            }
            return lstth;
        }
        //lay thuoc tinh san pham dua vao masanpham va maloaithuoctinh
        public List<Thuoctinhsanpham> GetallThuoctinhsanpham_bymasanpham_maloaithuoctinh(Thuoctinhsanpham kt)
        {
            List<Thuoctinhsanpham> lstth = new List<Thuoctinhsanpham>();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            Addparamthuoctinhsanpham(spd,kt,1);
            using (IDataReader dr = spd.GetIDataReader("sp_select_Lang_vi_Thuoctinhsanpham_dieukien"))
            {
                while (dr.Read())
                {
                    // Rows are mapped through the filter object kt itself, while the Thongke list
                    // lookups map each row through a fresh instance.
                    lstth.Add(kt.ThuoctinhsanphamIDataReader(dr));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                dr.Dispose();
            }
            return lstth;
        }
        //Lay het thuoc tinh san pham theo noi dung va ma loai thuoc tinh
        public List<Thuoctinhsanpham> GetallThuoctinhsanpham_bynoidung_maloaithuoctinh(Thuoctinhsanpham kt)
        {
            List<Thuoctinhsanpham> lstth = new List<Thuoctinhsanpham>();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            Addparamthuoctinhsanpham(spd,kt,2);
            using (IDataReader dr = spd.GetIDataReader("sp_select_Lang_vi_Thuoctinhsanpham_dieukien"))
            {
                while (dr.Read())
                {
                    lstth.Add(kt.ThuoctinhsanphamIDataReader(dr));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                dr.Dispose();
            }
            return lstth;
        }
        public List<Thuoctinhsanpham> GetallThuoctinhsanpham_bymaloaithuoctinh_tenthuoctinh(Thuoctinhsanpham kt)
        {
            List<Thuoctinhsanpham> lstth = new List<Thuoctinhsanpham>();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            Addparamthuoctinhsanpham(spd,kt,4);
            using (IDataReader dr = spd.GetIDataReader("sp_select_Lang_vi_Thuoctinhsanpham_dieukien"))
            {
                while (dr.Read())
                {
                    lstth.Add(kt.ThuoctinhsanphamIDataReader(dr));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                dr.Dispose();
            }
            return lstth;
        }
        public Thuoctinhsanpham Getthuoctinhsanpham_bymathuoctinh(Thuoctinhsanpham kt)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Addparamthuoctinhsanpham(spd,kt,3);
                using (IDataReader dr = spd.GetIDataReader("sp_select_Lang_vi_Thuoctinhsanpham_dieukien"))
                {
                    while (dr.Read())
                    {
                        // kt is replaced by each row in turn, so the last row wins. If no row
                        // matches, the caller's own object comes back unchanged rather than an
                        // empty one. Only an exception returns a new Thuoctinhsanpham.
                        kt = kt.ThuoctinhsanphamIDataReader(dr);
                    }
                    spd.cnn.CloseConnection();
                    spd.cmd.Dispose();
                    dr.Dispose();
                }
                return kt;
            }
            catch
            {
                return new Thuoctinhsanpham();
            }
        }
        //Ghi/doc tru file xml
        public bool Writetempthuoctinh(List<Thuoctinhsanpham> tt)
        {
            // Opening the writer creates or truncates the file named by the strthuoctinh app
            // setting, so the list replaces the whole temporary file.
            XmlTextWriter xml = new XmlTextWriter(HttpContext.Current.Server.MapPath(ConfigurationManager.AppSettings["strthuoctinh"]), Encoding.UTF8);
            xml.WriteStartDocument();
            xml.WriteStartElement("NewDataSet");
            foreach (Thuoctinhsanpham t in tt)
            {
                // Each attribute becomes one Table element with four children. Mathuoctinhsanpham,
                // Masanpham and Trangthai are not written, so they do not survive a round trip
                // through this file.
                xml.WriteStartElement("Table");
                xml.WriteElementString("Maloaithuoctinh", t.Maloaithuoctinh);
                xml.WriteElementString("Noidung", t.Noidung);
                xml.WriteElementString("Anh", t.Anh);
                xml.WriteElementString("Tenthuoctinh", t.Tenthuoctinh);
                xml.WriteEndElement();
            }
            xml.WriteEndElement();
            xml.WriteEndDocument();
            // Nothing here is inside a try, so an unwritable path throws to the caller. Once the
            // method returns, the result is always true.
            xml.Close();
            return true;
        }
        //Them thuoc tinh di vao asm file xml tam
        public bool Inserttempthuoctinh(Thuoctinhsanpham ttsp)
        {

            try
            {
                XmlDocument xmdclnTemp = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities referenced from
                // the file.
                xmdclnTemp.XmlResolver = null;
                // Loads from a fixed path but saves below to the strthuoctinh setting. Both must
                // name the same file, or successive calls do not accumulate rows.
                xmdclnTemp.Load(HttpContext.Current.Server.MapPath("~/User/XML/Thuoctinh.xml"));
                string root = "NewDataSet";
                // The document root must be named NewDataSet. Otherwise root_node is null,
                // AppendChild throws and the catch returns false, as it also does for a missing
                // file.
                XmlNode root_node = xmdclnTemp.SelectSingleNode(root);
                XmlNode ndeTable = xmdclnTemp.CreateNode(System.Xml.XmlNodeType.Element,"Table",null);
                XmlNode ndeMaloai = xmdclnTemp.CreateNode(XmlNodeType.Element,"Maloaithuoctinh",null);
                ndeMaloai.InnerText = ttsp.Maloaithuoctinh;
                XmlNode ndeNoidung = xmdclnTemp.CreateNode(XmlNodeType.Element, "Noidung", null);
                ndeNoidung.InnerText = ttsp.Noidung;
                XmlNode ndeAnh = xmdclnTemp.CreateNode(XmlNodeType.Element, "Anh", null);
                ndeAnh.InnerText = ttsp.Anh;
                XmlNode ndeTenthuoctinh = xmdclnTemp.CreateNode(XmlNodeType.Element, "Tenthuoctinh", null);
                ndeTenthuoctinh.InnerText = ttsp.Tenthuoctinh;
                ndeTable.AppendChild(ndeMaloai);
                ndeTable.AppendChild(ndeNoidung);
                ndeTable.AppendChild(ndeAnh);
                ndeTable.AppendChild(ndeTenthuoctinh);
                // The Table element is appended after its four children are attached, so it lands
                // last in the file with the same child order that Writetempthuoctinh uses.
                root_node.AppendChild(ndeTable);

                xmdclnTemp.Save(HttpContext.Current.Server.MapPath(ConfigurationManager.AppSettings["strthuoctinh"]));
                return true;
            }
            catch
            {
                return false;
            }
        }
        //Doc range file xml thuoc tinh tu quan tri vien
        public DataSet Readtempthuoctinh()
        {
            try
            {
                DataSet ds = new DataSet();
                string strpath = "~/User/XML/Thuoctinh.xml";
                // ReadXml infers the schema from the file, giving a table named Table whose
                // columns are the child element names. A missing or malformed file yields an empty
                // DataSet instead of an exception.
                ds.ReadXml(HttpContext.Current.Server.MapPath(strpath));
                return ds;
            }
            catch
            {
                return new DataSet();
            }
        }
    //Them thuoc tinh san pham
        public bool Insertthuoctinhsanpham(Thuoctinhsanpham ttsp)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                // Parameters are added directly rather than through Addparamthuoctinhsanpham. No
                // @Mathuoctinhsanpham or @Dieukien is sent, and @RetValue follows the fields with
                // value 1.
                spd.AddParam("@Masanpham",Convert.ToInt32(ttsp.Masanpham));
                spd.AddParam("@Maloaithuoctinh",Convert.ToInt16(ttsp.Maloaithuoctinh));
                spd.AddParam("@Noidung",ttsp.Noidung);
                spd.AddParam("@Trangthai",Convert.ToInt16(ttsp.Trangthai));
                spd.AddParam("@Anh",ttsp.Anh);
                spd.AddParam("@Tenthuoctinh",ttsp.Tenthuoctinh);
                spd.AddParam("@RetValue",1);
                // Success needs a non-zero result from SQLExecuteNonQuery. A zero result and an
                // exception both give false.
                if (spd.SQLExecuteNonQuery("sp_insert_Lang_vi_Thuoctinhsanpham") != 0)
                    return true;
                return false;
            }
            catch
            {
                return false;
            }
        }
        public bool Updatethuoctinhsanpham(Thuoctinhsanpham ttsp)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                // Sends the same seven fields as Addparamthuoctinhsanpham, with the same 16-bit
                // and 32-bit conversions, but no @Dieukien.
                spd.AddParam("@Mathuoctinhsanpham",Convert.ToInt16(ttsp.Mathuoctinhsanpham));
                spd.AddParam("@Masanpham",Convert.ToInt32(ttsp.Masanpham));
                spd.AddParam("@Maloaithuoctinh",Convert.ToInt16(ttsp.Maloaithuoctinh));
                spd.AddParam("@Noidung",ttsp.Noidung);
                spd.AddParam("@Trangthai",Convert.ToInt16(ttsp.Trangthai));
                spd.AddParam("@Anh",ttsp.Anh);
                spd.AddParam("@Tenthuoctinh",ttsp.Tenthuoctinh);
                if (spd.SQLExecuteNonQuery("sp_update_Lang_vi_Thuoctinhsanpham") != 0)
                    return true;
                return false;
            }
            catch
            {
                return false;
            }
        }
     //Xoa thuoc tinh san pham
        public bool Deletethuoctinhsanpham(Thuoctinhsanpham ttsp)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                spd.AddParam("@Mathuoctinhsanpham",Convert.ToInt16(ttsp.Mathuoctinhsanpham));
                // Only the id is sent, and the SQLExecuteNonQuery result is ignored, so deleting
                // an id that matches no row still returns true.
                spd.SQLExecuteNonQuery("sp_delete_Lang_vi_Thuoctinhsanpham");
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
