/*
 * Reads and writes URL records through stored procedures, and keeps an XML copy of the URL table
 * on disk for lookups by name. Each database method builds a new Sqlstoreprocedure, fills it
 * through Addparamurl, and maps reader rows with URL.URLIDataReader. The @Dieukien number picks
 * the query mode of the conditional select procedure. Geturl_bytenurl reads only the XML file, so
 * it finds nothing until Writeurldataset has written it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using System.Web;
using System.Web.UI.WebControls;
using DataAccessLayer;

namespace BussinessLogicLayer
{
    public class URLtopic
    {
        private void Addparamurl(Sqlstoreprocedure spd, URL url,int dieukien)
        {
            if (dieukien > 0)
                spd.AddParam("@Dieukien",dieukien);
            spd.AddParam("@Maurl", Convert.ToInt16(url.Maurl));
            spd.AddParam("@Tenurl", url.Tenurl);
            spd.AddParam("@Hyperlink", url.Hyperlink);
        }

        public List<URL> Getallurl()
        {
            List<URL> lurl = new List<URL>();
            URL url = new URL();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            using (IDataReader rd = spd.GetIDataReader("sp_select_Lang_vi_URL"))
            {
                while (rd.Read())
                {
                    lurl.Add(url.URLIDataReader(rd));
                }
                // Connection and command are closed here only when reading completes normally, and
                // with no catch in this method any database error reaches the caller.
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                rd.Dispose();
            }
            return lurl;
        }

        /// <summary>
        /// Writing tableURL into XML file
        /// ghi toan bo bang URL ra file xml
        /// </summary>
        public void Writeurldataset()
        {
            Common.Filetopic file = new Common.Filetopic();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            DataSet ds = new DataSet();
            ds = spd.getDataSet("sp_select_Lang_vi_URL");
            file.DeleteFile("~/User/XML/UEL.xml");
            // The false argument makes the writer overwrite URL.xml rather than append to it. The
            // path is resolved through the current HTTP request, so this only works while a
            // request is active.
            StreamWriter fileds = new StreamWriter(HttpContext.Current.Server.MapPath("~/User/XML/URL.xml"),false);
            // DataSet.WriteXml writes each row as an element under the dataset root, with one
            // child element per column, which is the shape Geturl_bytenurl walks.
            ds.WriteXml(fileds);
            fileds.Close();
        }

        /// <summary>
        /// Tra ve List cac url not in url dac biet!
        /// </summary>
        public List<URL> Geturl_notin_specialurl()
        {
            List<URL> lurl = new List<URL>();
            URL url = new URL();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            // Mode 1 of the conditional procedure, with the other parameters taken from an empty
            // URL, so its default Maurl must still convert to Int16.
            Addparamurl(spd, url, 1);
            using (IDataReader rd = spd.GetIDataReader("sp_select_Lang_vi_URL_dieukien"))
            {
                while (rd.Read())
                {
                    lurl.Add(url.URLIDataReader(rd));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                rd.Dispose();
            }
            return lurl;
        }

        /// <summary>
        /// tra ve 1 url can tim so sanh theo maurl
        /// </summary>
        public URL Geturl_bymaurl(URL url)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                Addparamurl(spd, url, 2);
                using (IDataReader rd = spd.GetIDataReader("sp_select_Lang_vi_URL_dieukien"))
                {
                    // Each row overwrites url, so the last row wins. With no rows the caller's own
                    // object comes back unchanged, while any exception returns an empty URL.
                    while (rd.Read())
                    {
                        url = url.URLIDataReader(rd);
                    }
                    spd.cnn.CloseConnection();
                    spd.cmd.Dispose();
                    rd.Dispose();
                }
                return url;
            }
            catch 
            {
                return new URL();
            }
        }

        /// <summary>
        /// tra ve 1 url can tim tu file XML
        /// </summary>
        public URL Geturl_bytenurl(URL url)
        {
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(HttpContext.Current.Server.MapPath("~/User/XML/URL.xml"));
                XmlNode xmlnode = xmldoc.DocumentElement;
                XmlNodeList xmlnodelst = xmlnode.ChildNodes;
                // check is never reset, but the return below fires in the same pass as the first
                // match, so it never counts past one record.
                int check = 0;
                foreach (XmlNode robot in xmlnodelst)
                {
                    XmlNodeList xmlnodechild = robot.ChildNodes;
                    URL lng = new URL();
                    foreach (XmlNode childnode in xmlnodechild)
                    {
                        if (childnode.Name == "Maurl")
                        {
                            lng.Maurl = childnode.InnerText;
                        }
                        else if (childnode.Name == "Tenurl")
                        {
                            lng.Tenurl = childnode.InnerText;
                            // This is an exact, case-sensitive comparison, and the matching record
                            // still collects its remaining child elements before it is returned.
                            if (lng.Tenurl == url.Tenurl)
                                check++;
                        }
                        else if (childnode.Name == "Hyperlink")
                        {
                            lng.Hyperlink = childnode.InnerText;
                        }
                    }
                    if(check > 0) 
                        return lng;
                }
                // No matching name, a missing file and bad XML all give an empty URL, so callers
                // cannot tell these cases apart.
                return new URL();
            }
            catch 
            {
                return new URL();
            }
        }

        public List<URL> Geturl_liketenurl(URL url)
        {
            List<URL> lurl = new List<URL>();
            Sqlstoreprocedure spd = new Sqlstoreprocedure();
            // Mode 4 uses the caller's URL as the filter values. Unlike the single lookups, this
            // method has no catch, so database or conversion errors propagate.
            Addparamurl(spd, url, 4);
            using (IDataReader rd = spd.GetIDataReader("sp_select_Lang_vi_URL_dieukien"))
            {
                while (rd.Read())
                {
                    lurl.Add(url.URLIDataReader(rd));
                }
                spd.cnn.CloseConnection();
                spd.cmd.Dispose();
                rd.Dispose();
            }
            return lurl;
        }

        public void Getdrdurl(DropDownList drd)
        {
            List<URL> lurl = new List<URL>();
            lurl = Getallurl();
            drd.DataSource = lurl;
            drd.DataTextField = "Tenurl";
            // The dropdown value is the page name, which Danhmuc.URL holds and Getduonglink looks up.
            drd.DataValueField = "Tenurl";
            drd.DataBind();
        }

        public void Getdrdurl_notin_specialurl(DropDownList drd)
        {
            List<URL> lurl = new List<URL>();
            lurl = Geturl_notin_specialurl();
            drd.DataSource = lurl;
            drd.DataTextField = "Tenurl";
            // Unlike Getdrdurl, the value here is the numeric Maurl rather than the name.
            drd.DataValueField = "Maurl";
            drd.DataBind();
        }

        public bool Inserturl(URL url)
        {
            try
            {
                Sqlstoreprocedure spd = new Sqlstoreprocedure();
                // @Retvalue is added first and no @Dieukien is sent. The result only says whether
                // the call threw, never what the procedure returned.
                spd.AddParam("@Retvalue",1);
                Addparamurl(spd, url,-1);
                spd.SQLExecuteNonQuery("sp_insert_Lang_vi_URL");
                return true;
            }
            catch 
            {
                return false;
            }
        }
    }
}
