/*
 * Renders a product detail view chosen by the Tendanhmuc query-string value, with price, currency,
 * images, a meta description and an optional countdown script, and handles adding the product to a
 * session cart and posting threaded comments. Page_Load runs on every request, postbacks included.
 * It first reads display parameters, then loads the product into the shared sp field, localizes
 * labels through rm and ci, and fills the delivery-fee text. The product id is kept in ViewState
 * for the cart button, while comments and attribute tabs are keyed on the Masanpham query-string
 * value. Top-level comments carry ParentID "0", and replies are bound per repeater item.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataAccessLayer;
using BussinessLogicLayer;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl__sanphamchitiet : System.Web.UI.UserControl
    {
        /// <summary>
        /// Holds the parameter named "Hình thức hiển thị" as found by Getthamso, or null if no such
        /// parameter is listed.
        /// </summary>
        protected Thamso ts;
        protected string kt;
        /// <summary>
        /// Holds the "Hiển thị khi giá bằng 0" parameter; Getkieutien compares the formatted price
        /// against its Noidung.
        /// </summary>
        protected Thamso tshtg0;
        private Thamso tstooltip;
        private Thamso tslightbox;
        private Thamso tsgiacu;
        private Thamso tshethang;
        private Sanpham sp;
        public Render_dm_ldm_dmvt_kht_vt rd { get; set; }
        protected string anh;
        /// <summary>
        /// Prefixed to every image path built in Getsanpham.
        /// </summary>
        public string language { get; set; }
        public System.Globalization.CultureInfo ci { get; set; }
        /// <summary>
        /// The host must set rm and ci before the load event, because LoadString and both comment
        /// validation alerts read them.
        /// </summary>
        public System.Resources.ResourceManager rm { get; set; }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {

            }
            // Getthamso must run before Getsanpham, since Getsanpham calls Getkieutien, which
            // reads tshtg0 set here. Nothing is limited to first load, so every postback repeats
            // all four steps.
            Getthamso();
            Getsanpham();
            LoadString(ci);
            Getphigiaohang();
        }
        private void Getphigiaohang()
        {
            Danhmuc dm = new Danhmuc();
            Danhmuctopic dmtopic = new Danhmuctopic();
            try
            {
                // The delivery-fee text is the Mota of category 273; any failure is swallowed and
                // the literal keeps its markup value.
                dm = dmtopic.Getdanhmuc_bymadanhmuc(273);
                ltrphigiaohang.Text = dm.Mota;
            }
            catch { }
        }
        public void LoadString(System.Globalization.CultureInfo ci)
        {
            ltrgiacunn.Text = rm.GetString("ltrgiacu", ci);
            ltrgiann.Text = rm.GetString("ltrgia", ci);
            ltrsoluong.Text = rm.GetString("ltrsoluong", ci);

            pnltitlecomment.Text = rm.GetString("pnltitlecomment", ci);

            txtdienthoai_TextBoxWatermarkExtender.WatermarkText = rm.GetString("txtdienthoai", ci);
            txttenkhachhang_TextBoxWatermarkExtender.WatermarkText = rm.GetString("txttenkhachhang", ci);
            txtemail_TextBoxWatermarkExtender.WatermarkText = rm.GetString("txtemail", ci);
            txtnoidung_TextBoxWatermarkExtender.WatermarkText = rm.GetString("txtnoidung", ci);

            bttbinhluan.Text = rm.GetString("bttbinhluan", ci);
        }
        ///////////lấy thông tin sp
        private void Getsanpham()
        {
            Common.Stringtopic ChuyenChuoi = new Common.Stringtopic();
            string kyhieu = "0";
            if (Request.QueryString["Tendanhmuc"] != null)
                kyhieu = Request.QueryString["Tendanhmuc"];
            sp = new Sanpham();
            Sanphamtopic sptopic = new Sanphamtopic();
            // The lookup uses the raw Tendanhmuc value, so the record selected depends only on
            // that query-string key.
            sp.Kyhieu = Request.QueryString["Tendanhmuc"];
            sp = sptopic.Select_kyhieu(sp);
            // Diemthuong is incremented and saved on each load, postbacks included; for example
            // "41" is stored as "42".
            sp.Diemthuong = (Convert.ToInt32(sp.Diemthuong) + 1).ToString();
            sptopic.Updatedetail(sp);
            ltrtensanpham.Text = sp.Tensanpham;
            ltrmotasp.Text = sp.Mota;
            lblgiamoi.Text = Getgia(sp.Gia);
            ltrchitiet.Text = sp.Chitiet;
            imganhsanpham.ImageUrl = language + "/User/images_upload/" + sp.Anh;
            // The lightbox image uses the same file name under a Lightbox subfolder.
            anh = language + "/User/images_upload/Lightbox/" + sp.Anh;
            imganhsanpham.AlternateText = sp.Tensanpham;
            this.Page.Title = sp.Tensanpham;
            HtmlMeta des = new HtmlMeta();
            des.Name = "Description";
            // The HTML-decoded description is shortened to 150 by Cutstringmeta before it becomes
            // the meta content.
            des.Content = ChuyenChuoi.Cutstringmeta(System.Web.HttpUtility.HtmlDecode(sp.Mota), 150);
            // The meta tag is inserted at index 1 of the head controls rather than appended.
            this.Page.Header.Controls.AddAt(1, des);

            // Runs after lblgiamoi is filled, because Getkieutien reads that label's text.
            Getkieutien(sp.Makieutien);
            // The old-price panel appears only when Giacu is anything other than the exact string
            // "0".
            if (sp.Giacu != "0")
            {
                pnlgiacu.Visible = true;
                ltrgiacu.Text = Getgia(sp.Giacu);
            }
            // Saved for imbgiohang_Click, which runs on a postback and reads the product id back
            // from ViewState.
            ViewState.Add("Masanpham", sp.Masanpham);
        }
        private void Getthuoctinhthuoctinh()
        {
            string kyhieu = "0";
            if (Request.QueryString["Masanpham"] != null)
                kyhieu = Request.QueryString["Masanpham"];
            Thuoctinhsanpham thuoctinhsp = new Thuoctinhsanpham();
            Thuoctinhsanphamtopic thuoctinhsptopic = new Thuoctinhsanphamtopic();
            List<Thuoctinhsanpham> lstthuoctinhsanpham = new List<Thuoctinhsanpham>();
            thuoctinhsp.Maloaithuoctinh = "4";
            thuoctinhsp.Masanpham = kyhieu;
            lstthuoctinhsanpham = thuoctinhsptopic.GetallThuoctinhsanpham_bymasanpham_maloaithuoctinh(thuoctinhsp);
        }
        private void Getkieutien(string makieutien)
        {
            Kieutien kieutien = new Kieutien();
            Kieutientopic kieutientopic = new Kieutientopic();
            kieutien.Makieutien = makieutien;
            kieutien = kieutientopic.Getkieutien_bymakieutien(kieutien);
            // The first currency label is left unset when the formatted price equals the
            // zero-price display text; the second label is always filled.
            if (lblgiamoi.Text != tshtg0.Noidung)
                ltrkieutien.Text = kieutien.Tenkieutien;
            ltrkieutien2.Text = kieutien.Tenkieutien;
        }

        /////////////////////////thong so
        private void Getthamso()
        {
            string mchuyenmuc = "0";
            if (Request.QueryString["Masanpham"] != null)
                mchuyenmuc = Request.QueryString["Masanpham"];
            Thamsotopic tstopic = new Thamsotopic();
            List<Thamso> lstthamso = new List<Thamso>();
            lstthamso = tstopic.Getallthamsoxml();
            // Parameters are matched by exact name; if a name repeats, the last match wins. The
            // tab and comment sections load only when their parameter's Noidung is "1".
            foreach (Thamso item in lstthamso)
            {
                if (item.Tenthamso == "Hình thức hiển thị")
                    ts = item;
                else if (item.Tenthamso == "Kiểu tiền")
                {
                    kt = item.Noidung;
                }
                else if(item.Tenthamso == "Hiển thị khi giá bằng 0")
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
                else if (item.Tenthamso == "Giá cũ / giá mới")
                {
                    tsgiacu = item;
                }
                else if (item.Tenthamso == "Hết hàng / còn hàng")
                {
                    tshethang = item;
                }
                else if (item.Tenthamso== "Hiển thị loại thuộc tính tab")
                {
                    if(item.Noidung == "1")
                    {
                        pnlthuoctinhtab.Visible = true;
                        Getthuoctinhtab(mchuyenmuc);
                    }
                    
                }
                else if(item.Tenthamso == "Chức năng bình luận")
                {
                    if(item.Noidung == "1")
                    {
                        pnlcomment.Visible = true;
                        Getcomment(mchuyenmuc);
                    }
                }
            }
        }
        /// <summary>
        /// Formats a raw price string through Common.Price.Getpricevn; Getsanpham uses it for both
        /// current and old prices.
        /// </summary>
        public string Getgia(string gia)
        {
            Common.Price pr = new Common.Price();
            return pr.Getpricevn(gia);
        }
        private void Getthuoctinhtab(string masanpham)
        {
            List<Thuoctinhsanpham> lstthuoctinh = new List<Thuoctinhsanpham>();
            Thuoctinhsanphamtopic thuoctinhtopic = new Thuoctinhsanphamtopic();
            Thuoctinhsanpham thuoctinh = new Thuoctinhsanpham();
            thuoctinh.Masanpham = masanpham;
            thuoctinh.Maloaithuoctinh = "1";
            lstthuoctinh = thuoctinhtopic.GetallThuoctinhsanpham_bymasanpham_maloaithuoctinh(thuoctinh);
            // The tab panel is hidden when the product has no attributes of type "1", but both
            // repeaters are still bound, here with an empty list.
            if (lstthuoctinh.Count == 0)
                pnlthuoctinhtab.Visible = false;
            rptthuoctinhtab.DataSource = lstthuoctinh;
            rptthuoctinhtab.DataBind();

            rptthuoctinhtab2.DataSource = lstthuoctinh;
            rptthuoctinhtab2.DataBind();
        }

        private void Getcomment(string masanpham)
        {
            List<Comment> lstcomment = new List<Comment>();
            Commenttopic ctopic = new Commenttopic();
            Comment c = new Comment();
            c.Masanpham = masanpham;
            // ParentID "0" selects top-level comments only, so the count shown below excludes
            // replies.
            c.ParentID = "0";
            lstcomment = ctopic.Getcomment_bymasanpham_parentid(c);
            rptcomment.DataSource = lstcomment;
            rptcomment.DataBind();
            ltrquacomment.Text = lstcomment.Count.ToString();
        }
        private void Getthongbao()
        {
            txttenkhachhang.Text = "";
            txtnoidung.Text = "";
            txtemail.Text = "";
            txtdienthoai.Text = "";
        }

        public string Getlink()
        {
            Thamso hthien = new Thamso();
            Thamsotopic hthientopic = new Thamsotopic();
            hthien = new Thamso();
            // The display-form parameter is fetched by name here instead of reusing the ts field,
            // then passed to Getduonglink to build the cart URL.
            hthien = hthientopic.Getthamso_bytenthamso("Hình thức hiển thị");
            Quanlyduonglink q = new Quanlyduonglink();
            return q.Getduonglink("Giỏ hàng <*>", "0", "Giohang", hthien.Noidung, language);
        }
        public string Getdate(string date)
        {
            Common.Datetimetopic dt = new Common.Datetimetopic();
            return dt.Getsortdatetime(Convert.ToDateTime(date));
        }

        /////////////load giỏ hàng
        private void Getgiohang(int masanpham)
        {
            // Quantity defaults to 1 when the box is empty; non-numeric text makes Convert.ToInt16
            // throw.
            int soluong = 1;
            if (txtsoluong.Text != "")
            {
                soluong = Convert.ToInt16(txtsoluong.Text);
            }
            Giohang gh = new Giohang();
            // The current session cart table is passed in and the returned table replaces it in
            // the session.
            Session.Contents["Giohang"] = gh.gio_hang(masanpham, soluong, (DataTable)Session["Giohang"]);
        }
        protected void imbgiohang_Click(object sender, EventArgs e)
        {
            Getgiohang(Convert.ToInt32(ViewState["Masanpham"]));
            // Adds to the cart first, then redirects to the cart page link.
            Response.Redirect(Getlink());
        }
        /////////// thêm binh luan
        protected void bttbinhluan_Click(object sender, EventArgs e)
        {
            string mas = "0";
            // Content and name are required; phone and email may be empty. Otherwise a localized
            // alert is registered through the update panel.
            if (txtnoidung.Text == "" || txttenkhachhang.Text=="")
            {
                ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "thongbao",
                "alert('"+ rm.GetString("Thongbaobinhluan", ci) + "');", true);
                //nhap du thong tin
            }
            else
            {
                if (Request.QueryString["Masanpham"] != null)
                    mas = Request.QueryString["Masanpham"];
                Comment cmt = new Comment();
                Commenttopic cmtopic = new Commenttopic();
                cmt.Masanpham = mas;
                cmt.Mota = txtnoidung.Text;
                cmt.Ngaythang = DateTime.Now.ToString();
                cmt.Dienthoai = txtdienthoai.Text;
                cmt.Email = txtemail.Text;
                cmt.ParentID = "0";
                cmt.Tenkhachhang = txttenkhachhang.Text;
                // After inserting, the top-level list is rebound so the new comment and count
                // appear, and Getthongbao clears the form fields.
                cmtopic.Insertcomment(cmt);
                Getcomment(mas);
                Getthongbao();
            }
            
        }
        protected void rptcomment_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if(e.CommandName == "reply")
            {
                // A "reply" command only reveals that item's reply panel; the "comment" command
                // from the same item then posts the reply.
                Panel pnlchildcomment = (Panel)e.Item.FindControl("pnlchildcomment");
                pnlchildcomment.Visible = true;
            }
            else if(e.CommandName == "comment")
            {
                string mas = "0";
                TextBox nd = (TextBox)e.Item.FindControl("txtnoidungchild");
                TextBox ss = (TextBox)e.Item.FindControl("txtdienthoaichild");
                TextBox dt = (TextBox)e.Item.FindControl("txtemailchild");
                TextBox tk = (TextBox)e.Item.FindControl("txttenkhachhangchild");
                if(nd.Text =="" || tk.Text =="")
                {
                    ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "thongbao",
                    "alert('" + rm.GetString("Thongbaobinhluan", ci) + "');", true);
                    //nhap du thong tin
                }    
                else
                {
                    if (Request.QueryString["Masanpham"] != null)
                        mas = Request.QueryString["Masanpham"];
                    Comment cmt = new Comment();
                    Commenttopic cmtopic = new Commenttopic();
                    cmt.Masanpham = mas;
                    cmt.Mota = nd.Text;
                    cmt.Ngaythang = DateTime.Now.ToString();
                    cmt.Dienthoai = ss.Text;
                    cmt.Email = dt.Text;
                    // The parent comment id comes from the button's CommandArgument, linking the
                    // reply to that top-level comment.
                    cmt.ParentID = e.CommandArgument.ToString();
                    cmt.Tenkhachhang = tk.Text;
                    cmtopic.Insertcomment(cmt);
                    Getcomment(mas);
                }    
            }
        }

        protected void btthuy_Click(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "CloseWindow", "toggle('popUpDiv')", true);
        }

        protected void rptcomment_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            string mas = "0";
            if (Request.QueryString["Masanpham"] != null)
                mas = Request.QueryString["Masanpham"];
            HiddenField hdfmacomment = (HiddenField)e.Item.FindControl("hdfmacomment");
            Repeater rptcomment1 = (Repeater)e.Item.FindControl("rptcommentchild");
            List<Comment> lstparen = new List<Comment>();
            Commenttopic commenttopic = new Commenttopic();
            Comment comment = new Comment();
            comment.Masanpham = mas;
            // Each bound top-level item loads its own replies by using the hidden comment id as
            // ParentID, which costs one query per comment.
            comment.ParentID = hdfmacomment.Value;
            lstparen = commenttopic.Getcomment_bymasanpham_parentid(comment);
            rptcomment1.DataSource = lstparen;
            rptcomment1.DataBind();
        }
        private DateTime GetStartTime()
        {
            DateTime date = DateTime.Now;
            return date;
        }

        private DateTime GetEndTime(DateTime pNgay)
        {
            // Rebuilds the time without milliseconds, so the difference computed in HienScript is
            // in whole seconds.
            return new DateTime(pNgay.Year, pNgay.Month, pNgay.Day, pNgay.Hour, pNgay.Minute, pNgay.Second);
        }
        protected string HienScript()
        {
            string Result = "";
            try
            {
                string macon = "";
                string ngaybatdau = sp.Filedinhkem;
                // Filedinhkem is split on '/' and the first six parts become date and time, e.g.
                // parts a/b/c/h/m/s give "a/b/c h:m:s" for DateTime.Parse with the current
                // culture.
                string[] ngay = ngaybatdau.Split('/');
                DateTime dt1 = DateTime.Parse(ngay[0] + "/" + ngay[1] + "/" + ngay[2] + " " + ngay[3] + ":" + ngay[4] + ":" + ngay[5]);
                // Seconds remaining until that moment; the value is negative once the moment has
                // passed.
                double dblSeconds = (GetEndTime(dt1) - GetEndTime(System.DateTime.Now)).TotalSeconds;
                // The script decrements leave every second and writes total hours, minutes and
                // seconds into the element with id timelabel. For leave = 90061, day = 1, ho = 25,
                // minute = 1501 - 1440 - 60 = 1 and second = 1, giving "25:01:01". macon is empty,
                // so no name suffix is added.
                Result += "<script type=\"text/javascript\">" +
                  "var leave" + macon + " = " + dblSeconds + ";" +
                  "CounterTimer" + macon + "();" +

                  "var interv=setInterval(CounterTimer" + macon + ",1000);" +

                  "function CounterTimer" + macon + "()" +
                  "{" +
                  "var day" + macon + " = Math.floor(leave" + macon + " / ( 60 * 60 * 24));" +
                   "var ho" + macon + " = Math.floor(leave" + macon + " / 3600);" +
                  "var hour" + macon + " = Math.floor(leave" + macon + " / 3600) - (day" + macon + " * 24);" +
                  "var minute" + macon + " = Math.floor(leave" + macon + " / 60) - (day" + macon + " * 24 *60) - (hour" + macon + " * 60);" +
                  "var second" + macon + " = Math.floor(leave" + macon + ") - (day" + macon + " * 24 *60*60) - (hour" + macon + " * 60 * 60) - (minute" + macon + "*60);" +
                  "hour" + macon + "=hour" + macon + "<10 ? \"0\" + hour" + macon + " : hour" + macon + ";" +
                  "minute" + macon + "=minute" + macon + "<10 ? \"0\" + minute" + macon + " : minute" + macon + ";" +
                  "second" + macon + "=second" + macon + "<10 ? \"0\" + second" + macon + " : second" + macon + ";" +
                  "var remain" + macon + "= \"<span>\"+ho" + macon + " + \"</span>:<span>\"+minute" + macon + "+\"</span>:<span>\"+second" + macon + "+\"</span>\";" +
                 "leave" + macon + "=leave" + macon + "-1;" +
                "document.getElementById(\"timelabel" + macon + "\").innerHTML=remain" + macon + ";" +
                  "}" +

                  "</script>";
            }
            catch { }
            // Returns an empty string when parsing fails, for example when fewer than six parts
            // are present or sp is unset.
            return Result;
        }
    }
}
