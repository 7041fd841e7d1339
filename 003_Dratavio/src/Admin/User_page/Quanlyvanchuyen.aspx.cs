/*
 * Admin page for Vanchuyen records: it lists them in DataList1 and offers add and edit panels
 * whose notes fields are CKEditor controls wired to CKFinder. Getthongbao is the common reset. It
 * shows only the add-button panel and clears the add form, and each handler then reveals the panel
 * or message it needs. The id of the record being edited is held in ViewState between the row's
 * edit command and the save click. Row commands can also delete a record or flip its Trangthai
 * between "1" and "0".
 */
#region

using System;
using System.Configuration;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BussinessLogicLayer;
using CKFinder;
using DataAccessLayer;

#endregion

namespace Dratavio.Admin.User_page
{
    public class Quanlyvanchuyen : Page
    {
        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel2;
        protected HtmlGenericControl divthanhcong;
        protected Label lblthanhcong;
        protected HtmlGenericControl divloi;
        protected UpdatePanel UpdatePanel1;
        protected DataList DataList1;
        protected Panel pnlthem;
        protected Button bttthem;
        protected Panel pnlluu;
        protected TextBox txttenluu;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox txtsotien;
        protected RequiredFieldValidator Requiredn;
        protected DropDownList drdtrangthailuu;
        protected Button bttluu;
        protected Button btthuy;
        protected CKEditor.NET.CKEditorControl txtghichuluu;
        protected Panel pnlsua;
        protected TextBox txttensua;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected TextBox txtsotiensua;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected DropDownList drdtrangthaisua;
        protected Button bttsua;
        protected Button btthuysua;
        protected CKEditor.NET.CKEditorControl txtghichusua;

        /// <summary>
        /// Language prefix built from the app setting. It is used here to build the CKFinder base
        /// path.
        /// </summary>
        protected string language = ConfigurationSettings.AppSettings["language"] != ""
                                        ? "/" + ConfigurationSettings.AppSettings["language"]
                                        : "";

        protected void Page_Load(object sender, EventArgs e)
        {
            // The list, the reset and the editor setup all run only on the first request.
            if (!IsPostBack)
            {
                Session["Menucap1"] = 1;
                Session["Menucap2"] = 4;
                Getvanchuyen();
                Getthongbao();
                fck();
            }
        }

        /// <summary>
        /// Attaches one CKFinder browser rooted at the language prefix plus "/ckfinder/" to both
        /// notes editors. For example, a setting of "en" gives "/en/ckfinder/".
        /// </summary>
        private void fck()
        {
            var fileBrowser = new FileBrowser();
            fileBrowser.BasePath = language + "/ckfinder/";
            fileBrowser.SetupCKEditor(txtghichuluu);
            fileBrowser.SetupCKEditor(txtghichusua);
        }

        /// <summary>
        /// Resets the add form, setting the amount to "0", clearing the name and selecting the
        /// first status item. The edit form's fields are only hidden, not cleared.
        /// </summary>
        private void Getthongbao()
        {
            divloi.Visible = false;
            divthanhcong.Visible = false;
            pnlluu.Visible = false;
            pnlthem.Visible = true;
            pnlsua.Visible = false;
            txtsotien.Text = "0";
            txttenluu.Text = "";
            drdtrangthailuu.SelectedIndex = 0;
        }

        private void Getvanchuyen()
        {
            var Vanchuyens = new System.Collections.Generic.List<Vanchuyen>();
            var Vanchuyent = new Vanchuyentopic();
            Vanchuyens = Vanchuyent.GetallVanchuyen();
            DataList1.DataSource = Vanchuyens;
            DataList1.DataBind();
        }

        protected void bttthem_Click(object sender, EventArgs e)
        {
            Getthongbao();
            pnlluu.Visible = true;
            pnlthem.Visible = false;
        }

        /// <summary>
        /// Builds a new record from the add form. Sotien is passed as raw text, and Thutu is always
        /// "1". When Insertvanchuyen returns false, the panels and messages stay as they were.
        /// </summary>
        protected void bttluu_Click(object sender, EventArgs e)
        {
            var Vanchuyens = new Vanchuyen();
            var Vanchuyent = new Vanchuyentopic();

            Vanchuyens.Sotien = txtsotien.Text;
            Vanchuyens.Tenvanchuyen = txttenluu.Text.Trim();
            Vanchuyens.Thutu = "1";
            Vanchuyens.Trangthai = drdtrangthailuu.SelectedValue;
            Vanchuyens.Ghichu = txtghichuluu.Text;
            if (Vanchuyent.Insertvanchuyen(Vanchuyens))
            {
                Getthongbao();
                divthanhcong.Visible = true;
                lblthanhcong.Text = "Thông báo: Thêm dữ liệu thành công.";
                Getvanchuyen();
            }
        }

        protected void btthuy_Click(object sender, EventArgs e)
        {
            Getthongbao();
        }

        /// <summary>
        /// Depends on ViewState["Mavanchuyen"] having been set by an earlier "sua" command. Without
        /// it, calling ToString on the null value throws NullReferenceException.
        /// </summary>
        protected void bttsua_Click(object sender, EventArgs e)
        {
            var Vanchuyens = new Vanchuyen();
            var Vanchuyent = new Vanchuyentopic();
            Vanchuyens.Mavanchuyen = ViewState["Mavanchuyen"].ToString();
            Vanchuyens.Tenvanchuyen = txttensua.Text.Trim();
            Vanchuyens.Trangthai = drdtrangthaisua.SelectedValue;
            Vanchuyens.Sotien = txtsotiensua.Text;
            Vanchuyens.Thutu = "1";
            Vanchuyens.Ghichu = txtghichusua.Text;
            // On success the list is rebound before the reset, and then the success message is
            // shown. On failure the error panel is shown instead.
            if (Vanchuyent.Updatevanchuyen(Vanchuyens))
            {
                Getvanchuyen();
                Getthongbao();
                divthanhcong.Visible = true;
                lblthanhcong.Text = "Thông báo: Cập nhật thành công.";
                divthanhcong.Focus();
            }
            else
            {
                Getthongbao();
                divloi.Visible = true;
                divloi.Focus();
            }
        }

        /// <summary>
        /// CommandArgument holds the record id for "sua" and "xoa". For "trangthai" it holds the
        /// current status, and the id comes from a hidden field in the row.
        /// </summary>
        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            if (e.CommandName == "sua")
            {
                var Vanchuyens = new Vanchuyen();
                var Vanchuyent = new Vanchuyentopic();
                Vanchuyens.Mavanchuyen = e.CommandArgument.ToString();

                Vanchuyens = Vanchuyent.Getvanchuyen_bymavanchuyen(Vanchuyens);

                // The id is kept in ViewState so that the later save postback knows which record
                // to update.
                ViewState["Mavanchuyen"] = Vanchuyens.Mavanchuyen;
                txttensua.Text = Vanchuyens.Tenvanchuyen;
                txtsotiensua.Text = Vanchuyens.Sotien;
                drdtrangthaisua.SelectedValue = Vanchuyens.Trangthai;
                txtghichusua.Text = Vanchuyens.Ghichu;
                // Getthongbao only toggles panels and clears the add form, so the edit values
                // filled in just above survive it. The two lines after it then switch from the add
                // panel to the edit panel.
                Getthongbao();
                pnlthem.Visible = false;
                pnlsua.Visible = true;
                txttensua.Focus();
            }
            else if (e.CommandName == "xoa")
            {
                var Vanchuyent = new Vanchuyentopic();
                var Vanchuyens = new Vanchuyen();
                Vanchuyens.Mavanchuyen = e.CommandArgument.ToString();
                if (Vanchuyent.Deletevanchuyen(Vanchuyens))
                {
                    Getvanchuyen();
                    Getthongbao();
                    divthanhcong.Visible = true;
                    lblthanhcong.Text = "Thông báo: Xóa dữ liệu thành công.";
                }
                else
                {
                    Getthongbao();
                    divloi.Visible = true;
                    divloi.Focus();
                }
            }
            else if (e.CommandName == "trangthai")
            {
                // The record is reloaded so that every other field is saved unchanged. Status "1"
                // becomes "0", and any other value becomes "1". The update result is ignored and
                // the list is always rebound.
                var hdfmavanchuyen = (HiddenField) e.Item.FindControl("hdfmavanchuyen");
                var Vanchuyens = new Vanchuyen();
                var Vanchuyent = new Vanchuyentopic();
                Vanchuyens.Mavanchuyen = hdfmavanchuyen.Value;
                Vanchuyens = Vanchuyent.Getvanchuyen_bymavanchuyen(Vanchuyens);
                if (e.CommandArgument.ToString() == "1")
                {
                    Vanchuyens.Trangthai = "0";
                }
                else
                {
                    Vanchuyens.Trangthai = "1";
                }
                Vanchuyent.Updatevanchuyen(Vanchuyens);
                Getvanchuyen();
            }
        }
    }
}
