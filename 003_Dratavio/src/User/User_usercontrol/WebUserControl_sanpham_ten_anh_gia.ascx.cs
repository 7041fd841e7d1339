/*
 * Renders one category block of products: a heading, a repeater of product items with price,
 * old-price, out-of-stock and rating cues, numbered page links, and countdown scripts. Page_Init
 * loads the display parameters through Getthamso before Page_Load turns the currency code into its
 * name, so that order matters. On the first request the products are bound either one page at a
 * time (Getsanpham, with page 1 stored in ViewState "Trangso") or by a fixed count (Getsanpham0),
 * depending on rd.Dmvt_sobanghi. When paging is on, CreateLinkButton rebuilds the page links on
 * every request so that their clicks reach lb_Click, which rebinds the chosen page.
 */
using DataAccessLayer;
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Common;


namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_sanpham_ten_anh_gia : System.Web.UI.UserControl
    {
        /// <summary>
        /// Bounds of the rating scale; rptsanpham_ItemDataBound applies a stored vote to Rating1
        /// only when it lies from 1 to RATING1_MAX.
        /// </summary>
        private const Int32 RATING1_MIN = 1;
        private const Int32 RATING1_MAX = 5;
        /// <summary>
        /// Supplies the product for the last part of HienScript; Getsanpham replaces it with a new
        /// empty Sanpham on each bind.
        /// </summary>
        public Sanpham spfirst = new Sanpham();
        /// <summary>
        /// Matched by name in Getthamso; Getlink passes its Noidung to the cart link builder, so it
        /// must be set before a cart command runs.
        /// </summary>
        public Thamso ts;
        /// <summary>
        /// Holds the currency code taken from the parameters during Page_Init, then Getkieutien in
        /// Page_Load overwrites it with the currency name looked up for that code.
        /// </summary>
        public String kt;
        /// <summary>
        /// Its Noidung replaces a price that formats as "0" in Getgia, and rptsanpham_ItemDataBound
        /// compares the old-price text with it.
        /// </summary>
        public Thamso tshtg0;
        private Thamso tstooltip;//tooltip
        private Thamso tslightbox;//lightbox
        /// <summary>
        /// When its Noidung is not "0", rptsanpham_ItemDataBound may show the old-price panel.
        /// </summary>
        private Thamso tsgiacu;//gia cu
        private Thamso tsmota;//mo ta
        /// <summary>
        /// When its Noidung is not "0", items whose quantity is "0" show the out-of-stock panel.
        /// </summary>
        private Thamso tshethang;//giá hêt hang
        private Render_dm_ldm_dmvt_kht_vt cc;
        /// <summary>
        /// Supplies Dm_madanhmuc, Dm_tendanhmuc, Ldm_maloaidanhmuc, Dmvt_sobanghi and
        /// Dmvt_madanhmuc_vitri to every query, link and script here, so the host must set it
        /// before Page_Load; Getdanhmuc may overwrite its Dm_madanhmuc.
        /// </summary>
        public Render_dm_ldm_dmvt_kht_vt rd
        {
            get { return cc; }
            set { cc = value; }
        }
        private String cd;
        /// <summary>
        /// Passed through to both link builders, Geturl and Getlink.
        /// </summary>
        public String language
        {
            get { return cd; }
            set { cd = value; }
        }
        private String ce;
        /// <summary>
        /// Compared with "1" in Getdanhmuc: a type-5 category takes its id from the query string
        /// only when this value differs.
        /// </summary>
        public String vitri
        {
            get { return ce; }
            set { ce = value; }
        }
        private System.Globalization.CultureInfo cf = null;
        public System.Globalization.CultureInfo ci
        {
            get { return cf; }
            set { cf = value; }
        }
        private System.Resources.ResourceManager cg = null;
        public System.Resources.ResourceManager rm
        {
            get { return cg; }
            set { cg = value; }
        }
        /// <summary>
        /// Getkieutien runs on every request because Page_Init resets kt to the currency code each
        /// time.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            Getkieutien();
            if (!IsPostBack)
            {
                Getdanhmuc();
                ViewState["Dieukien"] = 2;
                // Paging starts at page 1; lb_Click later stores the clicked page here as a
                // string, and Convert.ToInt16 reads either form.
                ViewState["Trangso"] = 1;
                // A non-zero Dmvt_sobanghi serves as the page size and selects paged binding; zero
                // binds through Getsanpham0 instead.
                if (rd.Dmvt_sobanghi != 0)
                {
                    // An exception while loading the first page is caught and ignored, so the
                    // repeater stays unbound.
                    try
                    {
                        Getsanpham(rd.Dm_madanhmuc, Convert.ToInt16(ViewState["Trangso"]), rd.Dmvt_sobanghi);
                    }
                    catch { }
                }
                else
                {
                    Getsanpham0();
                }
            }
            // The page links are dynamic controls, so they are recreated on every request,
            // postbacks included, with the same IDs; without that a click would not reach
            // lb_Click. On a postback they are first rebuilt for the page stored before the click,
            // then lb_Click rebuilds them for the new page.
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
        /// Binds the products of rd's category in a single call with no paging, passing the
        /// category id and Dmvt_sobanghi as strings.
        /// </summary>
        private void Getsanpham0()
        {
            List<Sanpham> lstsanpham = new List<Sanpham>();
            BussinessLogicLayer.Sanphamtopic dstopic = new BussinessLogicLayer.Sanphamtopic();
            Sanpham sp = new Sanpham();
            sp.Danhmuc = rd.Dm_madanhmuc.ToString();
            sp.strSobanghi = rd.Dmvt_sobanghi.ToString();
            lstsanpham = dstopic.GetSanpham_madanhmuc_soluong(sp);
            rptsanpham.DataSource = lstsanpham;
            rptsanpham.DataBind();
        }
        /// <summary>
        /// Draws a window of up to three page numbers around the current page, plus the first and
        /// last page with "..." when they fall outside it. Example with 10 pages: page 5 gives i=4
        /// and j=6, showing 1 ... 4 5 6 ... 10; page 1 shows 1 2 3 ... 10; page 10 sets i=8 and
        /// shows 1 ... 8 9 10.
        /// </summary>
        private void CreateLinkButton()
        {
            pnlphantrang2.Visible = true;
            BussinessLogicLayer.Sanphamtopic dstopic = new BussinessLogicLayer.Sanphamtopic();
            // Total number of pages for the category at this page size; with 1 or fewer the panel
            // is left empty.
            int kq = dstopic.Getpagesum(rd.Dm_madanhmuc, rd.Dmvt_sobanghi);
            // Cleared first so that a rebuild after a click does not add controls whose IDs were
            // already added during Page_Load.
            pnlphantrang2.Controls.Clear();//làm làm mới link
            if (kq > 1)
            {
                int i = 1; int j = kq; int x = Convert.ToInt16(ViewState["Trangso"]);
                // The window starts one page before the current page, or at 1 on the first page.
                if (x > 1)
                    i = x - 1;
                // With three or more pages the window is three wide and is shifted back on the
                // last page so it ends at kq; with two pages it spans 1 to 2.
                if (kq > 2)
                {
                    if (x < kq) j = i + 2;
                    else
                        i = j - 2;
                }
                //neu lon hon 1 thi hien trang bat dau, dau cham
                LinkButton lb;
                LinkButton lb2;
                Label lblmore1, lblmore2;
                if (i > 1)
                {
                    lb = new LinkButton(); lb.ID = "linkstart"; lb.CommandName = "1"; lb.Click += new EventHandler(lb_Click); lb.Text = "<div class='no'>1</div>";
                    lb2 = new LinkButton(); lb2.ID = "linkstart2"; lb2.CommandName = "1"; lb2.Click += new EventHandler(lb_Click); lb2.Text = "<div class='no'>1</div>";
                    pnlphantrang2.Controls.Add(lb2);
                    lblmore1 = new Label(); lblmore1.Text = "<div>...</div>";
                    lblmore2 = new Label(); lblmore2.Text = "<div>...</div>"; pnlphantrang2.Controls.Add(lblmore2);
                }
                for (int k = i; k <= j; k++)
                {
                    // CommandName carries the target page number that lb_Click stores in
                    // ViewState.
                    lb = new LinkButton(); lb.ID = "link" + k.ToString(); lb.CommandName = Convert.ToString(k); lb.Click += new EventHandler(lb_Click);
                    // The current page is rendered bold without the 'no' class; the other pages
                    // get the 'no' class.
                    if (k == x) lb.Text = "<div><b>" + Convert.ToString(k) + "</b></div>"; else lb.Text = "<div class='no'>" + Convert.ToString(k) + "</div>";
                    lb2 = new LinkButton(); lb2.ID = "link2" + k.ToString(); lb2.CommandName = Convert.ToString(k); lb2.Click += new EventHandler(lb_Click);
                    if (k == x) lb2.Text = "<div><b>" + Convert.ToString(k) + "</b></div>"; else lb2.Text = "<div class='no'>" + Convert.ToString(k) + "</div>";
                    pnlphantrang2.Controls.Add(lb2);
                }
                // The ellipsis and the last page are appended only when the window ends before kq.
                if (j < kq)
                {
                    lblmore1 = new Label(); lblmore1.Text = "<div>...</div>";
                    lblmore2 = new Label(); lblmore2.Text = "<div>...</div>"; pnlphantrang2.Controls.Add(lblmore2);
                    lb = new LinkButton(); lb.ID = "linkend"; lb.CommandName = kq.ToString(); lb.Click += new EventHandler(lb_Click); lb.Text = "<div class='no'>" + kq.ToString() + "</div>";
                    lb2 = new LinkButton(); lb2.ID = "linkend2"; lb2.CommandName = kq.ToString(); lb2.Click += new EventHandler(lb_Click); lb2.Text = "<div class='no'>" + kq.ToString() + "</div>";
                    pnlphantrang2.Controls.Add(lb2);
                }

            }
        }
        /// <summary>
        /// Handles every page link: it stores the page from CommandName, rebinds that page and
        /// redraws the links so the bold number and the window follow the click.
        /// </summary>
        private void lb_Click(object sender, EventArgs e)
        {
            String i = (sender as LinkButton).CommandName;
            ViewState["Trangso"] = i;
            Getsanpham(rd.Dm_madanhmuc, Convert.ToInt16(ViewState["Trangso"]), rd.Dmvt_sobanghi);
            CreateLinkButton();
        }
        private void lb2_Click(object sender, EventArgs e)
        {
            String i = (sender as LinkButton).CommandName;
            ViewState["Trangso"] = i;
            Getsanpham(rd.Dm_madanhmuc, Convert.ToInt16(ViewState["Trangso"]), rd.Dmvt_sobanghi);
            CreateLinkButton();
        }
        /// <summary>
        /// Runs before Page_Load, so the parameters are in place before Getkieutien and the
        /// repeater binding read them.
        /// </summary>
        private void Page_Init(object sender, EventArgs e)
        {
            Getthamso();
        }
        /// <summary>
        /// For category type 5 outside vitri "1", the category is looked up by its Kyhieu from the
        /// Tendanhmuc query value, which defaults to "0". Its id is written into rd.Dm_madanhmuc so
        /// the product query that follows uses it, and its name becomes an h1 heading and the page
        /// title, with its Tukhoa as meta keywords. In every other case an h2 heading with rd's own
        /// category name is shown.
        /// </summary>
        private void Getdanhmuc()
        {
            if (rd.Ldm_maloaidanhmuc == 5&&vitri!="1")
            {
                String tendanhmuc = "0"; if (Request.QueryString["Tendanhmuc"] != null) tendanhmuc = Request.QueryString["Tendanhmuc"].ToString();
                Danhmuc dm = new Danhmuc(); BussinessLogicLayer.Danhmuctopic dmtopic = new BussinessLogicLayer.Danhmuctopic(); dm.Kyhieu = tendanhmuc; dm = dmtopic.Select_Kyhieu(dm);
                rd.Dm_madanhmuc = Convert.ToInt16(dm.Madanhmuc);
                ltrdanhmuc.Text = "<h1>" + dm.Tendanhmuc + "</h1>";this.Page.Title = dm.Tendanhmuc; this.Page.MetaKeywords = dm.Tukhoa;
            }
            else
            {
                ltrdanhmuc.Text = "<h2>" + rd.Dm_tendanhmuc + "</h2>"; 
            }
        }
        /// <summary>
        /// Binds one page of the category, where dolontrang is the page size and trangso the page
        /// number starting at 1. It also resets spfirst and saves the bound item count in ViewState
        /// "ListCount".
        /// </summary>
        private void Getsanpham(int danhmuc, int trangso, int dolontrang)
        {
            //gọi danh sách sản phẩm
            List<Sanpham> lstsanpham = new List<Sanpham>();
            BussinessLogicLayer.Sanphamtopic dstopic = new BussinessLogicLayer.Sanphamtopic();
            spfirst = new Sanpham();
            lstsanpham = dstopic.Getsanpham_phantrang_bydanhmuc(danhmuc, dolontrang, trangso, 12);
            rptsanpham.DataSource = lstsanpham;
            rptsanpham.DataBind();
            ViewState["ListCount"] = lstsanpham.Count;
        }
        /// <summary>
        /// Looks up the currency code held in kt (set in Page_Init) and replaces it with the
        /// currency name, so Kieutien returns the name.
        /// </summary>
        public void Getkieutien()
        {
            DataAccessLayer.Kieutien kieutien = new Kieutien(); BussinessLogicLayer.Kieutientopic dstopic = new BussinessLogicLayer.Kieutientopic();
            kieutien.Makieutien = kt; kieutien = dstopic.Getkieutien_bymakieutien(kieutien);kt= kieutien.Tenkieutien;
        }
        /// <summary>
        /// Returns no currency text when the given value is "0", and the currency name held in kt
        /// otherwise.
        /// </summary>
        public String Kieutien(String str)
        {
            if (str == "0") return ""; else return kt;
        }
        /// <summary>
        /// Scans all parameters and keeps each one whose Tenthamso matches one of the fixed names
        /// exactly. A name that appears twice ends with its last match, and a missing one leaves
        /// its field null. ts, tshtg0, tsgiacu and tshethang are dereferenced later, so those
        /// parameters must exist.
        /// </summary>
        private void Getthamso()
        {
            BussinessLogicLayer.Thamsotopic thamsotopic = new BussinessLogicLayer.Thamsotopic();
            List<Thamso> lstthamso=new List<Thamso>();
            lstthamso = thamsotopic.Getallthamsoxml();
            foreach (Thamso thamso in lstthamso)
            {
                if (thamso.Tenthamso == "Hình thức hiển thị") ts = thamso;
                else if (thamso.Tenthamso == "Kiểu tiền")
                {
                    // Only the content is kept here, as the currency code that Getkieutien
                    // resolves.
                    kt = thamso.Noidung;
                }
                else if (thamso.Tenthamso == "Hiển thị khi giá bằng 0") tshtg0 = thamso;
                else if (thamso.Tenthamso == "Hiển thị tooltip") tstooltip = thamso;
                else if (thamso.Tenthamso == "Hiển thị lightbox") tslightbox = thamso;
                else if (thamso.Tenthamso == "Giá cũ / giá mới") tsgiacu = thamso;
                else if (thamso.Tenthamso == "Hiển thị mô tả sản phẩm") tsmota = thamso;
                else if (thamso.Tenthamso == "Hết hàng / còn hàng") tshethang = thamso;
            }
        }
        /// <summary>
        /// Builds the product detail link from the current category id, the product's masanpham and
        /// kyhieu, and language.
        /// </summary>
        public String Geturl(String masanpham, String kyhieu)
        {
            BussinessLogicLayer.Quanlyduonglink quanlyduonglink = new BussinessLogicLayer.Quanlyduonglink(); return quanlyduonglink.Getduonglinktrangcon("Sản phẩm chi tiết <*>", rd.Dm_madanhmuc.ToString(), masanpham, kyhieu, "1", language);
        }
        /// <summary>
        /// For the "giohang" command, the item's CommandArgument is parsed as the product id and
        /// added to the cart, then the browser is redirected to the cart page, which ends this
        /// response.
        /// </summary>
        protected void rptsanpham_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "giohang")
            {
                Getgiohang(Convert.ToInt32(e.CommandArgument));Response.Redirect(Getlink());
            }
        }
        /// <summary>
        /// Adds quantity 1 of the product to the cart table held in Session "Giohang" and stores
        /// the returned table back; on the first add the session value passed in is null.
        /// </summary>
        private void Getgiohang(int masanpham)
        {
            BussinessLogicLayer.Giohang gio = new BussinessLogicLayer.Giohang();
            Session.Contents["Giohang"] = gio.gio_hang(masanpham, 1, (DataTable)Session["Giohang"]);
        }
        public string Getlink()
        {
            BussinessLogicLayer.Quanlyduonglink quanlyduonglink = new BussinessLogicLayer.Quanlyduonglink();
            return quanlyduonglink.Getduonglink("Giỏ hàng <*>", "0", "Giohang", ts.Noidung, language);
        }
        /// <summary>
        /// Formats the price with Price.Getpricevn; a result of exactly "0" is replaced by the
        /// tshtg0 text.
        /// </summary>
        public string Getgia(string gia)
        {
            Price price = new Price();String s = price.Getpricevn(gia);
            if (s == "0") return tshtg0.Noidung; else return s;

        }
        /// <summary>
        /// Runs for each bound item to toggle the panels and set the rating, so the item template
        /// must contain ltrgiacu, pnlgiacu, hdfsoluong, pnlhethang, hdfbinhchon and Rating1.
        /// </summary>
        protected void rptsanpham_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (tsgiacu.Noidung != "0")
            {
                Literal ltrgiacu = (Literal)e.Item.FindControl("ltrgiacu");
                // An old price that rendered as the zero-price text counts as absent, so its panel
                // stays hidden.
                if (ltrgiacu.Text != tshtg0.Noidung)
                {
                    Panel pnlgiacu = (Panel)e.Item.FindControl("pnlgiacu");
                    pnlgiacu.Visible = true;
                }
            }
            if (tshethang.Noidung != "0")
            {
                HiddenField hdfsoluong = (HiddenField)e.Item.FindControl("hdfsoluong");
                Panel pnlhethang = (Panel)e.Item.FindControl("pnlhethang");
                // A stored quantity of "0" marks the item as out of stock.
                if (hdfsoluong.Value == "0")
                {
                    pnlhethang.Visible = true;
                }
            }
            HiddenField hdfbinhchon = ((HiddenField)e.Item.FindControl("hdfbinhchon"));
            AjaxControlToolkit.Rating Rating1 = ((AjaxControlToolkit.Rating)e.Item.FindControl("Rating1"));
            // Votes outside 1 to 5 leave Rating1 at its default; the hidden value must parse as a
            // 16-bit integer, otherwise the conversion throws.
            if (Convert.ToInt16(hdfbinhchon.Value) <= RATING1_MAX && Convert.ToInt16(hdfbinhchon.Value) > 0)
                Rating1.CurrentRating = Convert.ToInt16(hdfbinhchon.Value);
        }
        /// <summary>
        /// Phương thức lấy bắt thời gian hiện tại
        /// </summary>
        private DateTime GetStartTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Phương thức kết thúc cho thời gian còn lại
        /// </summary>
        private DateTime GetEndTime(DateTime pNgay)
        {
            DateTime temp = new DateTime(
                pNgay.Year,
                pNgay.Month,
                pNgay.Day,
                pNgay.Hour,
                pNgay.Minute,
                pNgay.Second);

            return temp;
        }
        /// <summary>
        /// Builds one inline countdown script per repeater item plus one for spfirst and joins them
        /// into one string. The variable and function names in each script end in
        /// Dmvt_madanhmuc_vitri + "_" + product id, so several products and controls can count down
        /// on one page without clashing.
        /// </summary>
        public string HienScript()
        {
            String javascript = "";
            int i = 0;

            while (i <= rptsanpham.Items.Count - 1)
            {
                try
                {
                    
                    // The end time comes from the item's hdffiledinhkem hidden field as six
                    // '/'-separated fields, which are rebuilt as "f0/f1/f2 f3:f4:f5" and parsed
                    // with the current culture; fewer than six fields or an unparsable value
                    // throws, and the catch skips only that item.
                    HiddenField hdfngayketthuc = (HiddenField)rptsanpham.Items[i].FindControl("hdffiledinhkem");
                    HiddenField hdfmasanpham = (HiddenField)rptsanpham.Items[i].FindControl("hdfmasanpham");
                    var indexjavascript = rd.Dmvt_madanhmuc_vitri + "_" + hdfmasanpham.Value;
                    var d2 = hdfngayketthuc.Value;
                    var array = d2.Split('/');
                    DateTime d = DateTime.Parse(array[0] + "/" + array[1] + "/" + array[2] + " " + array[3] + ":" + array[4] + ":" + array[5]);

                    // Seconds left until the end time; the value is negative once it has passed.
                    double totalSeconds = (GetEndTime(d) - GetEndTime(DateTime.Now)).TotalSeconds;

                    // Script Javascript đếm giờ, phút, giây, ngày
                    javascript += "<script type=\"text/javascript\">var leave" + indexjavascript +
                            " = " + totalSeconds +
                            ";CounterTimer" + indexjavascript +
                            "();var interv=setInterval(CounterTimer" + indexjavascript +
                            ",1000);function CounterTimer" + indexjavascript +
                            "(){var day" + indexjavascript + " = Math.floor(leave" + indexjavascript + " / ( 60 * 60 * 24));"+
                            "var ho" + indexjavascript + " = Math.floor(leave" + indexjavascript + " / 3600);" 
                            + "var hour" + indexjavascript + " = Math.floor(leave" + indexjavascript + " / 3600) - (day" + indexjavascript + " * 24);" +
                            "var minute" + indexjavascript + " = Math.floor(leave" + indexjavascript + " / 60) - (day" + indexjavascript +
                            " * 24 *60) - (hour" + indexjavascript +
                            " * 60);" +
                            "var second" + indexjavascript + " = Math.floor(leave" + indexjavascript + ") - (day" + indexjavascript +
                            " * 24 *60*60) - (hour" + indexjavascript +
                            " * 60 * 60) - (minute" + indexjavascript +
                            "*60);" +
                            "hour" + indexjavascript + "=hour" + indexjavascript + "<10 ? \"0\" + hour" + indexjavascript + " : hour" + indexjavascript + ";" +
                            "minute" + indexjavascript + "=minute" + indexjavascript + "<10 ? \"0\" + minute" + indexjavascript + " : minute" + indexjavascript + ";" +
                            "second" + indexjavascript + "=second" + indexjavascript + "<10 ? \"0\" + second" + indexjavascript + " : second" + indexjavascript + ";" +
                            "var remain" + indexjavascript + "=ho" + indexjavascript + " + \":\"+minute" + indexjavascript + "+\":\"+second" + indexjavascript + ";" +
                            "leave" + indexjavascript + "=leave" + indexjavascript + "-1;"+
                            "document.getElementById(\"timelabel" + indexjavascript + "\").innerHTML=remain" + indexjavascript + ";}</script>";
                }
                catch { }
                i = i + 1;
            }
            try
            {
                // Builds the same countdown for spfirst from its Masanpham and Filedinhkem; if
                // that fails, the catch drops it and only the item scripts are returned.
                var indexjavascript = rd.Dmvt_madanhmuc_vitri + "_" + spfirst.Masanpham;
                var d2 = spfirst.Filedinhkem;
                var array = d2.Split('/');
                DateTime d = DateTime.Parse(array[0] + "/" + array[1] + "/" + array[2] + " " + array[3] + ":" + array[4] + ":" + array[5]);

                double totalSeconds = (GetEndTime(d) - GetEndTime(DateTime.Now)).TotalSeconds;

                // Script Javascript đếm giờ, phút, giây, ngày
                javascript += "<script type=\"text/javascript\">var leave" + indexjavascript +
                        " = " + totalSeconds +
                        ";CounterTimer" + indexjavascript +
                        "();var interv=setInterval(CounterTimer" + indexjavascript +
                        ",1000);function CounterTimer" + indexjavascript +
                        "(){var day" + indexjavascript + " = Math.floor(leave" + indexjavascript + " / ( 60 * 60 * 24));" +
                        "var ho" + indexjavascript + " = Math.floor(leave" + indexjavascript + " / 3600);" 
                        + "var hour" + indexjavascript + " = Math.floor(leave" + indexjavascript + " / 3600) - (day" + indexjavascript + " * 24);" +
                        "var minute" + indexjavascript + " = Math.floor(leave" + indexjavascript + " / 60) - (day" + indexjavascript +
                        " * 24 *60) - (hour" + indexjavascript +
                        " * 60);" +
                        "var second" + indexjavascript + " = Math.floor(leave" + indexjavascript + ") - (day" + indexjavascript +
                        " * 24 *60*60) - (hour" + indexjavascript +
                        " * 60 * 60) - (minute" + indexjavascript +
                        "*60);" +
                        "hour" + indexjavascript + "=hour" + indexjavascript + "<10 ? \"0\" + hour" + indexjavascript + " : hour" + indexjavascript + ";" +
                        "minute" + indexjavascript + "=minute" + indexjavascript + "<10 ? \"0\" + minute" + indexjavascript + " : minute" + indexjavascript + ";" +
                        "second" + indexjavascript + "=second" + indexjavascript + "<10 ? \"0\" + second" + indexjavascript + " : second" + indexjavascript + ";" +
                        "var remain" + indexjavascript + "=ho" + indexjavascript + " + \":\"+minute" + indexjavascript + "+\":\"+second" + indexjavascript + ";" +
                        "leave" + indexjavascript + "=leave" + indexjavascript + "-1;" +
                        "document.getElementById(\"timelabel" + indexjavascript + "\").innerHTML=remain" + indexjavascript + ";}</script>";
            }
            catch { }
            return javascript;
        }

    }
}
