/*
 * Edits one image-collection record picked by the Masuutap query value. On the first request it
 * binds a category tree and fills the form from the stored record. On submit it writes the form
 * back through BosuutapAnhtopic.Updatebosuutapanh. Clicking a tree entry stores that category's id
 * in hdfparentid and shows its name in lblparentid, and the save reads the id back from there. The
 * old image name waits in lblanhcu so a save without an upload keeps it, and Getthongbao clears
 * the message panels before one is shown.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using System.IO;
using System.Data.SqlClient;
using DataAccessLayer;
using BussinessLogicLayer;
using FredCK.FCKeditorV2;
using CKFinder;
using Common;

namespace Dratavio.Admin.User_page
{
public partial class Suabosuutapanh : System.Web.UI.Page
{
    protected string language = ConfigurationSettings.AppSettings["language"] != "" ? "/" + ConfigurationSettings.AppSettings["language"] : "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // Data loads only on the first request, because on postbacks the controls keep their
        // values through view state and refilling them here would overwrite what the user typed
        // before the click handler reads it.
        if (!IsPostBack)
        {
            Getdanhmucgoc();
            Getthongbao(); Getbosuutapanh();
        }
    }
    private void Getbosuutapanh()
    {
        // With no Masuutap in the query string the lookup runs with the key "0".
        string masuutap = "0";
        if (Request.QueryString["Masuutap"] != null)
        {
            masuutap = Request.QueryString["Masuutap"];
        }
        BosuutapAnh _bosuutap = new BosuutapAnh();
        BosuutapAnhtopic _bosuutaptopic = new BosuutapAnhtopic();

        _bosuutap.Masuutap = masuutap;
        _bosuutap = _bosuutaptopic.Getbosuutapanh_bymasuutap(_bosuutap);

        txtChieurong.Text = _bosuutap.Chieurong;
        txtChieucao.Text = _bosuutap.Chieucao;
        txtMota.Value = _bosuutap.Mota;
        txtTensuutap.Text = _bosuutap.Tensuutap;
        txtThutu.Text = _bosuutap.Thutu;
        txtURL.Text = _bosuutap.URL;
        // SelectedValue must match an item already in cboTrangthai, so a stored status missing
        // from the list makes this setter throw.
        cboTrangthai.SelectedValue = _bosuutap.Trangthai;
        // The hidden field carries the category id across postbacks, and btnInsert_Click saves it
        // as Danhmuc.
        hdfparentid.Value = _bosuutap.Danhmuc;
        Danhmuc _danhmuc = new Danhmuc();
        Danhmuctopic _danhmuctopic = new Danhmuctopic();
        // Convert.ToInt16 needs the stored category to be a whole number from -32768 to 32767,
        // otherwise it throws before the label is set.
        _danhmuc = _danhmuctopic.Getdanhmuc_bymadanhmuc(Convert.ToInt16(_bosuutap.Danhmuc));
        lblparentid.Text = _danhmuc.Tendanhmuc;
        // The current file name is parked in this label so btnInsert_Click can reuse it when no
        // new file is uploaded.
        lblanhcu.Text = _bosuutap.Anh;

    }
    protected void btnInsert_Click(object sender, EventArgs e)
    {
        // An empty hdfparentid means no category is set, so nothing is saved and divloi is shown
        // instead.
        if (hdfparentid.Value != "")
        {
            // This holds the Masuutap query value and becomes the record key below, while the
            // record's own ParentID is fixed to "0".
            string parentid = "0";
            if (Request.QueryString["Masuutap"] != null)
            {
                parentid = Request.QueryString["Masuutap"];
            }
            string anh = lblanhcu.Text;
            if (fileAnh.HasFile)
            {
                try
                {
                    // The upload goes to ~/Anh/ under the last path segment of the client's file
                    // name, and a file of the same name there is replaced.
                    string savePath = Server.MapPath("~/Anh/");
                    string tenfile = Path.GetFileName(fileAnh.FileName);
                    // The extension is lowercased before the check, so "Photo.JPG" gives ".jpg"
                    // and passes, while "notes.txt" throws and is caught below.
                    string duoi = Path.GetExtension(tenfile).ToLowerInvariant();
                    if (duoi != ".jpg" && duoi != ".jpeg" && duoi != ".png" && duoi != ".gif" && duoi != ".bmp")
                        throw new Exception("Invalid image file type.");
                    fileAnh.SaveAs(savePath + tenfile);
                    anh = tenfile;
                }
                //try to catch any errors if they occur
                catch (Exception ex)
                {
                    // After a rejected type or a failed save the message is written into the
                    // response and anh keeps the old name, so the update still runs with the
                    // previous image.
                    Response.Write(ex.Message.ToString());
                }
            }
            BosuutapAnh _bosuutap = new BosuutapAnh();
            _bosuutap.Masuutap = parentid;
            _bosuutap.Tensuutap = txtTensuutap.Text;
            _bosuutap.Danhmuc = hdfparentid.Value;
            _bosuutap.Anh = anh;
            _bosuutap.Mota = txtMota.Value;
            _bosuutap.URL = txtURL.Text;
            _bosuutap.Chieucao = txtChieucao.Text;
            _bosuutap.Chieurong = txtChieurong.Text;
            _bosuutap.Thutu = txtThutu.Text;
            _bosuutap.Trangthai = cboTrangthai.SelectedValue;
            _bosuutap.ParentID = "0";
            BosuutapAnhtopic _bosuutaptopic = new BosuutapAnhtopic();
            // On success the record and tree are reloaded from the store so the form shows what
            // was saved; on failure the posted values stay and divcanhbao is shown.
            if (_bosuutaptopic.Updatebosuutapanh(_bosuutap))
            {
                Getthongbao();
                divthanhcong.Visible = true;
                Getbosuutapanh();
                Getdanhmucgoc();
            }
            else
            {
                Getthongbao();
                divcanhbao.Visible = true;
            }

        }
        else
        {
            Getthongbao();
            divloi.Visible = true;
        }
    }
    /// <summary>
    /// Hides all four message panels so that callers can then make exactly one visible.
    /// </summary>
    private void Getthongbao()
    {
        divcanhbao.Visible = false;
        divloi.Visible = false;
        divthanhcong.Visible = false;
        divthongtin.Visible = false;
    }
    /// <summary>
    /// Binds the categories whose parent is 0, and each bound item raises
    /// rptdanhmuccha_ItemDataBound, which fills in the next level.
    /// </summary>
    private void Getdanhmucgoc()
    {
        List<Danhmuc> _danhmuc = new List<Danhmuc>();
        Danhmuctopic _danhmuctopic = new Danhmuctopic();
        _danhmuc = _danhmuctopic.GetDanhmuc_byparentid(0);
        rptdanhmuccha.DataSource = _danhmuc;
        rptdanhmuccha.DataBind();
    }
    /// <summary>
    /// For each item it reads the category id from hdfdanhmuccon, fetches that category's children
    /// and binds them to the nested repeater, hiding listdmcon when there are none so no empty
    /// sublist renders.
    /// </summary>
    protected void rptdanhmuccha_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rptdanhmuccon = (Repeater)e.Item.FindControl("rptdanhmuccon");
        HiddenField _hdfdanhmuccon = (HiddenField)e.Item.FindControl("hdfdanhmuccon");
        List<Danhmuc> _danhmuc = new List<Danhmuc>();
        Danhmuctopic _danhmuctopic = new Danhmuctopic();
        _danhmuc = _danhmuctopic.GetDanhmuc_byparentid(Convert.ToInt16(_hdfdanhmuccon.Value));
        HtmlControl listdmcon = (HtmlControl)e.Item.FindControl("listdmcon");
        if (_danhmuc.Count == 0) listdmcon.Visible = false; else listdmcon.Visible = true;
        rptdanhmuccon.DataSource = _danhmuc;
        rptdanhmuccon.DataBind();
    }
    /// <summary>
    /// Applies the same child lookup to an item that holds rptdanhmucchau, which gives the tree one
    /// more level.
    /// </summary>
    protected void rptdanhmucchau_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rptdanhmucchau = (Repeater)e.Item.FindControl("rptdanhmucchau");
        HiddenField _hdfdanhmuccon = (HiddenField)e.Item.FindControl("hdfdanhmuccon");
        List<Danhmuc> _danhmuc = new List<Danhmuc>();
        Danhmuctopic _danhmuctopic = new Danhmuctopic();
        _danhmuc = _danhmuctopic.GetDanhmuc_byparentid(Convert.ToInt16(_hdfdanhmuccon.Value));
        HtmlControl listdmcon = (HtmlControl)e.Item.FindControl("listdmcon");
        if (_danhmuc.Count == 0) listdmcon.Visible = false; else listdmcon.Visible = true;
        rptdanhmucchau.DataSource = _danhmuc;
        rptdanhmucchau.DataBind();
    }
    /// <summary>
    /// The "danhmuc" command argument is a category id, which becomes the selected category for the
    /// next save, and any other command is ignored.
    /// </summary>
    protected void rptdanhmuccha_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        if (e.CommandName == "danhmuc")
        {
            hdfparentid.Value = e.CommandArgument.ToString();
            Danhmuc _danhmuc = new Danhmuc();
            Danhmuctopic _danhmuctopic = new Danhmuctopic();
            _danhmuc = _danhmuctopic.Getdanhmuc_bymadanhmuc(Convert.ToInt16(e.CommandArgument.ToString()));
            lblparentid.Text = _danhmuc.Tendanhmuc;
        }
    }
}
}
