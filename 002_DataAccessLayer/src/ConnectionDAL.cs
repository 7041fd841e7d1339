/*
 * Wraps one SqlConnection built from a connection string, either read from the application's
 * configuration or passed in. It opens or closes that connection only when its current state needs
 * it, so repeated calls do nothing. A SqlException on close is written into the current web
 * response instead of being thrown.
 */
using System;
using System.Data.SqlClient;
using System.Configuration;
using System.Data;
using System.Web;


namespace DataAccessLayer
{
   public class ConnectionDAL
    {
        private string _strconnect;
        private SqlConnection _sqlcon;

        public string Strconnect
        {
            get { return _strconnect; }
            set { _strconnect = value; }
        }

        public SqlConnection Sqlcon
        {
            get { return _sqlcon; }
            set { _sqlcon = value; }
        }

        public ConnectionDAL()
        {
            // If the configuration has no entry by this name, the indexer returns null and reading
            // ConnectionString throws.
            Strconnect = ConfigurationManager.ConnectionStrings["MyConnectionString"].ConnectionString;
            Sqlcon = new SqlConnection(Strconnect);
        }

        public ConnectionDAL(String strconnect)
        {
            Strconnect = strconnect;
            Sqlcon = new SqlConnection(Strconnect);

        }

        public void Openconnection()
        {
            if (_sqlcon.State != ConnectionState.Open)
            {
                _sqlcon.Open();
            }
        }
        
        public void CloseConnection()
        {
            try
            {
                if (_sqlcon.State != ConnectionState.Closed)
                {
                    _sqlcon.Close();
                }
            }
            catch (SqlException ex)
            {
                // This error path writes to HttpContext.Current.Response, so it expects to run
                // inside an active web request.
                HttpContext.Current.Response.Write("Lỗi đóng dữ liệu: " + HttpUtility.HtmlEncode(ex.Message));
            }
        }
    }

}
