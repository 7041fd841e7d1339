/*
 * Lists the image-collection entries whose ParentID equals the "Masuutap" query value (or "0" when
 * it is absent), and lets an admin flip each entry's Trangthai, delete it, insert up to four
 * uploaded images at once, and bulk-edit the Thutu and URL of the listed rows. Every handler works
 * through BosuutapAnhtopic, then calls Getthongbao to hide all notice panels, makes only the
 * success panel visible, and finally calls Getbosuutap so DataList1 is rebound from the database
 * after the change.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using DataAccessLayer;
using BussinessLogicLayer;

namespace Dratavio.Admin.User_page
{
    public partial class Anhbosuutap : System.Web.UI.Page
    {
        /// <summary>
        /// Prefix for site-relative links: a setting of "en" gives "/en" and an empty setting gives
        /// "". A missing key returns null, which is not equal to "", so the result is then just
        /// "/".
        /// </summary>
        protected string language = ConfigurationSettings.AppSettings["language"] != "" ? "/" + ConfigurationSettings.AppSettings["language"] : "";
        #region Page Events
        /// <summary>
        /// Page Load
        /// </summary>
        /// <param name="sender">As Object</param>
        /// <param name="e">As System.EventArgs</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request; after a postback each handler rebinds the list
            // itself once its change is saved.
            if (!IsPostBack)
            {
                Getthongbao();
                Getbosuutap();
            }
        }
        #endregion
        #region Methods

        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {                    
             // CommandArgument carries the row's current status: "0" becomes "1", and any other
             // value becomes "0". The full record is reloaded by the hidden Masuutap first, so the
             // update writes back all other fields as they are stored.
             if (e.CommandName == "trangthai")
             {                 
                 HiddenField hdf = e.Item.FindControl("hiddenMasuutap") as HiddenField;
                 BosuutapAnh anh = new BosuutapAnh();
                 BosuutapAnhtopic anhtopic = new BosuutapAnhtopic();
                 anh.Masuutap = hdf.Value;                 
                 anh = anhtopic.Getbosuutapanh_bymasuutap(anh);
                 if (e.CommandArgument.ToString() == "0")
                     anh.Trangthai = "1";
                 else
                     anh.Trangthai = "0";
                 // When the update returns false, no panel changes and the list is not rebound.
                 if (anhtopic.Updatebosuutapanh(anh))
                 {
                     Getthongbao();
                     divthanhcong.Visible = true;
                     lblthanhcong.Text = "Thông báo: Cập nhật thành công";
                     Getbosuutap();
                 }
             }
             // CommandArgument is the row id parsed as Int16, so an id above 32767 throws
             // OverflowException. This branch shows no message, only rebinds.
             if (e.CommandName == "xoa")
             {                 
                 BosuutapAnhtopic anhtopic = new BosuutapAnhtopic();                 
                 anhtopic.Deletebosuutapanh(Convert.ToInt16(e.CommandArgument.ToString()));                 
                 Getbosuutap();
             }            
        }

        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            
        }

        protected void btnUpload_Click(object sender, EventArgs e)
        {            
            // New entries are attached to the collection named in the query string, the same key
            // Getbosuutap uses, so inserted rows appear in the rebound list.
            string strmasuutap = "0";
            if (Request.QueryString["Masuutap"] != null)
                strmasuutap = Request.QueryString["Masuutap"];
            BosuutapAnh anh = new BosuutapAnh();
            BosuutapAnhtopic anhtopic = new BosuutapAnhtopic();
            // Slots 1 to 4 are found by appending the index to control names inside
            // ContentPlaceHolder1/UpdatePanel1 of the master page. One BosuutapAnh instance is
            // reused, and every field is assigned again before each insert.
            for (int i = 1; i <= 4; i++)
            {
                FileUpload FileUpload1 = Master.FindControl("ContentPlaceHolder1").FindControl("UpdatePanel1").FindControl("FileUpload" + i.ToString()) as FileUpload;
                TextBox txttieude = Master.FindControl("ContentPlaceHolder1").FindControl("UpdatePanel1").FindControl("txttieude" + i.ToString()) as TextBox;
                FredCK.FCKeditorV2.FCKeditor txtmota = Master.FindControl("ContentPlaceHolder1").FindControl("UpdatePanel1").FindControl("txtmota" + i.ToString()) as FredCK.FCKeditorV2.FCKeditor;
                TextBox txturl = Master.FindControl("ContentPlaceHolder1").FindControl("UpdatePanel1").FindControl("txturl" + i.ToString()) as TextBox;
                DropDownList drdtrangthai = Master.FindControl("ContentPlaceHolder1").FindControl("UpdatePanel1").FindControl("drdtrangthai" + i.ToString()) as DropDownList;
                TextBox txtthutu = Master.FindControl("ContentPlaceHolder1").FindControl("UpdatePanel1").FindControl("txtthutu" + i.ToString()) as TextBox;
                // A slot without a file is skipped entirely, even if its text fields are filled.
                if (FileUpload1.HasFile)
                {
                    try
                    {
                        Thamso thamso = new Thamso();
                        Thamso thamso1 = new Thamso();
                        Thamsotopic thamsotopic = new Thamsotopic();
                        // Two parameters are read by name: the Noidung of the first is a file name
                        // under images_upload, and the Noidung of the second is text. Both are
                        // handed to Resize along with the value 1000.
                        thamso = thamsotopic.Getthamso_bytenthamso("Ảnh đóng dấu");
                        thamso1 = thamsotopic.Getthamso_bytenthamso("Dòng chữ đóng dấu");
                        string strPath = Server.MapPath("~/User/images_upload/");
                        Common.Imagetopic imagetopic = new Common.Imagetopic();
                        // The stored Anh value is the generated name, not the client's original
                        // file name.
                        string newname = imagetopic.Renameimage(FileUpload1.FileName);
                        imagetopic.Resize(strPath, Server.MapPath("~/User/images_upload/" + thamso.Noidung).ToString(), thamso1.Noidung, FileUpload1.FileName, newname, 1000, FileUpload1.PostedFile.InputStream);
                        anh.Anh = newname;
                    }
                    catch (System.Exception ex)
                    {
                        // On failure the message is written into the response and continue skips
                        // the insert for this slot only; later slots are still processed.
                        Response.Write(ex.Message.ToString());
                        continue;
                    }       
                    anh.Tensuutap = txttieude.Text.Trim();
                    anh.Mota = txtmota.Value;
                    anh.URL = txturl.Text.Trim();
                    anh.Trangthai = drdtrangthai.SelectedValue;
                    anh.Thutu = txtthutu.Text;
                    // An empty order field is stored as "0".
                    if (txtthutu.Text == "")
                    {
                        anh.Thutu = "0";
                    }
                    anh.ParentID = strmasuutap;
                    anhtopic.Insertbosuutapanh(anh);
                }
            }
            // The success notice is shown even when no slot had a file and nothing was inserted.
            Getthongbao();            
            divthanhcong.Visible = true;
            lblthanhcong.Text = "Thông báo: Thêm bộ sưu tập thành công";
            Getbosuutap();            
        }
        #endregion
        #region Function
        /// <summary>
        /// Hides all four notice panels, so callers can then reveal exactly one.
        /// </summary>
        private void Getthongbao()
        {
            divcanhbao.Visible = false;
            divloi.Visible = false;
            divthanhcong.Visible = false;
            divthongtin.Visible = false;
        }
        private void Getbosuutap()
        {
            string strmasuutap = "0";
            if (Request.QueryString["Masuutap"] != null)
                strmasuutap = Request.QueryString["Masuutap"];
            BosuutapAnh anh = new BosuutapAnh();
            System.Collections.Generic.List<BosuutapAnh> listanh = new System.Collections.Generic.List<BosuutapAnh>();
            BosuutapAnhtopic anhtopic = new BosuutapAnhtopic();
            anh.ParentID = strmasuutap;
            listanh = anhtopic.Getbosuutapanh_byparentid(anh);
            DataList1.DataSource = listanh;
            DataList1.DataBind();
        }
        #endregion

        /// <summary>
        /// Each row is reloaded by its hidden Masuutap, and only Thutu and URL are overwritten
        /// before the update; the return value of each update is not checked.
        /// </summary>
        protected void txtsuaanhbosuutap_Click(object sender, EventArgs e)
        {
            BosuutapAnh anh = new BosuutapAnh();
            BosuutapAnhtopic anhtopic = new BosuutapAnhtopic();
            
            for (int i = 0; i < DataList1.Items.Count; i ++)
            {
                TextBox txtthutu = (TextBox)DataList1.Items[i].FindControl("txtthutu");
                TextBox txturl = (TextBox)DataList1.Items[i].FindControl("txturl");
                HiddenField hdf = (HiddenField)DataList1.Items[i].FindControl("hiddenMasuutap");
                anh.Masuutap = hdf.Value;
                anh = anhtopic.Getbosuutapanh_bymasuutap(anh);
                // A stored Thutu of "" keeps the typed value from being applied. For example, a
                // stored "3" with "5" typed saves "5", but a stored "" with "5" typed saves "".
                if (anh.Thutu != "")
                    anh.Thutu = txtthutu.Text;
                anh.URL = txturl.Text;
                anhtopic.Updatebosuutapanh(anh);
            }   
            Getthongbao();
            divthanhcong.Visible = true;
            lblthanhcong.Text = "Thông báo: Cập nhật bộ sưu tập thành công";
            Getbosuutap();            
        }
    }
}
