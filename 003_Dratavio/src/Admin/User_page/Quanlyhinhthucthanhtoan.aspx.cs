/*
 * Runs an admin page that lists payment methods and lets the user add, edit, delete and switch the
 * status of each one. All data goes through Hinhthucthanhtoantopic, and type names come from
 * Loaihinhthucthanhtoantopic. The first load resets the panels, binds the list, fills both type
 * dropdowns and attaches the file browser to the two rich-text editors. Each later action is a
 * postback. The id chosen by the "sua" row command is kept in ViewState, and bttsua_Click reads it
 * back, so an edit must start from that command.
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
using BussinessLogicLayer;
using DataAccessLayer;
using CKFinder;
using CKEditor.NET;

namespace Dratavio.Admin.User_page
{
	public partial class Quanlyhinhthucthanhtoan : System.Web.UI.Page
	{
        /// <summary>
        /// Builds the URL prefix from the "language" app setting: "vi" gives "/vi" and an empty
        /// setting gives "". A missing key returns null, which is not equal to "", so the prefix
        /// becomes "/".
        /// </summary>
        protected string language = ConfigurationSettings.AppSettings["language"] != "" ? "/" + ConfigurationSettings.AppSettings["language"] : "";
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request. Later postbacks keep the list, dropdowns and panels
            // through view state, and each handler refreshes only what it changed.
            if (!IsPostBack)
            {
                // Stores fixed numbers in two session keys on first load; nothing in this class
                // reads them back.
                Session.Contents["Menucap1"] = 1;
                Session.Contents["Menucap2"] = 12;
                Getthongbao();
                Gethinhthucthanhtoan();
                Getloaihinhthucthanhtoan();
                // Attaches the CKFinder file browser to both the add editor and the edit editor,
                // under the same language prefix.
                fck();
            }
        }
        private void Gethinhthucthanhtoan()
        {
            // Loads every payment method and binds it to DataList1. Each successful insert,
            // update, status change or delete calls this again so the list matches the stored
            // data.
            List<Hinhthucthanhtoan> dstd = new List<Hinhthucthanhtoan>();
            Hinhthucthanhtoantopic tdtop = new Hinhthucthanhtoantopic();
            dstd = tdtop.GetallHinhthucthanhtoan();
            DataList1.DataSource = dstd;
            DataList1.DataBind();
        }
        private void fck()
        {

            FileBrowser _FileBrowser = new FileBrowser();

            _FileBrowser.BasePath = language + "/ckfinder/";
            _FileBrowser.SetupCKEditor(txtmota);
            _FileBrowser.SetupCKEditor(txtmotasua);
        }
        private void Getloaihinhthucthanhtoan()
        {
            List<Loaihinhthucthanhtoan> dstd = new List<Loaihinhthucthanhtoan>();
            Loaihinhthucthanhtoantopic tdtop = new Loaihinhthucthanhtoantopic();
            dstd = tdtop.GetallLoaihinhthucthanhtoan();
            // Binds the same type list to both dropdowns, with the type code as value and its name
            // as text. The edit handler can select a stored type only if that code appears in this
            // list.
            drdloailuu.DataSource = dstd;
            drdloailuu.DataValueField = "Maloaihinhthucthanhtoan";
            drdloailuu.DataTextField = "Tenloaihinhthucthanhtoan";
            drdloailuu.DataBind();

            drdloaisua.DataSource = dstd;
            drdloaisua.DataValueField = "Maloaihinhthucthanhtoan";
            drdloaisua.DataTextField = "Tenloaihinhthucthanhtoan";
            drdloaisua.DataBind();

            // Preselects the first type in the add form.
            drdloailuu.SelectedIndex = 0;
        }
        protected void bttloaihinhthucthanhtoan_Click(object sender, EventArgs e)
        {
            Response.Redirect(language + "/Quanlyloaihinhthucthanhtoan");
        }
        private void Getthongbao()
        {
            // Hides all four message boxes and returns to the list view, with only the add button
            // panel visible. Callers call this first and then show the box or panel they need.
            divcanhbao.Visible = false;
            divloi.Visible = false;
            divthanhcong.Visible = false;
            divthongtin.Visible = false;

            pnlluu.Visible = false;
            pnlthem.Visible = true;
            pnlsua.Visible = false;
        }
        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            // "sua" loads the record whose id is in CommandArgument and copies its fields into the
            // edit panel. Setting SelectedValue to a code that is not in a dropdown throws, so the
            // stored type and status must be among the bound items.
            if (e.CommandName == "sua")
            {
                Hinhthucthanhtoan td = new Hinhthucthanhtoan();
                Hinhthucthanhtoantopic tdtop = new Hinhthucthanhtoantopic();
                td.Mahinhthucthanhtoan = e.CommandArgument.ToString();
                td = tdtop.Gethinhthucthanhtoan_bymahinhthucthanhtoan(td);
                // Keeps the id across postbacks so that bttsua_Click knows which record to update.
                ViewState["Mahinhthucthanhtoan"] = td.Mahinhthucthanhtoan;
                txttensua.Text = td.Tenhinhthucthanhtoan;
                drdloaisua.SelectedValue = td.Maloaihinhthucthanhtoan;
                drdtrangthaisua.SelectedValue = td.Trangthai;
                txtthutusua.Text = td.Thutu;
                txtmotasua.Text = td.Mota;

                // Resets the panels after the fields are filled, then swaps the add panel for the
                // edit panel.
                Getthongbao();
                pnlthem.Visible = false;
                pnlsua.Visible = true;

                txttensua.Focus();
            }
            else if (e.CommandName == "trangthai")
            {
                // Reads the id from the row's hidden field, because CommandArgument here carries
                // the row's current status instead of its id.
                HiddenField hid = e.Item.FindControl("hdfmahinhthucthanhtoan") as HiddenField;
                Hinhthucthanhtoan td = new Hinhthucthanhtoan();
                Hinhthucthanhtoantopic tdtop = new Hinhthucthanhtoantopic();
                td.Mahinhthucthanhtoan = hid.Value;
                td = tdtop.Gethinhthucthanhtoan_bymahinhthucthanhtoan(td);
                // Flips the status: an argument of "1" stores "0", and any other value, such as
                // "0", stores "1".
                if (e.CommandArgument.ToString() == "1")
                {
                    td.Trangthai = "0";
                }
                else
                {
                    td.Trangthai = "1";
                }
                // Rebinds whether or not the update succeeded, and shows no message either way.
                tdtop.Updatehinhthucthanhtoan(td);
                Gethinhthucthanhtoan();
            }
            else if (e.CommandName == "xoa")
            {
                Hinhthucthanhtoan td = new Hinhthucthanhtoan();
                Hinhthucthanhtoantopic tdtop = new Hinhthucthanhtoantopic();
                td.Mahinhthucthanhtoan = e.CommandArgument.ToString();
                // Deletes by the id in CommandArgument. Only on success is the list rebound and a
                // message shown; a failed delete changes nothing on screen.
                if (tdtop.Deletehinhthucthanhtoan(td))
                {
                    Gethinhthucthanhtoan();
                    Getthongbao();
                    divthanhcong.Visible = true;
                    lblthanhcong.Text = "Thông báo: Xóa thành công.";
                }

            }
        }
        protected void bttthem_Click(object sender, EventArgs e)
        {
            // Opens the add form by resetting the panels and then swapping the add button for the
            // save panel.
            Getthongbao();
            pnlluu.Visible = true;
            pnlthem.Visible = false;
        }
        protected void bttluu_Click(object sender, EventArgs e)
        {
            Hinhthucthanhtoan td = new Hinhthucthanhtoan();
            Hinhthucthanhtoantopic tdtop = new Hinhthucthanhtoantopic();
            td.Tenhinhthucthanhtoan = txttenluu.Text.Trim();
            td.Maloaihinhthucthanhtoan = drdloailuu.SelectedValue;
            td.Trangthai=drdtrangthailuu.SelectedValue;
            // Passes the display order as raw text, with no number check on this page.
            td.Thutu = txtthutuluu.Text;
            td.Mota = txtmota.Text;
            // If the insert fails, nothing is reset, so the add panel stays open with what was
            // typed.
            if (tdtop.Inserthinhthucthanhtoan(td))
            {
                Gethinhthucthanhtoan();
                Getthongbao();
                divthanhcong.Visible = true;
                lblthanhcong.Text = "Thông báo: Thêm mới thành công.";
            }

        }
        protected void bttsua_Click(object sender, EventArgs e)
        {
            Hinhthucthanhtoan td = new Hinhthucthanhtoan();
            Hinhthucthanhtoantopic tdtop = new Hinhthucthanhtoantopic();
            // Uses the id stored by the "sua" command; the other fields come from the edit panel.
            td.Mahinhthucthanhtoan = ViewState["Mahinhthucthanhtoan"].ToString();
            td.Tenhinhthucthanhtoan = txttensua.Text.Trim();
            td.Maloaihinhthucthanhtoan = drdloaisua.SelectedValue;
            td.Trangthai = drdtrangthaisua.SelectedValue;
            td.Mota = txtmotasua.Text;
            td.Thutu = txtthutusua.Text;
            if (tdtop.Updatehinhthucthanhtoan(td))
            {
                Gethinhthucthanhtoan();
                Getthongbao();
                divthanhcong.Visible = true;
                lblthanhcong.Text = "Thông báo: Cập nhật thành công.";
                divthanhcong.Focus();

            }


        }
        protected void btthuy_Click(object sender, EventArgs e)
        {
            Getthongbao();
        }
        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            // Handles only data rows; header, footer and separator items have no hdfml or lblml
            // controls.
            if ((e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem))
            {
                HiddenField ma = (HiddenField)(e.Item.FindControl("hdfml"));
                Label ten = (Label)(e.Item.FindControl("lblml"));
                Loaihinhthucthanhtoan td = new Loaihinhthucthanhtoan();
                Loaihinhthucthanhtoantopic tdtop = new Loaihinhthucthanhtoantopic();
                td.Maloaihinhthucthanhtoan = ma.Value;
                // Looks up the type name for each row from the code in its hidden field. This
                // costs one lookup per row every time the list is bound.
                td = tdtop.Getloaihinhthucthanhtoan_bymaloaihinhthucthanhtoan(td);
                ten.Text = td.Tenloaihinhthucthanhtoan;

            }
        }
	}
}
