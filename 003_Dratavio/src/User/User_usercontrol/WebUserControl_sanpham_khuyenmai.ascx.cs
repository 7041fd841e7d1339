/*
 * Shows a category's products in a repeater, optionally paged, with numbered page links and an
 * add-to-cart command. Page_Init loads display settings through Getthamso. Page_Load then turns
 * the currency code into its name and, on first load, binds either one page or a fixed-size list.
 * The current page number lives in ViewState "Trangso", which Page_Load, CreateLinkButton and
 * lb_Click share. When paging is on, the page links are rebuilt on every request so their Click
 * handlers can still fire on postback. The remaining public and protected helpers turn the loaded
 * settings into strings and item visibility.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_sanpham_khuyenmai : System.Web.UI.UserControl
    {
        /// <summary>
        /// Setting whose Noidung is passed to the link builders in Geturl and Getlink.
        /// </summary>
        public DataAccessLayer.Thamso ts;
        /// <summary>
        /// First holds the currency code read in Getthamso, then Getkieutien replaces it with the
        /// currency name that Kieutien returns.
        /// </summary>
        public string kt;
        /// <summary>
        /// Setting whose Noidung is the text shown in place of a zero price. ItemDataBound also
        /// compares against it to decide whether to show the old-price panel.
        /// </summary>
        public DataAccessLayer.Thamso tshtg0;
        /// <summary>
        /// Each field stays null if Getthamso finds no setting with the matching name. The helpers
        /// that read them would then throw NullReferenceException.
        /// </summary>
        private DataAccessLayer.Thamso tstooltip, tslightbox, tsgiacu, tsmota, tshethang;
        /// <summary>
        /// Supplies the category id, the page size (Dmvt_sobanghi) and the category type.
        /// Getdanhmuc may overwrite the category id.
        /// </summary>
        private DataAccessLayer.Render_dm_ldm_dmvt_kht_vt _rd;
        public DataAccessLayer.Render_dm_ldm_dmvt_kht_vt rd
        {
            get { return _rd; }
            set { _rd = value; }
        }
        private string _la;

        public string language
        {
            get { return _la; }
            set { _la = value; }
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
            // Runs on every request and needs this.kt, so Page_Init (Getthamso) must already have
            // loaded the currency code.
            Getkieutien();
           
            if (!IsPostBack)
            {                
                Getdanhmuc();
                // Stored as int here, while lb_Click stores a string. Convert.ToInt16 reads both
                // forms.
                this.ViewState["Dieukien"] = (int)2;
                this.ViewState["Trangso"] = (int)1;
                // A nonzero Dmvt_sobanghi means paged mode, with that many items per page. Zero
                // means a single unpaged list from Getsanpham0. Any exception from the paged load
                // is discarded, so the repeater stays unbound.
                if (rd.Dmvt_sobanghi != 0)
                {
                    try
                    {
                        Getsanpham(rd.Dm_madanhmuc, Convert.ToInt16(this.ViewState["Trangso"]), rd.Dmvt_sobanghi);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    Getsanpham0();
                }
            }
            // Paging links are dynamic controls, so they have to be recreated on postbacks as
            // well. Without them the LinkButton click events would not be raised.
            if (rd.Dmvt_sobanghi != 0)
            {
                try
                {
                    this.CreateLinkButton();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Unpaged mode: passes the category id and Dmvt_sobanghi as strings to
        /// GetSanpham_madanhmuc_soluong and binds whatever list comes back.
        /// </summary>
        private void Getsanpham0()
        {
            List<DataAccessLayer.Sanpham> sanpha = new List<DataAccessLayer.Sanpham>();
            BussinessLogicLayer.Sanphamtopic sp = new BussinessLogicLayer.Sanphamtopic();
            DataAccessLayer.Sanpham spha = new DataAccessLayer.Sanpham();
            spha.Danhmuc = rd.Dm_madanhmuc.ToString();
            spha.strSobanghi = rd.Dmvt_sobanghi.ToString();
            sanpha = sp.GetSanpham_madanhmuc_soluong(spha);
            rptsanpham.DataSource = sanpha;
            rptsanpham.DataBind();
        }


        /// <summary>
        /// Builds two parallel pagers. pnlphantrang gets only page numbers and ellipses.
        /// pnlphantrang2 also gets the « and » links, which are added with the "hidden" class when
        /// there is nothing beyond the window. Both panels are cleared first so that calling this
        /// again after a click replaces the links rather than appending to them.
        /// </summary>
        private void CreateLinkButton()
        {
            pnlphantrang.Visible = true;
            pnlphantrang2.Visible = true;
            BussinessLogicLayer.Sanphamtopic sp = new BussinessLogicLayer.Sanphamtopic();
            int pagesum = sp.Getpagesum(rd.Dm_madanhmuc, rd.Dmvt_sobanghi);
            pnlphantrang.Controls.Clear();
            pnlphantrang2.Controls.Clear();

            // A single page, or none, leaves both panels empty but still visible.
            if (pagesum > 1)
            {
                int first = 1;
                int end = pagesum;
                int trangso = Convert.ToInt16(this.ViewState["Trangso"]);
                // The window starts one page before the current page. For example, with pagesum 5:
                // page 1 gives 1..3, page 3 gives 2..4, and page 5 gives 3..5, because first = end
                // - 2.
                if (trangso > 1)
                    first = trangso - 1;
                // With two pages the window is simply 1..2. With more pages it is held to three
                // numbers.
                if (pagesum > 2)
                {
                    if (trangso < pagesum)
                        end = first + 2;
                    else
                        first = end - 2;
                }
                // When page 1 lies outside the window, adds a link to page 1 in each panel, a «
                // link to page 1 in pnlphantrang2, and an ellipsis in each panel.
                if (first > 1)
                {
                    LinkButton link1 = new LinkButton();
                    link1.CommandName = "1";
                    link1.Click += new EventHandler(lb_Click);
                    link1.Text = "<div class='no'>&#171;</div>";
                    LinkButton link1_2 = new LinkButton();
                    link1_2.ID = "linkstart";
                    link1_2.CommandName = "1";
                    link1_2.Click += new EventHandler(lb_Click);
                    link1_2.Text = "<div class='no'>1</div>";
                    LinkButton link1_3 = new LinkButton();
                    link1_3.ID = "linkstart2";
                    link1_3.CommandName = "1";
                    link1_3.Click += new EventHandler(lb_Click);
                    link1_3.Text = "<div class='no'>1</div>";
                    pnlphantrang2.Controls.Add(link1);
                    pnlphantrang.Controls.Add(link1_2);
                    pnlphantrang2.Controls.Add(link1_3);
                    Label l1 = new Label();
                    l1.Text = "<div>...</div>";
                    Label l1_2 = new Label();
                    l1_2.Text = "<div>...</div>";
                    pnlphantrang.Controls.Add(l1);
                    pnlphantrang2.Controls.Add(l1_2);
                }
                else
                {
                    LinkButton link1 = new LinkButton();
                    link1.CssClass = "hidden";
                    link1.CommandName = "1";
                    link1.Click += new EventHandler(lb_Click);
                    link1.Text = "<div class='no'>&#171;</div>";
                    pnlphantrang2.Controls.Add(link1);
                }
                // IDs such as "link3" and "link23" have to come out the same when the control is
                // rebuilt, so the postback can be routed to the right button.
                for (int i = first; i <= end; i++)
                {
                    LinkButton link2 = new LinkButton();
                    link2.ID = "link" + i.ToString();
                    link2.CommandName = Convert.ToString(i);
                    link2.Click += new EventHandler(lb_Click);
                    // The current page is shown in bold without the 'no' class. Every other page
                    // gets class 'no'.
                    if (i == trangso)
                        link2.Text = "<div><b>" + Convert.ToString(i) + "</b></div>";
                    else
                        link2.Text = "<div class='no'>" + Convert.ToString(i) + "</div>";

                    LinkButton link2_2 = new LinkButton();
                    link2_2.ID = "link2" + i.ToString();
                    link2_2.CommandName = Convert.ToString(i);
                    link2_2.Click += new EventHandler(lb_Click);
                    if (i == trangso)
                        link2_2.Text = "<div><b>" + Convert.ToString(i) + "</b></div>";
                    else
                        link2_2.Text = "<div class='no'>" + Convert.ToString(i) + "</div>";
                    pnlphantrang.Controls.Add(link2);
                    pnlphantrang2.Controls.Add(link2_2);
                }
                // When the last page lies beyond the window, adds an ellipsis, a link to pagesum
                // and a » link, which also goes to pagesum.
                if (end < pagesum)
                {
                    Label l1 = new Label();
                    l1.Text = "<div>...</div>";
                    Label l1_2 = new Label();
                    l1_2.Text = "<div>...</div>";
                    pnlphantrang.Controls.Add(l1);
                    pnlphantrang2.Controls.Add(l1_2);

                    LinkButton link3 = new LinkButton();
                    link3.ID = "linkend";
                    link3.CommandName = (pagesum).ToString();
                    link3.Click += new EventHandler(lb_Click);
                    link3.Text = "<div class='no'>" + (pagesum).ToString() + "</div>";

                    LinkButton link3_2 = new LinkButton();
                    link3_2.ID = "linkend2";
                    link3_2.CommandName = (pagesum).ToString();
                    link3_2.Click += new EventHandler(lb_Click);
                    link3_2.Text = "<div class='no'>" + (pagesum).ToString() + "</div>";

                    pnlphantrang.Controls.Add(link3);
                    pnlphantrang2.Controls.Add(link3_2);

                    LinkButton link4 = new LinkButton();
                    link4.CommandName = (pagesum).ToString();
                    link4.Click += new EventHandler(lb_Click);
                    link4.Text = "<div class='no'>&#187;</div>";
                    pnlphantrang2.Controls.Add(link4);
                }
                else
                {
                    LinkButton link4 = new LinkButton();
                    link4.CssClass = "hidden";
                    link4.CommandName = (pagesum).ToString();
                    link4.Click += new EventHandler(lb_Click);
                    link4.Text = "<div class='no'>&#187;</div>";
                    pnlphantrang2.Controls.Add(link4);
                }
            }
        }

        /// <summary>
        /// Every pager link lands here. Its CommandName holds the target page number.
        /// </summary>
        void lb_Click(object sender, EventArgs e)
        {

            string str = ((LinkButton)sender).CommandName;
            // Stored as a string. The next CreateLinkButton reads it back through Convert.ToInt16.
            this.ViewState["Trangso"] = str;
            Getsanpham(rd.Dm_madanhmuc, Convert.ToInt16(this.ViewState["Trangso"]), rd.Dmvt_sobanghi);
            // Rebuilds the pager after the handler, so the window and the bold number follow the
            // new page. The links built earlier in Page_Load still show the old page.
            this.CreateLinkButton();
        }
        void lb2_Click(object sender, EventArgs e)
        {
            string str = ((LinkButton)sender).CommandName;
            this.ViewState["Trangso"] = str;
            Getsanpham(rd.Dm_madanhmuc, Convert.ToInt16(this.ViewState["Trangso"]), rd.Dmvt_sobanghi);
            this.CreateLinkButton();
        }

        /// <summary>
        /// Settings must be loaded before Page_Load runs, because Getkieutien and the template
        /// helpers read them.
        /// </summary>
        private void Page_Init(object sender, EventArgs e)
        {
            Getthamso();
        }

        private void Getdanhmuc()
        {
            // For category type 5 the category comes from the "Madanhmuc" query string, defaulting
            // to "0". That id overwrites rd.Dm_madanhmuc, and the page title and meta keywords are
            // taken from that category. Non-numeric input, or a value outside Int16, throws here,
            // outside any try.
            if (rd.Ldm_maloaidanhmuc == 5)
            {
                string danhmuc = "0";
                if (Request.QueryString["Madanhmuc"] != null)
                    danhmuc = Request.QueryString["Madanhmuc"].ToString();
                rd.Dm_madanhmuc = Convert.ToInt16(danhmuc);
                DataAccessLayer.Danhmuc dm = new DataAccessLayer.Danhmuc();
                BussinessLogicLayer.Danhmuctopic dmt = new BussinessLogicLayer.Danhmuctopic();
                dm = dmt.Getdanhmuc_bymadanhmuc(Convert.ToInt16(danhmuc));
                ltrdanhmuc.Text = dm.Tendanhmuc;
                this.Page.Title = dm.Tendanhmuc;
                this.Page.MetaKeywords = dm.Tukhoa;
            }
            else
            {
                // For any other type, only the category name supplied in rd is shown.
                ltrdanhmuc.Text = rd.Dm_tendanhmuc;
            }
        }
        /// <summary>
        /// Takes the category, the page number and the page size (dolontrang). The page size goes
        /// before the page number in the call.
        /// </summary>
        private void Getsanpham(int danhmuc, int trangso, int dolontrang)
        {
            List<DataAccessLayer.Sanpham> sanpha = new List<DataAccessLayer.Sanpham>();
            BussinessLogicLayer.Sanphamtopic sp = new BussinessLogicLayer.Sanphamtopic();
            sanpha = sp.Getsanpham_phantrang_bydanhmuc(danhmuc,dolontrang, trangso,12);
            rptsanpham.DataSource = sanpha;
            rptsanpham.DataBind();
            // Records how many items the current page returned.
            this.ViewState["ListCount"] = sanpha.Count;
        }

        /// <summary>
        /// Uses this.kt, the currency code, as the lookup key. The result's Tenkieutien then
        /// replaces it, so after this call kt holds the name and not the code.
        /// </summary>
        public void Getkieutien()
        {
            DataAccessLayer.Kieutien kt = new DataAccessLayer.Kieutien();
            BussinessLogicLayer.Kieutientopic kttopic = new BussinessLogicLayer.Kieutientopic();
            kt.Makieutien = this.kt;
            kt = kttopic.Getkieutien_bymakieutien(kt);
            this.kt = kt.Tenkieutien;
        }

        /// <summary>
        /// Returns no currency suffix when str is "0", otherwise the currency name.
        /// </summary>
        public string Kieutien(string str)
        {
            if (str == "0")
                return "";
            else
                return kt;
        }

        /// <summary>
        /// Matches settings by exact Vietnamese display name. If two entries share a name, the
        /// later one wins. For "Kiểu tiền" only the Noidung string is kept.
        /// </summary>
        private void Getthamso()
        {
            BussinessLogicLayer.Thamsotopic ts = new BussinessLogicLayer.Thamsotopic();
            List<DataAccessLayer.Thamso> list = new List<DataAccessLayer.Thamso>();
            list = ts.Getallthamsoxml();
            foreach (DataAccessLayer.Thamso item in list)
            {
                if (item.Tenthamso == "Hình thức hiển thị")
                    this.ts = item;
                else if (item.Tenthamso == "Kiểu tiền")
                {
                    this.kt = item.Noidung;
                }
                else if (item.Tenthamso == "Hiển thị khi giá bằng 0")
                {
                    this.tshtg0 = item;
                }
                else if (item.Tenthamso == "Hiển thị tooltip")
                {
                    this.tstooltip = item;
                }
                else if (item.Tenthamso == "Hiển thị lightbox")
                {
                    this.tslightbox = item;
                }
                else if (item.Tenthamso == "Giá cũ / giá mới")
                {
                    this.tsgiacu = item;
                }
                else if (item.Tenthamso == "Hiển thị mô tả sản phẩm")
                {
                    this.tsmota = item;
                }
                else if (item.Tenthamso == "Hết hàng / còn hàng")
                {
                    this.tshethang = item;
                }
            }
        }

        /// <summary>
        /// When the lightbox setting is "1" and a picture name is given, the link is the
        /// language-prefixed lightbox image path. Otherwise it is the product detail page URL built
        /// for the current category.
        /// </summary>
        public string Geturl(string masanpham, string kyhieu, string picture)
        {
            if (tslightbox.Noidung == "1" && picture != "")
            {
                return language + "/User/images_upload/Lightbox/" + picture;
            }
            else
            {
                BussinessLogicLayer.Quanlyduonglink ql = new BussinessLogicLayer.Quanlyduonglink();
                return ql.Getduonglinktrangcon("Sản phẩm chi tiết <*>", rd.Dm_madanhmuc.ToString(), masanpham, kyhieu, ts.Noidung, language);
            }
        }
        
        /// <summary>
        /// Only the "giohang" command is handled. Its CommandArgument must parse as Int32,
        /// otherwise Convert.ToInt32 throws.
        /// </summary>
        protected void rptsanpham_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "giohang")
            {
                Getgiohang(Convert.ToInt32(e.CommandArgument));
                // Response.Redirect ends the current response, so nothing after the cart update
                // runs.
                Response.Redirect(Getlink());
            }
        }

        /// <summary>
        /// Adds quantity 1 of the product to the cart DataTable kept in Session "Giohang" and
        /// stores the returned table back in the session.
        /// </summary>
        private void Getgiohang(int masanpham)
        {
            BussinessLogicLayer.Giohang gh = new BussinessLogicLayer.Giohang();
            Session.Contents["Giohang"] = gh.gio_hang(masanpham, 1, (System.Data.DataTable)Session["Giohang"]);
        }

        /// <summary>
        /// Builds the cart page URL using the same display-form setting and language as Geturl.
        /// </summary>
        public string Getlink()
        {
            BussinessLogicLayer.Quanlyduonglink ql = new BussinessLogicLayer.Quanlyduonglink();
            return ql.Getduonglink("Giỏ hàng <*>", "0", "Giohang", ts.Noidung, language);
        }

        /// <summary>
        /// Formats the price. If the formatted result is "0", the configured zero-price text is
        /// returned instead.
        /// </summary>
        public string Getgia(string gia)
        {
            Common.Price gh = new Common.Price();
            string str = gh.Getpricevn(gia);
            if (str == "0")
                return tshtg0.Noidung;
            else
                return str;
        }

        /// <summary>
        /// Runs once per bound item, after that item's controls have received their data.
        /// ltrgiacu.Text and hdfsoluong.Value therefore already hold the item's values here.
        /// </summary>
        protected void rptsanpham_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {            
            if (tsgiacu.Noidung != "0")
            {
                Literal ltrgiacu = (Literal)e.Item.FindControl("ltrgiacu");
                // The old-price panel appears only when the old price is not the zero-price text,
                // that is, when Getgia did not replace it.
                if (ltrgiacu.Text != tshtg0.Noidung)
                {
                    Panel pnlgiacu = e.Item.FindControl("pnlgiacu") as Panel;
                    pnlgiacu.Visible = true;
                }
            }
            if (tsmota.Noidung != "0")
            {
                Panel pnlmota = e.Item.FindControl("pnlmota") as Panel;
                pnlmota.Visible = true;
            }
            // The out-of-stock panel appears only when the setting is on and the item's quantity
            // field is exactly "0".
            if (tshethang.Noidung != "0")
            {
                HiddenField hdfsoluong = (HiddenField)e.Item.FindControl("hdfsoluong");
                Panel pnlhethang = e.Item.FindControl("pnlhethang") as Panel;
                if (hdfsoluong.Value == "0")
                {
                    pnlhethang.Visible = true;
                }
            }
        }

        /// <summary>
        /// Returns the "screenshot" CSS class when tooltips are on, otherwise an empty string.
        /// </summary>
        protected string Gettooltip()
        {
            if (tstooltip.Noidung == "0")
                return "";
            else
                return "screenshot";
        }

        /// <summary>
        /// Passes the tooltip text through only when tooltips are on. Otherwise it returns an empty
        /// string.
        /// </summary>
        protected string Gettooltipvalue(string value)
        {
            if (tstooltip.Noidung == "0")
                return "";
            else
                return value;
        }

        /// <summary>
        /// Returns the "sliders-wrap-inner" class unless the lightbox setting is "0".
        /// </summary>
        protected string Getlightbox()
        {
            if (tslightbox.Noidung == "0")
                return "";
            else
                return "sliders-wrap-inner";
        }
    }
}
