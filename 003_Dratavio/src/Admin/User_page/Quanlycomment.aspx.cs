/*
 * Lists the top-level product comments with their total count, and shows each row's product name
 * by loading the product from the row's hidden id. Opening a comment marks it as viewed, loads the
 * display parameter into ts, and redirects to the product's detail URL at the "#comment" anchor.
 * Deleting a comment rebinds the list, which also refreshes the count. Geturl depends on ts, so
 * Getthamso has to run before it within the same request.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Dratavio.Admin.User_page
{
    public partial class Quanlycomment : System.Web.UI.Page
    {
        /// <summary>
        /// Set only by Getthamso and read by Geturl. The page object is created again for each
        /// request, so ts is null until Getthamso runs.
        /// </summary>
        public DataAccessLayer.Thamso ts;
        protected string language = (System.Configuration.ConfigurationSettings.AppSettings["language"] != "" ? "/" + System.Configuration.ConfigurationSettings.AppSettings["language"] : "");
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Getthongbao();
                // On the first load, registers a startup call to the client function popup with
                // the element id "popUpDiv". "CloseWindow" is the registration key.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "CloseWindow", "popup('popUpDiv')", true);
                Getcomment();
            }
        }
        private void Getthongbao()
        {
            divthanhcong.Visible = false;
        }
        /// <summary>
        /// Looks up the parameter by its fixed name. Its Noidung value is later passed to the link
        /// builder in Geturl.
        /// </summary>
        private void Getthamso()
        {
            BussinessLogicLayer.Thamsotopic ttopic = new BussinessLogicLayer.Thamsotopic();
            ts = ttopic.Getthamso_bytenthamso("Hình thức hiển thị");
        }
        /// <summary>
        /// ParentID "0" selects top-level comments. The count label equals the number of bound
        /// rows; for example, 7 comments show "7".
        /// </summary>
        private void Getcomment()
        {
            List<DataAccessLayer.Comment> lc = new List<DataAccessLayer.Comment>();
            BussinessLogicLayer.Commenttopic lctopic = new BussinessLogicLayer.Commenttopic();
            DataAccessLayer.Comment com = new DataAccessLayer.Comment();
            com.ParentID = "0";
            lc = lctopic.Getcommentsanpham_parentid(com);
            ltrquanticomment.Text = lc.Count.ToString();
            rptcomment.DataSource = lc;
            rptcomment.DataBind();
        }
        /// <summary>
        /// "0" maps to "Chưa xem". Every other value, including null, maps to "Đã xem".
        /// </summary>
        protected string Getstatus(string status)
        {
            if (status == "0") return "Chưa xem"; else return "Đã xem";
        }
        /// <summary>
        /// The string is parsed with Convert.ToDateTime using the current culture, then shortened
        /// by Getsortdatetime. A null string parses as DateTime.MinValue.
        /// </summary>
        public string Getdate(string date)
        {
            Common.Datetimetopic datetopic = new Common.Datetimetopic();
            return datetopic.Getsortdatetime(Convert.ToDateTime(date));
        }
        /// <summary>
        /// For each bound row, reads the product id from the hidden field, loads that product and
        /// shows its name.
        /// </summary>
        protected void rptcomment_itemdatabound(object sender, RepeaterItemEventArgs e)
        {
            HiddenField hdfmasp = (HiddenField)e.Item.FindControl("hdfmasanpham");
            Label lblsanpham = (Label)e.Item.FindControl("lblsanpham");
            DataAccessLayer.Sanpham sp = new DataAccessLayer.Sanpham();
            BussinessLogicLayer.Sanphamtopic sptopic = new BussinessLogicLayer.Sanphamtopic();
            sp = sptopic.Getsanpham_bymasanpham(Convert.ToInt32(hdfmasp.Value));
            lblsanpham.Text = sp.Tensanpham;
        }
        protected void rptcomment_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "commentdetail")
            {
                DataAccessLayer.Comment com = new DataAccessLayer.Comment();
                BussinessLogicLayer.Commenttopic comtopic = new BussinessLogicLayer.Commenttopic();
                com.Macomment = e.CommandArgument.ToString();
                com = comtopic.Getcomment_bymacomment(com);
                // Writes to the database only when the comment is not already marked "1", which
                // avoids an update on repeat views.
                if (com.Luotxem != "1")
                {
                    com.Luotxem = "1";
                    comtopic.Updatecomment(com);
                }
                HiddenField hdfmasp = (HiddenField)e.Item.FindControl("hdfmasanpham");
                Getthamso();
                DataAccessLayer.Sanpham sp = new DataAccessLayer.Sanpham();
                BussinessLogicLayer.Sanphamtopic sptopic = new BussinessLogicLayer.Sanphamtopic();
                sp = sptopic.Getsanpham_bymasanpham(Convert.ToInt32(hdfmasp.Value));
                // Danhmuc is split on commas and element [1] is used as the category id. For
                // example, "12,34" gives "34". The value must contain at least one comma.
                Response.Redirect(Geturl(sp.Masanpham,sp.Danhmuc.Split(',')[1],sp.Kyhieu) + "#comment");
            }
            else if (e.CommandName == "lnkXoa")
            {
                // Deletes by id, then shows the success alert and rebinds, so the list and the
                // count reflect the removal.
                int ma = Convert.ToInt32(e.CommandArgument);
                DataAccessLayer.Comment com = new DataAccessLayer.Comment();
                BussinessLogicLayer.Commenttopic comtopic = new BussinessLogicLayer.Commenttopic();
                com.Macomment = ma.ToString();
                comtopic.Deletecomment(com);
                divthanhcong.Visible = true;
                Getcomment();
            }
        }
        /// <summary>
        /// Builds the product detail link from a fixed page-type template. It combines the
        /// category, product id, product code, the display parameter's Noidung and the language
        /// prefix.
        /// </summary>
        public string Geturl(string masanpham,string madanhmuc,string kyhieu)
        {
            BussinessLogicLayer.Quanlyduonglink qldlinktopic = new BussinessLogicLayer.Quanlyduonglink();
            string url = qldlinktopic.Getduonglinktrangcon("Sản phẩm chi tiết <*>", madanhmuc, masanpham, kyhieu, ts.Noidung, language);
            return url;
        }
    }
}
