/*
 * Fills the rptLan repeater with the Danhmuc_vitri rows of one Vitri record, which is looked up by
 * passing 25 to Vitritopic.GetVitri_bymavitri. A static page method loads one Danhmuc_vitri row
 * and saves it back with a new Thutu value.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BussinessLogicLayer;
using System.Web.Services;
using System.Collections.Generic;


namespace Dratavio.Admin.User_page
{
    public partial class Addgooglemap : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, postbacks included, so the repeater is rebound from current
            // data each time.
            DataAccessLayer.Vitri Vitri = new DataAccessLayer.Vitri();
            Vitritopic Vitritopic = new Vitritopic();
            Vitri = Vitritopic.GetVitri_bymavitri(25);
            List<DataAccessLayer.Danhmuc_vitri> Danhmuc_vitri1 = new List<DataAccessLayer.Danhmuc_vitri>();
            BussinessLogicLayer.Danhmuc_vitritopic Danhmuc_vitritopic = new BussinessLogicLayer.Danhmuc_vitritopic();
            DataAccessLayer.Danhmuc_vitri Danhmuc_vitri = new DataAccessLayer.Danhmuc_vitri();
            // Only Mavitri is set on this object, and it serves as the key for the list query.
            Danhmuc_vitri.Mavitri = Vitri.Mavitri;
            Danhmuc_vitri1 = Danhmuc_vitritopic.GetallDanhmuc_vitri_bymavitri(Danhmuc_vitri);
            rptLan.DataSource = Danhmuc_vitri1;
            rptLan.DataBind();
        }

        /// <summary>
        /// Being static, this WebMethod runs without a page instance and cannot reach rptLan or
        /// other controls.
        /// </summary>
        [WebMethod]
        public static void Update(string NewOrder)
        {
            DataAccessLayer.Danhmuc_vitri Danhmuc_vitri = new DataAccessLayer.Danhmuc_vitri();
            DataAccessLayer.Danhmuc_vitri Danhmuc_vitri1 = new DataAccessLayer.Danhmuc_vitri();
            Danhmuc_vitritopic Danhmuc_vitritopic = new Danhmuc_vitritopic();
            // Loads the row with key 1, stores "10" in its Thutu and saves it through
            // Updatedanhmuc_vitri.
            Danhmuc_vitri = Danhmuc_vitritopic.GetallDanhmuc_vitri_bymadanhmuc_vitri(1);
            Danhmuc_vitri.Thutu = "10";
            Danhmuc_vitritopic.Updatedanhmuc_vitri(Danhmuc_vitri);
        }

    }
}
