/*
 * Adds a news article from an admin form. On the first request Page_Load binds a category tree
 * into nested repeaters, clears the form, fills today's date and attaches CKFinder to both
 * rich-text editors. Each repeater item binds its own child list in ItemDataBound. Gettick later
 * walks four levels of that tree to collect the checked category ids. btnInsert_Click requires at
 * least one checked id, optionally resizes an uploaded image, fills a Tintuc object and inserts it
 * through Tintuctopic. The returned count then picks the message panel.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using BussinessLogicLayer;
using DataAccessLayer;

using System.Collections.Generic;

namespace Dratavio.Admin.User_page
{
    public class Themtintuc : System.Web.UI.Page
    {
        protected ScriptManager ScriptManager1;
        protected HtmlGenericControl divcanhbao;
        protected HtmlGenericControl divthongtin;
        protected HtmlGenericControl divthanhcong;
        protected HtmlGenericControl divloi;
        protected Button Button1;
        protected TextBox txttieude;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected CKEditor.NET.CKEditorControl txtmota;
        protected CKEditor.NET.CKEditorControl txtchitiet;
        protected FileUpload fileAnh;
        protected Label lblparentid;
        protected HiddenField hdfparentid;
        protected Repeater rptdanhmuccha;
        protected TextBox txttacgia;
        protected TextBox txtngaydangtin;
        protected TextBox txtnguon;
        protected DropDownList cboTrangthai;
        protected TextBox txttukhoa;
        protected TextBox txtdescription;
        protected TextBox txttag;
        protected Button btnInsert;
        protected Label lblResult;

        /// <summary>
        /// An empty "language" setting gives "". A setting of "en" gives "/en", so the CKFinder
        /// base path becomes "/en/ckfinder/".
        /// </summary>
        protected string language = System.Configuration.ConfigurationSettings.AppSettings["language"]!= "" ? "/" + System.Configuration.ConfigurationSettings.AppSettings["language"] : "";
        protected void Page_Load(object sender, EventArgs e)
        {
            // Everything below runs only on the first request, so typed values and checkbox states
            // survive postbacks through view state.
            if (!IsPostBack)
            {
                Getdanhmucgoc();
                Getthongbao();
                cboTrangthai.SelectedIndex = 0;
                Getngaydangtin();
                fck();
            }
        }
        /// <summary>
        /// Attaches the CKFinder file browser to both editors. It runs only on the first load.
        /// </summary>
        private void fck()
        {
            CKFinder.FileBrowser browser = new CKFinder.FileBrowser();
            browser.BasePath = language + "/ckfinder/";
            browser.SetupCKEditor(txtmota);
            browser.SetupCKEditor(txtchitiet);

        }
        /// <summary>
        /// Rebuilds the date from its year, month and day, which drops the time of day. Day 5 of
        /// month 3 is written as "05-03-" followed by the four-digit year.
        /// </summary>
        private void Getngaydangtin()
        {
            int nam = DateTime.Now.Year;
            int thang = DateTime.Now.Month;
            int ngay = DateTime.Now.Day;
            DateTime date_1 = new DateTime(nam, thang, ngay);
            string ngaydangtin = date_1.ToString("dd-MM-yyyy");            
            txtngaydangtin.Text = ngaydangtin;
        }
        /// <summary>
        /// Hides all message panels and empties every input and the chosen parent category. A call
        /// after an insert therefore resets the whole form, and the date and status fields keep
        /// their values.
        /// </summary>
        private void Getthongbao()
        {
            divcanhbao.Visible=false;
            divloi.Visible=false;
            divthanhcong.Visible=false;
            divthongtin.Visible=false;
            txtchitiet.Text = "";
            txtdescription.Text = "";
            txtmota.Text = "";
            txtnguon.Text = "";
            txttacgia.Text = "";
            txttag.Text = "";
            txttieude.Text = "";
            txttukhoa.Text = "";
            lblparentid.Text = "";
            hdfparentid.Value = "";
        }
        /// <summary>
        /// Binds the top level of the category tree, requested with arguments 2 and 0. Binding
        /// fires rptdanhmuccha_ItemDataBound for each item, and that handler fills the next level.
        /// </summary>
        private void Getdanhmucgoc()
        {
            List<Danhmuc> list = new List<Danhmuc>();
            Danhmuctopic toppic = new Danhmuctopic();

            list = toppic.Getdanhmuc_bymaloaidanhmuc_parentid(2, 0);

            rptdanhmuccha.DataSource = list;
            rptdanhmuccha.DataBind();
        }

        /// <summary>
        /// For one category item, reads its id from hdfdanhmuccon and loads its children by parent
        /// id. It binds them into rptdanhmuccon and hides the listdmcon container when there are
        /// none, so leaf categories show no empty sub-list.
        /// </summary>
        protected void rptdanhmuccha_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Repeater listdm = (Repeater)e.Item.FindControl("rptdanhmuccon");
            HiddenField hdf = (HiddenField)e.Item.FindControl("hdfdanhmuccon");
            List<Danhmuc> list_1 = new List<Danhmuc>();
            Danhmuctopic toppic_1 = new Danhmuctopic();
            list_1 = toppic_1.GetDanhmuc_byparentid(Convert.ToInt16(hdf.Value));
            HtmlControl hdication = (HtmlControl)e.Item.FindControl("listdmcon");
            if (list_1.Count == 0)
                hdication.Visible = false;
            else
                hdication.Visible = true;
            listdm.DataSource = list_1;
            listdm.DataBind();
        }

        /// <summary>
        /// Same steps as rptdanhmuccha_ItemDataBound, but the child repeater it fills is the one
        /// named rptdanhmucchau. The level below is therefore found under that same id, and Gettick
        /// relies on this.
        /// </summary>
        protected void rptdanhmucchau_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Repeater listdm = (Repeater)e.Item.FindControl("rptdanhmucchau");
            HiddenField hdf = (HiddenField)e.Item.FindControl("hdfdanhmuccon");
            List<Danhmuc> list_1 = new List<Danhmuc>();
            Danhmuctopic toppic_1 = new Danhmuctopic();
            list_1 = toppic_1.GetDanhmuc_byparentid(Convert.ToInt16(hdf.Value));
            HtmlControl hdication = (HtmlControl)e.Item.FindControl("listdmcon");
            if (list_1.Count == 0)
                hdication.Visible = false;
            else
                hdication.Visible = true;
            listdm.DataSource = list_1;
            listdm.DataBind();
        }

        /// <summary>
        /// Handles only the "danhmuc" command. It stores the clicked id in hdfparentid. "-1" shows
        /// a fixed caption, and any other id is looked up so that its name appears in lblparentid.
        /// </summary>
        protected void rptdanhmuccha_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName=="danhmuc")
            {
                hdfparentid.Value = e.CommandArgument.ToString();
                if (hdfparentid.Value=="-1")
                    lblparentid.Text = "Danh mục cha";
                else
                {
                    Danhmuc dm = new Danhmuc();
                    Danhmuctopic dmt = new Danhmuctopic();
                    dm = dmt.Getdanhmuc_bymadanhmuc(Convert.ToInt16(e.CommandArgument.ToString()));
                    lblparentid.Text = dm.Tendanhmuc;
                }
            }
        }
        /// <summary>
        /// Walks four nesting levels: rptdanhmuccha, rptdanhmuccon, and rptdanhmucchau twice. It
        /// appends each checked item's id followed by a comma, so checked ids 3 and 7 give ",3,7,".
        /// Parents come before their children, and every id has a comma on each side. With nothing
        /// checked the result stays ",".
        /// </summary>
        protected string Gettick()
        {
            string madanhmuc = ",";

            for (int i = 0; i < rptdanhmuccha.Items.Count; i++)
            {
                Repeater danhmucchau = (Repeater)rptdanhmuccha.Items[i].FindControl("rptdanhmuccon");
                HiddenField hdfdanhmuccha = (HiddenField)rptdanhmuccha.Items[i].FindControl("hdfdanhmuccon");
                CheckBox ckbdanhmuccha = (CheckBox)rptdanhmuccha.Items[i].FindControl("ckbdanhmuccha");
                if (ckbdanhmuccha.Checked)
                    madanhmuc = madanhmuc + hdfdanhmuccha.Value + ",";

                for (int j = 0; j < danhmucchau.Items.Count; j++)
                {
                    Repeater danhmucan = (Repeater)danhmucchau.Items[j].FindControl("rptdanhmucchau");
                    HiddenField hdfdanhmucchau = (HiddenField)danhmucchau.Items[j].FindControl("hdfdanhmuccon");
                    CheckBox ckbdanhmucchau = (CheckBox)danhmucchau.Items[j].FindControl("ckbdanhmuccha");
                    if (ckbdanhmucchau.Checked)
                        madanhmuc = madanhmuc + hdfdanhmucchau.Value + ",";
                    for (int k = 0; k < danhmucan.Items.Count; k++)
                    {
                        Repeater dss = (Repeater)danhmucan.Items[k].FindControl("rptdanhmucchau");
                        HiddenField hdfdanhmucan = (HiddenField)danhmucan.Items[k].FindControl("hdfdanhmuccon");
                        CheckBox ckbdanhmucan = (CheckBox)danhmucan.Items[k].FindControl("ckbdanhmuccha");
                        if (ckbdanhmucan.Checked)
                            madanhmuc = madanhmuc + hdfdanhmucan.Value + ",";
                        for (int j_1 = 0; j_1 < dss.Items.Count; j_1++)
                        {
                            HiddenField hdfdanhmucchaudanhmuccha = (HiddenField)dss.Items[j_1].FindControl("hdfdanhmuccon");
                            CheckBox hdfdanhmucchaudanhmucchau = (CheckBox)dss.Items[j_1].FindControl("ckbdanhmuccha");
                            if (hdfdanhmucchaudanhmucchau.Checked)
                                madanhmuc = madanhmuc + hdfdanhmucchaudanhmuccha.Value + ",";
                        }
                    }
                }               
            }
            return madanhmuc;
        }

        protected void btnInsert_Click(object sender, EventArgs e)
        {
            string danhmuc = Gettick();
            // "," means no category was checked. The article is then not saved, and only the error
            // panel is shown.
            if (danhmuc!=",")
            {
                string tieude = txttieude.Text;
                Common.Stringtopic strint = new Common.Stringtopic();
                // The title goes through ConvertToUnSign and then ConvertAsciiToText, and the
                // result is stored as Kyhieu.
                string kyhieu = strint.ConvertAsciiToText(strint.ConvertToUnSign(txttieude.Text));
                string mota = Convert.ToString(txtmota.Text);
                string chitiet = Convert.ToString(txtchitiet.Text);                
                string tukhoa=txttukhoa.Text;
                string anh = "";
                // Without an uploaded file, anh stays "" and the article is saved with no image.
                if (fileAnh.HasFile)
                {
                    try
                    {
                        string path = Server.MapPath("~/User/images_upload/");                        
                        Common.Imagetopic fileanh = new Common.Imagetopic();
                        // Renameimage produces the stored file name. Resize then writes the image
                        // under ~/User/images_upload/ from the posted stream with 200 as its size
                        // argument.
                        anh = fileanh.Renameimage(fileAnh.FileName);
                        fileanh.Resize(path, "", "", fileAnh.FileName, anh,200, fileAnh.PostedFile.InputStream);                        
                    }
                    catch (Exception ex)
                    {
                        // If Renameimage succeeded but Resize threw, anh already holds the new
                        // name. The message is written into the response and the insert below
                        // still runs.
                        Response.Write(ex.Message.ToString());
                    }
                }
                // The date is taken as typed, with no parsing, so its format is whatever the text
                // box holds.
                string ngaydangtin = txtngaydangtin.Text;
                string tacgia = txttacgia.Text.Trim();
                string nguon = txtnguon.Text.Trim();
                string trangthai = cboTrangthai.SelectedValue;
                Tintuc tin = new Tintuc();
                tin.Danhmuc = danhmuc;
                tin.Tieude = tieude;
                tin.Kyhieu = kyhieu;
                tin.Anh = anh;
                tin.Chitiet = chitiet;
                tin.Ngaydangtin = ngaydangtin;
                tin.Tacgia = tacgia;
                tin.Nguon = nguon;
                tin.Trangthai = trangthai;
                tin.Tukhoa = tukhoa;
                tin.Mota = mota;
                tin.Gioithieu = txtdescription.Text;
                tin.Tag = txttag.Text;
                Tintuctopic tintuc = new Tintuctopic();                
                int kq = tintuc.Inserttintuc(tin);
                // Both outcomes call Getthongbao first, so the form is emptied whether the insert
                // returned a non-zero count or zero.
                if (kq!=0)
                {
                    Getthongbao();
                    divthanhcong.Visible = true;                    
                }
                else
                {
                    Getthongbao();
                    divcanhbao.Visible = true;
                }
            }
            else
            {
                // Unlike the insert path, this branch leaves the inputs as they are, so the user
                // can tick a category and submit again.
                divcanhbao.Visible = false;
                divthanhcong.Visible = false;
                divthongtin.Visible = false;
                divloi.Visible = true;
            }
        }

    }
}
