/*
 * Lists every module in DataList1 and lets an admin switch each module's Trangthai between "0" and
 * "1", add a module, or rename one. The first request stores two menu values in session, resets
 * the panels with Getthongbao and binds the list with GetModule. While binding,
 * DataList1_ItemDataBound reloads each row's module to choose its icon. DataList1_ItemCommand
 * handles the toggle ("tichhop") and the start of an edit ("sua"). The edit stores the module code
 * in ViewState, and bttsua_Click later reads it back, so "sua" must run before a save.
 */
using System;
using System.Collections.Generic;

namespace Dratavio.Admin.User_page
{
    public class Tichhopmodule : System.Web.UI.Page
    {
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.UpdatePanel UpdatePanel2;
        /// <summary>
        /// divthanhcong with lblthanhcong shows a success message, and divloi is shown when an
        /// insert or update returns false.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl divthanhcong;
        protected System.Web.UI.WebControls.Label lblthanhcong;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divloi;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.DataList DataList1;
        /// <summary>
        /// Only one of pnlthem (add button), pnlluu (new-module form) and pnlsua (rename form) is
        /// meant to be visible at a time.
        /// </summary>
        protected System.Web.UI.WebControls.Panel pnlthem;
        protected System.Web.UI.WebControls.Button bttthem;
        protected System.Web.UI.WebControls.Panel pnlluu;
        protected System.Web.UI.WebControls.TextBox txttenluu;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.Button bttluu;
        protected System.Web.UI.WebControls.Button btthuy;
        protected System.Web.UI.WebControls.Panel pnlsua;
        protected System.Web.UI.WebControls.TextBox txttensua;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.Button bttsua;
        protected System.Web.UI.WebControls.Button btthuysua;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // These session values are set only on the first GET, and postbacks leave them as
                // they are.
                Session.Contents["Menucap1"] = 7;
                Session.Contents["Menucap2"] = 13;
                Getthongbao();
                GetModule();
            }
        }
        /// <summary>
        /// Called again after every change, so the rebind reruns DataList1_ItemDataBound and the
        /// icons show the new state.
        /// </summary>
        private void GetModule()
        {
            List<DataAccessLayer.Module> ls = new List<DataAccessLayer.Module>();
            BussinessLogicLayer.Moduletopic topic = new BussinessLogicLayer.Moduletopic();
            ls = topic.GetallModule();
            DataList1.DataSource = ls;
            DataList1.DataBind();
        }

        /// <summary>
        /// Resets the page to its default view: both messages hidden, only the add panel shown and
        /// the new-name box cleared. Callers run this first and then switch on the panel they need,
        /// because calling it afterwards would hide that panel again.
        /// </summary>
        private void Getthongbao()
        {
            divloi.Visible = false;
            divthanhcong.Visible = false;
            pnlluu.Visible = false;
            pnlthem.Visible = true;
            pnlsua.Visible = false;
            txttenluu.Text = "";
        }
        protected void DataList1_ItemCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
        {
            if (e.CommandName == "tichhop")
            {
                // The row's module code comes from its hidden field, not from CommandArgument.
                System.Web.UI.WebControls.HiddenField hdfmakieuhienthi = (System.Web.UI.WebControls.HiddenField)e.Item.FindControl("hdfmakieuhienthi");
                DataAccessLayer.Module obj = new DataAccessLayer.Module();
                BussinessLogicLayer.Moduletopic topic = new BussinessLogicLayer.Moduletopic();
                obj.Mamodule = hdfmakieuhienthi.Value;
                // The full record is reloaded so UpdateModule receives the stored values of every
                // field except the one changed here.
                obj = topic.GetModule_bymaModule(obj);
                // CommandArgument carries the current state: "0" becomes "1", and any other value
                // becomes "0" (for example, "1" becomes "0").
                if (e.CommandArgument.ToString() == "0")
                {
                    obj.Trangthai = "1";
                }
                else
                {
                    obj.Trangthai = "0";
                }
                topic.UpdateModule(obj);
                GetModule();
            }
            else if (e.CommandName == "sua")
            {
                DataAccessLayer.Module obj = new DataAccessLayer.Module();
                BussinessLogicLayer.Moduletopic topic = new BussinessLogicLayer.Moduletopic();
                // For "sua", CommandArgument holds the module code itself.
                obj.Mamodule = e.CommandArgument.ToString();
                obj = topic.GetModule_bymaModule(obj);
                // Kept in ViewState so the code survives the postback to bttsua_Click, which fails
                // on ToString if this was never set.
                ViewState["MaModule"] = obj.Mamodule;
                txttensua.Text = obj.Tenmodule;
                // The reset runs first, and the next lines then swap the add panel for the edit
                // panel.
                Getthongbao();
                pnlthem.Visible = false;
                pnlsua.Visible = true;
                txttensua.Focus();
            }
        }
        protected void DataList1_ItemDataBound(object sender, System.Web.UI.WebControls.DataListItemEventArgs e)
        {
            // Only data rows contain the hidden field and the image button, so header, footer and
            // separator rows are skipped.
            if (e.Item.ItemType == System.Web.UI.WebControls.ListItemType.Item
                || e.Item.ItemType == System.Web.UI.WebControls.ListItemType.AlternatingItem)
            {
                System.Web.UI.WebControls.HiddenField hdfmakieuhienthi = (System.Web.UI.WebControls.HiddenField)e.Item.FindControl("hdfmakieuhienthi");
                System.Web.UI.WebControls.ImageButton imbtichhop = (System.Web.UI.WebControls.ImageButton)e.Item.FindControl("imbtichhop");
                DataAccessLayer.Module obj = new DataAccessLayer.Module();
                BussinessLogicLayer.Moduletopic topic = new BussinessLogicLayer.Moduletopic();
                obj.Mamodule = hdfmakieuhienthi.Value;
                // One lookup runs per row, and the icon is a cross for "0" and a tick for any
                // other value.
                obj = topic.GetModule_bymaModule(obj);
                if (obj.Trangthai == "0")
                {
                    imbtichhop.ImageUrl = "/Admin/images/icons/cross.png";
                }
                else
                {
                    imbtichhop.ImageUrl = "/Admin/images/icons/tick_circle.png";
                }
            }
        }
        protected void bttthem_Click(object sender, EventArgs e)
        {
            Getthongbao();
            pnlluu.Visible = true;
            pnlthem.Visible = false;
        }
        protected void bttluu_Click(object sender, EventArgs e)
        {
            DataAccessLayer.Module obj = new DataAccessLayer.Module();
            BussinessLogicLayer.Moduletopic topic = new BussinessLogicLayer.Moduletopic();
            // Only the trimmed name is filled in before the insert.
            obj.Tenmodule = txttenluu.Text.Trim();
            if (topic.InsertModule(obj))
            {
                divthanhcong.Visible = true;
                lblthanhcong.Text = "Thông báo: Thêm module thành công.";
            }
            else
            {
                divloi.Visible = true;
            }
        }
        protected void btthuy_Click(object sender, EventArgs e)
        {
            Getthongbao();
        }
        protected void bttsua_Click(object sender, EventArgs e)
        {
            DataAccessLayer.Module obj = new DataAccessLayer.Module();
            BussinessLogicLayer.Moduletopic topic = new BussinessLogicLayer.Moduletopic();
            // Reads the code stored by the "sua" command.
            obj.Mamodule = ViewState["MaModule"].ToString();
            obj = topic.GetModule_bymaModule(obj);
            obj.Tenmodule = txttensua.Text.Trim();
            if (topic.UpdateModule(obj))
            {
                // The success message is set after the reset and rebind, because Getthongbao hides
                // divthanhcong.
                Getthongbao();
                GetModule();
                divthanhcong.Visible = true;
                lblthanhcong.Text = "Thông báo: Cập nhật modul thành công.";
            }
            else
            {
                divloi.Visible = true;
            }
        }
    }
}
