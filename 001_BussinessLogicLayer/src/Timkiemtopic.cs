using System.Text;
using System.Xml;
using System.Web;
namespace BussinessLogicLayer
{
   /// <summary>
   /// Keeps the last search text in one XML file so it can be shown again.
   /// </summary>
   public class Timkiemtopic
    {
       //Ghi file xml la cac ky tu ma nguoi dung da nhap ra file xml
        public void Writetimkiemdataset(string noidung)
        {
            // Overwrites the file on each search, so only the latest text is kept; the same
            // app-relative ~ path that is read back below.
            XmlTextWriter xml = new XmlTextWriter(HttpContext.Current.Server.MapPath("~/User/XML/Timkiem.xml"),Encoding.UTF8);
            xml.Formatting = Formatting.Indented;
            xml.WriteStartDocument();
            xml.WriteStartElement("NewDataSet");
            // The writer escapes the text, so markup characters in the search are stored safely
            // and read back unchanged.
            xml.WriteElementString("Table", noidung);
            xml.WriteEndElement();
            xml.Flush();
            xml.Close();
        }
        /// <summary>
        /// doc file xml co ca key dang nhap vao
        /// </summary>
        /// <returns></returns>
        public string Readtimkiemdataset()
        {
            try
            {
                using (XmlTextReader xml = new XmlTextReader(HttpContext.Current.Server.MapPath("~/User/XML/Timkiem.xml")))
                {
                    xml.XmlResolver = null;
                    while (xml.Read())
                    {
                        // Returns the first text node, which is the stored search; an empty Table
                        // has no text node and yields "".
                        if (xml.NodeType == XmlNodeType.Text)
                        {
                            return xml.Value;
                        }
                    }
                }
                return "";
            }
            catch
            {
                return "";
            }
        }
    }
}
