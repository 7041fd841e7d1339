/*
 * Picks the master page from the "Trang chủ" position for every request, ignoring any query
 * values. It resolves the first such position's Sitemaster to a master page record and builds its
 * name plus "_trangcon.master". On the first request only, it adds a keywords meta tag when the
 * stored keyword text is non-empty.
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
    public class WebForm_trangcon : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
                Getseo();
        }
        protected override void OnPreInit(EventArgs e)
        {
            List<Vitri> lv = new List<Vitri>();
            Vitritopic v1 = new Vitritopic();
            lv = v1.GetVitri_bytenvitri("Trang chủ");
            Masterpage mp = new Masterpage();
            Masterpagetopic m = new Masterpagetopic();
            // An empty position list makes lv[0] throw here, before the master file is assigned.
            mp.Mamasterpage = lv[0].Sitemaster;
            mp = m.GetMasterpage_bymamasterpage(mp);
            this.MasterPageFile = "~/User/User_page/" + mp.Tenmasterpage + "_trangcon.master";
            base.OnPreInit(e);
        }
        private void Getseo()
        {
            BasePage b = new BasePage();
            // set lại seo cho trang web
            Thamsotopic th = new Thamsotopic();
            Thamso ts_k = new Thamso();

            ts_k = th.Getthamso_bytenthamso("Keyword website");
            if (ts_k.Noidung != "")
            {
                HtmlMeta meta = new HtmlMeta();
                meta.Name = "keywords";
                meta.Content = ts_k.Noidung;
                // Index 1 places the tag right after the first existing header control, so the
                // header must already contain at least one control.
                this.Page.Header.Controls.AddAt(1, meta);
            }
        }
    }
}
