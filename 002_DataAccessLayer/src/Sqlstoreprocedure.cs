/*
 * Runs a stored procedure by name through one shared SqlCommand and ConnectionDAL. It returns the
 * result as a status code, a reader, a DataSet, a DataTable, a DataRow or a single value. Callers
 * first add parameters with AddParam and then call one execute method. Each execute method sets
 * the command text and type and opens the connection; all of them except the reader method close
 * the connection and dispose the command in finally. A SqlException is written, HTML-encoded, into
 * the current web response, and the method then returns a default value or the shared container.
 * The ds, dt and dr results are this instance's own fields, reused across calls.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Web;

namespace DataAccessLayer
{
   public class Sqlstoreprocedure
    {
        public ConnectionDAL cnn = new ConnectionDAL();       
        public SqlCommand cmd = new SqlCommand();
        public DataSet ds = new DataSet();
        public DataTable dt = new DataTable();
        public SqlDataReader dr;
        public SqlDataAdapter da = new SqlDataAdapter();      
        
        public void AddParam(string param_name, object param_value)
        {
            if (param_name == "@RetValue")
            {
                cmd.Parameters.Add("@RetValue", SqlDbType.Int).Direction = ParameterDirection.Output;
            }
            else
            {
                cmd.Parameters.Add(new SqlParameter(param_name, param_value));
            }
        }

        public int SQLExecuteNonQuery(string stoName)
        {
            int RetValue = 1;
            try
            {
                cnn.Openconnection();
                cmd.CommandText = stoName;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = cnn.Sqlcon;
                cmd.ExecuteNonQuery();
                try
                {
                    // Errors here are swallowed. With no @RetValue parameter the lookup throws, a
                    // DBNull output fails to convert, and an output of 70000 overflows Int16; each
                    // of these falls back to 1.
                    if (cmd.Parameters["@RetValue"].Value != null)
                        return Convert.ToInt16(cmd.Parameters["@RetValue"].Value);
                }
                catch { }
                return RetValue;
            }
            catch (SqlException e)
            {
                HttpContext.Current.Response.Write("Không thực thi được phát biểu T-SQL" + HttpUtility.HtmlEncode(e.Message));
                return RetValue = 0;
            }
            finally
            {
                // Runs on every exit, including the returns inside try.
                this.cnn.CloseConnection();
                cmd.Dispose();
            }
        }


        public SqlDataReader GetIDataReader(string stoName)
        {
            try
            {
                cnn.Openconnection();
                cmd.CommandText = stoName;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = cnn.Sqlcon;
                // There is no finally here, so the connection stays open while the caller reads
                // dr.
                dr = cmd.ExecuteReader();                
            }
            catch (SqlException ex)
            {
                HttpContext.Current.Response.Write("Không đổ được dữ liệu vào DataSet" + HttpUtility.HtmlEncode(ex.Message));
            }
            // After a SqlException this returns whatever dr already held: null on a fresh
            // instance, or the reader from an earlier call.
            return dr;
        }

        public DataSet getDataSet(string stoName)
        {
            // Clear removes rows but keeps existing tables. The same ds object is returned each
            // time, so a result held from an earlier call is emptied now.
            ds.Clear();
            try
            {
                cnn.Openconnection();
                cmd.CommandText = stoName;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = cnn.Sqlcon;
                // The procedure executes once, inside Fill.
                da = new SqlDataAdapter(cmd);

                da.Fill(ds);
            }
            catch (SqlException ex)
            {
                HttpContext.Current.Response.Write("Không đổ được dữ liệu vào DataSet" + HttpUtility.HtmlEncode(ex.Message));
            }
            finally
            {
                this.cnn.CloseConnection();
                cmd.Dispose();

            }
            return ds;
        }

        public DataTable getDataTable(string stoName)
        {
            dt.Clear();
            ds.Clear();
            try
            {
                cnn.Openconnection();
                cmd.CommandText = stoName;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = cnn.Sqlcon;
                da = new SqlDataAdapter(cmd);
                da.Fill(ds);
            }
            catch (SqlException ex)
            {
                HttpContext.Current.Response.Write("Không đổ được dữ liệu vào DataTable" + HttpUtility.HtmlEncode(ex.Message));
            }
            finally
            {
                this.cnn.CloseConnection();
                cmd.Dispose();
            }
            // After a SqlException this is the earlier table, now emptied, if one exists; with no
            // table at all, indexing [0] throws.
            return ds.Tables[0];
        }

        public DataTable getDataTable(string stoName, int startRecord, int maxRecord)
        {
            dt.Clear();
            try
            {
                cnn.Openconnection();
                cmd.CommandText = stoName;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = cnn.Sqlcon;
                da = new SqlDataAdapter(cmd);
                // Skips startRecord rows, then adds up to maxRecord rows; for example, 20 and 10
                // give rows 20 to 29, counted from zero. The skipped rows are still read from the
                // server.
                da.Fill(startRecord, maxRecord, dt);
            }
            catch (SqlException ex)
            {
                HttpContext.Current.Response.Write("Không đổ được dữ liệu vào DataTable" + HttpUtility.HtmlEncode(ex.Message));
            }
            finally
            {
                this.cnn.CloseConnection();
                cmd.Dispose();
            }
            return dt;
        }

        public DataRow getDataRow(string stoName)
        {
            // Throws if the first table has no rows.
            DataRow temp = this.getDataTable(stoName).Rows[0];
            return temp;
        }

        public int GetOneValue_int(string stoName)
        {
            int temp = 0;
            try
            {
                cnn.Openconnection();
                cmd.CommandText = stoName;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = cnn.Sqlcon;
                // ExecuteScalar returns the first column of the first row, or null when there are
                // no rows, and null converts to 0. A DBNull value throws InvalidCastException,
                // which is not caught here.
                temp = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (SqlException ex)
            {
                HttpContext.Current.Response.Write("Không lấy được giá trị" + HttpUtility.HtmlEncode(ex.Message));
            }
            finally
            {
                this.cnn.CloseConnection();
                cmd.Dispose();
            }
            return temp;
        }

        public double GetOneValue_double(string stoName)
        {
            double temp = 0;
            try
            {
                cnn.Openconnection();
                cmd.CommandText = stoName;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = cnn.Sqlcon;
                // Same flow as the int version; a null scalar becomes 0.0, and a DBNull value
                // still throws.
                temp = Convert.ToDouble(cmd.ExecuteScalar());
            }
            catch (SqlException ex)
            {
                HttpContext.Current.Response.Write("Không lấy được giá trị" + HttpUtility.HtmlEncode(ex.Message));
            }
            finally
            {
                this.cnn.CloseConnection();
                cmd.Dispose();
            }
            return temp;
        }     
    }
}
