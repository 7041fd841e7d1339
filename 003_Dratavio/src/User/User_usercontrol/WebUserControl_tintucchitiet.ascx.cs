/*
 * Renders the heading, body and page metadata for either a single news item or a category.
 * Gettintuc picks one of three branches from rd.Ldm_maloaidanhmuc and the Tendanhmuc query value.
 * In the item branch, Gettag turns the comma-separated tags into links that Geturl builds from
 * tshtht and language. The code sets Page.Title and may add a Description meta tag and
 * MetaKeywords, so the page needs a server-side head. All of it runs only on the first,
 * non-postback load.
 */
namespace Dratavio.User.User_usercontrol
{
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    using BussinessLogicLayer;
    using DataAccessLayer;
    using Common;
    
    public partial class WebUserControl_tintucchitiet : System.Web.UI.UserControl
    {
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

        /// <summary>
        /// Display form set by the host and passed into tag link building. This control does no
        /// parameter lookup of its own.
        /// </summary>
        private string _tshtht;
        public string tshtht
        {
            get { return _tshtht; }
            set { _tshtht = value; }
        }

       
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
                Gettintuc();
        }
        #region "Lay ve tin tuc"
        private void Gettintuc()
        {
            Stringtopic objstringtopic = new Stringtopic();

            // Defaults to "0" when the query has no Tendanhmuc. Since str is then never null,
            // category type 5 always takes the first branch.
            String str = "0";
            if (Request.QueryString["Tendanhmuc"] != null)
                str = Request.QueryString["Tendanhmuc"];

            if (str != null && rd.Ldm_maloaidanhmuc == 5)
            {
                pnltintuc.Visible = true;
                
                Tintuc objtintuc = new Tintuc();
                Tintuctopic objtintuctopic = new Tintuctopic();
 
                objtintuc.Kyhieu = str;
                // Looks the item up by its symbol. Its title, body, tags, date and author fill the
                // controls below.
                objtintuc = objtintuctopic.Select_kyhieu(objtintuc);

                ltrdanhmuc.Text = objtintuc.Tieude;
                ltrmota.Text = objtintuc.Chitiet;

                Gettag(objtintuc.Tag.Trim());

                ltrngaydang.Text = "Ngày đăng: <span class='ngaydangct'>" + Getdatetime(objtintuc.Ngaydangtin) + " .</span>";
                     
                ltrtacgia.Text = objtintuc.Tacgia;
                 
                Page.Title = objtintuc.Tieude;

               System.Web.UI.HtmlControls.HtmlMeta description;

                description = new System.Web.UI.HtmlControls.HtmlMeta();
                description.Name = "Description";

                // Decodes HTML entities in the summary, then shortens it through Cutstringmeta
                // with 150 as the length.
                description.Content = objstringtopic.Cutstringmeta(System.Web.HttpUtility.HtmlDecode(objtintuc.Mota), 150);

                // Inserts at index 1, after the first header control. A header with no controls
                // makes AddAt(1) throw.
                Page.Header.Controls.AddAt(1, description);

                // When the returned item's Matintuc is "0", the same symbol is looked up as a
                // category. The category's name, description, title and keywords then replace the
                // item's values. The Description tag added above stays.
                if (objtintuc.Matintuc == "0")
                {
                    String kyhieu = rd.Dm_madanhmuc.ToString();
                    if (Request.QueryString["Tendanhmuc"] != null)
                        kyhieu = Request.QueryString["Tendanhmuc"];

                    Danhmuc objdanhmuc = new Danhmuc();
                    Danhmuctopic objdanhmuctopic = new Danhmuctopic();
                   
                    objdanhmuc.Kyhieu = kyhieu;
                    objdanhmuc = objdanhmuctopic.Select_Kyhieu(objdanhmuc);

                    ltrdanhmuc.Text = objdanhmuc.Tendanhmuc;
                    ltrmota.Text = objdanhmuc.Mota;

                    Page.Title = objdanhmuc.Tendanhmuc;

                    Page.MetaKeywords = objdanhmuc.Tukhoa;
                    
                } 
            }
            else if (rd.Ldm_maloaidanhmuc != 5 )
            {
                String kyhieu = rd.Dm_madanhmuc.ToString();

                Danhmuc objdanhmuc = new Danhmuc();
                Danhmuctopic objdanhmuctopic = new Danhmuctopic();

                objdanhmuc = objdanhmuctopic.Getdanhmuc_bymadanhmuc(Convert.ToInt16(kyhieu));

                ltrdanhmuc.Text = objdanhmuc.Tendanhmuc;
                ltrmota.Text = objdanhmuc.Mota;

                Page.Title = objdanhmuc.Tendanhmuc;

                System.Web.UI.HtmlControls.HtmlMeta description;

                description = new System.Web.UI.HtmlControls.HtmlMeta();
                description.Name = "Description";

                description.Content = objstringtopic.Cutstringmeta(System.Web.HttpUtility.HtmlDecode(objdanhmuc.Mota), 150);

                Page.Header.Controls.AddAt(1, description);

            } 
            else
            {
                String kyhieu = rd.Dm_madanhmuc.ToString();
                if (Request.QueryString["Tendanhmuc"] != null)
                    kyhieu = Request.QueryString["Tendanhmuc"];

                Danhmuc objdanhmuc = new Danhmuc();
                Danhmuctopic objdanhmuctopic = new Danhmuctopic();

                // kyhieu is converted with Convert.ToInt16 here, so it must be a numeric category
                // id.
                objdanhmuc = objdanhmuctopic.Getdanhmuc_bymadanhmuc(Convert.ToInt16(kyhieu));

                ltrdanhmuc.Text = objdanhmuc.Tendanhmuc;
                ltrmota.Text = objdanhmuc.Mota;

                Page.Title = objdanhmuc.Tendanhmuc;

                Page.MetaKeywords = objdanhmuc.Tukhoa;
                
            }
        }
        private void Gettag(String tag)
        {
            // An empty tag string leaves pnltag as it is.
            if (tag != "")
            {
                pnltag.Visible = true;
                string[] arry;
                // Splits on commas without trimming, so "a, b" gives the tags "a" and " b". For
                // example, "x,y" yields two links joined by " , ".
                arry = tag.Split(',');
                string str = "";
                for (int i = 0; i < arry.Length; i++)
                {
                    str = str + "<a href='" + Geturl(arry[i],"tags") + "'>" + arry[i] + "</a>";
                    if (i != arry.Length - 1)
                    {
                        str = str + " , ";
                    }
                }  
                ltrtag.Text = str;
            }
        }
        #region "Lay ve duong link"
        /// <summary>
        /// Builds the tags page link from tshtht and language, then appends the URL-encoded tag as
        /// Masanpham. For example, the tag "tin moi" becomes Masanpham=tin+moi.
        /// </summary>
        public String Geturl(String tag, String kyhieu)
        {
            Quanlyduonglink quanlylink = new Quanlyduonglink();

            return quanlylink.Getduonglinktrangcon("Tags", "0", tag, kyhieu, tshtht, language) + "?Masanpham=" + System.Web.HttpUtility.UrlEncode(tag);

        } 
        #endregion
        /// <summary>
        /// Parses with Convert.ToDateTime under the current culture, which throws for text it
        /// cannot parse.
        /// </summary>
        private string Getdatetime(String datetime)
        {
            Datetimetopic objdatetime = new Datetimetopic();
            return objdatetime.Getsortdatetime(Convert.ToDateTime(datetime));
        }
        #endregion
    }
}
