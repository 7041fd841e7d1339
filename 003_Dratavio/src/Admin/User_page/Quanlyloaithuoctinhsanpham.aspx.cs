/*
 * Runs an admin page for product attribute types, with inline add, edit and status toggle; it has
 * no delete. Getthongbao resets the message boxes and panels and also clears the add form. So
 * every success path, and Cancel too, leaves the add form empty. The edit path carries the chosen
 * id from the "sua" row command to bttsua_Click through ViewState.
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

namespace Dratavio.Admin.User_page
{
	public partial class Quanlyloaithuoctinhsanpham : System.Web.UI.Page
	{
        protected string language = ConfigurationSettings.AppSettings["language"] != "" ? "/" + ConfigurationSettings.AppSettings["language"] : "";

        protected void Page_Load(object sender, EventArgs e)
        {
            // First request only, because later postbacks keep the bound list and panel state in
            // view state.
            if (!IsPostBack)
            {
                Getthongbao();
                Getloaithuoctinh();
            }
        }
        private void Getthongbao()
        {
            divcanhbao.Visible = false;
            divloi.Visible = false;
            divthanhcong.Visible = false;
            divthongtin.Visible = false;
            pnlluu.Visible = false;
            pnlthem.Visible = true;
            pnlsua.Visible = false;
            // Clears the add form to an empty name, order "0" and the first status. Because of
            // this, calling it after filling the edit fields does not touch them.
            txttenluu.Text = "";
            txtthutuluu.Text = "0";
            drdtrangthailuu.SelectedIndex = 0;
        }
        private void Getloaithuoctinh()
        {
            List<Loaithuoctinh> dsltt = new List<Loaithuoctinh>();
            Loaithuoctinhtopic lttop = new Loaithuoctinhtopic();
            // Loads every attribute type and binds it to DataList1; it is called again after each
            // change.
            dsltt = lttop.GetallLoaithuoctinh();
            DataList1.DataSource = dsltt;
            DataList1.DataBind();

        }
        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            if (e.CommandName == "sua")
            {
                Loaithuoctinhtopic ltd = new Loaithuoctinhtopic();
                Loaithuoctinh ltt = new Loaithuoctinh();
                // Loads the type by the id in CommandArgument and stores that id for bttsua_Click.
                // Its status must be one of the drdtrangthaisua items, or setting SelectedValue
                // throws.
                ltt.Maloaithuoctinh = e.CommandArgument.ToString();
                ltt = ltd.Getloaithuoctinh_bymaloaithuoctinh(ltt);
                ViewState["Maloaithuoctinh"] = ltt.Maloaithuoctinh;
                txttensua.Text = ltt.Tenloaithuoctinh;
                txtthutusua.Text = ltt.Thutu;
                drdtrangthaisua.SelectedValue = ltt.Trangthai;

                // Resets the panels, then shows the edit panel in place of the add button.
                Getthongbao();
                pnlthem.Visible = false;
                pnlsua.Visible = true;

                txttensua.Focus();
            }
            else if (e.CommandName == "trangthai")
            {
                // The id comes from the row's hidden field, because CommandArgument carries the
                // current status.
                HiddenField hid = e.Item.FindControl("hdfmaloaithuoctinh") as HiddenField;
                Loaithuoctinhtopic lttop = new Loaithuoctinhtopic();
                Loaithuoctinh ltt = new Loaithuoctinh();
                ltt.Maloaithuoctinh = hid.Value;
                ltt = lttop.Getloaithuoctinh_bymaloaithuoctinh(ltt);
                // "0" becomes "1" and "1" becomes "0". Any other value is saved unchanged, and the
                // list is rebound whatever the update returns.
                if (e.CommandArgument.ToString() == "0")
                {

                    ltt.Trangthai = "1";
                }
                else if (e.CommandArgument.ToString() == "1")
                {
                    ltt.Trangthai = "0";
                }
                lttop.Updateloaithuoctinh(ltt);
                Getloaithuoctinh();
            }

        }
        protected void bttthem_Click(object sender, EventArgs e)
        {
            // Opens the add form, which Getthongbao has just reset to its defaults.
            Getthongbao();
            pnlluu.Visible = true;
            pnlthem.Visible = false;
        }
        protected void bttluu_Click(object sender, EventArgs e)
        {
            Loaithuoctinh ltt = new Loaithuoctinh();
            Loaithuoctinhtopic lttop = new Loaithuoctinhtopic();
            ltt.Tenloaithuoctinh = txttenluu.Text.Trim();
            ltt.Trangthai = drdtrangthailuu.SelectedValue;
            // Sends the display order as typed text.
            ltt.Thutu = txtthutuluu.Text;
            // On failure the add panel stays open with its input and no message appears.
            if (lttop.Insertloaithuoctinh(ltt))
            {
                Getloaithuoctinh();
                Getthongbao();
                divthanhcong.Visible = true;
                lblthanhcong.Text = "Thông báo: Thêm mới thành công.";
            }
        }
        protected void btthuy_Click(object sender, EventArgs e)
        {
            Getthongbao();
        }
        protected void bttsua_Click(object sender, EventArgs e)
        {
            Loaithuoctinhtopic ltd = new Loaithuoctinhtopic();
            Loaithuoctinh ltt = new Loaithuoctinh();
            // Uses the id that the "sua" command put in ViewState, so this handler expects that
            // command to have run first.
            ltt.Maloaithuoctinh = ViewState["Maloaithuoctinh"].ToString();
            ltt.Trangthai = drdtrangthaisua.SelectedValue;
            ltt.Tenloaithuoctinh = txttensua.Text.Trim();
            ltt.Thutu = txtthutusua.Text;
            if (ltd.Updateloaithuoctinh(ltt))
            {
                Getloaithuoctinh();
                Getthongbao();
                divthanhcong.Visible = true;
                lblthanhcong.Text = "Thông báo: Cập nhật thành công.";
                divthanhcong.Focus();
            }
        }
	}
}
