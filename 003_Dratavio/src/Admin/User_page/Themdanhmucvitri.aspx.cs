/*
 * Runs an admin form that places a category in a display position. On first load it fills the page
 * dropdown from the "Hình thức hiển thị" setting, the positions for that page, the display kinds
 * and a three-level category tree. Clicking a tree node stores its id in hdfparentid.
 * btnInsert_Click then builds a Danhmuc_vitri from that id and the other fields and inserts it
 * through Danhmuc_vitritopic. Changing the page dropdown rebinds only the positions.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataAccessLayer;
using System.Collections.Generic;
using BussinessLogicLayer;

namespace Dratavio.Admin.User_page
{
    public partial class Themdanhmucvitri : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Order matters: Getvitri reads drdthietlap.SelectedValue, so Getthietlaptrang
                // must fill and select the page dropdown first.
                Getthietlaptrang();
                Getthongbao();
                Getdanhmucgoc();
                Getvitri();
                Getkieuhienthi();
            }
        }
        private void Getthongbao()
        {
            divloi.Visible = false;
            divthanhcong.Visible = false;
        }
        //lấy thiết lập trang
        private void Getthietlaptrang()
        {
            Thamso thamso = new Thamso();
            Thamsotopic thamsotopic = new Thamsotopic();
            // Setting "0" offers only the home page (value "1"); "1" lists the URLs from URLtopic
            // except the special ones; any other value leaves the dropdown empty.
            thamso = thamsotopic.Getthamso_bytenthamso("Hình thức hiển thị");
            if (thamso.Noidung == "0")
            {
                drdthietlap.Items.Add(new ListItem("Trang chủ", "1"));
                drdthietlap.SelectedIndex = 0;
            }
            else if (thamso.Noidung == "1")
            {
                URLtopic urltopic = new URLtopic();
                urltopic.Getdrdurl_notin_specialurl(drdthietlap);
                drdthietlap.SelectedIndex = 0;
            }
        }
        //lấy vị trí
        private void Getvitri()
        {
            Vitritopic vitritopic = new Vitritopic();
            URL url = new URL();
            URLtopic urltopic = new URLtopic();
            List<Vitri> listvitri = new List<Vitri>();
            // The selected page code is resolved to a URL record, and positions are looked up by
            // that record's Tenurl, not by its code.
            url.Maurl = drdthietlap.SelectedValue;
            url = urltopic.Geturl_bymaurl(url);
            listvitri = vitritopic.GetVitri_bytenvitri(url.Tenurl);
            cboVitri.DataSource = listvitri;
            cboVitri.DataTextField = "Tenvitri";
            cboVitri.DataValueField = "Mavitri";
            cboVitri.DataBind();
            // The first position becomes the default, and again after each page change.
            cboVitri.SelectedIndex = 0;
        }
        //lẫy loại hiển thị
        private void Getkieuhienthi()
        {
            List<Kieuhienthi> listKieuhienthi = new List<Kieuhienthi>();
            Kieuhienthitopic kieuhienthitopic = new Kieuhienthitopic();
            // All display kinds are listed, with the first preselected.
            listKieuhienthi = kieuhienthitopic.GetallKieuhienthi();
            cboKieuhienthi.DataSource = listKieuhienthi;
            cboKieuhienthi.DataTextField = "Tenkieuhienthi";
            cboKieuhienthi.DataValueField = "Makieuhienthi";
            cboKieuhienthi.DataBind();
            cboKieuhienthi.SelectedIndex = 0;
        }
        //lấy danh mục
        private void Getdanhmucgoc()
        {
            List<Danhmuc> listdanhmuc = new List<Danhmuc>();
            Danhmuctopic danhmuctopic = new Danhmuctopic();
            // Only real root categories (parent 0) are bound; no synthetic top-level entry is
            // added here.
            listdanhmuc = danhmuctopic.GetDanhmuc_byparentid(0);
            rptdanhmuccha.DataSource = listdanhmuc;
            rptdanhmuccha.DataBind();
        }
        protected void rptdanhmuccha_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Repeater rptdanhmuccon = (Repeater)e.Item.FindControl("rptdanhmuccon");
            HiddenField hdfdanhmuccon = (HiddenField)e.Item.FindControl("hdfdanhmuccon");
            List<Danhmuc> listdanhmuccon = new List<Danhmuc>();
            Danhmuctopic danhmuctopic = new Danhmuctopic();
            // Each node's id, read from its hidden field and parsed as Int16, fetches its
            // children; the child container is hidden when there are none. Unlike the category
            // form, no async postback registration is done.
            listdanhmuccon = danhmuctopic.GetDanhmuc_byparentid(Convert.ToInt16(hdfdanhmuccon.Value));
            HtmlControl listdmcon = (HtmlControl)e.Item.FindControl("listdmcon");
            if (listdanhmuccon.Count == 0)
                listdmcon.Visible = false;
            else
                listdmcon.Visible = true;
            rptdanhmuccon.DataSource = listdanhmuccon;
            rptdanhmuccon.DataBind();
        }

        protected void rptdanhmucchau_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Repeater rptdanhmucchau = (Repeater)e.Item.FindControl("rptdanhmucchau");
            HiddenField hdfdanhmuccon = (HiddenField)e.Item.FindControl("hdfdanhmuccon");
            List<Danhmuc> listdanhmuccon = new List<Danhmuc>();
            Danhmuctopic danhmuctopic = new Danhmuctopic();
            // One level deeper: binds the nested rptdanhmucchau inside a second-level item.
            listdanhmuccon = danhmuctopic.GetDanhmuc_byparentid(Convert.ToInt16(hdfdanhmuccon.Value));
            HtmlControl listdmcon = (HtmlControl)e.Item.FindControl("listdmcon");
            if (listdanhmuccon.Count == 0)
                listdmcon.Visible = false;
            else
                listdmcon.Visible = true;
            rptdanhmucchau.DataSource = listdanhmuccon;
            rptdanhmucchau.DataBind();
        }
        protected void rptdanhmuccha_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            // A "danhmuc" command records the category id for the insert and shows the category's
            // name; "-1" shows the generic label instead.
            if (e.CommandName == "danhmuc")
            {
                hdfparentid.Value = e.CommandArgument.ToString();
                if (hdfparentid.Value == "-1")
                    lblparentid.Text = "Danh mục cha";
                else
                {
                    Danhmuc danhmuc = new Danhmuc();
                    Danhmuctopic danhmuctopic = new Danhmuctopic();
                    danhmuc = danhmuctopic.Getdanhmuc_bymadanhmuc(Convert.ToInt16(e.CommandArgument.ToString()));
                    lblparentid.Text = danhmuc.Tendanhmuc;
                }
            }
        }
        protected void btnInsert_Click(object sender, EventArgs e)
        {
            // An empty hdfparentid means no category was chosen (Nhaplai clears it after each
            // insert), so nothing is inserted.
            if (hdfparentid.Value == "")
            {
                divloi.Visible = true;
                return;
            }
            string madanhmuc = "0";
            string sobanghi = "0";
            string mavitri = "0";
            string makieuhienthi = "0";
            string thutu = "0";
            string trangthai = "0";
            string chieucao = "";
            string chieurong = "";
            // Values are passed on as entered text without parsing. The category id comes from the
            // picked node, and the dropdowns supply the position, display kind and status.
            madanhmuc = hdfparentid.Value;
            sobanghi = txtSobanghi.Text;
            mavitri = cboVitri.SelectedValue;
            makieuhienthi = cboKieuhienthi.SelectedValue;
            thutu = txtThutu.Text;
            trangthai = cboTrangthai.SelectedValue;
            chieucao = txtChieucao.Text;
            chieurong = txtChieurong.Text;
            Danhmuc_vitri danhmuc_vitri = new Danhmuc_vitri();
            Danhmuc_vitritopic danhmuc_vitritopic = new Danhmuc_vitritopic();
            danhmuc_vitri.Madanhmuc = madanhmuc.ToString();
            danhmuc_vitri.Sobanghi = sobanghi.ToString();
            danhmuc_vitri.Mavitri = mavitri.ToString();
            danhmuc_vitri.Makieuhienthi = makieuhienthi.ToString();
            danhmuc_vitri.Thutu = thutu.ToString();
            danhmuc_vitri.Trangthai = trangthai.ToString();
            danhmuc_vitri.Chieucao = chieucao;
            danhmuc_vitri.Chieurong = chieurong;
            // On success the form is cleared for the next entry; on failure the entered values
            // stay for correction.
            if (danhmuc_vitritopic.Insertdanhmuc_vitri(danhmuc_vitri))
            {
                divthanhcong.Visible = true;
                Nhaplai();
            }
            else
                divloi.Visible = true;
        }
        protected void btnNew_Click(object sender, EventArgs e)
        {
            Nhaplai();
        }
        //nhập lại
        void Nhaplai()
        {
            // Clears the text fields and the chosen category; the dropdowns keep their selections.
            txtChieucao.Text = "";
            txtChieurong.Text = "";
            txtSobanghi.Text = "";
            txtThutu.Text = "";
            hdfparentid.Value = "";
            
            lblparentid.Text = "";

         
        }

        protected void drdthietlap_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the positions depend on the page choice, so only they are rebound.
            Getvitri();
        }
    }
}
