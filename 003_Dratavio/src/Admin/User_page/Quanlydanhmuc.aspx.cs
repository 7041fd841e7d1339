/*
 * Manages the category list. A radio list filters it by category type, and each row gets a URL
 * drop-down, a colour by type, an indent by level, and a status toggle. Every request reloads all
 * URLs into lurldm before anything can rebind, so every row's drop-down is filled. On the first
 * load, the type list is bound before the categories, because the category query reads its
 * selected value. The update button saves each row's URL and order. Delete is allowed only when
 * the session's Quyen value is "1".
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
    public partial class Quanlydanhmuc : System.Web.UI.Page
    {
        /// <summary>
        /// For example, the setting "en" gives "/en". An empty setting gives no prefix.
        /// </summary>
        protected string language = (ConfigurationSettings.AppSettings["language"] != "" ? "/" + ConfigurationSettings.AppSettings["language"] : "");
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on postbacks too. lurldm is a per-request field that ItemDataBound reads, so
            // any rebind in a handler needs it filled first.
            Geturl();
            if (!Page.IsPostBack)
            {
                // Must come before Getdanhmuc, which filters by rdoloaidanhmuc.SelectedValue. This
                // call also selects the "all" item with value "0".
                Getloaidanhmuc();
                Session.Contents["Menucap1"] = 4;//Vào menu cấp 1 menu Tin tức(value is 4). Chú ý index menu bắt đầu từ 0
                Session.Contents["Menucap2"] = 6;
                
                Getdanhmuc();
                Getthongbao();
            }
        }
        private void Getthongbao()
        {
            divloi.Visible = false;
            divthanhcong.Visible = false;
        }
        private void Getdanhmuc()
        {
            List<DataAccessLayer.Danhmuc> ldm = new List<DataAccessLayer.Danhmuc>();
            BussinessLogicLayer.Danhmuctopic dmtopic = new BussinessLogicLayer.Danhmuctopic();
            // The selected type id is passed to the query; "0" is the value of the all-types
            // option.
            ldm = dmtopic.Getdanhmuc_chacon_quanlydanhmuc(this.rdoloaidanhmuc.SelectedValue);
            DataList1.DataSource = ldm;
            DataList1.DataBind();
        }

        List<DataAccessLayer.URL> lurldm = new List<DataAccessLayer.URL>();
        private void Geturl()
        {
            BussinessLogicLayer.URLtopic urltopic = new BussinessLogicLayer.URLtopic();
            lurldm = urltopic.Getallurl();
        }
        /// <summary>
        /// For example, category "7" with prefix "/en" gives "/en/7/Suadanhmuc".
        /// </summary>
        protected string Geturlfix(string madanhmuc)
        {
            return language + "/" + madanhmuc + "/Suadanhmuc";
        }
        public string val = "";
        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            // Only data rows have these controls. Header, footer and separator items are skipped.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                DropDownList drdurl = (DropDownList)e.Item.FindControl("drdurl");
                HiddenField hdfmadanhmuc = (HiddenField)e.Item.FindControl("hdfmadanhmuc");
                HiddenField HiddenParentID = (HiddenField)e.Item.FindControl("HiddenParentID");
                // Each option shows Hyperlink as its text and uses Tenurl as its value. A
                // placeholder with value "null" is appended and selected as the default.
                drdurl.DataSource = lurldm;
                drdurl.DataTextField = "Hyperlink";
                drdurl.DataValueField = "Tenurl";
                drdurl.DataBind();
                drdurl.Items.Add(new ListItem("-----Chọn-----", "null"));
                drdurl.SelectedIndex = drdurl.Items.IndexOf(drdurl.Items.FindByValue("null"));
                DataAccessLayer.Danhmuc dm = new DataAccessLayer.Danhmuc();
                BussinessLogicLayer.Danhmuctopic dmtopic = new BussinessLogicLayer.Danhmuctopic();
                dm = dmtopic.Getdanhmuc_bymadanhmuc(Convert.ToInt16(hdfmadanhmuc.Value));
                // Setting SelectedValue to a value missing from the list throws. The empty catch
                // then leaves the placeholder selected, for example when the category has no URL
                // or one that is not in the list.
                try
                {
                    drdurl.SelectedValue = dm.URL;
                }
                catch
                { 

                }
                Label lbldanhmuc = (Label)e.Item.FindControl("lbltendanhmuc");
                HiddenField hdfkhoa = (HiddenField)e.Item.FindControl("hdfkhoa");
                HiddenField hdfmaloaidanhmuc = (HiddenField)e.Item.FindControl("hdfmaloaidanhmuc");
                // Type ids 1, 2 and 4 get their own colours. Other types keep the default colour.
                if (hdfmaloaidanhmuc.Value == "1")
                {
                    lbldanhmuc.Style.Add(HtmlTextWriterStyle.Color, "#934A68");
                }
                else if (hdfmaloaidanhmuc.Value == "2")
                {
                    lbldanhmuc.Style.Add(HtmlTextWriterStyle.Color, "#497FAD");
                }
                else if (hdfmaloaidanhmuc.Value == "4")
                {
                    lbldanhmuc.Style.Add(HtmlTextWriterStyle.Color, "#777");
                }
                // Indents 20px per level for levels 1 to 3; for example, "2" gives 40px. Level 0
                // and other values are not wrapped.
                if (hdfkhoa.Value == "1")
                {
                    lbldanhmuc.Text = "<span style='margin-left:20px'>" + lbldanhmuc.Text + "</span>";
                }
                else if (hdfkhoa.Value == "2")
                {
                    lbldanhmuc.Text = "<span style='margin-left:40px'>" + lbldanhmuc.Text + "</span>";
                }
                else if (hdfkhoa.Value == "3")
                {
                    lbldanhmuc.Text = "<span style='margin-left:60px'>" + lbldanhmuc.Text + "</span>";
                }
                HiddenField hdftrangthai = (HiddenField)e.Item.FindControl("HiddenFieldTrangthai");
                LinkButton lnktrangthai = (LinkButton)e.Item.FindControl("lnkTrangthai");
                // Adds a client-side Changestatus call, with the button's client id, to the
                // button's click.
                lnktrangthai.Attributes.Add("onclick", "Changestatus('" + lnktrangthai.ClientID + "');");
                // The order box is shown only on child rows, not on top-level rows with ParentID
                // "0".
                if (HiddenParentID.Value != "0")
                {
                    TextBox txtthutu = (TextBox)e.Item.FindControl("txtthutu");
                    txtthutu.Visible = true;
                }
            }
        }
        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            if (e.CommandName == "lnkXoa")
            {
                // Delete needs Session["Quyen"] to be "1". A missing or different value shows the
                // error alert and returns before anything is deleted.
                if (Session["Quyen"] != null)
                {
                    if (Session["Quyen"].ToString() != "1")
                    {
                        divloi.Visible = true;
                        return;
                    }
                }
                else
                {
                    divloi.Visible = true;
                    return;
                }

                int ma = Convert.ToInt32(e.CommandArgument);
                BussinessLogicLayer.Danhmuctopic dmtopic = new BussinessLogicLayer.Danhmuctopic();
                // On success, sets the message text, shows the alert and rebinds.
                if (dmtopic.Deletedanhmuc(ma))
                {
                    lblthanhcong.Text = "Thông báo: Xóa danh mục thành công";
                    divthanhcong.Visible = true;

                    Getdanhmuc();
                }
            }
            else if (e.CommandName == "lnkTrangthai")
            {
                HiddenField hdftrangthai = (HiddenField)e.Item.FindControl("HiddenFieldTrangthai");
                int ma = Convert.ToInt16(e.CommandArgument.ToString());
                DataAccessLayer.Danhmuc dm = new DataAccessLayer.Danhmuc();
                BussinessLogicLayer.Danhmuctopic dmtopic = new BussinessLogicLayer.Danhmuctopic();
                dm = dmtopic.Getdanhmuc_bymadanhmuc(ma);
                // "1" becomes "0", and any other value becomes "1". The whole record is then
                // written back and the list rebound.
                if (hdftrangthai.Value == "1")
                    dm.Trangthai = "0";
                else
                    dm.Trangthai = "1";
                dmtopic.Updatedanhmuc(dm);
                Getdanhmuc();
            }
        }
        protected void bttthem_Click(object sender, EventArgs e)
        {
            Response.Redirect(language + "/Themdanhmuc");
        }
        /// <summary>
        /// Walks every bound row, reloads its category by the hidden id, applies that row's
        /// drop-down and order box, and saves it. After the loop it shows the success message and
        /// rebinds.
        /// </summary>
        protected void bttcapnhat_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.DataList1.Items.Count; i++)
            {
                DropDownList drdurl = DataList1.Items[i].FindControl("drdurl") as DropDownList;
                TextBox txtthutu = DataList1.Items[i].FindControl("txtthutu") as TextBox;
                HiddenField hdfmadanhmuc = DataList1.Items[i].FindControl("hdfmadanhmuc") as HiddenField;
                DataAccessLayer.Danhmuc dm = new DataAccessLayer.Danhmuc();
                BussinessLogicLayer.Danhmuctopic dmtopic = new BussinessLogicLayer.Danhmuctopic();
                dm = dmtopic.Getdanhmuc_bymadanhmuc(Convert.ToInt16(hdfmadanhmuc.Value));
                // The drop-down value replaces the stored URL in two cases: when the stored URL
                // contains neither "http" nor "www", or when an option other than the placeholder
                // is chosen. For example, a stored "http…" address is kept while the placeholder
                // is selected. A stored plain name with the placeholder selected becomes "null".
                if ((dm.URL.Replace("http", "") == dm.URL && dm.URL.Replace("www", "") == dm.URL) || drdurl.SelectedValue != "null")
                    dm.URL = drdurl.SelectedValue;
                // An empty order box leaves Thutu as stored.
                if (txtthutu.Text != "")
                    dm.Thutu = txtthutu.Text;
                dmtopic.Updatedanhmuc(dm);
            }
            Getthongbao();
            divthanhcong.Visible = true;
            this.lblthanhcong.Text = "Thông báo: Cập nhật dữ liệu thành công.";
            Getdanhmuc();
        }

        /// <summary>
        /// Binds every category type. It then appends "Tất cả" with value "0" as the last item and
        /// selects it.
        /// </summary>
        private void Getloaidanhmuc()
        {
            List<DataAccessLayer.Loaidanhmuc> lldm = new List<DataAccessLayer.Loaidanhmuc>();
            BussinessLogicLayer.Loaidanhmuctopic lldmtopic = new BussinessLogicLayer.Loaidanhmuctopic();
            lldm = lldmtopic.GetallLoaidanhmuc();
            rdoloaidanhmuc.DataSource = lldm;
            rdoloaidanhmuc.DataTextField = "Tenloaidanhmuc";
            rdoloaidanhmuc.DataValueField = "Maloaidanhmuc";
            rdoloaidanhmuc.DataBind();
            rdoloaidanhmuc.Items.Add(new ListItem("Tất cả", "0"));
            rdoloaidanhmuc.Items[rdoloaidanhmuc.Items.Count - 1].Selected = true;
        }
        /// <summary>
        /// Rebinds with the newly selected type. lurldm is already filled because Page_Load runs
        /// first.
        /// </summary>
        protected void rdoloaidanhmuc_SelectedIndexChanged(object sender, EventArgs e)
        {
            Getdanhmuc();
        }
    }
}
