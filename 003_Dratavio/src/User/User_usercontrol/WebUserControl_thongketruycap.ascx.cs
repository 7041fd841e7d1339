/*
 * Fills a visitor statistics box with the category title, the total visit count as an eight-cell
 * digit table and as plain text, and the current visitor figure from application state. It also
 * shows counts for today, yesterday, this month and last month, plus the caller's IP and browser.
 * Everything loads once, on the first request.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using DataAccessLayer;
using BussinessLogicLayer;
namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_thongketruycap : System.Web.UI.UserControl
    {
        private Render_dm_ldm_dmvt_kht_vt _rd;
        public Render_dm_ldm_dmvt_kht_vt rd
        {
            get { return _rd; }
            set { _rd = value; }
        }
        private string _language;
        public string language
        {
            get { return _language; }
            set { _language = value; }
        }
        private System.Globalization.CultureInfo _ci;
        public System.Globalization.CultureInfo ci
        {
            get { return _ci; }
            set { _ci = value; }
        }
        private System.Resources.ResourceManager _rm;
        public System.Resources.ResourceManager rm
        {
            get { return _rm; }
            set { _rm = value; }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Getdanhmuc();
                Getluongtruycap();
            }
        }
        private void Getdanhmuc()
        {
            Danhmuc dm = new Danhmuc();
            Danhmuctopic dmtopic = new Danhmuctopic();
            dm = dmtopic.Getdanhmuc_bymadanhmuc(rd.Dm_madanhmuc);
            ltrdanhmuc.Text = dm.Tendanhmuc;
        }
        private void Getluongtruycap()
        {
            int luong = 0;
            Thongketopic tktopic = new Thongketopic();
            Thongke tk = new Thongke();
            luong = tktopic.Gettongsoluongtruycap(tk);
            ltrluongtruycap.Text = FormatHTMLCounter(luong.ToString());
            ltrall.Text = luong.ToString();
            ltrdangtruycap.Text = Application["DangTruyCap"].ToString();
            // tk is replaced by each Getthongke_byngay result, so Ngay is set again before every
            // query; dates are passed as DateTime.ToString() text in the server's current culture.
            tk.Ngay = System.DateTime.Now.ToString();
            tk = tktopic.Getthongke_byngay(tk);
            ltrhomnay.Text = tk.Soluong;
            tk.Ngay = System.DateTime.Now.AddDays(-1).ToString();//ngay hom qua
            tk = tktopic.Getthongke_byngay(tk);
            ltrhomqua.Text = tk.Soluong;
            tk.Ngay = System.DateTime.Now.ToString();
            // Month totals are requested with today's date and with the same date one month back.
            ltrthangnay.Text = tktopic.Getthongke_intmonth(tk).ToString();
            tk.Ngay = System.DateTime.Now.AddMonths(-1).ToString();
            ltrthangtruoc.Text = tktopic.Getthongke_intmonth(tk).ToString();
            // Taken from the current request, not from stored statistics.
            ltrip.Text = Request.UserHostAddress;
            ltrbrowser.Text = Request.Browser.Browser + " " + Request.Browser.Version;
        }
        /// <summary>
        /// Returns a one-row table with one cell per digit, padded on the left with "0" cells up to
        /// eight: "1234" gives 0,0,0,0,1,2,3,4. With more than eight digits the padding loop runs
        /// zero times and every digit is shown.
        /// </summary>
        private string FormatHTMLCounter(string visitCount)
        {
            int intVisits = visitCount.Length;
            StringBuilder outputHTML = new StringBuilder();
            outputHTML.Append("<table class='tk_tb' align=\"center\" style=\"width: 120px; background-color: Black; color: White; text-align: center; font-weight: bold;\"><tr>");
            for (int j = 0; j < 8 - intVisits; j++)
            {
                outputHTML.Append("<td style=\"border:1px solid white\">");
                outputHTML.Append("0");
                outputHTML.Append("</td>");
            }
            char[] visitDigits = visitCount.ToCharArray();
            for (int j = 0; j < intVisits; j++)
            {
                outputHTML.Append("<td style=\"border:1px solid white\">");
                outputHTML.Append(visitDigits[j]);
                outputHTML.Append("</td>");
            }
            outputHTML.Append("</tr></table>");
            return outputHTML.ToString();
        }
    }
}
