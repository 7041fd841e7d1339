/*
 * Shows search results inside a user control. On the first load it reads an id string from
 * Timkiemtopic and sets the heading through Getdanhmuc. If that string contains ",2," or ",4," it
 * binds products to rptsanpham; otherwise it hides the product panel and calls Gettintuc.
 * Page_Init runs Getthamso before Page_Load, so ts, kt, tshtg0, tstooltip and tslightbox are
 * filled before Getkieutien and the helpers Geturl, Getgia, Gettooltip and Getlightbox read them.
 * The host must set rd and language first. A cart command stores a DataTable in session state and
 * redirects to the cart link.
 */
namespace Dratavio.User.User_usercontrol
{
    using System;
    using System.Collections.Generic;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Data;

    using BussinessLogicLayer;
    using DataAccessLayer;
    using Common;
    
    public partial class WebUserControl_timkiemchitiet : System.Web.UI.UserControl
    {
        #region "Khai bao bien cuc bo"
        /// <summary>
        /// Set by Getthamso from the display-form parameter. Its Noidung goes into every link that
        /// Geturl and Getlink build.
        /// </summary>
        public Thamso ts;
        /// <summary>
        /// Holds the parameter's Noidung after Getthamso runs. Getkieutien then replaces it with
        /// the matching Tenkieutien on each request.
        /// </summary>
        public string kt;
        /// <summary>
        /// Its Noidung is the text that Getgia returns in place of a zero price.
        /// </summary>
        public Thamso tshtg0;

        /// <summary>
        /// Getthamso leaves these null when no parameter with the matching name is in the list.
        /// </summary>
        private Thamso tstooltip;
        private Thamso tslightbox;
        #endregion
        #region "Khai bao thuoc tinh"

        /// <summary>
        /// Set by the host. It supplies the category id, category type, record count and category
        /// name that the methods read. Getdanhmuc and Getsanpham may overwrite its Dm_madanhmuc
        /// from the query string.
        /// </summary>
        private Render_dm_ldm_dmvt_kht_vt _rd;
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
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
             
            // Runs on every request, postbacks included, so kt holds the currency name whenever
            // the page renders.
            Getkieutien();

            if (!IsPostBack)
            {
                Timkiemtopic objtimkiemtopic = new Timkiemtopic();

                String strloaiid = objtimkiemtopic.Readtimkiemdataset();

                Getdanhmuc();


                // A Replace that changes the string means the substring occurs. For example,
                // ",1,2,3," contains ",2," and shows products, while ",1,3," falls through to
                // news. The surrounding commas keep an id such as 12 from matching 2.
                if (strloaiid.Replace(",2," , "") != strloaiid || strloaiid.Replace(",4,", "") !=  strloaiid)
                {
                    pnltintuc.Visible = false;
                    Getsanpham(); 
                }
                else
                {
                    pnlsanpham.Visible = false;
                    Gettintuc();
                }


            }
        }
        #region "Su kien page_init"
        void Page_Init(Object sender, EventArgs e)
        {
            Getthamso();

        }
        #endregion
        #region "Phuong thuc lay ve danh muc"
        private void Getdanhmuc()
        { 
            // Category type 5 takes the category id from the Madanhmuc query value and shows a
            // fixed search heading. A missing value gives 0, and a non-numeric or out-of-range
            // value makes Convert.ToInt16 throw.
            if (rd.Ldm_maloaidanhmuc == 5)
            {
                String strMadanhmuc = "0";

                if (Request.QueryString["Madanhmuc"] != null)
                strMadanhmuc = Request.QueryString["Madanhmuc"].ToString();
                rd.Dm_madanhmuc = Convert.ToInt16(strMadanhmuc);

                ltrdanhmuc.Text = "Danh sách tìm kiếm";
            }
            else
            {
                ltrdanhmuc.Text = rd.Dm_tendanhmuc;
            }

        }
        #endregion
        #region "Lay ve san pham"
        private void Getsanpham()
        {
            // The keyword is used only when it is present, non-empty and not the literal "_null_".
            // Otherwise key stays empty and the plain category listing is used.
            string key = "";  

            if (Request.QueryString["Tukhoa"] != null && Request.QueryString["Tukhoa"] != "" && Request.QueryString["Tukhoa"] != "_null_")
            {
                key = Request.QueryString["Tukhoa"];
            }

            List<Sanpham> list = new List<Sanpham> ();
            
            Sanphamtopic objsanphamtopic = new Sanphamtopic();

            Sanpham objsanpham = new Sanpham();

            // Repeats the type 5 override from Getdanhmuc, so the category id here also comes from
            // the query value.
            if (rd.Ldm_maloaidanhmuc == 5)
            {
              if (Request.QueryString["Madanhmuc"] != null)
                    rd.Dm_madanhmuc = Convert.ToInt16(Request.QueryString["Madanhmuc"]);
            }
            objsanpham.Danhmuc = rd.Dm_madanhmuc.ToString();
            objsanpham.strSobanghi = rd.Dmvt_sobanghi.ToString();
            objsanpham.Tensanpham = key;

            // With a keyword, a nonzero category searches by name within that category and
            // category 0 searches by name across all products. Without a keyword, the category's
            // products are fetched, with Dmvt_sobanghi passed as the record count.
            if (key != "")
            {

                if (rd.Dm_madanhmuc != 0)
                { 
                    list = objsanphamtopic.Searchsanpham_bytensanpham_danhmuc(objsanpham);
                }
                else
                {
                    list = objsanphamtopic.Searchsanpham_byliketensanpham(objsanpham);
                }
            }
            else
            { 
                list = objsanphamtopic.GetSanpham_madanhmuc_soluong(objsanpham);        
            }

          
            // An empty result leaves the repeater unbound and shows a not-found message instead.
            if (list.Count != 0)
            {
                rptsanpham.DataSource = list;
                rptsanpham.DataBind();
            }
            else
            {
                ltrthongbao.Text = "Không tìm thấy sản phẩm...";
            }
        }
        #endregion

        #region "Lay ve tin tuc"
        private void Gettintuc()
        {
        }
        #endregion
        #region "Lay ve kieu tien"
        /// <summary>
        /// kt must hold the code from Getthamso when this runs; afterwards it holds the currency
        /// name.
        /// </summary>
        public void Getkieutien()
        {
            Kieutien obj = new Kieutien();
            Kieutientopic topic = new Kieutientopic();
            obj.Makieutien = kt;
            obj = topic.Getkieutien_bymakieutien(obj);
            kt = obj.Tenkieutien;
        }

        public String Kieutien(String str)
        {
            // A value of "0" gets an empty suffix, so a zero amount shows no currency name.
            if (str == "0") return "";
            return kt;
        }
        #endregion
        #region "Lay ve thamso"
        /// <summary>
        /// Keeps each of the five parameters by exact name match. A later entry with a duplicate
        /// name overwrites an earlier one, and names that match none are ignored.
        /// </summary>
        private void Getthamso()
        {
            Thamsotopic topic = new Thamsotopic();

            List<Thamso> list = new List<Thamso>();
            list = topic.Getallthamsoxml();

            foreach (Thamso item in list)
            {
                if (item.Tenthamso == "Hình thức hiển thị")
                    ts = item;
                else if (item.Tenthamso == "Kiểu tiền")
                {
                    kt = item.Noidung;
                }else if (item.Tenthamso == "Hiển thị khi giá bằng 0")
                {
                    tshtg0 = item;
                }
                else if (item.Tenthamso == "Hiển thị tooltip")
                {
                    tstooltip = item;
                }
                else if (item.Tenthamso == "Hiển thị lightbox")
                {
                    tslightbox = item;
                }
               
            }
        }
        #endregion
        #region "Lay ve duong link"
        /// <summary>
        /// Builds a product detail link from the current category id, the product id and symbol,
        /// the display form in ts, and the language.
        /// </summary>
        public String Geturl(String masanpham,String kyhieu)
        {
            Quanlyduonglink quanlylink = new Quanlyduonglink();

            return quanlylink.Getduonglinktrangcon("Sản phẩm chi tiết <*>", rd.Dm_madanhmuc.ToString(), masanpham, kyhieu, ts.Noidung, language);

        } 

        #endregion

        #region "Lay ve duong link gio hang"
        public String Getlink()
        {
            Quanlyduonglink quanlylink = new Quanlyduonglink();

            return quanlylink.Getduonglink("Giỏ hàng <*>", "0", "Giohang", ts.Noidung, language);

        }

        #endregion
        #region "Lay ve gia va copy san pham"
        protected void rptsanpham_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
         

            // Only the "giohang" command acts: it adds one unit of the product to the session
            // cart, then redirects. A non-numeric argument makes Convert.ToInt16 throw.
            if (e.CommandName == "giohang")
            {
                this.Getgiohang(Convert.ToInt16(e.CommandArgument));
                Response.Redirect(this.Getlink());
            }
        }

        private void Getgiohang(int masanpham)
        {

           Giohang G = new Giohang();
           // Passes the existing cart table, which is null before the first add, to Giohang, and
           // stores the returned table under the same key.
           Session.Contents["Giohang"] = G.gio_hang(masanpham, 1, (DataTable)Session["Giohang"]);
        }


        #endregion
        #region "Hien thi gia"
        public String Getgia(String gia)
        {
            Price p = new Price();
            string givn = p.Getpricevn(gia);
            // The formatted price is compared with "0", so a zero price shows tshtg0's Noidung
            // instead of a number.
            if (givn == "0")
                return tshtg0.Noidung;
            return givn;
        } 
        #endregion
        #region "Hien thi tooltip"
        protected String Gettooltip()
        {
            // A setting of "0" gives an empty string, which switches the marker off; any other
            // value returns the fixed marker. Getlightbox works the same way.
            if (tstooltip.Noidung == "0")
                return "";
            return "screenshot";
        }
        #endregion
        #region "Hien thi lightbox"
        protected string Getlightbox()
        {
            if (tslightbox.Noidung == "0")
                return "";
            return "sliders-wrap-inner";
        }
        #endregion
    }
}
