/*
 * Shows the name and description of the category picked by rd.Dm_madanhmuc, loading them only on
 * the first request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BussinessLogicLayer;
using DataAccessLayer;
namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_ten_motadanhmuc_quangcao : System.Web.UI.UserControl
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
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Getdanhmuc();
            }
        }
        private void Getdanhmuc()
        {
            Danhmuc dm = new Danhmuc();
            Danhmuctopic dmtopic = new Danhmuctopic();
            // rd has to be assigned before Page_Load runs, because its Dm_madanhmuc picks the
            // record.
            dm = dmtopic.Getdanhmuc_bymadanhmuc(rd.Dm_madanhmuc);
            ltrdanhmuc.Text = dm.Tendanhmuc;
            ltrmota.Text = dm.Mota;
        }
    }
}
