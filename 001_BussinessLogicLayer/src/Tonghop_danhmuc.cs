/*
 * Builds flat Render_dm_ldm_dmvt_kht_vt rows for display by combining five lists loaded through
 * the DataAccessLayer topic classes: categories, category-position links, positions, display kinds
 * and category types. Each public method loads every row of all five, joins them in memory with
 * LINQ on string key fields, filters by position, category type or category id, then projects into
 * the render type, turning numeric text into short values with Convert.ToInt16. Only
 * Getdanhmuc_by_idvitri keeps its result in the ASP.NET application cache, keyed by a caller
 * prefix plus the position id; the other methods rebuild their result on every call. The class
 * reads HttpContext.Current when it is constructed, so an instance needs a live web request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataAccessLayer;
using System.Web;
using System.Web.Caching;
namespace BussinessLogicLayer
{
    public class Tonghop_danhmuc
    {
        /// <summary>
        /// Every method reassigns these list and topic fields before using them, so no method
        /// depends on values left behind by an earlier call.
        /// </summary>
        List<Danhmuc> ldm;
        Danhmuctopic dmtp;
        List<Danhmuc_vitri> ldmvt;
        Danhmuc_vitritopic dmvttp;
        List<Vitri> lvt;
        Vitritopic vttp;
        List<Kieuhienthi> lkht;
        Kieuhienthitopic khttp;
        List<Loaidanhmuc> lldm;
        Loaidanhmuctopic ldmtp;
        /// <summary>
        /// Read when the object is created; outside a request HttpContext.Current is null and
        /// reading Cache from it throws a NullReferenceException during construction.
        /// </summary>
        System.Web.Caching.Cache cache = HttpContext.Current.Cache;
        /// <summary>
        /// Returns every category linked to one position, ordered by the link's Thutu read as a
        /// number, and caches the list. The key is catchvitri followed by idvitri, so prefix "menu"
        /// with id 3 gives key "menu3", and each prefix keeps its own entry.
        /// </summary>
        public List<Render_dm_ldm_dmvt_kht_vt> Getdanhmuc_by_idvitri( int idvitri ,String catchvitri)
        {
            List<Render_dm_ldm_dmvt_kht_vt> resul = new List<Render_dm_ldm_dmvt_kht_vt>();
            // Cache miss: rebuild from the full tables; the hit branch below does a second lookup
            // rather than reusing this one.
            if (cache[catchvitri+idvitri] == null)
            {
                dmtp = new Danhmuctopic();
                vttp = new Vitritopic();
                khttp = new Kieuhienthitopic();
                ldmtp = new Loaidanhmuctopic();
                dmvttp = new Danhmuc_vitritopic();
                ldm = new List<Danhmuc>();
                lldm = new List<Loaidanhmuc>();
                lvt = new List<Vitri>();
                lkht = new List<Kieuhienthi>();
                ldmvt = new List<Danhmuc_vitri>();
                // Whole tables are loaded; all filtering happens in memory after this point.
                ldm = dmtp.GetallDanhmuc();
                ldmvt = dmvttp.GetallDanhmuc_vitri();
                lvt = vttp.GetallVitri();
                lkht = khttp.GetallKieuhienthi();
                lldm = ldmtp.GetallLoaidanhmuc();
                // Inner joins keep a category only when its link row, that link's position, its
                // display kind and the category's type all exist, giving one row per matching
                // link. Keys are compared as text, so id 5 matches a stored "5" but not "05".
                var query = from dm in ldm
                            join dmvt in ldmvt on dm.Madanhmuc equals dmvt.Madanhmuc
                            join vt in lvt on dmvt.Mavitri equals vt.Mavitri
                            join kht in lkht on dmvt.Makieuhienthi equals kht.Makieuhienthi
                            join ldmm in lldm on dm.Maloaidanhmuc equals ldmm.Maloaidanhmuc
                            where dmvt.Mavitri == idvitri.ToString() 
                            orderby Convert.ToInt16(dmvt.Thutu) ascending
                            select new
                            {
                                dm,
                                dmvt,
                                vt,
                                kht,
                                ldmm
                            };
                // ToList runs the join before projecting. Any numeric field holding non-numeric
                // text makes Convert.ToInt16 throw FormatException, and a value outside the short
                // range throws OverflowException. This method alone also fills Ldm_maloaidanhmuc
                // and vt_thutu.
                var query1 = query.ToList().Select(
                        q => new Render_dm_ldm_dmvt_kht_vt
                        {
                            Dm_madanhmuc = Convert.ToInt16(q.dm.Madanhmuc),
                            Dm_tendanhmuc = q.dm.Tendanhmuc,
                            Dm_kyhieu = q.dm.Kyhieu,
                            Dm_url = q.dm.URL,
                            Dm_mota = q.dm.Mota,
                            Kht_makieuhienthi = Convert.ToInt16(q.kht.Makieuhienthi),
                            Dmvt_sobanghi = Convert.ToInt16(q.dmvt.Sobanghi),
                            Dmvt_madanhmuc_vitri = Convert.ToInt16(q.dmvt.Madanhmuc_vitri),
                            Dmvt_mavitri = Convert.ToInt16(q.dmvt.Mavitri),
                            Dmvt_thutu = Convert.ToInt16(q.dmvt.Thutu),
                            Dmvt_chieucao = q.dmvt.Chieucao,
                            Dmvt_chieurong = q.dmvt.Chieurong,
                            Dmvt_makieuhienthi = Convert.ToInt16(q.dmvt.Makieuhienthi),
                            Dmvt_trangthai = Convert.ToInt16(q.dmvt.Trangthai),
                            Ldm_maloaidanhmuc = Convert.ToInt16(q.ldmm.Maloaidanhmuc),
                            vt_thutu = Convert.ToInt16(q.vt.Thutu)
                        }
                    ).ToList();
                // The list placed in the cache is the same instance returned here, so a caller
                // that changes it changes what later callers receive until the entry expires.
                resul = query1;                                                //dua du lieu vao cache
                // Absolute expiry fifteen days from now with TimeSpan.Zero as sliding expiry and
                // no dependency, so table changes show only after expiry or eviction.
                cache.Insert(catchvitri + idvitri, resul, null, DateTime.Now.AddDays(15), TimeSpan.Zero);    //net dat thuc tinh cache
            }
            else
            {
                // Cache hit: the stored list is cast back and returned without touching the data
                // layer.
                resul = (List<Render_dm_ldm_dmvt_kht_vt>)cache[catchvitri + idvitri];
            }
            return resul;
        }
        /// <summary>
        /// Same join and position filter as Getdanhmuc_by_idvitri but without caching, and
        /// categories with a null or empty URL are left out.
        /// </summary>
        public List<Render_dm_ldm_dmvt_kht_vt> Getdanhmuc_by_idvitri_url(int idvitri)
        {
            List<Render_dm_ldm_dmvt_kht_vt> resul = new List<Render_dm_ldm_dmvt_kht_vt>();
                dmtp = new Danhmuctopic();
                vttp = new Vitritopic();
                khttp = new Kieuhienthitopic();
                ldmtp = new Loaidanhmuctopic();
                dmvttp = new Danhmuc_vitritopic();
                ldm = new List<Danhmuc>();
                lldm = new List<Loaidanhmuc>();
                lvt = new List<Vitri>();
                lkht = new List<Kieuhienthi>();
                ldmvt = new List<Danhmuc_vitri>();
                ldm = dmtp.GetallDanhmuc();
                ldmvt = dmvttp.GetallDanhmuc_vitri();
                lvt = vttp.GetallVitri();
                lkht = khttp.GetallKieuhienthi();
                lldm = ldmtp.GetallLoaidanhmuc();
                // Sorting here uses Thutu as a string, not a number, so "10" comes before "9",
                // unlike the numeric sort in Getdanhmuc_by_idvitri.
                var query = from dm in ldm
                            join dmvt in ldmvt on dm.Madanhmuc equals dmvt.Madanhmuc
                            join vt in lvt on dmvt.Mavitri equals vt.Mavitri
                            join kht in lkht on dmvt.Makieuhienthi equals kht.Makieuhienthi
                            join ldmm in lldm on dm.Maloaidanhmuc equals ldmm.Maloaidanhmuc
                            where dmvt.Mavitri == idvitri.ToString() && dm.URL != "" && dm.URL != null 
                            orderby dmvt.Thutu ascending
                            select new
                            {
                                dm,
                                dmvt,
                                vt,
                                kht,
                                ldmm
                            };
                // Ldm_maloaidanhmuc and vt_thutu are not set here and keep their default values.
                var query1 = query.ToList().Select(
                        q => new Render_dm_ldm_dmvt_kht_vt
                        {
                            Dm_madanhmuc = Convert.ToInt16(q.dm.Madanhmuc),
                            Dm_tendanhmuc = q.dm.Tendanhmuc,
                            Dm_kyhieu = q.dm.Kyhieu,
                            Dm_url = q.dm.URL,
                            Dm_mota = q.dm.Mota,
                            Kht_makieuhienthi = Convert.ToInt16(q.kht.Makieuhienthi),
                            Dmvt_sobanghi = Convert.ToInt16(q.dmvt.Sobanghi),
                            Dmvt_madanhmuc_vitri = Convert.ToInt16(q.dmvt.Madanhmuc_vitri),
                            Dmvt_mavitri = Convert.ToInt16(q.dmvt.Mavitri),
                            Dmvt_thutu = Convert.ToInt16(q.dmvt.Thutu),
                            Dmvt_chieucao = q.dmvt.Chieucao,
                            Dmvt_chieurong = q.dmvt.Chieurong,
                            Dmvt_makieuhienthi = Convert.ToInt16(q.dmvt.Makieuhienthi),
                            Dmvt_trangthai = Convert.ToInt16(q.dmvt.Trangthai)
                        }
                    ).ToList();
                resul = query1;
            return resul;
        }

        /// <summary>
        /// Like Getdanhmuc_by_idvitri_url, with an added filter on category type; both ids are
        /// compared to the stored keys as text.
        /// </summary>
        public List<Render_dm_ldm_dmvt_kht_vt> Getdanhmuc_by_idvitri_loaidanhmuc(int idvitri,int loaidanhmuc)
        {
            List<Render_dm_ldm_dmvt_kht_vt> resul = new List<Render_dm_ldm_dmvt_kht_vt>();
            dmtp = new Danhmuctopic();
            vttp = new Vitritopic();
            khttp = new Kieuhienthitopic();
            ldmtp = new Loaidanhmuctopic();
            dmvttp = new Danhmuc_vitritopic();
            ldm = new List<Danhmuc>();
            lldm = new List<Loaidanhmuc>();
            lvt = new List<Vitri>();
            lkht = new List<Kieuhienthi>();
            ldmvt = new List<Danhmuc_vitri>();
            ldm = dmtp.GetallDanhmuc();
            ldmvt = dmvttp.GetallDanhmuc_vitri();
            lvt = vttp.GetallVitri();
            lkht = khttp.GetallKieuhienthi();
            lldm = ldmtp.GetallLoaidanhmuc();
            // Rows must match position, non-empty URL and the category type together; Thutu is
            // again ordered as a string.
            var query = from dm in ldm
                        join dmvt in ldmvt on dm.Madanhmuc equals dmvt.Madanhmuc
                        join vt in lvt on dmvt.Mavitri equals vt.Mavitri
                        join kht in lkht on dmvt.Makieuhienthi equals kht.Makieuhienthi
                        join ldmm in lldm on dm.Maloaidanhmuc equals ldmm.Maloaidanhmuc
                        where dmvt.Mavitri == idvitri.ToString() && dm.URL != "" && dm.URL != null && dm.Maloaidanhmuc == loaidanhmuc.ToString()
                        orderby dmvt.Thutu ascending
                        select new
                        {
                            dm,
                            dmvt,
                            vt,
                            kht,
                            ldmm
                        };
            // The same projection as the URL variant, so Ldm_maloaidanhmuc and vt_thutu are also
            // left unset.
            var query1 = query.ToList().Select(
                    q => new Render_dm_ldm_dmvt_kht_vt
                    {
                        Dm_madanhmuc = Convert.ToInt16(q.dm.Madanhmuc),
                        Dm_tendanhmuc = q.dm.Tendanhmuc,
                        Dm_kyhieu = q.dm.Kyhieu,
                        Dm_url = q.dm.URL,
                        Dm_mota = q.dm.Mota,
                        Kht_makieuhienthi = Convert.ToInt16(q.kht.Makieuhienthi),
                        Dmvt_sobanghi = Convert.ToInt16(q.dmvt.Sobanghi),
                        Dmvt_madanhmuc_vitri = Convert.ToInt16(q.dmvt.Madanhmuc_vitri),
                        Dmvt_mavitri = Convert.ToInt16(q.dmvt.Mavitri),
                        Dmvt_thutu = Convert.ToInt16(q.dmvt.Thutu),
                        Dmvt_chieucao = q.dmvt.Chieucao,
                        Dmvt_chieurong = q.dmvt.Chieurong,
                        Dmvt_makieuhienthi = Convert.ToInt16(q.dmvt.Makieuhienthi),
                        Dmvt_trangthai = Convert.ToInt16(q.dmvt.Trangthai)
                    }
                ).ToList();
            resul = query1;
            return resul;
        }

        /// <summary>
        /// Returns one render row for a category id, built from the same five-way join with no
        /// position filter.
        /// </summary>
        public Render_dm_ldm_dmvt_kht_vt Getdanhmuc_byiddanhmuc(int madanhmuc)
        {
            Render_dm_ldm_dmvt_kht_vt resul ;
            dmtp = new Danhmuctopic();
            vttp = new Vitritopic();
            khttp = new Kieuhienthitopic();
            ldmtp = new Loaidanhmuctopic();
            dmvttp = new Danhmuc_vitritopic();
            ldm = new List<Danhmuc>();
            lldm = new List<Loaidanhmuc>();
            lvt = new List<Vitri>();
            lkht = new List<Kieuhienthi>();
            ldmvt = new List<Danhmuc_vitri>();
            ldm = dmtp.GetallDanhmuc();
            ldmvt = dmvttp.GetallDanhmuc_vitri();
            lvt = vttp.GetallVitri();
            lkht = khttp.GetallKieuhienthi();
            lldm = ldmtp.GetallLoaidanhmuc();
            // A category linked to several positions yields several rows here, and with no orderby
            // the first in join order is the one returned.
            var query = from dm in ldm
                        join dmvt in ldmvt on dm.Madanhmuc equals dmvt.Madanhmuc
                        join vt in lvt on dmvt.Mavitri equals vt.Mavitri
                        join kht in lkht on dmvt.Makieuhienthi equals kht.Makieuhienthi
                        join ldmm in lldm on dm.Maloaidanhmuc equals ldmm.Maloaidanhmuc
                        where dm.Madanhmuc == madanhmuc.ToString() 
                        select new
                        {
                            dm,
                            dmvt,
                            vt,
                            kht,
                            ldmm
                        };
            // First throws InvalidOperationException when no joined row exists, for example when
            // the id is unknown or the category has no complete link, position, display kind and
            // type.
            resul = query.ToList().Select(
                    q => new Render_dm_ldm_dmvt_kht_vt
                    {
                        Dm_madanhmuc = Convert.ToInt16(q.dm.Madanhmuc),
                        Dm_tendanhmuc = q.dm.Tendanhmuc,
                        Dm_kyhieu = q.dm.Kyhieu,
                        Dm_url = q.dm.URL,
                        Dm_mota = q.dm.Mota,
                        Kht_makieuhienthi = Convert.ToInt16(q.kht.Makieuhienthi),
                        Dmvt_sobanghi = Convert.ToInt16(q.dmvt.Sobanghi),
                        Dmvt_madanhmuc_vitri = Convert.ToInt16(q.dmvt.Madanhmuc_vitri),
                        Dmvt_mavitri = Convert.ToInt16(q.dmvt.Mavitri),
                        Dmvt_thutu = Convert.ToInt16(q.dmvt.Thutu),
                        Dmvt_chieucao = q.dmvt.Chieucao,
                        Dmvt_chieurong = q.dmvt.Chieurong,
                        Dmvt_makieuhienthi = Convert.ToInt16(q.dmvt.Makieuhienthi),
                        Dmvt_trangthai = Convert.ToInt16(q.dmvt.Trangthai)
                    }
                ).First();
            return resul;
        }
    }
}
