/*
 * Builds the master page's content during Init. It fixes the thread culture, loads a resource
 * manager and reads one display parameter. It then walks the Vitri list and, for the sixth entry
 * only, turns each of that entry's items into a user control placed in PlaceHolder6. Getinterface
 * does the dispatch: it loads every known user control, picks one by the item's Kht_makieuhienthi
 * code, copies the item and the shared values into it, and adds it to the given placeholder. The
 * fields language, rm and ci are the state handed to those controls, so loadngongu has to run
 * before any Getinterface call.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dratavio.User.User_usercontrol;
using DataAccessLayer;
using BussinessLogicLayer;
using System.Reflection;
using System.Globalization;
using System.Resources;
using System.Threading;


namespace Dratavio.User.User_page
{
    public partial class Dratavio : System.Web.UI.MasterPage
    {
        //Khởi tạo và quản lý ngôn ngữ
        protected string language = ConfigurationManager.AppSettings["language"] != "" ? "/" + ConfigurationManager.AppSettings["language"] : "";
        /// <summary>
        /// Resource manager over the Resources.default resources. It stays null until loadngongu or
        /// loadngonngupostback runs, and Getinterface hands this same object to every control that
        /// exposes an rm property.
        /// </summary>
        private ResourceManager rm;
        /// <summary>
        /// Culture captured from the current thread by loadngongu, so it is vi-VN after Page_Init.
        /// Getinterface passes it, paired with rm, to the controls that take both.
        /// </summary>
        private CultureInfo ci;

        /// <summary>
        /// Left empty because the controls are built in Page_Init instead. That way they are
        /// already in the control tree before view state and postback data are loaded on this
        /// request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Nothing in this class attaches this handler, so it relies on ASP.NET's name-based event
        /// wire-up for Page_Init. The call order inside matters: Getinterface copies rm and ci into
        /// the controls, and both stay null until loadngongu has set them.
        /// </summary>
        private void Page_Init(object sender, EventArgs e)
        {
            //Load ngôn ngữ
            loadngongu();

            Thamso ts = new Thamso();
            Thamsotopic tstp = new Thamsotopic();
            // Looks the parameter up by its exact name string. Its Noidung becomes the tshtht
            // argument that Getinterface gives to the controls that take one. The object built two
            // lines up is replaced by this result.
            ts = tstp.Getthamso_bytenthamso("Hình thức hiển thị");

            //Khởi tạo vị trí
            Vitritopic vttp = new Vitritopic();
            List<Vitri> lstvt = new List<Vitri>();
            Vitri vt = new Vitri();
            // Search key for the Vitri lookup. The list comes back in the method's own order, and
            // that order alone decides which entry counts as the sixth.
            vt.Tenvitri = "Trang chủ <*>";
            lstvt = vttp.GetVitri_bytenvitri_thutu_asc(vt);
            Tonghop_danhmuc tonghp_dm = new Tonghop_danhmuc();
            // Reassigned by the lookup on each pass of the loop, so it only ever holds the items
            // of the entry currently being visited.
            List<Render_dm_ldm_dmvt_kht_vt> lstrd = new List<Render_dm_ldm_dmvt_kht_vt>();
            // One-based counter over lstvt. It is compared with 6 below, so it must start at 1 and
            // rise exactly once per entry.
            int i = 1;
            foreach (Vitri vitrinhomdanhmuc in lstvt)
            {
                // Runs for every entry, not only the sixth, so each entry costs one lookup even
                // when its result is thrown away. Convert.ToInt16 throws OverflowException for a
                // Mavitri outside -32768 to 32767, and nothing in Page_Init catches it.
                lstrd = tonghp_dm.Getdanhmuc_by_idvitri(Convert.ToInt16(vitrinhomdanhmuc.Mavitri), vitrinhomdanhmuc.Tenvitri);
                            // Only the sixth entry reaches the page. With eight entries, eight
                            // lookups run, but only entry six's items go into PlaceHolder6, each
                            // added in list order. With five or fewer entries nothing is added.
                            // PlaceHolder6 is the only placeholder declared here besides head.
                            if (i == 6) { foreach (Render_dm_ldm_dmvt_kht_vt rd in lstrd) { Getinterface(rd, PlaceHolder6,ts.Noidung); } }
                i++;
            }
        }
        /// <summary>
        /// Turns one item into at most one user control added to ph. Each call first loads all
        /// thirty-eight controls, so every item costs thirty-eight LoadControl calls even though
        /// only the one matching rd.Kht_makieuhienthi is used. Codes 1 to 38 each have a branch;
        /// any other code adds nothing and the loaded controls are discarded.
        /// </summary>
        public void Getinterface(Render_dm_ldm_dmvt_kht_vt rd,PlaceHolder ph,String tshtht)
        {
            // These casts sit outside the try blocks below. If a control's .ascx class does not
            // match its declared type, InvalidCastException propagates out of Getinterface and
            // Page_Init, whatever the item's code is.
            WebUserControl_banner uc_banner = (WebUserControl_banner)LoadControl("~/User/User_usercontrol/WebUserControl_banner.ascx");
            WebUserControl_menungang uc_menungang = (WebUserControl_menungang)LoadControl("~/User/User_usercontrol/WebUserControl_menungang.ascx");
            WebUserControl_menudoc uc_menudoc = (WebUserControl_menudoc)LoadControl("~/User/User_usercontrol/WebUserControl_menudoc.ascx");
            WebUserControl_hotrotructuyen uc_hotrotructuyen = (WebUserControl_hotrotructuyen)LoadControl("~/User/User_usercontrol/WebUserControl_hotrotructuyen.ascx");
            WebUserControl_ten_motadanhmuc_quangcao uc_tenmotadanhmuc_quangcao = (WebUserControl_ten_motadanhmuc_quangcao)LoadControl("~/User/User_usercontrol/WebUserControl_ten_motadanhmuc_quangcao.ascx");
            WebUserControl_thongketruycap uc_thongketruycap = (WebUserControl_thongketruycap)LoadControl("~/User/User_usercontrol/WebUserControl_thongketruycap.ascx");
            WebUserControl_tendanhmuc_giohang uc_tendanhmuc_giohang = (WebUserControl_tendanhmuc_giohang)LoadControl("~/User/User_usercontrol/WebUserControl_tendanhmuc_giohang.ascx");
            WebUserControl_tendanhmuc_timkiem uc_tendanhmuc_timkiem = (WebUserControl_tendanhmuc_timkiem)LoadControl("~/User/User_usercontrol/WebUserControl_tendanhmuc_timkiem.ascx");
            WebUserControl_ten_anhtintuc uc_tenanhtintuc = (WebUserControl_ten_anhtintuc)LoadControl("~/User/User_usercontrol/WebUserControl_ten_anhtintuc.ascx");
            WebUserControl_sanpham_ten_anh_gia uc_sanpham_tenanhgia = (WebUserControl_sanpham_ten_anh_gia)LoadControl("~/User/User_usercontrol/WebUserControl_sanpham_ten_anh_gia.ascx");
            WebUserControl__sanphamchitiet uc_sanphamchitiet = (WebUserControl__sanphamchitiet)LoadControl("~/User/User_usercontrol/WebUserControl__sanphamchitiet.ascx");
            WebUserControl_lienhe uc_lienhe = (WebUserControl_lienhe)LoadControl("~/User/User_usercontrol/WebUserControl_lienhe.ascx");
            WebUserControl_tintucchitiet uc_tintucchitiet = (WebUserControl_tintucchitiet)LoadControl("~/User/User_usercontrol/WebUserControl_tintucchitiet.ascx");
            WebUserControl_giohang uc_giohang = (WebUserControl_giohang)LoadControl("~/User/User_usercontrol/WebUserControl_giohang.ascx");
            WebUserControl_thongtinkhachhang uc_thongtinkhachhang = (WebUserControl_thongtinkhachhang)LoadControl("~/User/User_usercontrol/WebUserControl_thongtinkhachhang.ascx");
            WebUserControl_danhmuc_ten_mota_ogiua uc_danhmuc_ten_mota_ogiua = (WebUserControl_danhmuc_ten_mota_ogiua)LoadControl("~/User/User_usercontrol/WebUserControl_danhmuc_ten_mota_ogiua.ascx");
            WebUserControl_bosuutapanh uc_bosuutapanh = (WebUserControl_bosuutapanh)LoadControl("~/User/User_usercontrol/WebUserControl_bosuutapanh.ascx");
            WebUserControl_tintuc_ten uc_tintuc_ten = (WebUserControl_tintuc_ten)LoadControl("~/User/User_usercontrol/WebUserControl_tintuc_ten.ascx");
            WebUserControl_sanphamcungloai uc_sanphamcungloai = (WebUserControl_sanphamcungloai)LoadControl("~/User/User_usercontrol/WebUserControl_sanphamcungloai.ascx");
            WebUserControl_timkiemchitiet uc_timkiemchitiet = (WebUserControl_timkiemchitiet)LoadControl("~/User/User_usercontrol/WebUserControl_timkiemchitiet.ascx");
            WebUserControl_sanphammoinhat uc_sanphammoinhat = (WebUserControl_sanphammoinhat)LoadControl("~/User/User_usercontrol/WebUserControl_sanphammoinhat.ascx");
            WebUserControl_tincungloai uc_tincungloai = (WebUserControl_tincungloai)LoadControl("~/User/User_usercontrol/WebUserControl_tincungloai.ascx");
            WebUserControl_tinmoi uc_tinmoi = (WebUserControl_tinmoi)LoadControl("~/User/User_usercontrol/WebUserControl_tinmoi.ascx");
            WebUserControl_sanpham_khuyenmai uc_sanpham_khuyenmai = (WebUserControl_sanpham_khuyenmai)LoadControl("~/User/User_usercontrol/WebUserControl_sanpham_khuyenmai.ascx");
            WebUserControl_slideanh2 uc_slideanh2 = (WebUserControl_slideanh2)LoadControl("~/User/User_usercontrol/WebUserControl_slideanh2.ascx");
            WebUserControl_slidesanpham uc_slidesanpham = (WebUserControl_slidesanpham)LoadControl("~/User/User_usercontrol/WebUserControl_slidesanpham.ascx");
            WebUserControl_sanpham_danhmuc uc_sanpham_danhmuc = (WebUserControl_sanpham_danhmuc)LoadControl("~/User/User_usercontrol/WebUserControl_sanpham_danhmuc.ascx");
            WebUserControl_menuphu uc_menuphu = (WebUserControl_menuphu)LoadControl("~/User/User_usercontrol/WebUserControl_menuphu.ascx");
            WebUserControl_thongtinthanhvien uc_thongtinthanhvien = (WebUserControl_thongtinthanhvien)LoadControl("~/User/User_usercontrol/WebUserControl_thongtinthanhvien.ascx");
            WebUserControl_dangnhapchitiet uc_dangnhapchitiet = (WebUserControl_dangnhapchitiet)LoadControl("~/User/User_usercontrol/WebUserControl_dangnhapchitiet.ascx");
            WebUserControl_tags uc_tags = (WebUserControl_tags)LoadControl("~/User/User_usercontrol/WebUserControl_tags.ascx");
            WebUserControl_slideintroflash uc_slideintroflash = (WebUserControl_slideintroflash)LoadControl("~/User/User_usercontrol/WebUserControl_slideintroflash.ascx");
            WebUserControl_catalogue uc_catalogue = (WebUserControl_catalogue)LoadControl("~/User/User_usercontrol/WebUserControl_catalogue.ascx");
            WebUserControl_dangnhapthehien uc_dangnhapthehien = (WebUserControl_dangnhapthehien)LoadControl("~/User/User_usercontrol/WebUserControl_dangnhapthehien.ascx");
            WebUserControl_quenmatkhau uc_quenmatkhau = (WebUserControl_quenmatkhau)LoadControl("~/User/User_usercontrol/WebUserControl_quenmatkhau.ascx");
            WebUserControl_dangky uc_dangky = (WebUserControl_dangky)LoadControl("~/User/User_usercontrol/WebUserControl_dangky.ascx");
            WebUserControl_tintucslide uc_tintucslide = (WebUserControl_tintucslide)LoadControl("~/User/User_usercontrol/WebUserControl_tintucslide.ascx");
            global::Dratavio.User.User_usercontrol.Catalogue_ebook.module uc_catalapgionth = (global::Dratavio.User.User_usercontrol.Catalogue_ebook.module)LoadControl("~/User/User_usercontrol/Catalogue_ebook/module.ascx");
            // The else-if chain compares the code with one constant per branch, and no constant
            // repeats. Branch order therefore has no effect, and codes 37 and 30 can appear out of
            // sequence without changing the result.
            if (rd.Kht_makieuhienthi == 1)
            {
                // Every branch has the same shape: copy rd and the language prefix, plus tshtht,
                // ci and rm where the control takes them, then add the control to ph. The empty
                // catch means any exception in the branch leaves the placeholder without that item
                // and shows no error. If a property setter throws, Add is never reached.
                try { uc_banner.tshtht = tshtht; uc_banner.rd = rd; uc_banner.language = this.language; uc_banner.ci = this.ci; uc_banner.rm = this.rm; ph.Controls.Add(uc_banner); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 2)
            {
                try { uc_menungang.tshtht = tshtht; uc_menungang.rd = rd; uc_menungang.language = this.language; ph.Controls.Add(uc_menungang); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 3)
            {
                try { uc_menudoc.tshtht = tshtht; uc_menudoc.rd = rd; uc_menudoc.language = this.language; ph.Controls.Add(uc_menudoc); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 4)
            {
                try { uc_hotrotructuyen.rd = rd; uc_hotrotructuyen.language = this.language; ph.Controls.Add(uc_hotrotructuyen); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 5)
            {
                try { uc_tenmotadanhmuc_quangcao.rd = rd; uc_tenmotadanhmuc_quangcao.language = this.language; ph.Controls.Add(uc_tenmotadanhmuc_quangcao); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 6)
            {
                // Code 6 here is a display-type code. It has no connection to the position counter
                // test i == 6 in Page_Init.
                try { uc_thongketruycap.rd = rd; uc_thongketruycap.language = this.language; uc_thongketruycap.ci = this.ci; uc_thongketruycap.rm = this.rm; ph.Controls.Add(uc_thongketruycap); }
                catch (Exception e) { }

            }
            else if (rd.Kht_makieuhienthi == 7)
            {
                // Codes 1, 7, 29, 31, 34, 35, 36 and 38 pass the full set of values: tshtht, rd,
                // language, ci and rm.
                try { uc_tendanhmuc_giohang.rd = rd; uc_tendanhmuc_giohang.tshtht = tshtht; uc_tendanhmuc_giohang.language = this.language; uc_tendanhmuc_giohang.ci = this.ci; uc_tendanhmuc_giohang.rm = this.rm; ph.Controls.Add(uc_tendanhmuc_giohang); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 8)
            {
                try { uc_tendanhmuc_timkiem.rd = rd; uc_tendanhmuc_timkiem.language = this.language; uc_tendanhmuc_timkiem.ci = this.ci; uc_tendanhmuc_timkiem.rm = this.rm; ph.Controls.Add(uc_tendanhmuc_timkiem); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 9)
            {
                try { uc_tenanhtintuc.rd = rd; uc_tenanhtintuc.language = this.language; uc_tenanhtintuc.ci = this.ci; uc_tenanhtintuc.rm = this.rm; ph.Controls.Add(uc_tenanhtintuc); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 10)
            {
                // Code 10 is one of two branches that also set vitri, here to the string "1". Code
                // 15 does the same.
                try { uc_sanpham_tenanhgia.vitri = "1"; uc_sanpham_tenanhgia.rd = rd; uc_sanpham_tenanhgia.language = this.language; uc_sanpham_tenanhgia.ci = this.ci; uc_sanpham_tenanhgia.rm = this.rm; ph.Controls.Add(uc_sanpham_tenanhgia); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 11)
            {
                try { uc_lienhe.rd = rd; uc_lienhe.language = this.language; uc_lienhe.ci = this.ci; uc_lienhe.rm = this.rm; ph.Controls.Add(uc_lienhe); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 12)
            {
                // Code 12 takes tshtht and the language prefix but neither ci nor rm, so this
                // control gets no culture or resources from the master.
                try { uc_tintucchitiet.tshtht = tshtht; uc_tintucchitiet.rd = rd; uc_tintucchitiet.language = this.language; ph.Controls.Add(uc_tintucchitiet); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 13)
            {
                try { uc_giohang.rd = rd; uc_giohang.language = this.language; uc_giohang.ci = this.ci; uc_giohang.rm = this.rm; ph.Controls.Add(uc_giohang); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 14)
            {
                try { uc_thongtinkhachhang.rd = rd; uc_thongtinkhachhang.language = this.language; uc_thongtinkhachhang.ci = this.ci; uc_thongtinkhachhang.rm = this.rm; ph.Controls.Add(uc_thongtinkhachhang); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 15)
            {
                try { uc_danhmuc_ten_mota_ogiua.vitri = "1"; uc_danhmuc_ten_mota_ogiua.tshtht = tshtht; uc_danhmuc_ten_mota_ogiua.rd = rd; uc_danhmuc_ten_mota_ogiua.language = this.language; ph.Controls.Add(uc_danhmuc_ten_mota_ogiua); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 16)
            {
                try { uc_bosuutapanh.rd = rd; uc_bosuutapanh.language = this.language; uc_bosuutapanh.rm = this.rm; uc_bosuutapanh.ci = this.ci; ph.Controls.Add(uc_bosuutapanh); }

                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 17)
            {
                try { uc_sanphamchitiet.rd = rd; uc_sanphamchitiet.language = this.language; uc_sanphamchitiet.ci = this.ci; uc_sanphamchitiet.rm = this.rm; ph.Controls.Add(uc_sanphamchitiet); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 18)
            {
                try { uc_tintuc_ten.rd = rd; uc_tintuc_ten.language = this.language; ph.Controls.Add(uc_tintuc_ten); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 19)
            {
                try { uc_sanphamcungloai.rd = rd; uc_sanphamcungloai.language = this.language; uc_sanphamcungloai.ci = this.ci; uc_sanphamcungloai.rm = this.rm; ph.Controls.Add(uc_sanphamcungloai); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 20)
            {
                try { uc_timkiemchitiet.rd = rd; uc_timkiemchitiet.language = this.language; uc_timkiemchitiet.ci = this.ci; uc_timkiemchitiet.rm = this.rm; ph.Controls.Add(uc_timkiemchitiet); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 21)
            {
                try { uc_sanphammoinhat.rd = rd; uc_sanphammoinhat.language = this.language; uc_sanphammoinhat.ci = this.ci; uc_sanphammoinhat.rm = this.rm; ph.Controls.Add(uc_sanphammoinhat); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 22)
            {
                // Code 22 passes only rd, so this control gets no language prefix, culture or
                // resource manager from the master. Code 37 below is handled the same way.
                try { uc_tincungloai.rd = rd; ph.Controls.Add(uc_tincungloai); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 37)
            {
                try { uc_tinmoi.rd = rd; ph.Controls.Add(uc_tinmoi); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 23)
            {
                try { uc_sanpham_khuyenmai.rd = rd; uc_sanpham_khuyenmai.language = this.language; uc_sanpham_khuyenmai.ci = this.ci; uc_sanpham_khuyenmai.rm = this.rm; ph.Controls.Add(uc_sanpham_khuyenmai); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 24)
            {
                // Code 24 passes rd and the language prefix only, while the code 25 branch below
                // also passes ci and rm.
                try { uc_slideanh2.rd = rd; uc_slideanh2.language = this.language; ph.Controls.Add(uc_slideanh2); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 25)
            {
                try { uc_slidesanpham.rd = rd; uc_slidesanpham.language = this.language; uc_slidesanpham.ci = this.ci; uc_slidesanpham.rm = this.rm; ph.Controls.Add(uc_slidesanpham); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 26)
            {
                try { uc_sanpham_danhmuc.rd = rd; uc_sanpham_danhmuc.language = this.language; ph.Controls.Add(uc_sanpham_danhmuc); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 27)
            {
                try { uc_menuphu.tshtht = tshtht; uc_menuphu.rd = rd; uc_menuphu.language = this.language; ph.Controls.Add(uc_menuphu); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 28)
            {
                try { uc_thongtinthanhvien.tshtht = tshtht; uc_thongtinthanhvien.rd = rd; uc_thongtinthanhvien.language = this.language; ph.Controls.Add(uc_thongtinthanhvien); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 29)
            {
                try { uc_dangnhapchitiet.tshtht = tshtht; uc_dangnhapchitiet.rd = rd; uc_dangnhapchitiet.language = this.language; uc_dangnhapchitiet.ci = this.ci; uc_dangnhapchitiet.rm = this.rm; ph.Controls.Add(uc_dangnhapchitiet); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 31)
            {
                try { uc_tags.tshtht = tshtht; uc_tags.rd = rd; uc_tags.language = this.language; uc_tags.ci = this.ci; uc_tags.rm = this.rm; ph.Controls.Add(uc_tags); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 32)
            {
                // Codes 32 and 33 take tshtht, rd and language but not ci or rm, unlike code 31
                // above them.
                try { uc_slideintroflash.tshtht = tshtht; uc_slideintroflash.rd = rd; uc_slideintroflash.language = this.language; ph.Controls.Add(uc_slideintroflash); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 33)
            {
                try { uc_catalogue.tshtht = tshtht; uc_catalogue.rd = rd; uc_catalogue.language = this.language; ph.Controls.Add(uc_catalogue); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 34)
            {
                try { uc_dangnhapthehien.tshtht = tshtht; uc_dangnhapthehien.rd = rd; uc_dangnhapthehien.language = this.language; uc_dangnhapthehien.ci = this.ci; uc_dangnhapthehien.rm = this.rm; ph.Controls.Add(uc_dangnhapthehien); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 35)
            {
                try { uc_quenmatkhau.tshtht = tshtht; uc_quenmatkhau.rd = rd; uc_quenmatkhau.language = this.language; uc_quenmatkhau.ci = this.ci; uc_quenmatkhau.rm = this.rm; ph.Controls.Add(uc_quenmatkhau); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 36)
            {
                try { uc_dangky.tshtht = tshtht; uc_dangky.rd = rd; uc_dangky.language = this.language; uc_dangky.ci = this.ci; uc_dangky.rm = this.rm; ph.Controls.Add(uc_dangky); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 30)
            {
                // Code 30 gets rd and the language prefix but not tshtht, even though codes 31,
                // 32, 33, 34, 35 and 36 all receive it.
                try { uc_tintucslide.rd = rd; uc_tintucslide.language = this.language; ph.Controls.Add(uc_tintucslide); }
                catch (Exception e) { }
            }
            else if (rd.Kht_makieuhienthi == 38)
            {
                // Code 38 loads the module from the Catalogue_ebook folder. Its type is spelled
                // with global:: because the master page class is itself named Dratavio, which would
                // otherwise shadow the Dratavio namespace.
                try { uc_catalapgionth.tshtht = tshtht; uc_catalapgionth.rd = rd; uc_catalapgionth.language = this.language; uc_catalapgionth.ci = this.ci; uc_catalapgionth.rm = this.rm; ph.Controls.Add(uc_catalapgionth); }
                catch (Exception e) { }
            }
           
        }
        

        //Load ngôn ngữ
        public void loadngongu()
        {
            // Fixes the thread culture to vi-VN whatever the language app setting holds.
            // Culture-sensitive formatting on this thread follows vi-VN from here on.
            // CurrentUICulture is left unchanged.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
            // Finds resources under the base name Resources.default in the assembly loaded by the
            // simple name App_GlobalResources. Assembly.Load throws FileNotFoundException when no
            // assembly by that name can be found.
            this.rm = new ResourceManager("Resources.default", Assembly.Load("App_GlobalResources"));
            // Read after the culture assignment so ci is the vi-VN culture. Swapping the two lines
            // would capture whatever culture the thread had before.
            this.ci = Thread.CurrentThread.CurrentCulture;
        }
        /// <summary>
        /// Does the same as loadngongu minus the culture change. ci therefore takes whatever
        /// culture the thread already carries, which is vi-VN only if loadngongu or other code set
        /// it earlier on this thread.
        /// </summary>
        public void loadngonngupostback()
        {
            this.rm = new ResourceManager("Resources.default", Assembly.Load("App_GlobalResources"));
            this.ci = Thread.CurrentThread.CurrentCulture;
        }
    }
}
