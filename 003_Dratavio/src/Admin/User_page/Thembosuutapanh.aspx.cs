/*
 * Adds a new image collection record under a category picked from a tree of link buttons. On first
 * load the root categories are bound, and each bound item binds its children and registers its
 * category link with ScriptManager1 so clicks post back asynchronously. A click stores the
 * category id in hdfparentid and its name in lblparentid. btnInsert_Click refuses to save until
 * that id is set, then checks and stores an optional image file and inserts the record through
 * Insertbosuutapanh. Getthongbao hides both message panels before one is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DataAccessLayer;
using BussinessLogicLayer;
using CKFinder;

namespace Dratavio.Admin.User_page
{
    public class Thembosuutapanh : System.Web.UI.Page
    {
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divthanhcong;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divloi;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.TextBox txtTensuutap;
        protected System.Web.UI.WebControls.DropDownList cboVitri;
        protected System.Web.UI.UpdatePanel UpdatePanel2;
        protected System.Web.UI.WebControls.Label lblparentid;
        protected System.Web.UI.WebControls.HiddenField hdfparentid;
        protected System.Web.UI.WebControls.Repeater rptdanhmuccha;
        protected System.Web.UI.WebControls.Label lblkiemtra;
        protected System.Web.UI.WebControls.FileUpload fileAnh;
        protected CKEditor.NET.CKEditorControl txtMota;
        protected System.Web.UI.WebControls.TextBox txtURL;
        protected System.Web.UI.WebControls.TextBox txtThutu;
        protected System.Web.UI.WebControls.DropDownList cboTrangthai;
        protected System.Web.UI.WebControls.Button btnInsert;

        /// <summary>
        /// Same prefix rule as the other pages: "en" gives "/en", an empty value gives "" and a
        /// missing key gives "/".
        /// </summary>
        protected string language = System.Configuration.ConfigurationSettings.AppSettings["language"] != "" ? "/" + System.Configuration.ConfigurationSettings.AppSettings["language"] : "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Getdanhmucgoc();
                Getthongbao();
                fck();
            }
        }
        private void fck()
        {
            CKFinder.FileBrowser _FileBrowser = new CKFinder.FileBrowser();
            _FileBrowser.BasePath = language + "/ckfinder/";
            _FileBrowser.SetupCKEditor(txtMota);
        }       
        protected void btnInsert_Click(object sender, EventArgs e)
        {
            // An empty hdfparentid means no category link has been clicked yet, so nothing is
            // inserted and the error panel is shown.
            if (hdfparentid.Value != "") {
            string Anh = "";
               if (fileAnh.HasFile)
               {
                   // Path.GetFileName keeps only the name part of the posted file name, dropping
                   // any directory path the client sent.
                   string tenfile = Path.GetFileName(this.fileAnh.FileName);
                   // A file whose extension no installed image decoder claims is rejected before
                   // anything is written, and the handler returns early.
                   if (!IsImageFileName(tenfile))
                   {
                       Getthongbao();
                       divloi.Visible = true;
                       return;
                   }
                   try
                   {
                       string filepath = Server.MapPath("~/Anh/");
                       // Renameimage supplies the stored name, and the file is written unchanged
                       // into ~/Anh/. Anh is set only after SaveAs succeeds, so a failed save
                       // leaves Anh empty and the record is still inserted without an image.
                       tenfile = new Common.Imagetopic().Renameimage(tenfile);
                       this.fileAnh.SaveAs(Path.Combine(filepath, tenfile));
                       Anh = tenfile;
                   }
                   catch (Exception ex)
                   {
                       Response.Write(ex.Message.ToString());
                   }                   
               }
                DataAccessLayer.BosuutapAnh obj_BosuutapAnh = new DataAccessLayer.BosuutapAnh();
                obj_BosuutapAnh.Tensuutap = txtTensuutap.Text;
                // Danhmuc holds the single clicked category id, not a comma-separated list.
                obj_BosuutapAnh.Danhmuc = hdfparentid.Value;
                obj_BosuutapAnh.Anh = Anh;
                obj_BosuutapAnh.Mota = txtMota.Text;
                obj_BosuutapAnh.URL = txtURL.Text;
                // Height and width are stored as "0", as is ParentID. Thutu falls back to "0" when
                // its box is blank after trimming.
                obj_BosuutapAnh.Chieucao = "0";
                obj_BosuutapAnh.Chieurong = "0";
                obj_BosuutapAnh.Thutu = txtThutu.Text.Trim() != "" ? txtThutu.Text.Trim() : "0";               
                obj_BosuutapAnh.Trangthai = cboTrangthai.SelectedValue;
                obj_BosuutapAnh.ParentID = "0";               

                BussinessLogicLayer.BosuutapAnhtopic bosuutapAnhtopic = new BosuutapAnhtopic();
                if (bosuutapAnhtopic.Insertbosuutapanh(obj_BosuutapAnh))
                {
                    Getthongbao();
                    divthanhcong.Visible = true;
                }
                else {
                    Getthongbao();
                   divloi.Visible = true;
                }
               
            }
            else {
                Getthongbao();
                divloi.Visible = true;
            }
        }
        /// <summary>
        /// Matches the file's extension against the patterns of every image decoder that
        /// System.Drawing reports. A decoder lists patterns such as "*.BMP;*.DIB;*.RLE", and
        /// trimming spaces and the leading '*' leaves ".BMP". Path.GetExtension also keeps the dot,
        /// so "photo.bmp" matches case-insensitively. An empty name, or a name with no extension,
        /// returns false.
        /// </summary>
        private static bool IsImageFileName(string fileName)
        {
            string ext = Path.GetExtension(fileName);
            if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(ext))
                return false;
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageDecoders())
            {
                foreach (string pattern in codec.FilenameExtension.Split(';'))
                {
                    if (string.Equals(pattern.Trim().TrimStart('*'), ext, StringComparison.OrdinalIgnoreCase))
                        return true;
                }
            }
            return false;
        }
        private void Getthongbao()
        {
            divloi.Visible = false;                          
            divthanhcong.Visible = false;          
        }               
        /// <summary>
        /// Roots are the categories with parent id 0, and binding them raises
        /// rptdanhmuccha_ItemDataBound for each one.
        /// </summary>
        private void Getdanhmucgoc()
        {
            List<Danhmuc> lst_danhmuc = new List<Danhmuc>();
            Danhmuctopic obj_danhmuctopic=new Danhmuctopic();
            lst_danhmuc=obj_danhmuctopic.GetDanhmuc_byparentid(0);
            rptdanhmuccha.DataSource = lst_danhmuc;
            rptdanhmuccha.DataBind();
        }
        protected void rptdanhmuccha_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Registering the category link as an asynchronous postback control makes a click send
            // a partial postback rather than reload the whole page. The item's children are then
            // bound as in Suatintuc, and listdmcon is hidden when there are none.
            LinkButton lbtdanhmuc = (LinkButton)e.Item.FindControl("lbtdanhmuc");
            this.ScriptManager1.RegisterAsyncPostBackControl(lbtdanhmuc);
            Repeater rptdanhmuccon = (Repeater)e.Item.FindControl("rptdanhmuccon");
            HiddenField hdfdmcon = (HiddenField)e.Item.FindControl("hdfdanhmuccon");
            List<Danhmuc> lst_danhmuc = new List<Danhmuc>();
            Danhmuctopic obj_danhmuctopic = new Danhmuctopic();
            lst_danhmuc = obj_danhmuctopic.GetDanhmuc_byparentid(Convert.ToInt16(hdfdmcon.Value));
            HtmlControl listdmcon = (HtmlControl)e.Item.FindControl("listdmcon");
            if (lst_danhmuc.Count == 0)
                listdmcon.Visible = false;
            else
                listdmcon.Visible = true;


            rptdanhmuccon.DataSource = lst_danhmuc;
            rptdanhmuccon.DataBind();
        }

        /// <summary>
        /// Same per-item steps for a deeper level: register its link, bind its children by its
        /// hidden id, and hide listdmcon when the list is empty.
        /// </summary>
        protected void rptdanhmucchau_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            LinkButton lbtdanhmuc = (LinkButton)e.Item.FindControl("lbtdanhmuc");
            this.ScriptManager1.RegisterAsyncPostBackControl(lbtdanhmuc);
            Repeater rptdanhmucchau = (Repeater)e.Item.FindControl("rptdanhmucchau");
            HiddenField hdfdmcon = (HiddenField)e.Item.FindControl("hdfdanhmuccon");
            List<Danhmuc> lst_danhmuc = new List<Danhmuc>();
            Danhmuctopic obj_danhmuctopic = new Danhmuctopic();
            lst_danhmuc = obj_danhmuctopic.GetDanhmuc_byparentid(Convert.ToInt16(hdfdmcon.Value));
            HtmlControl listdmcon = (HtmlControl)e.Item.FindControl("listdmcon");
            if (lst_danhmuc.Count == 0)
                listdmcon.Visible = false;
            else
                listdmcon.Visible = true;

            rptdanhmucchau.DataSource = lst_danhmuc;
            rptdanhmucchau.DataBind();
        }

        /// <summary>
        /// On a "danhmuc" click the argument is taken as the chosen category id. Unlike Suatintuc
        /// there is no "-1" case, so the argument must parse as a 16-bit number.
        /// </summary>
        protected void rptdanhmuccha_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "danhmuc")
            {
                hdfparentid.Value = e.CommandArgument.ToString();
                DataAccessLayer.Danhmuc obj_danhmuc = new DataAccessLayer.Danhmuc();
                BussinessLogicLayer.Danhmuctopic obj_danhmuctopic = new BussinessLogicLayer.Danhmuctopic();
                obj_danhmuc = obj_danhmuctopic.Getdanhmuc_bymadanhmuc(Convert.ToInt16(e.CommandArgument.ToString()));
                lblparentid.Text = obj_danhmuc.Tendanhmuc;
                // Rebinding the whole tree runs the ItemDataBound handlers again, so every link is
                // registered with ScriptManager1 anew on this request.
                Getdanhmucgoc();
            }
        }
        
    }
}
