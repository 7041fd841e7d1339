/*
 * Lists news items related to the current category or item. On the first load it fetches the
 * display-form parameter, writes the category name into ltrdanhmuc and binds a news list to
 * rpttintuc. The host must set rd and language before loading. Geturl relies on ts, which is
 * filled only on the first, non-postback load.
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
    
    public partial class WebUserControl_tincungloai : System.Web.UI.UserControl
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

            // Looks the category up by rd's numeric id and shows its name as the heading.
            obj = topic.Getdanhmuc_bymadanhmuc(rd.Dm_madanhmuc);
            ltrdanhmuc.Text = obj.Tendanhmuc;
        #endregion
        }


        #region "Lay ve tin tuc"
        private void Gettintuc()
        {

            List<Tintuc> list = new List<Tintuc>();

            Tintuctopic objtintuctopic = new Tintuctopic();
            Tintuc objtintuc = new Tintuc();
            objtintuc.Danhmuc = rd.Dm_madanhmuc.ToString();

            // A Madanhmuc query value replaces the category from rd as plain text, with no numeric
            // check.
            if (Request.QueryString["Madanhmuc"] != null)
                objtintuc.Danhmuc = Request.QueryString["Madanhmuc"].ToString();

            // Without Masanpham, Dmvt_sobanghi items of the category are listed. With it, that
            // value is used as the news id and items of the same kind are fetched.
            if (Request.QueryString["Masanpham"] == null)
            {
                list = objtintuctopic.Gettintuc_soluong(rd.Dmvt_sobanghi, objtintuc);

            }
            else
            {
                objtintuc.Matintuc = Request.QueryString["Masanpham"];
                list = objtintuctopic.Gettintuc_cungloai(objtintuc);
            }

            // An empty result hides the whole container div instead of showing a message.
            if (list.Count == 0)
            {
                divcontent2.Visible = false;
            }
            else
            {
                rpttintuc.DataSource = list;
                rpttintuc.DataBind();
            }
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
        #region "Lay ve duong link"
        public String Geturl(String matintuc, String kyhieu)
        {
            Quanlyduonglink quanlylink = new Quanlyduonglink();

            return quanlylink.Getduonglinktrangcon("Tin tức chi tiết <*>", rd.Dm_madanhmuc.ToString(), matintuc, kyhieu, ts.Noidung, language);

        } 
        #endregion
        #region "Lay ve ngay dang"
        /// <summary>
        /// Parses the text with Convert.ToDateTime under the current culture, which throws for text
        /// it cannot parse, and returns Datetimetopic's short form.
        /// </summary>
        protected string Getdatetime(String datetime)
        {
            Datetimetopic objdatetime = new Datetimetopic();
            return objdatetime.Getsortdatetime(Convert.ToDateTime(datetime));
        } 
        #endregion
    }
}
