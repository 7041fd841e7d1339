/*
 * Lists member accounts in a DataList and lets an admin flip an account's status, delete it, or go
 * to the add and edit pages. On the first request Page_Load records the menu position in session
 * and binds the list through getKhachhang. Later actions arrive as postbacks in
 * DataList1_ItemCommand, which calls the business layer and then rebinds the same list.
 * Getthongbao hides both the success and error banners, so the status and delete branches call it
 * before revealing one. Redirect targets are prefixed with the language segment built from the
 * "language" app setting.
 */
using BussinessLogicLayer;
using DataAccessLayer;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Dratavio.Admin.User_page
{
    public class Quanlythanhvien : System.Web.UI.Page
    {
        protected ScriptManager ScriptManager1;
        protected Label Label1;
        protected HtmlGenericControl divthanhcong;
        protected Label lblthanhcong;
        protected HtmlGenericControl divloi;
        protected LinkButton lnkThem;
        protected DataList DataList1;

        //---------------------------------------TRANG WEB HE THONG----------------------------------------------//
        protected String language = System.Configuration.ConfigurationSettings.AppSettings["language"] != "" ? "/" + System.Configuration.ConfigurationSettings.AppSettings["language"] : "";
        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup and binding run only on the first request; on postbacks the DataList is
            // rebuilt from view state, which is what lets its item commands be raised.
            if (!IsPostBack)
            {
                Session.Contents["Menucap1"] = 3;
                Session.Contents["Menucap2"] = 0;
                Getthongbao();
                getKhachhang();
            }
        }
        //----------------------------**Lấy thông báo**-
        private void Getthongbao()
        {
            divloi.Visible = false;
            divthanhcong.Visible = false;
        }
        private void getKhachhang()
        {
            Khachhangtopic _khachhangtopic = new BussinessLogicLayer.Khachhangtopic();
            List<Khachhang> listkhachhang = new List<Khachhang>();
            Khachhang _khachhang = new DataAccessLayer.Khachhang();
            // Role code "4" is the value handed to Getkhachhang_notinquyen, and the returned list
            // is bound as it comes back.
            _khachhang.Maquyen = "4";
            listkhachhang = _khachhangtopic.Getkhachhang_notinquyen(_khachhang);
            DataList1.DataSource = listkhachhang;
            DataList1.DataBind();
        }

        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            // Only data rows, normal and alternating, are processed; other item types are skipped
            // before any FindControl call.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                DropDownList drdNgonngu = e.Item.FindControl("cboNgonngu") as DropDownList;
                HiddenField h1 = e.Item.FindControl("HiddenNgonngu") as HiddenField;
                // Each dropdown is preselected from its row's hidden field, so the hidden value
                // must match one of the dropdown's items or setting SelectedValue throws.
                drdNgonngu.SelectedValue = h1.Value;

                DropDownList drdQuyen = e.Item.FindControl("cboQuyen") as DropDownList;
                HiddenField h3 = e.Item.FindControl("HiddenQuyen") as HiddenField;
                drdQuyen.SelectedValue = h3.Value;
            }
        }

        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            if (e.CommandName == "lnkTrangthai")
            {
                // CommandArgument holds the account id, and the current status comes from the
                // row's hidden field and is flipped: 1 becomes 0, any other value becomes 1.
                int makhachhang = Convert.ToInt32(e.CommandArgument);
                HiddenField hdfTrangthai = e.Item.FindControl("HiddenFieldTrangthai") as HiddenField;
                int trangthai = Convert.ToInt32(hdfTrangthai.Value);
                if (trangthai == 1) trangthai = 0;
                else trangthai = 1;

                Khachhang _khachhang = new DataAccessLayer.Khachhang();
                Khachhangtopic _khachhangtopic = new BussinessLogicLayer.Khachhangtopic();
                // The full record is reloaded so Updatekhachhang receives every field with only
                // Trangthai changed.
                _khachhang = _khachhangtopic.Getkhachhang_bymakhachhang(makhachhang);
                _khachhang.Trangthai = trangthai.ToString();
                if (_khachhangtopic.Updatekhachhang(_khachhang))
                {
                    Getthongbao();
                    divthanhcong.Visible = true;
                    lblthanhcong.Text = "Thông báo: Cập nhật tình trạng thành công";
                    // Rebinding after a successful update makes the row show the new status.
                    getKhachhang();
                }
                else
                {
                    Getthongbao();
                    // On failure only the error banner is shown and the list is left as it was.
                    divloi.Visible = true;
                }
            }
            else if (e.CommandName == "lnkSua")
            {
                int makhachhang = Convert.ToInt32(e.CommandArgument);
                // With the language setting "en" and id 15 the target is "/en/15/Suathanhvien".
                Response.Redirect(language + "/" + makhachhang + "/Suathanhvien");
                getKhachhang();
            }
            else if (e.CommandName == "lnkXoa")
            {
                int makhachhang = Convert.ToInt32(e.CommandArgument);
                Khachhangtopic _khachhangtopic = new BussinessLogicLayer.Khachhangtopic();

                // The list is rebound and the success banner shown only when Deletekhachhang
                // reports success.
                if (_khachhangtopic.Deletekhachhang(makhachhang))
                {
                    Getthongbao();
                    divthanhcong.Visible = true;
                    lblthanhcong.Text = "Thông báo: Xóa thành viên thành công";
                    getKhachhang();
                }
                else
                {
                    Getthongbao();
                    divloi.Visible = true;
                }
            }
        }

        protected void lnkThem_Click(object sender, EventArgs e)
        {
            Response.Redirect(language + "/Themthanhvien");
        }      
    }
}
