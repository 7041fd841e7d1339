/*
 * Builds the page body at init time from database-driven layout rows. Page_Init first sets the
 * thread culture and a resource manager, then reads the "Hình thức hiển thị" parameter. It
 * resolves the "URL" query value to a URL record and uses that record's Tenurl to find position
 * rows. It then fetches the render rows for the first position and hands each one to Getinterface.
 * Getinterface uses the row's display-kind code to pick a user control, fills that control's
 * properties and appends it to PlaceHolder6. The rm and ci fields are shared state that loadngongu
 * must fill before Getinterface copies them into the controls.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BussinessLogicLayer;
using System.Configuration;
using System.Web.Configuration;
using DataAccessLayer;
using System.Resources;
using System.Threading;
using System.Globalization;
using System.Data.SqlClient;
using System.Reflection;


namespace Dratavio.User.User_page
{
    public class Dratavio_trangcon : System.Web.UI.MasterPage
    {
        /// <summary>
        /// "/" is prepended only when the setting is not an empty string, so "en" gives "/en" and
        /// "" gives "". A missing key yields null, which is not equal to "", so the result is "/" +
        /// null, which is "/".
        /// </summary>
        protected string language = ConfigurationManager.AppSettings["language"] != "" ? "/" + ConfigurationManager.AppSettings["language"] : "";

        /// <summary>
        /// Created by loadngongu and copied into the controls that take an rm property; it stays
        /// null until loadngongu runs.
        /// </summary>
        ResourceManager rm;
        /// <summary>
        /// Holds the thread culture captured in loadngongu, which is vi-VN, and is passed on to the
        /// controls that take ci.
        /// </summary>
        CultureInfo ci;
        /// <summary>
        /// The single container that receives every dynamically loaded control, in the order
        /// Page_Init processes the render rows; ASP.NET binds it by ID to the control in the
        /// master's markup.
        /// </summary>
        protected global::System.Web.UI.WebControls.PlaceHolder PlaceHolder6;

        /// <summary>
        /// Intentionally empty: all controls are built during Init, so they exist before view state
        /// and postback events are processed later in the lifecycle.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        private void Page_Init(object sender, EventArgs e)
        {
            // Must run before the loop below, because Getinterface copies rm and ci into the
            // controls and those fields are null until this call sets them.
            loadngongu();  
            Thamso ts_htht = new Thamso();
            Thamsotopic thamso = new Thamsotopic();
            // Only the Noidung of this parameter is used; the same string is passed to every
            // control that has a tshtht property.
            ts_htht = thamso.Getthamso_bytenthamso("Hình thức hiển thị");
            Vitritopic v1 = new Vitritopic();
            List<Vitri> lv = new List<Vitri>();
            Vitri v = new Vitri();
            // "0" is the lookup key when the request has no URL query value; otherwise the raw
            // query string value is used as Maurl.
            string link_add = "0";
            if (Request.QueryString["URL"] != null) link_add = Request.QueryString["URL"];
            URL u = new URL();
            URLtopic ut = new URLtopic();
            u.Maurl = link_add;
            // The returned record replaces u, and its Tenurl becomes the position name searched
            // for next.
            u = ut.Geturl_bymaurl(u);
            v.Tenvitri = u.Tenurl;
            // Every position with that name is returned, but only the first element is used below;
            // an empty list makes lv[0] throw, and Page_Init has no handler for that.
            lv = v1.GetVitri_bytenvitri_thutu_asc(v);
            Tonghop_danhmuc qtd = new Tonghop_danhmuc();
            List<Render_dm_ldm_dmvt_kht_vt> lr = new List<Render_dm_ldm_dmvt_kht_vt>();
            // Convert.ToInt16 throws OverflowException if Mavitri is outside -32768..32767. The
            // position name is passed alongside the converted id.
            lr = qtd.Getdanhmuc_by_idvitri(Convert.ToInt16(lv[0].Mavitri), lv[0].Tenvitri);
            foreach (Render_dm_ldm_dmvt_kht_vt a in lr)
            {
                // Rows whose category type is 5 take their category id from the Madanhmuc query
                // value instead of the stored one. A missing value converts to 0, and a
                // non-numeric value throws FormatException.
                if (a.Ldm_maloaidanhmuc == 5)
                    a.Dm_madanhmuc = Convert.ToInt16(Request.QueryString["Madanhmuc"]);
                // Each call adds at most one control, so the order of lr decides the order of
                // controls in PlaceHolder6.
                Getinterface(a, PlaceHolder6, ts_htht.Noidung);               
            }
        }

        /// <summary>
        /// Every one of the 38 user controls is loaded before the code is checked, and only the one
        /// matching rd.Kht_makieuhienthi is added to ph; the rest are discarded. The LoadControl
        /// calls are outside any try block, so a failure loading any single control aborts the call
        /// even when that control is not the one chosen. Codes 1 to 38 each map to exactly one
        /// control; any other code adds nothing.
        /// </summary>
        public void Getinterface(Render_dm_ldm_dmvt_kht_vt rd, PlaceHolder ph,string tshtht)
        {           
            User.User_usercontrol.WebUserControl_banner bn = (User.User_usercontrol.WebUserControl_banner)LoadControl("~/User/User_usercontrol/WebUserControl_banner.ascx");            
            User.User_usercontrol.WebUserControl_menungang mng = (User.User_usercontrol.WebUserControl_menungang)LoadControl("~/User/User_usercontrol/WebUserControl_menungang.ascx");
            User.User_usercontrol.WebUserControl_menudoc md = (User.User_usercontrol.WebUserControl_menudoc)LoadControl("~/User/User_usercontrol/WebUserControl_menudoc.ascx");
            User.User_usercontrol.WebUserControl_hotrotructuyen hotro = (User.User_usercontrol.WebUserControl_hotrotructuyen)LoadControl("~/User/User_usercontrol/WebUserControl_hotrotructuyen.ascx");
            User.User_usercontrol.WebUserControl_ten_motadanhmuc_quangcao sbn = (User.User_usercontrol.WebUserControl_ten_motadanhmuc_quangcao)LoadControl("~/User/User_usercontrol/WebUserControl_ten_motadanhmuc_quangcao.ascx");
            User.User_usercontrol.WebUserControl_thongketruycap thongke = (User.User_usercontrol.WebUserControl_thongketruycap)LoadControl("~/User/User_usercontrol/WebUserControl_thongketruycap.ascx");            
            User.User_usercontrol.WebUserControl_tendanhmuc_giohang gh = (User.User_usercontrol.WebUserControl_tendanhmuc_giohang)LoadControl("~/User/User_usercontrol/WebUserControl_tendanhmuc_giohang.ascx");
            User.User_usercontrol.WebUserControl_tendanhmuc_timkiem tk = (User.User_usercontrol.WebUserControl_tendanhmuc_timkiem)LoadControl("~/User/User_usercontrol/WebUserControl_tendanhmuc_timkiem.ascx");
            User.User_usercontrol.WebUserControl_ten_anhtintuc tinten = (User.User_usercontrol.WebUserControl_ten_anhtintuc)LoadControl("~/User/User_usercontrol/WebUserControl_ten_anhtintuc.ascx");
            User.User_usercontrol.WebUserControl_sanpham_ten_anh_gia sp = (User.User_usercontrol.WebUserControl_sanpham_ten_anh_gia)LoadControl("~/User/User_usercontrol/WebUserControl_sanpham_ten_anh_gia.ascx");
            User.User_usercontrol.WebUserControl__sanphamchitiet spct = (User.User_usercontrol.WebUserControl__sanphamchitiet)LoadControl("~/User/User_usercontrol/WebUserControl__sanphamchitiet.ascx");
            User.User_usercontrol.WebUserControl_lienhe lh = (User.User_usercontrol.WebUserControl_lienhe)LoadControl("~/User/User_usercontrol/WebUserControl_lienhe.ascx");
            User.User_usercontrol.WebUserControl_tintucchitiet tint = (User.User_usercontrol.WebUserControl_tintucchitiet)LoadControl("~/User/User_usercontrol/WebUserControl_tintucchitiet.ascx");
            User.User_usercontrol.WebUserControl_giohang gior = (User.User_usercontrol.WebUserControl_giohang)LoadControl("~/User/User_usercontrol/WebUserControl_giohang.ascx");
            User.User_usercontrol.WebUserControl_thongtinkhachhang ttkh = (User.User_usercontrol.WebUserControl_thongtinkhachhang)LoadControl("~/User/User_usercontrol/WebUserControl_thongtinkhachhang.ascx");
            User.User_usercontrol.WebUserControl_danhmuc_ten_mota_ogiua ddan = (User.User_usercontrol.WebUserControl_danhmuc_ten_mota_ogiua)LoadControl("~/User/User_usercontrol/WebUserControl_danhmuc_ten_mota_ogiua.ascx");
            User.User_usercontrol.WebUserControl_bosuutapanh bss = (User.User_usercontrol.WebUserControl_bosuutapanh)LoadControl("~/User/User_usercontrol/WebUserControl_bosuutapanh.ascx");
            User.User_usercontrol.WebUserControl_tintuc_ten ttt = (User.User_usercontrol.WebUserControl_tintuc_ten)LoadControl("~/User/User_usercontrol/WebUserControl_tintuc_ten.ascx");
            User.User_usercontrol.WebUserControl_sanphamcungloai spcl = (User.User_usercontrol.WebUserControl_sanphamcungloai)LoadControl("~/User/User_usercontrol/WebUserControl_sanphamcungloai.ascx");
            User.User_usercontrol.WebUserControl_timkiemchitiet tkiem = (User.User_usercontrol.WebUserControl_timkiemchitiet)LoadControl("~/User/User_usercontrol/WebUserControl_timkiemchitiet.ascx");
            User.User_usercontrol.WebUserControl_sanphammoinhat spmoi = (User.User_usercontrol.WebUserControl_sanphammoinhat)LoadControl("~/User/User_usercontrol/WebUserControl_sanphammoinhat.ascx");
            User.User_usercontrol.WebUserControl_tincungloai tincl = (User.User_usercontrol.WebUserControl_tincungloai)LoadControl("~/User/User_usercontrol/WebUserControl_tincungloai.ascx");
            User.User_usercontrol.WebUserControl_tinmoi tinmoi = (User.User_usercontrol.WebUserControl_tinmoi)LoadControl("~/User/User_usercontrol/WebUserControl_tinmoi.ascx");
            User.User_usercontrol.WebUserControl_sanpham_khuyenmai spkm = (User.User_usercontrol.WebUserControl_sanpham_khuyenmai)LoadControl("~/User/User_usercontrol/WebUserControl_sanpham_khuyenmai.ascx");
            User.User_usercontrol.WebUserControl_slideanh2 slidea = (User.User_usercontrol.WebUserControl_slideanh2)LoadControl("~/User/User_usercontrol/WebUserControl_slideanh2.ascx");
            User.User_usercontrol.WebUserControl_slidesanpham slidesp = (User.User_usercontrol.WebUserControl_slidesanpham)LoadControl("~/User/User_usercontrol/WebUserControl_slidesanpham.ascx");
            User.User_usercontrol.WebUserControl_sanpham_danhmuc spdm = (User.User_usercontrol.WebUserControl_sanpham_danhmuc)LoadControl("~/User/User_usercontrol/WebUserControl_sanpham_danhmuc.ascx");
            User.User_usercontrol.WebUserControl_menuphu menup = (User.User_usercontrol.WebUserControl_menuphu)LoadControl("~/User/User_usercontrol/WebUserControl_menuphu.ascx");
            User.User_usercontrol.WebUserControl_thongtinthanhvien ttthanhvien = (User.User_usercontrol.WebUserControl_thongtinthanhvien)LoadControl("~/User/User_usercontrol/WebUserControl_thongtinthanhvien.ascx");
            User.User_usercontrol.WebUserControl_dangnhapchitiet ttinchitiet = (User.User_usercontrol.WebUserControl_dangnhapchitiet)LoadControl("~/User/User_usercontrol/WebUserControl_dangnhapchitiet.ascx");
            User.User_usercontrol.WebUserControl_tags tags = (User.User_usercontrol.WebUserControl_tags)LoadControl("~/User/User_usercontrol/WebUserControl_tags.ascx");
            User.User_usercontrol.WebUserControl_slideintroflash slideintroflash = (User.User_usercontrol.WebUserControl_slideintroflash)LoadControl("~/User/User_usercontrol/WebUserControl_slideintroflash.ascx");
            User.User_usercontrol.WebUserControl_catalogue catalogue = (User.User_usercontrol.WebUserControl_catalogue)LoadControl("~/User/User_usercontrol/WebUserControl_catalogue.ascx");
            User.User_usercontrol.WebUserControl_dangnhapthehien dangnhap = (User.User_usercontrol.WebUserControl_dangnhapthehien)LoadControl("~/User/User_usercontrol/WebUserControl_dangnhapthehien.ascx");
            User.User_usercontrol.WebUserControl_quenmatkhau quenmatkhau = (User.User_usercontrol.WebUserControl_quenmatkhau)LoadControl("~/User/User_usercontrol/WebUserControl_quenmatkhau.ascx");
            User.User_usercontrol.WebUserControl_dangky dangky = (User.User_usercontrol.WebUserControl_dangky)LoadControl("~/User/User_usercontrol/WebUserControl_dangky.ascx");
            User.User_usercontrol.WebUserControl_tintucslide tintucnoibat = (User.User_usercontrol.WebUserControl_tintucslide)LoadControl("~/User/User_usercontrol/WebUserControl_tintucslide.ascx");
            // This control is loaded from the Catalogue_ebook subfolder rather than directly from
            // User_usercontrol, and its class is named module.
            User.User_usercontrol.Catalogue_ebook.module moduleebook = (User.User_usercontrol.Catalogue_ebook.module)LoadControl("~/User/User_usercontrol/Catalogue_ebook/module.ascx");

            // Each branch sets properties and then calls Add inside its own try. Any exception
            // from those lines is discarded, so a failing row simply produces no control and the
            // loop in Page_Init continues with the next row.
            if (rd.Kht_makieuhienthi == 1)
            {
                try
                {
                    
                    // Code 1 receives all five values: the display-form text, the render row, the
                    // language prefix, the culture and the resource manager.
                    bn.tshtht = tshtht;
                    bn.rd = rd;
                    bn.language = language;
                    bn.ci = ci;
                    bn.rm = rm;
                    ph.Controls.Add(bn);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 2)
            {
                try
                {
                    // Code 2 receives tshtht, rd and language but neither ci nor rm, so it cannot
                    // use the shared resource manager set by loadngongu.
                    mng.tshtht = tshtht;
                    mng.rd = rd;
                    mng.language = language;
                   
                    ph.Controls.Add(mng);
                }
                catch (Exception) { }

            }
            else if (rd.Kht_makieuhienthi == 3)
            {
                try
                {
                    // Code 3 receives the same three values as code 2.
                    md.tshtht = tshtht;
                    md.rd = rd;
                    md.language = language;
                    ph.Controls.Add(md);
                }
                catch (Exception) { };
            }
            else if (rd.Kht_makieuhienthi == 4)
            {
                try
                {
                    // Code 4 receives only the row and the language prefix.
                    hotro.rd = rd;
                    hotro.language = language;
                    ph.Controls.Add(hotro);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 5)
            {
                try
                {
                    sbn.rd = rd;
                    sbn.language = language;
                    ph.Controls.Add(sbn);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 6)
            {
                try
                {

                    // Code 6 receives culture and resources but not tshtht.
                    thongke.rd = rd;
                    thongke.language = language;
                    thongke.ci = ci;
                    thongke.rm = rm;
                    ph.Controls.Add(thongke);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 7)
            {
                try
                {
                    // Code 7 is one of the branches that receive all five values.
                    gh.rd = rd;
                    gh.tshtht = tshtht;
                    gh.language = language;
                    gh.ci = ci;
                    gh.rm = rm;
                    ph.Controls.Add(gh);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 8)
            {
                try
                {
                    // Codes 8, 9, 10 and 11 each receive rd, language, ci and rm but not tshtht.
                    tk.rd = rd;
                    tk.language = language;
                    tk.ci = ci;
                    tk.rm = rm;
                    ph.Controls.Add(tk);
                }
                catch (Exception) { }
            }

            else if (rd.Kht_makieuhienthi == 9)
            {
                try
                {
                    tinten.rd = rd;
                    tinten.language = language;
                    tinten.ci = ci;
                    tinten.rm = rm;
                    ph.Controls.Add(tinten);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 10)
            {
                try
                {
                    sp.rd = rd;
                    sp.language = language;
                    sp.ci = ci;
                    sp.rm = rm;
                    ph.Controls.Add(sp);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 11)
            {
                try
                {
                    lh.rd = rd;
                    lh.language = language;
                    lh.ci = ci;
                    lh.rm = rm;
                    ph.Controls.Add(lh);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 12)
            {
                try
                {
                    // Code 12 receives tshtht, rd and language, without ci or rm.
                    tint.tshtht = tshtht;
                    tint.rd = rd;
                    tint.language = language;
                    ph.Controls.Add(tint);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 13)
            {
                try
                {
                    // Codes 13 and 14 receive rd, language, ci and rm.
                    gior.rd = rd;
                    gior.language = language;
                    gior.ci = ci;
                    gior.rm = rm;
                    ph.Controls.Add(gior);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 14)
            {
                try
                {
                    ttkh.rd = rd;
                    ttkh.language = language;
                    ttkh.ci = ci;
                    ttkh.rm = rm;
                    ph.Controls.Add(ttkh);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 15)
            {
                try
                {
                    // Code 15 receives tshtht, rd and language.
                    ddan.tshtht = tshtht;
                    ddan.rd = rd;
                    ddan.language = language;
                    ph.Controls.Add(ddan);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 16)
            {
                try
                {
                    // Code 16 receives only rd and language.
                    bss.rd = rd;
                    bss.language = language;
                    ph.Controls.Add(bss);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 17)
            {
                try
                {
                    // Code 17, loaded from the file with the double underscore in its name,
                    // receives rd, language, ci and rm.
                    spct.rd = rd;
                    spct.language = language;
                    spct.ci = ci;
                    spct.rm = rm;
                    ph.Controls.Add(spct);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 18)
            {
                try
                {
                    // Code 18 receives only rd and language.
                    ttt.rd = rd;
                    ttt.language = language;
                    ph.Controls.Add(ttt);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 19)
            {
                try
                {
                    // Codes 19, 20 and 21 each receive rd, language, ci and rm.
                    spcl.rd = rd;
                    spcl.language = language;
                    spcl.ci = ci;
                    spcl.rm = rm;
                    ph.Controls.Add(spcl);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 20)
            {
                try
                {
                    tkiem.rd = rd;
                    tkiem.language = language;
                    tkiem.ci = ci;
                    tkiem.rm = rm;
                    ph.Controls.Add(tkiem);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 21)
            {
                try
                {
                    spmoi.rd = rd;
                    spmoi.language = language;
                    spmoi.ci = ci;
                    spmoi.rm = rm;
                    ph.Controls.Add(spmoi);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 22)
            {
                try
                {
                    // Code 22 receives only the render row and no language prefix.
                    tincl.rd = rd;
                    ph.Controls.Add(tincl);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 37)
            {
                // The check for code 37 sits between 22 and 23. Because each code matches only one
                // branch, its position in the chain does not change which control is added.
                try
                {
                    // Like code 22, code 37 receives only rd.
                    tinmoi.rd = rd;
                    ph.Controls.Add(tinmoi);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 23)
            {
                try
                {
                    // Code 23 receives rd, language, ci and rm; code 25 below receives the same
                    // set.
                    spkm.rd = rd;
                    spkm.language = language;
                    spkm.ci = ci;
                    spkm.rm = rm;
                    ph.Controls.Add(spkm);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 24)
            {
                try
                {
                    // Code 24 receives only rd and language.
                    slidea.rd = rd;
                    slidea.language = language;
                    ph.Controls.Add(slidea);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 25)
            {
                try
                {
                    slidesp.rd = rd;
                    slidesp.language = language;
                    slidesp.ci = ci;
                    slidesp.rm = rm;
                    ph.Controls.Add(slidesp);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 26)
            {
                try
                {
                    // Code 26 receives only rd and language.
                    spdm.rd = rd;
                    spdm.language = language;
                    ph.Controls.Add(spdm);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 27)
            {
                try
                {
                    // Code 27 receives tshtht, rd and language.
                    menup.tshtht = tshtht;
                    menup.rd = rd;
                    menup.language = language;
                    ph.Controls.Add(menup);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 28)
            {
                try
                {
                    // Codes 28 and 29 receive all five values.
                    ttthanhvien.tshtht = tshtht;
                    ttthanhvien.rd = rd;
                    ttthanhvien.language = language;
                    ttthanhvien.ci = ci;
                    ttthanhvien.rm = rm;
                    ph.Controls.Add(ttthanhvien);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 29)
            {
                try
                {
                    ttinchitiet.tshtht = tshtht;
                    ttinchitiet.rd = rd;
                    ttinchitiet.language = language;
                    ttinchitiet.ci = ci;
                    ttinchitiet.rm = rm;
                    ph.Controls.Add(ttinchitiet);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 31)
            {
                try
                {
                    // Code 31 receives all five values; code 30 is handled near the end of the
                    // chain.
                    tags.tshtht = tshtht;
                    tags.rd = rd;
                    tags.language = language;
                    tags.ci = ci;
                    tags.rm = rm;
                    ph.Controls.Add(tags);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 32)
            {
                try
                {
                    // Codes 32 and 33 receive tshtht, rd and language, without ci or rm.
                    slideintroflash.tshtht = tshtht;
                    slideintroflash.rd = rd;
                    slideintroflash.language = language;
                    ph.Controls.Add(slideintroflash);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 33)
            {
                try
                {
                    catalogue.tshtht = tshtht;
                    catalogue.rd = rd;
                    catalogue.language = language;
                    ph.Controls.Add(catalogue);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 34)
            {
                try
                {
                    // Codes 34, 35 and 36 each receive all five values.
                    dangnhap.tshtht = tshtht;
                    dangnhap.rd = rd;
                    dangnhap.language = language;
                    dangnhap.ci = ci;
                    dangnhap.rm = rm;
                    ph.Controls.Add(dangnhap);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 35)
            {
                try
                {
                    quenmatkhau.tshtht = tshtht;
                    quenmatkhau.rd = rd;
                    quenmatkhau.language = language;
                    quenmatkhau.ci = ci;
                    quenmatkhau.rm = rm;
                    ph.Controls.Add(quenmatkhau);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 36)
            {
                try
                {
                    dangky.tshtht = tshtht;
                    dangky.rd = rd;
                    dangky.language = language;
                    dangky.ci = ci;
                    dangky.rm = rm;
                    ph.Controls.Add(dangky);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 30)
            {
                try
                {
                    // Code 30 receives only rd and language.
                    tintucnoibat.rd = rd;
                    tintucnoibat.language = language;
                    ph.Controls.Add(tintucnoibat);
                }
                catch (Exception) { }
            }
            else if (rd.Kht_makieuhienthi == 38)
            {
                try
                {
                    // Code 38 receives all five values.
                    moduleebook.tshtht = tshtht;
                    moduleebook.rd = rd;
                    moduleebook.language = language;
                    moduleebook.ci = ci;
                    moduleebook.rm = rm;
                    ph.Controls.Add(moduleebook);
                }
                catch (Exception) { }
            }
        }
      
        //ham hien thi ngon ngu
        public void loadngongu()
        {
            // The culture is fixed to vi-VN regardless of the language setting, and only
            // CurrentCulture is changed, not CurrentUICulture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");          
            // "Resources.default" names the global resource class compiled into the
            // App_GlobalResources assembly. That is why this resource manager is loaded from that
            // assembly by name.
            rm = new ResourceManager("Resources.default", Assembly.Load("App_GlobalResources"));
            // Read after the assignment above, so ci is always the vi-VN culture just set.
            ci = Thread.CurrentThread.CurrentCulture;
        }

        //ham hien thi ngon ngu postback
        public void loadngonngupostback()
        {
          
            // Same three steps as loadngongu, leaving rm and ci in the same state.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");         
            rm = new ResourceManager("Resources.default", Assembly.Load("App_GlobalResources"));
            ci = Thread.CurrentThread.CurrentCulture;
        }        
    }
}
