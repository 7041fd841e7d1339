using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

// A browser-like client of the started site (./start.sh): keeps cookies, follows redirects, and
// posts a Web Forms page back with its hidden fields, as a visitor's browser does.
public class SiteClient
{
    public static readonly string Root = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080";
    public CookieContainer Cookies = new CookieContainer();
    public string Url;
    public string Html;
    // Posts as a partial postback of an UpdatePanel, accepting gzip as a browser with scripts on does; Html is then the delta.
    public bool Partial;

    public string Get(string path)
    {
        return Send(Absolute(path), null);
    }

    // Posts the current page back: its hidden fields and inputs, then the given fields (by name
    // or by the end of the name, e.g. "txtten" matches "ctl00$ContentPlaceHolder1$txtten").
    public string Post(Dictionary<string, string> fields)
    {
        Dictionary<string, string> form = Form(fields);
        StringBuilder body = new StringBuilder();
        foreach (KeyValuePair<string, string> f in form)
            body.Append(body.Length == 0 ? "" : "&").Append(Uri.EscapeDataString(f.Key)).Append('=').Append(Uri.EscapeDataString(f.Value ?? ""));
        return Send(Action(), Encoding.UTF8.GetBytes(body.ToString()), "application/x-www-form-urlencoded");
    }

    // Posts the current page back as a multipart form, as a browser does with file inputs: the
    // fields, the button, and for each file input named (by name end) in files that file name
    // with the given content.
    public string Upload(string button, Dictionary<string, string> fields, Dictionary<string, string> files, byte[] content)
    {
        Dictionary<string, string> form = Form(ButtonFields(button, fields));
        string boundary = "----dratavio" + DateTime.Now.Ticks;
        MemoryStream body = new MemoryStream();
        Action<string> write = t => { byte[] b = Encoding.UTF8.GetBytes(t); body.Write(b, 0, b.Length); };
        foreach (KeyValuePair<string, string> f in form)
            write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"\r\n\r\n" + f.Value + "\r\n");
        foreach (Match m in Regex.Matches(Html, "<input[^>]*type=\"file\"[^>]*>", RegexOptions.IgnoreCase))
        {
            string name = Attr(m.Value, "name"), file = null;
            foreach (KeyValuePair<string, string> f in files) if (name == f.Key || name.EndsWith("$" + f.Key)) file = f.Value;
            write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + name + "\"; filename=\"" + (file ?? "") + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
            if (file != null) body.Write(content, 0, content.Length);
            write("\r\n");
        }
        write("--" + boundary + "--\r\n");
        return Send(Action(), body.ToArray(), "multipart/form-data; boundary=" + boundary);
    }

    // The fields a post of the current page sends: its inputs, then the given ones.
    Dictionary<string, string> Form(Dictionary<string, string> fields)
    {
        Dictionary<string, string> form = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(Html, "<input[^>]*>", RegexOptions.IgnoreCase))
        {
            string type = Attr(m.Value, "type") ?? "text";
            string name = Attr(m.Value, "name");
            if (name == null || type == "submit" || type == "image" || type == "button" || type == "file") continue;
            if ((type == "checkbox" || type == "radio") && m.Value.IndexOf("checked", StringComparison.OrdinalIgnoreCase) < 0) continue;
            form[name] = WebUtility.HtmlDecode(Attr(m.Value, "value") ?? (type == "checkbox" ? "on" : ""));
        }
        foreach (Match m in Regex.Matches(Html, "<select[^>]*name=\"([^\"]+)\"[^>]*>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
        {
            Match sel = Regex.Match(m.Groups[2].Value, "<option[^>]*selected[^>]*value=\"([^\"]*)\"|<option[^>]*value=\"([^\"]*)\"[^>]*selected", RegexOptions.IgnoreCase);
            Match first = Regex.Match(m.Groups[2].Value, "<option[^>]*value=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            form[WebUtility.HtmlDecode(m.Groups[1].Value)] = WebUtility.HtmlDecode(sel.Success ? sel.Groups[1].Value + sel.Groups[2].Value : first.Groups[1].Value);
        }
        foreach (Match m in Regex.Matches(Html, "<textarea[^>]*name=\"([^\"]+)\"[^>]*>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            form[WebUtility.HtmlDecode(m.Groups[1].Value)] = WebUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'));
        foreach (KeyValuePair<string, string> f in fields)
            form[FullName(f.Key, form.Keys) ?? f.Key] = f.Value;
        return form;
    }

    string Action()
    {
        Match action = Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"", RegexOptions.IgnoreCase);
        return action.Success ? new Uri(new Uri(Url), WebUtility.HtmlDecode(action.Groups[1].Value)).ToString() : Url;
    }

    // Clicks a button or link of the current page: a submit button by name end, or a postback link.
    public string Click(string control, Dictionary<string, string> fields = null)
    {
        return Post(ButtonFields(control, fields));
    }

    Dictionary<string, string> ButtonFields(string control, Dictionary<string, string> fields)
    {
        fields = fields ?? new Dictionary<string, string>();
        Match button = Regex.Match(Html, "<input[^>]*name=\"([^\"]*" + Regex.Escape(control) + ")\"[^>]*>", RegexOptions.IgnoreCase);
        if (button.Success && (Attr(button.Value, "type") ?? "") == "submit")
            fields[button.Groups[1].Value] = WebUtility.HtmlDecode(Attr(button.Value, "value") ?? "");
        else
        {
            Match link = Regex.Match(Html, "__doPostBack\\(&#39;([^&]*" + Regex.Escape(control) + ")&#39;,\\s*&#39;([^&]*)&#39;\\)|__doPostBack\\('([^']*" + Regex.Escape(control) + ")','([^']*)'\\)");
            if (!link.Success && button.Success) { fields["__EVENTTARGET"] = button.Groups[1].Value; }
            else if (!link.Success) throw new InvalidOperationException("no control " + control + " on " + Url);
            else { fields["__EVENTTARGET"] = link.Groups[1].Value + link.Groups[3].Value; fields["__EVENTARGUMENT"] = link.Groups[2].Value + link.Groups[4].Value; }
        }
        return fields;
    }

    public string Send(string url, byte[] body, string contentType = null)
    {
        for (int hop = 0; hop < 10; hop++)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.CookieContainer = Cookies;
            req.AllowAutoRedirect = false;
            req.Timeout = 300000;
            if (Partial) { req.Headers["X-MicrosoftAjax"] = "Delta=true"; req.AutomaticDecompression = DecompressionMethods.GZip; }
            if (body != null)
            {
                req.Method = "POST";
                req.ContentType = contentType;
                using (Stream s = req.GetRequestStream()) s.Write(body, 0, body.Length);
            }
            HttpWebResponse resp;
            try { resp = (HttpWebResponse)req.GetResponse(); }
            catch (WebException e) when (e.Response != null) { resp = (HttpWebResponse)e.Response; }
            using (resp)
            {
                Url = url;
                using (StreamReader r = new StreamReader(resp.GetResponseStream(), Encoding.UTF8)) Html = r.ReadToEnd();
                int code = (int)resp.StatusCode;
                if (code >= 300 && code < 400 && resp.Headers["Location"] != null)
                {
                    url = new Uri(new Uri(url), resp.Headers["Location"]).ToString();
                    body = null;
                    continue;
                }
                if (code >= 500) throw new Exception("HTTP " + code + " at " + url + "\n" + Html);
                return Html;
            }
        }
        throw new Exception("too many redirects");
    }

    // The text of the page without tags, spaces folded.
    public string Text { get { return Regex.Replace(WebUtility.HtmlDecode(Regex.Replace(Html, "<script.*?</script>|<[^>]+>", " ", RegexOptions.Singleline)), "\\s+", " "); } }

    // The messages the SMTP server of ./start.sh received (a maildir under .run/mail), as text.
    public static List<string> Mails()
    {
        List<string> mails = new List<string>();
        string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.run/mail");
        foreach (string sub in new[] { "new", "cur" })
            if (Directory.Exists(Path.Combine(dir, sub)))
                foreach (string f in Directory.GetFiles(Path.Combine(dir, sub))) mails.Add(File.ReadAllText(f));
        return mails;
    }

    // Logs in at the admin login page (/Dangnhap), ticking "remember me" when asked.
    public static SiteClient AdminLogin(string user, string password, bool remember = false)
    {
        SiteClient c = new SiteClient();
        c.Get("/Dangnhap");
        Dictionary<string, string> fields = F("txttendangnhap", user, "txtmatkhau", password);
        if (remember) fields["ckbghinho"] = "on";
        c.Click("bttdangnhap", fields);
        return c;
    }

    // Presses the admin master's "Làm mới" (rewrites the settings snapshots, clears the layout cache).
    public void Refresh()
    {
        Get("/Quanlytrang");
        Click("bttlammoi");
    }

    // Form fields from name, value pairs.
    public static Dictionary<string, string> F(params string[] nameValues)
    {
        Dictionary<string, string> fields = new Dictionary<string, string>();
        for (int i = 0; i < nameValues.Length; i += 2) fields[nameValues[i]] = nameValues[i + 1];
        return fields;
    }

    // Runs SQL on the site's database with the mysql client; the output without headers, tab-separated.
    public static string Sql(string query)
    {
        ProcessStartInfo psi = new ProcessStartInfo("mysql", "-N -B --default-character-set=utf8mb4 dratavio");
        psi.RedirectStandardInput = true;
        psi.RedirectStandardOutput = true;
        psi.UseShellExecute = false;
        psi.StandardOutputEncoding = Encoding.UTF8;
        using (Process p = Process.Start(psi))
        {
            using (StreamWriter input = new StreamWriter(p.StandardInput.BaseStream, new UTF8Encoding(false)))
                input.WriteLine(query.TrimEnd().EndsWith(";") ? query : query + ";");
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0) throw new Exception("mysql failed: " + query);
            return output.Trim();
        }
    }

    public static List<string> SqlRows(string query)
    {
        string output = Sql(query);
        return output == "" ? new List<string>() : new List<string>(output.Split('\n'));
    }

    public static string Absolute(string path) { return path.StartsWith("http") ? path : Root + path; }

    static string Attr(string tag, string name)
    {
        Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
        return m.Success ? m.Groups[1].Value : null;
    }

    static string FullName(string key, IEnumerable<string> names)
    {
        foreach (string n in names) if (n == key) return n;
        foreach (string n in names) if (n.EndsWith("$" + key) || n.EndsWith(":" + key)) return n;
        return null;
    }
}
