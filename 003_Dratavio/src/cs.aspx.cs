/*
 * Encrypts or decrypts the connectionStrings section of the application's web.config through
 * ASP.NET protected configuration. Each handler opens the configuration at Request.ApplicationPath
 * and checks IsProtected, so it acts only when the section is not yet in the requested state. It
 * then saves the file back.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Configuration;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Dratavio
{
    public class cs : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.DropDownList cmdProvider;
        protected System.Web.UI.WebControls.Button btnEncrypt;
        protected System.Web.UI.WebControls.Button btnDecrypt;
        protected System.Web.UI.WebControls.Label lblConnectionString;

        protected void btnEncrypt_Click(object sender, System.EventArgs e)
        {
            System.Configuration.Configuration config =
            System.Web.Configuration.WebConfigurationManager.
            OpenWebConfiguration(Request.ApplicationPath);
            // Get the section.

            ConfigurationSection connStrings =
            config.GetSection("connectionStrings");

            // Encrypt the section 
            // if it isn't already encrypted.
            if (!connStrings.SectionInformation.IsProtected)
            {
                // The protection provider is whatever name is selected in cmdProvider.
                connStrings.SectionInformation.ProtectSection(
                cmdProvider.SelectedValue);
                // Saving rewrites web.config on disk, which normally causes ASP.NET to restart the
                // application.
                config.Save();
            }
        }

        protected void btnDecrypt_Click(object sender, System.EventArgs e)
        {
            System.Configuration.Configuration config =
            System.Web.Configuration.WebConfigurationManager.
            OpenWebConfiguration(Request.ApplicationPath);
            // Get the section.
            ConfigurationSection connStrings =
            config.GetSection("connectionStrings");
            // Decrypt the section if it is encrypted.
            if (connStrings.SectionInformation.IsProtected)
            {
                // No provider is passed here, because the encrypted section records which provider
                // protected it.
                connStrings.SectionInformation.UnprotectSection();
                config.Save();
            }
        }
    }
}
