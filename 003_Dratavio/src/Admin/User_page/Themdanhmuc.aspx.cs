/*
 * Runs an admin form that creates a category. On first load it fills the category-type and URL
 * dropdowns and attaches CKFinder to the description editor. On every request it rebuilds a
 * three-level category tree whose link buttons choose the parent. Picking a tree node stores its
 * id in hdfparentid and its name in lblparentid. The add button then reads the fields, checks and
 * saves any uploaded image and icon under ~/User/images_upload/, and passes a Danhmuc to
 * Danhmuctopic.Insertdanhmuc; the message panels are hidden on each load so the click handler,
 * which runs after Page_Load, shows only its own result.
 */
using System;
using System.IO;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BussinessLogicLayer;
using DataAccessLayer;
using System.Collections.Generic;
using CKFinder;
using CKEditor.NET;
using Common;

namespace Dratavio.Admin.User_page
{
    public partial class Themdanhmuc : System.Web.UI.Page
    {
        /// <summary>
        /// Prefix for the CKFinder path: a setting of "vi" gives "/vi", and an empty setting gives
        /// "", so fck points at "/ckfinder/".
        /// </summary>
        protected string language = ConfigurationSettings.AppSettings["language"] != "" ? "/" + ConfigurationSettings.AppSettings["language"] : "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Session.Contents["Menucap1"] = 4;
                Session.Contents["Menucap2"] = 6;
                Getloaidanhmuc();
                Geturl();
                fck();
            }
            // Rebound on every request, postbacks included, so ItemDataBound registers the tree's
            // link buttons each time and the tree shows categories added on an earlier postback.
            Getdanhmucgoc();
            // Hides every message panel, including the new-URL box, so a panel shown by an earlier
            // postback does not linger.
            Getthongbao();
        }
        //lấy thông điệp;
        private void Getthongbao()
        {
            divloi.Visible = false;
            divthanhcong.Visible = false;
            divduongdanmoi.Visible = false;
        }
        //lấy loại danh mục
        private void Getloaidanhmuc() 
        {
            List<Loaidanhmuc> listloaidanhmuc = new List<Loaidanhmuc>();
            Loaidanhmuctopic loaidanhmuctopic = new Loaidanhmuctopic();
            // Lists category types with status 1 and preselects the first as the default.
            listloaidanhmuc = loaidanhmuctopic.GetLoaidanhmuc_tinhtrang(1);
            drdloaidanhmuc.DataSource = listloaidanhmuc;
            drdloaidanhmuc.DataTextField = "Tenloaidanhmuc";
            drdloaidanhmuc.DataValueField = "Maloaidanhmuc";
            drdloaidanhmuc.DataBind();
            drdloaidanhmuc.SelectedIndex = 0;
        }
        //Lấy danh mục
        private void Getdanhmucgoc() 
        {
            List<Danhmuc> listdanhmuc = new List<Danhmuc>();
            Danhmuctopic danhmuctopic = new Danhmuctopic();
            // Root categories have parent id 0; a synthetic entry with id "-1" is appended last,
            // and choosing it makes the new category top-level because bttthem_Click maps "-1" to
            // parent "0".
            listdanhmuc = danhmuctopic.GetDanhmuc_byparentid(0);
            Danhmuc danhmucgoc = new Danhmuc();
            danhmucgoc.Tendanhmuc = "Danh mục cha";
            danhmucgoc.Madanhmuc = "-1";
            danhmucgoc.ParentID = "0";
            listdanhmuc.Add(danhmucgoc);
            rptdanhmuccha.DataSource = listdanhmuc;
            rptdanhmuccha.DataBind();
        }
        //lấy danh mục cha
        protected void rptdanhmuccha_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            LinkButton lbt = (LinkButton)e.Item.FindControl("lbtdanhmuc");
            // Registered so a click on the node posts back asynchronously instead of as a full
            // page postback.
            ScriptManager1.RegisterAsyncPostBackControl(lbt);
            Repeater rptdanhmuccon = (Repeater)e.Item.FindControl("rptdanhmuccon");
            HiddenField hdfdanhmuccon = (HiddenField)e.Item.FindControl("hdfdanhmuccon");
            List<Danhmuc> listdanhmuccon = new List<Danhmuc>();
            Danhmuctopic danhmuctopic = new Danhmuctopic();
            // The node's own id, read from its hidden field and parsed as Int16, is the parent id
            // of its children; the synthetic "-1" root is also looked up with -1.
            listdanhmuccon = danhmuctopic.GetDanhmuc_byparentid(Convert.ToInt16(hdfdanhmuccon.Value));
            HtmlControl listdmcon = (HtmlControl)e.Item.FindControl("listdmcon");
            // The child container is hidden when there are no children, so empty lists are not
            // rendered.
            if (listdanhmuccon.Count == 0)
                listdmcon.Visible = false;
            else
                listdmcon.Visible = true;
            rptdanhmuccon.DataSource = listdanhmuccon;
            rptdanhmuccon.DataBind();
        }
        //lấy danh mục con
        protected void rptdanhmucchau_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Same pattern one level deeper: children of a second-level node are bound into the
            // nested rptdanhmucchau repeater found inside that item.
            LinkButton lbt = (LinkButton)e.Item.FindControl("lbtdanhmuc");
            ScriptManager1.RegisterAsyncPostBackControl(lbt);
            Repeater rptdanhmucchau = (Repeater)e.Item.FindControl("rptdanhmucchau");
            HiddenField hdfdanhmuccon = (HiddenField)e.Item.FindControl("hdfdanhmuccon");
            List<Danhmuc> listdanhmuccon = new List<Danhmuc>();
            Danhmuctopic danhmuctopic = new Danhmuctopic();
            listdanhmuccon = danhmuctopic.GetDanhmuc_byparentid(Convert.ToInt16(hdfdanhmuccon.Value));
            HtmlControl listdmcon = (HtmlControl)e.Item.FindControl("listdmcon");
            if (listdanhmuccon.Count == 0)
                listdmcon.Visible = false;
            else
                listdmcon.Visible = true;
            rptdanhmucchau.DataSource = listdanhmuccon;
            rptdanhmucchau.DataBind();
        }
        /// <summary>
        /// For the "danhmuc" command, the argument (a category id, or "-1" for the synthetic root)
        /// is kept in hdfparentid for the insert. lblparentid shows the node's name, looked up by
        /// id except for "-1".
        /// </summary>
        protected void rptdanhmuccha_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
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
        protected void bttthem_Click(object sender, EventArgs e)
        {
            string tendanhmuc = "";
            string kyhieu = "";
            string mota = "";
            string parentid = "0";
            string maloaidanhmuc = "0";
            string url = "";
            string link = "";
            string anh = "";
            string thutu = "0";
            string trangthai = "0";
            string khoa = "0";
            string mau = "";
            string tukhoa = "";
            string gioithieu = "";
            string hinhthuc = "0";
            // An empty label means no parent was picked yet (Nhapmoi clears it after each insert),
            // so the error panel is shown and nothing is inserted.
            if (lblparentid.Text == "")
            {
                divloi.Visible = true;
                divloi.Focus();
                return;
            }
            Stringtopic stringtopic = new Stringtopic();
            tendanhmuc = txttendanhmuc.Value;
            // The code defaults to the unsigned form of the name from Stringtopic.ConvertToUnSign;
            // a non-blank typed code replaces it after trimming.
            kyhieu = stringtopic.ConvertToUnSign(txttendanhmuc.Value);
            if (txtkyhieu.Text.Trim() != "")
                kyhieu = txtkyhieu.Text.Trim();
            mota = txtMota.Text;
            // The synthetic root "-1" becomes parent "0", the top level.
            if (hdfparentid.Value != "-1")
            {
                parentid = hdfparentid.Value;
            }
            else
            {
                parentid = "0";
            }
            maloaidanhmuc = drdloaidanhmuc.SelectedValue;
            // A typed URL wins over the dropdown; the dropdown's placeholder value "null" means no
            // URL and gives an empty string.
            if (txturl.Value.Trim() != "")
                url = txturl.Value.Trim();
            else
            {
                if (drdurl.SelectedValue != "null")
                    url = drdurl.SelectedValue;
                else
                    url = "";
            }
            //xử lý upload file
            if (fileAnh.HasFile)
            {
                try
                {
                    // A name with a non-image extension returns null and aborts the whole insert
                    // with the error panel. An accepted name is saved as the client sent it, and
                    // only the file name is stored in Anh.
                    string tenanh = Laytenanh(fileAnh.FileName);
                    if (tenanh == null)
                    {
                        divloi.Visible = true;
                        divloi.Focus();
                        return;
                    }
                    fileAnh.SaveAs(Server.MapPath("~/User/images_upload/")
                    + tenanh);
                    anh = tenanh;
                }
                catch (Exception ex)
                {
                    // If saving fails, the exception message is written to the response and the
                    // insert continues with Anh left empty.
                    Response.Write(ex.Message.ToString());
                }
            }
            thutu = txtthutu.Value;
            trangthai = drdtrangthai.SelectedValue;
            khoa = drdtinhtrang.SelectedValue;
            // The icon goes through the same extension check and folder, and its file name is
            // stored in the Mau field.
            if (fulicon.HasFile)
            {
                string tenicon = Laytenanh(fulicon.FileName);
                if (tenicon == null)
                {
                    divloi.Visible = true;
                    divloi.Focus();
                    return;
                }
                fulicon.SaveAs(Server.MapPath("~/User/images_upload/")
                   + tenicon);
                mau = tenicon;
            }
            tukhoa = txttukhoa.Value;
            gioithieu = txtdescription.Value;
            // Hinhthuc becomes "1" when checked and stays "0" otherwise; Link is always left
            // empty.
            if (ckbhinhthuc.Checked)
            {
                hinhthuc = "1";
            }
            Danhmuc danhmuc = new Danhmuc();
            Danhmuctopic danhmuctopic = new Danhmuctopic();
            danhmuc.Tendanhmuc = tendanhmuc;
            danhmuc.Kyhieu = kyhieu;
            danhmuc.Mota = mota;
            danhmuc.ParentID = parentid;
            danhmuc.Maloaidanhmuc = maloaidanhmuc;
            danhmuc.URL = url;
            danhmuc.Link = link;
            danhmuc.Anh = anh;
            danhmuc.Thutu = thutu;
            danhmuc.Trangthai = trangthai;
            danhmuc.Khoa = khoa;
            danhmuc.Mau = mau;
            danhmuc.Tukhoa = tukhoa;
            danhmuc.Gioithieu = gioithieu;
            danhmuc.Hinhthuc = hinhthuc;
            // After a successful insert the messages are reset, the form is cleared and the tree
            // is rebound. Page_Load bound the tree before this handler ran, so without the rebind
            // the new category would be missing until the next request.
            if (danhmuctopic.Insertdanhmuc(danhmuc))
            {
                Getthongbao();
                Nhapmoi();
                divthanhcong.Visible = true;
                divthanhcong.Focus();
                Getdanhmucgoc();
                
            }
            else
            {
                // On failure only the error panel stays visible and the entered values are kept.
                Getthongbao();
                divloi.Visible = true;
                divloi.Focus();
            }
        }
        //Nhập mới
        void Nhapmoi()
        {
            // Clears the form for another entry, including the chosen parent, so the next insert
            // needs a new pick; the code field, URL dropdown and checkbox keep their values.
            txtdescription.Value = "";
            txtMota.Text = "";
            txttendanhmuc.Value = "";
            txtthutu.Value = "0";
            txttukhoa.Value = "";
            txturl.Value = "";
            drdloaidanhmuc.SelectedIndex = 0;
            drdtinhtrang.SelectedIndex = 0;
            drdtrangthai.SelectedIndex = 0;
            hdfparentid.Value = "";
            lblparentid.Text = "";

        }

        protected void bttnhaplai_Click(object sender, EventArgs e)
        {
            // Clears the form without saving anything.
            Nhapmoi();
        }
        //loadurl
        void Geturl() 
        {
            URLtopic urltopic = new URLtopic();
            // Fills drdurl from URLtopic, then appends a placeholder with value "null" and selects
            // it; bttthem_Click reads that as no URL chosen.
            urltopic.Getdrdurl(drdurl);
            drdurl.Items.Add(new ListItem("Chọn đường dẫn", "null"));
            drdurl.SelectedIndex = drdurl.Items.IndexOf(drdurl.Items.FindByValue("null"));
        }

        protected void lbtduongdanmoi_Click(object sender, EventArgs e)
        {
            // Reveals the new-URL input; Getthongbao in Page_Load hides it again on the next
            // request.
            divduongdanmoi.Visible = true;
            txturl.Focus();
        }
        //lấy tên file ảnh, chỉ nhận đuôi ảnh
        private static string Laytenanh(string tenfile)
        {
            // The extension check ignores case: "Logo.PNG" gives ".png" and returns "Logo.PNG",
            // while "notes.txt" or a name with no extension returns null. Path.GetFileName keeps
            // only the final file name of the client-supplied value.
            string duoi = Path.GetExtension(tenfile).ToLowerInvariant();
            if (duoi != ".jpg" && duoi != ".jpeg" && duoi != ".png" && duoi != ".gif" && duoi != ".bmp" && duoi != ".ico")
                return null;
            return Path.GetFileName(tenfile);
        }
        //CKFinder cho CKEditor
        private void fck()
        {
            // Points CKFinder at language + "/ckfinder/" and connects it to the txtMota editor for
            // browsing server files; this runs only on the first load.
            FileBrowser filebrowser = new FileBrowser();
            filebrowser.BasePath = language + @"/ckfinder/";
            filebrowser.SetupCKEditor(txtMota);
        }
    }
}
