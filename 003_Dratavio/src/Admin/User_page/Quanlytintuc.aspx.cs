/*
 * Lists news items of one category in pages of six, with a date search, two sort orders and
 * per-item status, edit and delete commands. ViewState["Dieukien"] selects the mode: "0" means the
 * list comes from the date typed in txtSearch, and 9 means the paged category list, while
 * ViewState["Trangso"] holds the current page. Page_Load builds the pager in pnlphantrang on every
 * request, and lb_Click rebuilds it after a page change. The chosen category is kept in session
 * under "Madanhmuctintuc" so it is restored when the page is opened again.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DataAccessLayer;
using BussinessLogicLayer;
namespace Dratavio.Admin.User_page
{
    public class Quanlytintuc : System.Web.UI.Page
    {
        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel2;
        protected HtmlGenericControl divthanhcong;
        protected Label lblthanhcong;
        protected HtmlGenericControl divloi;
        protected UpdatePanel UpdatePanel1;
        protected Button bttthem;
        protected DropDownList cboDanhmuc;
        protected TextBox txtSearch;
        protected AjaxControlToolkit.CalendarExtender txtSearch_CalendarExtender;
        protected AjaxControlToolkit.TextBoxWatermarkExtender txtSearch_TextBoxWatermarkExtender;
        protected Button btnSearch;
        protected DropDownList drdsapxep;
        protected DataList DataList1;
        protected Panel pnlphantrang;

        //---------------------------------------TRANG WEB HE THONG----------------------------------------------//
        protected String language = System.Configuration.ConfigurationSettings.AppSettings["language"] != "" ? "/" + System.Configuration.ConfigurationSettings.AppSettings["language"] : "";
        protected void Page_Load(object sender, EventArgs e)
        {
            // The first load sets menu state, fills the category dropdown, restores the saved
            // category and then lists page 1 in paged mode.
            if (!IsPostBack)
            {
                Session.Contents["Menucap1"] = 2;
                Session.Contents["Menucap2"] = 0;
                Getthongbao();

                loadcomboDanhmuc();
                // A category saved in session by cboDanhmuc_SelectedIndexChanged is reselected,
                // and its value must still be one of the dropdown's items.
                if (Session.Contents["Madanhmuctintuc"] != null)
                {
                    cboDanhmuc.SelectedValue = Session.Contents["Madanhmuctintuc"].ToString();
                }

                ViewState["Dieukien"] = 9;
                ViewState["Trangso"] = 1;
                // A failure to list, including a category value that does not fit Convert.ToInt16,
                // is caught and leaves the list unbound.
                try
                {
                    Gettintuc(Convert.ToInt16(cboDanhmuc.SelectedValue), Convert.ToInt16(ViewState["Trangso"]), 6);
                }
                catch
                {
                }

            }
            // The pager is rebuilt on every request, postbacks included, because dynamically added
            // LinkButtons exist on a postback only if they are recreated with the same IDs before
            // events are raised; otherwise lb_Click would never fire.
            try
            {
                CreateLinkButton();

            }
            catch
            {
            }
        }
        //----------------------------**Lấy thông báo**-
        private void Getthongbao()
        {
            divloi.Visible = false;
            divthanhcong.Visible = false;
            // Resetting also makes the pager visible again.
            pnlphantrang.Visible = true;
        }
        //-----**HÀM LẤY DANH SÁCH TIN TỨC***--------//
        private void Gettintuc(int danhmuc, int trangso, int dolontrang)
        {
            List<Tintuc> Listtintuc = new List<Tintuc>();
            Tintuctopic _tintuctopic = new Tintuctopic();
            Tintuc _tintuc = new Tintuc();
            // In search mode the three arguments are not used, so the zeros passed by
            // btnSearch_Click have no effect.
            if (ViewState["Dieukien"].ToString() == "0")
            {
                try
                {
                    string ngaydang = txtSearch.Text.Trim();
                    string[] a = ngaydang.Split('/');
                    // The search text is read as day/month/year and passed on as month/day/year;
                    // text with fewer than two slashes makes the indexing throw, which is caught
                    // and leaves the list empty.
                    _tintuc.Ngaydangtin = a[1] + "/" + a[0] + "/" + a[2];
                    Listtintuc = _tintuctopic.Gettintuc_byngaydang(_tintuc);
                }
                catch
                {
                }
                DataList1.DataSource = Listtintuc;
                DataList1.DataBind();
                // Search results are not paged, so the pager is hidden.
                pnlphantrang.Visible = false;
            }
            else
            {
                // Paged mode passes the category, page size, page number and the Dieukien value,
                // and the row count is kept in ViewState["ListCount"].
                Listtintuc = _tintuctopic.Gettintu_phantrang_bydanhmuc(danhmuc, dolontrang, trangso, Convert.ToInt16(ViewState["Dieukien"]));
                DataList1.DataSource = Listtintuc;
                DataList1.DataBind();
                ViewState["ListCount"] = Listtintuc.Count;
            }
        }
        protected void bttthem_Click(object sender, EventArgs e)
        {
            Response.Redirect(language + "/Themtintuc");
        }
        //---**LOAD DANH MUC***---
        private void loadcomboDanhmuc()
        {
            Danhmuctopic _danhmuctopic = new Danhmuctopic();
            // Category type 2 is the value passed to Binddrddanhmuc_loaidanhmuc, and the first
            // entry is preselected.
            _danhmuctopic.Binddrddanhmuc_loaidanhmuc(cboDanhmuc, 2);
            cboDanhmuc.SelectedIndex = 0;
        }

        protected void cboDanhmuc_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new category leaves search mode, returns to page 1 and is saved in session for
            // later visits.
            ViewState["Dieukien"] = 9;
            ViewState["Trangso"] = 1;
            Session.Contents["Madanhmuctintuc"] = cboDanhmuc.SelectedValue;
            Gettintuc(Convert.ToInt16(cboDanhmuc.SelectedValue), 1, 6);
        }

        //---**Tìm Kiếm***--
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Search mode is set before listing so that Gettintuc takes the date branch.
            ViewState["Dieukien"] = 0;
            Gettintuc(0, 0, 0);
        }
        //**Load datalist***--
        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {

            if (e.CommandName == "lnkTrangthai")
            {
                // Convert.ToInt16 means an id above 32767 throws OverflowException; the current
                // status from the hidden field is flipped, 1 to 0 and anything else to 1.
                int matintuc = Convert.ToInt16(e.CommandArgument);
                HiddenField hdfTrangthai = e.Item.FindControl("HiddenFieldTrangthai") as HiddenField;
                int trangthai = Convert.ToInt16(hdfTrangthai.Value);
                if (trangthai == 1) trangthai = 0; else trangthai = 1;

                Tintuc _tintuc = new Tintuc();
                Tintuctopic _tintuctopic = new Tintuctopic();
                _tintuc = _tintuctopic.GetTintuc_bymatintuc(matintuc);
                _tintuc.Trangthai = trangthai.ToString();
                // Outside search mode the search box is overwritten with the news id.
                if (ViewState["Dieukien"].ToString() != "0") txtSearch.Text = _tintuc.Matintuc;

                if (_tintuctopic.Updatetintuc(_tintuc))
                {
                    // The list is reloaded with the current category and page, then the banners
                    // are reset and the success banner is shown.
                    Gettintuc(Convert.ToInt16(cboDanhmuc.SelectedValue), Convert.ToInt16(ViewState["Trangso"]), 6);
                    Getthongbao();
                    divthanhcong.Visible = true;
                }
                else
                {
                    Getthongbao();
                    divloi.Visible = true;
                }
            }
            else if (e.CommandName == "lnkSua")
            {
                int matintuc = Convert.ToInt32(e.CommandArgument);
                // With language "en" and id 42 the target is "/en/42/Suatintuc".
                Response.Redirect(language + "/" + matintuc + "/Suatintuc");
            }
            else if (e.CommandName == "lnkXoa")
            {
                int matintuc = Convert.ToInt16(e.CommandArgument);
                Tintuctopic _tintuctopic = new BussinessLogicLayer.Tintuctopic();
                // Outside search mode, deleting removes the item only from the currently selected
                // category.
                if (ViewState["Dieukien"].ToString() != "0")
                {
                    Tintuc _tintuc = new Tintuc();
                    _tintuc = _tintuctopic.GetTintuc_bymatintuc(matintuc);
                    // Danhmuc is a comma-wrapped list of category ids: with ",3,5," and category 3
                    // the replace gives ",5," and the item is updated, while ",3," gives "," and
                    // the item is deleted entirely.
                    _tintuc.Danhmuc = _tintuc.Danhmuc.Replace("," + cboDanhmuc.SelectedValue + ",", ",");
                    if (_tintuc.Danhmuc != ",") _tintuctopic.Updatetintuc(_tintuc);
                    else _tintuctopic.Deletetintuc(matintuc);

                    Getthongbao();
                    divthanhcong.Visible = true;
                    lblthanhcong.Text = "Thông báo: Xóa sản phẩm thành công.";
                    Gettintuc(Convert.ToInt16(cboDanhmuc.SelectedValue), Convert.ToInt16(ViewState["Trangso"]), 6);
                }
                else
                {
                    // A delete from search results removes the item without looking at its
                    // categories.
                    _tintuctopic.Deletetintuc(matintuc);
                    Getthongbao();
                    divthanhcong.Visible = true;
                    lblthanhcong.Text = "Thông báo: Xóa sản phẩm thành công.";
                    Gettintuc(Convert.ToInt16(cboDanhmuc.SelectedValue), Convert.ToInt16(ViewState["Trangso"]), 6);

                }

            }
        }


        protected void drdsapxep_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Value "0" sorts by "Tintucmoi" and value "1" by "Tieude", both with "Tangdan"; any
            // other value leaves the list as it is, and ViewState is not changed.
            if (drdsapxep.SelectedValue == "0")
            {
                List<Tintuc> listtintuc = new List<Tintuc>();
                Tintuctopic _tintuctopic = new Tintuctopic();
                listtintuc = _tintuctopic.Gettintuc_sapxep(Convert.ToInt16(cboDanhmuc.SelectedValue), "Tintucmoi", "Tangdan");
                DataList1.DataSource = listtintuc;
                DataList1.DataBind();
            }
            else if (drdsapxep.SelectedValue == "1")
            {

                List<Tintuc> listtintuc = new List<Tintuc>();
                Tintuctopic _tintuctopic = new Tintuctopic();
                listtintuc = _tintuctopic.Gettintuc_sapxep(Convert.ToInt16(cboDanhmuc.SelectedValue), "Tieude", "Tangdan");
                DataList1.DataSource = listtintuc;
                DataList1.DataBind();
            }
        }
        private void CreateLinkButton()
        {
            pnlphantrang.Visible = true;
            Tintuctopic _tintuctopic = new Tintuctopic();
            // The page count comes from Getpagesum for the selected category with page size 6, the
            // same size Gettintuc uses.
            int sotrang = _tintuctopic.Getpagesum(Convert.ToInt16(cboDanhmuc.SelectedValue), 6);

            // Old buttons are cleared first so that building the pager twice in one request does
            // not duplicate them.
            pnlphantrang.Controls.Clear();
            if (sotrang > 1)
            {
                // The window shows up to three pages around the current one: j starts one before
                // it, and with more than two pages i is set two after j, or j two before the last
                // page when the last page is current. With 10 pages, page 5 gives 1 ... 4 5 6 ...
                // 10, page 1 gives 1 2 3 ... 10, and page 10 gives 1 ... 8 9 10.
                int j = 1;
                int i = sotrang;
                int _trangso = Convert.ToInt16(ViewState["Trangso"]);
                if (_trangso > 1)
                    j = _trangso - 1;
                if (sotrang > 2)
                {
                    if (_trangso < sotrang)
                        i = j + 2;
                    else j = i - 2;
                }
                // A jump to page 1 followed by an ellipsis is added only when the window starts
                // after page 1.
                if (j > 1)
                {

                    LinkButton LkbtnTrangthaid = new LinkButton();
                    LkbtnTrangthaid.ID = "linkstart";
                    LkbtnTrangthaid.CommandName = "1";
                    LkbtnTrangthaid.Click += new EventHandler(lb_Click);
                    LkbtnTrangthaid.Text = "<div class='no'>" + "1" + "</div>";
                    pnlphantrang.Controls.Add(LkbtnTrangthaid);
                    Label lblpt = new Label();
                    lblpt.Text = "<div>...</div>";
                    pnlphantrang.Controls.Add(lblpt);

                }

                for (int k = j; k <= i; k++)
                {

                    LinkButton LkbtnTrangthai = new LinkButton();
                    LkbtnTrangthai.ID = "link" + k.ToString();
                    // CommandName holds the page number that lb_Click reads, and the current page
                    // is rendered bold instead of with the "no" class.
                    LkbtnTrangthai.CommandName = Convert.ToString(k);
                    LkbtnTrangthai.Click += new EventHandler(lb_Click);
                    if (k == _trangso)

                        LkbtnTrangthai.Text = "<div><b>" + Convert.ToString(k) + "</b></div>";

                    else
                        LkbtnTrangthai.Text = "<div class='no'>" + Convert.ToString(k) + "</div>";
                    pnlphantrang.Controls.Add(LkbtnTrangthai);

                }
                // A trailing ellipsis and a jump to the last page appear only when the window ends
                // before the last page.
                if (i < sotrang)
                {
                    Label lblpts = new Label();
                    lblpts.Text = "<div>...</div>";
                    pnlphantrang.Controls.Add(lblpts);
                    LinkButton LkbtnTrangthai1 = new LinkButton();
                    LkbtnTrangthai1.ID = "linkend";
                    LkbtnTrangthai1.CommandName = sotrang.ToString();
                    LkbtnTrangthai1.Click += new EventHandler(lb_Click);
                    LkbtnTrangthai1.Text = "<div class='no'>" + sotrang.ToString() + "</div>";
                    pnlphantrang.Controls.Add(LkbtnTrangthai1);

                }

            }
        }
        private void lb_Click(object sender, EventArgs e)
        {
            string commandName = ((LinkButton)sender).CommandName;
            // The page is stored as a string here, and Convert.ToInt16 reads it back the same way
            // as the integer set elsewhere.
            ViewState["Trangso"] = commandName;
            // Choosing a page leaves search mode.
            if (ViewState["Dieukien"].ToString() == "0")
                ViewState["Dieukien"] = 9;
            Gettintuc(Convert.ToInt16(cboDanhmuc.SelectedValue), Convert.ToInt16(ViewState["Trangso"]), 6);
            // The pager built in Page_Load still reflects the previous page, so it is rebuilt here
            // to move the window and the bold marker.
            CreateLinkButton();

        }


    }
}
