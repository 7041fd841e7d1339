/*
 * Lists the top-level image collections and handles four row commands: toggling a collection's
 * status, opening its images, editing it, and deleting it. The first load sets the two menu
 * session values, hides both alerts and binds the list. Postbacks do not rebind the list. Status
 * changes and deletes rebind it only when the business layer reports success; otherwise they show
 * the error alert. The other two commands redirect to routes built from the language prefix and
 * the collection id.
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
    public partial class Quanlybosuutapanh : System.Web.UI.Page
    {
        /// <summary>
        /// The prefix comes from the "language" app setting. For example, "en" gives "/en", and
        /// every redirect then starts with "/en/". An empty setting gives no prefix.
        /// </summary>
        protected string language = (System.Configuration.ConfigurationSettings.AppSettings["language"] != "" ? "/" + System.Configuration.ConfigurationSettings.AppSettings["language"] : "");
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request. Postbacks keep the bound list from view state, so
            // the row commands below can read each row's hidden fields.
            if (!Page.IsPostBack)
            {
                Session.Contents["Menucap1"] = 5;
                Session.Contents["Menucap2"] = 0;
                Getthongbao();//Ẩn thông báo
                Getbosuutapanh();
            }
        }
        /// <summary>
        /// Hides both alerts. Each handler calls this before showing one alert, so only one alert
        /// is visible after an action.
        /// </summary>
        private void Getthongbao()
        {
            divloi.Visible = false;
            divthanhcong.Visible = false;
        }
        /// <summary>
        /// ParentID "0" selects only the top-level collections. The list is rebound after an update
        /// or delete so that the change appears.
        /// </summary>
        private void Getbosuutapanh()
        {
            List<DataAccessLayer.BosuutapAnh> lbstop = new List<DataAccessLayer.BosuutapAnh>();
            BussinessLogicLayer.BosuutapAnhtopic bsttopic = new BussinessLogicLayer.BosuutapAnhtopic();
            DataAccessLayer.BosuutapAnh bst = new DataAccessLayer.BosuutapAnh();
            bst.ParentID = "0";
            lbstop = bsttopic.Getbosuutapanh_byparentid(bst);
            this.DataList1.DataSource = lbstop;
            this.DataList1.DataBind();
        }
        /// <summary>
        /// Returns the category's name. It returns an empty string when that name is null or empty.
        /// </summary>
        public string Gettendanhmuc(int madanhmuc)
        {
            string name = "";
            DataAccessLayer.Danhmuc tintuc = new DataAccessLayer.Danhmuc();
            BussinessLogicLayer.Danhmuctopic tintuctopic = new BussinessLogicLayer.Danhmuctopic();
            tintuc = tintuctopic.Getdanhmuc_bymadanhmuc(madanhmuc);
            if (tintuc.Tendanhmuc != null && tintuc.Tendanhmuc != "")
                name = tintuc.Tendanhmuc;
            return name;
        }
        protected void lnkThem_Click(object sender, EventArgs e)
        {
            Response.Redirect(language + "/Thembosuutapanh");
        }

        /// <summary>
        /// CommandArgument carries the collection id for every command. CommandName picks the
        /// action.
        /// </summary>
        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            int masuutapanh;
            if (e.CommandName == "lnkTrangthai")
            {
                divthanhcong.Visible = true;
                masuutapanh = Convert.ToInt16(e.CommandArgument);
                HiddenField hdftrangthai = e.Item.FindControl("HiddenFieldTrangthai") as HiddenField;
                // The status flips from the row's hidden field: "1" becomes 0, and any other value
                // becomes 1. For example, "0" becomes 1.
                int trangthai = Convert.ToInt16(hdftrangthai.Value);
                if (trangthai == 1) trangthai = 0; else trangthai = 1;
                DataAccessLayer.BosuutapAnh bstanh = new DataAccessLayer.BosuutapAnh();
                BussinessLogicLayer.BosuutapAnhtopic bstanhtopic = new BussinessLogicLayer.BosuutapAnhtopic();
                // The full record is reloaded by id and only Trangthai is changed, so the update
                // writes the other fields back as stored.
                bstanh.Masuutap = masuutapanh.ToString();
                bstanh = bstanhtopic.Getbosuutapanh_bymasuutap(bstanh);
                bstanh.Trangthai = trangthai.ToString();
                if (bstanhtopic.Updatebosuutapanh(bstanh))
                {
                    Getthongbao();
                    divthanhcong.Visible = true;
                    Getbosuutapanh();
                }
                else
                {
                    Getthongbao();
                    divloi.Visible = true;
                }
            }
            else if (e.CommandName == "lnkAnh")
            {
                masuutapanh = Convert.ToInt16(e.CommandArgument);
                // For example, id 12 with prefix "/en" redirects to "/en/12/Anhbosuutap".
                Response.Redirect(language + "/" + masuutapanh.ToString() + "/Anhbosuutap");
            }
            else if (e.CommandName == "lnkSua")
            {
                masuutapanh = Convert.ToInt16(e.CommandArgument);
                Response.Redirect(language + "/" + masuutapanh.ToString() + "/Suabosuutapanh");
            }
            else if (e.CommandName == "lnkXoa")
            {
                // Deletes by id. On success the list is rebound; on failure it is left as is and
                // the error alert shows.
                masuutapanh = Convert.ToInt16(e.CommandArgument);
                BussinessLogicLayer.BosuutapAnhtopic bstanhtopic = new BussinessLogicLayer.BosuutapAnhtopic();
                if (bstanhtopic.Deletebosuutapanh(masuutapanh))
                {
                    Getthongbao();
                    divthanhcong.Visible = true;
                    Getbosuutapanh();
                }
                else
                {
                    Getthongbao();
                    divloi.Visible = true;
                }
            }
        }

        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            
        }
    }
}
