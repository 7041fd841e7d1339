/*
 * Edits a script snippet kept as text in ~/User/XML/js.xml. On the first request Getjsxml loads
 * the file's text into a CKEditor control. On every request, postbacks included, fck attaches
 * CKFinder to that editor. The save button rewrites the whole file with the editor's content as
 * the only element text.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Xml;

using BussinessLogicLayer;
using DataAccessLayer;

namespace Dratavio.Admin.User_page
{
    public class Thietlapjs : System.Web.UI.Page
    {
        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel1;
        protected HtmlGenericControl divthanhcong;
        protected Label lblthanhcong;
        protected HtmlGenericControl divloi;
        protected CKEditor.NET.CKEditorControl fckjs;
        protected Button bttghixml;

        /// <summary>
        /// An empty "language" setting gives a CKFinder path of "/ckfinder/". A value of "en" gives
        /// "/en/ckfinder/".
        /// </summary>
        protected string language = System.Configuration.ConfigurationSettings.AppSettings["language"] != "" ? "/" + System.Configuration.ConfigurationSettings.AppSettings["language"] : "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Getthongbao();
                Getjsxml();
            }
            fck();
            
        }
        private void fck()
        {
            CKFinder.FileBrowser browser = new CKFinder.FileBrowser();
            browser.BasePath = language + "/ckfinder/";
            browser.SetupCKEditor(fckjs);
            
        }
        private void Getthongbao()
        {
            divloi.Visible = false;
            divthanhcong.Visible = false;
        }
        /// <summary>
        /// Copies text nodes into the editor, each one overwriting the last, so only the final text
        /// node is kept. The file written by bttghixml holds a single one, inside Table.
        /// </summary>
        private void Getjsxml()
        {
            using (XmlTextReader reader = new XmlTextReader(Server.MapPath("~/User/XML/js.xml")))
            {                
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched.
                reader.XmlResolver = null;
                while (reader.Read())
                {                    
                    if (reader.NodeType == XmlNodeType.Text)
                    {
                        fckjs.Text = reader.Value;
                    }
                }                
            }             
        }

        /// <summary>
        /// Replaces the file's entire contents with
        /// &lt;NewDataSet&gt;&lt;Table&gt;…&lt;/Table&gt;&lt;/NewDataSet&gt;. WriteElementString
        /// escapes characters such as "&lt;" and "&amp;", so markup in the editor comes back
        /// unchanged when the file is read.
        /// </summary>
        protected void bttghixml_Click(object sender, EventArgs e)
        {
            XmlTextWriter write = new XmlTextWriter(Server.MapPath("~/User/XML/js.xml"), System.Text.Encoding.UTF8);
            write.Formatting = Formatting.Indented;
            write.WriteStartDocument();
            write.WriteStartElement("NewDataSet");
            write.WriteElementString("Table", fckjs.Text);
            write.WriteEndElement();
            write.Flush();
            write.Close();
        }
    }
}
