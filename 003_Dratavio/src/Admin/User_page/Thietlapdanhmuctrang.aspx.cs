/*
 * Manages which page positions and display types a single category is shown in. The category id
 * comes from the Madanhmuc query string, or "0" when absent. On the first request the page shows
 * the category name and lists its existing position links. It then fills three drop-downs in
 * order: page names, the positions of the selected page, and active display types. Add, save,
 * cancel and delete postbacks toggle between the add button panel and the save form, insert or
 * delete a link, and rebind the list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Collections.Generic;
using BussinessLogicLayer;
using DataAccessLayer;

namespace Dratavio.Admin.User_page
{
    public class Thietlapdanhmuctrang : System.Web.UI.Page
    {
        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel2;
        protected HtmlGenericControl divthanhcong;
        protected Label lblthanhcong;
        protected HtmlGenericControl divloi;
        protected UpdatePanel UpdatePanel1;
        protected Literal ltrdanhmuc;
        protected DataList DataList1;
        protected Panel pnlthem;
        protected Button bttthem;
        protected Panel pnlluu;
        protected DropDownList drdtentrang;
        protected DropDownList drdvitri;
        protected DropDownList drdkieuhienthi;
        protected Button bttluu;
        protected Button btthuy;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Order matters here. Gettrang must bind drdtentrang before Getvitri reads its
                // SelectedValue to filter the positions.
                Getdanhmuc();
                Getthongbao();
                Getdanhmucvitri();
                Gettrang();
                drdtentrang.SelectedIndex=0;
                Getvitri();
                drdvitri.SelectedIndex = 0;
                Getkieuhienthi();
                drdkieuhienthi.SelectedIndex = 0;

            }
        }
        /// <summary>
        /// Restores the resting state: messages hidden, the save form closed and the add button
        /// shown. Cancel uses it, and the add button calls it before opening the form.
        /// </summary>
        private void Getthongbao()
        {
            divloi.Visible = false;
            divthanhcong.Visible = false;
            pnlluu.Visible = false;
            pnlthem.Visible = true;
        }
        /// <summary>
        /// Convert.ToInt16 throws on a non-numeric id. Without the query key, category 0 is looked
        /// up.
        /// </summary>
        private void Getdanhmuc()
        {
            string madanhmuc = "0";
            if (Request.QueryString["Madanhmuc"]!=null)
            {
                madanhmuc = Request.QueryString["Madanhmuc"];
            }
            Danhmuc dm = new Danhmuc();            
            Danhmuctopic dmt = new Danhmuctopic();
            dm = dmt.Getdanhmuc_bymadanhmuc(Convert.ToInt16(madanhmuc));
            ltrdanhmuc.Text = dm.Tendanhmuc;
        }
        /// <summary>
        /// Loads all position links of the current category and binds them to DataList1. Binding
        /// fires DataList1_ItemDataBound for each row.
        /// </summary>
        private void Getdanhmucvitri()
        {
            string madanhmuc = "0";
            if (Request.QueryString["Madanhmuc"] != null)
            {
                madanhmuc = Request.QueryString["Madanhmuc"];
            }            
            Danhmuc_vitri dmv = new Danhmuc_vitri();
            Danhmuc_vitritopic dmvt = new Danhmuc_vitritopic();
            List<Danhmuc_vitri> list = new List<Danhmuc_vitri>();
            dmv.Madanhmuc = madanhmuc;
            list = dmvt.GetallDanhmuc_vitri_bymadanhmuc(dmv);
            DataList1.DataSource = list;
            DataList1.DataBind();
        }
        /// <summary>
        /// Both the text and the value are Tenurl, so Getvitri filters positions by the page name
        /// itself.
        /// </summary>
        private void Gettrang()
        {
            List<URL> list = new List<URL>();
            URLtopic urlt = new URLtopic();
            list = urlt.Getallurl();
            drdtentrang.DataSource = list;
            drdtentrang.DataTextField = "Tenurl";
            drdtentrang.DataValueField = "Tenurl";
            drdtentrang.DataBind();
        }
        /// <summary>
        /// Reloads positions for whatever page is selected now. Changing the page therefore
        /// replaces the position list.
        /// </summary>
        private void Getvitri()
        {
            List<Vitri> list = new List<Vitri>();
            Vitritopic vt = new Vitritopic();
            list = vt.GetVitri_bytenvitri(drdtentrang.SelectedValue);
            drdvitri.DataSource = list;
            drdvitri.DataTextField = "Tenvitri";
            drdvitri.DataValueField = "Mavitri";
            drdvitri.DataBind();
        }
        /// <summary>
        /// Lists only display types whose Trangthai is "1".
        /// </summary>
        private void Getkieuhienthi()
        {
            List<Kieuhienthi> list = new List<Kieuhienthi>();
            Kieuhienthitopic kht = new Kieuhienthitopic();
            Kieuhienthi dt = new Kieuhienthi();
            dt.Trangthai = "1";
            list = kht.Getkieuhienthi_trangthai(dt);
            drdkieuhienthi.DataSource = list;
            drdkieuhienthi.DataTextField = "Tenkieuhienthi";
            drdkieuhienthi.DataValueField = "Makieuhienthi";
            drdkieuhienthi.DataBind();
        }
        /// <summary>
        /// Only "xoa" is handled. The row id in CommandArgument is deleted, and on success the list
        /// is rebound. A false result leaves the page unchanged with no message.
        /// </summary>
        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            if (e.CommandName=="xoa")
            {
                Danhmuc_vitritopic dmvt = new Danhmuc_vitritopic();
                if (dmvt.Deletedanhmuc_vitri(Convert.ToInt16(e.CommandArgument.ToString())))
                {
                    divthanhcong.Visible = true;
                    lblthanhcong.Text = "Thông báo: Xóa danh mục vị trí thành công.";
                    Getdanhmucvitri();
                }
            }
        }
        /// <summary>
        /// Getthongbao first hides stale messages and resets both panels. The next two lines then
        /// swap them to reveal the save form.
        /// </summary>
        protected void bttthem_Click(object sender, EventArgs e)
        {
            Getthongbao();
            pnlluu.Visible = true;
            pnlthem.Visible = false;
        }

        /// <summary>
        /// Links the query-string category to the chosen position and display type. On success the
        /// message shows and the list is rebound, and the save form stays open. A false result
        /// shows nothing.
        /// </summary>
        protected void bttluu_Click(object sender, EventArgs e)
        {
            string madanhmuc = "0";
            if (Request.QueryString["Madanhmuc"] != null)
            {
                madanhmuc = Request.QueryString["Madanhmuc"];
            }   
            Danhmuc_vitri dmv=new Danhmuc_vitri();
            Danhmuc_vitritopic dmvt=new Danhmuc_vitritopic();
            dmv.Madanhmuc=madanhmuc;
            dmv.Mavitri=drdvitri.SelectedValue;
            dmv.Makieuhienthi=drdkieuhienthi.SelectedValue;
            if (dmvt.Insertdanhmuc_vitri(dmv))
            {
                divthanhcong.Visible = true;
                lblthanhcong.Text = "Thông báo: Thêm danh mục vị trí thành công";
                Getdanhmucvitri();
            }
        }

        protected void btthuy_Click(object sender, EventArgs e)
        {
            Getthongbao();
        }
        /// <summary>
        /// Returns the text between the first "(" and the following ")". "Left (Home)" gives
        /// "Home". A value with no "(" makes index 1 fail, and a null value fails on Split; both
        /// return "".
        /// </summary>
        private string Gettentrang(string str)
        {
            try
            {
                string[] strSplit;
                strSplit = str.Split('(');
                str = strSplit[1];
                strSplit = str.Split(')');
                str = strSplit[0];
                return str;
            }
            catch
            {
                return "";
            }  
        }
        /// <summary>
        /// Returns the text before the first "(", with any space before it kept: "Left (Home)"
        /// gives "Left ". A value with no "(" is returned whole, and null gives "".
        /// </summary>
        private string Gettenvitri(string str)
        {
            try
            {
                string[] strSplit;
                strSplit = str.Split('(');
                str = strSplit[0];
                return str;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Header, footer and separator rows are skipped because the controls looked up here exist
        /// only in data rows. Each row makes two lookups, one for the position and one for the
        /// display type.
        /// </summary>
        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            if (e.Item.ItemType==ListItemType.Item || e.Item.ItemType==ListItemType.AlternatingItem)
            {
                HiddenField hdfmavitri = (HiddenField)e.Item.FindControl("hdfmavitri");
                HiddenField hdfmakieuhienthi = (HiddenField)e.Item.FindControl("hdfmakieuhienthi");
                Literal ltrtentrang = (Literal)e.Item.FindControl("ltrtentrang");
                Literal ltrtenvitri=(Literal)e.Item.FindControl("ltrtenvitri");
                Literal ltrtenkieuhienthi = (Literal)e.Item.FindControl("ltrtenkieuhienthi");
                Vitri vi = new Vitri();
                Vitritopic vit = new Vitritopic();
                vi = vit.GetVitri_bymavitri(Convert.ToInt16(hdfmavitri.Value));
                // One stored position name serves two columns. The part in brackets is shown as
                // the page and the part before them as the position.
                ltrtentrang.Text = Gettentrang(vi.Tenvitri);
                ltrtenvitri.Text = Gettenvitri(vi.Tenvitri);
                Kieuhienthi kht = new Kieuhienthi();
                Kieuhienthitopic kt = new Kieuhienthitopic();
                kht.Makieuhienthi = hdfmakieuhienthi.Value;
                kht = kt.GetKieuhienthi_bymakieuhienthi(kht);
                ltrtenkieuhienthi.Text = kht.Tenkieuhienthi;
            }
        }

        protected void drdtentrang_SelectedIndexChanged(object sender, EventArgs e)
        {
            Getvitri();
        }
    }
}
