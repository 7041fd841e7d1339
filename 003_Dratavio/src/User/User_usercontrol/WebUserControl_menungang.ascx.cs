/*
 * Builds a multi-level horizontal menu below the category held in rd. Every request first reads a
 * level limit into sl from a parameter looked up by name. On the first load the heading shows the
 * category name, and the top repeater binds that category's children when sl is at least 2. Three
 * ItemDataBound handlers fill the nested repeaters. Each one reads a parent id from its item's
 * hidden field, binds that parent's children and hides the item's panel when the limit is reached
 * or no children exist. The public helpers return a link, an active CSS class and a link target.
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
using Common;
using System.Resources;
using System.Net.Mail;
namespace Dratavio.User.User_usercontrol
{
    public class WebUserControl_menungang : System.Web.UI.UserControl
    {
        protected Literal ltrdanhmuc;
        protected Panel pnlmenu;
        protected Repeater rptdanhmuccha;
        private Render_dm_ldm_dmvt_kht_vt _rd;
        private string _tshtht;
        private string _language;
        /// <summary>
        /// Level limit from the parameter. At its default of 0, Getmenucha hides the whole menu.
        /// </summary>
        int sl = 0;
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
            // Runs before the postback check so that sl is set before Getmenucha and the item
            // handlers compare against it.
            Getthamso();
            if (!IsPostBack)
            {
                Getdanhmuc();
                Getmenucha();
            }
        }
        private void Getthamso()
        {
            Thamso ts = new Thamso();
            Thamsotopic ts_tp = new Thamsotopic();
            ts = ts_tp.Getthamso_bytenthamso("Số cấp menu ngang");
            sl = Convert.ToInt16(ts.Noidung);
        }
        private void Getdanhmuc()
        {
            ltrdanhmuc.Text = rd.Dm_tendanhmuc;
        }
        private void Getmenucha()
        {
            // With sl = 1 the menu is hidden. With sl = 2 only the top level binds, because the
            // first nested handler needs at least 3.
            if (sl < 2)
            {
                pnlmenu.Visible = false;
                return;
            }
            List<Danhmuc> lstdm = new List<Danhmuc>();
            Danhmuctopic dm_tp = new Danhmuctopic();
            // rd.Dm_madanhmuc acts as the parent id, so the top level lists the direct children of
            // the host's current category.
            lstdm = dm_tp.GetDanhmuc_byparentid(rd.Dm_madanhmuc);
            if (lstdm.Count == 0)
            {
                pnlmenu.Visible = false;
                return;
            }
            rptdanhmuccha.DataSource = lstdm;
            rptdanhmuccha.DataBind();
        }
        /// <summary>
        /// Fires for each item of the first nested repeater and needs pnlmenu, rptdanhmuccon and
        /// hdfdanhmuccha in the item template. The local pnlmenu is the item's own panel, not the
        /// control's field.
        /// </summary>
        protected void rptdanhmuccha1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Panel pnlmenu = (Panel)e.Item.FindControl("pnlmenu");
            // Each deeper handler raises the threshold by one. With sl = 4 this handler and
            // rptdanhmuccha2_ItemDataBound bind children, while rptdanhmuccha3_ItemDataBound hides
            // its panels.
            if (sl < 3)
            {
                pnlmenu.Visible = false;
            }
            else
            {
                Repeater rptdanhmuccon = (Repeater)e.Item.FindControl("rptdanhmuccon");
                HiddenField hdfdanhmuccha = (HiddenField)e.Item.FindControl("hdfdanhmuccha");
                List<Danhmuc> lstdm = new List<Danhmuc>();
                Danhmuctopic dm_tp = new Danhmuctopic();
                // Convert.ToInt16 limits category ids to 32767 and throws on a non-numeric hidden
                // value.
                lstdm = dm_tp.GetDanhmuc_byparentid(Convert.ToInt16(hdfdanhmuccha.Value));
                if (lstdm.Count == 0)
                {
                    pnlmenu.Visible = false;
                }
                else
                {
                    rptdanhmuccon.DataSource = lstdm;
                    rptdanhmuccon.DataBind();
                }
            }
        }
        protected void rptdanhmuccha2_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Panel pnlmenu = (Panel)e.Item.FindControl("pnlmenu");
            // Same steps as rptdanhmuccha1_ItemDataBound, one level deeper, so it needs sl of at
            // least 4.
            if (sl < 4)
            {
                pnlmenu.Visible = false;
            }
            else
            {
                Repeater rptdanhmuccon = (Repeater)e.Item.FindControl("rptdanhmuccon");
                HiddenField hdfdanhmuccha = (HiddenField)e.Item.FindControl("hdfdanhmuccha");
                List<Danhmuc> lstdm = new List<Danhmuc>();
                Danhmuctopic dm_tp = new Danhmuctopic();
                lstdm = dm_tp.GetDanhmuc_byparentid(Convert.ToInt16(hdfdanhmuccha.Value));
                if (lstdm.Count == 0)
                {
                    pnlmenu.Visible = false;
                }
                else
                {
                    rptdanhmuccon.DataSource = lstdm;
                    rptdanhmuccon.DataBind();
                }
            }
        }
        protected void rptdanhmuccha3_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Panel pnlmenu = (Panel)e.Item.FindControl("pnlmenu");
            // Deepest level: children are bound only when sl is 5 or more.
            if (sl < 5)
            {
                pnlmenu.Visible = false;
            }
            else
            {
                Repeater rptdanhmuccon = (Repeater)e.Item.FindControl("rptdanhmuccon");
                HiddenField hdfdanhmuccha = (HiddenField)e.Item.FindControl("hdfdanhmuccha");
                List<Danhmuc> lstdm = new List<Danhmuc>();
                Danhmuctopic dm_tp = new Danhmuctopic();
                lstdm = dm_tp.GetDanhmuc_byparentid(Convert.ToInt16(hdfdanhmuccha.Value));
                if (lstdm.Count == 0)
                {
                    pnlmenu.Visible = false;
                }
                else
                {
                    rptdanhmuccon.DataSource = lstdm;
                    rptdanhmuccon.DataBind();
                }
            }
        }
        /// <summary>
        /// The returned link comes from Quanlyduonglink, using the category's url, id and kyhieu
        /// together with the tshtht and language properties set by the host.
        /// </summary>
        public string Getlink(string url, int madanhmuc, string kyhieu)
        {
            Thamso ts = new Thamso();
            Thamsotopic ts_tp = new Thamsotopic();
            ts = new Thamso();
            ts = ts_tp.Getthamso_bytenthamso("Hình thức hiển thị");
            Quanlyduonglink ql_tp = new Quanlyduonglink();
            return ql_tp.Getduonglink(url, madanhmuc.ToString(), kyhieu, tshtht, language);
        }
        /// <summary>
        /// The id is compared as text, so a query value of "05" does not match category 5. With no
        /// Madanhmuc in the query the result is always empty.
        /// </summary>
        public string Getactivemenu()
        {
            if (Request.QueryString["Madanhmuc"] != null)
            {
                if (rd.Dm_madanhmuc.ToString() == Request.QueryString["Madanhmuc"])
                {
                    return "activemenu";
                }
            }
            return "";
        }
        public string targetstring(string url)
        {
            if (url.Replace("http", "") == url && url.Replace("www", "") == url)
            {
                return "_self";
            }
            return "_blank";
        }
    }
}
