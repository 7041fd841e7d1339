using System;
using System.Web;

namespace Common
{
    /// <summary>
    /// Base page of the public site; also used to build the head tags of the theme.
    /// </summary>
    public class BasePage : System.Web.UI.Page
    {
        /// <summary>
        /// The stylesheet link tag for a css address.
        /// </summary>
        public string AddCSSdr(string cssUrl)
        {
            return "<link href=\"" + HttpUtility.HtmlAttributeEncode(cssUrl) + "\" rel=\"stylesheet\" type=\"text/css\" />\n";
        }
    }
}
