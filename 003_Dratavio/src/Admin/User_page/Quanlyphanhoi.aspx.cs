/*
 * Lists customer feedback messages for administrators a page at a time, and lets them search by
 * sent date, flip each message's status, delete it or go on to reply. Page state lives in
 * ViewState: "Trangso" holds the current page and "Dieukien" holds the listing code, where 0 means
 * the last action was a date search. GetLienhe binds DataList1 from that state. CreateLinkButton
 * rebuilds the numbered pager on every request so its code-built buttons exist when their clicks
 * are raised, and lb_Click then changes the page, rebinds and redraws the pager. Row commands and
 * row binding call the business layer classes once per item.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using Common;
using DataAccessLayer;
using BussinessLogicLayer;
using System.Collections.Generic;

namespace Dratavio.Admin.User_page
{
    public class Quanlyphanhoi : System.Web.UI.Page
    {
        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel2;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divthanhcong;
        protected Label lblthanhcong;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divloi;
        protected UpdatePanel UpdatePanel1;
        protected Panel Panel1;
        protected TextBox txtSearch;
        protected AjaxControlToolkit.CalendarExtender txtSearch_CalendarExtender;
        protected AjaxControlToolkit.TextBoxWatermarkExtender txtSearch_TextBoxWatermarkExtender;
        protected Button btnSearch;
        protected DataList DataList1;
        protected Panel pnlphantrang;

        /// <summary>
        /// Load website
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request sets the menu keys, listing code 11 and page 1, and binds
            // page 1 at 15 rows; postbacks keep the values already stored in ViewState.
            if (!IsPostBack)
            {
                Session.Contents["Menucap1"] = 8;
                Session.Contents["Menucap2"] = 0;
                Getthongbao();
                this.ViewState["Dieukien"] = 11;
                this.ViewState["Trangso"] = 1;
                try
                {
                    // If loading fails, the list is left unbound and the page still renders.
                    GetLienhe(0, Convert.ToInt16(ViewState["Trangso"]), 15);
                }
                catch
                {
                }
            }
            try
            {
                // Runs on every request, postbacks included, because pager buttons are created in
                // code and must be added again before ASP.NET can route a click to lb_Click; at
                // this point the pager still shows the page number from before the click.
                CreateLinkButton();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Binds either date search results or one page of feedback; ViewState "Dieukien" picks the
        /// path, and danhmuc, trangso and dolontrang go straight to the paging query.
        /// </summary>
        private void GetLienhe(int danhmuc, int trangso, int dolontrang)
        {
            if (this.ViewState["Dieukien"].ToString() == "0")
            {
                List<DataAccessLayer.Lienhe> list = new List<DataAccessLayer.Lienhe>();
                Lienhetopic clstopic = new Lienhetopic();
                DataAccessLayer.Lienhe it = new DataAccessLayer.Lienhe();
                // An empty search box does not search: the code switches the listing code to 12
                // and falls through to the paged query with the arguments it was given.
                if (txtSearch.Text != "")
                {
                    try
                    {
                        // The box text is split on '/' and its first two parts are swapped, so
                        // "a/b/c" is sent as "b/a/c"; with fewer than three parts the indexing
                        // throws and the result list stays empty.
                        string[] chuoi = txtSearch.Text.Trim().Split('/');
                        it.Ngaygui = chuoi[1] + "/" + chuoi[0] + "/" + chuoi[2];
                        list = clstopic.GetLienhe_ngaygui(it);
                    }
                    catch
                    {
                    }
                    DataList1.DataSource = list;
                    DataList1.DataBind();
                    // Search results are shown all at once, so the pager is hidden; this runs
                    // after Page_Load has already made the pager visible.
                    pnlphantrang.Visible = false;
                    return;
                }
                this.ViewState["Dieukien"] = 12;
            }
            List<DataAccessLayer.Lienhe> dl = new List<DataAccessLayer.Lienhe>();
            Lienhetopic clstopic1 = new Lienhetopic();
            dl = clstopic1.Getphanhoi_phantrang(danhmuc, dolontrang, trangso, Convert.ToInt16(ViewState["Dieukien"]));
            DataList1.DataSource = dl;
            DataList1.DataBind();
            // ViewState "ListCount" keeps the number of rows just bound.
            this.ViewState["ListCount"] = dl.Count;
        }

        /// <summary>
        /// Shows at most three consecutive page links around the current page, plus a first link
        /// and a last link with ellipses when those pages fall outside the window; with one page or
        /// none it draws nothing. With 10 pages, page 5 gives 1 … 4 5 6 … 10, page 1 gives 1 2 3 …
        /// 10, and page 10 sets st to 8 and gives 1 … 8 9 10.
        /// </summary>
        private void CreateLinkButton()
        {
            pnlphantrang.Visible = true;
            Lienhetopic clstopic = new Lienhetopic();

            // The page count is taken for category 0 at 15 rows per page, the same size GetLienhe
            // is called with.
            int soTrang = clstopic.Getpagesum(0, 15);

            // Clearing first keeps controls from piling up when the pager is built twice in one
            // request.
            pnlphantrang.Controls.Clear();

            if (soTrang > 1)
            {
                int st = 1, lon = soTrang;

                int textTrang = Convert.ToInt16(ViewState["Trangso"]);

                if (textTrang > 1)
                    st = textTrang - 1;

                if (soTrang > 2)
                {
                    if (textTrang < soTrang)
                    {
                        lon = st + 2;
                    }
                    else st = lon - 2;
                }

                if (st > 1)
                {
                    LinkButton lbStart = new LinkButton();
                    lbStart.ID = "linkstart";
                    lbStart.CommandName = "1";
                    lbStart.Click += new EventHandler(lb_Click);
                    lbStart.Text = "<div class='no'>1</div>";
                    pnlphantrang.Controls.Add(lbStart);
                    
                    //Ve 3 cham va dau trang
                    Label lbdau = new Label();
                    lbdau.Text = "<div>...</div>";
                    pnlphantrang.Controls.Add(lbdau);
                }

                //Ve cac trang o giua
                for (int i = st; i <= lon; i++)
                {
                    LinkButton lb = new LinkButton();
                    lb.ID = "link" + i;
                    lb.CommandName = Convert.ToString(i);
                    lb.Click += new EventHandler(lb_Click);
                    // The current page is drawn bold and without the 'no' class.
                    if (i == textTrang)
                        lb.Text = "<div><b>" + Convert.ToString(i) + "</b></div>";
                    else
                        lb.Text = "<div class='no'>" + Convert.ToString(i) + "</div>";
                    pnlphantrang.Controls.Add(lb);
                }

                //Ve 3 cham va cuoi trang
                if (lon < soTrang)
                {
                    Label lbcuoi = new Label();
                    lbcuoi.Text = "<div>...</div>";
                    pnlphantrang.Controls.Add(lbcuoi);

                    LinkButton lbEnd = new LinkButton();
                    lbEnd.ID = "linkend";
                    lbEnd.CommandName = soTrang.ToString();
                    lbEnd.Click += new EventHandler(lb_Click);
                    lbEnd.Text = "<div class='no'>" + soTrang.ToString() + "</div>";
                    pnlphantrang.Controls.Add(lbEnd);
                }
            }
        }

        /// <summary>
        /// An empty setting gives no prefix; any other value, a missing key included, becomes "/"
        /// followed by the value and starts each redirect URL.
        /// </summary>
        protected string language = (ConfigurationSettings.AppSettings["language"] != "" ? "/" + ConfigurationSettings.AppSettings["language"] : "");
        
        private void lb_Click(object sender, EventArgs e)
        {
            // CommandName carries the target page number as text; it is stored as a string, which
            // Convert.ToInt16 reads back later.
            string sTrang = (sender as LinkButton).CommandName;
            this.ViewState["Trangso"] = sTrang;
            // Paging after a date search goes back to the plain listing with code 12.
            if (this.ViewState["Dieukien"].ToString() == "0")
                this.ViewState["Dieukien"] = 12;
            GetLienhe(0, Convert.ToInt16(ViewState["Trangso"]), 15);
            CreateLinkButton();
        }

        /// <summary>
        /// Hides both message boxes so a later step can show exactly one of them.
        /// </summary>
        private void Getthongbao()
        {
            divloi.Visible = false;
            divthanhcong.Visible = false;
        }
        /// <summary>
        /// Code 0 marks search mode; the zero arguments matter only when the box is empty and the
        /// code falls through to the paged query.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            this.ViewState["Dieukien"] = 0;
            GetLienhe(0, 0, 0);
        }

        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            //Update Trang thai
            if (e.CommandName == "lnkTrangthai")
            {
                // For a status change, the record id comes from the row's hidden field and the
                // whole record is reloaded; CommandArgument "1" becomes "0" and any other value
                // becomes "1".
                HiddenField hdfmalienhe = (HiddenField)e.Item.FindControl("hdfmalienhe");
                DataAccessLayer.Lienhe it = new DataAccessLayer.Lienhe();
                Lienhetopic clstopic = new Lienhetopic();
                it.Malienhe = hdfmalienhe.Value;
                it = clstopic.GetLienhe_bymalienhe(it);
                if (e.CommandArgument.ToString() == "1")
                    it.Trangthai = "0";
                else
                    it.Trangthai = "1";
                clstopic.Updatelienhe(it);
                GetLienhe(0, Convert.ToInt16(ViewState["Trangso"]), 15);
            }
            else if (e.CommandName == "lnkXoa")
            {
                //Delete Lienhe
                DataAccessLayer.Lienhe it = new DataAccessLayer.Lienhe();
                Lienhetopic clstopic = new Lienhetopic();
                it.Malienhe = e.CommandArgument.ToString();
                // For a delete, the id comes from CommandArgument; the list is rebound on the
                // current page only when the delete reports success, and otherwise only the error
                // box shows.
                if (clstopic.Deletelienhe(it))
                {
                    Getthongbao();
                    divthanhcong.Visible = true;
                    lblthanhcong.Text = "Thông báo: Xóa liên hệ thành công.";
                    GetLienhe(0, Convert.ToInt16(ViewState["Trangso"]), 15);
                }
                else
                {
                    Getthongbao();
                    divloi.Visible = true;
                }
            }
            else if (e.CommandName == "gui")
            {
                // Replying leaves this page for the Guiphanhoi route, with the message id placed
                // in the path.
                Response.Redirect(language + "/" + e.CommandArgument.ToString() + "/Guiphanhoi");
               
            }
        }

        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            // Header and footer items are skipped; only data rows carry the hidden customer id.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                //get makhachhang
                HiddenField hdfmakhachhang = (HiddenField)e.Item.FindControl("hdfmakhachhang");
                Label txtmakhachhang = (Label)e.Item.FindControl("lblmakhachhang");

                //khoi tao doi tuong
                Khachhang khitem = new Khachhang();
                Khachhangtopic clstopic = new Khachhangtopic();

                // This runs one customer lookup per row.
                khitem = clstopic.Getkhachhang_bymakhachhang(Convert.ToInt32(hdfmakhachhang.Value));
                // The label shows the customer's name rather than the id stored in the hidden
                // field.
                txtmakhachhang.Text = khitem.Tenkhachhang;
            }
        }

        protected string Getngaydang(DateTime ngaydang)
        {
            Datetimetopic clsdatetime = new Datetimetopic();

            // Date formatting is left to Datetimetopic.Getsortdatetime.
            return clsdatetime.Getsortdatetime(ngaydang);
        }
    }
}
