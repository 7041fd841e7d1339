/*
 * Renders a scrolling product slider for one category position. Page_Init runs Getthamso, which
 * reads every site parameter into fields. Page_Load then puts a simplyScroll script into the page
 * header and turns kt from a currency code into a currency name. On first load only, it binds the
 * category title and the product repeater. The repeater's binding and ItemDataBound use those
 * parameter fields to show or hide extras. The cart command adds one unit to the session "Giohang"
 * table and redirects to the cart page, so Getthamso must have run before any of these members are
 * used.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BussinessLogicLayer;
using DataAccessLayer;
using System.Globalization;
using System.Resources;
using System.Data;
namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_slidesanpham : System.Web.UI.UserControl
    {
        #region declare
        /// <summary>
        /// Set by the hosting page before Page_Load runs. Its position order, position code,
        /// category and record count choose the script, the element id, the title and the product
        /// query.
        /// </summary>
        public Render_dm_ldm_dmvt_kht_vt rd
        {
            get;
            set;
        }
        /// <summary>
        /// Passed unchanged to the link builder in Geturl and Getlink.
        /// </summary>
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
        /// Display-mode parameter found in Getthamso. Its Noidung is passed to every link this
        /// control builds.
        /// </summary>
        public Thamso ts;
        /// <summary>
        /// Holds the currency code from the parameters after Page_Init, then the currency name
        /// after Getkieutien runs in Page_Load.
        /// </summary>
        public string kt;
        /// <summary>
        /// Its Noidung replaces a formatted price of "0" in Getgia, and ItemDataBound compares the
        /// old-price text against it.
        /// </summary>
        public Thamso tshtg0;

        /// <summary>
        /// Filled by Getthamso. For each of these, a Noidung of "0" turns its display feature off.
        /// </summary>
        Thamso tstooltip;
        Thamso tslightbox;
        Thamso tsgiacu;
        Thamso tsmota;
        Thamso tshethang;
        #endregion

        #region page_load
        protected void Page_Load(object sender, EventArgs e)
        {
            // Position order 6 gets a horizontal backward scroller and every other order gets a
            // vertical one. Both target the element id "scroller_sp" followed by the position
            // code, so two sliders on one page stay apart.
            if (rd.vt_thutu == 6)
            {
                LiteralControl ltr = new LiteralControl();
                ltr.Text = "<script type=\"text/javascript\">" +
                "(function ($) { $(function () {$(\"#scroller_sp" + rd.Dmvt_madanhmuc_vitri + "\").simplyScroll({direction:'backwards'});  }); })(jQuery);" +
                "</script>";
                // A control added to the header at run time does not persist, so the script is
                // added again on every request, postbacks included.
                this.Page.Header.Controls.Add(ltr);
            }
            else
            {
                LiteralControl ltr = new LiteralControl();
                ltr.Text = "<script type=\"text/javascript\">" +
               "(function ($) { $(function () {$(\"#scroller_sp" + rd.Dmvt_madanhmuc_vitri + "\").simplyScroll({orientation:'vertical',direction:'backwards',customClass:'vert'});  }); })(jQuery);" +
               "</script>";
                this.Page.Header.Controls.Add(ltr);
            }
            // Runs on every request before any binding, so kt already holds the name when the
            // binding calls Kieutien.
            Getkieutien();
            // Binding happens only on first load. A cart-button postback relies on the repeater
            // restoring its items so that ItemCommand can fire.
            if (!IsPostBack)
            {
                Getdanhmuc();
                Getsanpham();
            }
        }
        /// <summary>
        /// Init runs before Load, so ts, kt and the other parameter fields are set before
        /// Getkieutien and the binding read them.
        /// </summary>
        private void Page_Init(object sender, EventArgs e)
        {
            Getthamso();
        }
        #endregion
        #region danh muc
        private void Getdanhmuc()
        {
            // For category type 5, the category comes from the "Madanhmuc" query value, which
            // defaults to "0". Convert.ToInt16 throws if that value is not numeric or falls
            // outside the short range.
            if (rd.Ldm_maloaidanhmuc == 5)
            {
                string madanhmuc = "0";
                if (Request.QueryString["Madanhmuc"] != null)
                    madanhmuc = Request.QueryString["Madanhmuc"].ToString();
                // Writes the chosen id back into rd. Getsanpham runs right after this and Geturl
                // runs during binding, and both read Dm_madanhmuc, so this must happen first.
                rd.Dm_madanhmuc = Convert.ToInt16(madanhmuc);
                Danhmuc dm = new Danhmuc();
                Danhmuctopic dmtopic = new Danhmuctopic();
                dm = dmtopic.Getdanhmuc_bymadanhmuc(Convert.ToInt16(madanhmuc));
                ltrdanhmuc.Text = dm.Tendanhmuc;
            }
            else
            {
                ltrdanhmuc.Text = rd.Dm_tendanhmuc;
            }
        }
        #endregion
        #region san pham
        private void Getsanpham()
        {

            // The filter carries the category id and record count as strings. For example,
            // category 12 with Dmvt_sobanghi 8 sends "12" and "8" to GetSanpham_madanhmuc_soluong.
            List<Sanpham> list = new List<Sanpham>();
            Sanphamtopic sptopic = new Sanphamtopic();
            Sanpham d = new Sanpham();
            d.Danhmuc = rd.Dm_madanhmuc.ToString();
            d.strSobanghi = rd.Dmvt_sobanghi.ToString();
            list = sptopic.GetSanpham_madanhmuc_soluong(d);
            rptsanpham.DataSource = list;
            rptsanpham.DataBind();
        }
        #endregion
        #region hien thi kieu tien
        /// <summary>
        /// Looks up the currency record whose code is in kt and overwrites kt with its Tenkieutien.
        /// A second call in the same request would search by the name instead of the code.
        /// </summary>
        public void Getkieutien()
        {
            Kieutien kieutien = new Kieutien();
            Kieutientopic kttopic = new Kieutientopic();
            kieutien.Makieutien = kt;
            kieutien = kttopic.Getkieutien_bymakieutien(kieutien);
            kt = kieutien.Tenkieutien;
        }
        /// <summary>
        /// When the passed value is "0" the result is empty, so no currency name appears next to
        /// it. Any other value gets the name in kt.
        /// </summary>
        public string Kieutien(string str)
        {
            if (str == "0")
                return "";
            else return kt;
        }
        #endregion
        #region get_thamso
        private void Getthamso()
        {
            Thamsotopic tstopic = new Thamsotopic();
            List<Thamso> lts = new List<Thamso>();
            lts = tstopic.Getallthamsoxml();
            // Parameters are matched by their exact Tenthamso text, and names not listed here are
            // ignored. Each listed parameter must exist, because later code reads its Noidung
            // without a null check.
            foreach (Thamso temp in lts)
            {
                if (temp.Tenthamso == "Hình thức hiển thị")
                    ts = temp;
                else if (temp.Tenthamso == "Kiểu tiền")
                {
                    kt = temp.Noidung;
                }
                else if (temp.Tenthamso == "Hiển thị khi giá bằng 0")
                {
                    tshtg0 = temp;
                }
                else if (temp.Tenthamso == "Hiển thị tooltip")
                {
                    tstooltip = temp;
                }
                else if (temp.Tenthamso == "Hiển thị lightbox")
                {
                    tslightbox = temp;
                }
                else if (temp.Tenthamso == "Giá cũ / giá mới")
                {
                    tsgiacu = temp;
                }
                else if (temp.Tenthamso == "Hiển thị mô tả sản phẩm")
                {
                    tsmota = temp;
                }
                else if (temp.Tenthamso == "Hết hàng / còn hàng")
                {
                    tshethang = temp;
                }
            }
        }
        #endregion
        #region url
        /// <summary>
        /// Builds a detail-page link from rd's current category, the product id, the symbol, the
        /// display mode in ts and the language.
        /// </summary>
        public string Geturl(string masanpham, string kyhieu)
        {
            Quanlyduonglink ql = new Quanlyduonglink();
            return ql.Getduonglinktrangcon("Sản phẩm chi tiết <*>", rd.Dm_madanhmuc.ToString(), masanpham, kyhieu, ts.Noidung, language);
        }
        #endregion
        #region gio hang
        /// <summary>
        /// Only the "giohang" command is handled. Its CommandArgument must be a whole-number
        /// product id, or Convert.ToInt32 throws.
        /// </summary>
        protected void rptsanpham_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "giohang")
            {
                Getgiohang(Convert.ToInt32(e.CommandArgument));
                // The redirect comes after the session is updated, so the cart page sees the new
                // row.
                Response.Redirect(Getlink());
            }
        }
        private void Getgiohang(int masanpham)
        {
            Giohang g = new Giohang();
            // Passes the current session table, which is null before the first add, and a quantity
            // of 1 to gio_hang. The table it returns is stored back under "Giohang".
            Session.Contents["Giohang"] = g.gio_hang(masanpham, 1, (DataTable)Session["Giohang"]);
        }
        public string Getlink()
        {
            Quanlyduonglink ql = new Quanlyduonglink();
            return ql.Getduonglink("Giỏ hàng <*>", "0", "Giohang", ts.Noidung, language);
        }
        #endregion
        #region price
        /// <summary>
        /// Formats the price with Getpricevn. If the result is exactly "0", the configured
        /// zero-price text is returned instead, so a free product shows that text rather than 0.
        /// </summary>
        public string Getgia(string gia)
        {
            Common.Price p = new Common.Price();
            string result = p.Getpricevn(gia);
            if (result == "0")
                return tshtg0.Noidung;
            else return result;


        }
        #endregion

        /// <summary>
        /// Runs for each repeater item and only ever makes panels visible. The old-price panel
        /// needs its parameter on and a price text other than the zero-price text. The description
        /// panel depends only on its parameter. The out-of-stock panel needs its parameter on and a
        /// hidden quantity of "0".
        /// </summary>
        protected void rptsanpham_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (tsgiacu.Noidung != "0")
            {
                Literal ltrgiacu = (Literal)e.Item.FindControl("ltrgiacu");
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
        /// Returns "screenshot" unless the tooltip parameter is "0". Like Getlightbox, it reads a
        /// field set in Getthamso, so it only works after Page_Init.
        /// </summary>
        protected string Gettooltip()
        {
            if (tstooltip.Noidung == "0")
                return "";
            else return "screenshot";
        }
        protected string Getlightbox()
        {
            if (tslightbox.Noidung == "0")
                return "";
            else return "sliders-wrap-inner";
        }
    }
}
