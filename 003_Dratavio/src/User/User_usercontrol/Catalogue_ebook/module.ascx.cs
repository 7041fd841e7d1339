/*
 * Sets the text of one literal, and for one listing type also the page title and keywords, from
 * the Render_dm_ldm_dmvt_kht_vt object the host assigns to rd. The host must set rd before
 * Page_Load runs, because Getdanhmuc reads it without a null check.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DataAccessLayer;
using BussinessLogicLayer;
using System.Globalization;
using System.Resources;

namespace Dratavio.User.User_usercontrol.Catalogue_ebook
{
    public partial class module : System.Web.UI.UserControl
    {
        private Render_dm_ldm_dmvt_kht_vt _rd;
        private string _language;
        private string _tshht;
        private CultureInfo _ci;
        private ResourceManager _rm;
        public Render_dm_ldm_dmvt_kht_vt rd
        {
            get { return _rd; }
            set { _rd = value; }
        }
        public string language
        {
            get { return _language; }
            set { _language = value; }
        }
        public string tshtht
        {
            get { return _tshht; }
            set { _tshht = value; }
        }
        public CultureInfo ci
        {
            set { _ci = value; }
            get { return _ci; }
        }
        public System.Resources.ResourceManager rm
        {
            get { return _rm; }
            set { _rm = value; }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request, not on postbacks.
            if (!IsPostBack)
            {
                Getdanhmuc();
                
            }
        }
        private void Getdanhmuc()
        {
            // When Ldm_maloaidanhmuc is 5, the entry is looked up by the Madanhmuc query string
            // value. Otherwise the name already held in rd is shown.
            if (rd.Ldm_maloaidanhmuc == 5)
            {
                // Defaults to "0" when the query string has no Madanhmuc. A value such as "12"
                // becomes 12, while text that is not a number, or a number above 32767, makes
                // Convert.ToInt16 throw.
                string madanhmuc = "0";
                if (Request.QueryString["Madanhmuc"] != null)
                    madanhmuc = Request.QueryString["Madanhmuc"].ToString();
                // Written back into the shared rd object, so later readers of rd see the number
                // taken from the query string.
                rd.Dm_madanhmuc =Convert.ToInt16( madanhmuc);

                Danhmuc dm = new Danhmuc();
                Danhmuctopic dmbll = new Danhmuctopic();
                dm = dmbll.Getdanhmuc_bymadanhmuc(Convert.ToInt16( madanhmuc));
                ltrdanhmuc.Text = dm.Tendanhmuc;
                this.Page.Title = dm.Tendanhmuc;
                this.Page.MetaKeywords = dm.Tukhoa;
            }
            else
            {
                ltrdanhmuc.Text = rd.Dm_tendanhmuc;
            }
        }
    }
}
