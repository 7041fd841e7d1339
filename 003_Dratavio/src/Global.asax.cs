using System;
using GzipHandler.Application;
using BussinessLogicLayer;
using DataAccessLayer;

namespace Dratavio
{
    public class Global : GlobalGZip
    {
        void Application_Start(object sender, EventArgs e)
        {
            // Code that runs on application startup
            Application["FCKeditor:UserFilesPath"] = "~/UserFiles/";
            // Online-user counter. Session_Start adds one and Session_End subtracts one, both
            // under Application.Lock.
            Application["DangTruyCap"] = 0;//biến Application truy cập web đếm số user online
        }

        void Application_End(object sender, EventArgs e)
        {
            //  Code that runs on application shutdown

        }

        void Application_Error(object sender, EventArgs e)
        {
            // Code that runs when an unhandled error occurs

        }

        void Session_Start(object sender, EventArgs e)
        {
            // Code that runs when a new session is started
            Session.Add("Trangthai", "Chuadangnhap"); //Đăng nhập
            Session.Add("Username", null); //UserName
            Session.Add("Email", null); //Email
            Session.Add("Giohang", null);
            Session.Add("Hinhthucthantoan", "0"); //Hình thức thanh toán
            Session.Add("Menucap1", 0);
            Session.Add("Menucap2", 0);
            // Timeout is in minutes. With 1, a session ends after one idle minute, which fires
            // Session_End and lowers the online counter.
            Session.Timeout = 1;
            Application.Lock();
            if (Application["DangTruyCap"] == null)
                Application["DangTruyCap"] = 1;
            else
                Application["DangTruyCap"] = (int)Application["DangTruyCap"] + 1;//Số lượng người đang truy cập
            Application.UnLock();
            // Cập nhật lượt truy cập
            Thongketopic topic = new Thongketopic();
            Thongke obj = new Thongke();
            int sl = 0;
            obj.Ngay = DateTime.Now.ToString();
            obj = topic.Getthongke_byngay(obj);//Lấy lượt truy cập theo ngày
            // A null or "0" Mathongke means there is no row for today. A row with Soluong "0" is
            // inserted, and the shared update below raises it to 1.
            if (obj.Mathongke != null && obj.Mathongke != "0")
                sl = int.Parse(obj.Soluong);
            else
            {
                obj = new Thongke();
                sl = 0;
                obj.Ngay = DateTime.Now.ToString();
                obj.Soluong = "0";
                topic.Insertthongke(obj);
            }
            // Both branches reach this increment, so each new session adds exactly one visit to
            // today's count.
            sl += 1;
            obj.Ngay = DateTime.Now.ToString();
            obj.Soluong = sl.ToString();
            topic.Updatethongke(obj);
        }
        void Session_End(object sender, EventArgs e)
        {
            // Code that runs when a session ends. 
            Application.Lock();
            Application["DangTruyCap"] = (int)Application["DangTruyCap"] - 1;
            Application.UnLock();
        }
    }
}
