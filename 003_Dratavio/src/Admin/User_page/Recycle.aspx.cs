/*
 * Admin maintenance page with five buttons. Each runs one cleanup pass over stored data and then
 * writes a status text into its own literal. The category pass deletes Danhmuc records whose
 * parent lookup returns Madanhmuc "0". The product and news passes remove such category ids from
 * each item's comma-wrapped Danhmuc list and delete items left with no category. Other passes
 * prune Vitri rows in display mode "0" or restart the application and call Lammoirender. Every
 * pass ends with a two-second Thread.Sleep.
 */
#region

using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BussinessLogicLayer;
using DataAccessLayer;

#endregion

namespace Dratavio.Admin.User_page
{
    public class Recycle : Page
    {
        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel2;
        protected HtmlGenericControl divthanhcong;
        protected Label lblthanhcong;
        protected HtmlGenericControl divloi;
        protected UpdateProgress UpdateProgress1;
        protected UpdatePanel UpdatePanel1;
        protected Literal ltrdanhmuc;
        protected Button btt1;
        protected UpdateProgress UpdateProgress2;
        protected UpdatePanel UpdatePanel3;
        protected Literal ltrsanpham;
        protected Button btt2;
        protected UpdateProgress UpdateProgress3;
        protected UpdatePanel UpdatePanel4;
        protected Literal ltrtintuc;
        protected Button btt3;
        protected UpdateProgress UpdateProgress5;
        protected UpdatePanel UpdatePanel6;
        protected Literal ltrvitri;
        protected Button btt5;
        protected UpdateProgress UpdateProgress4;
        protected UpdatePanel UpdatePanel5;
        protected Literal ltrcache;
        protected Button btt4;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Getthongbao();
            }
        }

        /// <summary>
        /// Hides both message panels. This page never makes them visible again.
        /// </summary>
        private void Getthongbao()
        {
            divloi.Visible = false;
            divthanhcong.Visible = false;
        }

        /// <summary>
        /// The status text is set before the scan runs. The pass checks one parent level per
        /// category, in the order returned by GetallDanhmuc, and skips top-level categories whose
        /// ParentID is "0".
        /// </summary>
        protected void btt1_Click(object sender, EventArgs e)
        {
            ltrdanhmuc.Text = "Quét dữ liệu thành công";
            var Danhmucs = new System.Collections.Generic.List<Danhmuc>();
            var dmts = new Danhmuctopic();
            Danhmucs = dmts.GetallDanhmuc();
            foreach (Danhmuc dmt in Danhmucs)
            {
                if (dmt.ParentID != "0")
                {
                    var dms = new Danhmuc();
                    // Both ParentID and Madanhmuc are parsed as 16-bit integers, so non-numeric
                    // values or values outside the Int16 range throw and end the pass.
                    dms = dmts.Getdanhmuc_bymadanhmuc(Convert.ToInt16(dmt.ParentID));
                    if (dms.Madanhmuc == "0")
                    {
                        dmts.Deletedanhmuc(Convert.ToInt16(dmt.Madanhmuc));
                    }
                }
            }
            System.Threading.Thread.Sleep(2000);
        }

        /// <summary>
        /// Each Danhmuc list is comma-wrapped, such as ",3,7,". If category 7 no longer exists,
        /// Replace(",7,", ",") leaves ",3,". If both are gone, the result is ",", and the product
        /// is deleted. Products with an empty list are left untouched.
        /// </summary>
        protected void btt2_Click(object sender, EventArgs e)
        {
            var Sanphams = new System.Collections.Generic.List<Sanpham>();
            var Sanphamt = new Sanphamtopic();
            var Danhmucs = new Danhmuc();
            var dmts = new Danhmuctopic();
            Sanphams = Sanphamt.GetallSanpham();
            foreach (Sanpham spdms in Sanphams)
            {
                if (spdms.Danhmuc == ",")
                {
                    Sanphamt.Deletesanpham(Convert.ToInt32(spdms.Masanpham));
                }
                else if (spdms.Danhmuc != "")
                {
                    string[] dmss = spdms.Danhmuc.Split(',');
                    foreach (string dm in dmss)
                    {
                        // Splitting ",3,7," also yields empty strings at both ends.
                        // Convert.ToInt16("") throws FormatException, and the empty catch skips
                        // those entries, as well as any other entry whose lookup fails.
                        try
                        {
                            Danhmucs = new Danhmuc();
                            Danhmucs = dmts.Getdanhmuc_bymadanhmuc(Convert.ToInt16(dm));
                            if (Danhmucs.Madanhmuc == "0")
                            {
                                spdms.Danhmuc = spdms.Danhmuc.Replace("," + dm + ",", ",");
                            }
                        }
                        catch
                        {
                        }
                    }
                    if (spdms.Danhmuc == ",")
                    {
                        Sanphamt.Deletesanpham(Convert.ToInt32(spdms.Masanpham));
                    }
                    else
                    {
                        // Products that still have at least one category are always written back,
                        // even when nothing was removed.
                        Sanphamt.Updatesanpham(spdms);
                    }
                }
            }
            System.Threading.Thread.Sleep(2000);
            ltrsanpham.Text = "Quét dữ liệu thành công";
        }

        /// <summary>
        /// Same pass as btt2_Click, applied to Tintuc records. Here the record id is parsed as
        /// Int16 rather than Int32.
        /// </summary>
        protected void btt3_Click(object sender, EventArgs e)
        {
            var Tintucs = new System.Collections.Generic.List<Tintuc>();
            var Tintuct = new Tintuctopic();
            var Danhmucs = new Danhmuc();
            var dmts = new Danhmuctopic();
            Tintucs = Tintuct.GetallTintuc();
            foreach (Tintuc spdms in Tintucs)
            {
                if (spdms.Danhmuc == ",")
                {
                    Tintuct.Deletetintuc(Convert.ToInt16(spdms.Matintuc));
                }
                else if (spdms.Danhmuc != "")
                {
                    string[] dmss = spdms.Danhmuc.Split(',');
                    foreach (string dm in dmss)
                    {
                        try
                        {
                            Danhmucs = new Danhmuc();
                            Danhmucs = dmts.Getdanhmuc_bymadanhmuc(Convert.ToInt16(dm));
                            if (Danhmucs.Madanhmuc == "0")
                            {
                                spdms.Danhmuc = spdms.Danhmuc.Replace("," + dm + ",", ",");
                            }
                        }
                        catch
                        {
                        }
                    }
                    if (spdms.Danhmuc == ",")
                    {
                        Tintuct.Deletetintuc(Convert.ToInt16(spdms.Matintuc));
                    }
                    else
                    {
                        Tintuct.Updatetintuc(spdms);
                    }
                }
            }
            System.Threading.Thread.Sleep(2000);
            ltrtintuc.Text = "Quét dữ liệu thành công";
        }

        protected void btt4_Click(object sender, EventArgs e)
        {
            // Remove all resources associated with the current application domain.
            // All user sessions are ended. The current application domain is ended,
            // and a new application domain is created for the application.
            HttpRuntime.Close();
            // Lammoirender is still called in the same handler after HttpRuntime.Close, followed
            // by the sleep and the status text.
            var lmt = new Lammoidulieutopic();
            lmt.Lammoirender();
            System.Threading.Thread.Sleep(2000);
            ltrcache.Text = "Quét dữ liệu thành công";
        }

        /// <summary>
        /// Runs only when the display-mode Noidung is "0", the mode in which Quanlytrang creates
        /// just the Thutu "6" row. It deletes every Vitri whose Thutu is not "6" and whose name
        /// does not contain "Trang chủ". The Replace comparison acts as a contains test: the name
        /// is unchanged only when that text is absent.
        /// </summary>
        protected void btt5_Click(object sender, EventArgs e)
        {
            var th = new Thamso();
            var tss = new Thamsotopic();
            th = tss.Getthamso_bytenthamso("Hình thức hiển thị");
            if (th.Noidung == "0")
            {
                var vitris = new System.Collections.Generic.List<Vitri>();
                var vitrit = new Vitritopic();
                vitris = vitrit.GetallVitri();
                foreach (Vitri vitris1 in vitris)
                {
                    if (vitris1.Thutu != "6" &&
                        vitris1.Tenvitri.Replace("Trang chủ", "") == vitris1.Tenvitri)
                    {
                        vitrit.Deletevitri(vitris1);
                    }
                }
            }
            System.Threading.Thread.Sleep(2000);
            ltrvitri.Text = "Quét dữ liệu thành công";
        }
    }
}
