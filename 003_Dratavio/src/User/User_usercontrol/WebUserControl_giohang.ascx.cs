/*
 * Shows and edits a DataTable kept in Session["Giohang"] through the grvgiohang grid, whose rows
 * hold a quantity TextBox and a price Literal. Page_Load reloads the "Hình thức hiển thị"
 * parameter into ts on every request. On first load it binds the session table and computes the
 * total, and on every request it sets the button texts from rm and ci. The "xoa" row command
 * removes a row, while the update button writes each row's quantity back into column 4 of the
 * session table. After either change the total is recomputed from the rebound grid. The two
 * navigation buttons redirect to links built from ts.Noidung and language.
 */
using System;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataAccessLayer;

namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_giohang : System.Web.UI.UserControl
    {
        /// <summary>
        /// Reloaded by Getthamso on every request, so the redirect buttons read a fresh value on
        /// postbacks.
        /// </summary>
        Thamso ts;
        public Render_dm_ldm_dmvt_kht_vt rd { get; set; }
        public string language { get; set; }
  /// <summary>
  /// ci and rm must be set by the host before Page_Load, because LoadString calls rm.GetString on
  /// every request.
  /// </summary>
  public CultureInfo ci { get; set; }
       public  ResourceManager rm { get; set; }
        protected void Page_Load(object sender, EventArgs e)
        {
            Getthamso();
            if (!IsPostBack)
            {
                DuLieu();
          
                Gettongtien();
             
            }
            // Called outside the IsPostBack branch, so the button texts are set on postbacks as
            // well.
            LoadString();
           
        }

        private void LoadString()
        {
           bttmuahang.Text= rm.GetString("Muahang",ci);
            bttcapnhat.Text = rm.GetString("Capnhat", ci);
            bttmuatiep.Text = rm.GetString("Muatiep", ci);
        }
        public string loadngonngu(string tu)
        {
            return rm.GetString(tu, ci);
        }
        protected void DuLieu()
        {
            DataTable dt = new DataTable();
            // The session value is cast to DataTable. When the key is absent the grid is bound to
            // null and shows no data rows.
            dt = (DataTable)Session["Giohang"];
            grvgiohang.DataSource = dt;
            grvgiohang.DataBind();
        }
        private void Gettongtien()
        {
            double tongtien = 0;
            double giatien=0;
            double soluong = 0;
            for (int i = 0; i < grvgiohang.Rows.Count; i++)
            {
                GridViewRow gridrow = grvgiohang.Rows[i];
                Control cont = gridrow.FindControl("txtsoluong");
                if (cont is TextBox)
                    soluong = Convert.ToDouble(((TextBox)cont).Text);

                cont = gridrow.FindControl("ltrgia");
              if (cont is Literal)
                    giatien = Convert.ToDouble(((Literal)cont).Text);
              
                tongtien += soluong * Convert.ToDouble(giatien) ;
                
            }
            // lbltongtien gets the plain number and lbltongtien2 the text formatted by Getgia.
            lbltongtien.Text = "" + tongtien;
            lbltongtien2.Text = Getgia(tongtien.ToString());
        }

        protected void grvgiohang_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "xoa")
            {
                DataTable dt = new DataTable();
                dt = (DataTable)Session["Giohang"];
                // The command argument is 1-based, so "3" removes table row index 2.
                int number = Convert.ToInt32(e.CommandArgument.ToString()) - 1;
                // When only one row remains, the cart is cleared and the browser is sent to the
                // "Domain name" parameter. Response.Redirect ends the request there, so the
                // rebinding below does not run on that path.
                if (dt.Rows.Count>1)
                {
                    // RemoveAt() takes the row out of Rows, so later indexes and the row count
                    // still line up with the grid.
                    dt.Rows.RemoveAt(number);
                    Session["Giohang"] = dt;
                }
                else
                {
                    Thamso ths = new Thamso();
                    BussinessLogicLayer.Thamsotopic tst = new BussinessLogicLayer.Thamsotopic();
                    ths = tst.Getthamso_bytenthamso("Domain name");
                    dt = null;
                    Session["Giohang"] = dt;
                    Response.Redirect(ths.Noidung);
                }
              
                // The grid is rebound before Gettongtien, because the total is read from the grid
                // rows, not from the table.
                grvgiohang.DataSource = dt;
                grvgiohang.DataBind();
                Gettongtien();
                
            }
            
        }

        /// <summary>
        /// Grid row i is paired with table row i, so the grid must list the table rows in the same
        /// order. Column 4 receives the quantity. At the first non-numeric entry, that row is set
        /// to 1 and a message is shown. The table is then saved and rebound, and the method returns
        /// without updating later rows or recomputing the total.
        /// </summary>
        protected void bbtcapnhat_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            dt = (DataTable)Session["Giohang"];
            Common.Stringtopic st = new Common.Stringtopic();
            for (int i = 0; i < grvgiohang.Rows.Count; i++)
            {
                GridViewRow gridrow = grvgiohang.Rows[i];
                Control cont = gridrow.FindControl("txtsoluong");
                if (cont is TextBox && st.isNumberic(((TextBox)cont).Text))
                {
                   dt.Rows[i][4] = Convert.ToInt32(((TextBox)cont).Text);
                }
                else
                {
                       dt.Rows[i][4] = 1;
                       lblthongbao.Text = rm.GetString("Thongbaogiohang", ci);


                       Session["Giohang"] = dt;
                    grvgiohang.DataSource = dt;
                   grvgiohang.DataBind();
                    return;
                }
            }
            Session["Giohang"] = dt;
            grvgiohang.DataSource = dt;
            grvgiohang.DataBind();
            // Rebinds once more from the session table, then recomputes the total from the new
            // grid rows.
            DuLieu();
            Gettongtien();
        }
        /// <summary>
        /// Code 2 maps to "$", code 1 to "VND", and any other code to "".
        /// </summary>
        public string Getkieutien(int makieutien)
        {
            if (makieutien == 2)
                return "$";
            else if (makieutien == 1)
                return "VND";
              
            else
                return "";
        }
        /// <summary>
        /// Formatting is left entirely to Common.Price.Getpricevn.
        /// </summary>
        public string Getgia(string gia)
        {
            Common.Price p = new Common.Price();
            return p.Getpricevn(gia);
        }
       
        protected void bttmuahang_Click(object sender, EventArgs e)
        {
           
            BussinessLogicLayer.Quanlyduonglink ql = new BussinessLogicLayer.Quanlyduonglink();
            // The link is built from a fixed label, id "0" and a fixed symbol, plus ts.Noidung and
            // language. ts is set in Page_Load, which runs before this handler.
            Response.Redirect(ql.Getduonglink("Thông tin khách hàng <*>", "0", "Thong-tin-khach-hang", ts.Noidung, language));
        }
        private void Getthamso()
        {
            BussinessLogicLayer.Thamsotopic tst = new BussinessLogicLayer.Thamsotopic();
            ts = new Thamso();
            // The first Thamso created here is replaced at once by the lookup result.
            ts = tst.Getthamso_bytenthamso("Hình thức hiển thị");
            
        }
        protected void bttmuatiep_Click(object sender, EventArgs e)
        {
            BussinessLogicLayer.Quanlyduonglink ql = new BussinessLogicLayer.Quanlyduonglink();
            // Uses the same link scheme as bttmuahang_Click, but with the label and symbol of
            // another target.
            Response.Redirect(ql.Getduonglink("Trang chủ <*>", "0", "Trangchu", ts.Noidung, language));
        }
    }
}
