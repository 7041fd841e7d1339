/*
 * Lists news items whose title matches a tag taken from the "Masanpham" query value, with a
 * featured-tag line and a numbered pager. On first load it sets the heading and featured tags,
 * stores the search condition 13 and page 1 in view state, and binds page 1. When the page size is
 * not zero, the pager's link buttons are rebuilt on every request. lb_Click stores the chosen
 * page, rebinds the list and rebuilds the pager around the new current page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Globalization;
using System.Resources;
using DataAccessLayer;
using BussinessLogicLayer;
namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_tags : System.Web.UI.UserControl
    {
        #region declare
        /// <summary>
        /// Supplies the page size in Dmvt_sobanghi and the category used in detail links.
        /// </summary>
        public Render_dm_ldm_dmvt_kht_vt rd
        {
            get;
            set;
        }
        public string language
        {
            get;
            set;
        }
        public CultureInfo ci
        {
            get;
            set;
        }
        public ResourceManager rm
        {
            get;
            set;
        }
        /// <summary>
        /// Display mode passed to both link builders.
        /// </summary>
        public string tshtht
        {
            get;
            set;
        }
        #endregion

        #region page_load
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Gettag();
                Gettagnoibat();
                // Dieukien is passed as the last argument of the title search. Trangso is the
                // current page, which view state keeps across postbacks.
                this.ViewState["Dieukien"] = 13;
                this.ViewState["Trangso"] = 1;
                // Any error while loading the first page is swallowed, which leaves the list
                // empty.
                try
                {
                    Gettintuc(0, Convert.ToInt16(this.ViewState["Trangso"]), rd.Dmvt_sobanghi);
                }
                catch { }
                this.Page.Title = Request.QueryString["Masanpham"];
            }
            // Link buttons added at run time must exist again before postback events are raised,
            // or lb_Click never runs. For that reason the pager is rebuilt on every request, and
            // not at all when the page size is 0.
            if (rd.Dmvt_sobanghi != 0)
            {
                try
                {
                    CreateLinkButton();
                }
                catch { }
            }
        }
        /// <summary>
        /// The category argument is 0 here, and trangso and dolontrang select the page and its
        /// size. The item count is stored in view state as "ListCount".
        /// </summary>
        private void Gettintuc(int danhmuc, int trangso, int dolontrang)
        {
            if (Request.QueryString["Masanpham"].Trim() != null)
            {
                this.Page.Title = Request.QueryString["Masanpham"];
                List<Tintuc> list = new List<Tintuc>();
                Tintuctopic tintuctopic = new Tintuctopic();
                Tintuc d = new Tintuc();
                list = tintuctopic.Gettintuc_phantrang_search_bytieude(danhmuc, dolontrang, trangso, Request.QueryString["Masanpham"].Trim(), Convert.ToInt16(this.ViewState["Dieukien"]));
                rpttintuc.DataSource = list;
                rpttintuc.DataBind();
                this.ViewState["ListCount"] = list.Count;
            }
        }

        #endregion
        #region tag
        private void Gettag()
        {
            if (Request.QueryString["Masanpham"] != null)
            {
                // The tag comes from the query string, so it is HTML-encoded before going into the
                // heading.
                ltrdanhmuc.Text = "Tag " + HttpUtility.HtmlEncode(Request.QueryString["Masanpham"]);
            }
        }
        #endregion
        #region tạo nút phân trang
        /// <summary>
        /// Shows a window of up to three pages around the current one, with the first and last
        /// pages added outside it. Trace: 10 pages at index 5 gives start 4 and end 6, shown as 1
        /// ... 4 5 6 ... 10. Index 10 gives start 8 and end 10, shown as 1 ... 8 9 10. Index 1
        /// gives 1 2 3 ... 10.
        /// </summary>
        private void CreateLinkButton()
        {
            if (Request.QueryString["Masanpham"] != null)
            {
                pnlphantrang.Visible = true;
                Tintuctopic tintuctopic = new Tintuctopic();
                int TotalPage = tintuctopic.Getpagesum_search(0, rd.Dmvt_sobanghi, Request.QueryString["Masanpham"]);

                // A postback builds the pager in Page_Load and again in lb_Click. Clearing first
                // prevents duplicate IDs such as "link4".
                pnlphantrang.Controls.Clear();
                if (TotalPage > 1)
                {
                    int start = 1;
                    int end = TotalPage;
                    int index = Convert.ToInt16(ViewState["Trangso"]);
                    if (index > 1) start = index - 1;
                    if (TotalPage > 2)
                    {
                        if (index < TotalPage) end = start + 2; else start = end - 2;
                    }

                    if (start > 1)
                    {
                        LinkButton l = new LinkButton();
                        // Fixed IDs let the buttons rebuilt on a postback match the ones that were
                        // clicked.
                        l.ID = "linkstart";
                        l.CommandName = "1";
                        l.Click += new System.EventHandler(lb_Click);
                        l.Text = "<div class='no'>1</div>";
                        pnlphantrang.Controls.Add(l);
                        Label lb = new Label();
                        lb.Text = "<div>...</div>";
                        pnlphantrang.Controls.Add(lb);
                    }
                    for (int i = start; i <= end; i++)
                    {
                        LinkButton lbt = new LinkButton();
                        lbt.ID = "link" + i.ToString();
                        lbt.CommandName = System.Convert.ToString(i);
                        lbt.Click += new System.EventHandler(lb_Click);
                        if (i == index)
                            lbt.Text = "<div><b>" + System.Convert.ToString(i) + "</b></div>";
                        else lbt.Text = "<div class='no'>" + System.Convert.ToString(i) + "</div>";
                        pnlphantrang.Controls.Add(lbt);
                    }
                    if (end < TotalPage)
                    {
                        Label lb = new Label();
                        lb.Text = "<div>...</div>";
                        pnlphantrang.Controls.Add(lb);
                        LinkButton l = new LinkButton();
                        l.ID = "linkend";
                        l.CommandName = TotalPage.ToString();
                        l.Click += new System.EventHandler(lb_Click);
                        l.Text = "<div class='no'>" + TotalPage.ToString() + "</div>";
                        pnlphantrang.Controls.Add(l);
                    }
                }
            }
        }
        private void lb_Click(object sender, EventArgs e)
        {
            // The page number travels as the button's CommandName string. It is stored as a string
            // and converted again with Convert.ToInt16.
            string trangso = (sender as LinkButton).CommandName;
            ViewState["Trangso"] = trangso;
            Gettintuc(0, Convert.ToInt16(this.ViewState["Trangso"]), rd.Dmvt_sobanghi);

            CreateLinkButton();
        }
        #endregion

        #region url
        protected string Geturl(string matintuc, string kyhieu)
        {
            Quanlyduonglink ql = new Quanlyduonglink();
            return ql.Getduonglinktrangcon("Tin tức chi tiết <*>", rd.Dm_madanhmuc.ToString(), matintuc, kyhieu, tshtht, language);
        }
        #endregion
        #region tags nổi bật
        private void Gettagnoibat()
        {
            // Reads the comma-separated "Tags nổi bật" parameter. For example, "a,b" becomes two
            // links joined by " , ". Parts are not trimmed, so "a, b" yields a tag with a leading
            // space. An empty value leaves the literal unchanged.
            Thamso ts = new Thamso();
            Thamsotopic tstopic = new Thamsotopic();
            ts = tstopic.Getthamso_bytenthamso("Tags nổi bật");
            string b = "";
            b = ts.Noidung;
            if (b != "")
            {
                string[] result = b.Split(',');
                string rs = "";
                for (int i = 0; i < result.Length; i++)
                {
                    rs = rs + "<a href='" + Geturltag(result[i], "tags") + "'>" + result[i] + "</a>";
                    if (i != result.Length - 1)
                    {
                        rs += " , ";
                    }
                }
                ltrtagnoibat.Text = rs;
            }
        }
        /// <summary>
        /// Appends the URL-encoded tag as the "Masanpham" query value, which is the value this
        /// control reads back to run its search.
        /// </summary>
        public string Geturltag(string tag, string kyhieu)
        {
            Quanlyduonglink ql = new Quanlyduonglink();
            return ql.Getduonglinktrangcon("Tags", "0", tag, kyhieu, tshtht, language) + "?Masanpham=" + HttpUtility.UrlEncode(tag);
        }
        #endregion
    }
}
