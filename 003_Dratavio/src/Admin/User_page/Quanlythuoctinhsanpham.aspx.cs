/*
 * Manages product attributes grouped by attribute type: the admin picks a type in
 * drdloaithuoctinh, sees that type's attributes in DataList1, and can add, edit, toggle or delete
 * them. Three panels share one form area: pnlthem holds the add button, pnlluu the add form and
 * pnlsua the edit form. Getthongbao is the common reset that hides all banners and forms and shows
 * the add button, and the handlers that change the view call it before opening the one panel or
 * banner they need. Editing spans two postbacks: the "sua" command stores the attribute id and
 * original name in ViewState for bttsua_Click to use.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BussinessLogicLayer;
using DataAccessLayer;
namespace Dratavio.Admin.User_page
{
    public class Quanlythuoctinhsanpham : System.Web.UI.Page
    {
        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel2;
        protected HtmlGenericControl divcanhbao;
        protected HtmlGenericControl divthongtin;
        protected HtmlGenericControl divthanhcong;
        protected Label lblthanhcong;
        protected HtmlGenericControl divloi;
        protected Button bttloaithuoctinh;
        protected UpdatePanel UpdatePanel1;
        protected DropDownList drdloaithuoctinh;
        protected DataList DataList1;
        protected Panel pnlthem;
        protected Button bttthem;
        protected Panel pnlluu;
        protected TextBox txttenluu;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected DropDownList drdloailuu;
        protected DropDownList drdtrangthailuu;
        protected Button bttluu;
        protected Button btthuy;
        protected Panel pnlsua;
        protected TextBox txttensua;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected CheckBox ckbapdungsua;
        protected DropDownList drdloaisua;
        protected DropDownList drdtrangthaisua;
        protected Button bttsua;
        protected Button btthuysua;

        //---------------------------------------TRANG WEB HE THONG----------------------------------------------//
        protected String language = System.Configuration.ConfigurationSettings.AppSettings["language"] != "" ? "/" + System.Configuration.ConfigurationSettings.AppSettings["language"] : "";
        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request, and the type lists must be bound before
            // Getthuoctinh because it filters by the type dropdown's selected value.
            if (!IsPostBack)
            {
                Session.Contents["Menucap1"] = 1;
                Session.Contents["Menucap2"] = 3;
                Getthongbao();
                Getloaithuoctinh();
                // Any exception while listing attributes is caught and ignored, so the page still
                // renders without a list.
                try
                {
                    Getthuoctinh();

                }
                catch
                {
                }
            }
        }
        //------------------**LẤY THÔNG BÁO**------
        private void Getthongbao()
        {
            divcanhbao.Visible = false;
            divloi.Visible = false;
            divthanhcong.Visible = false;
            divthongtin.Visible = false;
            // Resetting also closes both forms and clears the add form's name and status, so a
            // later add starts blank; the edit form's fields are left untouched.
            pnlluu.Visible = false;
            pnlthem.Visible = true;
            pnlsua.Visible = false;
            txttenluu.Text = "";
            drdtrangthailuu.SelectedIndex = 0;
        }

        //---------------------********LẤY DANH SÁCH LOẠI THUỘC TÍNH *****---------------------//
        private void Getloaithuoctinh()
        {
            List<Loaithuoctinh> listloaithuoctinh = new List<Loaithuoctinh>();
            Loaithuoctinhtopic _loaithuoctinhtopic = new Loaithuoctinhtopic();
            Loaithuoctinh _loaithuoctinh = new Loaithuoctinh();
            // Only types with status "1" are offered, and the same list feeds the filter, add and
            // edit dropdowns so their values line up.
            _loaithuoctinh.Trangthai = "1";
            listloaithuoctinh = _loaithuoctinhtopic.Getloaithuoctinh_trangthai(_loaithuoctinh);
            drdloaithuoctinh.DataSource = listloaithuoctinh;
            drdloaithuoctinh.DataTextField = "Tenloaithuoctinh";
            drdloaithuoctinh.DataValueField = "Maloaithuoctinh";
            drdloaithuoctinh.DataBind();
            drdloailuu.DataSource = listloaithuoctinh;
            drdloailuu.DataTextField = "Tenloaithuoctinh";
            drdloailuu.DataValueField = "Maloaithuoctinh";
            drdloailuu.DataBind();
            //bind dữ liệu sửa
            drdloaisua.DataSource = listloaithuoctinh;
            drdloaisua.DataTextField = "Tenloaithuoctinh";
            drdloaisua.DataValueField = "Maloaithuoctinh";
            drdloaisua.DataBind();

            // A type id held in ViewState is reselected in the filter; without one the first type
            // is chosen.
            if (ViewState["Loaithuoctinh"] != null)
                drdloaithuoctinh.SelectedValue = ViewState["Loaithuoctinh"].ToString();
            else drdloaithuoctinh.SelectedIndex = 0;

            drdloailuu.SelectedIndex = 0;

        }
        //-------------------------**LẤY THUỘC TÍNH***-------//
        private void Getthuoctinh()
        {
            List<Thuoctinhsanpham> Listthuoctinhsanpham = new List<Thuoctinhsanpham>();
            Thuoctinhsanphamtopic _thuoctinhsanphamtopic = new Thuoctinhsanphamtopic();
            Thuoctinhsanpham _thuoctinhsanpham = new Thuoctinhsanpham();
            // The filter dropdown's selected value is the only criterion passed to the business
            // layer.
            _thuoctinhsanpham.Maloaithuoctinh = drdloaithuoctinh.SelectedValue;
            Listthuoctinhsanpham = _thuoctinhsanphamtopic.GetallThuoctinhsanpham_bynoidung_maloaithuoctinh(_thuoctinhsanpham);

            DataList1.DataSource = Listthuoctinhsanpham;
            DataList1.DataBind();


        }

        //---------------------------**BUTTON THUỘC TÍNH***-------
        protected void bttloaithuoctinh_Click(object sender, EventArgs e)
        {
            Response.Redirect(language + "/Quanlyloaithuoctinhsanpham");
        }
        /// <summary>
        /// Changing the type filter just relists attributes for the new selection; banners and
        /// forms stay as they were.
        /// </summary>
        protected void drdloaithuoctinh_SelectedIndexChanged(object sender, EventArgs e)
        {
            Getthuoctinh();
        }
        //--------------------------**THUỘC TÍNH CHÍNHs-----------------------------------//
        //------------------**DATALIST COMMAND***-------//
        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {

            if (e.CommandName == "sua")
            {
                // For "sua" the argument is the attribute id, and the record is loaded to fill the
                // edit form.
                Thuoctinhsanpham _thuoctinhsanpham = new Thuoctinhsanpham();
                Thuoctinhsanphamtopic _thuoctinhsanphamtopic = new Thuoctinhsanphamtopic();
                _thuoctinhsanpham.Mathuoctinhsanpham = e.CommandArgument.ToString();
                _thuoctinhsanpham = _thuoctinhsanphamtopic.Getthuoctinhsanpham_bymathuoctinh(_thuoctinhsanpham);
                // The id and the name before editing go into ViewState because bttsua_Click runs
                // on a later postback and needs both: the id to reload the record, and the old
                // name to find same-named attributes.
                ViewState["Thuoctinhsanpham"] = _thuoctinhsanpham.Mathuoctinhsanpham;
                ViewState["Tenthuoctinhsanpham"] = _thuoctinhsanpham.Tenthuoctinh;
                txttensua.Text = _thuoctinhsanpham.Tenthuoctinh;
                drdloaisua.SelectedValue = _thuoctinhsanpham.Maloaithuoctinh;
                drdtrangthaisua.SelectedValue = _thuoctinhsanpham.Trangthai;
                // Getthongbao runs after the fields are filled; it does not touch the edit form,
                // so the values survive, and it must run before pnlsua is shown because it hides
                // that panel.
                Getthongbao();
                pnlthem.Visible = false;
                pnlsua.Visible = true;
                txttensua.Focus();
            }
            if (e.CommandName == "trangthai")
            {
                // For "trangthai" the id comes from the row's hidden field and the argument holds
                // the current status: "1" becomes "0", anything else becomes "1".
                HiddenField hdfMathuoctinh = (HiddenField)e.Item.FindControl("hdfmathuoctinh");
                Thuoctinhsanpham _thuoctinhsanpham = new Thuoctinhsanpham();
                Thuoctinhsanphamtopic _thuoctinhsanphamtopic = new Thuoctinhsanphamtopic();
                _thuoctinhsanpham.Mathuoctinhsanpham = hdfMathuoctinh.Value;
                _thuoctinhsanpham = _thuoctinhsanphamtopic.Getthuoctinhsanpham_bymathuoctinh(_thuoctinhsanpham);
                if (e.CommandArgument.ToString() == "1")
                {
                    _thuoctinhsanpham.Trangthai = "0";
                }
                else
                {
                    _thuoctinhsanpham.Trangthai = "1";
                }
                // The update result is not used; the list is rebound either way and no banner is
                // shown.
                _thuoctinhsanphamtopic.Updatethuoctinhsanpham(_thuoctinhsanpham);
                Getthuoctinh();
            }
            if (e.CommandName == "xoa")
            {
                Thuoctinhsanpham _thuoctinhsanpham = new Thuoctinhsanpham();
                Thuoctinhsanphamtopic _thuoctinhsanphamtopic = new Thuoctinhsanphamtopic();
                _thuoctinhsanpham.Mathuoctinhsanpham = e.CommandArgument.ToString();
                // Only a successful delete refreshes the list and shows the banner; otherwise the
                // page is unchanged.
                if (_thuoctinhsanphamtopic.Deletethuoctinhsanpham(_thuoctinhsanpham))
                {
                    Getthuoctinh();
                    Getthongbao();
                    divthanhcong.Visible = true;
                    lblthanhcong.Text = "Thông báo: Xóa dữ liệu thành công.";
                }
            }
        }

        //--**XỬ LÝ THÊM***-
        protected void bttthem_Click(object sender, EventArgs e)
        {
            // Resetting first closes any open edit form before the add form is shown.
            Getthongbao();
            pnlluu.Visible = true;
            pnlthem.Visible = false;
        }
        protected void bttluu_Click(object sender, EventArgs e)
        {
            Sanpham _sanpham = new Sanpham();
            Sanphamtopic _sanphamtopic = new Sanphamtopic();
            // A product is looked up by the fixed name "@@@" and its Masanpham becomes the new
            // attribute's product id; no product is chosen on this page.
            _sanpham.Tensanpham = "@@@"; // đưa vào một chuỗi bất kì
            _sanpham = _sanphamtopic.Getsanpham_bytensanpham(_sanpham);
            //phan them moi
            Thuoctinhsanpham _thuoctinhsanpham = new Thuoctinhsanpham();
            Thuoctinhsanphamtopic _thuoctinhsanphamtopic = new Thuoctinhsanphamtopic();
            _thuoctinhsanpham.Tenthuoctinh = txttenluu.Text.Trim();
            _thuoctinhsanpham.Trangthai = drdtrangthailuu.SelectedValue;
            _thuoctinhsanpham.Maloaithuoctinh = drdloailuu.SelectedValue;
            _thuoctinhsanpham.Masanpham = _sanpham.Masanpham;
            // Noidung is set to an empty string, since the add form has no field for it.
            _thuoctinhsanpham.Noidung = "";
            if (_thuoctinhsanphamtopic.Insertthuoctinhsanpham(_thuoctinhsanpham))
            {
                // On success the list is rebound and Getthongbao closes and clears the add form;
                // on failure the form stays open with the entered values.
                Getthuoctinh();
                Getthongbao();
                divthanhcong.Visible = true;
                lblthanhcong.Text = "Thông báo: Thêm mới thành công.";
            }
        }
        protected void btthuy_Click(object sender, EventArgs e)
        {
            // Cancelling only resets, which closes whichever form is open and clears the add form.
            Getthongbao();
        }



        protected void bttsua_Click(object sender, EventArgs e)
        {
            Thuoctinhsanpham _thuoctinhsanpham = new Thuoctinhsanpham();
            Thuoctinhsanphamtopic _thuoctinhsanphamtopic = new Thuoctinhsanphamtopic();
            // ViewState["Thuoctinhsanpham"] is set only by the "sua" command, so that command must
            // have run first; without it ToString is called on null and throws.
            _thuoctinhsanpham.Mathuoctinhsanpham = ViewState["Thuoctinhsanpham"].ToString();
            // Reloading the record keeps fields the edit form does not show, such as Masanpham and
            // Noidung, when the update is saved.
            _thuoctinhsanpham = _thuoctinhsanphamtopic.Getthuoctinhsanpham_bymathuoctinh(_thuoctinhsanpham);
            _thuoctinhsanpham.Tenthuoctinh = txttensua.Text.Trim();
            _thuoctinhsanpham.Maloaithuoctinh = drdloaisua.SelectedValue;
            _thuoctinhsanpham.Trangthai = drdtrangthaisua.SelectedValue;
            if (_thuoctinhsanphamtopic.Updatethuoctinhsanpham(_thuoctinhsanpham))
            {
                Getthuoctinh();
                // With the apply-to-all box checked, every attribute matching the type chosen in
                // the edit form and the old name is renamed too; for example, renaming "Red" to
                // "Dark red" in type 2 also renames the other type 2 attributes still called
                // "Red".
                if (ckbapdungsua.Checked)
                {
                    List<Thuoctinhsanpham> listthuoctinhsanpham = new List<Thuoctinhsanpham>();
                    _thuoctinhsanpham.Tenthuoctinh = ViewState["Tenthuoctinhsanpham"].ToString();
                    _thuoctinhsanpham.Maloaithuoctinh = _thuoctinhsanpham.Maloaithuoctinh;
                    listthuoctinhsanpham = _thuoctinhsanphamtopic.GetallThuoctinhsanpham_bymaloaithuoctinh_tenthuoctinh(_thuoctinhsanpham);
                    foreach (Thuoctinhsanpham item in listthuoctinhsanpham)
                    {
                        item.Tenthuoctinh = txttensua.Text.Trim();
                        // Each bulk update's result is ignored; the success banner depends only on
                        // the first update.
                        _thuoctinhsanphamtopic.Updatethuoctinhsanpham(item);
                    }
                }
                // Getthongbao closes the edit form before the success banner is shown.
                Getthongbao();
                divthanhcong.Visible = true;
                lblthanhcong.Text = "Thông báo: Cập nhật thành công.";
                divthanhcong.Focus();
            }
        }
    }
}
