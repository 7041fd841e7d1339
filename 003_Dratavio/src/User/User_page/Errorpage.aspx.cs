/*
 * Serves an error page whose master page is picked at runtime from the position record looked up
 * by name, and provides the stored "Domain name" parameter value.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataAccessLayer;
using BussinessLogicLayer;

namespace Dratavio.User.User_page
{
    public class Errorpage : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The master page is assigned here because ASP.NET only accepts MasterPageFile changes
        /// during PreInit, before the master page is applied.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            List<Vitri> Vitri_trangchu = new List<Vitri>();
            Vitritopic Vttopic = new Vitritopic();
            Vitri_trangchu = Vttopic.GetVitri_bytenvitri("Trang chủ <*>");
            Masterpage Masterpagetrangchu = new Masterpage();
            Masterpagetopic Masterpagetrangchutopic = new Masterpagetopic();
            // Only the first matching position is used, and an empty lookup result throws here.
            Masterpagetrangchu.Mamasterpage = Vitri_trangchu[0].Sitemaster;
            Masterpagetrangchu = Masterpagetrangchutopic.GetMasterpage_bymamasterpage(Masterpagetrangchu);
            // For example, a master page named Main resolves to
            // ~/User/User_masterpage/Main.master.
            MasterPageFile = "~/User/User_masterpage/" + Masterpagetrangchu.Tenmasterpage + ".master";
            base.OnPreInit(e);
        }
        /// <summary>
        /// Returns the Noidung text of the stored "Domain name" parameter.
        /// </summary>
        protected string Getpage()
        {
            Thamso DomainUrl = new Thamso();
            Thamsotopic tstopic = new Thamsotopic();
            DomainUrl = tstopic.Getthamso_bytenthamso("Domain name");
            return DomainUrl.Noidung;
        }

    }
}
