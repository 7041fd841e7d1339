/*
 * Shows a category's news in a repeater and, when the category sets a per-page limit, builds a
 * numbered pager of link buttons under it. Page_Load always loads the display parameter and
 * resolves the category first, but binds news only on the first request. The current page and the
 * news filter live in ViewState, so a pager click in lb_Click stores the chosen page, rebinds that
 * page and rebuilds the pager.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataAccessLayer;
using BussinessLogicLayer;
using Common;
using System.Web.UI.HtmlControls;
namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_ten_anhtintuc : System.Web.UI.UserControl
    {
        /// <summary>
        /// Loaded by Getthamso on every request; its Noidung goes into every link Geturl builds.
        /// </summary>
        public Thamso ts;
        private Render_dm_ldm_dmvt_kht_vt _rd;
        /// <summary>
        /// Category settings assigned from outside: Dm_madanhmuc, Ldm_maloaidanhmuc and
        /// Dmvt_sobanghi decide which news load and whether paging is used, and Getdanhmuc can
        /// overwrite Dm_madanhmuc.
        /// </summary>
        public Render_dm_ldm_dmvt_kht_vt rd
        {
            get { return _rd; }
            set { _rd = value; }
        }
        private string _language;
        public string language
        {
            get { return _language; }
            set { _language = value; }
        }
        private System.Globalization.CultureInfo _ci;
        public System.Globalization.CultureInfo ci
        {
            get { return _ci; }
            set { _ci = value; }
        }
        private System.Resources.ResourceManager _rm;
        public System.Resources.ResourceManager rm
        {
            get { return _rm; }
            set { _rm = value; }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // These two run on postbacks too, so ts is set for Geturl and rd.Dm_madanhmuc is
            // resolved before any news query or pager build below.
            Getthamso();
            Getdanhmuc();
            if (!IsPostBack)
            {
                ViewState["Dieukien"] = 9; //lay tin co hinh
                ViewState["Trangso"] = 1; //trang so 1
                if (rd.Dmvt_sobanghi != 0)//gioi han so item
                {
                    try
                    {
                        Gettintuc((int)rd.Dm_madanhmuc, Convert.ToInt16(ViewState["Trangso"]), rd.Dmvt_sobanghi);
                    }
                    catch { }
                }
                else
                {
                    // With a limit of 0, every news item of the category is bound at once, without
                    // the ViewState filter and without a pager.
                    Gettintuc0();
                }
            }
            // Also runs on postbacks: pager buttons are added in code, so they must be rebuilt
            // each request, with the same IDs, before their Click events can reach lb_Click.
            if (rd.Dmvt_sobanghi != 0)//gioi han so item
            {
                try
                {
                    CreateLinkButton();
                }
                catch { }
            }
        }
        private void Getdanhmuc()
        {
            // For category type 5 the category comes from the URL: the Tendanhmuc query value, or
            // "0" if absent, is looked up as a Kyhieu, and its id replaces rd.Dm_madanhmuc for the
            // rest of the request; the page title and a Description meta tag inserted at header
            // index 1 come from the same record.
            if (rd.Ldm_maloaidanhmuc == 5)
            {
                Stringtopic sttopic = new Stringtopic();
                String danhmuc = "0";
                if (Request.QueryString["Tendanhmuc"] != null) danhmuc = Request.QueryString["Tendanhmuc"].ToString();
                Danhmuc d = new Danhmuc();
                Danhmuctopic dmtopic = new Danhmuctopic();
                d.Kyhieu = danhmuc;
                d = dmtopic.Select_Kyhieu(d);
                rd.Dm_madanhmuc = Convert.ToInt16(d.Madanhmuc);
                ltrdanhmuc.Text = d.Tendanhmuc;
                this.Page.Title = d.Tendanhmuc;
                HtmlMeta meta = new HtmlMeta();
                meta.Name = "Description";
                meta.Content = sttopic.Cutstringmeta(Server.HtmlDecode(d.Mota), 150);
                this.Page.Header.Controls.AddAt(1, meta);
            }
            else
            {
                ltrdanhmuc.Text = rd.Dm_tendanhmuc;
            }
        }
        private void Gettintuc(int danhmuc, int trangso, int dolontrang)
        {
            List<Tintuc> listtintuc = new List<Tintuc>();
            Tintuctopic ttopic = new Tintuctopic();
            Tintuc t = new Tintuc();
            // Page size is passed before page number, the reverse of this method's own parameter
            // order, with the ViewState filter last.
            listtintuc = ttopic.Gettintu_phantrang_bydanhmuc(danhmuc, dolontrang, trangso,Convert.ToInt16(ViewState["Dieukien"]));
            rpttintuc.DataSource = listtintuc;
            rpttintuc.DataBind();
            ViewState["ListCount"] = listtintuc.Count;
        }
        private void Gettintuc0()
        {
            List<Tintuc> listtintuc = new List<Tintuc>();
            Tintuctopic ttopic = new Tintuctopic();
            Tintuc t = new Tintuc();
            listtintuc = ttopic.Gettintuc_bydanhmuc(rd.Dm_madanhmuc);
            rpttintuc.DataSource = listtintuc;
            rpttintuc.DataBind();
        }
        /// <summary>
        /// Shows up to three page numbers around the current one, plus jumps to the first and last
        /// page when those are out of view. With 10 pages and page 5 current, k = 4 and j = 6,
        /// giving « 1 ... 4 [5] 6 ... 10 »; on page 1 it shows 1..3 with « hidden, and on page 10 k
        /// is pulled back to 8 so 8..10 show with » hidden. With one page or none, the panel is
        /// only cleared.
        /// </summary>
        private void CreateLinkButton()
        {
            pnlphantrang.Visible = true;
            Tintuctopic tintuctopic = new Tintuctopic();
            int n = tintuctopic.Getpagesum(rd.Dm_madanhmuc, rd.Dmvt_sobanghi);
            // Cleared first so that a rebuild in lb_Click, after Page_Load has already built the
            // pager, leaves no duplicate buttons or IDs.
            this.pnlphantrang.Controls.Clear();
            if (n > 1)
            {
                int k = 1;
                int j = n;
                int temp = Convert.ToInt16(ViewState["Trangso"]);
                if (temp > 1)
                    k = temp - 1;
                if (n > 2)
                {
                    if (temp < n)
                        j = k + 2;
                    else
                        k = j - 2;
                }
                if (k > 1)
                {
                    LinkButton buttonstart = new LinkButton();
                    buttonstart.CommandName = "1";
                    buttonstart.Click += new EventHandler(lb_Click);
                    buttonstart.Text = "<div class='no'>&#171;</div>";
                    LinkButton buttonstart1 = new LinkButton();
                    buttonstart1.ID = "linkstart";
                    buttonstart1.CommandName = "1";
                    buttonstart1.Click += new EventHandler(lb_Click);
                    buttonstart1.Text = "<div class='no'>1</div>";
                    this.pnlphantrang.Controls.Add(buttonstart);
                    this.pnlphantrang.Controls.Add(buttonstart1);
                    Label labelstart = new Label();
                    labelstart.Text = "<div>...</div>";
                    this.pnlphantrang.Controls.Add(labelstart);
                }
                else
                {
                    LinkButton buttonstart = new LinkButton();
                    buttonstart.CssClass = "hidden";
                    buttonstart.CommandName = "1";
                    buttonstart.Click += new EventHandler(lb_Click);
                    buttonstart.Text = "<div class='no'>&#171;</div>";
                    this.pnlphantrang.Controls.Add(buttonstart);
                }
                for (int i = k; i <= j; i++)
                {
                    LinkButton button = new LinkButton();
                    button.ID = "link" + i.ToString();
                    button.CommandName = Convert.ToString(i);
                    button.Click += new EventHandler(lb_Click);
                    // The current page is shown in bold instead of with class 'no'.
                    if (i == temp)
                        button.Text = "<div><b>" + Convert.ToString(i) + "</b></div>";
                    else
                        button.Text = "<div class='no'>" + Convert.ToString(i) + "</div>";
                    this.pnlphantrang.Controls.Add(button);
                }
                if (j < n)
                {
                    Label labelend = new Label();
                    labelend.Text = "<div>...</div>";
                    this.pnlphantrang.Controls.Add(labelend);
                    LinkButton buttonend = new LinkButton();
                    buttonend.ID = "linkend";
                    buttonend.CommandName = n.ToString();
                    buttonend.Click += new EventHandler(lb_Click);
                    buttonend.Text = "<div class='no'>" + n.ToString() + "</div>";
                    this.pnlphantrang.Controls.Add(buttonend);
                    LinkButton buttonend1 = new LinkButton();
                    buttonend1.CommandName = n.ToString();
                    buttonend1.Click += new EventHandler(lb_Click);
                    buttonend1.Text = "<div class='no'>&#187;</div>";
                    this.pnlphantrang.Controls.Add(buttonend1);
                    
                }
                else
                {
                    LinkButton buttonend1 = new LinkButton();
                    buttonend1.CssClass = "hidden";
                    buttonend1.CommandName = n.ToString();
                    buttonend1.Click += new EventHandler(lb_Click);
                    buttonend1.Text = "<div class='no'>&#187;</div>";
                    this.pnlphantrang.Controls.Add(buttonend1);
                }
            }
        }
        private void lb_Click(object sender, EventArgs e)
        {
            // CommandName holds the target page number as text; it is kept as a string in
            // ViewState and converted wherever the page is read.
            string tmp = (sender as LinkButton).CommandName;
            ViewState["Trangso"] = tmp;
            Gettintuc((int)rd.Dm_madanhmuc,Convert.ToInt16(ViewState["Trangso"]),rd.Dmvt_sobanghi);
            // Rebuilt because the pager from Page_Load was made with the old page, so its number
            // window must shift to the new one.
            if (rd.Dmvt_sobanghi != 0)//gioi han so item
            {
                try
                {
                    CreateLinkButton();
                }
                catch { }
            }
        }
        private void Getthamso()
        {
            Thamsotopic tstopic = new Thamsotopic();
            ts = new Thamso();
            ts = tstopic.Getthamso_bytenthamso("Hình thức hiển thị");
        }
        /// <summary>
        /// Builds a news detail link from a fixed template name, the current category id, the news
        /// id, kyhieu, ts.Noidung and language; ts is set only after Page_Load has run Getthamso.
        /// </summary>
        public string Geturl(string matintuc, string kyhieu)
        {
            Quanlyduonglink qltopic = new Quanlyduonglink();
            return qltopic.Getduonglinktrangcon("Tin tức chi tiết <*>", rd.Dm_madanhmuc.ToString(), matintuc, kyhieu, ts.Noidung,language);
        }
    }
}
