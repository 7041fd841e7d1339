/*
 * Checkout control that shows the session cart, lets the buyer pick payment and shipping options,
 * and turns the cart into a stored order. On first load it binds the cart grid, fills both option
 * lists, adds the selected shipping fee to the item subtotal and prefills buyer fields for a
 * logged-in user. Placing the order saves buyer and recipient as customer records, writes one
 * invoice with one detail row per cart line, lowers product stock, and mails an HTML summary. The
 * host must set rm and ci before Page_Load runs, and the cart is shared through
 * Session["Giohang"].
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataAccessLayer;
using BussinessLogicLayer;
using System.Data;

namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_thongtinkhachhang : System.Web.UI.UserControl
    {
        #region Properties
        private Render_dm_ldm_dmvt_kht_vt ds;

        public Render_dm_ldm_dmvt_kht_vt rd
        {
            get { return ds; }
            set { ds = value; }
        }

        private String du;

        public String language
        {
            get { return du; }
            set { du = value; }
        }
        private System.Globalization.CultureInfo dv;

        /// <summary>
        /// Culture passed to every rm.GetString lookup in Loadstring and in the success alert.
        /// </summary>
        public System.Globalization.CultureInfo ci
        {
            get
            {
                return dv;
            }
            set { dv = value; }
        }

        private System.Resources.ResourceManager dw;

        /// <summary>
        /// Must be assigned before Page_Load, because Loadstring calls rm.GetString on every
        /// request and a null manager throws there.
        /// </summary>
        public System.Resources.ResourceManager rm
        {
            get
            {
                return dw;
            }
            set { dw = value; }
        }
        #endregion
        /// <summary>
        /// The first-load order matters: the grid must be bound before rbvanchuyen_Click reads its
        /// rows, and the shipping list must be bound and selected before its SelectedValue is read.
        /// Captions are reapplied on postbacks as well.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                DuLieu();
                Gethinhthucthanhtoan();
                Gethinhthucvanchuyen();
                rbvanchuyen_Click(sender, e);
                Getkhachhang();
            }
            Loadstring();
        }
        private void Loadstring()
        {
            // Two non-breaking spaces separate the checkbox from its caption text.
            ckbdathanggiongnguoinhan.Text = "&nbsp;&nbsp;" + rm.GetString("Nguoidatnguoinhan", ci);
            bttthanhtoan.Text = rm.GetString("Dathang", ci);
            bttgiaohang.Text = rm.GetString("Huy", ci);
        }
        /// <summary>
        /// Saves the billing person from the first form block and returns whatever Insertkhachhang
        /// returns, which bttthanhtoan_Click passes on as the invoice's customer key. A username is
        /// attached only when someone is logged in.
        /// </summary>
        private int Insertuser()
        {
            Khachhang u = new Khachhang();
            Khachhangtopic user = new Khachhangtopic();
            if (Session["Username"] != null)
            {
                u.Username = Session["Username"].ToString();
            }
            u.Diachi = txtdiachi.Text;
            u.Dienthoai = txtdienthoai.Value;
            u.Email = txtemail.Value;
            u.Maquyen = "4";
            u.Tenkhachhang = txthoten.Text;
           return user.Insertkhachhang(u);
        }
        /// <summary>
        /// Saves the delivery recipient as a separate customer record with no username, carrying
        /// the order note in Mota. Its returned key becomes the invoice's Manguoinhan.
        /// </summary>
        private int Insertusergiaohang()
        {
            Khachhang u = new Khachhang();
            Khachhangtopic user = new Khachhangtopic();
            u.Diachi = txtdiachigiao.Text;
            u.Dienthoai = txtdienthoaigiao.Value;
            u.Email = txtemailgiao.Value;
            u.Maquyen = "4";
            u.Tenkhachhang = txthotengiao.Value;
            u.Mota = txtghichu.Text;
            return user.Insertkhachhang(u);
        }
        /// <summary>
        /// Returns false and writes nothing when the cart is gone. Otherwise the invoice header is
        /// inserted first, because each detail row needs the MaHoaDon it returns.
        /// </summary>
        private Boolean Insertbill(int makhachhang, int magiaohang)
        {
            DataTable Giohang = new DataTable();
            Giohang =(DataTable) Session["Giohang"];
            if (Giohang != null)
            {
                Hoadon hd = new Hoadon();
                Hoadontopic hdtopic = new Hoadontopic();
                Giohang gh = new Giohang();
                int MaHoaDon;
                Chitiethoadon cthd = new Chitiethoadon();
                Chitiethoadontopic ctopic = new Chitiethoadontopic();
                #region body_mail
                String bangdonhang = "";
                bangdonhang = "<table border=1px style='width:100%'>"+
                "<thead>"+
                "<tr>" +
                "<th>Số HD</th>" +
                "<th>Tên sản phẩm</th>" +
                "<th>Đơn giá</th>" +
                "<th>Số lượng</th>" +
                "</tr>" +
                "</thead>" +
                "<tbody>";
                #endregion
                hd.Makhachhang = makhachhang.ToString();
                // Takes the displayed raw total, which already includes the shipping fee added in
                // rbvanchuyen_Click.
                hd.Tongtrigia = lbltongtien.Text;
                hd.Trangthai = "0";
                hd.Mahinhthucthanhtoan = rblhttt.SelectedValue;
                hd.Mavanchuyen = rbvanchuyen.SelectedValue;
                hd.Manguoinhan =magiaohang.ToString();
                MaHoaDon = hdtopic.Inserthoadon(hd);

                for (int i = 0; i < Giohang.Rows.Count; i++)
                {
                    cthd = new Chitiethoadon();
                    cthd.Mahoadon = MaHoaDon.ToString();
                    cthd.Masanpham = Giohang.Rows[i]["MaH"].ToString();
                    cthd.Soluong = Giohang.Rows[i]["SoLuong"].ToString();
                    // Line amount is unit price times quantity, e.g. GiaH 25000 and SoLuong 3 give
                    // "75000".
                    cthd.Thanhtien = (Convert.ToDouble(Giohang.Rows[i]["GiaH"]) * Convert.ToDouble(Giohang.Rows[i]["SoLuong"])).ToString();
                    ctopic.Insertchitiethoadon(cthd);
                    #region Update số lượng sản phẩm còn lại
                    Sanpham sp = new Sanpham();
                    Sanphamtopic sptopic = new Sanphamtopic();
                    // Reloads the product by the cart's MaH and subtracts the ordered quantity,
                    // e.g. stock 10 minus 3 saves "7". Convert.ToInt16 throws OverflowException if
                    // either value falls outside the Int16 range.
                    sp=sptopic.Getsanpham_bymasanpham(Convert.ToInt32(Giohang.Rows[i]["MaH"].ToString()));
                    sp.Soluong =(Convert.ToInt16(sp.Soluong)- Convert.ToInt16(Giohang.Rows[i]["SoLuong"])).ToString();
                    sptopic.Updatesanpham(sp);
                    #endregion
                    #region body
                    // Appends one mail table row per cart line, showing the invoice number, name,
                    // unit price and quantity.
                    bangdonhang += "<tr>" +
                    "<td>"+MaHoaDon+"</td>" +
                    "<td>"+Giohang.Rows[i]["TenH"].ToString() + "</td>" +
                    "<td>"+Giohang.Rows[i]["GiaH"].ToString()+ "</td>" +
                    "<td>" + Giohang.Rows[i]["SoLuong"].ToString() + "</td>";
                    #endregion
                }
                bangdonhang += "</tbody>"+
                "</table>";
                // The total paragraph goes after the closing table tag, with " VND" appended to
                // the raw total string.
                bangdonhang = bangdonhang + "<p><b>Tổng tiền</b>"+
                    "<span style='color:red;font-weight:bold;clear:both;font-size:16px;border-bottom:1px dotted #ccc;padding-bottom:10px;width:100%;display:inline-block;margin-left:20px'>" + 
                    hd.Tongtrigia + " VND"+
                    "</span></p>";
                Sendmailbill(bangdonhang);
                return true;
            }
            else
            {
                return false;
            }
          
        }
        #region send_email
        /// <summary>
        /// Adds billing and delivery details from the form to the order table, then loads three
        /// settings by name and sends the mail. The system address is passed as both the first and
        /// second argument of SendMail.
        /// </summary>
        private void Sendmailbill(String bangdonhang) {
            bangdonhang += "<p><b>CHI TIẾT THANH TOÁN</b></p>";
            bangdonhang = bangdonhang + "<p><div>Tên khách hàng:</div><div>" + txthoten.Text + "</div></p>";
            bangdonhang = bangdonhang + "<p><div>Địa chỉ:</div><div>" + txtdiachi.Text + "</div></p>";
            bangdonhang = bangdonhang + "<p><div>Điện thoại:</div><div>" + txtdienthoai.Value+ "</div></p>";
            bangdonhang = bangdonhang + "<p><div>Email:</div><div>" + txtemail.Value + "</div></p>";
            bangdonhang += "<div style='border-bottom:1px dotted #ccc;padding-bottom:10px;width:100%;height:1px'></div>";
            bangdonhang += "<p><b>CHI TIẾT GIAO HÀNG</b></p>";
            bangdonhang = bangdonhang + "<p><div>Tên khách hàng:</div><div>" + txthotengiao.Value + "</div></p>";
            bangdonhang = bangdonhang + "<p><div>Địa chỉ:</div><div>" + txtdiachigiao.Text + "</div></p>";
            bangdonhang = bangdonhang + "<p><div>Điện thoại:</div><div>" + txtdienthoaigiao.Value + "</div></p>";
            bangdonhang = bangdonhang + "<p><div>Email:</div><div>" + txtemailgiao.Value + "</div></p>";
            bangdonhang = bangdonhang + "<p><div>Ghi chú:</div><div>" + txtghichu.Text + "</div></p>";
            bangdonhang += "<div style='border-bottom:1px dotted #ccc;padding-bottom:10px;width:100%;height:1px'></div>";
            Common.Emailtopic sendmail = new Common.Emailtopic();
            Thamso p = new Thamso();
            Thamso mail = new Thamso();
            Thamso domain = new Thamso();
            Thamsotopic pt = new Thamsotopic();
            p = pt.Getthamso_bytenthamso("Email hệ thống");
            mail = pt.Getthamso_bytenthamso("Mật khẩu email");
            domain = pt.Getthamso_bytenthamso("Domain name");
            // Exceptions from SendMail are swallowed, so a mail failure leaves the already saved
            // order in place and checkout continues. The settings lookups above are outside this
            // try.
            try
            {
                sendmail.SendMail(p.Noidung, p.Noidung, "Thông tin đặt hàng từ " + domain.Noidung, bangdonhang, mail.Noidung, "smtp.gmail.com");
            }
            catch { }
        }
        #endregion
        /// <summary>
        /// Sums quantity times price over the grid rows, e.g. 2×50000 plus 1×30000 gives 130000.
        /// soluong and gia keep their values across iterations, so a row missing either control
        /// reuses the previous row's value.
        /// </summary>
        private void Gettongtien() 
        {
            double tonggia =0;
            double gia=0;
            double soluong = 0;
            GridViewRow row;
            Control ctrl;
            for (int i=0;i<grvgiohang.Rows.Count;i++)
            {
                row = grvgiohang.Rows[i];
                ctrl = row.FindControl("txtsoluong");
                if (ctrl is TextBox)
                    soluong = Convert.ToDouble(((TextBox)ctrl).Text);
               
                ctrl = row.FindControl("ltrgia");
                if (ctrl is Literal)
                    gia =Convert.ToDouble(((Literal)ctrl).Text);
                tonggia = tonggia + (soluong * Convert.ToDouble(gia));
            }
            // lbltongtien holds the unformatted number that rbvanchuyen_Click parses with
            // Convert.ToInt64, so it must be integral text. lbltongtien2 holds the formatted copy.
            lbltongtien.Text = tonggia+"";
            lbltongtien2.Text=Getgia(tonggia+"");
        }
        /// <summary>
        /// Binds the session cart to the grid; when the session has no cart, the grid binds to
        /// null.
        /// </summary>
        protected void DuLieu()
        {
            DataTable dt = new DataTable();
            dt =(DataTable) Session["Giohang"];
            grvgiohang.DataSource = dt;
            grvgiohang.DataBind();
        }
        /// <summary>
        /// Prefills only the billing fields, looking the customer up by the session username.
        /// Nothing happens for anonymous visitors.
        /// </summary>
        private void Getkhachhang()
        {
            if (Session["Username"] != null)
            {
                Khachhang kh = new Khachhang();
                Khachhangtopic khtopic= new Khachhangtopic();
                kh.Username = Session["Username"].ToString();
                kh = khtopic.Getkhachhang_bytenkhachhang(kh);
                txtdiachi.Text = kh.Diachi;
                txtdienthoai.Value = kh.Dienthoai;
                txtemail.Value = kh.Email;
                txthoten.Text = kh.Tenkhachhang;
            }
        }
        /// <summary>
        /// Public formatter that delegates to Common.Price.Getpricevn for the display total.
        /// </summary>
        public String Getgia(String gia)
        {
            Common.Price pr = new Common.Price();
            return pr.Getpricevn(gia);
        }
        /// <summary>
        /// Binds payment options with Mota as text and Mahinhthucthanhtoan as value, then
        /// preselects the first option.
        /// </summary>
        private void Gethinhthucthanhtoan()
        {
            List<Hinhthucthanhtoan> lhinhthuc = new List<Hinhthucthanhtoan>();
            Hinhthucthanhtoantopic hinhthuc = new Hinhthucthanhtoantopic();
            lhinhthuc=hinhthuc.GetallHinhthucthanhtoan();
            rblhttt.DataSource = lhinhthuc;
            rblhttt.DataTextField = "Mota";
            rblhttt.DataValueField = "Mahinhthucthanhtoan";
            rblhttt.DataBind();
            rblhttt.SelectedIndex = 0;
        }
        /// <summary>
        /// Overwrites each option's Ghichu in memory with a fee caption, e.g. Sotien 20000 shows
        /// "Cước vận chuyển: 20000 VND", and binds that caption as the item text.
        /// </summary>
        private void Gethinhthucvanchuyen()
        {
            List<Vanchuyen> vanchuyen = new List<Vanchuyen>();
            Vanchuyentopic vantopic = new Vanchuyentopic();
            vanchuyen = vantopic.GetallVanchuyen();
            for (int i = 0; i < vanchuyen.Count; i++)
            {
                vanchuyen[i].Ghichu = "Cước vận chuyển: " + vanchuyen[i].Sotien + " VND";
            }
            rbvanchuyen.DataSource = vanchuyen;
            rbvanchuyen.DataValueField = "Mavanchuyen";
            rbvanchuyen.DataTextField = "Ghichu";
            rbvanchuyen.DataBind();
            rbvanchuyen.SelectedIndex = 0;
        }
        /// <summary>
        /// Recomputes the item subtotal from the grid before adding the fee, so switching options
        /// never stacks fees. For example, a 130000 subtotal with a 20000 option shows 150000.
        /// Page_Load also calls this directly on first load.
        /// </summary>
        protected void rbvanchuyen_Click(object sender, EventArgs e)
        {
            Vanchuyen vc = new Vanchuyen();
            Vanchuyentopic topic = new Vanchuyentopic();
            vc.Mavanchuyen = rbvanchuyen.SelectedValue;
            vc = topic.Getvanchuyen_bymavanchuyen(vc);
            Gettongtien();
            // Both operands go through Convert.ToInt64, so a non-integral subtotal string or fee
            // throws FormatException.
            lbltongtien.Text=(Convert.ToInt64(lbltongtien.Text)+ Convert.ToInt64(vc.Sotien)).ToString();
            lbltongtien2.Text=Getgia(lbltongtien.Text);
        }
        /// <summary>
        /// Checked copies the billing fields into the delivery fields, with the name going from a
        /// TextBox into an HTML input. Unchecked clears the delivery fields.
        /// </summary>
        protected void ckbdathanggiongnguoinhan_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbdathanggiongnguoinhan.Checked)
            {
                
                txtdiachigiao.Text = txtdiachi.Text;
                txtdienthoaigiao.Value= txtdienthoai.Value;
                txtemailgiao.Value=txtemail.Value;
                txthotengiao.Value=txthoten.Text;
            }
            else {
                txtdiachigiao.Text = "";
                txtdienthoaigiao.Value = "";
                txtemailgiao.Value = "";
                txthotengiao.Value = "";
            }
        }
        /// <summary>
        /// Inserts buyer and recipient first, because Insertbill needs both keys, and keeps the
        /// keys in ViewState. It then queues a client alert and navigation to the configured
        /// domain, and finally drops the cart.
        /// </summary>
        protected void bttthanhtoan_Click(object sender, EventArgs e)
        {
            // Gio hang da het han cung phien: khong co don hang de tao, tai lai trang
            if (Session["Giohang"] == null) Response.Redirect(Request.RawUrl);
            int makhachhangthanhtoan = 0;
            makhachhangthanhtoan =Insertuser();
            ViewState["Khachhangthanhtoan"] =makhachhangthanhtoan .ToString();
            int magiaohang = 0;
            magiaohang =Insertusergiaohang();
            ViewState["Diachigiaohang"] = magiaohang.ToString();
            Insertbill(makhachhangthanhtoan,magiaohang);
            Thamso domain = new Thamso();
            Thamsotopic pt = new Thamsotopic();
            domain = pt.Getthamso_bytenthamso("Domain name");
            // The script is registered on UpdatePanel1 so it also runs after a partial postback.
            // It navigates the top window so the whole page leaves the checkout.
            ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "Thongbao", "alert('" + rm.GetString("Guidonhangthanhcong", ci) + "');top.location = '" + domain.Noidung + "';", true);
            // Clearing the cart means a repeated click hits the null check above and reloads
            // instead of creating a second order.
            Session.Add("Giohang", null);
        }
        /// <summary>
        /// Leaves checkout without saving anything by redirecting to the "Domain name" setting.
        /// </summary>
        protected void btthuy_Click(object sender, EventArgs e)
        {
            Thamso domain = new Thamso();
            Thamsotopic pt = new Thamsotopic();
            domain = pt.Getthamso_bytenthamso("Domain name");
            Response.Redirect(domain.Noidung);
        }
    }
}
