/*
 * Adds an online-support entry: the add button copies the title, nickname, FCKeditor description,
 * type and status into a Hotrotructuyen and inserts it through Hotrotructuyentopic.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Dratavio.Admin.User_page
{
    public partial class Themhotrotructuyen : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Getthongbao();
            }
        }
        //lấy thông điệp
        private void Getthongbao()
        {
            // All four message panels start hidden on the first load.
            divcanhbao.Visible = false;
            divloi.Visible = false;
            divthanhcong.Visible = false;
            divthongtin.Visible = false;
        }

        protected void bttthem_Click(object sender, EventArgs e)
        {
            DataAccessLayer.Hotrotructuyen objes = new DataAccessLayer.Hotrotructuyen();
            BussinessLogicLayer.Hotrotructuyentopic hotrotructuyentopic = new BussinessLogicLayer.Hotrotructuyentopic();
            objes.Tieude = txtTieude.Text;
            objes.Nickname = txtnichname.Text;
            objes.Mota = txtmota.Value;
            objes.Loai = drdloai.SelectedValue;
            objes.Trangthai = drdtrangthai.SelectedValue;
            if (hotrotructuyentopic.Inserthotrotructuyen(objes))
            {
                // The panels are reset before one is shown, so only the success or the error panel
                // is visible after a click.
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
