/*
 * Shows one invoice, chosen by the "Mahoadon" query value (default "0"), as read-only literals and
 * two lists. On the first load only, it fills in the payment and shipping method names, the
 * shipping fee and the stored total, the invoice's line items with their summed Thanhtien, and the
 * currency name, which comes from a parameter. It also fills in the buyer's and recipient's
 * contact details. When the buyer has a username, DataList2 gets every line item from all invoices
 * of all customers sharing that username, and DataList2_ItemDataBound adds the order date, product
 * name and status for each row. Gettensanpham, Getgiasanpham and Geti are protected and not called
 * here, so they are reachable from the page markup.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataAccessLayer;
using BussinessLogicLayer;

namespace Dratavio.Admin.User_page
{
    public partial class Chitiethoadon : System.Web.UI.Page
    {
        

        /// <summary>
        /// Running counter for Geti; a new page instance is created for each request, so numbering
        /// restarts at 0 every time.
        /// </summary>
        protected int i = 0;

        #region Page Events
        /// <summary>
        /// Page Load
        /// </summary>
        /// <param name="sender">As Object</param>
        /// <param name="e">As System.EventArgs</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // No postback handling exists, so every value is filled once on the first GET.
            if (!IsPostBack)
            {
                Getthongbao();
                Gethoadon();
                Getchitiethoadon();
                Getkieutien();
                Getkhachhang();
            }
        }
        #endregion
        #region Functions

        private void Getthongbao()
        {            
            divloi.Visible = false;
            divthanhcong.Visible = false;
        }
        /// <summary>
        /// Loads the invoice, then uses its Mahinhthucthanhtoan and Mavanchuyen to look up the
        /// display names.
        /// </summary>
        private void Gethoadon()
        {
            string strmahoadon = "0";
            if (Request.QueryString["Mahoadon"] != null)
                strmahoadon = Request.QueryString["Mahoadon"];
            Hoadon hoadon = new Hoadon();
            Hoadontopic hoadontopic= new Hoadontopic();
            hoadon.Mahoadon = strmahoadon;
            hoadon = hoadontopic.GetHoadon_bymahoadon(hoadon);


            Hinhthucthanhtoan hinhthuctt = new Hinhthucthanhtoan();
            Hinhthucthanhtoantopic hinhthucttopic = new Hinhthucthanhtoantopic();
            hinhthuctt.Mahinhthucthanhtoan = hoadon.Mahinhthucthanhtoan;
            hinhthuctt = hinhthucttopic.Gethinhthucthanhtoan_bymahinhthucthanhtoan(hinhthuctt);
            ltrhinhthucthanhtoan.Text = hinhthuctt.Tenhinhthucthanhtoan;
            Vanchuyen vanchuyen = new Vanchuyen();
            Vanchuyentopic vanchuyentopic = new Vanchuyentopic();
            vanchuyen.Mavanchuyen = hoadon.Mavanchuyen;
            vanchuyen = vanchuyentopic.Getvanchuyen_bymavanchuyen(vanchuyen);
            ltrhinhthucvanchuyen.Text = vanchuyen.Tenvanchuyen;
            // Any exception while formatting the shipping fee is swallowed, which leaves
            // ltrphivanchuyen without a value while the rest of the page still fills in.
            try
            {
                ltrphivanchuyen.Text = Getprice(vanchuyen.Sotien);
            }
            catch
            {
                
            }
            // The displayed payable total is the stored Tongtrigia, not the line sum that
            // Getchitiethoadon computes.
            ltrtongtienthanhtoan.Text = Getprice(hoadon.Tongtrigia);
        }
        private void Getchitiethoadon()
        {
            string strmahoadon = "0";
            if (Request.QueryString["Mahoadon"] != null)
                strmahoadon = Request.QueryString["Mahoadon"];
            System.Collections.Generic.List<DataAccessLayer.Chitiethoadon> listthanhvienchitiethoadon = new System.Collections.Generic.List<DataAccessLayer.Chitiethoadon>(); 
            Chitiethoadontopic chitiethoadontopic = new Chitiethoadontopic();
            DataAccessLayer.Chitiethoadon chitiethoadon = new DataAccessLayer.Chitiethoadon();
            chitiethoadon.Mahoadon = strmahoadon;
            listthanhvienchitiethoadon = chitiethoadontopic.GetChitiethoadon_bymahoadon(chitiethoadon);
            DataList1.DataSource = listthanhvienchitiethoadon;
            DataList1.DataBind();
            // Line totals are summed as doubles: Thanhtien values "100000" and "50000" give
            // 150000, which is passed to Getprice as "150000". A Thanhtien that is not numeric
            // throws FormatException.
            double tongtien = 0;
            foreach (DataAccessLayer.Chitiethoadon entity in listthanhvienchitiethoadon)
            {
                tongtien += Convert.ToDouble(entity.Thanhtien);
            }
            ltrtongtien.Text = Getprice(tongtien.ToString());
        }
        private void Getkieutien()
        {
            Thamso thamso = new Thamso();
            Thamsotopic thamsotopic = new Thamsotopic();
            // The currency id is read from a parameter by name, and the same currency name is
            // written to all four currency literals.
            thamso = thamsotopic.Getthamso_bytenthamso("Kiểu tiền");            
            Kieutien kieutien = new Kieutien();
            Kieutientopic kieutientopic = new Kieutientopic();
            kieutien.Makieutien = thamso.Noidung;
            kieutien = kieutientopic.Getkieutien_bymakieutien(kieutien);
            ltrkieutien.Text = kieutien.Tenkieutien;
            ltrkieutien2.Text = kieutien.Tenkieutien;
            ltrkieutien3.Text = kieutien.Tenkieutien;
            ltrkieutien4.Text = kieutien.Tenkieutien;
        }
        /// <summary>
        /// Each call runs its own product query; masanpham must parse as Int32, otherwise
        /// FormatException is thrown.
        /// </summary>
        protected string Gettensanpham(string masanpham)
        {
            Sanpham sanpham = new Sanpham();
            Sanphamtopic sanphamtopic = new Sanphamtopic();
            sanpham = sanphamtopic.Getsanpham_bymasanpham(Convert.ToInt32(masanpham));
            return sanpham.Tensanpham;
        }
        protected string Getgiasanpham(string masanpham)
        {
            Sanpham sanpham = new Sanpham();
            Sanphamtopic sanphamtopic = new Sanphamtopic();
            sanpham = sanphamtopic.Getsanpham_bymasanpham(Convert.ToInt32(masanpham));
            return sanpham.Gia;
        }
        /// <summary>
        /// All money text on this page passes through Common.Price.Getpricevn.
        /// </summary>
        private string Getprice(string strgia)
        {
            Common.Price price = new Common.Price();
            return price.Getpricevn(strgia);
        }
        /// <summary>
        /// Loads the invoice again, separately from Gethoadon, to get Makhachhang and Manguoinhan.
        /// </summary>
        private void Getkhachhang()
        {
            string strmahoadon = "0";
            if (Request.QueryString["Mahoadon"] != null)
                strmahoadon = Request.QueryString["Mahoadon"];            
            Hoadon hoadon = new Hoadon();
            Hoadontopic hoadontopic = new Hoadontopic();
            hoadon.Mahoadon = strmahoadon;
            hoadon = hoadontopic.GetHoadon_bymahoadon(hoadon);
            Khachhang khachhang = new Khachhang();
            Khachhangtopic khachhangtopic = new Khachhangtopic();
            khachhang = khachhangtopic.Getkhachhang_bymakhachhang(Convert.ToInt32(hoadon.Makhachhang));

            // Purchase history is built only for a customer whose Username is not "". Otherwise
            // DataList2 stays unbound and the member literals stay empty.
            if (khachhang.Username != "")
            {
                System.Collections.Generic.List<Hoadon> danhsachhoadon = new System.Collections.Generic.List<Hoadon>();
                System.Collections.Generic.List<DataAccessLayer.Chitiethoadon> danhsachchitiethoadon = new System.Collections.Generic.List<DataAccessLayer.Chitiethoadon>();
                System.Collections.Generic.List<DataAccessLayer.Chitiethoadon> danhsachchitiethoadon1 = new System.Collections.Generic.List<DataAccessLayer.Chitiethoadon>();                
                DataAccessLayer.Chitiethoadon chitiethoadon = new DataAccessLayer.Chitiethoadon();
                Chitiethoadontopic chitiethoadontopic = new Chitiethoadontopic();
                Hoadon entityhoadon = new Hoadon();
                System.Collections.Generic.List<Khachhang> danhsachkhachhang = new System.Collections.Generic.List<Khachhang>();                
                // Flattens customers, then their invoices, then each invoice's lines into one
                // list. One Chitiethoadon and one Hoadon instance are reused only as query keys.
                danhsachkhachhang = khachhangtopic.Getallkhachhang_byusername(khachhang);
                foreach (Khachhang kh in danhsachkhachhang)
                {
                    entityhoadon.Makhachhang = kh.Makhachhang;
                    danhsachhoadon = hoadontopic.GetHoadon_bymakhachhang(entityhoadon);
                    foreach (Hoadon hd in danhsachhoadon)
                    {
                        chitiethoadon.Mahoadon = hd.Mahoadon;
                        danhsachchitiethoadon1 = chitiethoadontopic.GetChitiethoadon_bymahoadon(chitiethoadon);
                        foreach (DataAccessLayer.Chitiethoadon ct in danhsachchitiethoadon1)
                        {
                            danhsachchitiethoadon.Add(ct);
                        }
                    }
                }
                DataList2.DataSource = danhsachchitiethoadon;
                DataList2.DataBind();
                // The customer is fetched again by name, and this record supplies the member name,
                // the points and the contact literals below.
                khachhang = khachhangtopic.Getkhachhang_bytenkhachhang(khachhang);
                ltrtenthanhvien.Text = khachhang.Username;
                ltrdiemtichluy.Text = khachhang.Diemthuong;
            }
            // When the history branch ran, these values come from the record fetched by name, not
            // from the Makhachhang lookup.
            ltrdiachi.Text = khachhang.Diachi;
            ltrdienthoai.Text = khachhang.Dienthoai;
            ltremail.Text = khachhang.Email;
            ltrtenkhachhang.Text = khachhang.Tenkhachhang;
            // The recipient is looked up in the same customer table using the invoice's
            // Manguoinhan.
            khachhang = new Khachhang();
            khachhang = khachhangtopic.Getkhachhang_bymakhachhang(Convert.ToInt32(hoadon.Manguoinhan));            
            ltrdc.Text = khachhang.Diachi;
            ltrdt.Text = khachhang.Dienthoai;
            ltrem.Text = khachhang.Email;
            ltrtenkh.Text = khachhang.Tenkhachhang;
        }

        /// <summary>
        /// Each call increments and returns the counter, so three calls during binding yield "1",
        /// "2", "3".
        /// </summary>
        protected string Geti()
        {            
            i = i + 1;
            return i.ToString();            
        }
        #endregion               

        protected void DataList2_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            // Header, footer and separator items carry no data controls, so only data rows are
            // filled.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                HiddenField hdfmahoadon = (HiddenField)e.Item.FindControl("hdfmahoadon");
                HiddenField hdfsanpham = (HiddenField)e.Item.FindControl("hdfsanpham");                
                Literal ltrngaymua = (Literal)e.Item.FindControl("ltrngaymua");
                Literal ltrtensanpham = (Literal)e.Item.FindControl("ltrtensanpham");
                Literal ltrtrangthai = (Literal)e.Item.FindControl("ltrtrangthai");
                Common.Datetimetopic datetimetopic = new Common.Datetimetopic();
                Hoadon hd = new Hoadon();
                Hoadontopic hdtopic = new Hoadontopic();
                hd.Mahoadon = hdfmahoadon.Value;
                // Each row costs two queries, one for the invoice named in its hidden field and
                // one for its product; hdfsanpham must parse as Int32.
                hd = hdtopic.GetHoadon_bymahoadon(hd);
                ltrngaymua.Text = datetimetopic.Getsortdatetime(Convert.ToDateTime(hd.Ngaydat));
                Sanpham sp = new Sanpham();
                Sanphamtopic sptopic = new Sanphamtopic();
                sp = sptopic.Getsanpham_bymasanpham(Convert.ToInt32(hdfsanpham.Value));
                ltrtensanpham.Text = sp.Tensanpham;
                ltrtrangthai.Text = hd.strTrangthai;
            }
        }
    }
}
