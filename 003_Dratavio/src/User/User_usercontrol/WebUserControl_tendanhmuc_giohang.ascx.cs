/*
 * Shows the cart header: the category name, the number of rows in the session cart table, a grid
 * of those rows and the formatted total. The row count is refreshed on every request. The name,
 * grid and total are filled only on first load, and each of them reads the session table on its
 * own.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BussinessLogicLayer;
using DataAccessLayer;
using System.Data;
using System.Globalization;
using Common;

using System.Resources;
namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_tendanhmuc_giohang : System.Web.UI.UserControl
    {
        #region declare
        public Render_dm_ldm_dmvt_kht_vt rd
        {
            get;
            set;
        }
        public string tshtht
        {
            get;
            set;
        }
        public string language
        {
            get;
            set;
        }
        public CultureInfo ci
        {
            get;
            set;
        }
        public ResourceManager rm
        {
            get;
            set;
        }
        #endregion

        #region page_load
        protected void Page_Load(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            // When no table is stored under "giohang", the empty table makes the count 0.
            if (Session["giohang"] != null)
                dt = (DataTable)Session["giohang"];
            ltrsoluonghang.Text = dt.Rows.Count.ToString();
            if (!IsPostBack)
            {
                Getdanhmuc();
                DuLieu();
                Gettongtien();
            }
        }
        #endregion
        #region danh muc
        private void Getdanhmuc()
        {
            ltrdanhmuc.Text = rd.Dm_tendanhmuc;
        }
        #endregion

        #region link
        public string Getlink()
        {
            Quanlyduonglink ql = new Quanlyduonglink();
            return ql.Getduonglink("Giỏ hàng <*>", "0", "Giohang", tshtht, language);
        }
        #endregion
        #region gio hang
        /// <summary>
        /// Binds the "Giohang" session table directly. When nothing is stored, the grid gets no
        /// data and shows no rows.
        /// </summary>
        protected void DuLieu()
        {
            DataTable d = new DataTable();
            d = (DataTable)Session["Giohang"];
            grvgiohang.DataSource = d;
            grvgiohang.DataBind();
        }
        #endregion
        #region url
        /// <summary>
        /// The symbol goes through ConvertToUnSign before the link is built, and the rest matches
        /// the product slider's detail links.
        /// </summary>
        public string Geturl(string masanpham, string kyhieu)
        {
            Stringtopic stopic = new Stringtopic();
            Quanlyduonglink ql = new Quanlyduonglink();
            return ql.Getduonglinktrangcon("Sản phẩm chi tiết <*>", rd.Dm_madanhmuc.ToString(), masanpham, stopic.ConvertToUnSign(kyhieu), tshtht, language);
        }
        #endregion
        #region tong tien
        /// <summary>
        /// The total stays 0 when there is no cart. Otherwise Getsumvalue computes it from the
        /// table, and the double is turned into text with the current culture before Getpricevn
        /// formats it.
        /// </summary>
        private void Gettongtien()
        {
            Giohang gh = new Giohang();
            double giatien = 0;
            DataTable dt = new DataTable();
            if (Session["Giohang"] != null)
            {
                dt = (DataTable)Session["Giohang"];
                giatien = gh.Getsumvalue(dt);
            }
            lbltongtien.Text = Getgia(giatien.ToString());
        }
        private string Getgia(string gia)
        {
            Common.Price p = new Common.Price();
            return p.Getpricevn(gia);
        }
        #endregion
        /// <summary>
        /// Queries the "Kiểu tiền" parameter on every call. Code "2" maps to "$", "1" to "VND", and
        /// any other value to empty text.
        /// </summary>
        public string Getkieutien()
        {
            Thamso ts = new Thamso();
            Thamsotopic tstopic = new Thamsotopic();
            ts = tstopic.Getthamso_bytenthamso("Kiểu tiền");
            if (ts.Noidung == "2")
                return "$";
            else if (ts.Noidung == "1")
                return "VND";
            else return "";
        }
    }
}
