/*
 * Lists news for the category in rd. On the first load, Getthamso fetches the display-form
 * parameter into ts, Getdanhmuc writes the category name into ltrdanhmuc, and Gettintuc binds
 * Dmvt_sobanghi items to rpttintuc. Geturl combines ts with rd and language, both set by the host,
 * to build each item's detail link.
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
    
    public partial class WebUserControl_tintuc_ten : System.Web.UI.UserControl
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
            if (!IsPostBack)
            {
                Getthamso();
                Getdanhmuc();
                Gettintuc();
            }
        }
        #region "Lay ve danh muc"
        private void Getdanhmuc()
        {
            Danhmuc obj = new Danhmuc();
            Danhmuctopic topic = new Danhmuctopic();

            obj = topic.Getdanhmuc_bymadanhmuc(rd.Dm_madanhmuc);
            ltrdanhmuc.Text = obj.Tendanhmuc;
        }
        #endregion
        #region "Lay ve tin tuc"
        private void Gettintuc()
        {
           
            List<Tintuc> list = new List<Tintuc>();

            Tintuctopic objtintuctopic = new Tintuctopic();
            Tintuc objtintuc = new Tintuc();
            // The category id comes only from rd. Unlike the related-news control, no query string
            // value changes it.
            objtintuc.Danhmuc = rd.Dm_madanhmuc.ToString();
 
            // rd.Dmvt_sobanghi is passed as the count together with the category set just above.
            list = objtintuctopic.Gettintuc_soluong(rd.Dmvt_sobanghi, objtintuc);  


            // An empty list is still bound, so the repeater simply renders no items.
            rpttintuc.DataSource = list;
            rpttintuc.DataBind(); 
             
        }
        #endregion
        #region "Lay ve kieu hien thi"
        private void Getthamso()
        {
            Thamsotopic topic = new Thamsotopic();
            ts = new Thamso();
            ts = topic.Getthamso_bytenthamso("Hình thức hiển thị"); 
        }
        #endregion
        #region "Lay ve duong link"
        /// <summary>
        /// Builds a news detail link from rd's category id, the item's id and symbol, the display
        /// form in ts, and the language.
        /// </summary>
        public String Geturl(String matintuc, String kyhieu)
        {
            Quanlyduonglink quanlylink = new Quanlyduonglink();

            return quanlylink.Getduonglinktrangcon("Tin tức chi tiết <*>", rd.Dm_madanhmuc.ToString(), matintuc, kyhieu, ts.Noidung, language);

        } 
        #endregion
    }
}
