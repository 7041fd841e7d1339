/*
 * Renders the newest products of one category together with the category name, and adds a chosen
 * product to the session cart. Page_Init loads the display settings into fields. Page_Load
 * converts the currency code to its name on every request, and binds the name and the product
 * repeater only on first load. The shared rd object supplies the category id and record count, and
 * Getdanhmuc may replace that id from the query string before Getsanpham reads it. The repeater
 * markup calls the price, link, tooltip and lightbox helpers, which read the settings loaded
 * during Init.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using BussinessLogicLayer;
using DataAccessLayer;
using System.Data;
using Common;

namespace Dratavio.User.User_usercontrol
{
    public class WebUserControl_sanphammoinhat : System.Web.UI.UserControl
    {
        public Thamso ts = new Thamso();
        /// <summary>
        /// Starts as the code "2", may be replaced by the configured currency code in Getthamso
        /// during Init, and is overwritten by the currency name in Getkieutien during Load.
        /// </summary>
        public string kt = "2";
        public Thamso tshtg0 = new Thamso();
        Thamso tstooltip = new Thamso();
        Thamso tslightbox = new Thamso();
        Thamso tsgiacu = new Thamso();
        Thamso tsmota = new Thamso();
        Thamso tshethang = new Thamso();

        protected Literal ltrdanhmuc;
        protected Repeater rptsanpham;

        #region<DECLARE>

        private Render_dm_ldm_dmvt_kht_vt _rd;
        public Render_dm_ldm_dmvt_kht_vt rd
        {
            set { _rd = value; }
            get { return _rd; }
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

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            Getkieutien();

            if (!IsPostBack)
            {
                Getdanhmuc();
                Getsanpham();
            }
        }
        private void Page_Init(object sender, EventArgs e)
        {
            Getthamso();
        }
        private void Getdanhmuc()
        {
            // Type 5 takes the id from the Madanhmuc query value, "0" when missing, stores it in
            // rd for Getsanpham and looks up the name; other types use the name already held in
            // rd, with no lookup.
            if (rd.Ldm_maloaidanhmuc == 5)
            {
                string madanhmuc = "0";
                if (Request.QueryString["Madanhmuc"] != null)
                    madanhmuc = Request.QueryString["Madanhmuc"].ToString();

                rd.Dm_madanhmuc = Convert.ToInt16(madanhmuc);

                Danhmuc dm = new Danhmuc();
                Danhmuctopic dmt = new Danhmuctopic();
                dm = dmt.Getdanhmuc_bymadanhmuc(Convert.ToInt16(madanhmuc));
                ltrdanhmuc.Text = dm.Tendanhmuc;
            }
            else
            {
                ltrdanhmuc.Text = rd.Dm_tendanhmuc;
            }
        }
        private void Getsanpham()
        {
            List<Sanpham> ds = new List<Sanpham>();
            Sanphamtopic st = new Sanphamtopic();
            Sanpham svl = new Sanpham();
            svl.Danhmuc = rd.Dm_madanhmuc.ToString();
            // The newest-products query gets the category id and the slot's record count as
            // strings.
            svl.strSobanghi = rd.Dmvt_sobanghi.ToString();
            ds = st.Getsanpham_sanphammoinhat(svl);
            rptsanpham.DataSource = ds;
            rptsanpham.DataBind();
        }
        
        public void Getkieutien()
        { 
            Kieutien k = new Kieutien();
            Kieutientopic kt = new Kieutientopic(); 
            k.Makieutien = this.kt;
            k = kt.Getkieutien_bymakieutien(k);
            this.kt = k.Tenkieutien;
        }
        /// <summary>
        /// Returns "" for the string "0" and the currency name for anything else, so a zero value
        /// shows no currency label.
        /// </summary>
        public string Kieutien(string str)
        {
            if (str == "0")
                return "";
            else
                return this.kt;
        }

        private void Getthamso()
        { 
            Thamsotopic thamsotopic = new Thamsotopic();
            List<Thamso> listthamso = new List<Thamso>();
            listthamso = thamsotopic.Getallthamsoxml();
            // Exact-name matching: a missing setting leaves its freshly constructed Thamso in
            // place, and a duplicate name means the later entry wins.
            foreach (Thamso name in listthamso)
            {
                if (name.Tenthamso == "Hình thức hiển thị")
                    ts = name;
                else if (name.Tenthamso == "Kiểu tiền")
                {
                    this.kt = name.Noidung;
                }
                else if (name.Tenthamso == "Hiển thị khi giá bằng 0")
                {
                    tshtg0 = name;
                }
                else if(name.Tenthamso == "Hiển thị tooltip")
                {
                    tstooltip = name;
                }
                else if (name.Tenthamso == "Hiển thị lightbox")
                {
                    tslightbox = name;
                }
                else if (name.Tenthamso == "Giá cũ / giá mới")
                {
                    tsgiacu = name;
                }
                else if (name.Tenthamso == "Hiển thị mô tả sản phẩm")
                {
                    tsmota = name;
                }
                else if (name.Tenthamso == "Hết hàng / còn hàng")
                {
                    tshethang = name;
                }
            }
        }
        public string Geturl(string masanpham, string kyhieu, string picture)
        {
            // Exactly "1" plus a non-empty picture yields the lightbox image path, e.g. "a.jpg"
            // gives language + "/User/images_upload/Lightbox/a.jpg"; other cases build the product
            // detail link from the category id and the display-form setting.
            if (tslightbox.Noidung == "1" && picture != "")
            {
                return language + "/User/images_upload/Lightbox/" + picture;
            }
            else
            {
                Quanlyduonglink qldulk = new Quanlyduonglink();
                return qldulk.Getduonglinktrangcon("Sản phẩm chi tiết <*>", rd.Dm_madanhmuc.ToString(), masanpham, kyhieu, ts.Noidung, language);
            }
        }
        protected void rptsanpham_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "giohang")
            {
                // The command argument must be a product id, or the conversion throws.
                Getgiohang(Convert.ToInt32(e.CommandArgument));
                // Sends the browser to the cart page that Getlink builds, after the item has been
                // added.
                Response.Redirect(Getlink());                
            }
        }
        private void Getgiohang(int masanpham)
        {
            Giohang giohang = new Giohang();
            // Adds one unit to the session cart table, which may still be null on the first add,
            // and stores the returned table back.
            Session["Giohang"] = giohang.gio_hang(masanpham, 1, (DataTable)Session["Giohang"]);
        }
        public string Getlink()
        {
            Quanlyduonglink qldl = new Quanlyduonglink();
            return qldl.Getduonglink("Giỏ hàng <*>", "0", "Giohang", ts.Noidung, language);
        }

        public string Getgia(string gia)
        {
            Common.Price price = new Common.Price();
            string temp = price.Getpricevn(gia);
            // Only the formatted value "0" is replaced by the zero-price text, which
            // rptsanpham_ItemDataBound later compares against.
            if (temp == "0")
                return tshtg0.Noidung;
            else
                return temp;
        }
        protected void rptsanpham_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (tsgiacu.Noidung != "0")
            {
                Literal ltrtemp = (Literal)e.Item.FindControl("ltrgiacu");
                // An old price rendered as the zero-price text keeps its panel hidden; this
                // handler only ever makes panels visible.
                if (ltrtemp.Text != tshtg0.Noidung)
                {
                    Panel pnl = e.Item.FindControl("pnlgiacu") as Panel;
                    pnl.Visible = true;
                }
            }
            if (tsmota.Noidung != "0")
            {
                Panel pnl = e.Item.FindControl("pnlmota") as Panel;
                pnl.Visible = true;
            }
            if (tshethang.Noidung != "0")
            {
                HiddenField hdf = (HiddenField)e.Item.FindControl("hdfsoluong");
                Panel pnl = e.Item.FindControl("pnlhethang") as Panel;
                // A hidden quantity of "0" shows the out-of-stock panel.
                if (hdf.Value == "0")
                {
                    pnl.Visible = true;
                }
            }
        }
        /// <summary>
        /// With tooltips on, returns "sticky" followed by the product id, e.g. "sticky12" for id
        /// "12", so each item gets its own marker; content "0" turns it off.
        /// </summary>
        protected string Gettooltip(string masanpham)
        {
            if (tstooltip.Noidung == "0")
                return "";
            else
                return "sticky" + masanpham + "";
        }
        protected string Getlightbox()
        {
            // Enabled by any content other than "0", while Geturl uses the lightbox image only for
            // exactly "1".
            if (tslightbox.Noidung == "0")
                return "";
            else
                return "sliders-wrap-inner";
        }
    }
}
