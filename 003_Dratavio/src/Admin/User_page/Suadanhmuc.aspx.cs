/*
 * Edits one category picked by the Madanhmuc query value. The first request fills the URL list,
 * the category-type list and the form, and hooks CKFinder into the description editor. Every
 * request rebinds the parent-category tree and hides the message panels. Picking a tree entry
 * stores its id in hdfparentid, where "-1" marks the top level and becomes "0" on save.
 * bttthem_Click gathers the form, saves uploaded image and icon files, falls back to the previous
 * values in lblanhcu, lblicon and ltrduongdancu, and calls Danhmuctopic.Updatedanhmuc.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.UI.WebControls;
using DataAccessLayer;
using BussinessLogicLayer;
using System.Collections.Generic;
using CKFinder;
using Common;

namespace Dratavio.Admin.User_page
{
public partial class Suadanhmuc : System.Web.UI.Page
{
    /// <summary>
    /// This is the prefix for site-relative URLs: "/" plus the language setting, or empty when that
    /// setting is an empty string. It is used for the file-browser path and the image URLs.
    /// </summary>
    protected string language = ConfigurationSettings.AppSettings["language"] != "" ? "/" + ConfigurationSettings.AppSettings["language"] : "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Geturl();
            Session.Contents["Menucap1"] = 4; Session.Contents["Menucap2"] = 6;
            // The order matters here: Getloaidanhmuc selects index 0 as a default, and Getdanhmuc
            // runs after it so the record's own type replaces that default.
            Getloaidanhmuc(); Getdanhmuc(); fck();
        }
        // These calls also run on postbacks, so the tree is rebound on every request and any
        // message panel left from an earlier response is hidden before a click handler, which runs
        // after Page_Load, shows one.
        Getdanhmucgoc(); Getthongbao();
    }
    private void fck()
    {
        // Attaches CKFinder's file browser, served from the language-prefixed /ckfinder/ path, to
        // the txtMota editor.
        CKFinder.FileBrowser _FileBrowser = new CKFinder.FileBrowser();
        _FileBrowser.BasePath = language + "/ckfinder/";
        _FileBrowser.SetupCKEditor(txtMota);
    }
    private void Getthongbao()
    {
        divloi.Visible = false;
        divthanhcong.Visible = false;
    }
    private void Getdanhmuc()
    {
        Danhmuc _danhmuc = new Danhmuc();
        Danhmuctopic _danhmuctopic = new Danhmuctopic();
        // With no Madanhmuc in the query string the lookup uses "0", and Convert.ToInt16 throws if
        // the value is not a whole number in Int16 range.
        string madanhmuc = "0";
        if (Request.QueryString["Madanhmuc"] != null)
            madanhmuc = Request.QueryString["Madanhmuc"];
        _danhmuc = _danhmuctopic.Getdanhmuc_bymadanhmuc(Convert.ToInt16(madanhmuc));
        txttendanhmuc.Value = _danhmuc.Tendanhmuc;
        drdloaidanhmuc.SelectedValue = _danhmuc.Maloaidanhmuc;
        // The current URL is kept here as the last fallback in bttthem_Click.
        ltrduongdancu.Text = _danhmuc.URL;
        lblanhcu.Text = _danhmuc.Anh;
        // An empty image name shows no_image.gif, while lblanhcu keeps the raw, possibly empty,
        // name for the save.
        if (_danhmuc.Anh != "")
            imganhcu.ImageUrl = language + "/User/images_upload/" + _danhmuc.Anh;
        else
            imganhcu.ImageUrl = language + "/User/images_upload/no_image.gif";
        txtthutu.Value = _danhmuc.Thutu;
        drdtrangthai.SelectedValue = _danhmuc.Trangthai;
        drdtinhtrang.SelectedValue = _danhmuc.Khoa;
        txttukhoa.Value = _danhmuc.Tukhoa;
        txtdescription.Value = _danhmuc.Gioithieu;
        lblicon.Text = _danhmuc.Mau;
        // The icon URL is built from Mau with no empty check, unlike the image above.
        imgicon.ImageUrl = language + "/User/images_upload/" + _danhmuc.Mau;
        txtMota.Text = _danhmuc.Mota;
        hdfparentid.Value = _danhmuc.ParentID;
        txtkyhieu.Text = _danhmuc.Kyhieu;
        // A ParentID of "0" means top level and gets the fixed label; any other value costs a
        // second lookup to fetch the parent's name.
        if (_danhmuc.ParentID == "0")
            lblparentid.Text = "Danh mục cha";
        else
        {
            Danhmuc __danhmuc = new Danhmuc();
            __danhmuc = _danhmuctopic.Getdanhmuc_bymadanhmuc(Convert.ToInt16(_danhmuc.ParentID));
            lblparentid.Text = __danhmuc.Tendanhmuc;
        }
        // Only "1" ticks the box; any other value leaves the checkbox as it already is.
        if (_danhmuc.Hinhthuc == "1")
        {
            ckbhinhthuc.Checked = true;
        }
    }
    private void Getloaidanhmuc()
    {
        // Loads the category types through GetLoaidanhmuc_tinhtrang(1), shows Tenloaidanhmuc and
        // posts Maloaidanhmuc, then preselects the first entry.
        List<Loaidanhmuc> _loaidanhmuc = new List<Loaidanhmuc>();
        Loaidanhmuctopic _loaidanhmuctopic = new Loaidanhmuctopic();
        _loaidanhmuc = _loaidanhmuctopic.GetLoaidanhmuc_tinhtrang(1);
        drdloaidanhmuc.DataSource = _loaidanhmuc;
        drdloaidanhmuc.DataTextField = "Tenloaidanhmuc";
        drdloaidanhmuc.DataValueField = "Maloaidanhmuc";
        drdloaidanhmuc.DataBind();
        drdloaidanhmuc.SelectedIndex = 0;
    }
    private void Getdanhmucgoc()
    {
        List<Danhmuc> _danhmuc = new List<Danhmuc>();
        Danhmuctopic _danhmuctopic = new Danhmuctopic();
        _danhmuc = _danhmuctopic.GetDanhmuc_byparentid(0);
        // A synthetic entry with Madanhmuc "-1" is appended after the real roots so the user can
        // choose the top level, and both the ItemCommand handler and bttthem_Click treat "-1" as
        // that choice.
        Danhmuc _d=new Danhmuc();
        _d.Tendanhmuc="Danh mục cha";
        _d.Madanhmuc="-1";
        _d.ParentID="0";
        _danhmuc.Add(_d);
        rptdanhmuccha.DataSource = _danhmuc;
        rptdanhmuccha.DataBind();
    }
    /// <summary>
    /// For each item it reads its id from hdfdanhmuccon, loads the children, hides listdmcon when
    /// there are none and binds the nested repeater.
    /// </summary>
    protected void rptdanhmuccha_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rptdanhmuccon = (Repeater)e.Item.FindControl("rptdanhmuccon");
        HiddenField _hdfdanhmuccon = (HiddenField)e.Item.FindControl("hdfdanhmuccon");
        List<Danhmuc> _danhmuc = new List<Danhmuc>();
        Danhmuctopic _danhmuctopic = new Danhmuctopic();
        _danhmuc = _danhmuctopic.GetDanhmuc_byparentid(Convert.ToInt16(_hdfdanhmuccon.Value));
        System.Web.UI.HtmlControls.HtmlControl listdmcon = (System.Web.UI.HtmlControls.HtmlControl)e.Item.FindControl("listdmcon");
        if (_danhmuc.Count == 0) listdmcon.Visible = false; else listdmcon.Visible = true;
        rptdanhmuccon.DataSource = _danhmuc;
        rptdanhmuccon.DataBind();
    }
    /// <summary>
    /// Applies the same child lookup to an item that holds rptdanhmucchau, one level further down.
    /// </summary>
    protected void rptdanhmucchau_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rptdanhmucchau = (Repeater)e.Item.FindControl("rptdanhmucchau");
        HiddenField _hdfdanhmuccon = (HiddenField)e.Item.FindControl("hdfdanhmuccon");
        List<Danhmuc> _danhmuc = new List<Danhmuc>();
        Danhmuctopic _danhmuctopic = new Danhmuctopic();
        _danhmuc = _danhmuctopic.GetDanhmuc_byparentid(Convert.ToInt16(_hdfdanhmuccon.Value));
        System.Web.UI.HtmlControls.HtmlControl listdmcon = (System.Web.UI.HtmlControls.HtmlControl)e.Item.FindControl("listdmcon");
        if (_danhmuc.Count == 0) listdmcon.Visible = false; else listdmcon.Visible = true;
        rptdanhmucchau.DataSource = _danhmuc;
        rptdanhmucchau.DataBind();
    }
    protected void rptdanhmuccha_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        if (e.CommandName == "danhmuc")
        {
            // Choosing the category being edited as its own parent is refused: hdfparentid keeps
            // its previous value and a script alert is written into the response.
            if (e.CommandArgument.ToString() != Request.QueryString["Madanhmuc"])
                hdfparentid.Value = e.CommandArgument.ToString();
            else
            {
                HttpContext.Current.Response.Write("<SCRIPT LANGUAGE='JavaScript'>alert('Bạn không thể chọn danh mục cha của danh mục là chính nó!')</SCRIPT>");
            }
            // "-1" gets the fixed top-level label; otherwise the name is looked up from the
            // command argument.
            if (hdfparentid.Value == "-1")
                lblparentid.Text = "Danh mục cha";
            else
            {
                Danhmuc _danhmuc = new Danhmuc();
                Danhmuctopic _danhmuctopic = new Danhmuctopic();
                _danhmuc = _danhmuctopic.Getdanhmuc_bymadanhmuc(Convert.ToInt16(e.CommandArgument.ToString()));
                lblparentid.Text = _danhmuc.Tendanhmuc;
            }
        }
    }
    protected void bttthem_Click(object sender, EventArgs e)
    {
        // Every field starts from a default, so values never set below, such as link staying
        // empty, are still defined when the object is built.
        string madanhmuc = "0"; string ten = ""; string kyhieu = ""; string mota = ""; string parentid = "0";
        string maloai = "0"; string url = ""; string link = ""; string anh = ""; string thutu = "0";
        string trangthai = "0"; string khoa = "0"; string mau = ""; string tukhoa = ""; string gioithieu = "";
        string hinhthuc = "0";
        // An empty lblparentid means no parent was resolved, so the save is skipped and divloi is
        // shown.
        if (lblparentid.Text == "")
        {
            divloi.Visible = true;
            divloi.Focus();
        }
        else
        {
            Common.Stringtopic sttopic = new Common.Stringtopic();
            ten = txttendanhmuc.Value;
            // The key starts as Stringtopic.ConvertToUnSign applied to the name, and a non-blank
            // trimmed txtkyhieu replaces it.
            kyhieu = sttopic.ConvertToUnSign(txttendanhmuc.Value);
            if (txtkyhieu.Text.Trim() != "")
                kyhieu = txtkyhieu.Text.Trim();
            mota = txtMota.Text;
            // "-1" from the synthetic entry is stored as "0", while a top-level record loaded with
            // ParentID "0" passes through unchanged.
            if (hdfparentid.Value != "-1")
            {
                parentid = hdfparentid.Value;
            }
            else
            {
                parentid = "0";
            }
            maloai = drdloaidanhmuc.SelectedValue;
            // A typed URL wins, then a real drdurl choice, then the old URL; so with the text box
            // blank and drdurl left on its "null" placeholder, the URL from ltrduongdancu is kept.
            if (txturl.Value.Trim() != "")
                url = txturl.Value.Trim();
            else
            {
                if (drdurl.SelectedValue != "null")
                    url = drdurl.SelectedValue;
                else
                    url = ltrduongdancu.Text;
            }
            // The image is saved under ~/User/images_upload/ only when IsImageFile accepts its
            // extension; a rejected file is skipped with no message, and exceptions from SaveAs
            // are caught and written to the response.
            if (fileAnh.HasFile)
            {
                try
                {
                    string savePath = Server.MapPath("~/User/images_upload/");
                    string tenfile = System.IO.Path.GetFileName(fileAnh.FileName);
                    if (IsImageFile(tenfile))
                    {
                        fileAnh.SaveAs(savePath + tenfile);
                        anh = tenfile;
                    }
                }
                //try to catch any errors if they occur
                catch (Exception ex)
                {
                    Response.Write(ex.Message.ToString());
                }
            }
            // When no new image was stored, the previous file name held in lblanhcu is saved
            // again.
            if (anh == "") anh = lblanhcu.Text;
            if (Request.QueryString["Madanhmuc"] != null)
                madanhmuc = Request.QueryString["Madanhmuc"];
            thutu = txtthutu.Value;
            trangthai = drdtrangthai.SelectedValue;
            khoa = drdtinhtrang.SelectedValue;
            // The icon follows the same extension check, but this SaveAs sits outside any
            // try/catch, so its exceptions leave the handler; without a valid upload the name in
            // lblicon is kept.
            if (fulicon.HasFile && IsImageFile(System.IO.Path.GetFileName(fulicon.FileName)))
            {
                string savePath = Server.MapPath("~/User/images_upload/");
                string tenicon = System.IO.Path.GetFileName(fulicon.FileName);
                fulicon.SaveAs(savePath + tenicon);
                mau = tenicon;
            }
            else
            {
                mau = lblicon.Text;
            }
            tukhoa = txttukhoa.Value;
            gioithieu = txtdescription.Value;
            // Hinhthuc becomes "1" only when the box is ticked and otherwise stays at its default
            // "0".
            if (ckbhinhthuc.Checked)
            {
                hinhthuc = "1";
            }


            Danhmuc _danhmuc = new Danhmuc();
            Danhmuctopic _danhmuctopic = new Danhmuctopic();
            _danhmuc.Madanhmuc = madanhmuc;
            _danhmuc.Tendanhmuc = ten;
            _danhmuc.Kyhieu = kyhieu;
            _danhmuc.Mota = mota;
            _danhmuc.ParentID = parentid;
            _danhmuc.Maloaidanhmuc = maloai;
            _danhmuc.URL = url;
            _danhmuc.Link = link;
            _danhmuc.Anh = anh;
            _danhmuc.Thutu = thutu;
            _danhmuc.Trangthai = trangthai;
            _danhmuc.Khoa = khoa;
            _danhmuc.Mau = mau;
            _danhmuc.Tukhoa = tukhoa;
            _danhmuc.Gioithieu = gioithieu;
            _danhmuc.Hinhthuc = hinhthuc;
            // On success the tree and form are reloaded from the store; on failure divloi shows
            // and the posted values stay.
            if (_danhmuctopic.Updatedanhmuc(_danhmuc))
            {
                Getthongbao();
                divthanhcong.Visible = true;
                divthanhcong.Focus();
                Getdanhmucgoc(); Getdanhmuc();
            }
            else
            {
                Getthongbao();
                divloi.Visible = true;
                divloi.Focus();
            }
        }
    }
    /// <summary>
    /// Lowercases the extension and accepts seven image types, so "Logo.PNG" gives ".png" and is
    /// true, while a name with no extension gives "" and is false.
    /// </summary>
    private static bool IsImageFile(string fileName)
    {
        string ext = System.IO.Path.GetExtension(fileName).ToLowerInvariant();
        return ext == ".jpg" || ext == ".jpeg" || ext == ".png" || ext == ".gif" || ext == ".bmp" || ext == ".ico" || ext == ".webp";
    }
    /// <summary>
    /// URLtopic.Getdrdurl fills the list, then a "null" placeholder is appended and selected, and
    /// bttthem_Click reads "null" as no choice.
    /// </summary>
    private void Geturl()
    {
        URLtopic _urltopic = new URLtopic();
        _urltopic.Getdrdurl(drdurl);
        drdurl.Items.Add(new System.Web.UI.WebControls.ListItem("Chọn đường dẫn", "null"));
        drdurl.SelectedIndex = drdurl.Items.IndexOf(drdurl.Items.FindByValue("null"));
    }
}
}
