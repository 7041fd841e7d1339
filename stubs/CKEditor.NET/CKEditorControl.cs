// Stand-in for the CKEditor.NET library (CKEditor.NET.CKEditorControl): a plain textarea whose
// Text is kept in view state and taken back from the posted form, with the settings the admin
// pages give it (Language, and the file-browser path CKFinder.FileBrowser.SetupCKEditor records).
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CKEditor.NET
{
    public class CKEditorControl : WebControl, IPostBackDataHandler
    {
        public CKEditorControl() : base(HtmlTextWriterTag.Textarea) { }

        public string Text
        {
            get { return (string)ViewState["Text"] ?? ""; }
            set { ViewState["Text"] = value; }
        }

        public string Language
        {
            get { return (string)ViewState["Language"] ?? ""; }
            set { ViewState["Language"] = value; }
        }

        // Folder of the file browser, set by CKFinder.FileBrowser.SetupCKEditor.
        public string FileBrowserPath
        {
            get { return (string)ViewState["FileBrowserPath"] ?? ""; }
            set { ViewState["FileBrowserPath"] = value; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Rows, "10");
            writer.AddAttribute(HtmlTextWriterAttribute.Cols, "80");
            if (Language != "") writer.AddAttribute("lang", Language);
            if (FileBrowserPath != "") writer.AddAttribute("data-filebrowser", FileBrowserPath);
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // A browser drops one newline right after <textarea>, so write one ahead of the text.
            writer.Write("\r\n");
            HttpUtility.HtmlEncode(Text, writer);
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null || posted == Text) return false;
            Text = posted;
            return true;
        }

        public void RaisePostDataChangedEvent() { }
    }
}
