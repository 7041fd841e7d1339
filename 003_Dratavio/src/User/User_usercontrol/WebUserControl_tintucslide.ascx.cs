/*
 * Shows a paged, vertically scrolling news list for a category. On every request, Page_Load adds a
 * head script that calls simplyScroll on the element whose id is "tt_sl" followed by
 * rd.Dmvt_madanhmuc_vitri, so the markup's id must match that value. Getthamso and Getdanhmuc also
 * run on every request. The list is fetched and bound only on the first load, with page 1, page
 * size rd.Dmvt_sobanghi and condition 9 kept in ViewState.
 */
namespace Dratavio.User.User_usercontrol
{
    using System;
    using System.Collections.Generic;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using BussinessLogicLayer;
    using DataAccessLayer;
    using Common;
    
    public partial class WebUserControl_tintucslide : System.Web.UI.UserControl
    {
        #region "Khai bao bien cuc bo"
        public Thamso ts;
#endregion
        #region "Khai bao thuoc tinh"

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

        #endregion
        protected void Page_Load(object sender, EventArgs e)
        { 
            LiteralControl litcontrole = new LiteralControl();

            // A value of 3, for example, targets #tt_sl3. The verbatim string doubles its quotes
            // so the JavaScript receives single double-quote characters.
            litcontrole.Text = @"<script type=""text/javascript"">(function ($) { $(function () {$(""#tt_sl" + rd.Dmvt_madanhmuc_vitri + @""").simplyScroll({orientation:'vertical',direction:'backwards',customClass:'vert'});  }); })(jQuery);</script>";

            Page.Header.Controls.Add(litcontrole);

            
            
            Getthamso();
            Getdanhmuc();
            
            if (!IsPostBack)
            {
                // The condition and page number are kept in ViewState so later requests can read
                // them.
                ViewState["Dieukien"] = 9;
                ViewState["Trangso"] = 1;

                // Any exception while fetching or binding is swallowed, which leaves the repeater
                // empty with no message.
                try
                {
                        Gettintuc(rd.Dm_madanhmuc, Convert.ToInt16(ViewState["Trangso"]), rd.Dmvt_sobanghi); 
                }
                catch
                { 
                } 

            }
            
        }
         
        #region "Lay ve danh muc"
        private void Getdanhmuc()
        {
            if (rd.Ldm_maloaidanhmuc == 5)
            {
                String strMadanhmuc = "0";

                // Only the assignment to strMadanhmuc is conditional. The conversion below always
                // runs, so without Madanhmuc the category becomes 0.
                if (Request.QueryString["Madanhmuc"] != null)
                    strMadanhmuc = Request.QueryString["Madanhmuc"].ToString();
                    rd.Dm_madanhmuc = Convert.ToInt16(strMadanhmuc);
                Danhmuc objdanhmuc = new Danhmuc();
                Danhmuctopic objdanhmuctopic = new Danhmuctopic();
                objdanhmuc = objdanhmuctopic.Getdanhmuc_bymadanhmuc(rd.Dm_madanhmuc);


                ltrdanhmuc.Text = objdanhmuc.Tendanhmuc;

                // For type 5, the page title and keywords come from the looked-up category.
                Page.Title = objdanhmuc.Tendanhmuc;
                Page.MetaKeywords = objdanhmuc.Tukhoa;
            }
            else
            {
                ltrdanhmuc.Text = rd.Dm_tendanhmuc;
            }
        }
        #endregion
        #region "Lay ve tin tuc"
        private void Gettintuc(int danhmuc, int trangso, int dolontrang)
        {
            
            List<Tintuc> list = new List<Tintuc>();

            Tintuctopic objTintuctopic = new Tintuctopic();
            Tintuc objTintuc = new Tintuc();
            // The page size is passed before the page number, followed by the condition from
            // ViewState.
            list = objTintuctopic.Gettintu_phantrang_bydanhmuc(danhmuc, dolontrang, trangso, Convert.ToInt16(ViewState["Dieukien"]));
            rpttintuc.DataSource = list;
            rpttintuc.DataBind();
            
             // Records how many items this page returned.
             ViewState["ListCount"] = list.Count;
        }
        #endregion
        #region "Lay ve hinh thuc"
        private void Getthamso()
        {
            Thamsotopic topic = new Thamsotopic();
            ts = new Thamso();
            ts = topic.Getthamso_bytenthamso("Hình thức hiển thị"); 
        }
        #endregion
        #region "Lay ve duong linh"
        public String Geturl(String matintuc, String kyhieu)
        {
            Quanlyduonglink quanlylink = new Quanlyduonglink();

            // Builds a news detail link from rd's category id, which Getdanhmuc may have replaced,
            // together with the display form in ts and the language.
            return quanlylink.Getduonglinktrangcon("Tin tức chi tiết <*>", rd.Dm_madanhmuc.ToString(), matintuc, kyhieu, ts.Noidung, language);


        } 
        #endregion
 
    }
}
