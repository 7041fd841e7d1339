/*
 * Edits one Hotrotructuyen record picked by the Mahotro query value. The first request fills the
 * form through Gethotrotructuyen_bymahotro, and bttthem_Click writes it back through
 * Updatehotrotructuyen, then shows divthanhcong or divloi.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Dratavio.Admin.User_page
{
public partial class Suahotrotructuyen : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The form is filled only on the first request so posted edits survive until the click
        // handler reads them.
        if (!IsPostBack)
        {
            Getthongbao();
            Gethotro();
        }
    }
    /// <summary>
    /// Hides all four message panels; the click handler then shows one.
    /// </summary>
    void Getthongbao()
    {
        divcanhbao.Visible = false;
        divloi.Visible = false;
        divthanhcong.Visible = false;
        divthongtin.Visible = false;
    }
    void Gethotro()
    {
        // With no Mahotro in the query string the lookup runs with "0".
        string mahotro = "0";
        if (Request.QueryString["Mahotro"] != null)
        {
            mahotro = Request.QueryString["Mahotro"];
        }
        DataAccessLayer.Hotrotructuyen _tracuudaily = new DataAccessLayer.Hotrotructuyen();
        BussinessLogicLayer.Hotrotructuyentopic _tracuudailytopic = new BussinessLogicLayer.Hotrotructuyentopic();

        _tracuudaily.Mahotro = mahotro;
        _tracuudaily = _tracuudailytopic.Gethotrotructuyen_bymahotro(_tracuudaily);

        
        txtmota.Value = _tracuudaily.Mota;
        txtnichname.Text = _tracuudaily.Nickname;
        txtTieude.Text = _tracuudaily.Tieude;
        // Both SelectedValue setters need the stored value to exist in their lists, or they throw.
        drdloai.SelectedValue = _tracuudaily.Loai;
        drdtrangthai.SelectedValue = _tracuudaily.Trangthai;
        
    }
    protected void bttthem_Click(object sender, EventArgs e)
    {
        // The key is read again from the query string on save, so the update targets the record
        // the form was filled from.
        string mahotro = "0";
        if (Request.QueryString["Mahotro"] != null)
        {
            mahotro = Request.QueryString["Mahotro"];
        }


        DataAccessLayer.Hotrotructuyen _hotrotructuyen = new DataAccessLayer.Hotrotructuyen();
        BussinessLogicLayer.Hotrotructuyentopic _hotrotructuyentopic = new BussinessLogicLayer.Hotrotructuyentopic();
        _hotrotructuyen.Mahotro = mahotro;
        _hotrotructuyen.Tieude = txtTieude.Text;
        _hotrotructuyen.Nickname = txtnichname.Text;
        _hotrotructuyen.Mota = txtmota.Value;
        _hotrotructuyen.Loai = drdloai.SelectedValue;
        _hotrotructuyen.Trangthai = drdtrangthai.SelectedValue;
        // Either way Getthongbao clears the panels first so only the outcome panel shows, and the
        // posted values stay in the form.
        if (_hotrotructuyentopic.Updatehotrotructuyen(_hotrotructuyen))
        {
            Getthongbao();
            divthanhcong.Visible = true;
        }
        else
        {
            Getthongbao();
            divloi.Visible = true;
        }

    }
}
}
