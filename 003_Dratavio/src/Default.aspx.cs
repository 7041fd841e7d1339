/*
 * Renders the home page with a master page chosen from stored data, then fills the title and meta
 * tags from stored parameters. OnPreInit finds the location record for the home page, takes its
 * Sitemaster code and loads that master page record to build the master file path. Page_Load then
 * calls Getseo on the first request.
 */
using System;
using Common;
using System.Collections.Generic;
using BussinessLogicLayer;
using DataAccessLayer;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Dratavio
{
    public class Default : BasePage
    {
        protected override void OnPreInit(EventArgs e)
        {
            List<Vitri> ls = new List<Vitri>();
            Vitritopic vitritopic = new Vitritopic();
            // Only the first matching entry is used, and an empty list makes ls[0] throw.
            ls = vitritopic.GetVitri_bytenvitri("Trang chủ <*>");
            Masterpage masterpage = new Masterpage();
            Masterpagetopic masterpagetopic = new Masterpagetopic();
            masterpage.Mamasterpage = ls[0].Sitemaster;
            masterpage = masterpagetopic.GetMasterpage_bymamasterpage(masterpage);
            // This must happen in PreInit, because ASP.NET allows MasterPageFile to be set only
            // that early.
            MasterPageFile = "~/User/User_page/" + masterpage.Tenmasterpage + ".master";
            base.OnPreInit(e);
        }


        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)

                Getseo();
        }
        private void Getseo()
        {
            Thamsotopic topic = new Thamsotopic();
            Thamso obj = new Thamso();
            Thamso obj1 = new Thamso();
            Thamso obj2 = new Thamso();
            obj = topic.Getthamso_bytenthamso("Chủ đề website");
            this.Page.Title = obj.Noidung;

            obj1 = topic.Getthamso_bytenthamso("Keyword website");
            // Each meta tag is added only when its parameter is non-empty.
            if (obj1.Noidung != "")
            {
                HtmlMeta meta1 = new HtmlMeta();
                meta1.Name = "keywords";
                meta1.Content = obj1.Noidung;
                // Every tag is inserted at index 1, so later tags push earlier ones down. The
                // final order after the first header control is google-site-verification,
                // description, keywords.
                this.Page.Header.Controls.AddAt(1, meta1);
            }

            obj = topic.Getthamso_bytenthamso("Mô tả website");
            if (obj.Noidung != "")
            {
                HtmlMeta meta2 = new HtmlMeta();
                meta2.Name = "description";
                meta2.Content = obj.Noidung;
                this.Page.Header.Controls.AddAt(1, meta2);
            }

            obj2 = topic.Getthamso_bytenthamso("Key google");
            if (obj2.Noidung != "")
            {
                HtmlMeta meta3 = new HtmlMeta();
                meta3.Name = "google-site-verification";
                meta3.Content = obj2.Noidung;
                this.Page.Header.Controls.AddAt(1, meta3);
            }


        }
    }
}
