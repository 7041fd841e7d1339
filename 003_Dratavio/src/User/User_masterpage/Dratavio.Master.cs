/*
 * Builds the public site's shared page frame at run time. During Init it fixes the culture and
 * resource manager, looks up an ordered list of layout positions, applies the first position's
 * theme, and fills numbered placeholders with user controls. Each position's category records come
 * from Getdanhmuc_by_idvitri and pass one by one through Getinterface. Getinterface picks a
 * control by the record's display-type code and hands it the record, the language prefix, a
 * display parameter string and, for many controls, the shared culture and resource manager. The rm
 * and ci fields are set by loadngongu before any control receives them, so that call must stay
 * first in Page_Init. Page_Load acts only on non-postback requests, setting the form's post target
 * and the support phone literal, while two click handlers show and hide a popup panel.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using BussinessLogicLayer;
using DataAccessLayer;
using Common;
using System.Globalization;
using System.Threading;
using System.Reflection;
using System.Resources;
using System.Xml;
namespace Dratavio.User.User_masterpage
{
    public partial class Dratavio : System.Web.UI.MasterPage
    {
        /// <summary>
        /// URL prefix put in front of theme stylesheet paths and handed to the controls. An
        /// appSettings value of "en" gives "/en", and an empty value gives "". A missing key reads
        /// as null, which differs from "", so the result is "/" followed by nothing, that is "/".
        /// </summary>
        protected string language = System.Configuration.ConfigurationSettings.AppSettings["language"] != "" ? "/" + System.Configuration.ConfigurationSettings.AppSettings["language"] : "";
        /// <summary>
        /// Resource manager over the global resources, created in loadngongu and given by reference
        /// to every control that has an rm property, so they all share this one instance.
        /// </summary>
        private ResourceManager rm;
        /// <summary>
        /// Culture read back from the current thread in loadngongu; passed to controls alongside
        /// rm.
        /// </summary>
        private CultureInfo ci;
        /// <summary>
        /// Runs after Page_Init has already built the dynamic controls; its own work is limited to
        /// requests that are not postbacks.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                
                    // Sets the form's action to the URL exactly as the browser requested it, path
                    // and query string included, so a postback returns to that same address.
                    form1.Action = Request.RawUrl;
                // Fills the support phone literal from a fixed category record; see Getdienthoai.
                Getdienthoai();
            }
        }
        /// <summary>
        /// Runs on every request, postbacks included, so the dynamically loaded controls are
        /// recreated each time before the page reaches its load phase.
        /// </summary>
        private void Page_Init(object sender, EventArgs e)
        {
            // Must run before anything below, because it sets rm and ci, which Getinterface and
            // the contact control read; calling it later would hand the controls null values.
            loadngongu();
            Thamso ts = new Thamso();
            // Display parameter record looked up by its name; only its Noidung text is used,
            // passed as tshtht to each control that takes one.
            ts = new Thamsotopic().Getthamso_bytenthamso("Hình thức hiển thị");
            List<Vitri> lst_vitri = new List<Vitri>();
            // Layout positions whose name matches the given pattern, ordered ascending. That order
            // decides which placeholder each position fills through the counter below, so a change
            // in the lookup's ordering moves content between placeholders.
            lst_vitri = new Vitritopic().GetVitri_bytenvitri_thutu_asc(new Vitri() { Tenvitri = "Trang chủ <*>" });
            // The first position's theme styles the whole page. If the lookup returns no
            // positions, indexing [0] throws ArgumentOutOfRangeException and Init stops here.
            Gettheme(lst_vitri[0]);

            Tonghop_danhmuc tonghop = new Tonghop_danhmuc();
            List<Render_dm_ldm_dmvt_kht_vt> lstid = new List<Render_dm_ldm_dmvt_kht_vt>();
            // One-based index of the current position in lst_vitri. The first position fills
            // ContentPlaceHolder1, the second ContentPlaceHolder2, and so on for the branches
            // below. It increases once per position whichever branch ran, so a position's
            // placeholder depends only on where it sits in the list.
            int dem = 1;
            foreach (Vitri vt in lst_vitri)
            {
                // Fetches the render records of the categories assigned to this position.
                // Convert.ToInt16 throws if Mavitri cannot be read as a 16-bit integer; for
                // example, 40000 overflows.
                lstid = tonghop.Getdanhmuc_by_idvitri(Convert.ToInt16(vt.Mavitri), vt.Tenvitri);
                if (dem == 1)
                {
                    // Records are rendered in list order, so the order returned by
                    // Getdanhmuc_by_idvitri is the on-screen order inside the placeholder.
                    foreach (Render_dm_ldm_dmvt_kht_vt rd in lstid)
                        Getinterface(rd, ContentPlaceHolder1, ts.Noidung);


                }
                else if (dem == 2)
                {
                    foreach (Render_dm_ldm_dmvt_kht_vt rd in lstid)
                    {
                        Getinterface(rd, ContentPlaceHolder2, ts.Noidung);
                    }

                }
                else if (dem == 3)
                {
                    foreach (Render_dm_ldm_dmvt_kht_vt rd in lstid)
                    {
                        Getinterface(rd, ContentPlaceHolder3, ts.Noidung);
                    }
                }
                else if (dem == 4)
                {
                    foreach (Render_dm_ldm_dmvt_kht_vt rd in lstid)
                    {
                        // Every record of the fourth position has vt_thutu overwritten with 4
                        // before the control receives it. The record is a class instance, so the
                        // control sees 4 whatever the stored value was, and the change also stays
                        // in lstid.
                        rd.vt_thutu = 4;
                        Getinterface(rd, ContentPlaceHolder4, ts.Noidung);
                    }
                }

                else if (dem == 5)
                {
                    // An empty fifth position hides the whole col_1 column and widens
                    // content_right to fill the row. With at least one record, both keep the
                    // layout defined in the markup.
                    if (lstid.Count == 0)
                    {
                        col_1.Style.Add("display", "none");
                        content_right.Style.Add("width", "100% !important");
                    }
                    foreach (Render_dm_ldm_dmvt_kht_vt rd in lstid)
                        Getinterface(rd, ContentPlaceHolder5, ts.Noidung);
                }
                else if (dem == 7)
                {
                    // Same collapse for the seventh position: with no records, col_3 is hidden and
                    // col_2 takes the full width. The !important inside the inline style lets it
                    // override !important widths from the theme stylesheets too.
                    if (lstid.Count == 0)
                    {
                        col_3.Style.Add("display", "none");
                        col_2.Style.Add("width", "100% !important");
                    }
                    foreach (Render_dm_ldm_dmvt_kht_vt rd in lstid)
                        Getinterface(rd, ContentPlaceHolder7, ts.Noidung);
                }
                else if (dem == 8)
                {
                    foreach (Render_dm_ldm_dmvt_kht_vt rd in lstid)
                        Getinterface(rd, ContentPlaceHolder8, ts.Noidung);
                }
                dem++;
            }

            // The contact form is added to ContentPlaceHolder9 on every request, regardless of the
            // positions. It gets an empty render record instead of a category's record, plus the
            // language prefix and the shared culture and resource manager.
            global::Dratavio.User.User_usercontrol.WebUserControl_lienhe Usercontrol_lienhe = (global::Dratavio.User.User_usercontrol.WebUserControl_lienhe)LoadControl("~/User/User_usercontrol/WebUserControl_lienhe.ascx");
            Usercontrol_lienhe.rd = new Render_dm_ldm_dmvt_kht_vt();
            Usercontrol_lienhe.language = this.language;
            Usercontrol_lienhe.ci = ci;
            Usercontrol_lienhe.rm = rm;
            ContentPlaceHolder9.Controls.Add(Usercontrol_lienhe);

        }
        #region nap theme
        /// <summary>
        /// Loads the Theme record by the position's theme code and uses the Tieude of the returned
        /// record as the folder name under ~/App_Themes. Each file in that folder's css subfolder
        /// becomes a stylesheet URL passed to AddCSSdr and added to the head placeholder. For
        /// example, language "/en", Tieude "Blue" and file "site.css" give
        /// "/en/App_Themes/Blue/css/site.css".
        /// </summary>
        private void Gettheme(Vitri vt)
        {
            Theme tm = new Theme();
            Themetopic tmt = new Themetopic();
            tm.Matheme = vt.Theme;
            tm = tmt.Gettheme_bymatheme(tm);
            Filetopic filetopic = new Filetopic();
            List<string> lstfile = new List<string>();
            BasePage Dratavio = new BasePage();
            // Entries are treated as bare file names, since each is appended to the folder path
            // below. An empty folder adds no stylesheet.
            lstfile = filetopic.Getfile_infolder("~/App_Themes/" + tm.Tieude + "/css/");
            foreach (string item in lstfile)
            {
                head.Controls.Add(new LiteralControl(Dratavio.AddCSSdr(this.language + "/App_Themes/" + tm.Tieude + "/css/" + item)));
            }
            Label lblJavaScript = new Label();
            // Reads the script markup to inject from js.xml in the site's User/XML folder; the
            // using block closes the file even if reading throws.
            using (XmlTextReader xtrToXML = new XmlTextReader(Server.MapPath("~/User/XML/js.xml")))
            {
                // With XmlResolver set to null, the reader does not fetch external DTDs or
                // entities that the file refers to.
                xtrToXML.XmlResolver = null;
                while (xtrToXML.Read())
                {
                    // Every text node overwrites the label's text, so only the last text node in
                    // the document reaches the page. CDATA sections are a different node type and
                    // are not picked up by this test.
                    if (xtrToXML.NodeType == XmlNodeType.Text)
                    {
                        lblJavaScript.Text = xtrToXML.Value;
                    }
                }
            }
            // Label renders its Text without HTML encoding, so the text from the XML reaches the
            // head as live markup, wrapped in the label's span.
            head.Controls.Add(lblJavaScript);
        }
        /// <summary>
        /// Attaches one user control for a category record. All candidate controls are loaded first
        /// with LoadControl, and then the Kht_makieuhienthi code selects the single control that is
        /// configured and added to cp. The others are never added to the tree. A code with no
        /// branch, such as 0, adds nothing. tshtht is the display parameter text passed down from
        /// Page_Init.
        /// </summary>
        public void Getinterface(Render_dm_ldm_dmvt_kht_vt rd, ContentPlaceHolder cp, string tshtht)
        {
            // Each call loads all 38 controls from their .ascx files; only the one matching the
            // code below is placed in the control tree.
            global::Dratavio.User.User_usercontrol.WebUserControl_banner uc = (global::Dratavio.User.User_usercontrol.WebUserControl_banner)LoadControl("~/User/User_usercontrol/WebUserControl_banner.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_menungang menungang = (global::Dratavio.User.User_usercontrol.WebUserControl_menungang)LoadControl("~/User/User_usercontrol/WebUserControl_menungang.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_menudoc menudoc = (global::Dratavio.User.User_usercontrol.WebUserControl_menudoc)LoadControl("~/User/User_usercontrol/WebUserControl_menudoc.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_hotrotructuyen hotrotructuyen = (global::Dratavio.User.User_usercontrol.WebUserControl_hotrotructuyen)LoadControl("~/User/User_usercontrol/WebUserControl_hotrotructuyen.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_ten_motadanhmuc_quangcao tqc = (global::Dratavio.User.User_usercontrol.WebUserControl_ten_motadanhmuc_quangcao)LoadControl("~/User/User_usercontrol/WebUserControl_ten_motadanhmuc_quangcao.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_thongketruycap tongtruycap = (global::Dratavio.User.User_usercontrol.WebUserControl_thongketruycap)LoadControl("~/User/User_usercontrol/WebUserControl_thongketruycap.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_tendanhmuc_giohang uc_giohang = (global::Dratavio.User.User_usercontrol.WebUserControl_tendanhmuc_giohang)LoadControl("~/User/User_usercontrol/WebUserControl_tendanhmuc_giohang.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_tendanhmuc_timkiem timkiem = (global::Dratavio.User.User_usercontrol.WebUserControl_tendanhmuc_timkiem)LoadControl("~/User/User_usercontrol/WebUserControl_tendanhmuc_timkiem.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_ten_anhtintuc slidetintuc = (global::Dratavio.User.User_usercontrol.WebUserControl_ten_anhtintuc)LoadControl("~/User/User_usercontrol/WebUserControl_ten_anhtintuc.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_sanpham_ten_anh_gia sanpham = (global::Dratavio.User.User_usercontrol.WebUserControl_sanpham_ten_anh_gia)LoadControl("~/User/User_usercontrol/WebUserControl_sanpham_ten_anh_gia.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl__sanphamchitiet sanphamchitiet = (global::Dratavio.User.User_usercontrol.WebUserControl__sanphamchitiet)LoadControl("~/User/User_usercontrol/WebUserControl__sanphamchitiet.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_lienhe lienhe = (global::Dratavio.User.User_usercontrol.WebUserControl_lienhe)LoadControl("~/User/User_usercontrol/WebUserControl_lienhe.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_tintucchitiet uc_tintucchitiet = (global::Dratavio.User.User_usercontrol.WebUserControl_tintucchitiet)LoadControl("~/User/User_usercontrol/WebUserControl_tintucchitiet.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_giohang giohang = (global::Dratavio.User.User_usercontrol.WebUserControl_giohang)LoadControl("~/User/User_usercontrol/WebUserControl_giohang.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_thongtinkhachhang khachhang = (global::Dratavio.User.User_usercontrol.WebUserControl_thongtinkhachhang)LoadControl("~/User/User_usercontrol/WebUserControl_thongtinkhachhang.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_danhmuc_ten_mota_ogiua danhmuc_tieude_motangan = (global::Dratavio.User.User_usercontrol.WebUserControl_danhmuc_ten_mota_ogiua)LoadControl("~/User/User_usercontrol/WebUserControl_danhmuc_ten_mota_ogiua.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_bosuutapanh bosuutapanh = (global::Dratavio.User.User_usercontrol.WebUserControl_bosuutapanh)LoadControl("~/User/User_usercontrol/WebUserControl_bosuutapanh.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_tintuc_ten tintuc = (global::Dratavio.User.User_usercontrol.WebUserControl_tintuc_ten)LoadControl("~/User/User_usercontrol/WebUserControl_tintuc_ten.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_sanphamcungloai sanphamcungloai = (global::Dratavio.User.User_usercontrol.WebUserControl_sanphamcungloai)LoadControl("~/User/User_usercontrol/WebUserControl_sanphamcungloai.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_timkiemchitiet timkiemchitiet = (global::Dratavio.User.User_usercontrol.WebUserControl_timkiemchitiet)LoadControl("~/User/User_usercontrol/WebUserControl_timkiemchitiet.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_sanphammoinhat uc_sanphammoinhat = (global::Dratavio.User.User_usercontrol.WebUserControl_sanphammoinhat)LoadControl("~/User/User_usercontrol/WebUserControl_sanphammoinhat.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_tincungloai tincungloai = (global::Dratavio.User.User_usercontrol.WebUserControl_tincungloai)LoadControl("~/User/User_usercontrol/WebUserControl_tincungloai.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_tinmoi tinmoi = (global::Dratavio.User.User_usercontrol.WebUserControl_tinmoi)LoadControl("~/User/User_usercontrol/WebUserControl_tinmoi.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_sanpham_khuyenmai ctrl_sanpham_khuyenmai = (global::Dratavio.User.User_usercontrol.WebUserControl_sanpham_khuyenmai)LoadControl("~/User/User_usercontrol/WebUserControl_sanpham_khuyenmai.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_slideanh2 userct = (global::Dratavio.User.User_usercontrol.WebUserControl_slideanh2)LoadControl("~/User/User_usercontrol/WebUserControl_slideanh2.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_slidesanpham slidesanpham = (global::Dratavio.User.User_usercontrol.WebUserControl_slidesanpham)LoadControl("~/User/User_usercontrol/WebUserControl_slidesanpham.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_sanpham_danhmuc sanpham_danhmuc = (global::Dratavio.User.User_usercontrol.WebUserControl_sanpham_danhmuc)LoadControl("~/User/User_usercontrol/WebUserControl_sanpham_danhmuc.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_menuphu menu_phu = (global::Dratavio.User.User_usercontrol.WebUserControl_menuphu)LoadControl("~/User/User_usercontrol/WebUserControl_menuphu.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_thongtinthanhvien thongtinthanhvien = (global::Dratavio.User.User_usercontrol.WebUserControl_thongtinthanhvien)LoadControl("~/User/User_usercontrol/WebUserControl_thongtinthanhvien.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_dangnhapchitiet dangnhapchitiet = (global::Dratavio.User.User_usercontrol.WebUserControl_dangnhapchitiet)LoadControl("~/User/User_usercontrol/WebUserControl_dangnhapchitiet.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_tags tags = (global::Dratavio.User.User_usercontrol.WebUserControl_tags)LoadControl("~/User/User_usercontrol/WebUserControl_tags.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_slideintroflash slideintro = (global::Dratavio.User.User_usercontrol.WebUserControl_slideintroflash)LoadControl("~/User/User_usercontrol/WebUserControl_slideintroflash.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_catalogue htmlcatalogue = (global::Dratavio.User.User_usercontrol.WebUserControl_catalogue)LoadControl("~/User/User_usercontrol/WebUserControl_catalogue.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_dangnhapthehien dangnhap = (global::Dratavio.User.User_usercontrol.WebUserControl_dangnhapthehien)LoadControl("~/User/User_usercontrol/WebUserControl_dangnhapthehien.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_quenmatkhau quenmatkhau = (global::Dratavio.User.User_usercontrol.WebUserControl_quenmatkhau)LoadControl("~/User/User_usercontrol/WebUserControl_quenmatkhau.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_dangky uc_dangky = (global::Dratavio.User.User_usercontrol.WebUserControl_dangky)LoadControl("~/User/User_usercontrol/WebUserControl_dangky.ascx");
            global::Dratavio.User.User_usercontrol.WebUserControl_tintucslide tintucslide = (global::Dratavio.User.User_usercontrol.WebUserControl_tintucslide)LoadControl("~/User/User_usercontrol/WebUserControl_tintucslide.ascx");
            global::Dratavio.User.User_usercontrol.Catalogue_ebook.module module = (global::Dratavio.User.User_usercontrol.Catalogue_ebook.module)LoadControl("~/User/User_usercontrol/Catalogue_ebook/module.ascx");
            // Each branch sets the control's properties before Controls.Add, so the values are in
            // place when Add brings the control's lifecycle up to the page's current stage. Any
            // exception from a setter or from Add is caught and discarded, which leaves that
            // record without output while the caller moves on to the next record.
            if (rd.Kht_makieuhienthi == 1)
            {
                try
                {
                    // Banner control receives the display parameter, the record, the language
                    // prefix and the shared culture and resource manager.
                    uc.tshtht = tshtht;
                    uc.rd = rd;
                    uc.language = this.language;
                    uc.ci = this.ci;
                    uc.rm = rm;
                    cp.Controls.Add(uc);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 2)
            {
                try
                {
                    // Horizontal menu gets the display parameter, the record and the language
                    // prefix, but no culture or resource manager; the vertical menu below is set
                    // up the same way.
                    menungang.tshtht = tshtht;
                    menungang.rd = rd;
                    menungang.language = this.language;
                    cp.Controls.Add(menungang);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 3)
            {
                try
                {
                    menudoc.tshtht = tshtht;
                    menudoc.rd = rd;
                    menudoc.language = this.language;
                    cp.Controls.Add(menudoc);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 4)
            {
                try
                {
                    // Online support control receives only the record and the language prefix.
                    hotrotructuyen.rd = rd;
                    hotrotructuyen.language = this.language;
                    cp.Controls.Add(hotrotructuyen);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 5)
            {
                try
                {
                    tqc.rd = rd;
                    tqc.language = this.language;
                    cp.Controls.Add(tqc);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 6)
            {
                try
                {
                    tongtruycap.rd = rd;
                    tongtruycap.language = this.language;
                    tongtruycap.ci = ci;
                    tongtruycap.rm = rm;
                    cp.Controls.Add(tongtruycap);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 7)
            {
                try
                {
                    uc_giohang.rd = rd;
                    uc_giohang.tshtht = tshtht;
                    uc_giohang.language = this.language;
                    uc_giohang.ci = ci;
                    uc_giohang.rm = rm;
                    cp.Controls.Add(uc_giohang);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 8)
            {
                try
                {
                    timkiem.rd = rd;
                    timkiem.language = this.language;
                    timkiem.ci = ci;
                    timkiem.rm = rm;
                    cp.Controls.Add(timkiem);
                }
                catch (Exception ex)
                {

                }
            }
            else if (rd.Kht_makieuhienthi == 9)
            {
                try
                {
                    slidetintuc.rd = rd;
                    slidetintuc.language = this.language;
                    slidetintuc.ci = ci;
                    slidetintuc.rm = rm;
                    cp.Controls.Add(slidetintuc);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 10)
            {
                try
                {
                    // vitri is set to the literal "1" for this product control; code 15 does the
                    // same for its category control.
                    sanpham.vitri = "1";
                    sanpham.rd = rd;
                    sanpham.language = this.language;
                    sanpham.ci = ci;
                    sanpham.rm = rm;
                    cp.Controls.Add(sanpham);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 11)
            {
                try
                {
                    // Code 11 places another instance of the contact control inside a position,
                    // separate from the one Page_Init always adds to ContentPlaceHolder9.
                    lienhe.rd = rd;
                    lienhe.language = this.language;
                    lienhe.ci = ci;
                    lienhe.rm = rm;
                    cp.Controls.Add(lienhe);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 12)
            {
                try
                {
                    uc_tintucchitiet.tshtht = tshtht;
                    uc_tintucchitiet.rd = rd;
                    uc_tintucchitiet.language = this.language;
                    cp.Controls.Add(uc_tintucchitiet);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 13)
            {
                try
                {
                    giohang.rd = rd;
                    giohang.language = this.language;
                    giohang.ci = ci;
                    giohang.rm = rm;
                    cp.Controls.Add(giohang);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 14)
            {
                try
                {
                    khachhang.rd = rd;
                    khachhang.language = this.language;
                    khachhang.ci = ci;
                    khachhang.rm = rm;
                    cp.Controls.Add(khachhang);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 15)
            {
                try
                {
                    // The category summary control gets vitri "1", the display parameter, the
                    // record and the language prefix, with no culture or resource manager.
                    danhmuc_tieude_motangan.vitri = "1";
                    danhmuc_tieude_motangan.tshtht = tshtht;
                    danhmuc_tieude_motangan.rd = rd;

                    danhmuc_tieude_motangan.language = this.language;
                    cp.Controls.Add(danhmuc_tieude_motangan);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 16)
            {
                try
                {
                    bosuutapanh.rd = rd;
                    bosuutapanh.language = this.language;


                    cp.Controls.Add(bosuutapanh);
                }
                catch (Exception ex)
                {

                }
            }
            else if (rd.Kht_makieuhienthi == 17)
            {
                try
                {
                    sanphamchitiet.rd = rd;
                    sanphamchitiet.language = this.language;
                    sanphamchitiet.ci = ci;
                    sanphamchitiet.rm = rm;
                    cp.Controls.Add(sanphamchitiet);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 18)
            {
                try
                {
                    tintuc.rd = rd;
                    tintuc.language = this.language;
                    bosuutapanh.ci = ci;
                    bosuutapanh.rm = rm;
                    cp.Controls.Add(tintuc);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 19)
            {
                try
                {
                    sanphamcungloai.rd = rd;
                    sanphamcungloai.language = this.language;
                    sanphamcungloai.ci = ci;
                    sanphamcungloai.rm = rm;
                    cp.Controls.Add(sanphamcungloai);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 20)
            {
                try
                {
                    timkiemchitiet.rd = rd;
                    timkiemchitiet.language = this.language;
                    timkiemchitiet.ci = ci;
                    timkiemchitiet.rm = rm;
                    cp.Controls.Add(timkiemchitiet);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 21)
            {
                try
                {
                    uc_sanphammoinhat.rd = rd;
                    uc_sanphammoinhat.language = this.language;
                    uc_sanphammoinhat.ci = ci;
                    uc_sanphammoinhat.rm = rm;
                    cp.Controls.Add(uc_sanphammoinhat);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 22)
            {
                try
                {
                    // Code 22 passes only the record; the language prefix, culture and resource
                    // manager are not set on this control.
                    tincungloai.rd = rd;


                    cp.Controls.Add(tincungloai);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 37)
            {
                try
                {
                    // Code 37 sits out of numeric order in the chain. Order does not matter here
                    // because each test is an exact match; this control receives only the record.
                    tinmoi.rd = rd;
                    cp.Controls.Add(tinmoi);
                }
                catch (Exception ex)
                {

                }
            }
            else if (rd.Kht_makieuhienthi == 23)
            {
                try
                {
                    ctrl_sanpham_khuyenmai.rd = rd;
                    ctrl_sanpham_khuyenmai.language = this.language;
                    ctrl_sanpham_khuyenmai.ci = ci;
                    ctrl_sanpham_khuyenmai.rm = rm;
                    cp.Controls.Add(ctrl_sanpham_khuyenmai);
                }
                catch (Exception ex)
                { }
            }


            else if (rd.Kht_makieuhienthi == 24)
            {
                try
                {
                    userct.rd = rd;
                    userct.language = this.language;
                    cp.Controls.Add(userct);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 25)
            {
                try
                {
                    slidesanpham.rd = rd;
                    slidesanpham.language = this.language;
                    slidesanpham.ci = ci;
                    slidesanpham.rm = rm;
                    cp.Controls.Add(slidesanpham);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 26)
            {
                try
                {
                    sanpham_danhmuc.rd = rd;
                    sanpham_danhmuc.language = this.language;

                    cp.Controls.Add(sanpham_danhmuc);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 27)
            {
                try
                {
                    menu_phu.tshtht = tshtht;
                    menu_phu.rd = rd;
                    menu_phu.language = this.language;
                    cp.Controls.Add(menu_phu);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 28)
            {
                try
                {
                    thongtinthanhvien.tshtht = tshtht;
                    thongtinthanhvien.rd = rd;
                    thongtinthanhvien.language = this.language;
                    thongtinthanhvien.ci = ci;
                    thongtinthanhvien.rm = rm;
                    cp.Controls.Add(thongtinthanhvien);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 29)
            {
                try
                {
                    dangnhapchitiet.tshtht = tshtht;
                    dangnhapchitiet.rd = rd;
                    dangnhapchitiet.language = this.language;
                    dangnhapchitiet.ci = ci;
                    dangnhapchitiet.rm = rm;
                    cp.Controls.Add(dangnhapchitiet);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 30)
            {
                try
                {
                    tintucslide.rd = rd;
                    tintucslide.language = this.language;

                    cp.Controls.Add(tintucslide);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 31)
            {
                try
                {
                    tags.tshtht = tshtht;
                    tags.rd = rd;
                    tags.language = this.language;
                    tags.ci = ci;
                    tags.rm = rm;
                    cp.Controls.Add(tags);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 32)
            {
                try
                {
                    slideintro.tshtht = tshtht;
                    slideintro.rd = rd;
                    slideintro.language = this.language;

                    cp.Controls.Add(slideintro);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 33)
            {
                try
                {
                    htmlcatalogue.tshtht = tshtht;
                    htmlcatalogue.rd = rd;
                    htmlcatalogue.language = this.language;
                    cp.Controls.Add(htmlcatalogue);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 34)
            {
                try
                {
                    dangnhap.tshtht = tshtht;
                    dangnhap.rd = rd;
                    dangnhap.language = this.language;
                    dangnhap.ci = ci;
                    dangnhap.rm = rm;
                    cp.Controls.Add(dangnhap);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 35)
            {
                try
                {
                    quenmatkhau.tshtht = tshtht;
                    quenmatkhau.rd = rd;
                    quenmatkhau.language = this.language;
                    quenmatkhau.ci = ci;
                    quenmatkhau.rm = rm;
                    cp.Controls.Add(quenmatkhau);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 36)
            {
                try
                {
                    uc_dangky.tshtht = tshtht;
                    uc_dangky.rd = rd;
                    uc_dangky.language = this.language;
                    uc_dangky.ci = ci;
                    uc_dangky.rm = rm;
                    cp.Controls.Add(uc_dangky);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 38)
            {
                try
                {
                    // Code 38 loads its control from the Catalogue_ebook subfolder and gets the
                    // full set: display parameter, record, language, culture and resource manager.
                    module.tshtht = tshtht;
                    module.rd = rd;
                    module.language = this.language;
                    module.ci = ci;
                    module.rm = rm;
                    cp.Controls.Add(module);
                }
                catch (Exception ex)
                { }
            }
        }
        #endregion

        #region load ngon ngu
        /// <summary>
        /// Forces the thread culture to vi-VN on every request, whatever the browser asks for. It
        /// then creates a resource manager over the Resources.default base name in the
        /// App_GlobalResources assembly, where ASP.NET compiles global resource files. ci is read
        /// back from the thread, so it is the vi-VN culture just set.
        /// </summary>
        public void loadngongu()
        {

            Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
            rm = new ResourceManager("Resources.default", Assembly.Load("App_GlobalResources"));
            ci = Thread.CurrentThread.CurrentCulture;
        }

        /// <summary>
        /// Same as loadngongu except that the thread culture is left alone, so ci takes whatever
        /// culture the thread already carries.
        /// </summary>
        public void loadngonngupostback()
        {
            rm = new ResourceManager("Resources.default", Assembly.Load("App_GlobalResources"));
            ci = Thread.CurrentThread.CurrentCulture;
        }
        #endregion

        /// <summary>
        /// Shows the popup panel; with Visible false the panel is left out of the rendered HTML
        /// entirely, not just hidden by style.
        /// </summary>
        protected void bttgopy_Click(object sender, EventArgs e)
        {
            pnlpopup.Visible = true;
        }

        /// <summary>
        /// Hides the popup again, which removes it from the markup of the next response.
        /// </summary>
        protected void imbhuybosungthuoctinh_Click(object sender, EventArgs e)
        {
            pnlpopup.Visible = false;
        }
        /// <summary>
        /// Reads the description of the category with the fixed id 268 and writes it into the
        /// support phone literal. If the lookup or the read of Mota throws, the error is discarded
        /// and the literal keeps the text it already had.
        /// </summary>
        void Getdienthoai()
        {
            Danhmuc danhmuc = new Danhmuc();
            Danhmuctopic danhmuctopic = new Danhmuctopic();
            try
            {

                danhmuc = danhmuctopic.Getdanhmuc_bymadanhmuc(Convert.ToInt32(268));
                ltrdienthoaihotro.Text = danhmuc.Mota;
            }
            catch { }
        }


    }
}
