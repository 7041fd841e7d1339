/*
 * Empties the whole ASP.NET runtime cache, then runs the category lookup for each Vitri so those
 * lookups execute against an empty cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataAccessLayer;

namespace BussinessLogicLayer
{
    public class Lammoidulieutopic
    {
        public void Lammoirender()
        {
            clearcache();
            Vitritopic vt = new Vitritopic();
            List<Vitri> lsvt = new List<Vitri>();
            lsvt = vt.GetallVitri();
            Tonghop_danhmuc tongdm = new Tonghop_danhmuc();
            List<Render_dm_ldm_dmvt_kht_vt> ls_render = new List<Render_dm_ldm_dmvt_kht_vt>();
            foreach (Vitri i in lsvt)
            {
                // Mavitri is converted to short. Each position's list replaces the previous one,
                // and the method returns nothing.
                ls_render = tongdm.Getdanhmuc_by_idvitri(Convert.ToInt16(i.Mavitri), i.Tenvitri);
            }
        }
        /// <summary>
        /// Removes every entry in HttpRuntime.Cache, not only entries made by this class.
        /// </summary>
        private void clearcache()
        {          
            List<string> keys = new List<string>();

            // retrieve application Cache enumerator
            System.Collections.IDictionaryEnumerator enumerator = System.Web.HttpRuntime.Cache.GetEnumerator();

            // copy all keys that currently exist in Cache
            while (enumerator.MoveNext())
            {
                keys.Add(enumerator.Key.ToString());
            }

            // delete every key from cache
            foreach (string key in keys)
            {
                System.Web.HttpRuntime.Cache.Remove(key);
            }
        }
    }
}
