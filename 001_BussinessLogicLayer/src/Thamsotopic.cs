/*
 * Manages Thamso records in two stores: database rows reached through stored procedures, and an
 * XML snapshot at ~/User/XML/Thamso.xml. Writethamsodataset copies the whole result of
 * sp_select_Lang_vi_Thamso into that file. Getallthamsoxml and Getthamso_bytenthamso read it back
 * by walking element names instead of querying the database. Insertthamso and Updatethamso change
 * only the database, so the XML readers see a change only after Writethamsodataset runs again. The
 * XML paths resolve through HttpContext.Current.
 */
using System;
using System.Collections.Generic;
using Common;
using DataAccessLayer;
using System.Data;
using System.Xml;
using System.Web;
using System.IO;

namespace BussinessLogicLayer
{
    public class Thamsotopic
    {
        public List<Thamso> GetallThamso()
        {
            List<Thamso> lstsp = new List<Thamso>();
            Thamso sp = new Thamso();
            Sqlstoreprocedure stpo = new Sqlstoreprocedure();
            using (IDataReader dr = stpo.GetIDataReader("sp_select_Lang_vi_Thamso"))
            {
                while (dr.Read())
                {
                    lstsp.Add(sp.ThamsoIDataReader(dr));
                }
                stpo.cnn.CloseConnection();
                stpo.cmd.Dispose();
                dr.Dispose();
            }
            return lstsp;
        }

        public void Writethamsodataset()
        {
            Filetopic filetopic = new Filetopic();
            Sqlstoreprocedure stpo = new Sqlstoreprocedure();
            DataSet ds = new DataSet();
            ds = stpo.getDataSet("sp_select_Lang_vi_Thamso");
            // Removes the old file first. The writer then opens with append set to false, so the
            // file holds only the latest DataSet.
            filetopic.DeleteFile("~/User/XML/Thamso.xml");
            StreamWriter objSW = new StreamWriter(HttpContext.Current.Server.MapPath("~/User/XML/Thamso.xml"), false);
            ds.WriteXml(objSW);
            objSW.Close();
        }

        public List<Thamso> Getallthamsoxml()
        {
            try
            {
                List<Thamso> lsttsxml = new List<Thamso>();
                XmlDocument xDoc = new XmlDocument();
                // A null XmlResolver keeps Load from fetching any external DTD or entity that the
                // file refers to.
                xDoc.XmlResolver = null;
                xDoc.Load(HttpContext.Current.Server.MapPath("~/User/XML/Thamso.xml"));
                XmlNode xRoot = xDoc.DocumentElement;
                XmlNodeList xNode = xRoot.ChildNodes;
                // Each child of the root element is one record. Its child elements are matched by
                // exact name; unknown names are ignored, and missing ones leave the Thamso
                // defaults. The element Hienthinoidung fills the property Hienthunoidung.
                foreach (XmlNode xMenu in xNode)
                {
                    //Bien xuoi cac the con
                    XmlNodeList itemNode = xMenu.ChildNodes;
                    Thamso ts = new Thamso();
                    foreach (XmlNode it in itemNode)
                    {
                        if (it.Name == "Mathamso")
                            ts.Mathamso = it.InnerText;
                        else if (it.Name == "Tenthamso")
                            ts.Tenthamso = it.InnerText;
                        else if (it.Name == "Noidung")
                            ts.Noidung = it.InnerText;
                        else if (it.Name == "Thutu")
                            ts.Thutu = it.InnerText;
                        else if (it.Name == "Hienthinoidung")
                            ts.Hienthunoidung = it.InnerText;
                    }
                    lsttsxml.Add(ts);
                }
                return lsttsxml;
            }
            catch
            {
                // A missing file, malformed XML or a null HttpContext.Current all end here as an
                // empty list.
                return new List<Thamso>();
            }
        }

        public Thamso Getthamso_bytenthamso(string tenthamso)
        {
            try
            {


                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.Load(HttpContext.Current.Server.MapPath("~/User/XML/Thamso.xml"));
                XmlNode xRoot = xDoc.DocumentElement;
                XmlNodeList xNode = xRoot.ChildNodes;
                // dem counts name matches and is checked only after a record's children have all
                // been read. Fields that follow Tenthamso in the same record are therefore still
                // filled. The first matching record is returned, and == compares the strings
                // ordinally and case-sensitively.
                int dem = 0;
                foreach (XmlNode xMenu in xNode)
                {
                    //Bien xuoi cac the con
                    XmlNodeList itemNode = xMenu.ChildNodes;
                    Thamso ts = new Thamso();
                    foreach (XmlNode it in itemNode)
                    {
                        if (it.Name == "Mathamso")
                            ts.Mathamso = it.InnerText;
                        else if (it.Name == "Tenthamso")
                        {
                            ts.Tenthamso = it.InnerText;
                            if (ts.Tenthamso == tenthamso)
                                dem++;
                        }
                        else if (it.Name == "Noidung")
                            ts.Noidung = it.InnerText;
                        else if (it.Name == "Thutu")
                            ts.Thutu = it.InnerText;
                        else if (it.Name == "Hienthinoidung")
                            ts.Hienthunoidung = it.InnerText;
                    }
                    if (dem > 0)
                        return ts;
                }
                // When no record matches, a blank Thamso is returned, the same as on an error.
                return new Thamso();
            }
            catch
            {
                return new Thamso();
            }
        }
        
        public bool Insertthamso(Thamso ts)
        {
            try
            {
                Sqlstoreprocedure stpo = new Sqlstoreprocedure();
                stpo.AddParam("@Tenthamso", ts.Tenthamso);
                stpo.AddParam("@Noidung", ts.Noidung);
                // Thutu and Hienthunoidung are converted to Int16, so a value that cannot convert
                // throws and the method returns false. @RetValue is sent, but its result is not
                // read.
                stpo.AddParam("@Thutu", Convert.ToInt16(ts.Thutu));
                stpo.AddParam("@Hienthinoidung", Convert.ToInt16(ts.Hienthunoidung));
                stpo.AddParam("@RetValue", 1);
                stpo.SQLExecuteNonQuery("sp_insert_Lang_vi_Thamso");
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool Updatethamso(Thamso ts)
        {
            try
            {
                // Sends no Mathamso, only the name and values. True means only that no exception
                // occurred.
                Sqlstoreprocedure stpo = new Sqlstoreprocedure();
                stpo.AddParam("@Tenthamso", ts.Tenthamso);
                stpo.AddParam("@Noidung", ts.Noidung);
                stpo.AddParam("@Thutu", Convert.ToInt16(ts.Thutu));
                stpo.AddParam("@Hienthinoidung", Convert.ToInt16(ts.Hienthunoidung));
                stpo.SQLExecuteNonQuery("sp_update_Lang_vi_Thamso");
                return true;
            }
            catch
            {
                return false;
            }
        }
        
    }
}
