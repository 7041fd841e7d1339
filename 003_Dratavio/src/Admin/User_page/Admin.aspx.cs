/*
 * Builds an admin dashboard. On the first request it shows a link to the configured domain, sales
 * totals, invoice, customer and news counts and visit figures, sets two session keys to 0, and
 * seeds the date box. On every request, postbacks included, Getthongke redraws Chart1: drdhienthi
 * picks the view, and txtngaythang gives the reference date, whose first two slash-separated parts
 * are swapped before the query. Datetimevalue runs before the first Getthongke call, so the date
 * box is not empty then. The checkbox, date box and dropdown handlers each call Getthongke again.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using BussinessLogicLayer;
using DataAccessLayer;
using System.Web.UI.DataVisualization.Charting;
using Common;

namespace Dratavio.Admin.User_page
{
    public partial class Admin : System.Web.UI.Page
    {
        #region [ Khai bao bien ]
        /// <summary>
        /// Yields "/" followed by the language setting, or "" when the setting is an empty string;
        /// a missing key gives null, which is not "", so the result is then "/" alone.
        /// </summary>
        protected string language = ConfigurationSettings.AppSettings["language"] != "" ? "/" + ConfigurationSettings.AppSettings["language"] : "";
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // The summary figures are not reloaded on postbacks; only the chart below is redrawn
            // on every request.
            if (!IsPostBack)
            {
                Getdomainname();
                // Both session keys are reset to 0 each time the dashboard is first opened.
                Session.Contents["Menucap1"] = 0;
                Session.Contents["Menucap2"] = 0;
                // Doanh so
                Getdoanhso();
                // Doanh so nam
                Getdoanhsonam();
                // Tong so hoa don
                Gettongsohoadon();
                // Tong so khach hang
                Gettongsokhachhang();
                // So hoa don chua thanh toan
                Getsohoadonchuathanhtoan();
                // Tong so tin
                Gettongsotin();
                // Tong so tin ngay
                Gettongsotinngay();
                // tong so tin thang
                Gettongsotinthang();
                // Tong so tin nam
                Gettongsotinnam();
                // Gia tri ban dau
                Datetimevalue();
                // Luong truy cap
                Getluongtruycap();
            }
            // Thong ke            
            Getthongke();
        }

        /// <summary>
        /// Lay ten mien
        /// </summary>
        private void Getdomainname()
        {
            DataAccessLayer.Thamso thamso = new DataAccessLayer.Thamso();
            BussinessLogicLayer.Thamsotopic thamsotopic = new BussinessLogicLayer.Thamsotopic();
            thamso = thamsotopic.Getthamso_bytenthamso("Domain name");
            ltrdomainname.Text = "<a href='" + thamso.Noidung + "' class='domain'>" + thamso.Noidung.Replace("http://", "") + "</a>";
        }

        /// <summary>
        /// Lấy doanh số trong ngày
        /// </summary>
        private void Getdoanhso()
        {
            Common.Price price = new Common.Price();
            Hoadontopic Hoadontopic = new Hoadontopic();
            // Getpricevn formats the day's sales figure; the methods below pass plain counts
            // through the same formatter, so counts appear in that number style too.
            ltrdsbh.Text = price.Getpricevn(Hoadontopic.Getdoanhso().ToString());
        }

        /// <summary>
        /// Lấy doanh số trong năm
        /// </summary>
        private void Getdoanhsonam()
        {
            Common.Price price = new Common.Price();
            Hoadontopic Hoadontopic = new Hoadontopic();
            ltrdsbhn.Text = price.Getpricevn(Hoadontopic.Getdoanhsonam().ToString());
        }

        /// <summary>
        /// Lấy tổng số hóa đơn
        /// </summary>
        private void Gettongsohoadon()
        {
            Common.Price price = new Common.Price();
            Hoadontopic Hoadontopic = new Hoadontopic();
            ltrsohoadon.Text = price.Getpricevn(Hoadontopic.Gettongsohoadon().ToString());
        }

        /// <summary>
        /// Lấy tổng số khách hàng
        /// </summary>
        private void Gettongsokhachhang()
        {
            Common.Price price = new Common.Price();
            Hoadontopic Hoadontopic = new Hoadontopic();
            ltrsokhachhang.Text = price.Getpricevn(Hoadontopic.Gettongsokhachhang().ToString());
        }

        /// <summary>
        /// Lấy tổng số hóa đơn chưa thanh toán
        /// </summary>
        private void Getsohoadonchuathanhtoan()
        {
            Common.Price price = new Common.Price();
            Hoadontopic Hoadontopic = new Hoadontopic();
            ltrdonhangchuathanhtoan.Text = price.Getpricevn(Hoadontopic.Getsohoadonchuathanhtoan().ToString());
        }

        /// <summary>
        /// Lấy tổng số tin
        /// </summary>
        private void Gettongsotin()
        {
            Common.Price price = new Common.Price();
            Tintuctopic Tintuctopic = new Tintuctopic();
            ltrtongsotin.Text = price.Getpricevn(Tintuctopic.Gettongsotin().ToString());
        }

        /// <summary>
        /// Lấy tổng số tin ngày
        /// </summary>
        private void Gettongsotinngay()
        {
            Common.Price price = new Common.Price();
            Tintuctopic Tintuctopic = new Tintuctopic();
            ltrngay.Text = price.Getpricevn(Tintuctopic.Gettongsotinngay().ToString());
        }

        /// <summary>
        /// Lấy tổng số tin tháng
        /// </summary>
        private void Gettongsotinthang()
        {
            Common.Price price = new Common.Price();
            Tintuctopic Tintuctopic = new Tintuctopic();
            ltrthang.Text = price.Getpricevn(Tintuctopic.Gettongsotinthang().ToString());
        }

        /// <summary>
        /// Lấy tổng số tin năm
        /// </summary>
        private void Gettongsotinnam()
        {
            Common.Price price = new Common.Price();
            Tintuctopic Tintuctopic = new Tintuctopic();
            ltrnam.Text = price.Getpricevn(Tintuctopic.Gettongsotinnam().ToString());
        }

        /// <summary>
        /// Lấy thông kê
        /// </summary>
        private void Getthongke()
        {
            // Values "1", "2" and "3" select days of a month, months of a year, or a five-year
            // span; any other value binds nothing here, and only the 3D flag below still applies.
            if (drdhienthi.SelectedValue == "1")// Hiển thị theo tháng
            {
                try
                {
                    Common.Datetimetopic Datetimetopic = new Common.Datetimetopic();
                    List<DataAccessLayer.Thongke> Thongke2 = new List<global::DataAccessLayer.Thongke>();
                    Thongketopic Thongketopic = new Thongketopic();
                    // The date box text is split on '/' and its first two parts are swapped, so
                    // parts a/b/c are sent as b/a/c; text without three parts throws and goes to
                    // the catch.
                    DataAccessLayer.Thongke thongke = new DataAccessLayer.Thongke();
                    // Lấy ngày
                    string[] ngay = txtngaythang.Text.Trim().Split('/');
                    // Truyền giá trị
                    thongke.Ngay = ngay[1] + "/" + ngay[0] + "/" + ngay[2];
                    // Lấy thống kê trong tháng
                    Thongke2 = Thongketopic.Getthongke_bythang(thongke);
                    // Thirty-one slots are always built, one for each possible day, whatever the
                    // length of the month.
                    string[] day = new string[31];
                    int[] soluong = new int[31];

                    // j walks Thongke2 in step with the days, so the rows must arrive in ascending
                    // day order, and each Ngay is parsed with Convert.ToDateTime under the current
                    // culture. A row is used only when its day equals slot i+1, and j then
                    // advances unless it is already on the last row. For rows on days 3 and 5,
                    // slots 1, 2 and 4 get 0 and slots 3 and 5 take the row counts; slots 6 to 31
                    // keep comparing against day 5 and get 0.
                    for (int i = 0, j = 0; i < 31; i++)
                    {
                        if (Convert.ToDateTime(Thongke2[j].Ngay).Day.ToString() == (i + 1).ToString())
                        {
                            day[i] = Datetimetopic.Getsortdatetime(Convert.ToDateTime(Thongke2[j].Ngay));
                            soluong[i] = Convert.ToInt32(Thongke2[j].Soluong);
                            if (j < (Thongke2.Count - 1)) j++;
                        }
                        else
                        {
                            // Days without a row are labelled with the bare day number instead of
                            // the Getsortdatetime text.
                            day[i] = (i + 1).ToString();
                            soluong[i] = 0;
                        }
                    }
                    // The y values go in as a one-element array holding soluong, matching the
                    // array of y-value sets that DataBindXY takes.
                    Chart1.Series[0].Points.DataBindXY(day, new[] { soluong });
                    Chart1.Series[0].ChartType = SeriesChartType.Column;
                }
                catch
                {
                    // Reached when the date cannot be split or parsed, or when Thongke2 is empty
                    // so that Thongke2[0] throws; the chart then shows 31 columns of 0.
                    string[] day = new string[31];
                    int[] soluong = new int[31];

                    for (int i = 0; i < 31; i++)
                    {
                        day[i] = (i + 1).ToString();
                        soluong[i] = 0;
                    }
                    Chart1.Series[0].Points.DataBindXY(day, new[] { soluong });
                    Chart1.Series[0].ChartType = SeriesChartType.Column;
                }
            }
            else if (drdhienthi.SelectedValue == "2")// Hiển thị theo năm
            {
                    // Runs the same paired walk over twelve months, matching Mathongke against the
                    // month number; on any exception the empty catch leaves this request's chart
                    // unbound.
                    try
                {
                    List<DataAccessLayer.Thongke> Thongke2 = new List<global::DataAccessLayer.Thongke>();
                    Thongketopic Thongketopic = new Thongketopic();
                    DataAccessLayer.Thongke thongke = new DataAccessLayer.Thongke();
                    // Lấy ngày
                    string[] ngay = txtngaythang.Text.Trim().Split('/');
                    // Truyền giá trị
                    thongke.Ngay = ngay[1] + "/" + ngay[0] + "/" + ngay[2];
                    // Lấy thống kê trong năm
                    Thongke2 = Thongketopic.Getthongke_bynam(thongke);
                    string[] thang = new string[12];
                    int[] soluong = new int[12];
                    for (int i = 0, j = 0; i < 12; i++)
                    {
                        if (Thongke2[j].Mathongke == (i + 1).ToString())
                        {
                            thang[i] = (i + 1).ToString();
                            soluong[i] = Convert.ToInt32(Thongke2[j].Soluong);
                            if (j < (Thongke2.Count - 1)) j++;
                        }
                        else
                        {
                            thang[i] = (i + 1).ToString();
                            soluong[i] = 0;
                        }
                    }
                    Chart1.Series[0].Points.DataBindXY(thang, new[] { soluong });
                    Chart1.Series[0].ChartType = SeriesChartType.Column;
                }
                catch { }
            }
            else if (drdhienthi.SelectedValue == "3")// Hiển thị theo nhiều năm
            {
                try
                {
                    List<DataAccessLayer.Thongke> Thongke2 = new List<global::DataAccessLayer.Thongke>();
                    Thongketopic Thongketopic = new Thongketopic();
                    DataAccessLayer.Thongke thongke = new DataAccessLayer.Thongke();
                    // Lấy ngày
                    string[] ngay = txtngaythang.Text.Trim().Split('/');
                    // Truyền giá trị
                    thongke.Ngay = ngay[1] + "/" + ngay[0] + "/" + ngay[2];
                    // Lấy các năm trong thống kê
                    Thongke2 = Thongketopic.Getthongke_bynamnam(thongke);
                    string[] nam = new string[5];
                    int[] soluong = new int[5];
                    // The five slots run from two years before to two years after the year part of
                    // the date box. A year part of 2020 gives 2018 to 2022, and the rows are
                    // matched by Mathongke in that ascending order.
                    for (int i = 0, j = 0; i < 5; i++)
                    {
                        if (Thongke2[j].Mathongke == (Convert.ToInt16(ngay[2]) - 2 + i).ToString())
                        {
                            nam[i] = (Convert.ToInt16(ngay[2]) - 2 + i).ToString();
                            soluong[i] = Convert.ToInt32(Thongke2[j].Soluong);
                            if (j < (Thongke2.Count - 1)) j++;
                        }
                        else
                        {
                            nam[i] = (Convert.ToInt16(ngay[2]) - 2 + i).ToString();
                            soluong[i] = 0;
                        }
                    }
                    Chart1.Series[0].Points.DataBindXY(nam, new[] { soluong });
                    Chart1.Series[0].ChartType = SeriesChartType.Column;
                }
                catch { }
            }
            // Applied after whichever view was bound; Enable3D is set, to true, only when the box
            // is checked.
            if (ckbhieuung.Checked)
            {
                Chart1.ChartAreas["ChartArea1"].Area3DStyle.Enable3D = true;
            }
        }

        /// <summary>
        /// Lấy giá trị ban đầu
        /// </summary>
        private void Datetimevalue()
        {
            Common.Datetimetopic datetime = new Common.Datetimetopic();
            // Seeds the date box with the current date only when it is empty, so the first
            // Getthongke call has a date to split.
            if (txtngaythang.Text == "")
            {
                txtngaythang.Text = datetime.Getsortdatetime(System.DateTime.Now);
            }
        }

        /// <summary>
        /// Runs after Page_Load, which has already called Getthongke on this postback, so the chart
        /// is bound a second time from the same control values.
        /// </summary>
        protected void ckbhieuung_CheckedChanged(object sender, EventArgs e)
        {
            Getthongke();
        }

        /// <summary>
        /// Lấy lượng truy cập
        /// </summary>
        private void Getluongtruycap()
        {
            int tongso = 0;
            Thongketopic Thongketopic = new Thongketopic();
            DataAccessLayer.Thongke thongke = new DataAccessLayer.Thongke();
            // An empty Thongke is passed, so the total is whatever Gettongsoluongtruycap returns
            // with no fields set.
            tongso = Thongketopic.Gettongsoluongtruycap(thongke);
            ltrluongtruycap.Text = tongso.ToString();
            // Application["DangTruyCap"] must already hold a value, because ToString is called on
            // it without a null check.
            ltrdangtruycap.Text= Application["DangTruyCap"].ToString();
        }

        /// <summary>
        /// Follows the same pattern as the checkbox handler: Getthongke runs again after
        /// Page_Load's own call.
        /// </summary>
        protected void txtngaythang_TextChanged(object sender, EventArgs e)
        {
            Getthongke();
        }

        /// <summary>
        /// Switching the view also rebinds the chart after Page_Load's own Getthongke call, this
        /// time reading the newly selected value.
        /// </summary>
        protected void drdhienthi_SelectedIndexChanged(object sender, EventArgs e)
        {
            Getthongke();
        }
    }
}
