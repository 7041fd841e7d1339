/*
 * Admin order list with three views chosen by ViewState["Trangthai"]: all orders six per page with
 * numbered links, or unpaged lists of orders whose status is "1" or "0". The page links are
 * LinkButtons built in code, so Page_Load rebuilds them on every postback before events fire.
 * lb_Click then stores the clicked page in ViewState["Trangso"] and rebinds. Row commands open,
 * delete or flip an order and rebind through Getdonhang with the stored page; a date search binds
 * its own result and hides the links.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Common;
using DataAccessLayer;
using BussinessLogicLayer;

namespace Dratavio.Admin.User_page
{
    public partial class Quanlydonhang : System.Web.UI.Page
    {
        /// <summary>
        /// Route prefix for redirects: a setting "en" gives "/en" and an empty setting gives "". A
        /// missing key returns null, which differs from "", so the prefix becomes "/".
        /// </summary>
        protected string language = System.Configuration.ConfigurationSettings.AppSettings["language"] != "" ? "/" + System.Configuration.ConfigurationSettings.AppSettings["language"] : "";
        protected void Page_Load(object sender, EventArgs e)
        {
            // On postbacks the else branch recreates the dynamic page links, so ASP.NET can match
            // a clicked link by its ID and raise lb_Click.
            if (!IsPostBack)
            {
                Session.Contents["Menucap1"] = 1;
                Session.Contents["Menucap2"] = 2;
                Getthongbao();
                ViewState["Trangso"] = 1;
                // Page size 6 matches the 6 passed to Getpagesum in CreateLinkButton; the link
                // count and the pages agree only while both use the same size.
                Getdonhang(System.Convert.ToInt16(ViewState["Trangso"]), 6);
            }
            else CreateLinkButton();
        }
        private void Getthongbao()
        {
            divloi.Visible = false;
            divthanhcong.Visible = false;
        }
        /// <summary>
        /// Chooses the query from ViewState["Trangthai"]: null or "0" pages all orders by the given
        /// size and page. "1" and "2" ignore both arguments and list orders with stored status "1"
        /// and "0". Any other value binds nothing new.
        /// </summary>
        private void Getdonhang(int trangso,int dolontrang)
        {
            if (ViewState["Trangthai"]==null || ( ViewState["Trangthai"].ToString() == "0"))
            {
                List<Hoadon> lst = new List<Hoadon>();
                Hoadontopic hd_tp = new Hoadontopic();
                lst = hd_tp.Gethoadon_phantrang(dolontrang, trangso);
                DataList1.DataSource = lst;
                DataList1.DataBind();
                CreateLinkButton();
            }
            else if(ViewState["Trangthai"].ToString()=="1")
            {
                List<Hoadon> lst = new List<Hoadon>();
                Hoadontopic hd_tp = new Hoadontopic();
                Hoadon hd = new Hoadon();
                hd.Trangthai = "1";
                lst = hd_tp.GetHoadon_bytrangthai(hd);
                DataList1.DataSource = lst;
                DataList1.DataBind();
                // Filtered lists are unpaged, so the page links are hidden.
                pnlphantrang.Visible = false;
            }
            else if (ViewState["Trangthai"].ToString() == "2")
            {
                List<Hoadon> lst = new List<Hoadon>();
                Hoadontopic hd_tp = new Hoadontopic();
                Hoadon hd = new Hoadon();
                hd.Trangthai = "0";
                lst = hd_tp.GetHoadon_bytrangthai(hd);
                DataList1.DataSource = lst;
                DataList1.DataBind();
                pnlphantrang.Visible = false;
            }
        }
        protected string Getgia(string gia)
        {
            Price p = new Price();
            return p.Getpricevn(gia);
        }
        /// <summary>
        /// Convert.ToDateTime parses the text with the current culture; a value it cannot read
        /// throws FormatException.
        /// </summary>
        protected string Getdate(string datetime)
        {
            Datetimetopic dt = new Datetimetopic();
            return dt.Getsortdatetime(System.Convert.ToDateTime(datetime));
        }
        /// <summary>
        /// One customer lookup per call, returning only the name.
        /// </summary>
        protected string Getkhachhang(int makhachhang)
        {
            DataAccessLayer.Khachhang khachhang = new DataAccessLayer.Khachhang();
            BussinessLogicLayer.Khachhangtopic khachhang_tp = new BussinessLogicLayer.Khachhangtopic();
            khachhang = khachhang_tp.Getkhachhang_bymakhachhang(makhachhang);
            return khachhang.Tenkhachhang;
        }
        /// <summary>
        /// Two lookups: the method by its code, then its category by the method's
        /// Maloaihinhthucthanhtoan. Returns HTML with the category in bold and the method name on
        /// the next line.
        /// </summary>
        protected string Gethinhthucthanhtoan(string hinhthucthanhtoan)
        {
            DataAccessLayer.Loaihinhthucthanhtoan ltt = new DataAccessLayer.Loaihinhthucthanhtoan();
            BussinessLogicLayer.Loaihinhthucthanhtoantopic ltt_tp = new BussinessLogicLayer.Loaihinhthucthanhtoantopic();

            DataAccessLayer.Hinhthucthanhtoan htt = new DataAccessLayer.Hinhthucthanhtoan();
            BussinessLogicLayer.Hinhthucthanhtoantopic htt_tp = new BussinessLogicLayer.Hinhthucthanhtoantopic();
            htt.Mahinhthucthanhtoan = hinhthucthanhtoan;
            htt = htt_tp.Gethinhthucthanhtoan_bymahinhthucthanhtoan(htt);


            ltt.Maloaihinhthucthanhtoan = htt.Maloaihinhthucthanhtoan;
            ltt = ltt_tp.Getloaihinhthucthanhtoan_bymaloaihinhthucthanhtoan(ltt);

            return "<b>" + ltt.Tenloaihinhthucthanhtoan + "</b><br/>" + htt.Tenhinhthucthanhtoan;
        }
        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            if (e.CommandName == "chitiethoadon")
            {
                // Target is prefix, order key, then the page name; with prefix "/en" and key 15 it
                // is "/en/15/Chitiethoadon".
                Response.Redirect(language + "/" + e.CommandArgument + "/Chitiethoadon");
            }
            else if(e.CommandName == "lnkDelete")
            {                
                Hoadontopic hoadon_tp=new Hoadontopic();
                // A false result is reported as the order being blocked by related data.
                if (hoadon_tp.Deletehoadon(System.Convert.ToInt32(e.CommandArgument)) == true)
                {
                    Getthongbao();
                    divthanhcong.Visible = true;
                    lblthanhcong.Text = "Thông báo: Xóa hóa đơn thành công";
                    Getdonhang(System.Convert.ToInt16(ViewState["Trangso"]), 6);
                }
                else
                {
                    Getthongbao();
                    divloi.Visible = true;
                    lblloi.Text = "Cảnh báo: Đơn hàng chứa ràng buộc dữ liệu. Bạn không thể xóa.";
                    Getdonhang(System.Convert.ToInt16(ViewState["Trangso"]), 6);
                }
            }
            else if (e.CommandName == "trangthai")
            {

                // The row's order key comes from a hidden field, while CommandArgument carries its
                // current status.
                HiddenField mhd = (HiddenField)e.Item.FindControl("hdfmahoadon");
                string tt = "";
                // Flip rule: "0" becomes "1" and "1" becomes "0"; any other argument leaves tt
                // empty, and that empty status is saved.
                if (e.CommandArgument.ToString() == "0")
                    tt = "1";
                else if (e.CommandArgument.ToString() == "1")
                    tt = "0";

                Hoadon hoadon = new Hoadon();
                Hoadontopic hoadon_tp = new Hoadontopic();
                hoadon.Mahoadon = mhd.Value;
                // Reloaded first so the update carries the stored record with only Trangthai
                // changed.
                hoadon = hoadon_tp.GetHoadon_bymahoadon(hoadon);
                hoadon.Trangthai = tt;
                hoadon_tp.Updatehoadon(hoadon);
                Getdonhang(System.Convert.ToInt16(ViewState["Trangso"]), 6);
            }
        }

        /// <summary>
        /// Expects day/month/year text and swaps the first two parts, so a/b/c is sent as b/a/c.
        /// Fewer than three parts, or any lookup error, is swallowed and the empty list is bound.
        /// </summary>
        protected void bttngaydathang_Click(object sender, EventArgs e)
        {
            List<Hoadon> lst = new List<Hoadon>();
            Hoadontopic hd_tp = new Hoadontopic();
            Hoadon hd = new Hoadon();
            try
            {
                string ngaydat = txtngaydathang.Text.Trim();              
                string[] ngay = ngaydat.Split('/');
                hd.Ngaydat = ngay[1] + "/" + ngay[0] + "/" + ngay[2];
                lst = hd_tp.GetHoadon_byngaydathang(hd);
            }
            catch
            { }
            DataList1.DataSource = lst;
            DataList1.DataBind();            
            pnlphantrang.Visible = false;
        }

        /// <summary>
        /// Builds a window of at most three page links around ViewState["Trangso"]. Page 1 plus
        /// "..." is added when the window starts later, and "..." plus the last page when it ends
        /// earlier. With 10 pages: page 5 gives 1 ... 4 5 6 ... 10, page 1 gives 1 2 3 ... 10, and
        /// page 10 gives 1 ... 8 9 10. With one page or none the panel stays empty.
        /// </summary>
        private void CreateLinkButton()
        {
            pnlphantrang.Visible = true;
            Hoadontopic hoadon_tp = new Hoadontopic();
            int sotrang = hoadon_tp.Getpagesum(6);
            // Clearing first stops links piling up when this runs more than once in a request.
            pnlphantrang.Controls.Clear();
            if (sotrang > 1)
            {
                int start = 1;
                int end = sotrang;
                int trangso = System.Convert.ToInt16(ViewState["Trangso"]);

                if (trangso > 1)
                    start = trangso - 1;
                if (sotrang > 2)
                {
                    // Before the last page the window spans start to start+2; on the last page it
                    // is pulled back to end at sotrang.
                    if (trangso < sotrang)
                        end = start + 2;
                    else start = end - 2;
                }

                if (start > 1)
                {
                    LinkButton lb = new LinkButton();
                    // Fixed IDs let the link rebuilt on postback match the one clicked, so its
                    // Click event is raised.
                    lb.ID = "linkstart";
                    lb.CommandName = "1";
                    lb.Click += new EventHandler(lb_Click);
                    lb.Text = "<div class='no'>1</div>";
                    pnlphantrang.Controls.Add(lb);
                    Label lb_menu = new Label();
                    lb_menu.Text = "<div>...</div>";
                    pnlphantrang.Controls.Add(lb_menu);
                }

                for (int i = start; i <= end; i++)
                {                    
                    LinkButton lb = new LinkButton();
                    lb.ID = "link" + i.ToString();
                    lb.CommandName = System.Convert.ToString(i);
                    lb.Click += new EventHandler(lb_Click);                 
                    // The current page is shown bold and without the 'no' class.
                    if (i ==trangso)
                        lb.Text = "<div><b>" + System.Convert.ToString(i) + "</b></div>";
                    else 
                        lb.Text = "<div class='no'>" + System.Convert.ToString(i) + "</div>";
                    pnlphantrang.Controls.Add(lb);
                }

                if (end < sotrang)
                {
                    Label lb_menu = new Label();
                    lb_menu.Text = "<div>...</div>";
                    pnlphantrang.Controls.Add(lb_menu);
                    LinkButton lb = new LinkButton();
                    lb.ID = "linkend";
                    lb.CommandName = sotrang.ToString();
                    lb.Click += new EventHandler(lb_Click);                    
                    lb.Text = "<div class='no'>" + sotrang.ToString() + "</div>";
                    pnlphantrang.Controls.Add(lb);
                }
            } 
        }
        /// <summary>
        /// The page number travels in CommandName and is stored as a string. The links are rebuilt
        /// afterward because the set made in Page_Load still centred on the old page.
        /// </summary>
        void lb_Click(object sender, EventArgs e)
        {
            string trangso = (sender as LinkButton).CommandName;
            ViewState["Trangso"] = trangso;
            Getdonhang(System.Convert.ToInt16(ViewState["Trangso"]), 6);            
            CreateLinkButton();
        }

        protected void rdball_CheckedChanged(object sender, EventArgs e)
        {
            // All orders restart from page 1 with size 6.
            ViewState["Trangthai"] = "0";
            Getdonhang(1, 6);
        }

        protected void rdbdathanhtoan_CheckedChanged(object sender, EventArgs e)
        {
            // The filter branch ignores both arguments, so zeros are passed.
            ViewState["Trangthai"] = "1";
            Getdonhang(0, 0);
        }

        protected void rdbchuathanhton_CheckedChanged(object sender, EventArgs e)
        {
            ViewState["Trangthai"] = "2";
            Getdonhang(0, 0);
        }
    }
}
