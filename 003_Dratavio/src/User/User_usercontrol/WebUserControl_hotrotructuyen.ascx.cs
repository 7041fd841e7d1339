/*
 * Fills two literals with rd's Dm_tendanhmuc and Dm_mota on first load. Getthamso reloads the
 * "Yahoo hỗ trợ trực tuyến" parameter into ts on every request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BussinessLogicLayer;
using DataAccessLayer;
namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_hotrotructuyen : System.Web.UI.UserControl
    {

        public Render_dm_ldm_dmvt_kht_vt rd { get; set; }
        public string language { get; set; }
        /// <summary>
        /// Starts as an empty Thamso and is replaced by the lookup result in every Page_Load; being
        /// protected, it is reachable from the markup.
        /// </summary>
        protected Thamso ts = new Thamso();
        protected void Page_Load(object sender, EventArgs e)
        {
            Getthamso();
            if (!IsPostBack)
            {
                Getdanhmuc();
                
            }
        }
        private void Getthamso()
        {
            BussinessLogicLayer.Thamsotopic tst = new BussinessLogicLayer.Thamsotopic();
            ts = tst.Getthamso_bytenthamso("Yahoo hỗ trợ trực tuyến");
         
        }
        private void Getdanhmuc()
        {
            ltrdanhmuc.Text = rd.Dm_tendanhmuc;
            ltrmotadanhmuc.Text = rd.Dm_mota;

        }
    
    }
}
