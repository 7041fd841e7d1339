/*
 * Holds one comment record with every value kept as a string, and builds such a record from the
 * current row of a data reader. The constructor sets defaults, while CommentIDataReader creates a
 * fresh instance and overwrites each field from a named column. The caller must advance the reader
 * to a row before calling it.
 */
using System;
using System.Data;
namespace DataAccessLayer
{
	public  class Comment 
	{
		#region Const

       
		/// <summary>
		/// Every field is a string, including those the constructor starts at "0", so any numeric
		/// parsing is left to callers.
		/// </summary>
		private string _macomment;
		private string _parentid;
		private string _dienthoai;
		private string _tieude;
		private string _mota;
		private string _email;
		private string _tenkhachhang;
		private string _masanpham;
		private string _matintuc;
		private string _ngaythang;
		private string _luotxem;
		#endregion 

		#region Properties

		public string Macomment
		{
			get { return _macomment; }
			set { _macomment = value; }
		}
		public string ParentID
		{
			get { return _parentid; }
			set { _parentid = value; }
		}
		public string Dienthoai
		{
			get { return _dienthoai; }
			set { _dienthoai = value; }
		}
		public string Tieude
		{
			get { return _tieude; }
			set { _tieude = value; }
		}
		public string Mota
		{
			get { return _mota; }
			set { _mota = value; }
		}
		public string Email
		{
			get { return _email; }
			set { _email = value; }
		}
		public string Tenkhachhang
		{
			get { return _tenkhachhang; }
			set { _tenkhachhang = value; }
		}
		public string Masanpham
		{
			get { return _masanpham; }
			set { _masanpham = value; }
		}
		public string Matintuc
		{
			get { return _matintuc; }
			set { _matintuc = value; }
		}
		public string Ngaythang
		{
			get { return _ngaythang; }
			set { _ngaythang = value; }
		}
		public string Luotxem
		{
			get { return _luotxem; }
			set { _luotxem = value; }
		}
		#endregion

		#region Builder

		public Comment()
		{
            // Chained assignment gives all five the same value; for example, a new Comment has
            // Macomment == "0" and Luotxem == "0".
            this.Luotxem = this.Matintuc = this.Masanpham = this.ParentID = this.Macomment = "0";
            this.Tenkhachhang = this.Email = this.Dienthoai = this.Mota = this.Tieude = "";
			// The time is stored as text in the current culture's default format, so its shape
			// depends on the machine's settings.
			this.Ngaythang = System.DateTime.Now.ToString();
		}

		#endregion

		#region Method
 
		public Comment CommentIDataReader(IDataReader dr)
		{
			// The values go into a new object; the instance this method is called on is left
			// untouched.
			Comment obj = new Comment();
			// A database null becomes an empty string rather than the constructor's "0" default,
			// so a null Macomment reads as "", not "0".
			obj.Macomment = dr["Macomment"] is System.DBNull ? string.Empty : dr["Macomment"].ToString();

			obj.ParentID = dr["ParentID"] is System.DBNull ? string.Empty : dr["ParentID"].ToString();

			obj.Dienthoai = dr["Dienthoai"] is System.DBNull ? string.Empty : dr["Dienthoai"].ToString();

			obj.Tieude = dr["Tieude"] is System.DBNull ? string.Empty : dr["Tieude"].ToString();

			obj.Mota = dr["Mota"] is System.DBNull ? string.Empty : dr["Mota"].ToString();

			obj.Email = dr["Email"] is System.DBNull ? string.Empty : dr["Email"].ToString();

			obj.Tenkhachhang = dr["tenkhachhang"] is System.DBNull ? string.Empty : dr["tenkhachhang"].ToString();

			obj.Masanpham = dr["Masanpham"] is System.DBNull ? string.Empty : dr["Masanpham"].ToString();

			obj.Matintuc = dr["Matintuc"] is System.DBNull ? string.Empty : dr["Matintuc"].ToString();

			// ToString uses the current culture, so a date column comes back in the same text
			// format the constructor uses for new objects.
			obj.Ngaythang = dr["Ngaythang"] is System.DBNull ? string.Empty : dr["Ngaythang"].ToString();

			obj.Luotxem = dr["Luotxem"] is System.DBNull ? string.Empty : dr["Luotxem"].ToString();

			return obj;

		}
		#endregion
	}
}
