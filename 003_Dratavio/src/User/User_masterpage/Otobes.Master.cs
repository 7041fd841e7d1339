/*
 * Builds the page layout at request time from stored position and display settings. Page_Init asks
 * Vitritopic for the Vitri records matching the name "Trang chủ <*>", applies the theme of the
 * first record, and then walks the list in order. Each record's 1-based position picks a fixed
 * ContentPlaceHolder, and each of its Render_dm_ldm_dmvt_kht_vt entries goes to Getinterface,
 * which adds the single user control matching the entry's Kht_makieuhienthi. Getdefault then fills
 * ContentPlaceHolder6 from the URL and Madanhmuc query string values. Because all of this runs in
 * Init, the dynamic controls are rebuilt on every request, postbacks included, before view state
 * is loaded.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BussinessLogicLayer;
using Common;
using DataAccessLayer;
using Dratavio.User.User_usercontrol;
using System.Data.SqlClient;
using System.Xml;
namespace Dratavio.User.User_masterpage
{
    public partial class Otobes : System.Web.UI.MasterPage
    {
        private int ij = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Posting back to the raw URL keeps the query string, so on a postback Getdefault
                // reads the same URL and Madanhmuc values and rebuilds the same control in
                // ContentPlaceHolder6.
                form1.Action = Request.RawUrl;
            }
        }
        /// <summary>
        /// Runs on every request, not only the first, because dynamically added controls must be
        /// recreated each time to keep their view state and events.
        /// </summary>
        void Page_Init(object sender, EventArgs e)
        {
            Vitritopic tt = new Vitritopic();
            List<Vitri> lsvt = new List<Vitri>();
           
            Vitri vti = new Vitri();
            vti.Tenvitri = "Trang chủ <*>";
            // The order of this list decides which placeholder each record fills, so changing the
            // query's ordering moves content between placeholders.
            lsvt = tt.GetVitri_bytenvitri_thutu_asc(vti);
            //get theme
            Gettheme(lsvt[0]);
            Tonghop_danhmuc t = new Tonghop_danhmuc();
            List<Render_dm_ldm_dmvt_kht_vt> lsrdl = new List<Render_dm_ldm_dmvt_kht_vt>();
            //lay cac danh muc theo vi tri
            int it = 1;
            foreach (Vitri v in lsvt)
            {
                // Convert.ToInt16 throws for a Mavitri value outside -32768..32767 (for example
                // 40000), and that stops Init.
                lsrdl = t.Getdanhmuc_by_idvitri(Convert.ToInt16(v.Mavitri), v.Tenvitri);
           
                // Example: the third record in lsvt reaches this loop with it == 3, so its entries
                // go to ContentPlaceHolder3 in the order returned.
                if (it == 1)
                {
                    foreach (Render_dm_ldm_dmvt_kht_vt rt in lsrdl)
                    {
                        Getinterface(rt, ContentPlaceHolder1);
                    }
                }
                if (it == 2)
                {
                    foreach (Render_dm_ldm_dmvt_kht_vt rt in lsrdl)
                    {
                        Getinterface(rt, ContentPlaceHolder2);
                    }
                }
                if (it == 3)
                {
                    foreach (Render_dm_ldm_dmvt_kht_vt rt in lsrdl)
                    {
                        Getinterface(rt, ContentPlaceHolder3);
                    }
                }
                if (it == 4)
                {
                    foreach (Render_dm_ldm_dmvt_kht_vt rt in lsrdl)
                    {
                        Getinterface(rt, ContentPlaceHolder4);
                    }
                }
                if (it == 5)
                {
                    foreach (Render_dm_ldm_dmvt_kht_vt rt in lsrdl)
                    {
                        Getinterface(rt, ContentPlaceHolder5);
                    }
                }
               
                
                if (it == 7)
                {
                    foreach (Render_dm_ldm_dmvt_kht_vt rt in lsrdl)
                    {
                        Getinterface(rt, ContentPlaceHolder7);
                    }
                }
                if (it == 8)
                {
                    foreach (Render_dm_ldm_dmvt_kht_vt rt in lsrdl)
                    {
                        Getinterface(rt, ContentPlaceHolder8);
                    }
                }
                // Incremented whether or not a branch matched, so each record keeps the slot given
                // by its position even when an earlier slot is skipped.
                it++;
            }
            // Runs after the position loop, so the query-string control is added after the theme
            // and the positional content have been set up.
            Getdefault();
        }

        //chuc nang cho contentplace 6
        private void Getdefault()
        {
            if (Request.QueryString["URL"] != null)
            {
                // Falls back to "0" when Madanhmuc is absent, so the conversions below always
                // receive a string.
                string s = "0";
                if (Request.QueryString["Madanhmuc"] != null)
                {
                    s = Request.QueryString["Madanhmuc"];
                }
                if (Request.QueryString["URL"] == "tct")
                {
                    Render_dm_ldm_dmvt_kht_vt r = new Render_dm_ldm_dmvt_kht_vt();
                    // A non-numeric Madanhmuc (for example "abc") throws FormatException, and a
                    // value above 32767 throws OverflowException. Neither is caught here, so
                    // either one fails the whole Init.
                    r.Dm_madanhmuc = Convert.ToInt16(s);
                    // Getinterface has no branch for -1, so URL=tct adds no control to
                    // ContentPlaceHolder6.
                    r.Kht_makieuhienthi = -1;
                    Getinterface(r, ContentPlaceHolder6);
                }
                else if (Request.QueryString["URL"] == "ctsp")
                {
                    Render_dm_ldm_dmvt_kht_vt r = new Render_dm_ldm_dmvt_kht_vt();
                    r.Dm_madanhmuc = Convert.ToInt16(s);
                    // "ctsp" uses display type 17, the product detail control.
                    r.Kht_makieuhienthi = 17;
                    Getinterface(r, ContentPlaceHolder6);
                }
                else if (Request.QueryString["URL"] == "lh")
                {
                    Render_dm_ldm_dmvt_kht_vt r = new Render_dm_ldm_dmvt_kht_vt();
                    r.Dm_madanhmuc = Convert.ToInt16(s);
                    // 11 selects WebUserControl_lienhe in Getinterface.
                    r.Kht_makieuhienthi = 11;
                    Getinterface(r, ContentPlaceHolder6);
                }
                else if (Request.QueryString["URL"] == "spct")
                {
                    Render_dm_ldm_dmvt_kht_vt r = new Render_dm_ldm_dmvt_kht_vt();
                    r.Dm_madanhmuc = Convert.ToInt16(s);
                    // Like -1, the value -2 matches no branch in Getinterface, so URL=spct adds
                    // nothing.
                    r.Kht_makieuhienthi = -2;
                    Getinterface(r, ContentPlaceHolder6);
                }
                else if (Request.QueryString["URL"] == "ttct")
                {
                    Render_dm_ldm_dmvt_kht_vt r = new Render_dm_ldm_dmvt_kht_vt();
                    r.Dm_madanhmuc = Convert.ToInt16(s);
                    // 12 selects WebUserControl_tintucchitiet.
                    r.Kht_makieuhienthi = 12;
                    Getinterface(r, ContentPlaceHolder6);
                }
                 else if (Request.QueryString["URL"] == "Giohang")
                {
                    Render_dm_ldm_dmvt_kht_vt r = new Render_dm_ldm_dmvt_kht_vt();
                    r.Dm_madanhmuc = Convert.ToInt16(s);
                    // 13 selects WebUserControl_giohang.
                    r.Kht_makieuhienthi = 13;
                    Getinterface(r, ContentPlaceHolder6);
                }
                 else if (Request.QueryString["URL"] == "Thongtinkhachhang")
                 {
                     Render_dm_ldm_dmvt_kht_vt r = new Render_dm_ldm_dmvt_kht_vt();
                     r.Dm_madanhmuc = Convert.ToInt16(s);
                     // 14 selects WebUserControl_thongtinkhachhang.
                     r.Kht_makieuhienthi = 14;
                     Getinterface(r, ContentPlaceHolder6);
                 }
            }

        }

        //chuc nang load theme
        private void Gettheme(Vitri vt)
        {
            Theme th = new Theme();
            Themetopic tpc = new Themetopic();
            th.Matheme = vt.Theme;
            // th is replaced by the lookup result, and only its Tieude is used after this point.
            th = tpc.Gettheme_bymatheme(th);
            //lay tat ca cac file css
            Filetopic fp = new Filetopic();
            List<string> ls = new List<string>();
            BasePage bpg = new BasePage();
            // The folder is listed through the app-relative "~" path, while each href below is
            // built root-relative from the same Tieude and file name s.
            ls = fp.Getfile_infolder("~/App_Themes/" + th.Tieude + "/css/");
            foreach (string s in ls)
            {
                // One LiteralControl per file, added in the order Getfile_infolder returns them,
                // so the CSS files cascade in that order.
                head.Controls.Add(new LiteralControl(bpg.AddCSSdr("/App_Themes/" + th.Tieude + "/css/" + s)));
            }


            Label lb = new Label();
            // The using block disposes the reader even if reading throws.
            using (XmlTextReader reader = new XmlTextReader(Server.MapPath("~/User/XML/js.xml")))
            {
                while (reader.Read())
                {
                    // Only Text nodes count. CDATA sections have NodeType CDATA and are skipped.
                    // Each match overwrites lb.Text, so only the last text node in the file is
                    // kept.
                    if (reader.NodeType == XmlNodeType.Text)
                    {
                        lb.Text = reader.Value;
                    }
                }
            }
          
            // Label does not HTML-encode its Text, so the markup from js.xml reaches the page head
            // as written, wrapped in the label's span.
            head.Controls.Add(lb);
            


        }

        //chuc nang controlinterface
        public void Getinterface(Render_dm_ldm_dmvt_kht_vt rd, ContentPlaceHolder cp)
        {
            // These LoadControl calls are outside any try block, so a missing or broken .ascx
            // throws and stops the page, even when its control is not the one selected.
            WebUserControl_banner wcb = (WebUserControl_banner)LoadControl("~/User/User_usercontrol/WebUserControl_banner.ascx");
            WebUserControl_menungang wctn = (WebUserControl_menungang)LoadControl("~/User/User_usercontrol/WebUserControl_menungang.ascx");
            WebUserControl_menudoc wctd = (WebUserControl_menudoc)LoadControl("~/User/User_usercontrol/WebUserControl_menudoc.ascx");
            WebUserControl_hotrotructuyen wchttt = (WebUserControl_hotrotructuyen)LoadControl("~/User/User_usercontrol/WebUserControl_hotrotructuyen.ascx");
            WebUserControl_ten_motadanhmuc_quangcao wctmdmqc = (WebUserControl_ten_motadanhmuc_quangcao)LoadControl("~/User/User_usercontrol/WebUserControl_ten_motadanhmuc_quangcao.ascx");
            WebUserControl_thongketruycap wctttc = (WebUserControl_thongketruycap)LoadControl("~/User/User_usercontrol/WebUserControl_thongketruycap.ascx");
            WebUserControl_tendanhmuc_giohang wctdmgh = (WebUserControl_tendanhmuc_giohang)LoadControl("~/User/User_usercontrol/WebUserControl_tendanhmuc_giohang.ascx");
            WebUserControl_tendanhmuc_timkiem wctdmtk = (WebUserControl_tendanhmuc_timkiem)LoadControl("~/User/User_usercontrol/WebUserControl_tendanhmuc_timkiem.ascx");
            WebUserControl_ten_anhtintuc wctat = (WebUserControl_ten_anhtintuc)LoadControl("~/User/User_usercontrol/WebUserControl_ten_anhtintuc.ascx");
            WebUserControl_sanpham_ten_anh_gia wctanhsp = (WebUserControl_sanpham_ten_anh_gia)LoadControl("~/User/User_usercontrol/WebUserControl_sanpham_ten_anh_gia.ascx");
            WebUserControl__sanphamchitiet wctspct = (WebUserControl__sanphamchitiet)LoadControl("~/User/User_usercontrol/WebUserControl__sanphamchitiet.ascx");
            WebUserControl_lienhe wuclienhe = (WebUserControl_lienhe)LoadControl("~/User/User_usercontrol/WebUserControl_lienhe.ascx");
            WebUserControl_tintucchitiet wtintucchitiet = (WebUserControl_tintucchitiet)LoadControl("~/User/User_usercontrol/WebUserControl_tintucchitiet.ascx");
            WebUserControl_giohang wchitiet = (WebUserControl_giohang)LoadControl("~/User/User_usercontrol/WebUserControl_giohang.ascx");


            WebUserControl_thongtinkhachhang wtinkh = (WebUserControl_thongtinkhachhang)LoadControl("~/User/User_usercontrol/WebUserControl_thongtinkhachhang.ascx");
            WebUserControl_danhmuc_ten_mota_ogiua win = (WebUserControl_danhmuc_ten_mota_ogiua)LoadControl("~/User/User_usercontrol/WebUserControl_danhmuc_ten_mota_ogiua.ascx");
            WebUserControl_bosuutapanh wbsuut = (WebUserControl_bosuutapanh)LoadControl("~/User/User_usercontrol/WebUserControl_bosuutapanh.ascx");
            WebUserControl_tintuc_ten wctt = (WebUserControl_tintuc_ten)LoadControl("~/User/User_usercontrol/WebUserControl_tintuc_ten.ascx");
            WebUserControl_sanphamcungloai wctspcl = (WebUserControl_sanphamcungloai)LoadControl("~/User/User_usercontrol/WebUserControl_sanphamcungloai.ascx");
            WebUserControl_timkiemchitiet wctimkiemchitiet = (WebUserControl_timkiemchitiet)LoadControl("~/User/User_usercontrol/WebUserControl_timkiemchitiet.ascx");
            WebUserControl_sanphammoinhat wctsanphammoinhat = (WebUserControl_sanphammoinhat)LoadControl("~/User/User_usercontrol/WebUserControl_sanphammoinhat.ascx");

                // Values 1 through 21 each map to exactly one control. Any other value, such as -1
                // or -2 from Getdefault, adds nothing.
                if (rd.Kht_makieuhienthi == 1)
                {
                    // Any exception from setting rd or adding the control is swallowed, so a
                    // failing control simply does not appear, with no error shown or logged.
                    try
                    {
                        wcb.rd = rd;
                        // Setting rd before adding means the control already has its data when it
                        // joins the page and catches up on the page lifecycle.
                        cp.Controls.Add(wcb);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (rd.Kht_makieuhienthi == 2)
                {
                    try
                    {
                        wctn.rd = rd;
                        cp.Controls.Add(wctn);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (rd.Kht_makieuhienthi == 3)
                {
                    try
                    {
                        wctd.rd = rd;
                        cp.Controls.Add(wctd);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (rd.Kht_makieuhienthi == 4)
                {
                    try
                    {
                        wchttt.rd = rd;
                        cp.Controls.Add(wchttt);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (rd.Kht_makieuhienthi == 5)
                {
                    try
                    {
                        wctmdmqc.rd = rd;
                        cp.Controls.Add(wctmdmqc);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (rd.Kht_makieuhienthi == 6)
                {
                    try
                    {
                        wctttc.rd = rd;
                        cp.Controls.Add(wctttc);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (rd.Kht_makieuhienthi == 7)
                {
                    try
                    {
                        wctdmgh.rd = rd;
                        cp.Controls.Add(wctdmgh);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (rd.Kht_makieuhienthi == 8)
                {
                    try
                    {
                        wctdmtk.rd = rd;
                        cp.Controls.Add(wctdmtk);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (rd.Kht_makieuhienthi == 9)
                {
                    try
                    {
                        wctat.rd = rd;
                        cp.Controls.Add(wctat);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (rd.Kht_makieuhienthi == 10)
                {
                    try
                    {
                        wctanhsp.rd = rd;
                        cp.Controls.Add(wctanhsp);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (rd.Kht_makieuhienthi == 17)
                {
                    try
                    {
                        // Reached from Getdefault with URL=ctsp, and also from any positional
                        // entry whose Kht_makieuhienthi is 17.
                        wctspct.rd = rd;
                        cp.Controls.Add(wctspct);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (rd.Kht_makieuhienthi == 11)
                {
                    try
                    {
                        wuclienhe.rd = rd;
                        cp.Controls.Add(wuclienhe);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (rd.Kht_makieuhienthi == 12)
                {
                    try
                    {
                        wtintucchitiet.rd = rd;
                        cp.Controls.Add(wtintucchitiet);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (rd.Kht_makieuhienthi == 13)
                {
                    try
                    {
                        wchitiet.rd = rd;
                        cp.Controls.Add(wchitiet);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (rd.Kht_makieuhienthi == 14)
                {
                    try
                    {
                        wtinkh.rd = rd;
                        cp.Controls.Add(wtinkh);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (rd.Kht_makieuhienthi == 15)
                {
                    try
                    {
                        // 15 selects WebUserControl_danhmuc_ten_mota_ogiua.
                        win.rd = rd;
                        cp.Controls.Add(win);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (rd.Kht_makieuhienthi == 16)
                {
                    try
                    {
                        // 16 selects WebUserControl_bosuutapanh.
                        wbsuut.rd = rd;
                        cp.Controls.Add(wbsuut);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (rd.Kht_makieuhienthi == 18)
                {
                    try
                    {
                        // 18 selects WebUserControl_tintuc_ten.
                        wctt.rd = rd;
                        cp.Controls.Add(wctt);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (rd.Kht_makieuhienthi == 19)
                {
                    try
                    {
                        // 19 selects WebUserControl_sanphamcungloai.
                        wctspcl.rd = rd;
                        cp.Controls.Add(wctspcl);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (rd.Kht_makieuhienthi == 20)
                {
                    try
                    {
                        // 20 selects WebUserControl_timkiemchitiet.
                        wctimkiemchitiet.rd = rd;
                        cp.Controls.Add(wctimkiemchitiet);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (rd.Kht_makieuhienthi == 21)
                {
                    try
                    {
                        // 21 selects WebUserControl_sanphammoinhat, the highest display type
                        // handled.
                        wctsanphammoinhat.rd = rd;
                        cp.Controls.Add(wctsanphammoinhat);
                    }
                    catch (Exception ex)
                    {
                    }
                }
        }
    }
}
