// Stand-in for the AjaxControlToolkit library (AsyncFileUpload): a plain file input, sent with
// the page's own (multipart) postback; on that postback it exposes the posted file
// (HasFile/FileName/PostedFile/SaveAs) and raises UploadedComplete when a file came with it.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public class AsyncFileUploadEventArgs : EventArgs
    {
        public AsyncFileUploadEventArgs(string fileName) { FileName = fileName; }
        public string FileName { get; private set; }
    }

    public class AsyncFileUpload : WebControl, IPostBackDataHandler
    {
        public AsyncFileUpload() : base(HtmlTextWriterTag.Input) { }

        public event EventHandler<AsyncFileUploadEventArgs> UploadedComplete;

        public HttpPostedFile PostedFile
        {
            get { return Page == null ? null : Page.Request.Files[UniqueID]; }
        }

        public bool HasFile
        {
            get { HttpPostedFile f = PostedFile; return f != null && f.FileName != "" && f.ContentLength > 0; }
        }

        public string FileName
        {
            get { return HasFile ? Path.GetFileName(PostedFile.FileName) : ""; }
        }

        public void SaveAs(string fileName)
        {
            PostedFile.SaveAs(fileName);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // The file only reaches the server in a multipart post, and its name is not a form
            // field, so ask for LoadPostData on the next postback.
            if (Page.Form != null) Page.Form.Enctype = "multipart/form-data";
            Page.RegisterRequiresPostBack(this);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "file");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            base.AddAttributesToRender(writer);
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            return HasFile;
        }

        public void RaisePostDataChangedEvent()
        {
            if (UploadedComplete != null) UploadedComplete(this, new AsyncFileUploadEventArgs(PostedFile.FileName));
        }
    }
}
