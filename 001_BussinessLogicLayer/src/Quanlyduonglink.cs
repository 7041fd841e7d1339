/*
 * Turns a stored URL name into the link string a page should use. Names containing "http" are
 * returned unchanged. Otherwise URLtopic.Geturl_bytenurl maps the name to a Hyperlink, which is
 * joined with the language and kyhieu into a relative path ending in .html. Getduonglink also
 * handles the home entry and empty values as special cases.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataAccessLayer;

namespace BussinessLogicLayer
{
    public class Quanlyduonglink	
    {
        public string Getduonglink(string url,string madanhmuc,string kyhieu,string hinhthuchienthi, string language)
        {
            if (url.Replace("http", "") != url)
            {
                return url;
            }
            else if (url == "Trang chủ <*>")
            {
                // The home entry resolves to the Noidung of the "Domain name" parameter.
                Thamso th = new Thamso();
                Thamsotopic th_bus1 = new Thamsotopic();
                th = th_bus1.Getthamso_bytenthamso("Domain name");
                return th.Noidung;
            }
            else if (url == "" || url == "null") return "javascript:;";
            else
            {
                DataAccessLayer.URL u = new DataAccessLayer.URL();
                BussinessLogicLayer.URLtopic u_bus = new BussinessLogicLayer.URLtopic();
                u.Tenurl = url;
                u = u_bus.Geturl_bytenurl(u);

                // For language "vi", Hyperlink "tin-tuc" and kyhieu "k1", the result is
                // "vi/tin-tuc/k1.html".
                return language + "/" + u.Hyperlink +"/" + kyhieu + ".html";
            }
        }
        public string Getduonglinktrangcon(string url, string madanhmuc, string masanpham, string kyhieu, string hinhthuchienthi, string language)
        {
            if (url.Replace("http", "") != url)
            {
                return url;

            }
            else
            {
                DataAccessLayer.URL u = new DataAccessLayer.URL();
                BussinessLogicLayer.URLtopic u_bus = new BussinessLogicLayer.URLtopic();
                if (url == "Tìm kiếm <*>")
                {
                    u.Tenurl = url;
                    u = u_bus.Geturl_bytenurl(u);
                    // The search entry adds two segments, giving "vi/tim/5/12/k1.html" for
                    // Hyperlink "tim", madanhmuc 5, masanpham 12 and kyhieu "k1".
                    return language +"/" + u.Hyperlink + "/" + madanhmuc + "/" + masanpham + "/" + kyhieu + ".html";
                }
                else
                {
                    u.Tenurl = url;
                    u = u_bus.Geturl_bytenurl(u);
                    return language + "/" + u.Hyperlink + "/" + kyhieu + ".html";
                }
            }
        }
        public string Getlinkthongtinkhachhang(string url, string madanhmuc,string hinhthuchienthi, string language)
        {
            // "0" yields language + "/Thongtinkhachhang". Every other value, including null,
            // returns url.
            if (hinhthuchienthi == "0")
            {
                return language +"/Thongtinkhachhang";

            }
            else if (hinhthuchienthi == "1") return url;
            else
                return url;

        }

    }
}
