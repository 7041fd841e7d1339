/*
 * An admin page that edits a fixed set of 37 numbered site parameters, stores them through the
 * business layer, and also saves search options and layout positions. On first load it binds the
 * dropdown lists, resets them to their first item, then overlays the stored values by order number
 * (Getselected), copies the final control values into hidden fields, hides the notice panels, and
 * sets the theme preview and the search checkboxes. Both save paths call Gethidden first, so that
 * HiddenFieldN holds the value of parameter N. They then loop N from 1 to 37, pairing LabelN's
 * text (the name) with HiddenFieldN's value. The setup button inserts rows; the update button
 * updates them, adds layout positions and rewrites the search option string. The order number
 * string is the link between Getselected's switch cases, the hidden field numbers and the stored
 * rows.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BussinessLogicLayer;
using DataAccessLayer;
using System.Collections.Generic;
using System.IO;

namespace Dratavio.Admin.User_page
{
    public partial class Quanlythamsohethong : System.Web.UI.Page
    {
        /// <summary>
        /// When the "language" app setting is non-empty it becomes a path prefix, e.g. "en" gives
        /// "/en"; an empty setting gives "". A missing key returns null, which is not equal to "",
        /// so the result is "/" + null = "/". The prefix is used for the theme preview URL and the
        /// file browser base path.
        /// </summary>
        protected string language = ConfigurationSettings.AppSettings["language"] != "" ? "/" + ConfigurationSettings.AppSettings["language"] : "";
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request. On a postback the click handlers run after Page_Load
            // and read the posted control values, so re-running the reset and reload steps here
            // would overwrite the user's edits first.
            if (!IsPostBack)
            {
                Session.Contents["Menucap1"] = 4;
                Session.Contents["Menucap2"] = 5;
                // The order matters: lists must be bound before Getselected can select stored
                // values in them, and Getmacdinh must reset before Getselected overlays. Gethidden
                // runs last so the hidden fields mirror the final selection, and Getanhtheme needs
                // the theme that is selected by then.
                Getkieutien();
                Getmasterpage();
                Gettheme();
                Getmacdinh();
                Getselected();
                Gethidden();
                Getthongbao();
                Getanhtheme();
                Gettimkiem();
                fck();
            }
        }

        /// <summary>
        /// Used by the setup button when no parameters are stored yet. Gethidden first refreshes
        /// every hidden field from the controls. If the watermark option is "1" and a file with an
        /// image extension was posted, the image is written twice from the same input stream, once
        /// with 300 into images_upload and once with 1200 into its Lightbox subfolder. The file
        /// name is then placed in HiddenField25, so parameter 25 stores it.
        /// </summary>
        private void Insertthamso()
        {
            Gethidden();
            if (drdkytenanh.SelectedValue == "1")
            {
                if (fulanhdongdau.HasFile && Laanh(fulanhdongdau.FileName))
                {

                    string path = MapPath("~/User/images_upload/");
                    string path1 = Server.MapPath("~/User/images_upload/Lightbox/");
                    Common.Imagetopic img = new Common.Imagetopic();
                    img.Resizenowatermark(path, "", "", fulanhdongdau.FileName, "", 300, fulanhdongdau.PostedFile.InputStream);
                    img.Resizenowatermark(path1, "", "", fulanhdongdau.FileName, "", 1200, fulanhdongdau.PostedFile.InputStream);
                    HiddenField25.Value = fulanhdongdau.FileName;
                }
            }
            Thamsotopic thamsotopic = new Thamsotopic();

            // Requires Label1..Label37 and HiddenField1..HiddenField37 inside ContentPlaceHolder1;
            // a missing one makes the "as" cast null and the next line throws. Thutu gets i as a
            // string, e.g. "25", which is the key Getselected switches on, and every row is saved
            // with Hienthunoidung "1".
            for (int i = 1; i <= 37; i++)
            {

                Label lbl = Master.FindControl("ContentPlaceHolder1").FindControl("Label" + i.ToString()) as Label;
                HiddenField hdf = Master.FindControl("ContentPlaceHolder1").FindControl("HiddenField" + i.ToString()) as HiddenField;
                Thamso thamso = new Thamso();
                thamso.Tenthamso = lbl.Text;
                thamso.Noidung = hdf.Value;

                thamso.Thutu = i.ToString();
                thamso.Hienthunoidung = "1";
                thamsotopic.Insertthamso(thamso);
            }

        }
        /// <summary>
        /// Mirrors Insertthamso but updates existing rows. If resizing the upload throws, the raw
        /// posted file is saved unchanged to both folders instead. When the watermark option is not
        /// "1", parameters 25 (image name) and 35 (watermark text) are blanked before the loop, so
        /// turning the option off clears both stored values.
        /// </summary>
        private void Updatethamso()
        {

            Gethidden();
            if (drdkytenanh.SelectedValue == "1")
            {
                if (fulanhdongdau.HasFile && Laanh(fulanhdongdau.FileName))
                {
                    try
                    {
                        string path = Server.MapPath("~/User/images_upload/");
                        string path1 = Server.MapPath("~/User/images_upload/Lightbox/");
                        Common.Imagetopic img = new Common.Imagetopic();
                        img.Resizenowatermark(path, "", "", fulanhdongdau.FileName, "", 300, fulanhdongdau.PostedFile.InputStream);
                        img.Resizenowatermark(path1, "", "", fulanhdongdau.FileName, "", 1200, fulanhdongdau.PostedFile.InputStream);
                    }
                    catch
                    {
                        // Keeps only the file-name part of the posted name before building the two
                        // target paths.
                        string tenfile = Path.GetFileName(fulanhdongdau.FileName);
                        fulanhdongdau.SaveAs(Server.MapPath("~/User/images_upload/" + tenfile));

                        fulanhdongdau.SaveAs(Server.MapPath("~/User/images_upload/Lightbox/" + tenfile));
                    }
                    HiddenField25.Value = fulanhdongdau.FileName;
                }
            }
            else
            {
                HiddenField25.Value = "";
                HiddenField35.Value = "";
            }
            Thamsotopic thamsotopic = new Thamsotopic();

            // Same pairing as in Insertthamso: LabelN gives the name, HiddenFieldN the value, and
            // i the order key, for N from 1 to 37.
            for (int i = 1; i <= 37; i++)
            {
                Label lbl = Master.FindControl("ContentPlaceHolder1").FindControl("Label" + i.ToString()) as Label;
                HiddenField hdf = Master.FindControl("ContentPlaceHolder1").FindControl("HiddenField" + i.ToString()) as HiddenField;
                Thamso thamso = new Thamso();
                thamso.Tenthamso = lbl.Text;
                thamso.Noidung = hdf.Value;

                thamso.Thutu = i.ToString();
                thamso.Hienthunoidung = "1";
                thamsotopic.Updatethamso(thamso);
            }
        }

        /// <summary>
        /// Compares the lower-cased extension against five image types, so "Photo.JPG" gives ".jpg"
        /// and passes, while "file.webp" or a name with no extension (empty string) fails. The ??
        /// guards against a null result.
        /// </summary>
        private static bool Laanh(string tenfile)
        {
            string duoi = (Path.GetExtension(tenfile) ?? "").ToLowerInvariant();
            return duoi == ".jpg" || duoi == ".jpeg" || duoi == ".png" || duoi == ".gif" || duoi == ".bmp";
        }

        /// <summary>
        /// Loads every stored parameter. When at least one exists, both setup buttons are hidden so
        /// only updating remains; with an empty list the controls keep their reset defaults. Each
        /// row's Thutu picks the control that shows its value, and for dropdown cases the stored
        /// value has to match one of the list's item values.
        /// </summary>
        private void Getselected()
        {
            List<Thamso> ListT = new List<Thamso>();
            Thamsotopic thamsotopic = new Thamsotopic();
            ListT = thamsotopic.Getallthamsoxml();
            if (ListT.Count > 0)
            {
                bttthietlap.Visible = false;
                Button4.Visible = false;
                for (int i = 0; i < ListT.Count; i++)
                {
                    switch (ListT[i].Thutu)
                    {
                        case "1":
                            drdmasterpage.SelectedValue = ListT[i].Noidung;
                            break;
                        case "2":
                            txtchudewebsite.Text = ListT[i].Noidung;
                            break;
                        case "3":
                            txtdescription.Text = ListT[i].Noidung;
                            break;
                        case "4":
                           drdkieutien.SelectedValue = ListT[i].Noidung;
                           break;
                        case "5":
                            txtemailhethong.Text = ListT[i].Noidung;
                            break;
                        case "6":
                            txtmatkhauemail.Text = ListT[i].Noidung;
                            break;
                        case "7":
                            txtmailtudong.Text = ListT[i].Noidung;
                            break;
                        case "8":
                            drdgiacugiamoi.SelectedValue= ListT[i].Noidung;
                            break;
                        case "9":
                            drdhethangconhang.SelectedValue = ListT[i].Noidung;
                            break;
                        case "10":
                            txtgiabang0.Text = ListT[i].Noidung;
                            break;
                        case "11":
                           drdsanphamhot.SelectedValue = ListT[i].Noidung;
                            break;
                        case "12":
                            drdmotasanpham.SelectedValue = ListT[i].Noidung;
                            break;
                        case "13":
                            drdanhsanpham.SelectedValue = ListT[i].Noidung;
                            break;
                        case "14":
                            drdtooltip.SelectedValue = ListT[i].Noidung;
                            break;
                        case "15":
                            drdlightbox.SelectedValue = ListT[i].Noidung;
                            break;
                        case "16":
                            drdthue.SelectedValue = ListT[i].Noidung;
                            break;
                        case "17":
                            drdcuocvanchuyen.SelectedValue = ListT[i].Noidung;
                            break;
                        case "18":
                            drdsoluonghang.SelectedValue = ListT[i].Noidung;
                            break;
                        case "19":
                            drdkhuyenmai.SelectedValue = ListT[i].Noidung;
                            break;
                        case "20":
                            drdchucnangbinhchon.SelectedValue = ListT[i].Noidung;
                            break;
                        case "21":
                            txtdomain.Text = ListT[i].Noidung;
                            break;
                        case "22":
                            drdthuoctinhtab.SelectedValue = ListT[i].Noidung;
                            break;
                        case "23":
                            drdthuoctinhanh.SelectedValue = ListT[i].Noidung;
                            break;
                        case "24":
                            drdthuoctinhthongso.SelectedValue = ListT[i].Noidung;
                            break;
                        // A non-empty image name shows the preview from /User/images_upload/,
                        // keeps the name in ltrdongdaucu (which Gethidden copies back to
                        // HiddenField25 on the next save) and turns the watermark option to "1".
                        // An empty name leaves that option unchanged.
                        case "25":
                            {
                                if (ListT[i].Noidung != "")
                                {
                                    imgdongdaucu.ImageUrl = "/User/images_upload/" + ListT[i].Noidung;
                                    ltrdongdaucu.Text = ListT[i].Noidung;
                                    drdkytenanh.SelectedValue = "1";
                                }
                            }
                            break;
                        case "26":
                            txtkeygoogle.Text = ListT[i].Noidung;
                            break;
                        case "27":
                            drdchucnangdangnhap.SelectedValue = ListT[i].Noidung;
                            break;
                        case "28":
                            drdngaydangtin.SelectedValue = ListT[i].Noidung;
                            break;
                        case "29":
                            txttagnoibat.Text = ListT[i].Noidung;
                            break;
                        case "30":
                            txtkeyword.Text = ListT[i].Noidung;
                            break;
                        case "31":
                            drdmenungang.SelectedValue = ListT[i].Noidung;
                            break;
                        case "32":
                            drdmenudoc.SelectedValue = ListT[i].Noidung;
                            break;
                        // Rebinds the theme list for the stored master right away, so the stored
                        // theme in case 34 can be found in it; this works when row 33 is handled
                        // before row 34.
                        case "33":
                            drdmastermacdinh.SelectedValue = ListT[i].Noidung;
                            Gettheme();
                            break;
                        case "34":
                            drdthememacdinh.SelectedValue = ListT[i].Noidung;
                            break;
                        // Non-empty watermark text also switches the watermark option to "1", so
                        // either parameter 25 or 35 being set enables it.
                        case "35":
                            {
                                if (ListT[i].Noidung != "")
                                {
                                    txtchudongdau.Text = ListT[i].Noidung;
                                    drdkytenanh.SelectedValue = "1";
                                }
                            }
                            break;
                        case "36":
                            txtsmtp.Text = ListT[i].Noidung;
                            break;
                        case "37":
                            rdoyahoo.SelectedValue=ListT[i].Noidung;
                            break;

                    }
                }
            }
        }
        /// <summary>
        /// Copies each control into the hidden field numbered like its Getselected case, e.g.
        /// drdmasterpage to HiddenField1 and txtkeyword to HiddenField30. The save loop reads these
        /// fields, so this must run before it.
        /// </summary>
        private void Gethidden()
        {
            HiddenField1.Value = drdmasterpage.SelectedValue;
            HiddenField33.Value = drdmastermacdinh.SelectedValue;
            HiddenField34.Value = drdthememacdinh.SelectedValue;
            HiddenField2.Value = txtchudewebsite.Text;
            HiddenField3.Value = txtdescription.Text;
            HiddenField30.Value = txtkeyword.Text;
            HiddenField4.Value = drdkieutien.SelectedValue;
            HiddenField5.Value = txtemailhethong.Text;
            HiddenField6.Value = txtmatkhauemail.Text;
            HiddenField7.Value = txtmailtudong.Text;
            HiddenField31.Value = drdmenungang.SelectedValue;
            HiddenField32.Value = drdmenudoc.SelectedValue;
            // Fields 25 and 35 are refreshed only while the watermark option is "1"; otherwise
            // they keep their previous values. Updatethamso blanks them in that case, but
            // Insertthamso does not.
            if (drdkytenanh.SelectedValue == "1")
            {
                HiddenField35.Value = txtchudongdau.Text;
                HiddenField25.Value = ltrdongdaucu.Text;
            }
            HiddenField26.Value = txtkeygoogle.Text;
            HiddenField27.Value = drdchucnangdangnhap.SelectedValue;
            HiddenField36.Value = txtsmtp.Text;

            HiddenField8.Value = drdgiacugiamoi.SelectedValue;
            HiddenField9.Value = drdhethangconhang.SelectedValue;
            HiddenField10.Value = txtgiabang0.Text;

            HiddenField12.Value = drdmotasanpham.SelectedValue;
            HiddenField13.Value = drdanhsanpham.SelectedValue;
            HiddenField14.Value = drdtooltip.SelectedValue;
            HiddenField15.Value = drdlightbox.SelectedValue;
            HiddenField16.Value = drdthue.SelectedValue;
            HiddenField17.Value = drdcuocvanchuyen.SelectedValue;
            HiddenField18.Value = drdsoluonghang.SelectedValue;
            HiddenField19.Value = drdkhuyenmai.SelectedValue;
            HiddenField20.Value = drdchucnangbinhchon.SelectedValue;
            HiddenField21.Value = txtdomain.Text;
            HiddenField11.Value = drdsanphamhot.SelectedValue;
            HiddenField22.Value = drdthuoctinhtab.SelectedValue;
            HiddenField23.Value = drdthuoctinhanh.SelectedValue;
            HiddenField24.Value = drdthuoctinhthongso.SelectedValue;
            HiddenField28.Value = drdngaydangtin.SelectedValue;
            HiddenField29.Value = txttagnoibat.Text;

            // With no radio item selected, SelectedItem is null and the exception is swallowed, so
            // HiddenField37 keeps its previous value.
            try
            {
                HiddenField37.Value = rdoyahoo.SelectedItem.Value;
            }
            catch
            { }
        }

        /// <summary>
        /// Moves each dropdown to its first item as the default before stored values are applied.
        /// All the resets share one try block, so an exception stops the remaining ones and leaves
        /// those later lists as they were.
        /// </summary>
        private void Getmacdinh()
        {
            try
            {
                drdanhsanpham.SelectedIndex = 0;
                drdchucnangbinhchon.SelectedIndex = 0;
                drdcuocvanchuyen.SelectedIndex = 0;
                drdgiacugiamoi.SelectedIndex = 0;
                drdhethangconhang.SelectedIndex = 0;
                drdkhuyenmai.SelectedIndex = 0;
                drdmenungang.SelectedIndex = 0;
                drdmenudoc.SelectedIndex = 0;
                drdkieutien.SelectedIndex = 0;
                drdlightbox.SelectedIndex = 0;
                drdmasterpage.SelectedIndex = 0;
                drdmotasanpham.SelectedIndex = 0;
                drdngaydangtin.SelectedIndex = 0;
                drdsanphamhot.SelectedIndex = 0;
                drdsoluonghang.SelectedIndex = 0;
                drdthue.SelectedIndex = 0;
                drdthuoctinhanh.SelectedIndex = 0;
                drdthuoctinhtab.SelectedIndex = 0;
                drdthuoctinhthongso.SelectedIndex = 0;
                drdtooltip.SelectedIndex = 0;
                drdthememacdinh.SelectedIndex = 0;
                drdmastermacdinh.SelectedIndex = 0;
            }
            catch { }
        }

        /// <summary>
        /// The stored string is comma-wrapped, e.g. ",1,3,". Comparing it with a copy that has
        /// ",N," removed is a containment test, so that example checks ckb1 and ckb3. Checkboxes
        /// are only ever set to checked here, never cleared.
        /// </summary>
        private void Gettimkiem()
        {
            Timkiemtopic timkiemtopic = new Timkiemtopic();
            string resul = "";
            resul = timkiemtopic.Readtimkiemdataset();
            if (resul.Replace(",1,", "") != resul) ckb1.Checked = true;
            if (resul.Replace(",2,", "") != resul) ckb2.Checked = true;
            if (resul.Replace(",3,", "") != resul) ckb3.Checked = true;
            if (resul.Replace(",4,", "") != resul) ckb4.Checked = true;
        }
        /// <summary>
        /// Binds the currency list with Makieutien as the item value, which is what parameter 4
        /// stores and Getselected selects.
        /// </summary>
        private void Getkieutien()
        {
            List<Kieutien> ListK = new List<Kieutien>();
            Kieutientopic KieuTientopic = new Kieutientopic();
            ListK = KieuTientopic.Getallkieutien();
            drdkieutien.DataSource = ListK;
            drdkieutien.DataTextField = "Tenkieutien";
            drdkieutien.DataValueField = "Makieutien";
            drdkieutien.DataBind();
        }
        /// <summary>
        /// Updatethamso must come first: its Gethidden call sets HiddenField1, which Updatevitri
        /// checks. After saving, the form is reset and reloaded from storage so it shows what was
        /// actually stored. Getthongbao hides all panels, so the success panel is shown after it.
        /// </summary>
        protected void bttcapnhat_Click(object sender, EventArgs e)
        {
            Updatethamso();
            Updatevitri();
            Updatetimkiem();
            Getmacdinh();
            Getselected();
            Gethidden();
            Getthongbao();
            divthanhcong.Visible = true;
        }

        /// <summary>
        /// Inserts the initial rows, then reloads the form from them and shows the info panel.
        /// Getthongbao is not called here, so the other panels keep their current visibility.
        /// </summary>
        protected void bttthietlap_Click(object sender, EventArgs e)
        {
            Insertthamso();
            Getmacdinh();
            Getselected();
            Gethidden();
            bttthietlap.Visible = false;
            Button4.Visible = false;
            divthongtin.Visible = true;
        }
        /// <summary>
        /// Builds the comma-wrapped string that Gettimkiem parses, e.g. ckb1 and ckb3 checked gives
        /// ",1,3,"; none checked gives ",".
        /// </summary>
        private void Updatetimkiem()
        {
            string rus = ",";
            if (ckb1.Checked) rus += "1,";
            if (ckb2.Checked) rus += "2,";
            if (ckb3.Checked) rus += "3,";
            if (ckb4.Checked) rus += "4,";
            Timkiemtopic timkiemtopic = new Timkiemtopic();
            timkiemtopic.Writetimkiemdataset(rus);
        }

        /// <summary>
        /// Runs only when parameter 1 (drdmasterpage) is "1". For each URL it looks up positions by
        /// the URL's name. When exactly one is found, it inserts seven positions with Thutu 1, 2,
        /// 3, 4, 5, 7 and 8, each named after the URL and copying Sitemaster and Theme from that
        /// match; URLs with zero or several matches are skipped. One Vitri object is reused, with
        /// its fields reassigned before each insert.
        /// </summary>
        private void Updatevitri()
        {
            if(HiddenField1.Value=="1")
            {
                List<DataAccessLayer.URL> lsturl = new List<DataAccessLayer.URL>();
                BussinessLogicLayer.URLtopic urltopic = new BussinessLogicLayer.URLtopic();
                lsturl = urltopic.Getallurl();
                foreach (DataAccessLayer.URL url in lsturl)
                {
                    List<Vitri> ListVitri = new List<Vitri>();
                    Vitritopic Vitritopic = new Vitritopic();
                    ListVitri = Vitritopic.GetVitri_bytenvitri(url.Tenurl);
                    if (ListVitri.Count == 1)
                    {
                        Vitri vitri = new Vitri();
                        vitri.Tenvitri = "Header (" + url.Tenurl + ")";
                        vitri.Sitemaster = ListVitri[0].Sitemaster;
                        vitri.Theme = ListVitri[0].Theme;
                        vitri.Trangthai = "1";
                        vitri.Thutu = "1";
                        Vitritopic.Insertvitri(vitri);

                        vitri.Tenvitri = "Menu Ngang (" + url.Tenurl + ")";
                        vitri.Sitemaster = ListVitri[0].Sitemaster;
                        vitri.Theme = ListVitri[0].Theme;
                        vitri.Trangthai = "1";
                        vitri.Thutu = "2";
                        Vitritopic.Insertvitri(vitri);

                        vitri.Tenvitri = "Slide ảnh (" + url.Tenurl + ")";
                        vitri.Sitemaster = ListVitri[0].Sitemaster;
                        vitri.Theme = ListVitri[0].Theme;
                        vitri.Trangthai = "1";
                        vitri.Thutu = "3";
                        Vitritopic.Insertvitri(vitri);

                        vitri.Tenvitri = "Menu dọc (" + url.Tenurl + ")";
                        vitri.Sitemaster = ListVitri[0].Sitemaster;
                        vitri.Theme = ListVitri[0].Theme;
                        vitri.Trangthai = "1";
                        vitri.Thutu = "4";
                        Vitritopic.Insertvitri(vitri);

                        vitri.Tenvitri = "Bên trái (" + url.Tenurl + ")";
                        vitri.Sitemaster = ListVitri[0].Sitemaster;
                        vitri.Theme = ListVitri[0].Theme;
                        vitri.Trangthai = "1";
                        vitri.Thutu = "5";
                        Vitritopic.Insertvitri(vitri);

                        vitri.Tenvitri = "Bên phải (" + url.Tenurl + ")";
                        vitri.Sitemaster = ListVitri[0].Sitemaster;
                        vitri.Theme = ListVitri[0].Theme;
                        vitri.Trangthai = "1";
                        vitri.Thutu = "7";
                        Vitritopic.Insertvitri(vitri);

                        vitri.Tenvitri = "Footer (" + url.Tenurl + ")";
                        vitri.Sitemaster = ListVitri[0].Sitemaster;
                        vitri.Theme = ListVitri[0].Theme;
                        vitri.Trangthai = "1";
                        vitri.Thutu = "8";
                        Vitritopic.Insertvitri(vitri);
                    }
                }
            }
        }

        /// <summary>
        /// Hides all four notice panels; callers then show the one they need.
        /// </summary>
        private void Getthongbao()
        {
            divcanhbao.Visible = false;
            divloi.Visible = false;
            divthanhcong.Visible = false;
            divthongtin.Visible = false;
        }

        /// <summary>
        /// Fills the master list through the business layer and selects the first item, so Gettheme
        /// has a master value to filter on.
        /// </summary>
        private void Getmasterpage()
        {
            Masterpagetopic masterpagetopic = new BussinessLogicLayer.Masterpagetopic();
            masterpagetopic.Getdrdmasterpage(drdmastermacdinh);
            drdmastermacdinh.SelectedIndex = 0;
        }
        /// <summary>
        /// The theme list is refilled only when a master value is selected; with none, the theme
        /// dropdown keeps whatever items it already had.
        /// </summary>
        private void Gettheme()
        {
            Themetopic themetopic = new BussinessLogicLayer.Themetopic();
            Theme theme = new DataAccessLayer.Theme();
            theme.Mamasterpage = drdmastermacdinh.SelectedValue;
            if (theme.Mamasterpage != null && theme.Mamasterpage != "")
                themetopic.Getdrdtheme_bymamasterpage(drdthememacdinh, theme);
        }
        /// <summary>
        /// Changing the master rebinds its themes before the preview is refreshed, so the preview
        /// follows the new list's selection.
        /// </summary>
        protected void drdmastermacdinh_SelectedIndexChanged(object sender, EventArgs e)
        {
            Gettheme();
            Getanhtheme();
        }
        protected void drdthememacdinh_SelectedIndexChanged(object sender, EventArgs e)
        {
            Getanhtheme();
        }
        /// <summary>
        /// Looks up the selected theme and builds the preview path from its Anh field, e.g.
        /// language "/en" and Anh "a.png" give "/en/Admin/images_upload/a.png".
        /// </summary>
        private void Getanhtheme()
        {
            Theme theme = new Theme();
            Themetopic themtopic = new Themetopic();
            theme.Matheme = drdthememacdinh.SelectedValue;
            theme = themtopic.Gettheme_bymatheme(theme);
            imganhdaidien.Src = language + "/Admin/images_upload/" + theme.Anh;
        }
        /// <summary>
        /// Attaches the CKFinder file browser to the auto-mail editor, with the base path language
        /// + "/ckfinder/", which is "/ckfinder/" when the language setting is empty.
        /// </summary>
        void fck()
        {
            CKFinder.FileBrowser _FileBrowser = new CKFinder.FileBrowser();
            _FileBrowser.BasePath = language + "/ckfinder/";
            _FileBrowser.SetupCKEditor(txtmailtudong);
        }
    }
}
