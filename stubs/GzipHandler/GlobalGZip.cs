// Stand-in for the GzipHandler library (GzipHandler.Application.GlobalGZip): an HttpApplication
// base class that gzips the response when the request's Accept-Encoding names gzip. The derived
// Global keeps its own Application_*/Session_* handlers; this class only hooks events in Init.
using System;
using System.IO.Compression;
using System.Web;

namespace GzipHandler.Application
{
    public class GlobalGZip : HttpApplication
    {
        private const string FilterKey = "GzipHandler.Filter";

        public override void Init()
        {
            base.Init();
            PreRequestHandlerExecute += CompressResponse;
            PreSendRequestHeaders += MarkCompressed;
        }

        private void CompressResponse(object sender, EventArgs e)
        {
            string accept = Request.Headers["Accept-Encoding"];
            if (accept == null || accept.IndexOf("gzip", StringComparison.OrdinalIgnoreCase) < 0) return;
            // A partial postback's redirect is written past the filter, so partial postbacks go plain.
            if (Request.Headers["X-MicrosoftAjax"] != null) return;
            Response.Filter = new GZipStream(Response.Filter, CompressionMode.Compress);
            Context.Items[FilterKey] = true;
        }

        // The header is added when the headers go out. Mono runs a response through its filter
        // only while the request has no error (an error page goes out as plain text), so mark
        // only error-free responses as gzip.
        private void MarkCompressed(object sender, EventArgs e)
        {
            if (Context.Items[FilterKey] == null || Context.Error != null) return;
            Response.AppendHeader("Content-Encoding", "gzip");
            Response.AppendHeader("Vary", "Accept-Encoding");
        }
    }
}
