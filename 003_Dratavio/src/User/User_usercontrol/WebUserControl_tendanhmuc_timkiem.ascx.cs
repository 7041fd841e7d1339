/*
 * Search box with an optional category list. It shows the category name and a localized watermark
 * on every request, and fills the list only on first load. The search button redirects to a search
 * link built from the keyword, the selected category and the display mode. rm and ci must be set
 * by the host before Page_Load, because the watermark and the list placeholder both read them.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Globalization;
using System.Resources;
using DataAccessLayer;
using BussinessLogicLayer;

namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_tendanhmuc_timkiem : System.Web.UI.UserControl
    {
        #region declare
        public Render_dm_ldm_dmvt_kht_vt rd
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
        /// <summary>
        /// The heading and watermark are set on every request. The list keeps its items across
        /// postbacks, so it is filled once.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            Getdanhmuc();
            if (!IsPostBack)
            {
                Getdrddanhmuc();
            }
            Loadstring();
        }
        private void Loadstring()
        {
            txttimkiem_TextBoxWatermarkExtender.WatermarkText = rm.GetString("Tukhoatimkiem", ci);
        }
        #endregion
        #region danh muc
        private void Getdanhmuc()
        {
            ltrdanhmuc.Text = rd.Dm_tendanhmuc;
        }
        #endregion
        #region dropdownlist
        private void Getdrddanhmuc()
        {
            Timkiemtopic tktopic = new Timkiemtopic();
            string temp = tktopic.Readtimkiemdataset();
            // Replace only changes the string when the marker is present, so each test checks
            // whether ",3," or ",4," appears. ",4," takes precedence and binds category type 1,
            // while ",3," alone binds type 2. For example, ",3,4," binds type 1.
            if ((temp.Replace(",3,", "") != temp) || (temp.Replace(",4,", "") != temp))
            {

                drdtimkiem.Visible = true;
                if (temp.Replace(",4,", "") != temp)
                {
                    Danhmuctopic danhmuctopic = new Danhmuctopic();
                    danhmuctopic.Binddrddanhmuc_loaidanhmuc(drdtimkiem, 1);
                }
                else
                {
                    Danhmuctopic danhmuctopic = new Danhmuctopic();
                    danhmuctopic.Binddrddanhmuc_loaidanhmuc(drdtimkiem, 2);
                }

            }
            else
            {
                drdtimkiem.Visible = false;
            }
            // The placeholder with value "0" is added after the bound items and selected, even
            // when the list is hidden. Geturl therefore sends "0" as the category unless the user
            // picks one.
            drdtimkiem.Items.Add(new ListItem("---- " + rm.GetString("Chondanhmuc", ci) + " ----", "0"));
            drdtimkiem.SelectedValue = "0";
        }
        #endregion
        #region tim kiem
        /// <summary>
        /// An empty keyword becomes "_null_", so the link always carries a keyword.
        /// </summary>
        protected void btttimkiem_Click(object sender, EventArgs e)
        {
            string temp = txttimkiem.Text.Trim();
            if (temp == "")
                temp = "_null_";
            Response.Redirect(Geturl(temp, "Timkiem"));

        }
        /// <summary>
        /// Reads the display-mode parameter on each call and uses the list's selected value as the
        /// category argument of the search link.
        /// </summary>
        public string Geturl(string masanpham, string kyhieu)
        {
            Thamso ts = new Thamso();
            Thamsotopic tstopic = new Thamsotopic();
            ts = new Thamso();
            ts = tstopic.Getthamso_bytenthamso("Hình thức hiển thị");
            Quanlyduonglink ql = new Quanlyduonglink();
            return ql.Getduonglinktrangcon("Tìm kiếm <*>", drdtimkiem.SelectedValue, masanpham, kyhieu, ts.Noidung, language);
        }
        #endregion
    }
}
