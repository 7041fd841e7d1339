/*
 * Runs an admin page that lists online-support entries and handles their status toggle and delete
 * in place. Adding an entry and editing one are redirected to other pages. Binding is left wholly
 * to Hotrotructuyentopic.BindallHotrotructuyen_dtl. After each update or delete it either shows
 * the success box and rebinds, or shows the error box.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataAccessLayer;
using BussinessLogicLayer;

namespace Dratavio.Admin.User_page
{
	public partial class Quanlyhotrotructuyen : System.Web.UI.Page
	{
        protected string language = ConfigurationSettings.AppSettings["language"] != "" ? "/" + ConfigurationSettings.AppSettings["language"] : "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // On first load, stores fixed numbers in two session keys; this class never reads
                // them.
                Session.Contents["Menucap1"] = 6;
                Session.Contents["Menucap2"] = 0;
                Getthongbao();
                Gethotro();
            }
        }
        /// <summary>
        /// Hides all four message boxes before one of them is shown again.
        /// </summary>
        private void Getthongbao()
        {
            divcanhbao.Visible = false;
            divloi.Visible = false;
            divthanhcong.Visible = false;
            divthongtin.Visible = false;
        }
        private void Gethotro()
        {
            Hotrotructuyentopic tdtop = new Hotrotructuyentopic();
            tdtop.BindallHotrotructuyen_dtl(DataList1);

        }
        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            if (e.CommandName == "trangthai")
            {
                // Takes the id from the row's hidden field, because CommandArgument holds the
                // current status.
                HiddenField hid = e.Item.FindControl("hdfmahotro") as HiddenField;
                Hotrotructuyen td = new Hotrotructuyen();
                Hotrotructuyentopic qctop = new Hotrotructuyentopic();
                td.Mahotro = hid.Value;
                td = qctop.Gethotrotructuyen_bymahotro(td);
                // "0" becomes "1" and "1" becomes "0". Any other value leaves the status as
                // loaded, yet the record is still saved.
                if (e.CommandArgument.ToString() == "0")
                {

                    td.Trangthai = "1";
                }
                else if (e.CommandArgument.ToString() == "1")
                {
                    td.Trangthai = "0";
                }
                if (qctop.Updatehotrotructuyen(td))
                {
                    Getthongbao();
                    divthanhcong.Visible = true;
                    lblthanhcong.Text = "Thông báo: Cập nhật dữ liệu thành công";
                    Gethotro();

                }
                else
                {
                    Getthongbao();
                    divloi.Visible = true;
                }
            }
            else if (e.CommandName == "Xoa")
            {
                Hotrotructuyen td = new Hotrotructuyen();
                Hotrotructuyentopic tdtop = new Hotrotructuyentopic();
                td.Mahotro = e.CommandArgument.ToString();
                if (tdtop.Deletehotrotructuyen(td))
                {
                    Getthongbao();
                    divthanhcong.Visible = true;
                    lblthanhcong.Text = "Thông báo: Xóa dữ liệu thành công";
                    Gethotro();
                }
                else
                {
                    Getthongbao();
                    divloi.Visible = true;
                }
            }
            else if (e.CommandName == "Sua")
            {
                // Puts the id inside the path: prefix "/vi" and id 5 give
                // "/vi/5/Suahotrotructuyen".
                Response.Redirect(language + "/" + e.CommandArgument + "/Suahotrotructuyen");
            }

        }
        protected void bttthem_Click(object sender, EventArgs e)
        {
            Response.Redirect(language + "/Themhotrotructuyen");
        }
	}
}
