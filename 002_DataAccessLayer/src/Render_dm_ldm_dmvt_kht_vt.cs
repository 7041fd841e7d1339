/*
 * Holds, as one flat record, values from five column groups told apart by the prefixes Dm, Ldm,
 * Dmvt, Kht and vt. Each value is exposed through a plain get/set property with no checks. The
 * constructor sets every integer to zero and most strings to empty, and values otherwise arrive
 * only through the setters.
 */
using System.Data.SqlClient;
namespace DataAccessLayer
{
    public class Render_dm_ldm_dmvt_kht_vt
    {
        /// <summary>
        /// The Dm group has six int fields and six string fields.
        /// </summary>
        private int _Dm_madanhmuc;
        private string _Dm_tendanhmuc;
        private string _Dm_kyhieu;
        private string _Dm_mota;
        private int _Dm_parentid;
        private int _Dm_maloaidanhmuc;
        /// <summary>
        /// _Dm_url and _Dm_link are separate fields; the constructor empties _Dm_url but leaves
        /// _Dm_link null.
        /// </summary>
        private string _Dm_url;
        private string _Dm_link;
        private string _Dm_anh;
        private int _Dm_thutu;
        private int _Dm_trangthai;
        private int _Dm_khoa;
        /// <summary>
        /// Both Ldm strings are set to empty by the constructor, so they are not null on a fresh
        /// object.
        /// </summary>
        private int _Ldm_maloaidanhmuc;
        private string _Ldm_tenloaidanhmuc;
        private int _Ldm_trangthai;
        private string _Ldm_mota;
        /// <summary>
        /// The Dmvt group has seven ints followed by two string fields.
        /// </summary>
        private int _Dmvt_madanhmuc_vitri;
        private int _Dmvt_madanhmuc;
        private int _Dmvt_sobanghi;
        private int _Dmvt_mavitri;
        private int _Dmvt_makieuhienthi;
        private int _Dmvt_thutu;
        private int _Dmvt_trangthai;
        /// <summary>
        /// _Dmvt_chieucao is not set by the constructor and starts null, while _Dmvt_chieurong
        /// starts empty.
        /// </summary>
        private string _Dmvt_chieucao;
        private string _Dmvt_chieurong;


        /// <summary>
        /// The constructor zeros both Kht ints and empties the Kht name string.
        /// </summary>
        private int _Kht_makieuhienthi;
        private string _Kht_Tenkieuhienthi;
        private int _Kht_Trangthai;

        /// <summary>
        /// _vt_sitemaster stays null on a fresh object; the other vt string, _vt_Tenvitri, starts
        /// empty.
        /// </summary>
        private int _vt_mavitri;
        private string _vt_sitemaster;
        private string _vt_Tenvitri;
        private int _vt_trangthai;
        private int _vt_thutu;

        
        /// <summary>
        /// Every property below passes straight through to its backing field. The setter stores any
        /// value unchanged, including null strings and negative numbers.
        /// </summary>
        public int Dm_madanhmuc
        {
            get { return _Dm_madanhmuc; }
            set { _Dm_madanhmuc = value; }
        }

        public string Dm_tendanhmuc
        {
            get { return _Dm_tendanhmuc; }
            set { _Dm_tendanhmuc = value; }
        }

        public string Dm_kyhieu
        {
            get { return _Dm_kyhieu; }
            set { _Dm_kyhieu = value; }
        }

        public string Dm_mota
        {
            get { return _Dm_mota; }
            set { _Dm_mota = value; }
        }

        /// <summary>
        /// Zero is also the constructor default, so a zero here cannot be told apart from a value
        /// that was never set.
        /// </summary>
        public int Dm_parentid
        {
            get { return _Dm_parentid; }
            set { _Dm_parentid = value; }
        }

        public int Dm_maloaidanhmuc
        {
            get { return _Dm_maloaidanhmuc; }
            set { _Dm_maloaidanhmuc = value; }
        }

        public string Dm_url
        {
            get { return _Dm_url; }
            set { _Dm_url = value; }
        }

        public string Dm_link
        {
            get { return _Dm_link; }
            set { _Dm_link = value; }
        }

        public string Dm_anh
        {
            get { return _Dm_anh; }
            set { _Dm_anh = value; }
        }

        public int Dm_thutu
        {
            get { return _Dm_thutu; }
            set { _Dm_thutu = value; }
        }

        public int Dm_trangthai
        {
            get { return _Dm_trangthai; }
            set { _Dm_trangthai = value; }
        }

        public int Dm_khoa
        {
            get { return _Dm_khoa; }
            set { _Dm_khoa = value; }
        }

        public int Ldm_maloaidanhmuc
        {
            get { return _Ldm_maloaidanhmuc; }
            set { _Ldm_maloaidanhmuc = value; }
        }

        public string Ldm_tenloaidanhmuc
        {
            get { return _Ldm_tenloaidanhmuc; }
            set { _Ldm_tenloaidanhmuc = value; }
        }

        public int Ldm_trangthai
        {
            get { return _Ldm_trangthai; }
            set { _Ldm_trangthai = value; }
        }

        public string Ldm_mota
        {
            get { return _Ldm_mota; }
            set { _Ldm_mota = value; }
        }

        public int Dmvt_madanhmuc_vitri
        {
            get { return _Dmvt_madanhmuc_vitri; }
            set { _Dmvt_madanhmuc_vitri = value; }
        }

        public int Dmvt_madanhmuc
        {
            get { return _Dmvt_madanhmuc; }
            set { _Dmvt_madanhmuc = value; }
        }

        public int Dmvt_sobanghi
        {
            get { return _Dmvt_sobanghi; }
            set { _Dmvt_sobanghi = value; }
        }

        public int Dmvt_mavitri
        {
            get { return _Dmvt_mavitri; }
            set { _Dmvt_mavitri = value; }
        }

        public int Dmvt_makieuhienthi
        {
            get { return _Dmvt_makieuhienthi; }
            set { _Dmvt_makieuhienthi = value; }
        }

        public int Dmvt_thutu
        {
            get { return _Dmvt_thutu; }
            set { _Dmvt_thutu = value; }
        }

        public int Dmvt_trangthai
        {
            get { return _Dmvt_trangthai; }
            set { _Dmvt_trangthai = value; }
        }

        /// <summary>
        /// Dmvt_chieucao and Dmvt_chieurong are strings, so whatever text is given is kept as is;
        /// nothing in this class parses them.
        /// </summary>
        public string Dmvt_chieucao
        {
            get { return _Dmvt_chieucao; }
            set { _Dmvt_chieucao = value; }
        }

        public string Dmvt_chieurong
        {
            get { return _Dmvt_chieurong; }
            set { _Dmvt_chieurong = value; }
        }

        public int Kht_makieuhienthi
        {
            get { return _Kht_makieuhienthi; }
            set { _Kht_makieuhienthi = value; }
        }

        public string Kht_Tenkieuhienthi
        {
            get { return _Kht_Tenkieuhienthi; }
            set { _Kht_Tenkieuhienthi = value; }
        }

        public int Kht_Trangthai
        {
            get { return _Kht_Trangthai; }
            set { _Kht_Trangthai = value; }
        }

        /// <summary>
        /// The vt properties use a lowercase prefix, unlike the other groups, and callers must
        /// match that exact casing.
        /// </summary>
        public int vt_mavitri
        {
            get { return _vt_mavitri; }
            set { _vt_mavitri = value; }
        }

        public string vt_sitemaster
        {
            get { return _vt_sitemaster; }
            set { _vt_sitemaster = value; }
        }

        public string vt_Tenvitri
        {
            get { return _vt_Tenvitri; }
            set { _vt_Tenvitri = value; }
        }

        public int vt_trangthai
        {
            get { return _vt_trangthai; }
            set { _vt_trangthai = value; }
        }

        public int vt_thutu
        {
            get { return _vt_thutu; }
            set { _vt_thutu = value; }
        }


        /// <summary>
        /// The int zeros match what the runtime already gives. The string assignments turn null
        /// into empty for every string field except _Dm_link, _Dmvt_chieucao and _vt_sitemaster.
        /// </summary>
        public Render_dm_ldm_dmvt_kht_vt()
        {
            Dm_khoa = 0;
            // Chained assignment runs right to left through each setter, so every property listed
            // ends up 0.
            Dm_trangthai = Dm_thutu = Dm_parentid = Dm_maloaidanhmuc = Dm_madanhmuc = 0;
            Dm_anh = Dm_url = Dm_mota = Dm_kyhieu = Dm_tendanhmuc = "";

            vt_thutu = vt_trangthai = vt_mavitri = 0;
            vt_Tenvitri = "";

            Kht_Trangthai = Kht_makieuhienthi = 0;
            Kht_Tenkieuhienthi = "";

            Dmvt_trangthai = Dmvt_thutu = Dmvt_makieuhienthi = Dmvt_mavitri = Dmvt_sobanghi = Dmvt_madanhmuc = Dmvt_madanhmuc_vitri = 0;
            Dmvt_chieurong = "";

            Ldm_trangthai = Ldm_maloaidanhmuc = 0;
            Ldm_mota = Ldm_tenloaidanhmuc = "";
        }
    }
}
