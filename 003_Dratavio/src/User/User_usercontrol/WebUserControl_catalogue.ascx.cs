/*
 * Shows a title and description for a listing, then binds a repeater to the child records of one
 * BosuutapAnh record. Getdanhmuc must run before Getcatalogue. When Ldm_maloaidanhmuc is 5, it
 * overwrites rd.Dm_madanhmuc with the query string value, and Getcatalogue uses that value for its
 * lookup.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DataAccessLayer;
using BussinessLogicLayer;
using System.Resources;
using Common;

namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_catalogue : System.Web.UI.UserControl
    {
        private Render_dm_ldm_dmvt_kht_vt _rd;
        private string _language;
        private string _tshht;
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
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Getdanhmuc();
                Getcatalogue();
            }
        }
        private void Getdanhmuc()
        {
            // For type 5 the record is fetched by the Madanhmuc query value, which defaults to "0"
            // and makes Convert.ToInt16 throw on non-numeric text. For any other type, rd already
            // holds the name and description.
            if (rd.Ldm_maloaidanhmuc == 5)
            {
                Stringtopic st = new Stringtopic();
                string madanhmuc = "0";
                if (Request.QueryString["Madanhmuc"] != null)
                    madanhmuc = Request.QueryString["Madanhmuc"].ToString();
                rd.Dm_madanhmuc = Convert.ToInt16(madanhmuc);

                Danhmuc dm = new Danhmuc();
                Danhmuctopic dmbll = new Danhmuctopic();
                dm = dmbll.Getdanhmuc_bymadanhmuc(Convert.ToInt16(madanhmuc));
                ltrdanhmuc.Text = dm.Tendanhmuc;
                ltrmota.Text = dm.Mota;
                ltrmota.Text = dm.Mota;
                this.Page.Title = dm.Tendanhmuc;
                // The Description meta content is dm.Mota, HTML-decoded and passed to
                // Cutstringmeta with 150. It is inserted at index 1 of the header controls, so the
                // header must already hold at least one control or AddAt throws.
                HtmlMeta meta = new HtmlMeta();
                meta.Name = "Description";
                meta.Content = st.Cutstringmeta(HttpUtility.HtmlDecode(dm.Mota), 150);
                this.Page.Header.Controls.AddAt(1, (Control)meta);
            }
            else
            {
                ltrdanhmuc.Text = rd.Dm_tendanhmuc;
                ltrmota.Text = rd.Dm_mota;
            }
        }
        private void Getcatalogue()
        {
            BosuutapAnh bosuutap = new BosuutapAnh();
            List<BosuutapAnh> ds = new List<BosuutapAnh>();
            BosuutapAnhtopic bll = new BosuutapAnhtopic();
            // A two-step lookup. First comes the record whose Danhmuc is the listing number and
            // whose ParentID is "0", then every record whose ParentID equals that record's
            // Masuutap. For Danhmuc "7" with a top record whose Masuutap is "42", the repeater
            // gets the records with ParentID "42".
            bosuutap.Danhmuc = rd.Dm_madanhmuc.ToString();
            bosuutap.ParentID = "0";
            bosuutap = bll.Getonebosuutapanh_bymadanhmuc_parentid(bosuutap);
            bosuutap.ParentID = bosuutap.Masuutap;
            ds = bll.Getbosuutapanh_byparentid(bosuutap);
            rptcatalogue.DataSource = ds;
            rptcatalogue.DataBind();
            
        }
    }
}
