<%@ Application Codebehind="Global.asax.cs" Inherits="Dratavio.Global" Language="C#" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="System.Text.RegularExpressions" %>
<%@ Import Namespace="BussinessLogicLayer" %>
<%@ Import Namespace="DataAccessLayer" %>
<script runat="server">
    // Rewrite rules of the public addresses that BussinessLogicLayer.Quanlyduonglink builds:
    //   {language}/{Hyperlink}/{slug}.html                      -> URL, Tendanhmuc (+ Madanhmuc/Masanpham of that slug;
    //                                                              Masanpham is the Matintuc for a news slug)
    //   {language}/{Hyperlink}/{Madanhmuc}/{Tukhoa}/{slug}.html -> URL, Madanhmuc, Tukhoa, Tendanhmuc
    // URL is the Maurl of the Hyperlink in ~/User/XML/URL.xml. The page is WebForm_trangcon.aspx, or
    // WebForm_thietlap.aspx when the setting "Hình thức hiển thị" is 1. (Admin addresses: host/nginx.conf.)
    void Application_BeginRequest(object sender, EventArgs e)
    {
        string path = Request.Path;
        string language = System.Configuration.ConfigurationManager.AppSettings["language"];
        if (!string.IsNullOrEmpty(language) && path.StartsWith("/" + language + "/"))
            path = path.Substring(language.Length + 1);
        Match m = Regex.Match(path, "^/([^/]+)/(?:([^/]+)/([^/]+)/)?([^/]+)\\.html$");
        if (!m.Success)
            return;
        DataSet ds = new DataSet();
        ds.ReadXml(Server.MapPath("~/User/XML/URL.xml"));
        string maurl = null;
        foreach (DataRow row in ds.Tables[0].Rows)
            if (row["Hyperlink"].ToString() == m.Groups[1].Value)
                maurl = row["Maurl"].ToString();
        if (maurl == null)
            return;
        string slug = m.Groups[4].Value;
        string query = "URL=" + maurl + "&Tendanhmuc=" + HttpUtility.UrlEncode(slug);
        if (m.Groups[2].Success)
            query += "&Madanhmuc=" + HttpUtility.UrlEncode(m.Groups[2].Value) + "&Tukhoa=" + HttpUtility.UrlEncode(m.Groups[3].Value);
        else
        {
            Danhmuc dm = new Danhmuc();
            dm.Kyhieu = slug;
            dm = new Danhmuctopic().Select_Kyhieu(dm);
            if (dm.Madanhmuc != null && dm.Madanhmuc != "0" && dm.Madanhmuc != "")
                query += "&Madanhmuc=" + dm.Madanhmuc;
            Sanpham sp = new Sanpham();
            sp.Kyhieu = slug;
            sp = new Sanphamtopic().Select_kyhieu(sp);
            if (sp.Masanpham != null && sp.Masanpham != "0" && sp.Masanpham != "")
                query += "&Masanpham=" + sp.Masanpham;
            // The related-news block reads the article's id from Masanpham too.
            Tintuc tt = new Tintuc();
            tt.Kyhieu = slug;
            tt = new Tintuctopic().Select_kyhieu(tt);
            if (tt.Matintuc != null && tt.Matintuc != "0" && tt.Matintuc != "")
                query += "&Masanpham=" + tt.Matintuc;
        }
        string page = new Thamsotopic().Getthamso_bytenthamso("Hình thức hiển thị").Noidung == "1" ? "WebForm_thietlap.aspx" : "WebForm_trangcon.aspx";
        if (Request.QueryString.Count > 0)
            query += "&" + Request.Url.Query.Substring(1);
        Context.RewritePath("~/User/User_page/" + page, "", query);
    }
</script>
