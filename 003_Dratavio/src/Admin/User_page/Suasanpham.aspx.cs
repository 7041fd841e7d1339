/*
 * Runs the admin page that edits one existing product, named by the Masanpham query value. On
 * first load it binds a four-level category checkbox tree, the currency and status lists and the
 * active attribute types, then fills every field from the stored product and ticks the categories
 * listed in its comma-separated Danhmuc string. A save rebuilds that string from the ticked boxes,
 * takes new prices, image and attachment, updates the existing attribute rows, inserts the
 * attribute rows queued for this page and then updates the product. Extra attributes are queued in
 * steps: an async image upload leaves its file and generated name in Session, the add button
 * stores one row through Inserttempthuoctinh, and the save inserts everything Readtempthuoctinh
 * returns. ViewState holds the loaded prices and the key of the attribute tab to show as selected.
 */
using System;
using System.Web;
using System.Configuration;
using System.Data;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Common;
using DataAccessLayer;
using System.Collections.Generic;
using BussinessLogicLayer;
using System.IO;
using System.Web.UI;
using AjaxControlToolkit;


namespace Dratavio.Admin.User_page
{
/// <summary>
/// Summary description for EditProduct
/// </summary>
public partial class Suasanpham : System.Web.UI.Page
{
    #region Property
    /// <summary>
    /// Holds "/" followed by the "language" app setting, or an empty string when that setting is
    /// empty.
    /// </summary>
    protected string language = ConfigurationSettings.AppSettings["language"] != "" ? "/" + ConfigurationSettings.AppSettings["language"] : "";
    /// <summary>
    /// Session-backed slot for the last file sent through AsyncFileUpload1. Because the getter
    /// casts with `as`, it returns null whenever the session holds the empty string that other
    /// handlers store there.
    /// </summary>
    public HttpPostedFile postedFile
    {
        get
        {
            return Session["postedFile"] as HttpPostedFile;
        }

        set
        {
            Session.Add("postedFile", value);
        }
    }
    #endregion
        
    #region Function
    /// <summary>
    /// Setup runs only on the first request; postbacks rely on view state. The order matters: the
    /// category tree must be bound before Getsanpham ticks its boxes, and the currency list must be
    /// bound before Getsanpham selects the product's currency.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
      
            if (!IsPostBack)
            {
                // Selects tab key 0 until an attribute is deleted, which then sets the key to that
                // attribute's type.
                ViewState["defaulttab"] = 0;
                // Passes an empty list to Writetempthuoctinh before the page is loaded, so that
                // the attributes queued later start from nothing.
                List<DataAccessLayer.Thuoctinhsanpham> templ = new List<DataAccessLayer.Thuoctinhsanpham>();
                Thuoctinhsanphamtopic abc = new Thuoctinhsanphamtopic();
                abc.Writetempthuoctinh(templ);
                Getdanhmucgoc();
                Getthongbao();
                loadComboKieutien();
                cboTrangthai.SelectedIndex = 0;
                Getsanpham();
                Getloaithuoctinh();
                fck();
                // Both upload keys start as empty strings, so bttthemthuoctinh_Click can call
                // ToString on them without meeting null.
                Session["postedFile"] = "";
                Session["postedFileName"] = "";
            }
        
    }
    
    /// <summary>
    /// Returns the CSS class "default-tab" only for the tab whose key, compared as text, equals the
    /// stored default. For example, after deleting an attribute of type 3 the stored key is "3", so
    /// Getdefaulttab("3") returns "default-tab" and every other key returns "".
    /// </summary>
    protected string Getdefaulttab(string i)
    {
        if (i == ViewState["defaulttab"].ToString())
        {
            return "default-tab";
        }
        else
            return "";
    }

    /// <summary>
    /// Resets feedback: hides both the error and the success block and clears the upload result
    /// label.
    /// </summary>
    private void Getthongbao()
    {
        divloi.Visible = false;
        divthanhcong.Visible = false;
        uploadResult.Text = "";
    }

    /// <summary>
    /// Connects the three rich-text editors on the page to the file browser served from /ckfinder/.
    /// </summary>
    private void fck()
    {
        CKFinder.FileBrowser _FileBrowser = new CKFinder.FileBrowser();
        _FileBrowser.BasePath = "/ckfinder/";
        _FileBrowser.SetupCKEditor(txtTomtat);
        _FileBrowser.SetupCKEditor(txtChitiet);
        _FileBrowser.SetupCKEditor(txtnoidung);

    }

    /// <summary>
    /// Loads the product named by the query string, using 0 when the value is absent, and copies
    /// its fields into the form. The loaded prices are also kept in ViewState so that
    /// btnInsert_Click can tell whether the price box was edited. Convert.ToInt32 throws if the
    /// query value is not a number.
    /// </summary>
    private void Getsanpham()
    {
        string masanpham = "0";
        if (Request.QueryString["Masanpham"] != null)
        {
            masanpham = Request.QueryString["Masanpham"];
        }
        DataAccessLayer.Sanpham fName = new DataAccessLayer.Sanpham();
        BussinessLogicLayer.Sanphamtopic fName1 = new BussinessLogicLayer.Sanphamtopic();
        fName = fName1.Getsanpham_bymasanpham(Convert.ToInt32(masanpham));
        txtChitiet.Text = fName.Chitiet;


        txtCuocvanchuen.Text = fName.Cuocvanchuyen;

        lblgiacu.Text = fName.Giacu;
        // Kept as doubles; btnInsert_Click compares the price box text with this value's ToString
        // and falls back to it when the box is left unchanged.
        ViewState["gia"] = Convert.ToDouble(fName.Gia);
        ViewState["giacu"] = Convert.ToDouble(fName.Giacu);
        txtGia.Text = fName.Gia;

        txtkhuyenmai.Text = fName.Khuyenmai;
        lblfilecu.Text = "<img src='/User/images_upload/" + fName.Filedinhkem + "' width='100px'>";
        txtsoluong.Text = fName.Soluong;
        txtTensanpham.Text = fName.Tensanpham;
        txtThue.Text = fName.Thue;
        txtThutu.Text = fName.Thutu;
        txtTomtat.Text = fName.Mota;
        txttukhoa.Text = fName.Tukhoa;
        txtdiemthuong.Text = fName.Diemthuong;
        lblanhcu.Text = fName.Anh;
        txtkyhieu.Text = fName.Kyhieu;
        // An empty stored image name shows the placeholder no_image.gif instead of a broken link.
        if (fName.Anh != "") imganhcu.ImageUrl = "/User/images_upload/" + fName.Anh;
        else imganhcu.ImageUrl = "/User/images_upload/no_image.gif";
        cboMakieutien.SelectedValue = fName.Makieutien;
        cboTrangthai.SelectedValue = fName.Trangthai;
        // Replaces the img markup written above, so the label ends up holding the bare file name,
        // which btnInsert_Click keeps when no new attachment is uploaded.
        lblfilecu.Text = fName.Filedinhkem;
        String danhmuc = fName.Danhmuc;
        String dm = danhmuc;
        String[] words;
        // Danhmuc is stored in the form Gettick produces, such as ",5,12,". Splitting it gives "",
        // "5", "12", ""; the empty pieces match only a node whose hidden id is empty.
        words = dm.Split(',');
        // For each id, walks all four nesting levels of the tree and ticks every checkbox whose
        // hidden id equals it. Categories nested deeper than four levels are never visited.
        foreach (String s in words)
        {
            for (int i = 0; i < rptdanhmuccha.Items.Count; i++)
            {
                Repeater rptdanhmuccon = (Repeater)rptdanhmuccha.Items[i].FindControl("rptdanhmuccon");
                HiddenField hdfdanhmuccon = (HiddenField)rptdanhmuccha.Items[i].FindControl("hdfdanhmuccon");
                CheckBox ckbdanhmuccha = (CheckBox)rptdanhmuccha.Items[i].FindControl("ckbdanhmuccha");
                if (hdfdanhmuccon.Value == s) ckbdanhmuccha.Checked = true;
                for (int j = 0; j < rptdanhmuccon.Items.Count; j++)
                {
                    Repeater rptdanhmucchau = (Repeater)rptdanhmuccon.Items[j].FindControl("rptdanhmucchau");
                    HiddenField hdfdanhmuccon2 = (HiddenField)rptdanhmuccon.Items[j].FindControl("hdfdanhmuccon");
                    CheckBox ckbdanhmuccha2 = (CheckBox)rptdanhmuccon.Items[j].FindControl("ckbdanhmuccha");
                    if (hdfdanhmuccon2.Value == s) ckbdanhmuccha2.Checked = true;
                    for (int k = 0; k < rptdanhmucchau.Items.Count; k++)
                    {
                        // The third and fourth levels both use a nested repeater with the ID
                        // rptdanhmucchau, so the same control ID is looked up inside each
                        // third-level item.
                        Repeater rptdanhmucchau3 = (Repeater)rptdanhmucchau.Items[k].FindControl("rptdanhmucchau");
                        HiddenField hdfdanhmuccon3 = (HiddenField)rptdanhmucchau.Items[k].FindControl("hdfdanhmuccon");
                        CheckBox ckbdanhmuccha3 = (CheckBox)rptdanhmucchau.Items[k].FindControl("ckbdanhmuccha");
                        if (hdfdanhmuccon3.Value == s) ckbdanhmuccha3.Checked = true;
                        for (int l = 0; l < rptdanhmucchau3.Items.Count; l++)
                        {

                            HiddenField hdfdanhmuccon4 = (HiddenField)rptdanhmucchau3.Items[l].FindControl("hdfdanhmuccon");
                            CheckBox ckbdanhmuccha4 = (CheckBox)rptdanhmucchau3.Items[l].FindControl("ckbdanhmuccha");
                            if (hdfdanhmuccon4.Value == s) ckbdanhmuccha4.Checked = true;
                        }

                    }
                }
            }
        }
    }

    /// <summary>
    /// Binds the currency dropdown, showing Tenkieutien and posting Makieutien as the value.
    /// </summary>
    private void loadComboKieutien()
    {
        List<DataAccessLayer.Kieutien> flist = new List<Kieutien>();
        Kieutientopic kieutien = new Kieutientopic();
        flist = kieutien.Getallkieutien();
        cboMakieutien.DataSource = flist;
        cboMakieutien.DataTextField = "Tenkieutien";
        cboMakieutien.DataValueField = "Makieutien";
        cboMakieutien.DataBind();
    }

    /// <summary>
    /// Binds the top level of the category tree, requesting category type 1 with parent 0. Each
    /// lower level is filled as its parent item is bound, through the ItemDataBound handlers below.
    /// </summary>
    private void Getdanhmucgoc()
    {
        List<DataAccessLayer.Danhmuc> fName = new List<DataAccessLayer.Danhmuc>();
        BussinessLogicLayer.Danhmuctopic fName1 = new BussinessLogicLayer.Danhmuctopic();
        fName = fName1.Getdanhmuc_bymaloaidanhmuc_parentid(1,0);
        rptdanhmuccha.DataSource = fName;
        rptdanhmuccha.DataBind();
    }

    /// <summary>
    /// Fills each top-level item's child repeater with the categories whose parent is this item's
    /// hidden id. The listdmcon container is hidden when there are no children, so empty branches
    /// render no list. Convert.ToInt16 limits ids to the short range.
    /// </summary>
    protected void rptdanhmuccha_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {

       
            Repeater rptdanhmuccon = (Repeater)e.Item.FindControl("rptdanhmuccon");
            HiddenField hdfdanhmuccon = (HiddenField)e.Item.FindControl("hdfdanhmuccon");
            List<DataAccessLayer.Danhmuc> fName = new List<DataAccessLayer.Danhmuc>();
            BussinessLogicLayer.Danhmuctopic fName1 = new BussinessLogicLayer.Danhmuctopic();
            fName = fName1.GetDanhmuc_byparentid(Convert.ToInt16(hdfdanhmuccon.Value));
            System.Web.UI.HtmlControls.HtmlControl listdmcon = (System.Web.UI.HtmlControls.HtmlControl)e.Item.FindControl("listdmcon");
            if (fName.Count == 0)
                listdmcon.Visible = false;
            else listdmcon.Visible = true;
            rptdanhmuccon.DataSource = fName;
            rptdanhmuccon.DataBind();
    }

    /// <summary>
    /// Does for the nested levels what rptdanhmuccha_ItemDataBound does for the top level, binding
    /// the rptdanhmucchau repeater inside each bound item.
    /// </summary>
    protected void rptdanhmucchau_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {

      
            Repeater rptdanhmucchau = (Repeater)e.Item.FindControl("rptdanhmucchau");
            HiddenField hdfdanhmuccon = (HiddenField)e.Item.FindControl("hdfdanhmuccon");
            List<DataAccessLayer.Danhmuc> fName = new List<DataAccessLayer.Danhmuc>();
            BussinessLogicLayer.Danhmuctopic fName1 = new BussinessLogicLayer.Danhmuctopic();
            fName = fName1.GetDanhmuc_byparentid(Convert.ToInt16(hdfdanhmuccon.Value));
            System.Web.UI.HtmlControls.HtmlControl listdmcon = (System.Web.UI.HtmlControls.HtmlControl)e.Item.FindControl("listdmcon");
            if (fName.Count == 0)
                listdmcon.Visible = false;
            else listdmcon.Visible = true;
            rptdanhmucchau.DataSource = fName;
            rptdanhmucchau.DataBind();

       
    }

    /// <summary>
    /// The "danhmuc" command records the chosen category id in hdfparentid. The argument "-1" shows
    /// a fixed label, and any other value is looked up to show that category's name.
    /// </summary>
    protected void rptdanhmuccha_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        if (e.CommandName == "danhmuc")
        {
            hdfparentid.Value = e.CommandArgument.ToString();
            if (hdfparentid.Value == "-1")
                lblparentid.Text = "Danh mục cha";

            else
            {
                DataAccessLayer.Danhmuc fName = new DataAccessLayer.Danhmuc();
                BussinessLogicLayer.Danhmuctopic fName1 = new BussinessLogicLayer.Danhmuctopic();
                fName = fName1.Getdanhmuc_bymadanhmuc(Convert.ToInt16(e.CommandArgument.ToString()));
                lblparentid.Text = fName.Tendanhmuc;
            }
        }
    }

    /// <summary>
    /// Builds the category string stored on the product: the hidden id of every ticked box at all
    /// four levels, each followed by a comma, after a leading comma. Ticking ids 5 and 12 gives
    /// ",5,12,", and ticking nothing gives just ",", which btnInsert_Click treats as no selection.
    /// </summary>
    protected string Gettick()
    {
        string tick = ",";
        for (int i = 0; i < rptdanhmuccha.Items.Count; i++)
        {
            Repeater rptdanhmuccon = (Repeater)rptdanhmuccha.Items[i].FindControl("rptdanhmuccon");
            HiddenField hdfdanhmuccon = (HiddenField)rptdanhmuccha.Items[i].FindControl("hdfdanhmuccon");
            CheckBox ckbdanhmuccha = (CheckBox)rptdanhmuccha.Items[i].FindControl("ckbdanhmuccha");
            if (ckbdanhmuccha.Checked) tick = tick + hdfdanhmuccon.Value + ",";
            for (int j = 0; j < rptdanhmuccon.Items.Count; j++)
            {
                Repeater rptdanhmucchau = (Repeater)rptdanhmuccon.Items[j].FindControl("rptdanhmucchau");
                HiddenField hdfdanhmuccon2 = (HiddenField)rptdanhmuccon.Items[j].FindControl("hdfdanhmuccon");
                CheckBox ckbdanhmuccha2 = (CheckBox)rptdanhmuccon.Items[j].FindControl("ckbdanhmuccha");
                if (ckbdanhmuccha2.Checked) tick = tick + hdfdanhmuccon2.Value + ",";
                for (int k1 = 0; k1 < rptdanhmucchau.Items.Count; k1++)
                {
                    Repeater rptdanhmucchau1 = (Repeater)rptdanhmucchau.Items[k1].FindControl("rptdanhmucchau");
                    HiddenField hdfdanhmuccon3 = (HiddenField)rptdanhmucchau.Items[k1].FindControl("hdfdanhmuccon");
                    CheckBox ckbdanhmuccha3 = (CheckBox)rptdanhmucchau.Items[k1].FindControl("ckbdanhmuccha");
                    if (ckbdanhmuccha3.Checked) tick = tick + hdfdanhmuccon3.Value + ",";
                    for (int l = 0; l < rptdanhmucchau1.Items.Count; l++)
                    {                       
                        HiddenField hdfdanhmuccon4 = (HiddenField)rptdanhmucchau1.Items[l].FindControl("hdfdanhmuccon");
                        CheckBox ckbdanhmuccha4 = (CheckBox)rptdanhmucchau1.Items[l].FindControl("ckbdanhmuccha");
                        if (ckbdanhmuccha4.Checked) tick = tick + hdfdanhmuccon4.Value + ",";
                    }

                }
            }
        }
        return tick;
    }

    /// <summary>
    /// Saves the product only when at least one category is ticked; otherwise it shows the error
    /// block and changes nothing.
    /// </summary>
    protected void btnInsert_Click(object sender, EventArgs e)
    {
        string danhmuc = Gettick();
        if (danhmuc != ",")
        {
            string tensanpham = txtTensanpham.Text;
            //Tạo ký hiệu sản phẩm 
            Stringtopic name = new Stringtopic();
            // Builds the symbol from the product name with ConvertToUnSign and then
            // ConvertAsciiToText, unless the symbol box contains a non-blank value.
            String kyhieu = name.ConvertAsciiToText(name.ConvertToUnSign(txtTensanpham.Text));
            if (txtkyhieu.Text.Trim() != "")
            {
                kyhieu = txtkyhieu.Text.Trim();
            }
            string tomtat = System.Convert.ToString(txtTomtat.Text);
            string chitiet = System.Convert.ToString(txtChitiet.Text);
            // Sort order defaults to 100 when left blank; Convert.ToInt16 throws for non-numeric
            // text or values above 32767.
            int thutu = 100;
            if (txtThutu.Text != "")
                thutu = Convert.ToInt16(txtThutu.Text);
            double giamoi = 0;
            double giacu = 0;
            // The local giacu becomes the product's Gia and giamoi becomes its Giacu. Example: the
            // stored Gia is 100 and Giacu is 120, the user types 90 in txtGia and leaves
            // txtsuagiacu blank; then Gia is saved as "90" and Giacu stays "120". Unchanged or
            // blank text keeps 100.
            if ((txtGia.Text != ViewState["gia"].ToString()) && txtGia.Text != "")
            {
                giacu = Convert.ToDouble(txtGia.Text);
            }
            else
            {
                giacu = Convert.ToDouble(ViewState["gia"]);
            }
            giamoi = Convert.ToDouble(ViewState["giacu"]);
            if(txtsuagiacu.Text != "")
            {
                giamoi = Convert.ToDouble(txtsuagiacu.Text);
            }
            int makieutien = Convert.ToInt16(cboMakieutien.SelectedValue);
            int trangthai = Convert.ToInt16(cboTrangthai.SelectedValue);
            // Tax and shipping have no fallback, so a blank or non-numeric value throws and the
            // save stops.
            int thue = Convert.ToInt32(txtThue.Text);
            int cuocvanchuyen = Convert.ToInt32(txtCuocvanchuen.Text);
            // Image and attachment start as the current values kept in the labels and change only
            // when a new file is uploaded and processed.
            string anh = lblanhcu.Text;
            string filedinhkem = lblfilecu.Text;
            string tukhoa = txttukhoa.Text;
            // A new main image gets a generated name from Renameimage and is resized twice, to
            // width 400 in images_upload and to width 1200 in its Lightbox folder. Each call
            // passes an overlay image and a text line taken from two named parameters. Errors are
            // written into the response and the save continues.
            if (fileAnh.HasFile)
            {
                try
                {
                    DataAccessLayer.Thamso hinhanh = new DataAccessLayer.Thamso();
                    DataAccessLayer.Thamso dongchu = new DataAccessLayer.Thamso();
                    BussinessLogicLayer.Thamsotopic thamso = new BussinessLogicLayer.Thamsotopic();
                    hinhanh = thamso.Getthamso_bytenthamso("Ảnh đóng dấu");
                    dongchu = thamso.Getthamso_bytenthamso("Dòng chữ đóng dấu");

                    string path = Server.MapPath("~/User/images_upload/");
                    string path2 = Server.MapPath("~/User/images_upload/Tooltip/");
                    string path3 = Server.MapPath("~/User/images_upload/Lightbox/");
                    Imagetopic uploadimage = new Imagetopic();
                    anh = uploadimage.Renameimage(fileAnh.FileName);
                    uploadimage.Resize(path, Server.MapPath("~/User/images_upload/" + hinhanh.Noidung).ToString(), dongchu.Noidung, fileAnh.FileName, anh, 400, fileAnh.PostedFile.InputStream);
                    uploadimage.Resize(path3, Server.MapPath("~/User/images_upload/Lightbox/" + hinhanh.Noidung).ToString(), dongchu.Noidung, fileAnh.FileName, anh, 1200, fileAnh.PostedFile.InputStream);
                }
                catch (Exception ex)
                {
                    Response.Write(ex.Message.ToString());
                }
            }
            if (flieDinhkem.HasFile)
            {
                try
                {
                    string path = Server.MapPath("~/User/images_upload/");
                    // GetFileName removes any directory part of the client's name. The full-path
                    // prefix check then ensures the file lands inside images_upload, and names
                    // that Lafilethucthi matches are not saved, so the old attachment name is
                    // kept.
                    string tenfile = Path.GetFileName(flieDinhkem.FileName);
                    string fullPath = Path.GetFullPath(Path.Combine(path, tenfile));
                    if (tenfile != "" && !Lafilethucthi(tenfile) && fullPath.StartsWith(Path.GetFullPath(path), StringComparison.OrdinalIgnoreCase))
                    {
                        flieDinhkem.SaveAs(fullPath);
                        filedinhkem = tenfile;
                    }

                }
                catch (Exception ex)
                {
                    Response.Write(ex.Message.ToString());
                }
            }
            int soluong = 0;
            if (txtsoluong.Text != "")
                soluong = Convert.ToInt32(txtsoluong.Text);
            string khuyenmai = txtkhuyenmai.Text;
            // Sold count and vote count are always sent as 0 on this update.
            int soluongban = 0;
            int soluongbinhchon = 0;
            DataAccessLayer.Sanpham product = new DataAccessLayer.Sanpham();
            product.Masanpham = Request.QueryString["Masanpham"];
            product.Tensanpham = tensanpham;
            product.Kyhieu = kyhieu; ;
            product.Danhmuc = danhmuc;
            product.Mota = tomtat;
            product.Chitiet = chitiet;
            product.Anh = anh;
            product.Thutu = thutu.ToString();
            product.Gia = giacu.ToString();
            product.Giacu = giamoi.ToString();
            product.Makieutien = makieutien.ToString();
            product.Trangthai = trangthai.ToString();
            product.Filedinhkem = filedinhkem;
            product.Thue = thue.ToString();
            product.Cuocvanchuyen = cuocvanchuyen.ToString();
            product.Soluong = soluong.ToString();
            product.Soluongban = soluongban.ToString();
            product.Soluongbinhchon = soluongbinhchon.ToString();
            product.Khuyenmai = khuyenmai;

            product.Tukhoa = tukhoa;
            product.Diemthuong = txtdiemthuong.Text;
            Sanphamtopic _Sanphamtopic = new Sanphamtopic();
            // Attribute edits and queued attributes are written before the product update and
            // whatever its result. Both use the raw query value, so a missing Masanpham passes
            // null here, while Getsanpham used 0.
            Updatethuoctinh(Request.QueryString["Masanpham"]);
            Bosungthuoctinh(Request.QueryString["Masanpham"]);
            // Only on success is the page reset the way Page_Load does it: the queue is emptied,
            // the product is reloaded, the attribute tabs are rebound and the editors are set up
            // again.
            if (_Sanphamtopic.Updatesanpham(product))
            {
                ViewState["defaulttab"] = 0;
                Getthongbao();
                divthanhcong.Visible = true;
                List<DataAccessLayer.Thuoctinhsanpham> templ = new List<DataAccessLayer.Thuoctinhsanpham>();
                Thuoctinhsanphamtopic abc = new Thuoctinhsanphamtopic();
                abc.Writetempthuoctinh(templ);
                Getsanpham();
                Getloaithuoctinh();
                fck();
                Session["postedFile"] = "";
                

            }
        }
        else
        {
            Getthongbao();
            divloi.Visible = true;
        }
    }

    /// <summary>
    /// Returns true when the name's extension is in the blocked list. Trailing dots and spaces are
    /// trimmed first and the comparison ignores case, so "x.ASPX. " gives ".aspx" and is blocked. A
    /// name without an extension gives "" and is not blocked.
    /// </summary>
    private static bool Lafilethucthi(string tenfile)
    {
        string[] cam = { ".aspx", ".asp", ".ashx", ".asmx", ".ascx", ".asax", ".axd", ".asa", ".cer", ".cdx", ".cshtml", ".vbhtml", ".config", ".svc", ".soap", ".rem", ".master", ".shtml", ".shtm", ".stm", ".cs", ".vb", ".php", ".exe", ".dll", ".bat", ".cmd", ".com", ".htaccess" };
        string ext = Path.GetExtension(tenfile.TrimEnd('.', ' ')).ToLowerInvariant();
        return Array.IndexOf(cam, ext) >= 0;
    }

    /// <summary>
    /// Loads only attribute types with Trangthai "1" and binds the same list to both attribute
    /// repeaters and to the dropdown used when adding an attribute.
    /// </summary>
    private void Getloaithuoctinh()
    {
        List<Loaithuoctinh> fName = new List<Loaithuoctinh>();
        BussinessLogicLayer.Loaithuoctinhtopic fName1 = new BussinessLogicLayer.Loaithuoctinhtopic();
        DataAccessLayer.Loaithuoctinh fName2 = new DataAccessLayer.Loaithuoctinh();
        fName2.Trangthai = "1";
        fName = fName1.Getloaithuoctinh_trangthai(fName2);
        rptloaithuoctinh2.DataSource = fName;
        rptloaithuoctinh2.DataBind();
        rptloaithuoctinh.DataSource = fName;
        rptloaithuoctinh.DataBind();
        drdloaithuoctinh.DataSource = fName;
        drdloaithuoctinh.DataTextField = "Tenloaithuoctinh";
        drdloaithuoctinh.DataValueField = "Maloaithuoctinh";
        drdloaithuoctinh.DataBind();

    }

    /// <summary>
    /// Writes back every attribute row shown under every attribute type. Content comes from the
    /// plain text box when it is visible, otherwise from the rich editor. A row is updated only if
    /// it has content or an image, so clearing both leaves the stored row unchanged.
    /// </summary>
    private void Updatethuoctinh(String masanpham)
    {
        for (int i = 0; i < rptloaithuoctinh2.Items.Count; i++)
        {
            Repeater rptthuoctinh = (Repeater)rptloaithuoctinh2.Items[i].FindControl("rptthuoctinh");
            HiddenField hdfmaloaithuoctinh = (HiddenField)rptloaithuoctinh2.Items[i].FindControl("hdfmaloaithuoctinh");
            for (int j = 0; j < rptthuoctinh.Items.Count; j++)
            {
                HiddenField hdfmathuoctinh = (HiddenField)rptthuoctinh.Items[j].FindControl("hdfmathuoctinh");
                TextBox txttenthuoctinh = (TextBox)rptthuoctinh.Items[j].FindControl("txttenthuoctinh");
                CKEditor.NET.CKEditorControl CKEditorControl = (CKEditor.NET.CKEditorControl)rptthuoctinh.Items[j].FindControl("TextBox1");
                TextBox txt2 = (TextBox)rptthuoctinh.Items[j].FindControl("txttext1");
                FileUpload imgUrl = (FileUpload)rptthuoctinh.Items[j].FindControl("FileUpload1");
                HiddenField hdvthumnail = (HiddenField)rptthuoctinh.Items[j].FindControl("hdfanh");
                string anh = hdvthumnail.Value;
                // A new image for this row gets a generated name and is resized to widths 300,
                // 1200 and 70 in the root, Lightbox and Slidepro folders. If anything here throws,
                // the exception is discarded and the row is still updated.
                if (imgUrl.HasFile)
                {
                    try
                    {
                        DataAccessLayer.Thamso hinhanh = new DataAccessLayer.Thamso();
                        DataAccessLayer.Thamso dongchu = new DataAccessLayer.Thamso();
                        BussinessLogicLayer.Thamsotopic thamso = new BussinessLogicLayer.Thamsotopic();
                        hinhanh = thamso.Getthamso_bytenthamso("Ảnh đóng dấu");
                        dongchu = thamso.Getthamso_bytenthamso("Dòng chữ đóng dấu");

                        string path = Server.MapPath("~/User/images_upload/");
                        string path2 = Server.MapPath("~/User/images_upload/Tooltip/");
                        string path3 = Server.MapPath("~/User/images_upload/Lightbox/");
                        string path4 = Server.MapPath("~/User/images_upload/Slidepro/");
                        Imagetopic uploadimage = new Imagetopic();
                        anh = uploadimage.Renameimage(imgUrl.FileName);
                        uploadimage.Resize(path, Server.MapPath("~/User/images_upload/" + hinhanh.Noidung).ToString(), dongchu.Noidung, imgUrl.FileName, anh, 300, imgUrl.PostedFile.InputStream);
                        uploadimage.Resize(path3, Server.MapPath("~/User/images_upload/Lightbox/" + hinhanh.Noidung).ToString(), dongchu.Noidung, imgUrl.FileName, anh, 1200, imgUrl.PostedFile.InputStream);
                        uploadimage.Resize(path4, Server.MapPath("~/User/images_upload/Slidepro/" + hinhanh.Noidung).ToString(), dongchu.Noidung, imgUrl.FileName, anh, 70, imgUrl.PostedFile.InputStream);
                       
                    }
                    catch (Exception)
                    {
                    }
                }
                Thuoctinhsanphamtopic abc = new Thuoctinhsanphamtopic();
                DataAccessLayer.Thuoctinhsanpham _Thuoctinhsanpham = new DataAccessLayer.Thuoctinhsanpham();
                _Thuoctinhsanpham.Mathuoctinhsanpham = hdfmathuoctinh.Value;
                _Thuoctinhsanpham.Masanpham = masanpham;
                _Thuoctinhsanpham.Maloaithuoctinh = hdfmaloaithuoctinh.Value;
                if (txt2.Visible)
                {
                    _Thuoctinhsanpham.Noidung = txt2.Text;
                }
                else
                {
                    _Thuoctinhsanpham.Noidung = CKEditorControl.Text;
                }
                _Thuoctinhsanpham.Trangthai = "1";
                _Thuoctinhsanpham.Anh = anh;
                _Thuoctinhsanpham.Tenthuoctinh = txttenthuoctinh.Text;
                if (_Thuoctinhsanpham.Noidung != "" || _Thuoctinhsanpham.Anh != "")
                    abc.Updatethuoctinhsanpham(_Thuoctinhsanpham);
            }

        }
    }

    /// <summary>
    /// Inserts each queued row returned by Readtempthuoctinh as an attribute of this product. Any
    /// exception, including a result with no table, ends the loop silently, leaving the rows
    /// already inserted in place.
    /// </summary>
    private void Bosungthuoctinh(String masanpham)
    {
        Thuoctinhsanphamtopic temp = new Thuoctinhsanphamtopic();
        DataAccessLayer.Thuoctinhsanpham _Thuoctinhsanpham;
        DataSet des = new DataSet();
        des = temp.Readtempthuoctinh();
        try
        {
            for (int i = 0; i < des.Tables[0].Rows.Count; i++)
            {
                _Thuoctinhsanpham = new DataAccessLayer.Thuoctinhsanpham();
                _Thuoctinhsanpham.Masanpham = masanpham;
                _Thuoctinhsanpham.Maloaithuoctinh = des.Tables[0].Rows[i]["Maloaithuoctinh"].ToString();
                _Thuoctinhsanpham.Noidung = des.Tables[0].Rows[i]["Noidung"].ToString();
                _Thuoctinhsanpham.Anh = des.Tables[0].Rows[i]["Anh"].ToString();
                _Thuoctinhsanpham.Tenthuoctinh = des.Tables[0].Rows[i]["Tenthuoctinh"].ToString();
                temp.Insertthuoctinhsanpham(_Thuoctinhsanpham);
            }

        }
        catch
        {
        }
    }

    /// <summary>
    /// Fills each attribute-type tab with this product's attributes of that type, using product 0
    /// when the query value is absent, in the same way as Getsanpham.
    /// </summary>
    protected void rptloaithuoctinh2_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rptthuoctinh = (Repeater)e.Item.FindControl("rptthuoctinh");
        HiddenField hdfmaloaithuoctinh = (HiddenField)e.Item.FindControl("hdfmaloaithuoctinh");
        List<Thuoctinhsanpham> ls = new List<Thuoctinhsanpham>();
        Thuoctinhsanphamtopic fName = new Thuoctinhsanphamtopic();
        DataAccessLayer.Thuoctinhsanpham _Thuoctinhsanpham = new DataAccessLayer.Thuoctinhsanpham();
        _Thuoctinhsanpham.Maloaithuoctinh = hdfmaloaithuoctinh.Value;
        String masanpham = "0";
        if (Request.QueryString["Masanpham"] != null)
            masanpham = Request.QueryString["Masanpham"];
        _Thuoctinhsanpham.Masanpham = masanpham;
        ls = fName.GetallThuoctinhsanpham_bymasanpham_maloaithuoctinh(_Thuoctinhsanpham);
        rptthuoctinh.DataSource = ls;
        rptthuoctinh.DataBind();
    }


    /// <summary>
    /// Chooses the editing controls per attribute type. Types "1", "3" and "4" hide pnl3 and show
    /// TextBox1 as a rich editor linked to the file browser; type "2" hides pnl2; any other type
    /// keeps both panels.
    /// </summary>
    protected void rpttt_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        HiddenField hdfmaloaithuoctinh = (HiddenField)e.Item.FindControl("hdfmaloaithuoctinh");
        if (hdfmaloaithuoctinh.Value == "1" || hdfmaloaithuoctinh.Value == "3" || hdfmaloaithuoctinh.Value == "4")
        {
            Panel pnl3 = (Panel)e.Item.FindControl("pnl3");
            pnl3.Visible = false;
            
            
                if (hdfmaloaithuoctinh.Value == "1")
                {
                    CKEditor.NET.CKEditorControl TextBox1 = (CKEditor.NET.CKEditorControl)e.Item.FindControl("TextBox1");
                    CKFinder.FileBrowser _FileBrowser = new CKFinder.FileBrowser();
                    _FileBrowser.BasePath = "/ckfinder/";
                    _FileBrowser.SetupCKEditor(TextBox1);
                    TextBox1.Visible = true;
                }
                else
                {
                    CKEditor.NET.CKEditorControl TextBox1 = (CKEditor.NET.CKEditorControl)e.Item.FindControl("TextBox1");
                    CKFinder.FileBrowser _FileBrowser = new CKFinder.FileBrowser();
                    _FileBrowser.BasePath = "/ckfinder/";
                    _FileBrowser.SetupCKEditor(TextBox1);
                    TextBox1.Visible = true;
                }
            
        }
        else
        {
            if (hdfmaloaithuoctinh.Value == "2")
            {
                Panel pnl2 = (Panel)e.Item.FindControl("pnl2");
                pnl2.Visible = false;
            }
        }
    }
    /// <summary>
    /// Queues one new attribute when it has content or a pending upload. After an upload,
    /// Session["postedFile"] holds the HttpPostedFile, whose ToString is non-empty. Content is
    /// HTML-encoded before it is queued, and the image name comes from Session["postedFileName"].
    /// </summary>
    protected void bttthemthuoctinh_Click(object sender, EventArgs e)
    {
        if (txtnoidung.Text != "" || Session["postedFile"].ToString() != "")
        {
            DataSet des = new DataSet();
            List<DataAccessLayer.Thuoctinhsanpham> mhp = new List<DataAccessLayer.Thuoctinhsanpham>();
            DataAccessLayer.Thuoctinhsanpham _Thuoctinhsanpham = new DataAccessLayer.Thuoctinhsanpham();
            Thuoctinhsanphamtopic temp = new Thuoctinhsanphamtopic();
            des = temp.Readtempthuoctinh();
            _Thuoctinhsanpham.Maloaithuoctinh = drdloaithuoctinh.SelectedValue;
            _Thuoctinhsanpham.Noidung = System.Web.HttpUtility.HtmlEncode(txtnoidung.Text);
            _Thuoctinhsanpham.Tenthuoctinh = txttentt.Text.Trim();
            try
            {
                _Thuoctinhsanpham.Anh = Session["postedFileName"] as string;
            }
            catch
            {
            }
            temp.Inserttempthuoctinh(_Thuoctinhsanpham);
            // The queue is read again after the insert so that DataList1 lists every pending row,
            // including the new one.
            des = temp.Readtempthuoctinh();
            DataList1.DataSource = des;
            DataList1.DataBind();
            // The upload keys are cleared so the same image is not attached to the next queued
            // attribute.
            Session["postedFile"] = "";
            Session["postedFileName"] = "";
        }
        // The add form closes and the list of queued attributes is shown again, whether or not a
        // row was queued.
        pnlthemtt.Visible = false;
        pnldanhsachtt.Visible = true;

    }
    /// <summary>
    /// Header, footer and separator items are skipped; each data item shows the name of its
    /// attribute type, looked up from the hidden type id.
    /// </summary>
    protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            HiddenField hdfmaloaithuoctinh = (HiddenField)e.Item.FindControl("hdfmaloaithuoctinh");
            Literal ltrmaloaithuoctinh = (Literal)e.Item.FindControl("ltrmaloaithuoctinh");
            DataAccessLayer.Loaithuoctinh _Loaithuoctinh = new DataAccessLayer.Loaithuoctinh();
            BussinessLogicLayer.Loaithuoctinhtopic fName = new BussinessLogicLayer.Loaithuoctinhtopic();
            _Loaithuoctinh.Maloaithuoctinh = hdfmaloaithuoctinh.Value;
            _Loaithuoctinh = fName.Getloaithuoctinh_bymaloaithuoctinh(_Loaithuoctinh);
            ltrmaloaithuoctinh.Text = _Loaithuoctinh.Tenloaithuoctinh;
        }

    }

    /// <summary>
    /// Handles the async image upload: the file gets a generated name, is resized to widths 300,
    /// 1200 and 70 in the root, Lightbox and Slidepro folders, and its new name is written into the
    /// uploadResult element through script run on the top window. The posted file and the name are
    /// then kept in Session for bttthemthuoctinh_Click.
    /// </summary>
    protected void AsyncFileUpload1_UploadedComplete(object sender, AsyncFileUploadEventArgs e)
    {
        if (AsyncFileUpload1.HasFile)
        {
            DataAccessLayer.Thamso hinhanh = new DataAccessLayer.Thamso();
            DataAccessLayer.Thamso dongchu = new DataAccessLayer.Thamso();
            BussinessLogicLayer.Thamsotopic thamso = new BussinessLogicLayer.Thamsotopic();
            hinhanh = thamso.Getthamso_bytenthamso("Ảnh đóng dấu");
            dongchu = thamso.Getthamso_bytenthamso("Dòng chữ đóng dấu");
            string path = MapPath("~/User/images_upload/");
            string path2 = Server.MapPath("~/User/images_upload/Tooltip/");
            string path3 = Server.MapPath("~/User/images_upload/Lightbox/");
            string path4 = Server.MapPath("~/User/images_upload/Slidepro/");
            Imagetopic uploadimage = new Imagetopic();
            string thumnail = uploadimage.Renameimage(System.IO.Path.GetFileName(e.FileName));
            uploadimage.Resize(path, Server.MapPath("~/User/images_upload/" + hinhanh.Noidung).ToString(), dongchu.Noidung, System.IO.Path.GetFileName(e.FileName), thumnail, 300, AsyncFileUpload1.PostedFile.InputStream);
            uploadimage.Resize(path3, Server.MapPath("~/User/images_upload/Lightbox/" + hinhanh.Noidung).ToString(), dongchu.Noidung, System.IO.Path.GetFileName(e.FileName), thumnail, 1200, AsyncFileUpload1.PostedFile.InputStream);
            uploadimage.Resize(path4, Server.MapPath("~/User/images_upload/Slidepro/" + hinhanh.Noidung).ToString(), dongchu.Noidung, System.IO.Path.GetFileName(e.FileName), thumnail, 70, AsyncFileUpload1.PostedFile.InputStream);
 
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "size", "top.$get(\"" + uploadResult.ClientID + "\").innerHTML = '" + thumnail + "';", true);
            this.postedFile = AsyncFileUpload1.PostedFile;
            Session["postedFileName"] = thumnail;
        }
    }

    /// <summary>
    /// Opens the add-attribute form and registers a startup script that calls popup('popUpDiv').
    /// </summary>
    protected void bttbosungthuoctinh_Click(object sender, EventArgs e)
    {
        pnlthemtt.Visible = true;
        pnldanhsachtt.Visible = false;
        ScriptManager.RegisterStartupScript(this, this.GetType(), "CloseWindow", "popup('popUpDiv')", true);
    }
    protected void btthuybosungthuoctinh_Click(object sender, EventArgs e)
    {
        pnlthemtt.Visible = false;
        pnldanhsachtt.Visible = true;
    }
    /// <summary>
    /// The "xoa" command deletes the attribute row whose id is the command argument. Its type
    /// becomes the default tab so that, after the tabs are rebound, the same tab is selected.
    /// </summary>
    protected void rpttt_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        if (e.CommandName == "xoa")
        {
            HiddenField hdfmaloaithuoctinh = (HiddenField)e.Item.FindControl("hdfmaloaithuoctinh");
            DataAccessLayer.Thuoctinhsanpham _Thuoctinhsanpham = new DataAccessLayer.Thuoctinhsanpham();
            Thuoctinhsanphamtopic temp = new Thuoctinhsanphamtopic();
            _Thuoctinhsanpham.Mathuoctinhsanpham = e.CommandArgument.ToString();
            temp.Deletethuoctinhsanpham(_Thuoctinhsanpham);
            ViewState["defaulttab"]= hdfmaloaithuoctinh.Value;
            Getloaithuoctinh();
        }
    }

    #endregion
}
}
