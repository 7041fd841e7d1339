/*
 * Chooses this page's master file at PreInit and, on the first request, sets the title and meta
 * tags from stored parameters. The "URL" query value, defaulting to "0", leads to a URL record.
 * That record's Tenurl finds position rows, the first row's Sitemaster finds a master page record,
 * and that record's name plus "_thietlap.master" becomes the path. MasterPageFile can only be
 * assigned during or before PreInit, so this work must stay in OnPreInit.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Common;
using BussinessLogicLayer;
using DataAccessLayer;
using System.Web.UI.HtmlControls;
namespace Dratavio.User.User_page
{
    public class WebForm_thietlap : System.Web.UI.Page
    {       
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
                Getseo();
        }
        protected override void OnPreInit(EventArgs e)
        {
            string link_add = "0";
            if (Request.QueryString["URL"] != null)
                link_add = Request.QueryString["URL"];
            URL urll = new URL();
            URLtopic url = new URLtopic();
            urll.Maurl = link_add;
            urll = url.Geturl_bymaurl(urll);
            List<Vitri> lv = new List<Vitri>();
            Vitritopic v1 = new Vitritopic();
            lv = v1.GetVitri_bytenvitri(urll.Tenurl);
            Masterpage mp = new Masterpage();
            Masterpagetopic m = new Masterpagetopic();
            // An empty position list makes lv[0] throw here.
            mp.Mamasterpage = lv[0].Sitemaster;
            mp = m.GetMasterpage_bymamasterpage(mp);
            // A Tenmasterpage of "abc" gives "~/User/User_page/abc_thietlap.master".
            this.MasterPageFile = "~/User/User_page/" + mp.Tenmasterpage + "_thietlap.master";
            base.OnPreInit(e);
        }
        private void Getseo()
        {
            Thamsotopic th = new Thamsotopic();
            Thamso ts = new Thamso();
            Thamso ts_k = new Thamso();
            Thamso ts_k_google = new Thamso();
            ts = th.Getthamso_bytenthamso("Chủ đề website");
            this.Page.Title = ts.Noidung;

            ts_k_google = th.Getthamso_bytenthamso("Key google");
            // The verification meta tag is added only when the stored text is non-empty.
            if (ts_k_google.Noidung != "")
            {
                HtmlMeta meta = new HtmlMeta();
                meta.Name = "google-site-verification";
                meta.Content = ts_k_google.Noidung;
                this.Page.Header.Controls.AddAt(1, meta);
            }
            ts_k = th.Getthamso_bytenthamso("Keyword website");
            if (ts_k.Noidung != "")
            {
                HtmlMeta meta = new HtmlMeta();
                meta.Name = "keywords";
                meta.Content = ts_k.Noidung;
                // Both tags are inserted at index 1 of the header. The keywords tag, added last,
                // ends up at index 1 and pushes the verification tag to index 2.
                this.Page.Header.Controls.AddAt(1, meta);
            }
           
        }
    }
}
