/*
 * Registration form. Page_Load fills the gender list and the button text from rm with ci on every
 * request. The click handler checks the username and then the email for an existing customer. Only
 * when both lookups return Makhachhang "0" does it insert a new customer built from the form
 * fields. Outcomes and errors are written to ltrthongbao as red spans.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataAccessLayer;
using BussinessLogicLayer;
using System.Resources;
using System.Globalization;



namespace Dratavio.User.User_usercontrol
{
    public partial class WebUserControl_dangky : System.Web.UI.UserControl
    {
        private Render_dm_ldm_dmvt_kht_vt _rd;        
        private string _tshht;
        private string _language;
        private CultureInfo _ci;
        private ResourceManager _rm;
        public Render_dm_ldm_dmvt_kht_vt rd
        {
            get { return _rd; }
            set { _rd = value; }
        }
        public string tshtht
        {
            get { return _tshht; }
            set { _tshht = value; }
        }
        public string language
        {
            get { return _language; }
            set { _language = value; }
        }
        public CultureInfo ci
        {
            set { _ci = value; }
            get { return _ci; }
        }
        public System.Resources.ResourceManager rm
        {
            get { return _rm; }
            set { _rm = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            Getlanguage();
        }
        private void Getlanguage()
        { 
           // The item values "1" and "0" are what Gioitinh receives from SelectedValue on submit.
           drdgioitinh.Items.Add(new ListItem(rm.GetString("Nam",ci),"1"));
           drdgioitinh.Items.Add(new ListItem(rm.GetString("Nu", ci), "0"));  

           bttdangky.Text = rm.GetString("Dangky", ci);  
        }
        protected void bttdangky_Click(object sender, EventArgs e)
        {
            mahoa ma = new mahoa();            
            Khachhang khachhang = new Khachhang();
            Khachhangtopic khachhangbll = new Khachhangtopic();
            khachhang.Username = txttendangnhap.Value.Trim();
            // The lookup result replaces khachhang, and a Makhachhang of "0" is taken to mean the
            // username is free.
            khachhang = khachhangbll.Getkhachhang_bytenkhachhang(khachhang);
            if (khachhang.Makhachhang != "0")
            {
                ltrthongbao.Text="<span style='color:red'>"+rm.GetString("Tendangnhaptontai",ci)+"</span>";
            }
            else
            {
                // The email is set on the object returned by the username lookup, which is then
                // replaced again by the email lookup result.
                khachhang.Email= txtemail.Value;
                khachhang = khachhangbll.Getkhachhang_byemail(khachhang);
                if (khachhang.Makhachhang != "0")
                {
                    ltrthongbao.Text = "<span style='color:red'>" + rm.GetString("Emailtontai", ci) + "</span>";
                }
                else {
                    // Every field is assigned here, because khachhang now holds whatever the email
                    // lookup returned rather than the form data.
                    khachhang.Diachi = txtdiachi.Text.Trim();
                    khachhang.Dienthoai = txtdienthoai.Value;
                    khachhang.Email = txtemail.Value;
                    khachhang.Gioitinh = drdgioitinh.SelectedValue;
                    khachhang.Maquyen = "3"; //quyen mac dinh la 3
                    // Password stores the output of mahoaMD5 for the typed text, which the login
                    // controls compare against by hashing the same way.
                    khachhang.Password = ma.mahoaMD5(txtmatkhau.Value);
                    khachhang.Tenkhachhang = txthoten.Value.Trim();
                    khachhang.Tuoi = txttuoi.Value;
                    khachhang.Username = txttendangnhap.Value.Trim();
                    khachhang.Trangthai = "1";// trang thai mac dinh la 1
                    try
                    {
                        // A throwing insert is caught and replaced by a fixed error message. The
                        // success message is written only after Insertkhachhang returns.
                        khachhangbll.Insertkhachhang(khachhang);
                        ltrthongbao.Text = "<span style='color:red'>" + rm.GetString("Dangkythanhvienthanhcong", ci) + "</span>";
                    }
                    catch { ltrthongbao.Text ="<span style='color:red'>Xảy ra lỗi trong quá trình nhập liệu.</span>"; }
                }
            }            
        }
        
    }
}
