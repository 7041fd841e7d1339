/*
 * Admin page that lists site pages, each made of Vitri records whose Tenvitri holds the page name
 * in parentheses, and lets the user create a page or change its master page and theme. On first
 * load it binds the list and fills the master page and theme drop-downs, preselecting defaults
 * read from Thamso parameters. Creating a page first checks the name with Checkstring and against
 * existing URL records. It then inserts eight Vitri rows or one, depending on the display-mode
 * Thamso value, and finally a URL record. Getthongbao is the shared reset that hides every message
 * and form panel; each handler calls it and then shows the panel it needs.
 */
#region

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BussinessLogicLayer;
using Common;
using DataAccessLayer;

#endregion

namespace Dratavio.Admin.User_page
{
    public class Quanlytrang : Page
    {
        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel2;
        protected HtmlGenericControl divcanhbao;
        protected HtmlGenericControl divthongtin;
        protected HtmlGenericControl divthanhcong;
        protected Label lblthanhcong;
        protected HtmlGenericControl divloi;
        protected UpdatePanel UpdatePanel1;
        protected DataList DataList1;
        protected Button bttthietlapdulieu;
        protected HtmlGenericControl divthietlaptrang;
        protected TextBox txttentrang;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected DropDownList drdmasterpage;
        protected DropDownList drdtheme;
        protected Button bttthemtrang;
        protected Button Button1;
        protected HtmlGenericControl divsuatrang;
        protected Label lbltentrang;
        protected DropDownList drdsuamasterpagetrang;
        protected DropDownList drdsuatheme;
        protected Button bttsuatrang;
        protected Button Button3;

        /// <summary>
        /// Prefix for redirect URLs: a slash plus the "language" app setting, or empty when that
        /// setting is the empty string. For example, a setting of "en" gives "/en", and a missing
        /// setting (null) gives "/".
        /// </summary>
        protected string language = ConfigurationSettings.AppSettings["language"] != ""
                                        ? "/" + ConfigurationSettings.AppSettings["language"]
                                        : "";

        protected void Page_Load(object sender, EventArgs e)
        {
            // The lists and drop-downs are filled only on the first request; postbacks keep their
            // contents and selections from view state.
            if (!IsPostBack)
            {
                Gettrang();
                Getthongbao();
                Getmasterpage();
                // Getdefault runs first so that Gettheme loads the themes of the default master
                // page. Gettheme then selects its placeholder item, so Getdefault runs again to
                // reselect the default theme.
                Getdefault();
                Gettheme();
                Getdefault();
                Session["Menucap1"] = 4;
                Session["Menucap2"] = 11;
            }
        }

        /// <summary>
        /// Opens the create form. Getthongbao first hides any message and clears the name box, and
        /// the button that opens the form is hidden while the form is shown.
        /// </summary>
        protected void bttthietlapdulieu_Click(object sender, EventArgs e)
        {
            Getthongbao();
            divthietlaptrang.Visible = true;
            bttthietlapdulieu.Visible = false;
        }

        /// <summary>
        /// Resets the UI to a neutral state by hiding all four message panels and both forms and
        /// clearing the new-page name. It leaves the master page and theme selections unchanged.
        /// </summary>
        private void Getthongbao()
        {
            divcanhbao.Visible = false;
            divloi.Visible = false;
            divthanhcong.Visible = false;
            divthongtin.Visible = false;
            divthietlaptrang.Visible = false;
            divsuatrang.Visible = false;
            txttentrang.Text = "";
        }

        /// <summary>
        /// Both master page lists are filled from the same source, but only the create list gets
        /// the "Chọn" item with value "null", which is then selected. The edit list has no
        /// placeholder.
        /// </summary>
        private void Getmasterpage()
        {
            var mas = new Masterpagetopic();
            mas.Getdrdmasterpage(drdmasterpage);
            mas.Getdrdmasterpage(drdsuamasterpagetrang);
            drdmasterpage.Items.Add(new ListItem("Chọn", "null"));
            drdmasterpage.SelectedIndex = drdmasterpage.Items.IndexOf(drdmasterpage.Items.FindByValue("null"));
        }

        /// <summary>
        /// Themes are loaded only when a real master page is chosen, that is, when the selected
        /// index is not that of the "null" item. In both cases a "null" placeholder is appended and
        /// selected, so the theme must be picked explicitly afterwards.
        /// </summary>
        private void Gettheme()
        {
            if (drdmasterpage.SelectedIndex != drdmasterpage.Items.IndexOf(drdmasterpage.Items.FindByValue("null")))
            {
                var theme = new Themetopic();
                var mst = new Theme();
                mst.Mamasterpage = drdmasterpage.SelectedValue;
                theme.Getdrdtheme_bymamasterpage(drdtheme, mst);
            }
            drdtheme.Items.Add(new ListItem("Chọn", "null"));
            drdtheme.SelectedIndex = drdtheme.Items.IndexOf(drdtheme.Items.FindByValue("null"));
        }

        /// <summary>
        /// Selects items by value using the Noidung of the two Thamso parameters named below. Each
        /// Noidung is expected to match an item value in the corresponding list.
        /// </summary>
        private void Getdefault()
        {
            var ts = new Thamsotopic();
            var thamso = new Thamso();
            thamso = ts.Getthamso_bytenthamso("Masterpage mặc định");
            drdmasterpage.SelectedValue = thamso.Noidung;
            thamso = ts.Getthamso_bytenthamso("Theme mặc định");
            drdtheme.SelectedValue = thamso.Noidung;
        }

        /// <summary>
        /// Create flow: the name must first pass Checkstring and be unused as a URL name. Both
        /// drop-downs must be off their placeholders. Rows are then written according to the
        /// display-mode parameter.
        /// </summary>
        protected void bttthemtrang_Click(object sender, EventArgs e)
        {
            var th = new Thamso();
            var tss = new Thamsotopic();
            // The display-mode Noidung decides the row layout. "1" inserts eight Vitri rows and
            // "0" inserts one. Any other value inserts no Vitri rows, but the URL record below is
            // still added.
            th = tss.Getthamso_bytenthamso("Hình thức hiển thị");
            var st = new Stringtopic();
            if (st.Checkstring(txttentrang.Text.Trim()))
            {
                var urls = new URL();
                var urlt = new URLtopic();
                urls.Tenurl = txttentrang.Text.Trim();
                // A Maurl other than "0" returned by the lookup is treated as an existing page
                // with the same name, and creation stops with a client-side alert.
                urls = urlt.Geturl_bytenurl(urls);
                if (urls.Maurl != "0")
                {
                    ScriptManager.RegisterClientScriptBlock(UpdatePanel2, GetType(), "an", "an('Tên trang đã tồn tại');",
                                                            true);
                }
                else if (txttentrang.Text.Trim() != "" &&
                         drdmasterpage.SelectedIndex !=
                         drdmasterpage.Items.IndexOf(drdmasterpage.Items.FindByValue("null")) &&
                         drdtheme.SelectedIndex != drdtheme.Items.IndexOf(drdtheme.Items.FindByValue("null")))
                {
                    // Reached only when the name is non-empty and neither drop-down is on its
                    // "null" placeholder.
                    Vitri vitris;
                    Vitritopic vitrit;
                    // Layout "1" inserts eight rows with Thutu "1" to "8". Each row is named as a
                    // label followed by the page name in parentheses, so a page "abc" gets "Header
                    // (abc)" through "Footer (abc)". One Vitri object is reused, and its fields
                    // are reassigned before every Insertvitri call.
                    if (th.Noidung == "1")
                    {
                        vitris = new Vitri();
                        vitrit = new Vitritopic();
                        vitris.Tenvitri = "Header (" + txttentrang.Text.Trim() + ")";
                        vitris.Sitemaster = drdmasterpage.SelectedValue;
                        vitris.Theme = drdtheme.SelectedValue;
                        vitris.Trangthai = "1";
                        vitris.Thutu = "1";
                        vitrit.Insertvitri(vitris);

                        vitris.Tenvitri = "Menu Ngang (" + txttentrang.Text.Trim() + ")";
                        vitris.Sitemaster = drdmasterpage.SelectedValue;
                        vitris.Theme = drdtheme.SelectedValue;
                        vitris.Trangthai = "1";
                        vitris.Thutu = "2";
                        vitrit.Insertvitri(vitris);

                        vitris.Tenvitri = "Slide ảnh (" + txttentrang.Text.Trim() + ")";
                        vitris.Sitemaster = drdmasterpage.SelectedValue;
                        vitris.Theme = drdtheme.SelectedValue;
                        vitris.Trangthai = "1";
                        vitris.Thutu = "3";
                        vitrit.Insertvitri(vitris);

                        vitris.Tenvitri = "Menu dọc (" + txttentrang.Text.Trim() + ")";
                        vitris.Sitemaster = drdmasterpage.SelectedValue;
                        vitris.Theme = drdtheme.SelectedValue;
                        vitris.Trangthai = "1";
                        vitris.Thutu = "4";
                        vitrit.Insertvitri(vitris);

                        vitris.Tenvitri = "Bên trái (" + txttentrang.Text.Trim() + ")";
                        vitris.Sitemaster = drdmasterpage.SelectedValue;
                        vitris.Theme = drdtheme.SelectedValue;
                        vitris.Trangthai = "1";
                        vitris.Thutu = "5";
                        vitrit.Insertvitri(vitris);

                        vitris.Tenvitri = "Ở giữa (" + txttentrang.Text.Trim() + ")";
                        vitris.Sitemaster = drdmasterpage.SelectedValue;
                        vitris.Theme = drdtheme.SelectedValue;
                        vitris.Trangthai = "1";
                        vitris.Thutu = "6";
                        vitrit.Insertvitri(vitris);

                        vitris.Tenvitri = "Bên phải (" + txttentrang.Text.Trim() + ")";
                        vitris.Sitemaster = drdmasterpage.SelectedValue;
                        vitris.Theme = drdtheme.SelectedValue;
                        vitris.Trangthai = "1";
                        vitris.Thutu = "7";
                        vitrit.Insertvitri(vitris);

                        vitris.Tenvitri = "Footer (" + txttentrang.Text.Trim() + ")";
                        vitris.Sitemaster = drdmasterpage.SelectedValue;
                        vitris.Theme = drdtheme.SelectedValue;
                        vitris.Trangthai = "1";
                        vitris.Thutu = "8";
                        vitrit.Insertvitri(vitris);

                        // Rebinds the page list so the new page appears.
                        Gettrang();
                    }
                    else if (th.Noidung == "0")
                    {
                        // Layout "0" creates only the middle row with Thutu "6", the same position
                        // number as the sixth row of layout "1".
                        vitris = new Vitri();
                        vitrit = new Vitritopic();
                        vitris.Tenvitri = "Ở giữa (" + txttentrang.Text.Trim() + ")";
                        vitris.Sitemaster = drdmasterpage.SelectedValue;
                        vitris.Theme = drdtheme.SelectedValue;
                        vitris.Trangthai = "1";
                        vitris.Thutu = "6";
                        vitrit.Insertvitri(vitris);
                        Gettrang();
                    }
                    // The URL record stores the trimmed name as both Tenurl and Hyperlink. This
                    // Tenurl is what the duplicate check above finds when the same name is entered
                    // again.
                    var url = new URL();
                    url.Tenurl = txttentrang.Text.Trim();
                    url.Hyperlink = txttentrang.Text.Trim();
                    var urlto = new URLtopic();
                    urlto.Inserturl(url);
                    // Getthongbao hides the create form, so only the success message remains
                    // visible.
                    Getthongbao();
                    divthanhcong.Visible = true;
                    lblthanhcong.Text = "Thông báo: Thêm trang mới thành công.";
                }
                else
                {
                    // The required fields were incomplete, so the error panel is shown and the
                    // create form is reopened.
                    Getthongbao();
                    divloi.Visible = true;
                    divthietlaptrang.Visible = true;
                }
            }
            else
            {
                // Checkstring rejected the trimmed name, so nothing is written and only the
                // client-side alert is raised.
                ScriptManager.RegisterClientScriptBlock(UpdatePanel2, GetType(), "an",
                                                        "an('Dữ liệu chứa ký tự đặc biệt');", true);
            }
        }

        /// <summary>
        /// Returns the text between the first '(' and the next ')'. For example, "Header (abc)"
        /// gives "abc", and "Header (a(b))" gives "a". A value without '(' makes arr[1] throw
        /// IndexOutOfRangeException.
        /// </summary>
        public string Gettentrang(string tentrang)
        {
            string value = tentrang;
            string[] arr = value.Split('(');
            value = arr[1];
            arr = value.Split(')');
            value = arr[0];
            return value;
        }

        /// <summary>
        /// Same extraction as Gettentrang, but it also removes every "&lt;*&gt;" marker. For
        /// example, "X (&lt;*&gt;abc)" gives "abc".
        /// </summary>
        public string Gettentrangthehien(string tentrang)
        {
            string value = tentrang;
            string[] arr = value.Split('(');
            value = arr[1];
            arr = value.Split(')');
            value = arr[0];
            value = value.Replace("<*>", "");
            return value;
        }

        /// <summary>
        /// Binds one row per page. The loop walks all Vitri records in the order they are returned
        /// and keeps only the first record for each parenthesised name. For example, "Header (abc)"
        /// and "Footer (abc)" produce a single row, the Header one. Every Tenvitri must contain '('
        /// for Gettentrang to succeed.
        /// </summary>
        private void Gettrang()
        {
            var list = new List<string>();
            var lvitri = new List<Vitri>();
            var vitritop = new Vitritopic();
            var lvts = new List<Vitri>();
            lvitri = vitritop.GetallVitri();
            for (int i = 0; i < lvitri.Count; i++)
            {
                if (list.Contains(Gettentrang(lvitri[i].Tenvitri)))
                {
                    continue;
                }
                lvts.Add(lvitri[i]);
                list.Add(Gettentrang(lvitri[i].Tenvitri));
            }
            DataList1.DataSource = lvts;
            DataList1.DataBind();
        }

        /// <summary>
        /// Cancel for both forms: it hides them and shows the button that opens the create form
        /// again.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            divthietlaptrang.Visible = false;
            divsuatrang.Visible = false;
            bttthietlapdulieu.Visible = true;
        }

        /// <summary>
        /// Reloads the create theme list for the newly chosen master page and resets it to its
        /// placeholder.
        /// </summary>
        protected void drdmasterpage_SelectedIndexChanged(object sender, EventArgs e)
        {
            Gettheme();
        }

        /// <summary>
        /// "suatrang" opens the edit form, prefilled from the clicked row's Vitri record.
        /// "thietlap" redirects to the setup page for that page name.
        /// </summary>
        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            if (e.CommandName == "suatrang")
            {
                divsuatrang.Visible = true;
                var mavitris = (HiddenField) e.Item.FindControl("hdfmavitri");
                var vitris = new Vitri();
                var vitrit = new Vitritopic();
                // The hidden row id is parsed as a 16-bit integer, so ids above 32767 throw
                // OverflowException.
                vitris = vitrit.GetVitri_bymavitri(Convert.ToInt16(mavitris.Value));
                lbltentrang.Text = Gettentrang(vitris.Tenvitri);
                drdsuamasterpagetrang.SelectedValue = vitris.Sitemaster;
                var them = new Themetopic();
                var mst = new Theme();
                mst.Mamasterpage = drdsuamasterpagetrang.SelectedValue;
                // Themes for the row's master page are loaded before its theme is selected, so
                // that the theme value is present in the list when SelectedValue is assigned.
                them.Getdrdtheme_bymamasterpage(drdsuatheme, mst);
                drdsuatheme.SelectedValue = vitris.Theme;
                bttthietlapdulieu.Visible = false;
            }
            else if (e.CommandName == "thietlap")
            {
                // The query string carries the bare page name taken from CommandArgument, with the
                // "<*>" markers removed.
                Response.Redirect(language + "/Thietlaptrang.aspx?Tentrang=" +
                                  Gettentrang(e.CommandArgument.ToString()).Replace("<*>", ""));
            }
        }

        /// <summary>
        /// Saves an edit. Tenvitri is set to the bare page name shown in lbltentrang, not a full
        /// row name, and is passed with the new master page and theme to Updatevitri_tenvitri. The
        /// UI is then reset and the list rebound.
        /// </summary>
        protected void bttsuatrang_Click(object sender, EventArgs e)
        {
            var vitritop = new Vitritopic();
            var vitris = new Vitri();
            vitris.Tenvitri = lbltentrang.Text;
            vitris.Sitemaster = drdsuamasterpagetrang.SelectedValue;
            vitris.Theme = drdsuatheme.SelectedValue;
            vitritop.Updatevitri_tenvitri(vitris);
            Getthongbao();
            divthanhcong.Visible = true;
            lblthanhcong.Text = "Thông báo: Cập nhật dữ liệu thành công.";
            Gettrang();
        }

        /// <summary>
        /// Only Item and AlternatingItem rows carry these controls; header, footer and separator
        /// rows are skipped. For each data row, three lookups turn the hidden ids into a master
        /// page name, a theme title and a URL id.
        /// </summary>
        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                var ltrsitemaster = (Literal) e.Item.FindControl("ltrsitemaster");
                var hdfsitemaster = (HiddenField) e.Item.FindControl("hdfsitemaster");
                var mass = new Masterpage();
                var massi = new Masterpagetopic();
                mass.Mamasterpage = hdfsitemaster.Value;
                mass = massi.GetMasterpage_bymamasterpage(mass);
                ltrsitemaster.Text = mass.Tenmasterpage;

                var ltrtheme = (Literal) e.Item.FindControl("ltrtheme");
                var hdftheme = (HiddenField) e.Item.FindControl("hdftheme");
                var themes = new Theme();
                var themet = new Themetopic();
                themes.Matheme = hdftheme.Value;
                themes = themet.Gettheme_bymatheme(themes);
                ltrtheme.Text = themes.Tieude;

                var hdftenvitri = (HiddenField) e.Item.FindControl("hdftenvitri");
                var lblidurl = (Label) e.Item.FindControl("lblidurl");
                var urls = new URL();
                var urlt = new URLtopic();
                // The URL record is looked up by whatever value hdftenvitri holds for the row, and
                // its Maurl is displayed.
                urls.Tenurl = hdftenvitri.Value;

                urls = urlt.Geturl_bytenurl(urls);
                lblidurl.Text = urls.Maurl;
            }
        }

        /// <summary>
        /// Reloads the edit theme list for the chosen master page. Unlike Gettheme, no placeholder
        /// item is added here.
        /// </summary>
        protected void drdsuamasterpagetrang_SelectedIndexChanged(object sender, EventArgs e)
        {
            var mass = new Themetopic();
            var mst = new Theme();
            mst.Mamasterpage = drdsuamasterpagetrang.SelectedValue;
            mass.Getdrdtheme_bymamasterpage(drdsuatheme, mst);
        }
    }
}
