/*
 * Renders in one of two modes chosen by rd.vt_thutu on every request, with no IsPostBack check.
 * For any value other than 4, it shows pnlbentrai with rd's name and lists the children of either
 * the Danhmucsanpham query id or rd.Dm_madanhmuc, in rptdanhmuccha or Repeater1 depending on
 * tshtht. For 4, it shows pnlmenudoc with a single link to rd's entry, plus a submenu of its
 * children when any exist. rptdanhmuccha_ItemDataBound adds one nested level of children under
 * each row.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BussinessLogicLayer;
using DataAccessLayer;
using System.Collections.Generic;
namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_menudoc : System.Web.UI.UserControl
    {
          public Render_dm_ldm_dmvt_kht_vt rd { get; set; }
          /// <summary>
          /// Filled by Getthamso with the "Số cấp menu dọc" parameter.
          /// </summary>
          public Thamso ts;
          /// <summary>
          /// Holds the entry loaded for the vt_thutu 4 mode; it stays null in the other mode.
          /// </summary>
          public Danhmuc dmmn;
        public string tshtht { get; set; }
        public string language { get; set; }
   

        protected void Page_Load(object sender, EventArgs e)
        {
            // With no IsPostBack guard, the lists are rebound and the panels set on postbacks as
            // well.
            if(rd.vt_thutu !=4)
            {
            pnlbentrai.Visible = true;
            Getdanhmuc();
            Getdanhmuccha();
            }
            else
            {
                pnlmenudoc.Visible = true;
                 Danhmuctopic dmt = new BussinessLogicLayer.Danhmuctopic();
                 dmmn = new Danhmuc();
                 dmmn = dmt.Getdanhmuc_bymadanhmuc(rd.Dm_madanhmuc);
                List<Danhmuc> lstdanhmuccha = new List<Danhmuc>();
            
                // Convert.ToInt16 throws if Madanhmuc is outside Int16 range or not a number.
                lstdanhmuccha = dmt.GetDanhmuc_byparentid(Convert.ToInt16(dmmn.Madanhmuc));
                if (lstdanhmuccha.Count != 0)
                {
                    pnlsubmenudoc.Visible = true;
                    rptdanhmuccon.DataSource = lstdanhmuccha;
                    rptdanhmuccon.DataBind();
                    // The "submenuheader" class is added only when the entry has children,
                    // matching the now-visible pnlsubmenudoc.
                    hplurlmenudoc.CssClass = "menuitem submenuheader";
                }
                else
                {
                    hplurlmenudoc.CssClass = "menuitem";
                }
                // dmmn.URL.ToString() throws if the loaded entry has a null URL.
                hplurlmenudoc.NavigateUrl = Getlink(dmmn.URL.ToString(),Convert.ToInt16(dmmn.Madanhmuc), dmmn.Kyhieu);
            }
        }
        private void Getdanhmuc()
        {
        
            ltrdanhmuc.Text = rd.Dm_tendanhmuc;

        }
        private void Getdanhmuccha()
        {
            string madanhmuc = "0";
            // A query value other than "0" replaces rd's id as the parent. A missing key or "0"
            // falls back to rd.Dm_madanhmuc.
            if (Request.QueryString["Danhmucsanpham"] != null)
                madanhmuc = Request.QueryString["Danhmucsanpham"];
            List<Danhmuc> lstdanhmuccha = new List<Danhmuc>();
            BussinessLogicLayer.Danhmuctopic dmt = new BussinessLogicLayer.Danhmuctopic();
            if (madanhmuc != "0")
            {
                lstdanhmuccha = dmt.GetDanhmuc_byparentid(Convert.ToInt16(madanhmuc));
            }
            else
            {
                lstdanhmuccha = dmt.GetDanhmuc_byparentid(rd.Dm_madanhmuc);
            }

            // The value "1" binds Repeater1. Any other value, including null, binds rptdanhmuccha.
            if (tshtht != "1")
            {
                rptdanhmuccha.DataSource = lstdanhmuccha;
                rptdanhmuccha.DataBind();
            }
            else
            {
                Repeater1.DataSource = lstdanhmuccha;
                Repeater1.DataBind();
            }
        }
        private void Getthamso()
        {
            BussinessLogicLayer.Thamsotopic tst = new BussinessLogicLayer.Thamsotopic();
            ts = new Thamso();
            ts = tst.Getthamso_bytenthamso("Số cấp menu dọc");
        }

        /// <summary>
        /// Each row looks up the children of its hidden-field id. Only a non-empty list binds
        /// rptdanhmuccon, adds the "submenuheader" class to the link and shows pnlsubmenu.
        /// Otherwise that panel keeps its markup visibility.
        /// </summary>
        protected void rptdanhmuccha_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Repeater rptdanhmuccon = (Repeater)e.Item.FindControl("rptdanhmuccon");
            HiddenField hdfdanhmuccha = (HiddenField)e.Item.FindControl("hdfdanhmuccha");
           HyperLink hpl = (HyperLink)e.Item.FindControl("hplurl");
        List<Danhmuc> lstdanhmuccon = new List<Danhmuc>();
        BussinessLogicLayer.Danhmuctopic dmt = new BussinessLogicLayer.Danhmuctopic();

        lstdanhmuccon = dmt.GetDanhmuc_byparentid(Convert.ToInt16(hdfdanhmuccha.Value));
        if (lstdanhmuccon.Count > 0)
        {
            rptdanhmuccon.DataSource = lstdanhmuccon;
            rptdanhmuccon.DataBind();
            hpl.CssClass = "menuitem submenuheader";
            Panel pnlmenu = (Panel)e.Item.FindControl("pnlsubmenu");
            pnlmenu.Visible = true;

      
        }
         
        }
        public string Getlink(string url, int madanhmuc, string kyhieu)
        {
          


            BussinessLogicLayer.Quanlyduonglink ql = new BussinessLogicLayer.Quanlyduonglink();

            // Builds the link with the same Quanlyduonglink call and inputs as the heading
            // control's Getlink.
            return ql.Getduonglink(url, madanhmuc.ToString(), kyhieu, tshtht, language);
           
        }
        public string targetstring(string url)
        {
            // The same substring rule as elsewhere: "http" or "www" anywhere in the text,
            // case-sensitive, gives "_blank", and anything else gives "_self".
            if ((url.Replace("http", "") != url) || (url.Replace("www", "") != url))
            {
                return "_blank";
            }
            else return "_self";
        }
      
    }
}
