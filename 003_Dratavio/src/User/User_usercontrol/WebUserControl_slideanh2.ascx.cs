/*
 * Binds a repeater of child image collections for the host's category and registers a jQuery
 * simplyScroll script that scrolls the element "sla_2" + Dmvt_madanhmuc_vitri vertically.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataAccessLayer;

namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_slideanh2 : System.Web.UI.UserControl
    {
        private String ch;
        public String language
        {
            get { return ch; }
            set { ch = value; }
        }
        private DataAccessLayer.Render_dm_ldm_dmvt_kht_vt cj;
        public DataAccessLayer.Render_dm_ldm_dmvt_kht_vt rd
        {
            get { return cj; }
            set { cj = value; }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            LiteralControl b= new LiteralControl();
            // The script is added to Page.Header on every request, postbacks included, so the page
            // needs a server-side head; the Dmvt_madanhmuc_vitri suffix keeps element ids apart
            // between instances with different values.
            b.Text = "<script type=\"text/javascript\">(function ($) { $(function () {$(\"#sla_2"+rd.Dmvt_madanhmuc_vitri+"\").simplyScroll({orientation:'vertical',customClass:'vert'});  }); })(jQuery);</script>";
            this.Page.Header.Controls.Add(b);
            if (!IsPostBack)
                Getsuutap();
        }
        private void Getsuutap()
        {
            BosuutapAnh bosuutapanh = new BosuutapAnh();
            List<BosuutapAnh> lstbosuutapanh = new List<BosuutapAnh>();
            BussinessLogicLayer.BosuutapAnhtopic bosuutapanhtopic = new BussinessLogicLayer.BosuutapAnhtopic();
            bosuutapanh.Danhmuc = rd.Dm_madanhmuc.ToString(); bosuutapanh.ParentID = "0";
            // First fetches the collection with ParentID "0" for rd's category, then lists the
            // collections whose parent is its Masuutap.
            bosuutapanh = bosuutapanhtopic.Getonebosuutapanh_bymadanhmuc_parentid(bosuutapanh);
            bosuutapanh.ParentID = bosuutapanh.Masuutap;
            lstbosuutapanh = bosuutapanhtopic.Getbosuutapanh_byparentid(bosuutapanh);
            rptbosutap.DataSource = lstbosuutapanh;
            rptbosutap.DataBind();
        }
        private int i = 0;
        /// <summary>
        /// Returns "1", "2" and so on for successive calls; i starts at 0 for each new control
        /// instance.
        /// </summary>
        protected string Geti() { i++; return i.ToString(); }
    }
}
