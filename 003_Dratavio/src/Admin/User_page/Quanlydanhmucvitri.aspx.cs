/*
 * Admin page for the rows that link categories to page positions. One dropdown picks a URL record,
 * a second lists the positions found by that URL's name, and DataList1 shows the category rows of
 * the chosen position. Order matters because each step reads the previous dropdown's
 * SelectedValue: drdthietlap feeds Getvitri, drdvitri feeds Getdanhmucvitri, and binding DataList1
 * fires DataList1_ItemDataBound, which fills each row's own dropdowns. Row commands toggle or
 * delete one row, and lnkUpdate_Click saves every ticked row from its edited controls; after each
 * row command the list is rebound.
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
    public partial class Quanlydanhmucvitri : System.Web.UI.Page
    {
        public DataAccessLayer.Thamso ts;
        /// <summary>
        /// Positions last bound to drdvitri; set only by Getvitri, so on a new request it is null
        /// until that method runs.
        /// </summary>
        public System.Collections.Generic.List<DataAccessLayer.Vitri> lvt;

        /// <summary>
        /// Filling the controls only on the first request lets view state keep the dropdown
        /// selections and the edited DataList rows across postbacks.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Must run before Getvitri, which reads drdthietlap.SelectedValue, and Getvitri
                // must run before Getdanhmucvitri, which reads drdvitri.SelectedValue.
                Getthietlaptrang();
                Session.Contents["Menucap1"] = 4;
                Session.Contents["Menucap2"] = 7;
                Getthongbao();
                Getvitri();
                Getdanhmucvitri();
            }
        }
        /// <summary>
        /// Looks up the URL record for the selected drdthietlap key, then loads the positions
        /// matched by that record's Tenurl (its name, not its key) into lvt and drdvitri, and
        /// selects the first one.
        /// </summary>
        private void Getvitri()
        {
            BussinessLogicLayer.Vitritopic vtt = new BussinessLogicLayer.Vitritopic();
            DataAccessLayer.URL url = new DataAccessLayer.URL();
            BussinessLogicLayer.URLtopic url_tp = new BussinessLogicLayer.URLtopic();

            url.Maurl = drdthietlap.SelectedValue;
            url = url_tp.Geturl_bymaurl(url);
            lvt = vtt.GetVitri_bytenvitri(url.Tenurl);
            drdvitri.DataSource = lvt;
            drdvitri.DataTextField = "Tenvitri";
            drdvitri.DataValueField = "Mavitri";
            drdvitri.DataBind();
            drdvitri.SelectedIndex = 0;
        }
        /// <summary>
        /// Hides all four message panels, so handlers can reveal only the one that applies.
        /// </summary>
        private void Getthongbao()
        {
            divcanhbao.Visible = false;
            divloi.Visible = false;
            divthanhcong.Visible = false;
            divthongtin.Visible = false;
        }
        /// <summary>
        /// Binds every URL record to drdthietlap, showing Tenurl and posting back Maurl, and
        /// selects the first entry so Getvitri has a value to read.
        /// </summary>
        private void Getthietlaptrang()
        {
            System.Collections.Generic.List<DataAccessLayer.URL> lst = new System.Collections.Generic.List<DataAccessLayer.URL>();
            BussinessLogicLayer.URLtopic url = new BussinessLogicLayer.URLtopic();
            lst = url.Getallurl();
            drdthietlap.DataSource = lst;
            drdthietlap.DataTextField = "Tenurl";
            drdthietlap.DataValueField = "Maurl";
            drdthietlap.DataBind();
            drdthietlap.SelectedIndex = 0;
        }
        /// <summary>
        /// Only the string "0" gives the hidden label; "1", any other value and null all give the
        /// shown label.
        /// </summary>
        public string Gettrangthai(string str)
        {
            if (str == "0") return "Không hiển thị";
            return "Hiển thị";
        }

        protected void bttthem_Click(object sender, EventArgs e)
        {
            Response.Redirect("/Themdanhmucvitri");
        }
        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            if (e.CommandName == "lnkTrangthai")
            {
                // Convert.ToInt16 accepts only -32768 to 32767, so a larger row key throws
                // OverflowException before anything is saved; the delete branch parses the same
                // way.
                int madmvt = System.Convert.ToInt16(e.CommandArgument);
                HiddenField hdf_trangthai = e.Item.FindControl("HiddenFieldTrangthai") as HiddenField;
                // Toggle rule: 1 becomes 0 and any other number becomes 1, so a stored 0 or 2 both
                // end as 1; a non-numeric hidden value throws FormatException.
                int trang_thai = System.Convert.ToInt32(hdf_trangthai.Value);
                if (trang_thai == 1)
                    trang_thai = 0;
                else
                    trang_thai = 1;

                DataAccessLayer.Danhmuc_vitri danhmuc_vitri = new DataAccessLayer.Danhmuc_vitri();
                BussinessLogicLayer.Danhmuc_vitritopic danhmuc_vitri_tp = new BussinessLogicLayer.Danhmuc_vitritopic();
                // The stored record is reloaded so the update carries its other values and only
                // Trangthai differs.
                danhmuc_vitri = danhmuc_vitri_tp.GetallDanhmuc_vitri_bymadanhmuc_vitri(madmvt);
                danhmuc_vitri.Trangthai = trang_thai.ToString();
                danhmuc_vitri_tp.Updatedanhmuc_vitri(danhmuc_vitri);
                lblthanhcong.Text = "Thông báo: Cập nhật trạng thái thành công";
                divthanhcong.Visible = true;
                Getdanhmucvitri();
            }
            else if (e.CommandName == "lnkDelete")
            {
                int madmvt = System.Convert.ToInt16(e.CommandArgument);
                BussinessLogicLayer.Danhmuc_vitritopic danhmuc_vitri_tp = new BussinessLogicLayer.Danhmuc_vitritopic();

                // Deletes by key, then shows the success panel and rebinds so the row no longer
                // appears.
                danhmuc_vitri_tp.Deletedanhmuc_vitri(madmvt);
                lblthanhcong.Text = "Thông báo: Xóa vị trí danh mục thành công";
                divthanhcong.Visible = true;
                Getdanhmucvitri();
            }
        }
        /// <summary>
        /// Runs once per row during DataList1.DataBind; only data rows (Item and AlternatingItem)
        /// get their dropdowns filled.
        /// </summary>
        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                HiddenField hdf_madmvt = e.Item.FindControl("HidenMadanhmuc_vitri") as HiddenField;
                HiddenField hdf_mavt = e.Item.FindControl("HiddenMavitri") as HiddenField;
                HiddenField hdf_makieuhienthi = e.Item.FindControl("HiddenMakieuhienthi") as HiddenField;

                DropDownList cbo_vitri = e.Item.FindControl("dtl_cboVitri") as DropDownList;
                DataAccessLayer.Vitri vitri = new DataAccessLayer.Vitri();
                System.Collections.Generic.List<DataAccessLayer.Vitri> lstvitri = new System.Collections.Generic.List<DataAccessLayer.Vitri>();
                BussinessLogicLayer.Vitritopic vitri_tp = new BussinessLogicLayer.Vitritopic();
                DataAccessLayer.URL url = new DataAccessLayer.URL();
                BussinessLogicLayer.URLtopic url_tp = new BussinessLogicLayer.URLtopic();

                // Each row's position list comes from the current drdthietlap selection, the same
                // source Getvitri uses, and is queried again for every row.
                url.Maurl = drdthietlap.SelectedValue;
                url = url_tp.Geturl_bymaurl(url);
                lstvitri = vitri_tp.GetVitri_bytenvitri(url.Tenurl);
                cbo_vitri.DataSource = lstvitri;
                cbo_vitri.DataTextField = "Tenvitri";
                cbo_vitri.DataValueField = "Mavitri";
                cbo_vitri.DataBind();
                // When the list is not empty, ASP.NET throws ArgumentOutOfRangeException if this
                // stored Mavitri is not one of the listed positions.
                cbo_vitri.SelectedValue = hdf_mavt.Value;

                DropDownList cbo_kieuhienthi = e.Item.FindControl("cboKieuhienthi") as DropDownList;
                System.Collections.Generic.List<DataAccessLayer.Kieuhienthi> lstkieuhienthi = new System.Collections.Generic.List<DataAccessLayer.Kieuhienthi>();
                BussinessLogicLayer.Kieuhienthitopic kieuhienthi_tp = new BussinessLogicLayer.Kieuhienthitopic();

                lstkieuhienthi = kieuhienthi_tp.GetallKieuhienthi();
                cbo_kieuhienthi.DataSource = lstkieuhienthi;
                cbo_kieuhienthi.DataTextField = "Tenkieuhienthi";
                cbo_kieuhienthi.DataValueField = "Makieuhienthi";
                cbo_kieuhienthi.DataBind();
                // Same rule for the display type: the stored Makieuhienthi must match one of the
                // loaded types.
                cbo_kieuhienthi.SelectedValue = hdf_makieuhienthi.Value;
            }
        }
        /// <summary>
        /// Parses drdvitri's selected key as Int16, loads that position, and asks for its category
        /// rows by both Mavitri and Tenvitri. DataBind then raises ItemDataBound per row. With
        /// drdvitri empty, SelectedValue is an empty string and Convert.ToInt16 throws
        /// FormatException.
        /// </summary>
        private void Getdanhmucvitri()
        {
            DataAccessLayer.Vitri vitri = new DataAccessLayer.Vitri();
            BussinessLogicLayer.Vitritopic vitri_tp = new BussinessLogicLayer.Vitritopic();

            vitri = vitri_tp.GetVitri_bymavitri(System.Convert.ToInt16(drdvitri.SelectedValue));

            BussinessLogicLayer.Tonghop_danhmuc tonghop_dm = new BussinessLogicLayer.Tonghop_danhmuc();
            System.Collections.Generic.List<DataAccessLayer.Render_dm_ldm_dmvt_kht_vt> lstrender = new System.Collections.Generic.List<DataAccessLayer.Render_dm_ldm_dmvt_kht_vt>();
            lstrender = tonghop_dm.Getdanhmuc_by_idvitri(System.Convert.ToInt16(vitri.Mavitri), vitri.Tenvitri);
            DataList1.DataSource = lstrender;
            DataList1.DataBind();
        }

        /// <summary>
        /// Only the category rows change; the URL and position selections stay as they are.
        /// </summary>
        protected void drdvitri_SelectedIndexChanged(object sender, EventArgs e)
        {
            Getdanhmucvitri();
        }
        /// <summary>
        /// Walks every DataList row and saves only those with ChkDel1 ticked, building each record
        /// from the row's controls rather than reloading it.
        /// </summary>
        protected void lnkUpdate_Click(object sender, EventArgs e)
        {
           try
            {
                for (int i = 0; i < DataList1.Items.Count; i++)
                {
                    CheckBox chkp = DataList1.Items[i].FindControl("ChkDel1") as CheckBox;
                    if (chkp.Checked == true)
                    {                       
                        HiddenField hdfmadanhmucvitri = DataList1.Items[i].FindControl("HidenMadanhmuc_vitri") as HiddenField;


                        //======Đoạn này để lấy trạng thái ở dưới database===========
                        HiddenField hdftrangthai = DataList1.Items[i].FindControl("HiddenFieldTrangthai") as HiddenField;
                        //======Đoạn này để lấy trạng thái ở dưới database===========

                        HiddenField hdfmadanhmuc = DataList1.Items[i].FindControl("HiddenMadanhmuc") as HiddenField;

                        HiddenField hdfmavitri = DataList1.Items[i].FindControl("HiddenMavitri") as HiddenField;

                        // This local drdvitri hides the page field of the same name, so from here
                        // on it is the row's dtl_cboVitri and the saved Mavitri is the row's
                        // edited choice.
                        DropDownList drdvitri  = DataList1.Items[i].FindControl("dtl_cboVitri") as DropDownList;

                        DropDownList drdkieuhienthi = DataList1.Items[i].FindControl("cboKieuhienthi") as DropDownList;

                        TextBox txtsobanghi = DataList1.Items[i].FindControl("txtSobanghi") as TextBox;

                        TextBox txtthutu = DataList1.Items[i].FindControl("txtThutu") as TextBox;

                        TextBox txtchieucao = DataList1.Items[i].FindControl("txtChieucao") as TextBox;

                        TextBox txtchieurong = DataList1.Items[i].FindControl("txtChieurong") as TextBox;


                        int madanhmuc_vitri = System.Convert.ToInt32(hdfmadanhmucvitri.Value);
                        int mavitri = System.Convert.ToInt32(drdvitri.SelectedValue);
                        int makieuhienthi = System.Convert.ToInt32(drdkieuhienthi.SelectedValue);

                        // Empty or non-numeric count or order text throws FormatException and
                        // jumps to the catch; rows saved earlier in the loop stay saved.
                        int sobanghi = System.Convert.ToInt32(txtsobanghi.Text);
                        int thutu = System.Convert.ToInt32(txtthutu.Text);
                        // Height and width are passed on as raw text, with no numeric check.
                        string chieucao = System.Convert.ToString(txtchieucao.Text);
                        string chieurong = System.Convert.ToString(txtchieurong.Text);
                        // Status has no editor in the row; the hidden field carries the stored
                        // value through.
                        int trangthai = System.Convert.ToInt32(hdftrangthai.Value);
                        int madanhmuc = System.Convert.ToInt32(hdfmadanhmuc.Value);
                        int mv = System.Convert.ToInt32(hdfmavitri.Value);

                        DataAccessLayer.Danhmuc_vitri danhmuc_vitri = new DataAccessLayer.Danhmuc_vitri();
                        BussinessLogicLayer.Danhmuc_vitritopic danhmuc_vitri_tp = new BussinessLogicLayer.Danhmuc_vitritopic();
                        danhmuc_vitri.Madanhmuc_vitri = madanhmuc_vitri.ToString();

                        danhmuc_vitri.Madanhmuc = madanhmuc.ToString();
                        danhmuc_vitri.Sobanghi = sobanghi.ToString();
                        danhmuc_vitri.Mavitri = mavitri.ToString();
                        danhmuc_vitri.Makieuhienthi = makieuhienthi.ToString();
                        danhmuc_vitri.Makieuhienthi = makieuhienthi.ToString();
                        danhmuc_vitri.Thutu = thutu.ToString();
                        danhmuc_vitri.Trangthai = trangthai.ToString();
                        danhmuc_vitri.Chieucao = chieucao;
                        danhmuc_vitri.Chieurong = chieurong;
                        // A false return only reveals divloi; the loop goes on to the next ticked
                        // row.
                        if (danhmuc_vitri_tp.Updatedanhmuc_vitri(danhmuc_vitri) == false)
                        {
                            divloi.Visible = true;
                        }
                       
                    }

                }
                // Set once after the loop, whether or not any row was ticked.
                lblthanhcong.Text = "Thông báo: Cập nhật danh mục vị trí thành công";
                divthanhcong.Visible = true;
            }
            catch
            {
                // Any exception from lookup, parsing or update ends the loop here and writes an
                // alert script straight into the response; the list is not rebound.
                HttpContext.Current.Response.Write("<SCRIPT LANGUAGE='JavaScript'>alert('Vui lòng kiểm tra lại dữ iệu cập nhật')</SCRIPT>");
            }
        }
        protected void lnkDelete_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Calls Lammoirender on the business layer, then rebinds the list so it reflects whatever
        /// that call changed.
        /// </summary>
        protected void lbtlammoi_Click(object sender, EventArgs e)
        {
            BussinessLogicLayer.Lammoidulieutopic lmdl_tp = new BussinessLogicLayer.Lammoidulieutopic();
            lmdl_tp.Lammoirender();
            Getdanhmucvitri();
        }

        /// <summary>
        /// A new URL choice reloads the positions, selecting the first, before the rows, because
        /// Getdanhmucvitri reads drdvitri.
        /// </summary>
        protected void drdthietlap_SelectedIndexChanged(object sender, EventArgs e)
        {
            Getvitri();
            Getdanhmucvitri();
        }
        /// <summary>
        /// Finds the row that owns the changed dropdown through its NamingContainer and writes that
        /// row's zero-based ItemIndex into TextBox1.
        /// </summary>
        protected void myDropdown_SelectedIndexChanged(object sender, EventArgs e)
        {
            DropDownList ddl = sender as DropDownList;
            int x = ((DataListItem)ddl.NamingContainer).ItemIndex;

            TextBox1.Text = x.ToString();
        }
      }
}
