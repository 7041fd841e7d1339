/*
 * Runs an admin page for payment-method types with inline add, edit, status toggle and delete. It
 * follows the same panel pattern as the payment-method page. Getthongbao resets the page to the
 * list view, and each handler then opens one panel or shows one message. The id chosen for editing
 * is carried in ViewState to bttsua_Click, and the list is rebound after each successful change.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BussinessLogicLayer;
using DataAccessLayer;
using System.Collections.Generic;
namespace Dratavio.Admin.User_page
{
	public partial class Quanlyloaihinhthucthanhtoan : System.Web.UI.Page
	{
        protected string language = ConfigurationSettings.AppSettings["language"] != "" ? "/" + ConfigurationSettings.AppSettings["language"] : "";

        protected void Page_Load(object sender, EventArgs e)
        {
            // Loads only on first request, because the list and panels survive postbacks in view
            // state.
            if (!IsPostBack)
            {
                Getthongbao();
                Getloaihinhthucthanhtoan();
            }
        }
        private void Getloaihinhthucthanhtoan()
        {
            List<Loaihinhthucthanhtoan> dstd = new List<Loaihinhthucthanhtoan>();
            Loaihinhthucthanhtoantopic tdtop = new Loaihinhthucthanhtoantopic();
            // Loads all types and binds them to DataList1.
            dstd = tdtop.GetallLoaihinhthucthanhtoan();
            DataList1.DataSource = dstd;
            DataList1.DataBind();
        }
        /// <summary>
        /// Opens the add form; on this page this button shows the save panel rather than going to
        /// another page.
        /// </summary>
        protected void bttloaihinhthucthanhtoan_Click(object sender, EventArgs e)
        {
            Getthongbao();
            pnlluu.Visible = true;
            pnlthem.Visible = false;
        }
        private void Getthongbao()
        {
            // Hides all message boxes and returns to the list view, with only the add button panel
            // visible.
            divcanhbao.Visible = false;
            divloi.Visible = false;
            divthanhcong.Visible = false;
            divthongtin.Visible = false;
            pnlluu.Visible = false;
            pnlthem.Visible = true;
            pnlsua.Visible = false;
        }
        protected void bttluu_Click(object sender, EventArgs e)
        {
            Loaihinhthucthanhtoan td = new Loaihinhthucthanhtoan();
            Loaihinhthucthanhtoantopic tdtop = new Loaihinhthucthanhtoantopic();
            td.Tenloaihinhthucthanhtoan = txttenloailuu.Text.Trim();
            // On this page drdloailuu holds the status choice, not a type.
            td.Trangthai = drdloailuu.SelectedValue;
            // A failed insert leaves the add panel open and shows no message.
            if (tdtop.Insertloaihinhthucthanhtoan(td))
            {
                Getloaihinhthucthanhtoan();
                Getthongbao();
                divthanhcong.Visible = true;
                lblthanhcong.Text = "Thông báo: Thêm mới thành công.";
            }

        }
        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            if (e.CommandName == "sua")
            {
                Loaihinhthucthanhtoan td = new Loaihinhthucthanhtoan();
                Loaihinhthucthanhtoantopic tdtop = new Loaihinhthucthanhtoantopic();
                // Loads the type by the id in CommandArgument and keeps that id in ViewState for
                // bttsua_Click. The stored status must be an item of drdsua, or setting
                // SelectedValue throws.
                td.Maloaihinhthucthanhtoan = e.CommandArgument.ToString();
                td = tdtop.Getloaihinhthucthanhtoan_bymaloaihinhthucthanhtoan(td);
                ViewState["Maloaihinhthucthanhtoan"] = td.Maloaihinhthucthanhtoan;
                txtsua.Text = td.Tenloaihinhthucthanhtoan;
                drdsua.SelectedValue = td.Trangthai;

                // Resets the panels after filling the fields, then shows the edit panel in place
                // of the add button.
                Getthongbao();
                pnlthem.Visible = false;
                pnlsua.Visible = true;

                txtsua.Focus();
            }
            else if (e.CommandName == "trangthai")
            {
                // The row's hidden field "hdfmahoadon" supplies the type id, because
                // CommandArgument carries the current status.
                HiddenField hid = (HiddenField)e.Item.FindControl("hdfmahoadon");
                Loaihinhthucthanhtoan td = new Loaihinhthucthanhtoan();
                Loaihinhthucthanhtoantopic tdtop = new Loaihinhthucthanhtoantopic();
                td.Maloaihinhthucthanhtoan = hid.Value;
                td = tdtop.Getloaihinhthucthanhtoan_bymaloaihinhthucthanhtoan(td);
                // "1" becomes "0"; any other value becomes "1". The list is rebound whatever the
                // update returns.
                if (e.CommandArgument.ToString() == "1")
                {
                    td.Trangthai = "0";
                }
                else
                {
                    td.Trangthai = "1";
                }
                tdtop.Updateloaihinhthucthanhtoan(td);
                Getloaihinhthucthanhtoan();
            }

            else if (e.CommandName == "xoa")
            {
                Loaihinhthucthanhtoan td = new Loaihinhthucthanhtoan();
                Loaihinhthucthanhtoantopic tdtop = new Loaihinhthucthanhtoantopic();
                td.Maloaihinhthucthanhtoan = e.CommandArgument.ToString();
                // On success the list is rebound, but unlike the other commands no message is
                // shown; a failure is silent.
                if (tdtop.Deleteloaihinhthucthanhtoan(td))
                    Getloaihinhthucthanhtoan();

            }
        }
        protected void bttsua_Click(object sender, EventArgs e)
        {
            Loaihinhthucthanhtoan td = new Loaihinhthucthanhtoan();
            Loaihinhthucthanhtoantopic tdtop = new Loaihinhthucthanhtoantopic();
            // Relies on the id stored by the "sua" command in an earlier postback.
            td.Maloaihinhthucthanhtoan = ViewState["Maloaihinhthucthanhtoan"].ToString();
            td.Tenloaihinhthucthanhtoan = txtsua.Text.Trim();
            td.Trangthai = drdsua.SelectedValue;
            if (tdtop.Updateloaihinhthucthanhtoan(td))
            {
                Getloaihinhthucthanhtoan();
                Getthongbao();
                divthanhcong.Visible = true;
                lblthanhcong.Text = "Thông báo: Cập nhật thành công.";

            }


        }
        protected void btthuy_Click(object sender, EventArgs e)
        {
            Getthongbao();
        }
	}
}
