/*
 * Renders a heading for the entry passed in rd and a repeater of its children, with nested
 * repeaters under each row. Page_Load reads the "Số cấp menu ngang" parameter into sl on every
 * request. On first load only, it writes the heading, writes a product count when rd.vt_thutu is
 * 3, and binds rptdanhmuccha to the children of rd.Dm_madanhmuc. The three ItemDataBound handlers
 * each look up the children of the row's hdfdanhmuccha value, then bind the row's rptdanhmuccon or
 * hide its pnlmenu. The second and third handlers also hide the panel outright when sl is below 4
 * or 5. Getlink, Getactivemenu and targetstring are public helpers that return a URL, a CSS class
 * name and a link target.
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
    public partial class WebUserControl_danhmuc_ten_mota_ogiua : System.Web.UI.UserControl
    {
        /// <summary>
        /// Must be assigned by the hosting page before Page_Load, since Getdanhmuc, Getmenucha and
        /// the handlers read its members without a null check.
        /// </summary>
        public Render_dm_ldm_dmvt_kht_vt rd { get; set; }
        /// <summary>
        /// Passed straight through to Quanlyduonglink.Getduonglink as one of its link-building
        /// inputs.
        /// </summary>
        public string tshtht { get; set; }
        public string language { get; set; }
        /// <summary>
        /// Only the value "1" lets the heading become an h1; any other value, including null,
        /// always gives an h3.
        /// </summary>
        public string vitri { get; set; }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs before the IsPostBack test, so sl is set on every request before any
            // ItemDataBound handler compares it.
            Getthamso();
            if (!IsPostBack)
            {
                Getdanhmuc();
                Getmenucha();
            }
        }
        private void Getthamso()
        {
            Thamso ths = new Thamso();
            BussinessLogicLayer.Thamsotopic tst = new BussinessLogicLayer.Thamsotopic();
            ths = tst.Getthamso_bytenthamso("Số cấp menu ngang");
            // Convert.ToInt16 throws on non-numeric text and on values above 32767; a null Noidung
            // gives 0, which makes the second and third levels hide their panels.
            sl = Convert.ToInt16(ths.Noidung);
        }
        private void Getdanhmuc()
        {

            // For example, vitri "1" with Ldm_maloaidanhmuc 1 gives an h1; vitri "1" with type 2,
            // or vitri "2" with any type, gives an h3.
            if(vitri !="1")
            ltrdanhmuc.Text ="<h3>"+ rd.Dm_tendanhmuc +"</h3>";
            else
            {
                if (rd.Ldm_maloaidanhmuc == 1)
                    ltrdanhmuc.Text = "<h1>" + rd.Dm_tendanhmuc + "</h1>";
                else
                    ltrdanhmuc.Text = "<h3>" +rd.Dm_tendanhmuc + "</h3>";
            }
            
            // lblproductquan is written only for vt_thutu 3; otherwise it keeps whatever the
            // markup gives it.
            if (rd.vt_thutu ==3)
            {
                DataAccessLayer.Sanpham sp = new DataAccessLayer.Sanpham();
                BussinessLogicLayer.Sanphamtopic spt = new BussinessLogicLayer.Sanphamtopic();
                // The Sanpham object only carries the filter: Danhmuc is the one field set before
                // the count is requested.
                sp.Danhmuc = rd.Dm_madanhmuc.ToString();
                lblproductquan.Text = "(" + spt.Getsoluongsanpham_danhmuc(sp).ToString()+ ")";
               
            }
        }
        private void Getmenucha()
        {
            List<Danhmuc> lstdanhmuccha = new List<Danhmuc>();
            BussinessLogicLayer.Danhmuctopic dmt = new BussinessLogicLayer.Danhmuctopic();

            // Binding raises ItemDataBound once per returned row, and that is where the nested
            // levels are filled.
            lstdanhmuccha = dmt.GetDanhmuc_byparentid(rd.Dm_madanhmuc);
            rptdanhmuccha.DataSource = lstdanhmuccha;
            rptdanhmuccha.DataBind();
        }

        /// <summary>
        /// At this level the handler does not check sl, so a row's panel is shown whenever the row
        /// has children.
        /// </summary>
        protected void rptdanhmuccha1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Panel pnlmenu = (Panel)e.Item.FindControl("pnlmenu");
            Repeater rptdanhmuccon = (Repeater)e.Item.FindControl("rptdanhmuccon");
            HiddenField hdfdanhmuccha = (HiddenField)e.Item.FindControl("hdfdanhmuccha");
            List<Danhmuc> lstdanhmuccon = new List<Danhmuc>();
            BussinessLogicLayer.Danhmuctopic dmt = new BussinessLogicLayer.Danhmuctopic();

            // The hidden field holds the row's id as text. Convert.ToInt16 throws on empty or
            // non-numeric values and on ids above 32767.
            lstdanhmuccon = dmt.GetDanhmuc_byparentid(Convert.ToInt16(hdfdanhmuccha.Value));

            Label lblproduct = (Label)e.Item.FindControl("lblproduct");
            // This repeats the vt_thutu 3 rule from Getdanhmuc for each row, counting products for
            // that row's own id.
            if (rd.vt_thutu == 3)
            {
                DataAccessLayer.Sanpham sp = new DataAccessLayer.Sanpham();
                BussinessLogicLayer.Sanphamtopic spt = new BussinessLogicLayer.Sanphamtopic();
                sp.Danhmuc = hdfdanhmuccha.Value;
                lblproduct.Text = "(" + spt.Getsoluongsanpham_danhmuc(sp).ToString() + ")";
            }
             // Any exception while binding the child list is swallowed, leaving pnlmenu visible
             // with nothing bound inside it.
             try
             {
            if ((lstdanhmuccon.Count == 0))
            {
                pnlmenu.Visible = false;
            }
            else
            {
                rptdanhmuccon.DataSource = lstdanhmuccon;
                rptdanhmuccon.DataBind();
            }
             }
             catch
             {
             }
        }
        protected void rptdanhmuccha2_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {


            Panel pnlmenu = (Panel)e.Item.FindControl("pnlmenu");
            // For example, with sl = 3 the panel is hidden for every row this handler serves,
            // without a database call. With sl = 4 or more, the row's children decide.
            if (sl < 4)
            {
                pnlmenu.Visible = false;
            }
            else
            {
                Repeater rptdanhmuccon = (Repeater)e.Item.FindControl("rptdanhmuccon");
                HiddenField hdfdanhmuccha = (HiddenField)e.Item.FindControl("hdfdanhmuccha");
                List<Danhmuc> lstdanhmuccon = new List<Danhmuc>();
                BussinessLogicLayer.Danhmuctopic dmt = new BussinessLogicLayer.Danhmuctopic();

                lstdanhmuccon = dmt.GetDanhmuc_byparentid(Convert.ToInt16(hdfdanhmuccha.Value));
                if ((lstdanhmuccon.Count == 0))
                {
                    pnlmenu.Visible = false;
                }
                else
                {
                    rptdanhmuccon.DataSource = lstdanhmuccon;
                    rptdanhmuccon.DataBind();
                }
            }
        }
        protected void rptdanhmuccha3_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Panel pnlmenu = (Panel)e.Item.FindControl("pnlmenu");
            // One level deeper than the previous handler. For example, sl = 4 shows the level
            // above but hides this one, and sl = 5 lets the row's children decide.
            if (sl < 5)
            {
                pnlmenu.Visible = false;
            }
            else
            {
                Repeater rptdanhmuccon = (Repeater)e.Item.FindControl("rptdanhmuccon");
                HiddenField hdfdanhmuccha = (HiddenField)e.Item.FindControl("hdfdanhmuccha");
                List<Danhmuc> lstdanhmuccon = new List<Danhmuc>();
                BussinessLogicLayer.Danhmuctopic dmt = new BussinessLogicLayer.Danhmuctopic();

                lstdanhmuccon = dmt.GetDanhmuc_byparentid(Convert.ToInt16(hdfdanhmuccha.Value));
                if ((lstdanhmuccon.Count == 0))
                {
                    pnlmenu.Visible = false;
                }
                else
                {
                    rptdanhmuccon.DataSource = lstdanhmuccon;
                    rptdanhmuccon.DataBind();
                }
            }
        }
        /// <summary>
        /// The URL is built by Quanlyduonglink from the stored url, the id as a string and kyhieu,
        /// together with the tshtht and language properties.
        /// </summary>
        public string Getlink(string url, int madanhmuc, string kyhieu)
        {
            Thamso ths = new Thamso();
            BussinessLogicLayer.Thamsotopic tst = new BussinessLogicLayer.Thamsotopic();
            ths = new Thamso();

            ths = tst.Getthamso_bytenthamso("Hình thức hiển thị");
            BussinessLogicLayer.Quanlyduonglink ql = new BussinessLogicLayer.Quanlyduonglink();

            return ql.Getduonglink(url, madanhmuc.ToString(), kyhieu, tshtht, language);
        }
        /// <summary>
        /// Returns "activemenu" only when the Madanhmuc query value equals rd.Dm_madanhmuc as text.
        /// A missing key gives "", and because the test compares text, "05" does not match 5.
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
        /// <summary>
        /// Stays 0 until Getthamso assigns it in Page_Load.
        /// </summary>
        private int sl = 0;
        public string targetstring(string url)
        {
            if ((url.Replace("http", "") != url) || (url.Replace("www", "") != url))
            {
                return "_blank";
            }
            else return "_self";
        }
    }
}
