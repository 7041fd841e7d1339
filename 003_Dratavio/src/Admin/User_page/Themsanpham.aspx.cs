/*
 * ASP.NET Web Forms admin page that creates a product, its category links and its attributes. On
 * first load it writes an empty list to the temporary attribute store, binds the category tree,
 * currency list and attribute types, and resets the inputs; on every request it attaches CKFinder
 * to the editors. btnInsert_Click gathers the checked category IDs from Gettick, saves the main
 * image and an attachment, and inserts a Sanpham. When the insert returns a nonzero ID, it writes
 * attributes from the per-type repeater (Themthuoctinh) and then from the temporary store
 * (Bosungthuoctinh). Extra attributes come from a popup: AsyncFileUpload1 saves an image and puts
 * its new name in Session["postedFileName"], and bttthemthuoctinh_Click appends an entry to the
 * store and consumes that name.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataAccessLayer;
using BussinessLogicLayer;
using System.Data.OleDb;
using System.IO;
using CKFinder;
using System.Data.SqlClient;
using Common;

namespace Dratavio.Admin.User_page
{
public class Themsanpham : System.Web.UI.Page
{
    protected ScriptManager ScriptManager1;
    protected HtmlGenericControl divthanhcong;
    protected HtmlGenericControl divloi;
    protected Repeater rptloaithuoctinh;
    protected Button btnInsert;
    protected TextBox txtTensanpham;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected CKEditor.NET.CKEditorControl txtChitiet;
    protected CKEditor.NET.CKEditorControl txtTomtat;
    protected TextBox txttukhoa;
    protected FileUpload fileAnh;
    protected TextBox txtGia;
    protected TextBox txtgiacu;
    protected Label lblparentid;
    protected HiddenField hdfparentid;
    protected Repeater rptdanhmuccha;
    protected TextBox txtsoluong;
    protected TextBox txtkhuyenmai;
    protected FileUpload flieDinhkem;
    protected TextBox txtThutu;
    protected DropDownList cboMakieutien;
    protected DropDownList cboTrangthai;
    protected TextBox txtThue;
    protected TextBox txtCuocvanchuen;
    protected Repeater rptloaithuoctinh2;
    protected UpdatePanel UpdatePanel1;
    protected Panel pnldanhsachtt;
    protected DataList DataList1;
    protected Button bttbosungthuoctinh;
    protected Panel pnlthemtt;
    protected ImageButton imbhuybosungthuoctinh;
    protected TextBox txttentt;
    protected DropDownList drdloaithuoctinh;
    protected CKEditor.NET.CKEditorControl txtnoidung;
    protected AjaxControlToolkit.AsyncFileUpload AsyncFileUpload1;
    protected System.Web.UI.WebControls.Image Throbber;
    protected Label uploadResult;
    protected Button bttthemthuoctinh;

    /// <summary>
    /// Prefixes the configured language with a slash when the setting is non-empty. For example,
    /// "en" gives "/en", so fck and rpttt_ItemDataBound use the CKFinder base path "/en/ckfinder/".
    /// An empty setting gives "" and the path "/ckfinder/".
    /// </summary>
    protected string language = (System.Configuration.ConfigurationSettings.AppSettings["language"] != "" ? "/" + System.Configuration.ConfigurationSettings.AppSettings["language"] : "");

    /// <summary>
    /// Keeps the last async-uploaded file in session so it survives across requests. Page_Load
    /// stores an empty string under the same key, and for that value the `as` cast in the getter
    /// returns null.
    /// </summary>
    public System.Web.HttpPostedFile postedFile
    {
        get { return Session["postedFile"] as System.Web.HttpPostedFile; }
        set { Session.Add("postedFile", value); }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first GET. On postbacks, view state keeps the bound lists and typed
        // values, so rebinding here would discard the user's input.
        if (!IsPostBack)
        {
            //ghi file xml
            List<Thuoctinhsanpham> listttsp = new List<Thuoctinhsanpham>();
            Thuoctinhsanphamtopic _topictttsp = new Thuoctinhsanphamtopic();
            _topictttsp.Writetempthuoctinh(listttsp);
            Getdanhmucgoc();
            Getthongbao();
            loadComboKieutien();
            cboTrangthai.SelectedIndex = 0;
            Getloaithuoctinh();
            // Both session keys start as empty strings because bttthemthuoctinh_Click calls
            // ToString on Session["postedFile"]. If the key were missing, that call would throw a
            // NullReferenceException.
            Session["postedFile"] = "";
            Session["postedFileName"] = "";
        }
        // Runs on every request, postbacks included, so the three editors get their CKFinder setup
        // each time the page renders.
        fck();
    }

    /// <summary>
    /// Resets the form to its defaults and hides both message divs. Callers that want a message
    /// must set the div visible after this call: btnInsert_Click shows divthanhcong on success and
    /// divloi when no category is checked.
    /// </summary>
    private void Getthongbao()
    {
        txtChitiet.Text = "";
        txtCuocvanchuen.Text = "0";
        txtGia.Text = "0";
        txtkhuyenmai.Text = "";
        txtnoidung.Text = "";
        txtsoluong.Text = "0";
        txtTensanpham.Text = "";
        txttentt.Text = "";
        txtThue.Text = "0";
        txtThutu.Text = "0";
        txtTomtat.Text = "";
        txttukhoa.Text = "";
        uploadResult.Text = "";
        divloi.Visible = false;
        divthanhcong.Visible = false;
    }
    /// <summary>
    /// Binds the currency dropdown with the display name as text and the code as value.
    /// btnInsert_Click later converts that value with Convert.ToInt16.
    /// </summary>
    private void loadComboKieutien()
    {
        List<Kieutien> _ListKieutien = new List<Kieutien>();
        Kieutientopic _TopicKieutien = new Kieutientopic();
        _ListKieutien = _TopicKieutien.Getallkieutien();

        cboMakieutien.DataSource = _ListKieutien;
        cboMakieutien.DataTextField = "Tenkieutien";
        cboMakieutien.DataValueField = "Makieutien";
        cboMakieutien.DataBind();
    }
    /// <summary>
    /// Binds the root level of the category tree, passing 1 and 0, to rptdanhmuccha. Its
    /// ItemDataBound handler then fills the nested levels as each item is bound.
    /// </summary>
    private void Getdanhmucgoc()
    {
        List<Danhmuc> _ListDanhmuc = new List<Danhmuc>();
        Danhmuctopic _topic = new Danhmuctopic();
        _ListDanhmuc = _topic.Getdanhmuc_bymaloaidanhmuc_parentid(1, 0);

        rptdanhmuccha.DataSource = _ListDanhmuc;
        rptdanhmuccha.DataBind();
    }
    /// <summary>
    /// Fills each item's child repeater with the categories whose parent is the ID in
    /// hdfdanhmuccon. The listdmcon wrapper is hidden when there are no children, so empty sublists
    /// render nothing. An ID outside the Int16 range makes Convert.ToInt16 throw an
    /// OverflowException.
    /// </summary>
    protected void rptdanhmuccha_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rptdanhmuccon = (Repeater)e.Item.FindControl("rptdanhmuccon");
        HiddenField hdfdanhmuccon = (HiddenField)e.Item.FindControl("hdfdanhmuccon");

        List<Danhmuc> _ListDanhmuc = new List<Danhmuc>();
        Danhmuctopic _topic = new Danhmuctopic();
        _ListDanhmuc = _topic.GetDanhmuc_byparentid(Convert.ToInt16(hdfdanhmuccon.Value));

        HtmlControl listdmcon = (HtmlControl)e.Item.FindControl("listdmcon");
        if (_ListDanhmuc.Count == 0)
            listdmcon.Visible = false;
        else
            listdmcon.Visible = true;
        rptdanhmuccon.DataSource = _ListDanhmuc;
        rptdanhmuccon.DataBind();
    }
    /// <summary>
    /// Applies the same pattern one level down: it loads the children of this item's category into
    /// its own rptdanhmucchau and hides listdmcon when that list is empty.
    /// </summary>
    protected void rptdanhmucchau_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rptdanhmucchau = (Repeater)e.Item.FindControl("rptdanhmucchau");
        HiddenField hdfdanhmuccon = (HiddenField)e.Item.FindControl("hdfdanhmuccon");

        List<Danhmuc> _ListDanhmuc = new List<Danhmuc>();
        Danhmuctopic _topic = new Danhmuctopic();
        _ListDanhmuc = _topic.GetDanhmuc_byparentid(Convert.ToInt16(hdfdanhmuccon.Value));

        HtmlControl listdmcon = (HtmlControl)e.Item.FindControl("listdmcon");
        if (_ListDanhmuc.Count == 0)
            listdmcon.Visible = false;
        else
            listdmcon.Visible = true;
        rptdanhmucchau.DataSource = _ListDanhmuc;
        rptdanhmucchau.DataBind();
    }
    /// <summary>
    /// Handles the "danhmuc" command by storing its argument in hdfparentid. "-1" shows a fixed
    /// label; any other value is looked up so the label shows that category's name.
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
                Danhmuc _Danhmuc = new Danhmuc();
                Danhmuctopic _topictopic = new Danhmuctopic();
                _Danhmuc = _topictopic.Getdanhmuc_bymadanhmuc(Convert.ToInt16(e.CommandArgument.ToString()));
                lblparentid.Text = _Danhmuc.Tendanhmuc;
            }
        }
    }
    /// <summary>
    /// Sets Vietnamese as the interface language on txtTomtat only, then points the CKFinder file
    /// browser at the language-prefixed path for all three editors.
    /// </summary>
    private void fck()
    {
        txtTomtat.Language = "vi";
        FileBrowser _filebrowser = new FileBrowser();
        _filebrowser.BasePath = language + "/ckfinder/";
        _filebrowser.SetupCKEditor(txtTomtat);
        _filebrowser.SetupCKEditor(txtChitiet);
        _filebrowser.SetupCKEditor(txtnoidung);
    }
    /// <summary>
    /// Walks up to four nesting levels of the category repeaters in document order: rptdanhmuccha,
    /// rptdanhmuccon, rptdanhmucchau, and the rptdanhmucchau inside each of its items. It appends
    /// the hdfdanhmuccon value of every checked ckbdanhmuccha. The result starts and ends with a
    /// comma, so checking 3 and then 12 gives ",3,12,". With nothing checked it stays ",".
    /// </summary>
    protected string Gettick()
    {
        string lst = ",";
        for (int i = 0; i < rptdanhmuccha.Items.Count; i++)
        {
            Repeater rptdanhmuccon = (Repeater)rptdanhmuccha.Items[i].FindControl("rptdanhmuccon");
            HiddenField hid = (HiddenField)rptdanhmuccha.Items[i].FindControl("hdfdanhmuccon");
            CheckBox ck1 = (CheckBox)rptdanhmuccha.Items[i].FindControl("ckbdanhmuccha");
            if (ck1.Checked)
                lst = lst + hid.Value + ",";

            for (int j = 0; j < rptdanhmuccon.Items.Count; j++)
            {
                Repeater rptdanhmucchau = (Repeater)rptdanhmuccon.Items[j].FindControl("rptdanhmucchau");
                HiddenField hid2 = (HiddenField)rptdanhmuccon.Items[j].FindControl("hdfdanhmuccon");
                CheckBox ck2 = (CheckBox)rptdanhmuccon.Items[j].FindControl("ckbdanhmuccha");
                if (ck2.Checked)
                    lst = lst + hid2.Value + ",";

                for (int k = 0; k < rptdanhmucchau.Items.Count; k++)
                {
                    // The fourth level is found by the same control ID, rptdanhmucchau, inside
                    // each third-level item.
                    Repeater rptdanhmucs = (Repeater)rptdanhmucchau.Items[k].FindControl("rptdanhmucchau");
                    HiddenField hid3 = (HiddenField)rptdanhmucchau.Items[k].FindControl("hdfdanhmuccon");
                    CheckBox ck3 = (CheckBox)rptdanhmucchau.Items[k].FindControl("ckbdanhmuccha");
                    if (ck3.Checked)
                        lst = lst + hid3.Value + ",";

                    // This is the deepest level visited. Checkboxes nested below it are not
                    // collected.
                    for (int s = 0; s < rptdanhmucs.Items.Count; s++)
                    {
                        HiddenField hid4 = (HiddenField)rptdanhmucs.Items[s].FindControl("hdfdanhmuccon");
                        CheckBox ck4 = (CheckBox)rptdanhmucs.Items[s].FindControl("ckbdanhmuccha");
                        if (ck4.Checked)
                            lst = lst + hid4.Value + ",";
                    }
                }
            }
        }
        return lst;
    }
    /// <summary>
    /// Reads and converts the form fields, saves any uploads, and builds a Sanpham whose numeric
    /// fields are all stored as strings. It inserts the product and, on success, adds its
    /// attributes. Parsing happens before any upload, so a bad number throws before a file is
    /// written.
    /// </summary>
    protected void btnInsert_Click(object sender, EventArgs e)
    {
        string m = Gettick();
        // "," is the value Gettick returns when no category is checked. In that case the else
        // branch resets the form and shows divloi.
        if (m != ",")
        {
            string Tensp = txtTensanpham.Text;
            Common.Stringtopic _topic = new Common.Stringtopic();
            // Kyhieu is the product name after Stringtopic.ConvertToUnSign.
            string Kyhieu = _topic.ConvertToUnSign(txtTensanpham.Text);
            string Danhmuc = m;
            string mota = Convert.ToString(txtTomtat.Text);
            string Chitiet = Convert.ToString(txtChitiet.Text);
            // Sort order defaults to 100 when the box is "0" or empty. Otherwise it is parsed as
            // Int16, so "5" gives 5, and non-numeric text throws a FormatException.
            int thutu = 100;
            if (txtThutu.Text != "0" && txtThutu.Text != "")
                thutu = Convert.ToInt16(txtThutu.Text);
            // Both prices are parsed with the server's current culture, and an empty box gives 0.
            double Gia = 0;
            if (txtGia.Text != "")
            {
                Gia = Convert.ToDouble(txtGia.Text);
            }
            double Giacu = 0;
            if (txtgiacu.Text != "")
                Giacu = Convert.ToDouble(txtgiacu.Text);

            int makieutien = Convert.ToInt16(cboMakieutien.SelectedValue);

            int Trangthai = Convert.ToInt16(cboTrangthai.SelectedValue);
            // Tax and shipping have no empty check. Getthongbao seeds both with "0", but a box the
            // user clears makes Convert.ToInt32 throw a FormatException.
            int Thue = Convert.ToInt32(txtThue.Text);
            int Cuocvanchuen = Convert.ToInt32(txtCuocvanchuen.Text);

            string Anh = "";
            string filedinhkem = "";
            string Tukhoa = txttukhoa.Text;
            // Takes the watermark file and text from the parameters named "Ảnh đóng dấu" and "Dòng
            // chữ đóng dấu". Renameimage picks the stored name, and Resize writes the image with
            // size 400 to the upload root and with size 1200 to Lightbox. Both Resize calls are
            // given the same upload InputStream.
            if (fileAnh.HasFile)
            {
                try
                {
                    Thamso _thamso9, _thamso100;
                    Thamsotopic _thamsotopic = new Thamsotopic();
                    _thamso9 = new Thamso();
                    _thamso100 = new Thamso();
                    _thamso9 = _thamsotopic.Getthamso_bytenthamso("Ảnh đóng dấu");
                    _thamso100 = _thamsotopic.Getthamso_bytenthamso("Dòng chữ đóng dấu");

                    string path = Server.MapPath("~/User/images_upload/");
                    string pathToolip = Server.MapPath("~/User/images_upload/Tooltip/");
                    string pathLightbox = Server.MapPath("~/User/images_upload/Lightbox/");
                    Imagetopic _Imagetopic = new Imagetopic();
                    Anh = _Imagetopic.Renameimage(fileAnh.FileName);
                    _Imagetopic.Resize(path, Server.MapPath("~/User/images_upload/" + _thamso9.Noidung).ToString(), _thamso100.Noidung, fileAnh.FileName, Anh, 400, fileAnh.PostedFile.InputStream);
                    _Imagetopic.Resize(pathLightbox, Server.MapPath("~/User/images_upload/Lightbox/" + _thamso9.Noidung).ToString(), _thamso100.Noidung, fileAnh.FileName, Anh, 1200, fileAnh.PostedFile.InputStream);
                }
                catch (Exception ex)
                {
                    Response.Write(ex.Message.ToString());
                }
            }
            // Path.GetFileName drops any directory part of the client's file name; for example
            // "..\\a.pdf" gives "a.pdf". The resolved path must also start with the upload folder
            // before SaveAs runs. The file keeps its original name, so SaveAs replaces an existing
            // file of the same name.
            if (flieDinhkem.HasFile)
            {
                try
                {
                    string path = Server.MapPath("~/User/images_upload/");
                    string tendinhkem = Path.GetFileName(flieDinhkem.FileName);
                    string basePath = Path.GetFullPath(path);
                    string fullPath = Path.GetFullPath(Path.Combine(basePath, tendinhkem));
                    if (tendinhkem != "" && fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                    {
                        flieDinhkem.SaveAs(fullPath);
                        filedinhkem = tendinhkem;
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
            // A new product starts with zero sales and zero votes.
            int soluongban = 0;
            int soluongbinhchon = 0;
            Sanpham _sp = new Sanpham();
            _sp.Tensanpham = Tensp;
            _sp.Kyhieu = Kyhieu;
            _sp.Danhmuc = Danhmuc;
            _sp.Mota = mota;
            _sp.Chitiet = Chitiet;
            _sp.Anh = Anh;
            _sp.Thutu = thutu.ToString();
            _sp.Gia = Gia.ToString();
            _sp.Giacu = Giacu.ToString();
            _sp.Makieutien = makieutien.ToString();
            _sp.Trangthai = Trangthai.ToString();
            _sp.Filedinhkem = filedinhkem;
            _sp.Thue = Thue.ToString();
            _sp.Cuocvanchuyen = Cuocvanchuen.ToString();
            _sp.Soluong = soluong.ToString();
            _sp.Soluongban = soluongban.ToString();
            _sp.Soluongbinhchon = soluongbinhchon.ToString();
            _sp.Khuyenmai = khuyenmai;
            
            _sp.Tukhoa = Tukhoa;


            Sanphamtopic _topic2 = new Sanphamtopic();
            // Insertsanpham returns the new product ID. A return of 0 skips the form reset, the
            // success message and both attribute inserts.
            int spiden = _topic2.Insertsanpham(_sp);
            if (spiden != 0)
            {
                
                //----them thuoc tinh
                Getthongbao();
                divthanhcong.Visible = true;    
                Themthuoctinh(spiden.ToString());            
                Bosungthuoctinh(spiden.ToString());
            }
        }
        else
        {
            Getthongbao();
            divloi.Visible = true;  
        }
    }
    /// <summary>
    /// Redirecting to the same URL produces a fresh GET, so Page_Load's first-load branch runs
    /// again and resets the page.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        Response.Redirect(Request.RawUrl);
    }
    /// <summary>
    /// Loads attribute types whose Trangthai is "1" and binds the same list to three controls.
    /// rptloaithuoctinh2 holds the per-type inputs read by Themthuoctinh, and the dropdown supplies
    /// the type for popup entries.
    /// </summary>
    private void Getloaithuoctinh()
    {
        List<Loaithuoctinh> _listloai = new List<Loaithuoctinh>();
        Loaithuoctinhtopic _topic = new Loaithuoctinhtopic();
        Loaithuoctinh _loai = new Loaithuoctinh();
        _loai.Trangthai = "1";
        _listloai = _topic.Getloaithuoctinh_trangthai(_loai);
        rptloaithuoctinh2.DataSource = _listloai;
        rptloaithuoctinh2.DataBind();

        rptloaithuoctinh.DataSource = _listloai;
        rptloaithuoctinh.DataBind();

        drdloaithuoctinh.DataSource = _listloai;
        drdloaithuoctinh.DataTextField = "Tenloaithuoctinh";
        drdloaithuoctinh.DataValueField = "Maloaithuoctinh";
        drdloaithuoctinh.DataBind();

        
    }
    /// <summary>
    /// Reads the watermark parameters once, then visits every attribute row of every type in
    /// rptloaithuoctinh2. Each row holds a name box (Label1), an editor (TextBox1), a plain box
    /// (txttext1) and an upload (FileUpload1). A row is inserted for the given product only when it
    /// has text or an image.
    /// </summary>
    private void Themthuoctinh(string masanpham)
    {
        Thamso _thamso9 = new Thamso();
        Thamso _thamso100 = new Thamso();
        Thamsotopic _thamsotopic = new Thamsotopic();
        _thamso9 = _thamsotopic.Getthamso_bytenthamso("Ảnh đóng dấu");
        _thamso100 = _thamsotopic.Getthamso_bytenthamso("Dòng chữ đóng dấu");

        for (int i = 0; i < rptloaithuoctinh2.Items.Count; i++)
        {
            Repeater rptthuoctinh = (Repeater)rptloaithuoctinh2.Items[i].FindControl("rptthuoctinh");
            HiddenField hdfmaloaithuoctinh = (HiddenField)rptloaithuoctinh2.Items[i].FindControl("hdfmaloaithuoctinh");

            for (int j = 0; j < rptthuoctinh.Items.Count; j++)
            {
                TextBox txttenthuoctinh = (TextBox)rptthuoctinh.Items[j].FindControl("Label1");
                CKEditor.NET.CKEditorControl txtnoidung = (CKEditor.NET.CKEditorControl)rptthuoctinh.Items[j].FindControl("TextBox1");
                TextBox txtnoidung2 = (TextBox)rptthuoctinh.Items[j].FindControl("txttext1");
                FileUpload filethuoctinh = (FileUpload)rptthuoctinh.Items[j].FindControl("FileUpload1");
                string filetailen = "";
                // The attribute image is written at sizes 300, 1200 and 70 to the root, Lightbox
                // and Slidepro folders. Errors are swallowed, and filetailen keeps the renamed
                // value once Renameimage has returned.
                if (filethuoctinh.HasFile)
                {
                    try
                    {
                        string path = Server.MapPath("~/User/images_upload/");
                        string pathToolip = Server.MapPath("~/User/images_upload/Tooltip/");
                        string pathLightbox = Server.MapPath("~/User/images_upload/Lightbox/");
                        string pathslidepro = Server.MapPath("~/User/images_upload/Slidepro/");
                        Imagetopic _Imagetopic = new Imagetopic();
                        filetailen = _Imagetopic.Renameimage(filethuoctinh.FileName);
                        _Imagetopic.Resize(path, Server.MapPath("~/User/images_upload/" + _thamso9.Noidung).ToString(), _thamso100.Noidung, filethuoctinh.FileName, filetailen, 300, filethuoctinh.PostedFile.InputStream);
                        _Imagetopic.Resize(pathLightbox, Server.MapPath("~/User/images_upload/Lightbox/" + _thamso9.Noidung).ToString(), _thamso100.Noidung, filethuoctinh.FileName, filetailen, 1200, filethuoctinh.PostedFile.InputStream);
                        _Imagetopic.Resize(pathslidepro, Server.MapPath("~/User/images_upload/Slidepro/" + _thamso9.Noidung).ToString(), _thamso100.Noidung, filethuoctinh.FileName, filetailen, 70, filethuoctinh.PostedFile.InputStream);
                    }
                    catch (Exception)
                    {
                    }
                }
                if (txtnoidung.Text != "" || filetailen != "" || txtnoidung2.Text != "")
                {
                    Thuoctinhsanpham _ttsp;
                    Thuoctinhsanphamtopic _topic = new Thuoctinhsanphamtopic();
                    _ttsp = new Thuoctinhsanpham();
                    _ttsp.Masanpham = masanpham;
                    _ttsp.Maloaithuoctinh = hdfmaloaithuoctinh.Value;
                    // Plain text takes priority over the editor. For example, txttext1 "Red" with
                    // editor text "<p>x</p>" stores "Red".
                    if (txtnoidung2.Text != "")
                        _ttsp.Noidung = txtnoidung2.Text;
                    else
                        _ttsp.Noidung = txtnoidung.Text;
                    _ttsp.Trangthai = "1";
                    _ttsp.Anh = filetailen;
                    _ttsp.Tenthuoctinh = txttenthuoctinh.Text;

                    _topic.Insertthuoctinhsanpham(_ttsp);
                }
            }
        }
    }

    /// <summary>
    /// Copies every row of the temporary store into a real attribute of the given product, using
    /// the columns Maloaithuoctinh, Noidung, Anh and Tenthuoctinh. Any exception, including a
    /// DataSet with no tables, ends the loop silently, and rows already inserted stay.
    /// </summary>
    private void Bosungthuoctinh(string masanpham)
    {
        Thuoctinhsanphamtopic _topic = new Thuoctinhsanphamtopic();
        Thuoctinhsanpham _tttsp;
        DataSet _data = new DataSet();
        _data = _topic.Readtempthuoctinh();
        try
        {
            
            for (int i = 0; i < _data.Tables[0].Rows.Count; i++)
            {
                _tttsp = new Thuoctinhsanpham();
                _tttsp.Masanpham = masanpham;
                _tttsp.Maloaithuoctinh = _data.Tables[0].Rows[i]["Maloaithuoctinh"].ToString();
                _tttsp.Noidung = _data.Tables[0].Rows[i]["Noidung"].ToString();
                _tttsp.Anh = _data.Tables[0].Rows[i]["Anh"].ToString();
                _tttsp.Tenthuoctinh = _data.Tables[0].Rows[i]["Tenthuoctinh"].ToString();
                _topic.Insertthuoctinhsanpham(_tttsp);
            }
        }
        catch
        { }
    }

    /// <summary>
    /// For each attribute type, sets only Maloaithuoctinh on the query object and binds the rows
    /// GetallThuoctinhsanpham_bynoidung_maloaithuoctinh returns to that type's rptthuoctinh.
    /// </summary>
    protected void rptloaithuoctinh2_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rptthuoctinh = (Repeater)e.Item.FindControl("rptthuoctinh");
        HiddenField hdfmaloaithuoctinh = (HiddenField)e.Item.FindControl("hdfmaloaithuoctinh");

        List<Thuoctinhsanpham> _listthuoctinhsanpham = new List<Thuoctinhsanpham>();
        Thuoctinhsanphamtopic _tttsptopic = new Thuoctinhsanphamtopic();
        Thuoctinhsanpham _ttsp = new Thuoctinhsanpham();
        _ttsp.Maloaithuoctinh = hdfmaloaithuoctinh.Value;
        _listthuoctinhsanpham = _tttsptopic.GetallThuoctinhsanpham_bynoidung_maloaithuoctinh(_ttsp);

        rptthuoctinh.DataSource = _listthuoctinhsanpham;
        rptthuoctinh.DataBind();

    }
    protected void rpttt_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        HiddenField maloaithuoctinhttth = (HiddenField)e.Item.FindControl("hdfmaloaithuoctinh");
        // Types "1", "3" and "4" hide pnl3 and show the TextBox1 editor with CKFinder attached.
        // Both branches do the same setup. Type "2" hides pnl2 instead, and any other type leaves
        // both panels as the markup defines them.
        if (maloaithuoctinhttth.Value == "1" || maloaithuoctinhttth.Value == "3" || maloaithuoctinhttth.Value == "4")
        {
            Panel pnldtext = (Panel)e.Item.FindControl("pnl3");
            pnldtext.Visible = false;
            if (maloaithuoctinhttth.Value == "1")
            {
                CKEditor.NET.CKEditorControl txtnoidung = (CKEditor.NET.CKEditorControl)e.Item.FindControl("TextBox1");

                //Llên quan đến CKEdittor
                FileBrowser _filebrowser2 = new FileBrowser();
                _filebrowser2.BasePath = language + "/ckfinder/";
                _filebrowser2.SetupCKEditor(txtnoidung);
                txtnoidung.Visible = true;

            }
            else
            {
                
                CKEditor.NET.CKEditorControl txtnoidung = (CKEditor.NET.CKEditorControl)e.Item.FindControl("TextBox1");

                //Llên quan đến CKEdittor
                FileBrowser _filebrowser2 = new FileBrowser();
                _filebrowser2.BasePath = language + "/ckfinder/";
                _filebrowser2.SetupCKEditor(txtnoidung);
                txtnoidung.Visible = true;
                
            }
        }
        else if (maloaithuoctinhttth.Value == "2")
        {
            Panel pnlimg = (Panel)e.Item.FindControl("pnl2");
            pnlimg.Visible = false;
        }
        
            
    }

    //—----THUOC TINH------
    private void Deletefilethuoctinh()
    {
        Filetopic _file = new Filetopic();
        _file.DeleteFile("~/User/XML/Thuoctinh.xml");
    }

    /// <summary>
    /// Adds one popup attribute to the temporary store when either the editor has text or
    /// Session["postedFile"] no longer holds "". An HttpPostedFile stored by the async upload
    /// converts to a non-empty type name, so an upload alone is enough. The panels switch back to
    /// the list whether or not an entry was added.
    /// </summary>
    protected void bttthemthuoctinh_Click(object sender, EventArgs e)
    {
        if (txtnoidung.Text != "" || Session["postedFile"].ToString() != "")
        {
            DataSet _data = new DataSet();
            List<Thuoctinhsanpham> _List = new List<Thuoctinhsanpham>();
            Thuoctinhsanpham _tt = new Thuoctinhsanpham();
            Thuoctinhsanphamtopic _topic = new Thuoctinhsanphamtopic();
            _data = _topic.Readtempthuoctinh();
            _tt.Maloaithuoctinh = drdloaithuoctinh.SelectedValue;
            // The editor's markup is HTML-encoded before storing, so "<b>" becomes "&lt;b&gt;".
            // Bosungthuoctinh later inserts it in that encoded form.
            _tt.Noidung = Server.HtmlEncode(txtnoidung.Text);
            _tt.Tenthuoctinh = txttentt.Text.Trim();
            try
            {
                _tt.Anh = Session["postedFileName"] as string;
            }
            catch
            { }
            _topic.Inserttempthuoctinh(_tt);

            // The store is read again after the insert so DataList1 shows the entry just added.
            _data = _topic.Readtempthuoctinh();
            DataList1.DataSource = _data;
            DataList1.DataBind();
            // Clearing both keys means the next popup entry cannot reuse this image unless a new
            // file is uploaded.
            Session["postedFile"] = "";
            Session["postedFileName"] = "";
        }
        pnlthemtt.Visible = false;
        pnldanhsachtt.Visible = true;

    }
    protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        // Only data rows are handled, not header, footer or separator items. Each row makes one
        // lookup to replace the type code with its name.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            HiddenField hdfmaloaithuoctinh = (HiddenField)e.Item.FindControl("hdfmaloaithuoctinh");
            Literal ltrmaloaithuoctinh = (Literal)e.Item.FindControl("ltrmaloaithuoctinh");

            Loaithuoctinh _loaithuoctinh = new Loaithuoctinh();
            Loaithuoctinhtopic _tt = new Loaithuoctinhtopic();
            _loaithuoctinh.Maloaithuoctinh = hdfmaloaithuoctinh.Value;
            _loaithuoctinh = _tt.Getloaithuoctinh_bymaloaithuoctinh(_loaithuoctinh);
            ltrmaloaithuoctinh.Text = _loaithuoctinh.Tenloaithuoctinh;




        }
    }
    /// <summary>
    /// Runs for the async upload. It applies the same watermark and writes the three sizes (300,
    /// 1200, 70) as Themthuoctinh, using Path.GetFileName to drop any client path. It then puts the
    /// new name into uploadResult in the top window through a client script. The file and its new
    /// name go into session for bttthemthuoctinh_Click.
    /// </summary>
    protected void AsyncFileUpload1_UploadedComplete(object sender, AjaxControlToolkit.AsyncFileUploadEventArgs e)
    {
        if (AsyncFileUpload1.HasFile)
        {
            Thamso _thamso9 = new Thamso();
            Thamso _thamso100 = new Thamso();
            Thamsotopic _thamsotopic = new Thamsotopic();
            _thamso9 = _thamsotopic.Getthamso_bytenthamso("Ảnh đóng dấu");
            _thamso100 = _thamsotopic.Getthamso_bytenthamso("Dòng chữ đóng dấu");


            string path = MapPath("~/User/images_upload/");
            string pathToolip = Server.MapPath("~/User/images_upload/Tooltip/");
            string pathLightbox = Server.MapPath("~/User/images_upload/Lightbox/");
            string pathslidepro = Server.MapPath("~/User/images_upload/Slidepro/");
            Imagetopic _Imagetopic = new Imagetopic();
            string newfilename = _Imagetopic.Renameimage(System.IO.Path.GetFileName(e.FileName));
            _Imagetopic.Resize(path, Server.MapPath("~/User/images_upload/" + _thamso9.Noidung).ToString(), _thamso100.Noidung, System.IO.Path.GetFileName(e.FileName), newfilename, 300, AsyncFileUpload1.PostedFile.InputStream);
            _Imagetopic.Resize(pathLightbox, Server.MapPath("~/User/images_upload/Lightbox/" + _thamso9.Noidung).ToString(), _thamso100.Noidung, System.IO.Path.GetFileName(e.FileName), newfilename, 1200, AsyncFileUpload1.PostedFile.InputStream);
            _Imagetopic.Resize(pathslidepro, Server.MapPath("~/User/images_upload/Slidepro/" + _thamso9.Noidung).ToString(), _thamso100.Noidung, System.IO.Path.GetFileName(e.FileName), newfilename, 70, AsyncFileUpload1.PostedFile.InputStream);
            
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "size", "top.$get(\"" + uploadResult.ClientID + "\").innerHTML = '" + newfilename +"';", true);
            postedFile = AsyncFileUpload1.PostedFile;
            Session["postedFileName"] = newfilename;
        }
    }

    protected void bttbosungthuoctinh_Click(object sender, EventArgs e)
    {
        //ナユーザはボタンを押し、ポップアップが出る
        pnlthemtt.Visible = true;
        pnldanhsachtt.Visible = false;
        // The script is registered as a startup script so popup('popUpDiv') runs after the page or
        // partial update has loaded.
        ScriptManager.RegisterStartupScript(this, this.GetType(), "CloseWindow", "popup('popUpDiv')", true);
    }
    /// <summary>
    /// Cancels the popup by switching the panels back to the attribute list. The temporary store
    /// and session keys are left unchanged.
    /// </summary>
    protected void btthuybosungthuoctinh_Click(object sender, EventArgs e)
    {
        pnlthemtt.Visible = false;
        pnldanhsachtt.Visible = true;
    }
}
}
