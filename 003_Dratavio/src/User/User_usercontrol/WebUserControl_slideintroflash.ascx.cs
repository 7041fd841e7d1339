/*
 * Shows rd's category name and, on the first request, binds a repeater with the child image
 * collections of that category's top-level collection. The host must set rd before Page_Load,
 * since both steps read it.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataAccessLayer;
using System.Resources;
using BussinessLogicLayer;

namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_slideintroflash : System.Web.UI.UserControl
    {
        private Render_dm_ldm_dmvt_kht_vt ck;
        public Render_dm_ldm_dmvt_kht_vt rd
        {
            get { return ck; }
            set { ck = value; }
        }
        private String cl;
        public String tshtht
        {
            get { return cl; }
            set { cl = value; }
        }
        private String cm;
        public String language
        {
            get { return cm; }
            set { cm = value; }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Neither step runs again on a postback.
                Getdanhmuc();
                Getsuutap();
            }
        }
        private void Getdanhmuc()
        {
            // The name goes into the literal as it stands, with no heading tag around it.
            ltrdanhmuc.Text = rd.Dm_tendanhmuc;
        }
        private void Getsuutap()
        {
            BosuutapAnh bosuutapanh = new BosuutapAnh();
            List<BosuutapAnh> lstbosuutapanh = new List<BosuutapAnh>();
            BussinessLogicLayer.BosuutapAnhtopic bosuutapanhtopic = new BussinessLogicLayer.BosuutapAnhtopic();
            bosuutapanh.Danhmuc = rd.Dm_madanhmuc.ToString(); bosuutapanh.ParentID = "0";
            // Two lookups: the collection with ParentID "0" for the category, then its children,
            // found by using its Masuutap as ParentID.
            bosuutapanh = bosuutapanhtopic.Getonebosuutapanh_bymadanhmuc_parentid(bosuutapanh);
            bosuutapanh.ParentID = bosuutapanh.Masuutap;
            lstbosuutapanh = bosuutapanhtopic.Getbosuutapanh_byparentid(bosuutapanh);
            rptbosutap.DataSource = lstbosuutapanh;
            rptbosutap.DataBind();
        }
    }
}
