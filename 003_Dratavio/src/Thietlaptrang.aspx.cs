/*
 * Lets a user attach Danhmuc records to a Vitri, then edit, reorder and delete those links, which
 * are stored as Danhmuc_vitri rows. The Vitri list comes from the "Tentrang" query string.
 * Choosing a Vitri fills the rptLan grid. Clicking a Danhmuc in the tree stores its id in
 * ViewState["Madanhmuc"] and opens a popup, where a module and Kieuhienthi are chosen before the
 * add button reads that id back. A static web method saves order from the client, and one button
 * replaces the Vitri's rows with copies taken from the matching "Trang chủ" Vitri.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Dratavio
{
    public partial class Thietlaptrang : System.Web.UI.Page
    {
        /// <summary>
        /// First-load binding order matters: Getkieuhienthi reads drdmodule.SelectedValue, so
        /// Getmodule must run first. Getdanhmucvitri reads drdvitrithietlap.SelectedValue, so
        /// Getvitri_trang must run before it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Getthongbao();
                Getmodule();
                Getkieuhienthi();
                Getvitri_trang();
                Getdanhmucvitri();
                Getsamehomepage();
            }
            // Runs on every request, postbacks included, so the root tree is rebound each time
            // until a search sets ViewState["Danhmuc"].
            Getdanhmucgoc();
        }
        #region Thông báo
        /// <summary>
        /// Hides both message panels so that a handler can show just one of them afterwards.
        /// </summary>
        private void Getthongbao()
        {
            divloi.Visible = false;
            divthanhcong.Visible = false;
        }
        #endregion
        /// <summary>
        /// Once bttsearch_Click has set ViewState["Danhmuc"], this skips the rebind, so the search
        /// results stay shown across later postbacks. The call passes parent id 0 for the root
        /// level, with the sort arguments given as strings.
        /// </summary>
        private void Getdanhmucgoc()
        {
            if (ViewState["Danhmuc"] == null)
            {
                List<DataAccessLayer.Danhmuc> lstdanhmuc = new List<DataAccessLayer.Danhmuc>();
                BussinessLogicLayer.Danhmuctopic dmtopic = new BussinessLogicLayer.Danhmuctopic();
                lstdanhmuc = dmtopic.GetDanhmuc_byparentid_sapxep(0, "Maloaidanhmuc", "Tangdan", "0");
                rptdanhmuccha.DataSource = lstdanhmuc;
                rptdanhmuccha.DataBind();
                rptsearch.Visible = false;
                rptdanhmuccha.Visible = true;
            }
        }
        /// <summary>
        /// Setting SelectedIndex to 0 gives Getkieuhienthi a module to filter by. If the list is
        /// empty, it throws ArgumentOutOfRangeException.
        /// </summary>
        private void Getmodule()
        {
            List<DataAccessLayer.Module> lstmodule = new List<DataAccessLayer.Module>();
            BussinessLogicLayer.Moduletopic moduletopic = new BussinessLogicLayer.Moduletopic();
            DataAccessLayer.Module modu = new DataAccessLayer.Module();
            modu.Trangthai = "1";
            lstmodule = moduletopic.GetModule_trangthai(modu);
            drdmodule.DataSource = lstmodule;
            drdmodule.DataTextField = "Tenmodule";
            drdmodule.DataValueField = "Mamodule";
            drdmodule.DataBind();
            drdmodule.SelectedIndex = 0;
        }
        /// <summary>
        /// Only Kieuhienthi rows with Trangthai "1" whose Modulehienthi equals the selected module
        /// are listed.
        /// </summary>
        private void Getkieuhienthi()
        {
            List<DataAccessLayer.Kieuhienthi> lstkieuhienthi = new List<DataAccessLayer.Kieuhienthi>();
            BussinessLogicLayer.Kieuhienthitopic kieuhienthitopic = new BussinessLogicLayer.Kieuhienthitopic();
            DataAccessLayer.Kieuhienthi kieu = new DataAccessLayer.Kieuhienthi();
            kieu.Trangthai = "1";
            kieu.Modulehienthi = drdmodule.SelectedValue;
            lstkieuhienthi = kieuhienthitopic.Getkieuhienthi_modulehienthi(kieu);
            drdkieuhienthi.DataSource = lstkieuhienthi;
            drdkieuhienthi.DataTextField = "Tenkieuhienthi";
            drdkieuhienthi.DataValueField = "Makieuhienthi";
            drdkieuhienthi.DataBind();
        }
        /// <summary>
        /// With no "Tentrang" query value, an empty string is passed to the Vitri lookup.
        /// </summary>
        private void Getvitri_trang()
        {
            string str = "";
            if (Request.QueryString["Tentrang"] != null)
            {
                str = Request.QueryString["Tentrang"];
            }
                List<DataAccessLayer.Vitri> lstvitri = new List<DataAccessLayer.Vitri>();
                BussinessLogicLayer.Vitritopic vitri = new BussinessLogicLayer.Vitritopic();
                lstvitri = vitri.GetVitri_bytenvitri(str);
                drdvitrithietlap.DataSource = lstvitri;
                drdvitrithietlap.DataTextField = "Tenvitri";
                drdvitrithietlap.DataValueField = "Mavitri";
                drdvitrithietlap.DataBind();      
        }
        /// <summary>
        /// Convert.ToInt16 throws a FormatException if the Vitri dropdown is empty, and an
        /// OverflowException for ids above 32767. The selected Vitri is fetched again only to take
        /// its Mavitri for the Danhmuc_vitri query.
        /// </summary>
        private void Getdanhmucvitri()
        {
            DataAccessLayer.Vitri vitri = new DataAccessLayer.Vitri();
            BussinessLogicLayer.Vitritopic vitritopic = new BussinessLogicLayer.Vitritopic();
            vitri = vitritopic.GetVitri_bymavitri(Convert.ToInt16(drdvitrithietlap.SelectedValue));
            List<DataAccessLayer.Danhmuc_vitri> lstdm = new List<DataAccessLayer.Danhmuc_vitri>();
            BussinessLogicLayer.Danhmuc_vitritopic dmvl = new BussinessLogicLayer.Danhmuc_vitritopic();
            DataAccessLayer.Danhmuc_vitri dm = new DataAccessLayer.Danhmuc_vitri();
            dm.Mavitri = vitri.Mavitri;
            lstdm = dmvl.GetallDanhmuc_vitri_bymavitri(dm);
            rptLan.DataSource = lstdm;
            rptLan.DataBind();
        }
        /// <summary>
        /// Returns the text before the first '('; for example, "Header (left)" becomes "Header ".
        /// Text with no '(' comes back whole. A null argument makes Split throw, which the catch
        /// turns into "".
        /// </summary>
        private string Gettenvitri(string str)
        {
            try
            {

                string s = str;
                string[] words = s.Split('(');

                str = words[0];
                return str;
            }
            catch
            {
                return ""; 
            }
        }
        /// <summary>
        /// The button is made visible only when the Thamso with this exact name has Noidung "1".
        /// Otherwise its visibility is left as the markup sets it.
        /// </summary>
        private void Getsamehomepage()
        {
            DataAccessLayer.Thamso thamso = new DataAccessLayer.Thamso();
            BussinessLogicLayer.Thamsotopic thamsotopic = new BussinessLogicLayer.Thamsotopic();
            thamso = thamsotopic.Getthamso_bytenthamso("Hình thức hiển thị");
            if (thamso.Noidung == "1")
            {
                lbtsamehomepage.Visible = true;
            }
        }
        /// <summary>
        /// Renumbers the selected Vitri's Danhmuc_vitri rows in the order that
        /// Getdanhmuc_by_idvitri returns them. Each row is fetched again by its id and saved with
        /// Thutu 2, 4, 6 and so on; three rows, for example, get 2, 4 and 6.
        /// </summary>
        private void Updatethutu()
        {
            DataAccessLayer.Vitri vitri = new DataAccessLayer.Vitri();
            BussinessLogicLayer.Vitritopic vitritopic = new BussinessLogicLayer.Vitritopic();
            BussinessLogicLayer.Tonghop_danhmuc th = new BussinessLogicLayer.Tonghop_danhmuc();
            List<DataAccessLayer.Render_dm_ldm_dmvt_kht_vt> lstdm = new List<DataAccessLayer.Render_dm_ldm_dmvt_kht_vt>();
            DataAccessLayer.Danhmuc_vitri dmvt = new DataAccessLayer.Danhmuc_vitri();
            BussinessLogicLayer.Danhmuc_vitritopic dmvtopic = new BussinessLogicLayer.Danhmuc_vitritopic();
            //Lấy vị trí
            vitri = vitritopic.GetVitri_bymavitri(Convert.ToInt16(drdvitrithietlap.SelectedValue));
            try
            {
                // If the lookup throws, the list stays empty and the loop below changes nothing.
                lstdm = th.Getdanhmuc_by_idvitri(Convert.ToInt16(vitri.Mavitri), vitri.Tenvitri);
            }
            catch               { }
            int num = 0;
            for (int i = 1; i <= lstdm.Count; i++)
            {
                dmvt = new DataAccessLayer.Danhmuc_vitri();
                dmvt = dmvtopic.GetallDanhmuc_vitri_bymadanhmuc_vitri(lstdm[i - 1].Dmvt_madanhmuc_vitri);
                // Cập nhật lại thứ tự của danh mục vị trí.
                dmvt.Thutu = (num + 2).ToString();
                dmvtopic.Updatedanhmuc_vitri(dmvt);
                num = num + 2;
            }
        }
        #region update order
        /// <summary>
        /// Called from client script with a comma-separated list of Danhmuc_vitri ids. Each id's
        /// Thutu becomes its 1-based position. Any failure in parsing, fetching or saving is
        /// swallowed and the id skipped. For "12,7,x,9", 12 gets 1, 7 gets 2 and 9 gets 3, because
        /// i is incremented only after the fetch succeeds; an empty string updates nothing.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static void Update(string NewOrder)
        {
            DataAccessLayer.Danhmuc_vitri danhmuc = new DataAccessLayer.Danhmuc_vitri();
            BussinessLogicLayer.Danhmuc_vitritopic danhmuctopic = new BussinessLogicLayer.Danhmuc_vitritopic();
            string s = NewOrder;
            string[] words = s.Split(',');
            int i = 0;
            foreach (string word in words)
            {
                try
                {
                    danhmuc = danhmuctopic.GetallDanhmuc_vitri_bymadanhmuc_vitri(Convert.ToInt16(word));
                    danhmuc.Thutu = (++i).ToString();
                    danhmuctopic.Updatedanhmuc_vitri(danhmuc);
                }
                catch { }
            }
        }
        #endregion
        /// <summary>
        /// The flag is set even when nothing matches, which stops Getdanhmucgoc from rebinding the
        /// tree. With zero results, whichever repeater was visible before stays visible.
        /// </summary>
        protected void bttsearch_Click(object sender, EventArgs e)
        {
            ViewState["Danhmuc"] = "1";
            List<DataAccessLayer.Danhmuc> lstdanhmuc = new List<DataAccessLayer.Danhmuc>();
            BussinessLogicLayer.Danhmuctopic dmtopic = new BussinessLogicLayer.Danhmuctopic();
            DataAccessLayer.Danhmuc dmuc = new DataAccessLayer.Danhmuc();
            dmuc.Tendanhmuc = txtsearch.Text;
            lstdanhmuc = dmtopic.Getdanhmuc_searchtendanhmuc(dmuc);
            if (lstdanhmuc.Count > 0)
            {
                rptsearch.DataSource = lstdanhmuc;
                rptsearch.DataBind();
                rptsearch.Visible = true;
                rptdanhmuccha.Visible = false;
            }
        }
        /// <summary>
        /// Needs ViewState["Madanhmuc"], set by rptdanhmuccha_ItemCommand; without it, ToString
        /// throws NullReferenceException. The new row starts at Thutu "0" and Sobanghi "0", and
        /// Updatethutu then renumbers all rows at the Vitri.
        /// </summary>
        protected void bttthemdanhmucvitri_Click(object sender, EventArgs e)
        {
            DataAccessLayer.Danhmuc_vitri dmvitri = new DataAccessLayer.Danhmuc_vitri();
            BussinessLogicLayer.Danhmuc_vitritopic dmvitritopic = new BussinessLogicLayer.Danhmuc_vitritopic();
            dmvitri.Madanhmuc = ViewState["Madanhmuc"].ToString();
            dmvitri.Mavitri = drdvitrithietlap.SelectedValue;
            dmvitri.Makieuhienthi = drdkieuhienthi.SelectedValue;
            dmvitri.Thutu = "0";
            dmvitri.Sobanghi = "0";
            if (dmvitritopic.Insertdanhmuc_vitri(dmvitri))
            {
                Updatethutu();
                Getthongbao();
                divthanhcong.Visible = true;
                lblthanhcong.Text = "Thông báo: Thêm danh mục vị trí thành công";
                Getdanhmucvitri();
            }
            else
            {
                Getthongbao();
                divloi.Visible = true;
            }
        }
        /// <summary>
        /// Saves each grid row in turn, reading its values from the hidden fields, the Kieuhienthi
        /// dropdown and the Sobanghi textbox. Non-numeric Sobanghi text throws a FormatException
        /// from Convert.ToInt32. The first failed update shows the error panel and returns, so rows
        /// before it stay saved and the grid is not rebound.
        /// </summary>
        protected void lnkUpdate_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < rptLan.Items.Count; i++)
            {
                HiddenField HidenMadanhmuc_vitri = rptLan.Items[i].FindControl("HidenMadanhmuc_vitri") as HiddenField;
                HiddenField HiddenMadanhmuc = rptLan.Items[i].FindControl("HiddenMadanhmuc") as HiddenField;
                HiddenField hdfmavitri = rptLan.Items[i].FindControl("hdfmavitri") as HiddenField;
                DropDownList cboKieuhienthi = rptLan.Items[i].FindControl("cboKieuhienthi") as DropDownList;
                TextBox txtSobanghi = rptLan.Items[i].FindControl("txtSobanghi") as TextBox;

                int iHidenMadanhmuc_vitri = Convert.ToInt32(HidenMadanhmuc_vitri.Value);
                int iKieuhienthi = Convert.ToInt32(cboKieuhienthi.SelectedValue);
                int iSobanghi = Convert.ToInt32(txtSobanghi.Text);
                int iMadanhmuc = Convert.ToInt32(HiddenMadanhmuc.Value);
                int imavitri = Convert.ToInt32(hdfmavitri.Value);
                DataAccessLayer.Danhmuc_vitri dm = new DataAccessLayer.Danhmuc_vitri();
                BussinessLogicLayer.Danhmuc_vitritopic topic = new BussinessLogicLayer.Danhmuc_vitritopic();
                // The stored row is fetched first, so any fields not set below keep their saved
                // values. Mavitri is taken from the page dropdown and Trangthai is forced to "1".
                dm = topic.GetallDanhmuc_vitri_bymadanhmuc_vitri(Convert.ToInt16(HidenMadanhmuc_vitri.Value));
                dm.Madanhmuc_vitri = iHidenMadanhmuc_vitri.ToString();
                dm.Madanhmuc = iMadanhmuc.ToString();
                dm.Sobanghi = iSobanghi.ToString();
                dm.Mavitri = drdvitrithietlap.SelectedValue;
                dm.Makieuhienthi = iKieuhienthi.ToString();
                dm.Makieuhienthi = iKieuhienthi.ToString();
                dm.Trangthai = "1";
                if (topic.Updatedanhmuc_vitri(dm) == false)
                {
                    divloi.Visible = true;
                    return;
                }
            }
            Getdanhmucvitri();
            lblthanhcong.Text = "Thông báo: Cập nhật danh mục vị trí thành công";
            divthanhcong.Visible = true;
        }
        /// <summary>
        /// Each root item's link is registered as an async postback control so that clicking it
        /// posts back through the ScriptManager. Its children are fetched by the id in
        /// hdfdanhmuccon, and the listdmcon container is hidden when there are none.
        /// </summary>
        protected void rptdanhmuccha_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            LinkButton lbt = (LinkButton)e.Item.FindControl("lbtdanhmuc");
            ScriptManager1.RegisterAsyncPostBackControl(lbt);
            Repeater rptdanhmuccon = (Repeater)e.Item.FindControl("rptdanhmuccon");
            HiddenField hdfdanhmuccon = (HiddenField)e.Item.FindControl("hdfdanhmuccon");
            List<DataAccessLayer.Danhmuc> lstdanhmuccon = new List<DataAccessLayer.Danhmuc>();
            BussinessLogicLayer.Danhmuctopic dmtptopic = new BussinessLogicLayer.Danhmuctopic();
            lstdanhmuccon = dmtptopic.GetDanhmuc_byparentid(Convert.ToInt16(hdfdanhmuccon.Value));
            HtmlControl ht = (HtmlControl)e.Item.FindControl("listdmcon");
            if (lstdanhmuccon.Count == 0)
                ht.Visible = false;
            else
                ht.Visible = true;
            rptdanhmuccon.DataSource = lstdanhmuccon;
            rptdanhmuccon.DataBind();
        }
        /// <summary>
        /// Same as the root handler one level down. The nested repeater inside each item is also
        /// named rptdanhmucchau and is bound with that item's children.
        /// </summary>
        protected void rptdanhmucchau_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            LinkButton lbt = (LinkButton)e.Item.FindControl("lbtdanhmuc");
            ScriptManager1.RegisterAsyncPostBackControl(lbt);
            Repeater rptdanhmuccon = (Repeater)e.Item.FindControl("rptdanhmucchau");
            HiddenField hdfdanhmuccon = (HiddenField)e.Item.FindControl("hdfdanhmuccon");
            List<DataAccessLayer.Danhmuc> lstdanhmuccon = new List<DataAccessLayer.Danhmuc>();
            BussinessLogicLayer.Danhmuctopic dmtptopic = new BussinessLogicLayer.Danhmuctopic();
            lstdanhmuccon = dmtptopic.GetDanhmuc_byparentid(Convert.ToInt16(hdfdanhmuccon.Value));
            HtmlControl ht = (HtmlControl)e.Item.FindControl("listdmcon");
            if (lstdanhmuccon.Count == 0)
                ht.Visible = false;
            else
                ht.Visible = true;
            rptdanhmuccon.DataSource = lstdanhmuccon;
            rptdanhmuccon.DataBind();
        }
        /// <summary>
        /// Registers each search result's link for async postback, like the tree items, so it can
        /// raise the same command.
        /// </summary>
        protected void rptsearch_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            LinkButton lbt = (LinkButton)e.Item.FindControl("lbtdanhmuc");
            ScriptManager1.RegisterAsyncPostBackControl(lbt);
        }
        /// <summary>
        /// Rewrites each item's text with Gettenvitri, dropping everything from the first '('
        /// onward.
        /// </summary>
        protected void drdvitrisua_DataBound(object sender, EventArgs e)
        {
            DropDownList dropDown = sender as DropDownList;

            foreach (ListItem item in dropDown.Items)
            {
                item.Text = Gettenvitri(item.Text);
            }
        }
            /// <summary>
            /// Stores the clicked Danhmuc id for bttthemdanhmucvitri_Click and makes the module
            /// panel visible. It then registers a startup script that calls popup('popUpDiv') after
            /// the postback.
            /// </summary>
            protected void rptdanhmuccha_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "danhmuc")
            {
                pnlmodule.Visible = true;
                ViewState["Madanhmuc"] = e.CommandArgument.ToString();
                ScriptManager.RegisterStartupScript(this, this.GetType(), "CloseWindow", "popup('popUpDiv')", true);
            }
        }
        /// <summary>
        /// The popup script is registered again because the postback that refilled the Kieuhienthi
        /// list would otherwise leave it closed.
        /// </summary>
        protected void drdmodule_SelectedIndexChanged(object sender, EventArgs e)
        {
            Getkieuhienthi();
            ScriptManager.RegisterStartupScript(this, this.GetType(), "CloseWindow", "popup('popUpDiv')", true);
        }
        protected void drdvitrithietlap_SelectedIndexChanged(object sender, EventArgs e)
        {
            Getdanhmucvitri();
        }
        /// <summary>
        /// Deletes the Danhmuc_vitri row whose id is the command argument, then shows the success
        /// text and rebinds. The remaining rows keep their Thutu values.
        /// </summary>
        protected void rptLan_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "lnkDelete")
            {
                int id = Convert.ToInt16(e.CommandArgument);
                BussinessLogicLayer.Danhmuc_vitritopic dmvl = new BussinessLogicLayer.Danhmuc_vitritopic();
                dmvl.Deletedanhmuc_vitri(id);
                lblthanhcong.Text = "Thông báo: Xóa vị trí danh mục thành công";
                divthanhcong.Visible = true;
                Getdanhmucvitri();
            }
        }
        /// <summary>
        /// Header and footer items are skipped because the controls looked up here exist only in
        /// data rows.
        /// </summary>
        protected void rptLan_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
         if(e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
         {
             HiddenField HidenMadanhmuc_vitri = e.Item.FindControl("HidenMadanhmuc_vitri") as HiddenField;
             HiddenField HiddenMakieuhienthi = e.Item.FindControl("HiddenMakieuhienthi") as HiddenField;
             DropDownList dtl_cboVitri = e.Item.FindControl("dtl_cboVitri") as DropDownList;
             DropDownList cboKieuhienthi = e.Item.FindControl("cboKieuhienthi") as DropDownList;
             List<DataAccessLayer.Kieuhienthi> lstkieu = new List<DataAccessLayer.Kieuhienthi>();
             BussinessLogicLayer.Kieuhienthitopic topic = new BussinessLogicLayer.Kieuhienthitopic();
             // Every row's dropdown lists all Kieuhienthi, not only those of one module. Setting
             // SelectedValue to a stored value not in that list throws
             // ArgumentOutOfRangeException.
             lstkieu = topic.GetallKieuhienthi();
             cboKieuhienthi.DataSource = lstkieu;
             cboKieuhienthi.DataTextField = "Tenkieuhienthi";
             cboKieuhienthi.DataValueField = "Makieuhienthi";
             cboKieuhienthi.DataBind();
             cboKieuhienthi.SelectedValue = HiddenMakieuhienthi.Value;
             Literal ltrdanhmuc = (Literal)e.Item.FindControl("ltrdanhmuc");
             HiddenField HiddenMadanhmuc = (HiddenField)e.Item.FindControl("HiddenMadanhmuc");
             DataAccessLayer.Danhmuc dm = new DataAccessLayer.Danhmuc();
             BussinessLogicLayer.Danhmuctopic dmtopic = new BussinessLogicLayer.Danhmuctopic();
             // Each row makes a separate lookup to show its Danhmuc name.
             dm = dmtopic.Getdanhmuc_bymadanhmuc(Convert.ToInt16(HiddenMadanhmuc.Value));
             ltrdanhmuc.Text = dm.Tendanhmuc;
         }
        }
        /// <summary>
        /// Does nothing unless "Tentrang" is present and is not "Trang chủ". It builds the name of
        /// the matching "Trang chủ" Vitri, deletes every Danhmuc_vitri row at the selected Vitri
        /// and copies in the rows of that matching Vitri. On each copy only Mavitri is changed; the
        /// other fields are inserted as read.
        /// </summary>
        protected void lbtsamehomepage_Click(object sender, EventArgs e)
        {
            string a="";
            if (Request.QueryString["Tentrang"] != null)
                a = Request.QueryString["Tentrang"];
            if (a != "Trang chủ" && a !="")
            {
            string tenvitri = "";
            if (Request.QueryString["Tentrang"] != null)
            {
                tenvitri = Request.QueryString["Tentrang"];
            }
            DataAccessLayer.Vitri vitri = new DataAccessLayer.Vitri();
            List<DataAccessLayer.Vitri> lstvitri = new List<DataAccessLayer.Vitri>();
            BussinessLogicLayer.Vitritopic vl = new BussinessLogicLayer.Vitritopic();
            List<DataAccessLayer.Danhmuc_vitri> lstdmvt = new List<DataAccessLayer.Danhmuc_vitri>();
            BussinessLogicLayer.Danhmuc_vitritopic dmtopic = new BussinessLogicLayer.Danhmuc_vitritopic();
            DataAccessLayer.Danhmuc_vitri dmv = new DataAccessLayer.Danhmuc_vitri();
            //Lấy tên của vị trí hiện tại chọn thiết lập.
            vitri = vl.GetVitri_bymavitri(Convert.ToInt16(drdvitrithietlap.SelectedValue));
            //Lấy mã vị trí lưu vào danh mục vị trí.
            dmv.Mavitri = vitri.Mavitri;
            //Cắt tên vị trí và thêm kí hiệu sao nếu tên vị trí không có điều kiện sao.
            if (vitri.Tenvitri.Replace("<*>", "") == vitri.Tenvitri)
                vitri.Tenvitri = vitri.Tenvitri.Replace(")", "") + " <*>)";

            //Lấy mã vị trí được copy.
            lstvitri = vl.GetVitri_bytenvitri(vitri.Tenvitri.Replace(tenvitri, "Trang chủ"));
            // When no counterpart Vitri exists, the error panel is shown before anything is
            // deleted.
            if (lstvitri.Count == 0)
            {
                Getthongbao();
                divloi.Visible = true;
                return;
            }
            //Lấy lst theo mã vị trí đưa vào vòng lặp để xóa.
            lstdmvt = dmtopic.GetallDanhmuc_vitri_bymavitri(dmv);
            // Each existing row at the selected Vitri is deleted by its Madanhmuc_vitri.
            foreach (DataAccessLayer.Danhmuc_vitri item in lstdmvt)
            {
                dmv = item;
                dmtopic.Deletedanhmuc_vitri(Convert.ToInt16(dmv.Madanhmuc_vitri));
            }
            // If several Vitri match, only the first is copied from.
            dmv.Mavitri = lstvitri[0].Mavitri;
            lstdmvt = new List<DataAccessLayer.Danhmuc_vitri>();
            lstdmvt = dmtopic.GetallDanhmuc_vitri_bymavitri(dmv);
            // Each copied row keeps its Thutu, Sobanghi and Makieuhienthi from the source Vitri.
            foreach (DataAccessLayer.Danhmuc_vitri item in lstdmvt)
            {
                dmv = item;
                dmv.Mavitri = drdvitrithietlap.SelectedValue;
                dmtopic.Insertdanhmuc_vitri(dmv);
            }

            //Hiển thị lên danh sách danh mục vị trí vừa chọn.
            Getdanhmucvitri();
            lblthanhcong.Text = "Thông báo: Đã thiết lập mục chọn theo trang chủ.";
            divthanhcong.Visible = true;
            }
        }
    }
}
