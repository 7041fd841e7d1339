/*
 * Shows and edits the signed-in member's profile and lists every purchased item across that
 * member's orders. Page_Load fills the gender list from the resource manager. On first load it
 * reads the customer named by Session["Username"] into the shared kh field, then uses that same kh
 * to gather orders, so Getthanhvien must run before Getchitiethoadon. Each bound row then looks up
 * its own order and product. imbluu_Click reloads the customer, checks the email and an optional
 * password change, and saves the form.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataAccessLayer;
using BussinessLogicLayer;

namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_thongtinthanhvien : System.Web.UI.UserControl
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
        /// Getlanguage reads this together with ci during Page_Load, so the host page has to assign
        /// both before the control loads.
        /// </summary>
        public System.Resources.ResourceManager rm
        {
            get
            {
                return dw;
            }
            set { dw = value; }
        }
        private String npc;
        public String tshtht
        {
            get
            {
                return npc;
            }
            set
            {
                npc = value;
            }
        }
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            // On postbacks the items come back from view state, so the list is filled only while
            // empty; filling it on every load would duplicate the two options.
            if (drdgioitinh.Items.Count == 0)
                Getlanguage();
            if (!IsPostBack)
            {
                Getthanhvien();
                Getchitiethoadon();
                Page.Title = "Thông tin thành viên";
            }
        }
        /// <summary>
        /// Shared by Getthanhvien, Getchitiethoadon and imbluu_Click within one request; on a
        /// postback it starts blank, which is why imbluu_Click loads it again.
        /// </summary>
        private Khachhang kh = new Khachhang();
        private void Getlanguage()
        {
            drdgioitinh.Items.Add(new ListItem(rm.GetString("Nam", ci), "1"));
            drdgioitinh.Items.Add(new ListItem(rm.GetString("Nu", ci), "0"));
        }
        private void Getthanhvien()
        {
            String username = "";
            // With no Username in session nothing is filled, and kh keeps an empty record for the
            // order lookup that follows.
            if (Session["Username"] != null)
            {
                username = Session["Username"].ToString();
               Khachhangtopic user = new Khachhangtopic();
                kh.Username = username;
                kh = user.Getkhachhang_bytenkhachhang(kh);
                ltrtenthanhvien.Text = kh.Username;
                txtemail.Text = kh.Email;
                txtdiachi.Text = kh.Diachi;
                txthoten.Text = kh.Tenkhachhang;
                txtngaysinh.Text = kh.Tuoi;
                if (drdgioitinh.Items.FindByValue(kh.Gioitinh) != null) drdgioitinh.SelectedValue = kh.Gioitinh;
                txtsodienthoai.Text = kh.Dienthoai;
                ltrdiemthuong.Text = kh.Diemthuong;
                // Points decide the tier: "5000" or more shows VIP, while "4999" gives the
                // loyal-member label; null converts to 0, and non-numeric text throws.
                if (Convert.ToInt32(kh.Diemthuong) >= 5000)
                {
                    ltrloaithanhvien.Text = "Thành viên VIP";
                }
                else
                    ltrloaithanhvien.Text = "Thành viên thân thiết";
            }
        }
        protected int i = 0;
        /// <summary>
        /// Each call raises the per-request counter and returns it, so the first call yields "1"
        /// and the second "2".
        /// </summary>
        protected String Geti()
        {
            i++;
            return i.ToString();
        }
        /// <summary>
        /// Flattens customers, then their orders, then each order's detail lines into one list for
        /// DataList1, covering every customer record that Getallkhachhang_byusername returns for
        /// kh.
        /// </summary>
        private void Getchitiethoadon()
        {
            Hoadontopic hdtopic = new Hoadontopic();
            List<Hoadon> l_hd = new List<Hoadon>();
            List<Chitiethoadon> lst_cthdall = new List<Chitiethoadon>();
            List<Chitiethoadon> lst_cthd = new List<Chitiethoadon>();
            Chitiethoadon cthd = new Chitiethoadon();
            Chitiethoadontopic cthdtopic = new Chitiethoadontopic();
            Hoadon hd = new Hoadon();
            // hd is reused as a query object: only Makhachhang changes per customer, and the
            // orders found are appended to l_hd.
            foreach (Khachhang k in new Khachhangtopic().Getallkhachhang_byusername(kh))
            { hd.Makhachhang = k.Makhachhang; l_hd.AddRange(hdtopic.GetHoadon_bymakhachhang(hd)); }
            foreach (Hoadon item in l_hd)
            {
                cthd.Mahoadon = item.Mahoadon;
                lst_cthd= cthdtopic.GetChitiethoadon_bymahoadon(cthd);
                foreach (Chitiethoadon item2 in lst_cthd)
                {
                    lst_cthdall.Add(item2);
                }
            }
            DataList1.DataSource = lst_cthdall;
            DataList1.DataBind();
        }
        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            // Header, footer and separator rows carry no data, so only item rows are filled.
            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                HiddenField hdfmahoadon = (HiddenField)e.Item.FindControl("hdfmahoadon");
                HiddenField hdfsanpham = (HiddenField)e.Item.FindControl("hdfsanpham");
                Literal ltrngaymua = (Literal)e.Item.FindControl("ltrngaymua");
                Literal ltrtensanpham = (Literal)e.Item.FindControl("ltrtensanpham");
                Literal ltrtrangthai = (Literal)e.Item.FindControl("ltrtrangthai");

                Common.Datetimetopic ngaymua = new Common.Datetimetopic();
               Hoadon hd = new Hoadon();
                Hoadontopic hdtopic = new Hoadontopic();
                hd.Mahoadon = hdfmahoadon.Value;
                // Each row makes its own order lookup and product lookup, keyed by the codes held
                // in the row's hidden fields.
                hd=hdtopic.GetHoadon_bymahoadon(hd);
                ltrngaymua.Text = ngaymua.Getsortdatetime(Convert.ToDateTime(hd.Ngaydat));
                Sanpham sp = new Sanpham();
                Sanphamtopic sptopic = new Sanphamtopic();
                sp=sptopic.Getsanpham_bymasanpham(Convert.ToInt32(hdfsanpham.Value));
                ltrtensanpham.Text = sp.Tensanpham;
                ltrtrangthai.Text = hd.strTrangthai;
            }
        }
        protected void imbluu_Click(object sender, ImageClickEventArgs e)
        {
            Khachhangtopic user = new Khachhangtopic();
            try
            {
                // A missing session entry makes ToString throw, which lands in the catch below
                // with the general input-error message, as does any failure in the lookups or the
                // update.
                String username = Session["Username"].ToString();
                kh.Username = username;
                kh = user.Getkhachhang_bytenkhachhang(kh);
                // Uniqueness is checked only when the typed email differs from the stored one;
                // this comparison uses the untrimmed text.
                if (txtemail.Text != kh.Email)
                {
                    Khachhang kh2 = new Khachhang();
                    kh2.Email = txtemail.Text.Trim();
                    kh2 = user.Getkhachhang_byemail(kh2);
                    // A returned code of "0" is taken as no customer owning the email; otherwise
                    // the save stops with a message.
                    if (kh2.Makhachhang != "0" && kh.Makhachhang != null)
                    {
                        lblthongbao.Text = "<span style='color:red'>Email đã tồn tại.</span>";
                        return;
                    }
                }
                // The password changes only when the old-password box is filled: its MD5 must
                // match the stored hash, and the new one needs at least 6 characters, or the save
                // stops before any field is copied.
                if (txtmatkhaucu.Text != "")
                {
                    if (new mahoa().mahoaMD5(txtmatkhaucu.Text) == kh.Password)
                    {
                        if (txtmatkhaumoi.Text.Length >= 6)
                        {
                            kh.Password = new mahoa().mahoaMD5(txtmatkhaumoi.Text);
                        }
                        else
                        {
                            lblthongbao.Text = "<span style='color:red'>Mật khẩu không được dưới 6 ký tự.</span>";
                            return;
                        }
                    }
                    else
                    {
                        lblthongbao.Text = "<span style='color:red'>Bạn nhập sai mật khẩu cũ.</span>";
                        return;
                    }
                }
                // Form values overwrite the freshly loaded record, which keeps its key and any new
                // password hash, before the single update.
                kh.Tenkhachhang = txthoten.Text.Trim();
                kh.Diachi = txtdiachi.Text.Trim();
                kh.Dienthoai = txtsodienthoai.Text;
                kh.Email = txtemail.Text.Trim();
                kh.Tuoi = txtngaysinh.Text;
                kh.Gioitinh = drdgioitinh.SelectedValue;
                user.Updatekhachhang(kh);
            }
            catch { lblthongbao.Text = "<span style='color:red'>Xảy ra lỗi trong quá trình nhập liệu. Vui lòng kiểm tra lại.</span>"; }
        }
    }
}
