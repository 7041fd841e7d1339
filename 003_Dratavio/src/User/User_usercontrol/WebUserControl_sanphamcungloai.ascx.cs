/*
 * Lists products from the same category as the product named in the query. Page_Init loads all
 * parameters into fields, and Page_Load then turns the currency code into a name on every request.
 * On the first load Page_Load also sets the heading and binds the product list. Per item,
 * ItemDataBound shows optional panels according to the parameter flags and sets the star rating.
 * Its "giohang" command adds the product to the session cart and redirects to the cart page. The
 * remaining public and protected methods return price, currency, link, tooltip and lightbox
 * strings.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BussinessLogicLayer;
using DataAccessLayer;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using Common;

namespace Dratavio.User.User_usercontrol
{
    public class WebUserControl_sanphamcungloai : System.Web.UI.UserControl
    {
        private const int RATING1_MIN = 1;
        /// <summary>
        /// Upper bound for a vote value that is copied into the Rating control.
        /// </summary>
        private const int RATING1_MAX = 5;

        public Thamso ts;
        /// <summary>
        /// Holds the currency code from Getthamso until Getkieutien replaces it with the currency's
        /// name.
        /// </summary>
        public string kt;
        public Thamso tshtg0;
        private Thamso tstooltip;
        private Thamso tslightbox;
        private Thamso tsgiacu;
        private Thamso tsmota;
        private Thamso tshethang;
        protected Literal ltrdanhmuc;
        protected Repeater rptsanpham;
        private Render_dm_ldm_dmvt_kht_vt _rd;
        private string _language;
        private CultureInfo _ci;
        private ResourceManager _rm;

        public Render_dm_ldm_dmvt_kht_vt rd
        {
            get { return _rd; }
            set { _rd = value; }
        }

        public string language
        {
            get { return _language; }
            set { _language = value; }
        }

        public CultureInfo ci
        {
            get { return _ci; }
            set { _ci = value; }
        }

        public ResourceManager rm
        {
            get { return _rm; }
            set { _rm = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            Getkieutien();
            if (!IsPostBack)
            {
                Getdanhmuc();
                Getsanpham();
            }
        }
        /// <summary>
        /// Init runs before Load, so ts, kt and the display flags are filled before Getkieutien,
        /// Geturl and the item handlers read them. Without this, those reads would hit null fields.
        /// </summary>
        private void Page_Init(object sender, EventArgs e)
        {
            Getthamso();
        }
        private void Getdanhmuc()
        {
            Danhmuc dm = new Danhmuc();
            Danhmuctopic dm_tp = new Danhmuctopic();
            dm = dm_tp.Getdanhmuc_bymadanhmuc(rd.Dm_madanhmuc);
            ltrdanhmuc.Text = dm.Tendanhmuc;
        }
        private void Getsanpham()
        {
            List<Sanpham> lstsp = new List<Sanpham>();
            Sanphamtopic sp_tp = new Sanphamtopic();
            Sanpham sp=new Sanpham();
            string tendm = "0";
            // The Tendanhmuc query value is matched against the product's Kyhieu. "0" is used when
            // the value is absent.
            if (Request.QueryString["Tendanhmuc"] != null)
                tendm = Request.QueryString["Tendanhmuc"];
            sp.Kyhieu = tendm;
            sp = sp_tp.Select_kyhieu(sp);
            // Takes the second entry of the product's comma-separated category list, so ",12,3"
            // gives "12". The list must contain at least one comma, or the index throws.
            sp.Danhmuc = sp.Danhmuc.Split(',')[1];
            // The number of products to return comes from rd.Dmvt_sobanghi.
            sp.strSobanghi = rd.Dmvt_sobanghi.ToString();
            lstsp = sp_tp.GetSanphamcungloai_madanhmuc_soluong(sp);
            rptsanpham.DataSource = lstsp;
            rptsanpham.DataBind();
        }

        /// <summary>
        /// Getthamso must have put the currency code into kt first, and kt then holds the name that
        /// Kieutien returns.
        /// </summary>
        public void Getkieutien()
        {
            Kieutien kittien = new Kieutien();
            Kieutientopic kt_tp = new Kieutientopic();
            kittien.Makieutien = kt;
            kittien = kt_tp.Getkieutien_bymakieutien(kittien);
            kt = kittien.Tenkieutien;
        }

        public string Kieutien(string str)
        {
            // A value of "0" gets no currency suffix.
            if (str == "0") return "";
            return kt;
        }

        /// <summary>
        /// Matches parameters by their exact names and ignores all others. A parameter that is
        /// absent leaves its field null, and a duplicated one keeps its last value.
        /// </summary>
        private void Getthamso()
        {
            Thamsotopic ts_tp = new Thamsotopic();
            List<Thamso> lst_ts = new List<Thamso>();
            lst_ts = ts_tp.Getallthamsoxml();
            foreach (Thamso item in lst_ts)
            {
                switch (item.Tenthamso)
                {
                    case "Hình thức hiển thị":
                        ts = item;
                        break;
                    case "Kiểu tiền":
                        kt = item.Noidung;
                        break;
                    case "Hiển thị khi giá bằng 0":
                        tshtg0 = item;
                        break;
                    case "Hiển thị tooltip":
                        tstooltip = item;
                        break;
                    case "Hiển thị lightbox":
                        tslightbox = item;
                        break;
                    case "Giá cũ / giá mới":
                        tsgiacu = item;
                        break;
                    case "Hiển thị mô tả sản phẩm":
                        tsmota = item;
                        break;
                    case "Hết hàng / còn hàng":
                        tshethang = item;
                        break;
                }
            }
        }

        public string Geturl(string masanpham, string kyhieu)
        {
            string madanhmuc = "0";
            if (Request.QueryString["Madanhmuc"] != null)
            {
                madanhmuc = Request.QueryString["Madanhmuc"];
            }
            Quanlyduonglink ql_tp = new Quanlyduonglink();
            // The detail link uses the query's Madanhmuc ("0" if absent) and the display mode held
            // in ts.
            return ql_tp.Getduonglinktrangcon("Sản phẩm chi tiết <*>", madanhmuc, masanpham, kyhieu, ts.Noidung, language);
        }

        protected void rptsanpham_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            // Only the "giohang" command is handled. Its argument must be an integer product id.
            if (e.CommandName == "giohang")
            {
                Getgiohang(Convert.ToInt32(e.CommandArgument));
                // Redirects to the cart page built by Getlink.
                Response.Redirect(Getlink());
            }
        }

        private void Getgiohang(int masanpham)
        {
            Giohang gh = new Giohang();
            // Adds quantity 1 of the product to the cart table kept in Session["Giohang"] and
            // stores the returned table back.
            Session.Contents["Giohang"] = gh.gio_hang(masanpham, 1, (DataTable)Session["Giohang"]);
        }

        public string Getlink()
        {
            Quanlyduonglink ql_tp = new Quanlyduonglink();
            return ql_tp.Getduonglink("Giỏ hàng <*>", "0", "Giohang", ts.Noidung, language);
        }
        public string Getgia(string gia)
        {
            Price pr = new Price();
            string str = pr.Getpricevn(gia);
            // A price that formats to "0" is shown as the configured zero-price text instead.
            if (str == "0") return tshtg0.Noidung;
            return str;
        }

        /// <summary>
        /// For each flag, "0" means off and any other value means on. The Repeater binds an item's
        /// controls before raising this event, so ltrgiacu already holds its formatted text here.
        /// </summary>
        protected void rptsanpham_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (tsgiacu.Noidung != "0")
            {
                Literal ltrgiacu = (Literal)e.Item.FindControl("ltrgiacu");
                // The old price is shown only when its text differs from the zero-price text, that
                // is, when the old price is not zero.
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
                // A hidden stock quantity of "0" shows the out-of-stock panel.
                if (hdfsoluong.Value == "0")
                {
                    pnlhethang.Visible = true;
                }
            }

            HiddenField hdfbinhchon = (HiddenField)e.Item.FindControl("hdfbinhchon");
            AjaxControlToolkit.Rating Rating1 = (AjaxControlToolkit.Rating)e.Item.FindControl("Rating1");
            // Only votes from 1 to 5 set the stars, so "3" gives three stars while "0" or "7"
            // leaves the default. A non-numeric value throws.
            if (Convert.ToInt16(hdfbinhchon.Value) <= RATING1_MAX && Convert.ToInt16(hdfbinhchon.Value) > 0)
                Rating1.CurrentRating = Convert.ToInt16(hdfbinhchon.Value);
        }

        protected string Gettooltip()
        {
            // Returns the "screenshot" class name when tooltips are enabled, or an empty string
            // when the flag is "0".
            if (tstooltip.Noidung == "0") return "";
            return "screenshot";
        }
        protected string Gettooltipvalue(string value)
        {
            if (tstooltip.Noidung == "0") return "";
            return value;
        }

        protected string Getlightbox()
        {
            // Returns the "sliders-wrap-inner" class name when lightbox is enabled, or an empty
            // string otherwise.
            if (tslightbox.Noidung == "0") return "";
            return "sliders-wrap-inner";
        }
    }
}
