/*
 * Edits one news item chosen by the Matintuc query value. On first load the category tree is bound
 * as nested repeaters up to four levels deep, the item's fields fill the form, and its stored
 * comma-separated category list ticks the matching checkboxes. Both rich-text editors are also
 * hooked to the file browser. On submit, Gettick reads the ticked boxes back into that
 * comma-separated form, and the record is refetched and overwritten with the form values and an
 * optional resized upload before being saved through Updatetintuc. Every tree level uses the same
 * control IDs (hdfdanhmuccon for the category id and ckbdanhmuccha for its checkbox), which lets
 * one walk pattern serve both loading and saving.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BussinessLogicLayer;
using DataAccessLayer;
using Common;
using CKFinder;

namespace Dratavio.Admin.User_page
{
    public class Suatintuc : System.Web.UI.Page
    {
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divcanhbao;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divthongtin;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divthanhcong;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divloi;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.TextBox txttieude;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected CKEditor.NET.CKEditorControl txtmota;
        protected CKEditor.NET.CKEditorControl txtchitiet;
        protected System.Web.UI.WebControls.Image imganhcu;
        protected System.Web.UI.WebControls.Label lblanh;
        protected System.Web.UI.WebControls.FileUpload fileAnh;
        protected System.Web.UI.WebControls.Label lblparentid;
        protected System.Web.UI.WebControls.HiddenField hdfparentid;
        protected System.Web.UI.WebControls.Repeater rptdanhmuccha;
        protected System.Web.UI.WebControls.TextBox txttacgia;
        protected System.Web.UI.WebControls.TextBox txtngaydangtin;
        protected System.Web.UI.WebControls.TextBox txtnguon;
        protected System.Web.UI.WebControls.DropDownList cboTrangthai;
        protected System.Web.UI.WebControls.TextBox txtkyhieu;
        protected System.Web.UI.WebControls.TextBox txttukhoa;
        protected System.Web.UI.WebControls.TextBox txtdescription;
        protected System.Web.UI.WebControls.TextBox txttag;
        protected System.Web.UI.WebControls.Button btnInsert;
        protected System.Web.UI.WebControls.Label lblResult;

        /// <summary>
        /// Same prefix rule as in Suathanhvien: "en" gives "/en", an empty value gives "" and a
        /// missing key gives "/".
        /// </summary>
        protected string language = System.Configuration.ConfigurationSettings.AppSettings["language"] != "" ? "/" + System.Configuration.ConfigurationSettings.AppSettings["language"] : "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Getdanhmucgoc must run before Gettintuc, since Gettintuc ticks checkboxes by
                // walking rptdanhmuccha's items. Without the binding there would be no items and
                // no category would be ticked.
                Getdanhmucgoc();
                Getthongbao();                
                Gettintuc();
                fck();
            }
        }
        /// <summary>
        /// Points a CKFinder file browser at the ckfinder folder under the language prefix, for
        /// example "/en/ckfinder/", and attaches it to both editors.
        /// </summary>
        private void fck()
        {
            CKFinder.FileBrowser _FileBrowser = new CKFinder.FileBrowser();
            _FileBrowser.BasePath = language + "/ckfinder/";
            _FileBrowser.SetupCKEditor(txtmota);
            _FileBrowser.SetupCKEditor(txtchitiet);
        }

        private void Gettintuc()
        {
            string Matintuc = "0";
            if (Request.QueryString["Matintuc"] != null)
            {  
                Matintuc=Request.QueryString["Matintuc"];
            }
            DataAccessLayer.Tintuc obj_tintuc = new DataAccessLayer.Tintuc();
            BussinessLogicLayer.Tintuctopic obj_tintuctopic = new BussinessLogicLayer.Tintuctopic();
            // Convert.ToInt16 limits the id to -32768..32767, so a larger value or non-numeric
            // text throws. A missing query value falls back to 0.
            obj_tintuc=obj_tintuctopic.GetTintuc_bymatintuc(Convert.ToInt16(Matintuc));
            txttieude.Text = obj_tintuc.Tieude;
            txttukhoa.Text = obj_tintuc.Tukhoa;
            txtmota.Text = obj_tintuc.Mota;
            txtchitiet.Text = obj_tintuc.Chitiet;
            lblanh.Text = obj_tintuc.Anh;
            txttacgia.Text=obj_tintuc.Tacgia;
            txtngaydangtin.Text = obj_tintuc.Ngaydangtin;
            txtnguon.Text = obj_tintuc.Nguon;
            cboTrangthai.SelectedValue=obj_tintuc.Trangthai;
            txtdescription.Text = obj_tintuc.Gioithieu;
            txttag.Text = obj_tintuc.Tag;
            // The category list is stored comma separated, for example ",3,7,", which splits into
            // "", "3", "7" and "". Each piece is compared against every node in the tree, so a box
            // is ticked whenever its hidden id equals a piece, at any depth.
            string Danhmuc = obj_tintuc.Danhmuc;
            foreach (string dm in Danhmuc.Split(','))
            {               
                    // Four nested loops mirror the four repeater levels. Each level's item holds
                    // its own child repeater, hidden id and checkbox under the same IDs as its
                    // parent level.
                    for (int i = 0; i < rptdanhmuccha.Items.Count; i++)//lay danh muc con
                    {
                        Repeater rptdanhmuccon = (Repeater)rptdanhmuccha.Items[i].FindControl("rptdanhmuccon");
                        HiddenField hdfmadmcon = (HiddenField)rptdanhmuccha.Items[i].FindControl("hdfdanhmuccon");
                        CheckBox ckbdmcha = (CheckBox)rptdanhmuccha.Items[i].FindControl("ckbdanhmuccha");
                        if (hdfmadmcon.Value == dm)
                            ckbdmcha.Checked = true;

                        for (int j = 0; j < rptdanhmuccon.Items.Count; j++)
                        {
                            Repeater rptdanhmucchau = (Repeater)rptdanhmuccon.Items[j].FindControl("rptdanhmucchau");
                            HiddenField hdfmadmchau = (HiddenField)rptdanhmuccon.Items[j].FindControl("hdfdanhmuccon");
                            CheckBox ckbdmchau = (CheckBox)rptdanhmuccon.Items[j].FindControl("ckbdanhmuccha");
                            if (hdfmadmchau.Value == dm)
                                ckbdmchau.Checked = true;
                            for (int k = 0; k < rptdanhmucchau.Items.Count; k++)
                            {
                                // At the third level the nested repeater carries the same
                                // "rptdanhmucchau" ID as the repeater being walked. FindControl
                                // searches only inside the current item, so the two do not clash.
                                Repeater rptcc = (Repeater)rptdanhmucchau.Items[k].FindControl("rptdanhmucchau");
                                HiddenField hdfdmc = (HiddenField)rptdanhmucchau.Items[k].FindControl("hdfdanhmuccon");
                                CheckBox ckbdmc = (CheckBox)rptdanhmucchau.Items[k].FindControl("ckbdanhmuccha");
                                if (hdfdmc.Value == dm)
                                    ckbdmc.Checked = true;
                                // The fourth level is the deepest one walked, so categories below
                                // it are neither ticked here nor read by Gettick.
                                for (int a = 0; a < rptcc.Items.Count; a++)
                                {
                                    HiddenField hdfdmuc = (HiddenField)rptcc.Items[a].FindControl("hdfdanhmuccon");
                                    CheckBox ckbduC = (CheckBox)rptcc.Items[a].FindControl("ckbdanhmuccha");
                                    if (hdfdmuc.Value == dm)
                                        ckbduC.Checked = true;
                                }
                            }
                        }
                    }                
            }
        }
        private void Getthongbao()
        {
            divcanhbao.Visible = false;
            divloi.Visible = false;
            divthanhcong.Visible = false;
            divthongtin.Visible = false;
        }               
        /// <summary>
        /// Binds the root categories, fetched with the arguments 2 and 0, to rptdanhmuccha. Binding
        /// raises rptdanhmuccha_ItemDataBound for each item, which fills the next level.
        /// </summary>
        private void Getdanhmucgoc()
        {
            List<Danhmuc> lst_danhmuc = new List<Danhmuc>();
            Danhmuctopic obj_danhmuctopic=new Danhmuctopic();
            lst_danhmuc=obj_danhmuctopic.Getdanhmuc_bymaloaidanhmuc_parentid(2,0);
            rptdanhmuccha.DataSource = lst_danhmuc;
            rptdanhmuccha.DataBind();
        }
       
        /// <summary>
        /// For each bound root item, reads its category id from the hidden field and binds its
        /// children to the nested repeater. The listdmcon wrapper is hidden when there are no
        /// children, so empty sublists render nothing. Convert.ToInt16 throws if the hidden value
        /// is not a number within range.
        /// </summary>
        protected void rptdanhmuccha_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {          
            Repeater rptdanhmuccon = (Repeater)e.Item.FindControl("rptdanhmuccon");
            HiddenField hdfdmcon = (HiddenField)e.Item.FindControl("hdfdanhmuccon");
            List<Danhmuc> lst_danhmuc = new List<Danhmuc>();
            Danhmuctopic obj_danhmuctopic = new Danhmuctopic();
            lst_danhmuc = obj_danhmuctopic.GetDanhmuc_byparentid(Convert.ToInt16(hdfdmcon.Value));
            HtmlControl listdmcon = (HtmlControl)e.Item.FindControl("listdmcon");
            if (lst_danhmuc.Count == 0)
                listdmcon.Visible = false;
            else
                listdmcon.Visible = true;


            rptdanhmuccon.DataSource = lst_danhmuc;
            rptdanhmuccon.DataBind();
        }

        /// <summary>
        /// Same step for a deeper item: its children are fetched by its hidden id and bound to its
        /// rptdanhmucchau repeater, and listdmcon is hidden when that list is empty.
        /// </summary>
        protected void rptdanhmucchau_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Repeater rptdanhmucchau=(Repeater)e.Item.FindControl("rptdanhmucchau");
            HiddenField hdfdmcon = (HiddenField)e.Item.FindControl("hdfdanhmuccon");
            List<Danhmuc> lst_danhmuc = new List<Danhmuc>();
            Danhmuctopic obj_danhmuctopic = new Danhmuctopic();
            lst_danhmuc = obj_danhmuctopic.GetDanhmuc_byparentid(Convert.ToInt16(hdfdmcon.Value));
            HtmlControl listdmcon = (HtmlControl)e.Item.FindControl("listdmcon");
            if (lst_danhmuc.Count == 0)
                listdmcon.Visible = false;
            else
                listdmcon.Visible = true;
           
                rptdanhmucchau.DataSource = lst_danhmuc;
                rptdanhmucchau.DataBind();
            
        }

        /// <summary>
        /// Handles the "danhmuc" command from a tree link by storing the command argument, a
        /// category id, in hdfparentid and the category's name in lblparentid. The argument "-1"
        /// instead shows the fixed "Danh mục cha" text without a lookup, and other command names
        /// are ignored.
        /// </summary>
        protected void rptdanhmuccha_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "danhmuc")
            {
                hdfparentid.Value = e.CommandArgument.ToString();
                if (hdfparentid.Value == "-1")
                    lblparentid.Text = "Danh mục cha";
                else {
                    DataAccessLayer.Danhmuc obj_danhmuc = new DataAccessLayer.Danhmuc();
                    BussinessLogicLayer.Danhmuctopic obj_danhmuctopic = new BussinessLogicLayer.Danhmuctopic();
                    obj_danhmuc = obj_danhmuctopic.Getdanhmuc_bymadanhmuc(Convert.ToInt16(e.CommandArgument.ToString()));
                    lblparentid.Text = obj_danhmuc.Tendanhmuc;
                }
            }
        }
        /// <summary>
        /// Walks the same four levels as Gettintuc and appends each ticked category id plus a comma
        /// to a leading comma, parent before its children. For example, ticking root 3 and a
        /// grandchild 12 gives ",3,12,". With nothing ticked the result stays ",", which
        /// btnInsert_Click treats as no category chosen.
        /// </summary>
        protected string Gettick()
        {
            string str = ",";
            for (int i = 0; i < rptdanhmuccha.Items.Count; i++)
            {
                Repeater rptdanhmuccon = (Repeater)rptdanhmuccha.Items[i].FindControl("rptdanhmuccon");
                HiddenField hdfdmcon = (HiddenField)rptdanhmuccha.Items[i].FindControl("hdfdanhmuccon");
                CheckBox ckbdmcha = (CheckBox)rptdanhmuccha.Items[i].FindControl("ckbdanhmuccha");
                if (ckbdmcha.Checked)
                    str += hdfdmcon.Value + ",";
                for (int j = 0; j < rptdanhmuccon.Items.Count; j++)
                {
                    Repeater rptdanhmucchau = (Repeater)rptdanhmuccon.Items[j].FindControl("rptdanhmucchau");
                    HiddenField hdfdmcha = (HiddenField)rptdanhmuccon.Items[j].FindControl("hdfdanhmuccon");
                    CheckBox ckbdmchau = (CheckBox)rptdanhmuccon.Items[j].FindControl("ckbdanhmuccha");
                    if (ckbdmchau.Checked)
                        str += hdfdmcha.Value + ",";
                    for (int k = 0; k < rptdanhmucchau.Items.Count; k++)
                    {
                        Repeater rptcc = (Repeater)rptdanhmucchau.Items[k].FindControl("rptdanhmucchau");
                        HiddenField hdfdmcc = (HiddenField)rptdanhmucchau.Items[k].FindControl("hdfdanhmuccon");
                        CheckBox ckbdmcC = (CheckBox)rptdanhmucchau.Items[k].FindControl("ckbdanhmuccha");
                        if (ckbdmcC.Checked)
                            str += hdfdmcc.Value + ",";
                        for (int a = 0; a < rptcc.Items.Count; a++)
                        { 
                             HiddenField hdfdmuc = (HiddenField)rptcc.Items[a].FindControl("hdfdanhmuccon");
                             CheckBox ckbduC = (CheckBox)rptcc.Items[a].FindControl("ckbdanhmuccha");
                             if (ckbduC.Checked)
                                 str += hdfdmuc.Value + ",";
                        }
                    }
                }                
            }      
            return str;
        }
        protected void btnInsert_Click(object sender, EventArgs e)
        {
            string Matintuc = "0";
            if (Request.QueryString["Matintuc"] != null)
            {
                Matintuc=Request.QueryString["Matintuc"];
            }
            string Danhmuc = Gettick();
            // A news item must have at least one ticked category. Otherwise only the error panel
            // is shown and nothing is saved.
            if (Danhmuc != ",")
            {
                string Tieude = txttieude.Text;
                Stringtopic stringtopic = new Stringtopic();
                // Kyhieu defaults to the title passed through ConvertToUnSign and then
                // ConvertAsciiToText, and a non-empty txtkyhieu replaces it exactly as typed.
                string Kyhieu = stringtopic.ConvertAsciiToText(stringtopic.ConvertToUnSign(txttieude.Text));
                if (txtkyhieu.Text != "")
                {
                    Kyhieu = txtkyhieu.Text;
                }
                
                string Mota = Convert.ToString(txtmota.Text);
                string Chitiet = Convert.ToString(txtchitiet.Text);
                string Tukhoa = txttukhoa.Text;
                // Starts from the current image name held in lblanh, so the stored image is kept
                // unless a new file is uploaded.
                string Anh = lblanh.Text;               
                if (fileAnh.HasFile)
                {
                    try
                    {
                        // The upload gets a name from Renameimage and is written into
                        // ~/User/images_upload/ by Resize, which receives the original name, the
                        // new name, 200 and the upload stream. If either call throws, the message
                        // is written into the response and the save below still runs with whatever
                        // value Anh holds at that point.
                        string filepath = Server.MapPath("~/User/images_upload/");
                        Imagetopic imagetopic = new Imagetopic();
                        Anh = imagetopic.Renameimage(fileAnh.FileName);
                        imagetopic.Resize(filepath, "", "", fileAnh.FileName, Anh, 200, fileAnh.PostedFile.InputStream);
                    }
                    catch (Exception ex)
                    {
                        Response.Write(ex.Message.ToString());
                    }
                }
                string Ngaydangtin = txtngaydangtin.Text;
                string Tacgia = txttacgia.Text.Trim();
                string Nguon = txtnguon.Text.Trim();
                string Trangthai = cboTrangthai.SelectedValue;
                
                DataAccessLayer.Tintuc obj_tintuc = new DataAccessLayer.Tintuc();
                BussinessLogicLayer.Tintuctopic obj_tintuctopic = new BussinessLogicLayer.Tintuctopic();
                // Refetching the record and then overwriting fields keeps any columns not on the
                // form at their stored values. Matintuc is set back from the query string text.
                obj_tintuc = obj_tintuctopic.GetTintuc_bymatintuc(Convert.ToInt16(Matintuc));
                obj_tintuc.Matintuc = Matintuc;
                obj_tintuc.Danhmuc = Danhmuc;
                obj_tintuc.Tieude = Tieude;
                obj_tintuc.Kyhieu=Kyhieu;
                obj_tintuc.Anh = Anh;
                obj_tintuc.Chitiet = Chitiet;
                obj_tintuc.Ngaydangtin = Ngaydangtin;
                obj_tintuc.Tacgia=Tacgia;
                obj_tintuc.Nguon=Nguon;
                obj_tintuc.Trangthai = Trangthai;
                obj_tintuc.Tukhoa = Tukhoa;
                obj_tintuc.Mota =Mota;
                obj_tintuc.Gioithieu=txtdescription.Text.Trim();
                obj_tintuc.Tag = txttag.Text;
                if (obj_tintuctopic.Updatetintuc(obj_tintuc))
                {
                    Getthongbao();
                    divthanhcong.Visible = true;
                }
                else
                {
                    Getthongbao();
                    // A failed update shows the warning panel, while a missing category shows the
                    // error panel below.
                    divcanhbao.Visible = true;
                }        
            }
            else {
                Getthongbao(); divloi.Visible = true;
            }
           
        }
    }
}
