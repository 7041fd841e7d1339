/*
 * Keeps a shopping cart in a DataTable: gio_hang adds a product or raises its quantity, and
 * Getsumvalue totals price times quantity across the rows.
 */
using System;
using System.Data;
using DataAccessLayer;

namespace BussinessLogicLayer
{
    public class Giohang
    {
        public DataTable gio_hang(int mah, int soluong, DataTable Session)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("MaH", Type.GetType("System.Int32"));
            dt.Columns.Add("STT", Type.GetType("System.Int32"));
            dt.Columns.Add("TenH", Type.GetType("System.String"));
            dt.Columns.Add("Anh", Type.GetType("System.String"));
            dt.Columns.Add("SoLuong", Type.GetType("System.Int32"));
            dt.Columns.Add("GiaH", Type.GetType("System.Double"));
            dt.Columns.Add("KieuTien", Type.GetType("System.String"));
            // When a cart already exists, the new schema table is dropped and the caller's own
            // table is changed and returned. A matching MaH adds soluong to that row; "Soluong"
            // still finds the SoLuong column because DataTable name lookup ignores case when there
            // is no exact match. Example: a quantity of 2 plus 3 becomes 5.
            if (Session != null)
            {
                dt = Session;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (Convert.ToInt32(dt.Rows[i]["MaH"]) == mah)
                    {
                        dt.Rows[i]["Soluong"] = Convert.ToInt16(dt.Rows[i]["Soluong"]) + soluong;
                        return dt;
                    }
                }
            }

            DataRow dr = dt.NewRow();

            Kieutientopic kt = new Kieutientopic();
            Kieutien kit = new Kieutien();
            Sanphamtopic sanpham = new Sanphamtopic();
            DataAccessLayer.Sanpham sp = new DataAccessLayer.Sanpham();

            // A new item takes its name, image and price from the product record and its currency
            // name from that product's Makieutien. STT is the row count plus one, so the third
            // item gets 3.
            sp = sanpham.Getsanpham_bymasanpham(mah);
            kit.Makieutien = sp.Makieutien;
            kit = kt.Getkieutien_bymakieutien(kit);

            dr["MaH"] = sp.Masanpham;
            dr["STT"] = dt.Rows.Count + 1;
            dr["TenH"] = sp.Tensanpham;
            dr["Anh"] = sp.Anh;
            dr["SoLuong"] =  soluong.ToString();
            dr["GiaH"] = sp.Gia;
            dr["KieuTien"] = kit.Tenkieutien;
            dt.Rows.Add(dr);
            return dt;
        }
        public double Getsumvalue(DataTable dt)
        {
            double iz = 0;
            // Example: rows of 10.5 × 2 and 4 × 3 give 33; an empty table gives 0.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                iz = iz + Convert.ToDouble(dt.Rows[i]["GiaH"]) * Convert.ToInt16(dt.Rows[i]["SoLuong"]);
            }
            return iz;
        }
    }
}
