/*
 * Shows a listing title and a repeater of BosuutapAnh records. On every request it also adds a
 * jQuery script to the page header that starts simplyScroll, with direction 'backwards', on the
 * element whose id is "scroller_" plus rd.Dmvt_madanhmuc_vitri. Getdanhmuc must run before
 * Getsuutap. For listing type 5 it replaces rd.Dm_madanhmuc with the query string value, and
 * Getsuutap then uses that value in its lookup.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DataAccessLayer;
using BussinessLogicLayer;
using System.Globalization;
using System.Resources;


namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_bosuutapanh : System.Web.UI.UserControl
    {
        #region "Pro"
        private Render_dm_ldm_dmvt_kht_vt _rd;        
        private string _language;        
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
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            LiteralControl jvascrip = new LiteralControl();
            // The script is built before the IsPostBack check, so it is added on postbacks too. A
            // Dmvt_madanhmuc_vitri of 3 targets "#scroller_3", which keeps several instances on
            // one page aimed at their own elements. jQuery and simplyScroll must be loaded before
            // the script runs.
            jvascrip.Text = "<script type=\"text/javascript\">" +
            "(function ($) { $(function () {" +
            "$(\"#scroller_" + rd.Dmvt_madanhmuc_vitri + "\").simplyScroll({" +
            "direction:'backwards'" +
            "});  " +
            "}); })(jQuery);" +

            "</script>";
            // Needs a server-side page header; if Page.Header is null this line throws.
            this.Page.Header.Controls.Add(jvascrip);
            if (!IsPostBack)
            {
                Getdanhmuc();
                Getsuutap();
            }
        }
        private void Getdanhmuc()
        {
            // For type 5 the number comes from the Madanhmuc query value, which defaults to "0"
            // and makes Convert.ToInt16 throw on non-numeric text. For any other type, rd's own
            // name is used.
            if (rd.Ldm_maloaidanhmuc == 5)
            {
                string madanhmuc = "0";
                if (Request.QueryString["Madanhmuc"] != null)
                    madanhmuc = Request.QueryString["Madanhmuc"].ToString();
                rd.Dm_madanhmuc = Convert.ToInt16(madanhmuc);

                Danhmuc dm = new Danhmuc();
                Danhmuctopic dmbll = new Danhmuctopic();
                dm = dmbll.Getdanhmuc_bymadanhmuc(Convert.ToInt16(madanhmuc));
                ltrdanhmuc.Text = dm.Tendanhmuc;
                this.Page.Title = dm.Tendanhmuc;
                this.Page.MetaKeywords = dm.Tukhoa;
            }
            else
            {
                ltrdanhmuc.Text = rd.Dm_tendanhmuc;
            }
        }
        private void Getsuutap()
        {
            BosuutapAnh bosuutap = new BosuutapAnh();
            List<BosuutapAnh> ds = new List<BosuutapAnh>();
            BosuutapAnhtopic bll = new BosuutapAnhtopic();
            // First fetches the record for this listing with ParentID "0", then the records whose
            // ParentID equals its Masuutap, and binds those to rptbosutap.
            bosuutap.Danhmuc = rd.Dm_madanhmuc.ToString();
            bosuutap.ParentID="0";
            bosuutap=bll.Getonebosuutapanh_bymadanhmuc_parentid(bosuutap);
            bosuutap.ParentID = bosuutap.Masuutap;
            ds = bll.Getbosuutapanh_byparentid(bosuutap);
            rptbosutap.DataSource = ds;
            rptbosutap.DataBind();
            
        }
        
    }
}
