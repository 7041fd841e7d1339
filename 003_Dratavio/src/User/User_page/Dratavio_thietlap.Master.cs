/*
 * Builds a page's layout at request time. On init it sets a vi-VN culture and resource manager,
 * resolves the URL query parameter to an ordered list of layout positions, adds the first
 * position's theme files to the head, and fills up to eight placeholders with user controls.
 * Getinterface picks each control from a record's display-type code and passes it the record, the
 * language prefix, the culture and the resource manager. A contact control always goes into the
 * ninth placeholder. The first, non-postback load also sets the form action, meta tags and a phone
 * literal, and two click handlers show or hide a popup panel.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataAccessLayer;
using BussinessLogicLayer;
using System.Globalization;
using System.Configuration;
using System.Threading;
using System.Resources;
using System.Reflection;
using Common;
using System.Xml;

namespace Dratavio.User.User_page
{
    public partial class Dratavio_thietlap : System.Web.UI.MasterPage
    {
        /// <summary>
        /// Resource manager for the global "Resources.default" resources. It stays null until
        /// loadngongu runs at the start of Page_Init, and is then handed to most of the loaded
        /// controls.
        /// </summary>
        ResourceManager rm = null;
        /// <summary>
        /// Culture read back from the current thread right after loadngongu sets it to vi-VN.
        /// Controls receive it together with rm.
        /// </summary>
        CultureInfo ci = null;
        /// <summary>
        /// URL prefix taken from the "language" app setting. A value of "en" gives "/en" and an
        /// empty value gives "". A missing key gives "/", because null is not equal to "" and
        /// concatenating null adds nothing. Every loaded control that has a language property gets
        /// this value.
        /// </summary>
        protected string language = ConfigurationSettings.AppSettings["language"] != "" ? "/" + ConfigurationSettings.AppSettings["language"] : "";

        /// <summary>
        /// Runs after Page_Init has already built the dynamic controls, so the steps here only add
        /// head metadata and text on top of them.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Postbacks go to the address the browser requested, query string included. This
                // lets Page_Init read the same URL and Madanhmuc values on the postback and
                // rebuild the same set of controls.
                form1.Action = Request.RawUrl;
                Getseo();
                Getdienthoai();
            }
        }
        /// <summary>
        /// Dynamic controls are built here on every request, postbacks included, so they exist
        /// before view state and postback events are processed. loadngongu must run first, because
        /// the controls created below are handed rm and ci.
        /// </summary>
        private void Page_Init(object sender, EventArgs e)
        {
            loadngongu();
            Thamso ts = new Thamso();
            Thamsotopic ttts = new Thamsotopic();
            // The parameter stored under this key is read once, and its Noidung is passed to every
            // Getinterface call below as tshtht.
            ts = ttts.Getthamso_bytenthamso("Hình thức hiển thị");
            Vitritopic vttc = new Vitritopic();
            List<Vitri> lvt = new List<Vitri>();
            Vitri vt = new Vitri();
            // When there is no URL query parameter, the lookup below runs with "0".
            string url = "0";
            if (Request.QueryString["URL"] != null)
                url = Request.QueryString["URL"];
            URL uil = new URL();
            URLtopic utp = new URLtopic();
            uil.Hyperlink = url;
            // The URL record is found by its hyperlink, and its Tenurl becomes the position name
            // used to list positions in ascending order. lvt must hold at least one entry, or
            // lvt[0] throws and the page fails to build.
            uil = utp.Geturl_bymaurl(uil);
            vt.Tenvitri = uil.Tenurl;
            lvt = vttc.GetVitri_bytenvitri_thutu_asc(vt);
            // The theme comes from the first position only. Later positions' Theme values are
            // ignored.
            Gettheme(lvt[0]);
            Tonghop_danhmuc dm = new Tonghop_danhmuc();
            List<Render_dm_ldm_dmvt_kht_vt> lr = new List<Render_dm_ldm_dmvt_kht_vt>();
            // i is the 1-based index of the position in lvt and chooses the placeholder: position
            // i fills ContentPlaceHolder i for i from 1 to 8. A ninth or later position is still
            // queried, but no branch renders its records. For example, three positions fill
            // placeholders 1 to 3 and leave 4 to 8 empty.
            int i = 1;
            foreach (Vitri v in lvt)
            {
                // lr is replaced on each pass. Mavitri is converted to Int16, so a value outside
                // -32768..32767 throws OverflowException and stops the whole init.
                lr = dm.Getdanhmuc_by_idvitri(Convert.ToInt16(v.Mavitri), v.Tenvitri);
                if (i == 1)
                {
                    // Records are added to the placeholder in the order the query returns them, so
                    // that order is the on-page order.
                    foreach (Render_dm_ldm_dmvt_kht_vt rd in lr)
                        Getinterface(rd, ContentPlaceHolder1, ts.Noidung);
                }
                else if (i == 2)
                {
                    foreach (Render_dm_ldm_dmvt_kht_vt rd in lr)
                    {
                        Getinterface(rd, ContentPlaceHolder2, ts.Noidung);
                    }
                }
                else if (i == 3)
                {
                    foreach (Render_dm_ldm_dmvt_kht_vt rd in lr)
                    {
                        Getinterface(rd, ContentPlaceHolder3, ts.Noidung);
                    }

                }
                else if (i == 4)
                {
                    foreach (Render_dm_ldm_dmvt_kht_vt rd in lr)
                        Getinterface(rd, ContentPlaceHolder4, ts.Noidung);
                }
                else if (i == 5)
                {
                    // When the fifth position has no records, content_right is stretched to full
                    // width, and "!important" makes this win over theme stylesheet rules. If lvt
                    // has fewer than five positions this branch never runs and the width is left
                    // unchanged.
                    if (lr.Count == 0)
                    {
                        content_right.Style.Add("width", "100% !important");
                    }
                    foreach (Render_dm_ldm_dmvt_kht_vt rd in lr)
                        Getinterface(rd, ContentPlaceHolder5, ts.Noidung);
                }
                else if (i == 6)
                {
                    foreach (Render_dm_ldm_dmvt_kht_vt rd in lr)
                    {
                        // For records whose Ldm_maloaidanhmuc is 5, the category id is replaced by
                        // the Madanhmuc query parameter. A missing parameter converts to 0. A
                        // non-numeric value, or an out-of-range one such as "40000", throws before
                        // Getinterface is reached.
                        if (rd.Ldm_maloaidanhmuc == 5)
                            rd.Dm_madanhmuc = Convert.ToInt16(Request.QueryString["Madanhmuc"]);
                        Getinterface(rd, ContentPlaceHolder6, ts.Noidung);
                    }
                }
                else if (i == 7)
                {
                    // Same rule as the fifth position, applied to col_2 when the seventh position
                    // has no records.
                    if (lr.Count == 0)
                    {
                        col_2.Style.Add("width", "100% !important");
                    }
                    foreach (Render_dm_ldm_dmvt_kht_vt rd in lr)
                        Getinterface(rd, ContentPlaceHolder7, ts.Noidung);
                }
                else if (i == 8)
                {
                    foreach (Render_dm_ldm_dmvt_kht_vt rd in lr)
                        Getinterface(rd, ContentPlaceHolder8, ts.Noidung);
                }
                // i advances even when lr is empty, so an empty position still uses up its
                // placeholder and does not shift later positions down.
                i++;
            }
            // The contact control goes into ContentPlaceHolder9 on every request, whatever
            // positions were found. It gets a new, empty record instead of one from the database,
            // and no tshtht value.
            global::Dratavio.User.User_usercontrol.WebUserControl_lienhe li = (global::Dratavio.User.User_usercontrol.WebUserControl_lienhe)LoadControl("~/User/User_usercontrol/WebUserControl_lienhe.ascx");
            li.rd = new Render_dm_ldm_dmvt_kht_vt();
            li.language = language;
            li.ci = ci;
            li.rm = rm;
            ContentPlaceHolder9.Controls.Add(li);
        }

        private void Gettheme(Vitri vt)
        {
            // The theme is looked up by the position's Theme id, and its Tieude is used as a
            // folder name under ~/App_Themes.
            Theme th = new Theme();
            Themetopic tth = new Themetopic();
            th.Matheme = vt.Theme;
            th = tth.Gettheme_bymatheme(th);
            Common.Filetopic ft = new Common.Filetopic();
            List<string> lfile = new List<string>();
            Common.BasePage bp = new Common.BasePage();
            // Getfile_infolder gets the app-relative folder, while AddCSSdr gets a site-root path
            // built from the same folder plus each file name. Each file becomes one literal in the
            // head placeholder, in the order the list returns them.
            lfile = ft.Getfile_infolder("~/App_Themes/" + th.Tieude + "/css/");
            foreach (string file in lfile)
            {
                head.Controls.Add(new LiteralControl(bp.AddCSSdr("/App_Themes/" + th.Tieude + "/css/" + file)));
            }
            Label lb = new Label();
            using (XmlTextReader reader = new XmlTextReader(Server.MapPath("~/User/XML/js.xml")))
            {
                // With no resolver, DTDs and external entities referenced in js.xml are not
                // fetched while the file is read.
                reader.XmlResolver = null;
                // Every text node overwrites lb.Text, so only the last text node in js.xml reaches
                // the head. A file with no text nodes leaves the label empty, though the label is
                // still added.
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Text)
                    {
                        lb.Text = reader.Value;
                    }
                }
            }
            // A Label does not HTML-encode its Text, so markup read from js.xml is written into
            // the head unchanged, after the stylesheet literals.
            head.Controls.Add(lb);
        }
        /// <summary>
        /// Hàm chọn lựa giao diện xuất ra
        /// </summary>
        /// <param name="rd">Truyền đối tượng cần xuất giao diện</param>
        /// <param name="cp">Truyền nội dung cần xuất giao diện</param>
        /// <param name="tshtht">Truyền thông số hiển thị hình thức xuất giao diện</param>
        public void Getinterface(Render_dm_ldm_dmvt_kht_vt rd, ContentPlaceHolder cp, string tshtht)
        {
            // The branches test Kht_makieuhienthi. Every code from 1 to 38 loads one .ascx, casts
            // it to its class, copies in rd plus whichever of tshtht, language, ci and rm that
            // control takes, then adds it to cp. Any other code adds nothing. Each branch catches
            // and discards exceptions from loading, casting or setting properties, so a failing
            // block is left out while the rest of the page still renders.
            if (rd.Kht_makieuhienthi == 1)
            {
                try
                {
                    // A wrong path, or a loaded control whose class does not match the cast,
                    // throws here. The catch below then drops this block from cp.
                    global::Dratavio.User.User_usercontrol.WebUserControl_banner cl = (global::Dratavio.User.User_usercontrol.WebUserControl_banner)LoadControl("~/User/User_usercontrol/WebUserControl_banner.ascx");
                    cl.tshtht = tshtht;
                    cl.rd = rd;
                    cl.language = language;
                    cl.ci = ci;
                    cl.rm = rm;
                    cp.Controls.Add(cl);

                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 2)
            {
                try
                {
                    // The menu controls for codes 2, 3 and 27 take tshtht and language but no
                    // culture or resource manager.
                    global::Dratavio.User.User_usercontrol.WebUserControl_menungang cl = (global::Dratavio.User.User_usercontrol.WebUserControl_menungang)LoadControl("~/User/User_usercontrol/WebUserControl_menungang.ascx");
                    cl.tshtht = tshtht;
                    cl.rd = rd;
                    cl.language = language;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 3)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_menudoc cl = (global::Dratavio.User.User_usercontrol.WebUserControl_menudoc)LoadControl("~/User/User_usercontrol/WebUserControl_menudoc.ascx");
                    cl.tshtht = tshtht;
                    cl.rd = rd;
                    cl.language = language;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 4)
            {
                try
                {
                    // Codes 4 and 5 pass only rd and language.
                    global::Dratavio.User.User_usercontrol.WebUserControl_hotrotructuyen cl = (global::Dratavio.User.User_usercontrol.WebUserControl_hotrotructuyen)LoadControl("~/User/User_usercontrol/WebUserControl_hotrotructuyen.ascx");
                    cl.rd = rd;
                    cl.language = language;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 5)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_ten_motadanhmuc_quangcao cl = (global::Dratavio.User.User_usercontrol.WebUserControl_ten_motadanhmuc_quangcao)LoadControl("~/User/User_usercontrol/WebUserControl_ten_motadanhmuc_quangcao.ascx");
                    cl.rd = rd;
                    cl.language = language;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 6)
            {
                try
                {
                    // Code 6 gets ci and rm but not tshtht, unlike the cart-heading control for
                    // code 7.
                    global::Dratavio.User.User_usercontrol.WebUserControl_thongketruycap cl = (global::Dratavio.User.User_usercontrol.WebUserControl_thongketruycap)LoadControl("~/User/User_usercontrol/WebUserControl_thongketruycap.ascx");
                    cl.rd = rd;
                    cl.language = language;
                    cl.ci = ci;
                    cl.rm = rm;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 7)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_tendanhmuc_giohang cl = (global::Dratavio.User.User_usercontrol.WebUserControl_tendanhmuc_giohang)LoadControl("~/User/User_usercontrol/WebUserControl_tendanhmuc_giohang.ascx");
                    cl.rd = rd;
                    cl.tshtht = tshtht;
                    cl.language = language;
                    cl.ci = ci;
                    cl.rm = rm;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 8)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_tendanhmuc_timkiem cl = (global::Dratavio.User.User_usercontrol.WebUserControl_tendanhmuc_timkiem)LoadControl("~/User/User_usercontrol/WebUserControl_tendanhmuc_timkiem.ascx");
                    cl.rd = rd;
                    cl.language = language;
                    cl.ci = ci;
                    cl.rm = rm;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 9)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_ten_anhtintuc cl = (global::Dratavio.User.User_usercontrol.WebUserControl_ten_anhtintuc)LoadControl("~/User/User_usercontrol/WebUserControl_ten_anhtintuc.ascx");
                    cl.rd = rd;
                    cl.language = language;
                    cl.ci = ci;
                    cl.rm = rm;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 10)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_sanpham_ten_anh_gia cl = (global::Dratavio.User.User_usercontrol.WebUserControl_sanpham_ten_anh_gia)LoadControl("~/User/User_usercontrol/WebUserControl_sanpham_ten_anh_gia.ascx");
                    // vitri is set to "0" here and in the code 15 branch; no other branch sets it.
                    cl.vitri = "0";
                    cl.rd = rd;
                    cl.language = language;
                    cl.ci = ci;
                    cl.rm = rm;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 17)
            {
                // Each code is compared for equality, so branch order does not change which
                // control loads. That is why 17 can sit between 10 and 11, 37 after 22, and 30
                // near the end.
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl__sanphamchitiet cl = (global::Dratavio.User.User_usercontrol.WebUserControl__sanphamchitiet)LoadControl("~/User/User_usercontrol/WebUserControl__sanphamchitiet.ascx");
                    cl.rd = rd;
                    cl.language = language;
                    cl.ci = ci;
                    cl.rm = rm;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 11)
            {
                try
                {
                    // Code 11 loads the same contact control that Page_Init puts in
                    // ContentPlaceHolder9, here with a record from the database and in the
                    // caller's placeholder.
                    global::Dratavio.User.User_usercontrol.WebUserControl_lienhe cl = (global::Dratavio.User.User_usercontrol.WebUserControl_lienhe)LoadControl("~/User/User_usercontrol/WebUserControl_lienhe.ascx");
                    cl.rd = rd;
                    cl.language = language;
                    cl.ci = ci;
                    cl.rm = rm;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 12)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_tintucchitiet cl = (global::Dratavio.User.User_usercontrol.WebUserControl_tintucchitiet)LoadControl("~/User/User_usercontrol/WebUserControl_tintucchitiet.ascx");
                    cl.tshtht = tshtht;
                    cl.rd = rd;
                    cl.language = language;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 13)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_giohang cl = (global::Dratavio.User.User_usercontrol.WebUserControl_giohang)LoadControl("~/User/User_usercontrol/WebUserControl_giohang.ascx");
                    cl.rd = rd;
                    cl.language = language;
                    cl.ci = ci;
                    cl.rm = rm;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 14)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_thongtinkhachhang cl = (global::Dratavio.User.User_usercontrol.WebUserControl_thongtinkhachhang)LoadControl("~/User/User_usercontrol/WebUserControl_thongtinkhachhang.ascx");
                    cl.rd = rd;
                    cl.language = language;
                    cl.ci = ci;
                    cl.rm = rm;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 15)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_danhmuc_ten_mota_ogiua cl = (global::Dratavio.User.User_usercontrol.WebUserControl_danhmuc_ten_mota_ogiua)LoadControl("~/User/User_usercontrol/WebUserControl_danhmuc_ten_mota_ogiua.ascx");
                    cl.vitri = "0";
                    cl.tshtht = tshtht;
                    cl.rd = rd;
                    cl.language = language;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 16)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_bosuutapanh cl = (global::Dratavio.User.User_usercontrol.WebUserControl_bosuutapanh)LoadControl("~/User/User_usercontrol/WebUserControl_bosuutapanh.ascx");
                    cl.rd = rd;
                    cl.language = language;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 18)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_tintuc_ten cl = (global::Dratavio.User.User_usercontrol.WebUserControl_tintuc_ten)LoadControl("~/User/User_usercontrol/WebUserControl_tintuc_ten.ascx");
                    cl.rd = rd;
                    cl.language = language;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 19)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_sanphamcungloai cl = (global::Dratavio.User.User_usercontrol.WebUserControl_sanphamcungloai)LoadControl("~/User/User_usercontrol/WebUserControl_sanphamcungloai.ascx");
                    cl.rd = rd;
                    cl.language = language;
                    cl.ci = ci;
                    cl.rm = rm;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 20)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_timkiemchitiet cl = (global::Dratavio.User.User_usercontrol.WebUserControl_timkiemchitiet)LoadControl("~/User/User_usercontrol/WebUserControl_timkiemchitiet.ascx");
                    cl.rd = rd;
                    cl.language = language;
                    cl.ci = ci;
                    cl.rm = rm;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 21)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_sanphammoinhat cl = (global::Dratavio.User.User_usercontrol.WebUserControl_sanphammoinhat)LoadControl("~/User/User_usercontrol/WebUserControl_sanphammoinhat.ascx");
                    cl.rd = rd;
                    cl.language = language;
                    cl.ci = ci;
                    cl.rm = rm;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 22)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_tincungloai cl = (global::Dratavio.User.User_usercontrol.WebUserControl_tincungloai)LoadControl("~/User/User_usercontrol/WebUserControl_tincungloai.ascx");
                    // Codes 22 and 37 receive only rd. Their language, ci and rm keep whatever
                    // values those controls hold by default.
                    cl.rd = rd;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 37)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_tinmoi cl = (global::Dratavio.User.User_usercontrol.WebUserControl_tinmoi)LoadControl("~/User/User_usercontrol/WebUserControl_tinmoi.ascx");
                    cl.rd = rd;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 23)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_sanpham_khuyenmai cl = (global::Dratavio.User.User_usercontrol.WebUserControl_sanpham_khuyenmai)LoadControl("~/User/User_usercontrol/WebUserControl_sanpham_khuyenmai.ascx");
                    cl.rd = rd;
                    cl.language = language;
                    cl.ci = ci;
                    cl.rm = rm;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 24)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_slideanh2 cl = (global::Dratavio.User.User_usercontrol.WebUserControl_slideanh2)LoadControl("~/User/User_usercontrol/WebUserControl_slideanh2.ascx");
                    cl.rd = rd;
                    cl.language = language;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 25)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_slidesanpham cl = (global::Dratavio.User.User_usercontrol.WebUserControl_slidesanpham)LoadControl("~/User/User_usercontrol/WebUserControl_slidesanpham.ascx");
                    cl.rd = rd;
                    cl.language = language;
                    cl.ci = ci;
                    cl.rm = rm;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 26)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_sanpham_danhmuc cl = (global::Dratavio.User.User_usercontrol.WebUserControl_sanpham_danhmuc)LoadControl("~/User/User_usercontrol/WebUserControl_sanpham_danhmuc.ascx");
                    cl.rd = rd;
                    cl.language = language;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 27)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_menuphu cl = (global::Dratavio.User.User_usercontrol.WebUserControl_menuphu)LoadControl("~/User/User_usercontrol/WebUserControl_menuphu.ascx");
                    cl.tshtht = tshtht;
                    cl.rd = rd;
                    cl.language = language;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 28)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_thongtinthanhvien cl = (global::Dratavio.User.User_usercontrol.WebUserControl_thongtinthanhvien)LoadControl("~/User/User_usercontrol/WebUserControl_thongtinthanhvien.ascx");
                    cl.tshtht = tshtht;
                    cl.rd = rd;
                    cl.language = language;
                    cl.ci = ci;
                    cl.rm = rm;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 29)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_dangnhapchitiet cl = (global::Dratavio.User.User_usercontrol.WebUserControl_dangnhapchitiet)LoadControl("~/User/User_usercontrol/WebUserControl_dangnhapchitiet.ascx");
                    cl.tshtht = tshtht;
                    cl.rd = rd;
                    cl.language = language;
                    cl.ci = ci;
                    cl.rm = rm;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 31)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_tags cl = (global::Dratavio.User.User_usercontrol.WebUserControl_tags)LoadControl("~/User/User_usercontrol/WebUserControl_tags.ascx");
                    cl.tshtht = tshtht;
                    cl.rd = rd;
                    cl.language = language;
                    cl.ci = ci;
                    cl.rm = rm;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 32)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_slideintroflash cl = (global::Dratavio.User.User_usercontrol.WebUserControl_slideintroflash)LoadControl("~/User/User_usercontrol/WebUserControl_slideintroflash.ascx");
                    cl.tshtht = tshtht;
                    cl.rd = rd;
                    cl.language = language;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 33)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_catalogue cl = (global::Dratavio.User.User_usercontrol.WebUserControl_catalogue)LoadControl("~/User/User_usercontrol/WebUserControl_catalogue.ascx");
                    cl.tshtht = tshtht;
                    cl.rd = rd;
                    cl.language = language;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 34)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_dangnhapthehien cl = (global::Dratavio.User.User_usercontrol.WebUserControl_dangnhapthehien)LoadControl("~/User/User_usercontrol/WebUserControl_dangnhapthehien.ascx");
                    cl.tshtht = tshtht;
                    cl.rd = rd;
                    cl.language = language;
                    cl.ci = ci;
                    cl.rm = rm;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 35)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_quenmatkhau cl = (global::Dratavio.User.User_usercontrol.WebUserControl_quenmatkhau)LoadControl("~/User/User_usercontrol/WebUserControl_quenmatkhau.ascx");
                    cl.tshtht = tshtht;
                    cl.rd = rd;
                    cl.language = language;
                    cl.ci = ci;
                    cl.rm = rm;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 36)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_dangky cl = (global::Dratavio.User.User_usercontrol.WebUserControl_dangky)LoadControl("~/User/User_usercontrol/WebUserControl_dangky.ascx");
                    cl.tshtht = tshtht;
                    cl.rd = rd;
                    cl.language = language;
                    cl.ci = ci;
                    cl.rm = rm;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 30)
            {
                try
                {
                    global::Dratavio.User.User_usercontrol.WebUserControl_tintucslide cl = (global::Dratavio.User.User_usercontrol.WebUserControl_tintucslide)LoadControl("~/User/User_usercontrol/WebUserControl_tintucslide.ascx");
                    cl.rd = rd;
                    cl.language = language;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
            else if (rd.Kht_makieuhienthi == 38)
            {
                try
                {
                    // Code 38 is the only control loaded from the Catalogue_ebook subfolder, and
                    // its class sits in the matching nested namespace.
                    global::Dratavio.User.User_usercontrol.Catalogue_ebook.module cl = (global::Dratavio.User.User_usercontrol.Catalogue_ebook.module)LoadControl("~/User/User_usercontrol/Catalogue_ebook/module.ascx");
                    cl.tshtht = tshtht;
                    cl.rd = rd;
                    cl.language = language;
                    cl.ci = ci;
                    cl.rm = rm;
                    cp.Controls.Add(cl);
                }
                catch (Exception ex)
                { }
            }
        }
        /// <summary>
        /// Copies site parameters into the page head. this.Page.Header is only available when the
        /// page's head element is a server control.
        /// </summary>
        private void Getseo()
        {
            /*
             * Từ khóa website_Meta Keyword
             * Mô tả website_Meta Description
             */
            Thamsotopic tshtop = new Thamsotopic();
            // One object is reused for three lookups, and each call replaces the previous result.
            Thamso tshdt = new Thamso();
            tshdt = tshtop.Getthamso_bytenthamso("Mô tả website");
            this.Page.MetaDescription = tshdt.Noidung;
            tshdt = tshtop.Getthamso_bytenthamso("Keyword website");
            this.Page.MetaKeywords = tshdt.Noidung;
            tshdt = tshtop.Getthamso_bytenthamso("Key google");
            // The verification tag is added only when the stored value is not the empty string. A
            // null Noidung also passes this test and still adds a tag.
            if (tshdt.Noidung != "")
            {
                System.Web.UI.HtmlControls.HtmlMeta add = new System.Web.UI.HtmlControls.HtmlMeta();
                // Renders a meta element named google-site-verification, the name Google Search
                // Console looks for when checking site ownership.
                add.Name = "google-site-verification";
                add.Content = tshdt.Noidung;
                this.Page.Header.Controls.Add(add);
            }
        }

        public void loadngongu()
        {
            // Sets the culture for the current request's thread, so number and date formatting in
            // later code and in the controls follows vi-VN. ci is read back from the thread so
            // both stay in step.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
            // Loads the "Resources.default" base name from the App_GlobalResources assembly.
            // Lookups through rm use ci when the controls pass it.
            rm = new ResourceManager("Resources.default", Assembly.Load("App_GlobalResources"));
            ci = Thread.CurrentThread.CurrentCulture;
        }
        public void loadngonngupostback()
        {
            // Same resource setup as loadngongu, but keeps whatever culture the thread already has
            // instead of forcing vi-VN.
            rm = new ResourceManager("Resources.default", Assembly.Load("App_GlobalResources"));
            ci = Thread.CurrentThread.CurrentCulture;
        }
        protected void bttgopy_Click(object sender, EventArgs e)
        {
            // Making the panel visible on this postback renders it in the response.
            pnlpopup.Visible = true;
        }

        protected void imbhuybosungthuoctinh_Click(object sender, EventArgs e)
        {
            // A hidden panel is not rendered at all, so the popup disappears from the response
            // markup.
            pnlpopup.Visible = false;
        }
        /// <summary>
        /// Shows the Mota of category 268 in ltrdienthoaihotro. If the lookup or the property
        /// access throws, the exception is discarded and the literal keeps its markup value.
        /// </summary>
        void Getdienthoai()
        {
            Danhmuc dm = new Danhmuc();
            Danhmuctopic dmt = new Danhmuctopic();
            try
            {
                dm = dmt.Getdanhmuc_bymadanhmuc(268);
                ltrdienthoaihotro.Text = dm.Mota;
            }
            catch { }
        }
    }
}
