/*
 * Shows a side menu and a breadcrumb for the current category on the first load. Getmenu takes the
 * category from the Madanhmuc query value. Without one, it looks up the product named by Masanpham
 * and picks the first category in its comma-separated list whose Hinhthuc is "1". A top-level
 * category lists its own children and gets a single breadcrumb link. Any other category lists its
 * siblings under the parent and gets a parent » child breadcrumb. Getactive marks the entry that
 * matches the query, and Geturldanhmuc builds every link from the tshtht and language properties.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BussinessLogicLayer;
using DataAccessLayer;
using System.Collections.Generic;

namespace Dratavio.User.User_usercontrol
{
    public class WebUserControl_menuphu : System.Web.UI.UserControl
    {
        protected Literal ltrsitemap;
        protected Literal ltrdanhmuc;
        protected Repeater rptmenucon;
        private Render_dm_ldm_dmvt_kht_vt _rd;
        private string _tshtht;
        private string _language;

        public Render_dm_ldm_dmvt_kht_vt rd
        {
            get { return _rd; }
            set { _rd = value; }
        }

        public string tshtht
        {
            get { return _tshtht; }
            set { _tshtht = value; }
        }

        public string language
        {
            get { return _language; }
            set { _language = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Getmenu();
            }
        }

        private void Getmenu()
        {
            // "0" means the query named no category, which switches Getmenu to the product lookup.
            string madanhmuc = "0";
            if (Request.QueryString["Madanhmuc"] != null)
            {
                madanhmuc = Request.QueryString["Madanhmuc"];
            }
            Danhmuc dm = new Danhmuc();
            Danhmuctopic dm_tp = new Danhmuctopic();
            List<Danhmuc> lstdm = new List<Danhmuc>();
            bool timthay = false;
            if (madanhmuc == "0")
            {
                string masanpham = "0";
                if (Request.QueryString["Masanpham"] != null)
                {
                    masanpham = Request.QueryString["Masanpham"].ToString();
                }
                Sanpham sp = new Sanpham();
                Sanphamtopic sp_tp = new Sanphamtopic();
                sp = sp_tp.Getsanpham_bymasanpham(Convert.ToInt32(masanpham));
                // A list such as "3,7" yields "3" and "7", and the categories are looked up in
                // that order.
                string[] array = sp.Danhmuc.Split(',');
                foreach (string item in array)
                {
                    // A failed conversion or lookup skips that entry without stopping the scan for
                    // a Hinhthuc "1" category.
                    try
                    {
                        dm = dm_tp.Getdanhmuc_bymadanhmuc(Convert.ToInt16(item));
                        if (dm.Hinhthuc == "1")
                        {
                            timthay = true;
                            break;
                        }
                    }
                    catch { }
                }
            }
            // Reached when the query gave an id or no product category matched. On the product
            // path madanhmuc is still "0" here.
            if (!timthay)
            {
                dm = dm_tp.Getdanhmuc_bymadanhmuc(Convert.ToInt16(madanhmuc));
            }
            // A ParentID of "0" marks a top-level category.
            if (dm.ParentID == "0")
            {

                ltrdanhmuc.Text = dm.Tendanhmuc;
                lstdm = dm_tp.GetDanhmuc_byparentid(Convert.ToInt16(dm.Madanhmuc));
                rptmenucon.DataSource = lstdm;
                rptmenucon.DataBind();
                // The link is appended to the literal's existing text, so any markup text stays in
                // front of it.
                ltrsitemap.Text = ltrsitemap.Text + "<a href='" + Geturldanhmuc(dm.URL, Convert.ToInt16(dm.Madanhmuc), dm.Kyhieu) + "'>" + dm.Tendanhmuc + "</a>";
            }
            else
            {
                // For a child category the menu lists its siblings, which are the parent's
                // children, and the heading shows the parent's name.
                Danhmuc dmcha = new Danhmuc();
                dmcha = dm_tp.Getdanhmuc_bymadanhmuc(Convert.ToInt16(dm.ParentID));
                ltrdanhmuc.Text = dmcha.Tendanhmuc;
                lstdm = dm_tp.GetDanhmuc_byparentid(Convert.ToInt16(dm.ParentID));
                rptmenucon.DataSource = lstdm;
                rptmenucon.DataBind();
                ltrsitemap.Text = ltrsitemap.Text + "<a href='" + Geturldanhmuc(dmcha.URL, Convert.ToInt16(dmcha.Madanhmuc), dmcha.Kyhieu) + "'>" + dmcha.Tendanhmuc + "</a> &#187; ";
                ltrsitemap.Text = ltrsitemap.Text + "<a href='" + Geturldanhmuc(dm.URL, Convert.ToInt16(dm.Madanhmuc), dm.Kyhieu) + "'>" + dm.Tendanhmuc + "</a>";
            }

        }

        /// <summary>
        /// The result starts with a space so it can be appended to an existing class attribute. It
        /// matches only when madm equals the raw query text.
        /// </summary>
        protected string Getactive(string madm)
        {
            string madanhmuc = "0";
            if (Request.QueryString["Madanhmuc"] != null)
            {
                madanhmuc = Request.QueryString["Madanhmuc"];
            }
            string active = "";
            if (madm == madanhmuc)
                active=" menuactive";
            return active;
        }
        protected string Geturldanhmuc(string url, int madanhmuc, string kyhieu)
        {
            Quanlyduonglink ql_tp = new Quanlyduonglink();
            // tshtht must be set by the host, because calling ToString on a null value throws.
            return ql_tp.Getduonglink(url, madanhmuc.ToString(), kyhieu, tshtht.ToString(), language);
        }
    }
}
