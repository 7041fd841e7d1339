/*
 * Lets administrators browse products by category six at a time, change the sort order, search by
 * name, flip status, delete products, edit price, tax and order in bulk, or go to the add and edit
 * pages. ViewState "Dieukien" holds the listing code (0 after a name search, 2 by default, and 5,
 * 6 or 7 from the sort list), and "Trangso" holds the current page. Session "Madanhmuc" remembers
 * the chosen category across visits. Getsanpham binds DataList1 from that state and the selected
 * category, while CreateLinkButton rebuilds the pager on every request so its code-built buttons
 * can raise lb_Click. Each handler that changes data rebinds the list afterwards.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataAccessLayer;
using BussinessLogicLayer;
using System.Collections.Generic;
using Common;
using System.Configuration;

namespace Dratavio.Admin.User_page
{
    public class Quanlysanpham : System.Web.UI.Page
    {
        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel2;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divthanhcong;
        protected Label lblthanhcong;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divloi;
        protected Button bttthem;
        protected UpdatePanel UpdatePanel1;
        protected DropDownList cboDanhmuc;
        protected TextBox txtSearch;
        protected AjaxControlToolkit.TextBoxWatermarkExtender txtSearch_TextBoxWatermarkExtender;
        protected Button btnSearch;
        protected DropDownList drdsapxep;
        protected DataList DataList1;
        protected LinkButton lnkUpdate;
        protected Panel pnlphantrang;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // First request only: set the menu keys, hide the messages, fill the categories,
                // then restore the category stored in Session before the first bind.
                Session.Contents["Menucap1"] = 1;
                Session.Contents["Menucap2"] = 1;
                Getthongbao();
                loadcomboDanhmuc();

                if (Session.Contents["Madanhmuc"] != null)
                {
                    cboDanhmuc.SelectedValue = Session.Contents["Madanhmuc"].ToString();
                }
                
                // Listing code 2 and page 1 are the same defaults the sort list's first entry
                // uses.
                this.ViewState["Dieukien"] = 2;
                this.ViewState["Trangso"] = 1;
                try
                {
                    // If loading fails, the list stays empty and the page still renders.
                    Getsanpham(Convert.ToInt16(cboDanhmuc.SelectedValue), Convert.ToInt16(ViewState["Trangso"]), 6);
                }
                catch
                {
                }
            }
            try
            {
                // Runs on postbacks too, because pager buttons are built in code and must exist
                // again before their Click can be raised; lb_Click and the other handlers rebuild
                // the pager afterwards with the new state.
                CreateLinkButton();
            }
            catch
            {
            }
        }
        
        private void Getthongbao()
        {
            divloi.Visible = false;
            divthanhcong.Visible = false;
        }

        /// <summary>
        /// In search mode (code 0) binds every name match and hides the pager; otherwise binds one
        /// page of the given category, with dolontrang rows per page and the listing code as the
        /// last query argument.
        /// </summary>
        private void Getsanpham(int danhmuc, int trangso, int dolontrang)
        {
            if (this.ViewState["Dieukien"].ToString() == "0")
            {
                List<DataAccessLayer.Sanpham> list = new List<DataAccessLayer.Sanpham>();
                Sanphamtopic clstopic = new Sanphamtopic();
                DataAccessLayer.Sanpham it = new DataAccessLayer.Sanpham();
                it.Tensanpham = txtSearch.Text;
                // An empty search box binds an empty list, so the grid shows no rows.
                if (txtSearch.Text != "")
                    list = clstopic.Searchsanpham_bytensanpham_mota_chitiet(it);

                DataList1.DataSource = list;
                DataList1.DataBind();
                pnlphantrang.Visible = false;
            }
            else
            {
                List<DataAccessLayer.Sanpham> dl = new List<DataAccessLayer.Sanpham>();
                Sanphamtopic clsSanphamtopic = new Sanphamtopic();
                dl = clsSanphamtopic.Getsanpham_phantrang_bydanhmuc(danhmuc, dolontrang, trangso, Convert.ToInt16(ViewState["Dieukien"]));
                DataList1.DataSource = dl;
                DataList1.DataBind();
                // ViewState "ListCount" keeps the row count of the page just bound.
                this.ViewState["ListCount"] = dl.Count;
            }
        }

        /// <summary>
        /// Draws pages st to lon around the current page, at most three, with first and last links
        /// plus ellipses outside that window. With 7 pages, page 4 gives 1 … 3 4 5 … 7, and page 7
        /// sets st to 5 and gives 1 … 5 6 7.
        /// </summary>
        private void CreateLinkButton()
        {
            pnlphantrang.Visible = true;
            Sanphamtopic clsSanphamtopic = new Sanphamtopic();

            // The page count follows the selected category at six rows per page, the size
            // Getsanpham is called with.
            int soTrang = clsSanphamtopic.Getpagesum(Convert.ToInt16(cboDanhmuc.SelectedValue), 6);

            // Clearing first stops duplicate IDs when the pager is drawn twice in one request.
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

        private void lb_Click(object sender, EventArgs e)
        {
            // The clicked button's CommandName is the page number; after a search, paging falls
            // back to listing code 2, so a sort chosen before the search is not kept.
            string sTrang = (sender as LinkButton).CommandName;
            this.ViewState["Trangso"] = sTrang;
            if (this.ViewState["Dieukien"].ToString() == "0")
                this.ViewState["Dieukien"] = 2;
            Getsanpham(Convert.ToInt16(cboDanhmuc.SelectedValue), Convert.ToInt16(ViewState["Trangso"]), 6);
            CreateLinkButton();
        }

        /// <summary>
        /// An empty setting gives no prefix; any other value, a missing key included, becomes "/"
        /// plus the value ahead of each redirect path.
        /// </summary>
        protected string language = (ConfigurationSettings.AppSettings["language"] != "" ? "/" + ConfigurationSettings.AppSettings["language"] : "");

        protected void bttthem_Click(object sender, EventArgs e)
        {
            Response.Redirect(language + "/Themsanpham");
        }
        
        private void loadcomboDanhmuc()
        {
            Danhmuctopic clstopic = new Danhmuctopic();
            // Binds categories of type 1 and selects the first, so the first bind has a category
            // even when none is stored.
            clstopic.Binddrddanhmuc_loaidanhmuc(cboDanhmuc, 1);
            cboDanhmuc.SelectedIndex = 0;
        }
        /// <summary>
        /// A new category resets the sort code to 2 and the page to 1, and is saved in Session so
        /// Page_Load restores it on the next visit; the sort dropdown itself is left as it is.
        /// </summary>
        protected void cboDanhmuc_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ViewState["Dieukien"] = 2;
            this.ViewState["Trangso"] = 1;
            Session.Contents["Madanhmuc"] = cboDanhmuc.SelectedValue;
            Getsanpham(Convert.ToInt16(cboDanhmuc.SelectedValue), 1, 6);
            CreateLinkButton();
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Code 0 switches Getsanpham to name search, and the zero arguments are not used on
            // that path.
            this.ViewState["Dieukien"] = 0;
            Getsanpham(0,0,0);
        }

        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            if (e.CommandName == "lnkTrangthai")
            {
                //cap nhat trang thai san pham
                int masanpham = System.Convert.ToInt32(e.CommandArgument);
                // The product id comes from CommandArgument and the current state from the row's
                // hidden field; 1 becomes 0 and any other value becomes 1, then the full record is
                // reloaded, changed and saved.
                HiddenField HiddenFieldTrangthai = e.Item.FindControl("HiddenFieldTrangthai") as HiddenField;
                int trangthai = System.Convert.ToInt16(HiddenFieldTrangthai.Value);
                if (trangthai == 1)
                    trangthai = 0;
                else
                    trangthai = 1;


                DataAccessLayer.Sanpham it = new DataAccessLayer.Sanpham();
                Sanphamtopic clstopic = new Sanphamtopic();
                it = clstopic.Getsanpham_bymasanpham(masanpham);
                it.Trangthai = trangthai.ToString();
                clstopic.Updatesanpham(it);

                Getsanpham(Convert.ToInt16(cboDanhmuc.SelectedValue), Convert.ToInt16(ViewState["Trangso"]), 6);

            }
            else if (e.CommandName == "lnkSua")
            {
                int masanpham = Convert.ToInt32(e.CommandArgument);
                // Editing leaves the page for the Suasanpham route, with the product id in the
                // path.
                Response.Redirect(language + "/" + masanpham + "/Suasanpham");
            }
            else if (e.CommandName == "lnkXoa")
            {
                int masanpham = System.Convert.ToInt32(e.CommandArgument);
                Sanphamtopic clstopic = new Sanphamtopic();
                // In the category listing, a delete only removes the product from the selected
                // category; in search mode there is no category context, so the product is deleted
                // outright.
                if (this.ViewState["Dieukien"].ToString() != "0")
                {
                    DataAccessLayer.Sanpham it = new DataAccessLayer.Sanpham();
                    it = clstopic.Getsanpham_bymasanpham(masanpham);
                    // Danhmuc is a comma-wrapped list: removing category 3 turns ",3,7," into
                    // ",7," and the product is updated, while ",3," becomes "," and the product is
                    // deleted.
                    it.Danhmuc = it.Danhmuc.Replace("," + cboDanhmuc.SelectedValue + ",", ",");
                    if (it.Danhmuc != ",")
                        clstopic.Updatesanpham(it);
                    else
                        clstopic.Deletesanpham(masanpham);

                    Getthongbao();
                    divthanhcong.Visible = true;
                    lblthanhcong.Text = "Thông báo: Xóa sản phẩm thành công.";
                    Getsanpham(Convert.ToInt16(cboDanhmuc.SelectedValue), Convert.ToInt16(ViewState["Trangso"]), 6);
                }
                else
                {
                    clstopic.Deletesanpham(masanpham);
                    Getthongbao();
                    divthanhcong.Visible = true;
                    lblthanhcong.Text = "Thông báo: Xóa sản phẩm thành công.";
                    Getsanpham(Convert.ToInt16(cboDanhmuc.SelectedValue), Convert.ToInt16(ViewState["Trangso"]), 6);
                }
            }
        }

        protected void lnkUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                //Kiem tra gia du lieu
                for (int i = 0; i < DataList1.Items.Count; i++)
                {
                    // Only ticked rows are saved, each by reloading its record and overwriting
                    // price, tax and the quantity field.
                    CheckBox chkedit = DataList1.Items[i].FindControl("chkSanpham") as CheckBox;
                    if (chkedit.Checked)
                    {
                        int masanpham = System.Convert.ToInt32((DataList1.Items[i].FindControl("HideMasanpham") as HiddenField).Value);
                        // Thousands separators are removed before parsing, so "1,250,000" becomes
                        // 1250000.
                        Double gia = System.Convert.ToDouble((DataList1.Items[i].FindControl("txtGia") as TextBox).Text.Replace(",", ""));
                        // The number from the order box is stored in Soluong.
                        int thutu = System.Convert.ToInt32((DataList1.Items[i].FindControl("txtThutu") as TextBox).Text);
                        int thue = System.Convert.ToInt16((DataList1.Items[i].FindControl("txtThue") as TextBox).Text);

                        DataAccessLayer.Sanpham it = new DataAccessLayer.Sanpham();
                        Sanphamtopic clstopic = new Sanphamtopic();
                        it = clstopic.Getsanpham_bymasanpham(masanpham);
                        it.Gia = gia.ToString();
                        it.Thue = thue.ToString();
                        it.Soluong = thutu.ToString();
                        clstopic.Updatesanpham(it);
                    }
                }
                //Thuc hien thong bao
                Getthongbao();
                divthanhcong.Visible = true;
                lblthanhcong.Text = "Thông báo: Cập nhật sản phẩm thành công";
                Getsanpham(Convert.ToInt16(cboDanhmuc.SelectedValue), Convert.ToInt16(ViewState["Trangso"]), 6);
            }
            catch
            {
                // Any parse or save error jumps here; rows saved before the failing one keep their
                // changes, and the list is not rebound.
                HttpContext.Current.Response.Write("<SCRIPT LANGUAGE='JavaScript'>alert('Bạn vui lòng kiểm tra lại dữ liệu cập nhật')</SCRIPT>");
            }
        }

        protected void drdsapxep_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ViewState["Trangso"] = 1;
            // Sort choices 0 to 3 map to listing codes 2, 5, 6 and 7, and each one rebinds page 1
            // and redraws the pager; any other value only resets the stored page.
            if (drdsapxep.SelectedValue == "0")
            {
                this.ViewState["Dieukien"] = 2;
                Getsanpham(Convert.ToInt16(cboDanhmuc.SelectedValue), 1, 6);
                CreateLinkButton();
            }
            else if (drdsapxep.SelectedValue == "1")
            {
                this.ViewState["Dieukien"] = 5;
                Getsanpham(Convert.ToInt16(cboDanhmuc.SelectedValue), 1, 6);
                CreateLinkButton();
            }
            else if (drdsapxep.SelectedValue == "2")
            {
                this.ViewState["Dieukien"] = 6;
                Getsanpham(Convert.ToInt16(cboDanhmuc.SelectedValue), 1, 6);
                CreateLinkButton();
            }
            else if (drdsapxep.SelectedValue == "3")
            {
                this.ViewState["Dieukien"] = 7;
                Getsanpham(Convert.ToInt16(cboDanhmuc.SelectedValue), 1, 6);
                CreateLinkButton();
            }
        }

        public string Getgia(string gia)
        {
            Price clsprice = new Price();

            // Price text is formatted by Price.Getpricevn.
            return clsprice.Getpricevn(gia);
        }

        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                Literal ltrgiacu = e.Item.FindControl("ltrgiacu") as Literal;
                // The old-price literal is made visible only when its text is not exactly "0".
                if (ltrgiacu.Text != "0")
                {
                    ltrgiacu.Visible = true;
                }
            }
        }
    }
}
