/*
 * Calls the DAL's Sqlstoreprocedure against MariaDB procedures that the static constructor creates
 * through the mysql client. It checks each way of calling one: a non-query with an output value, a
 * reader, a DataSet, a full or sliced DataTable, a scalar, and a failing call. Each test builds
 * its own Sqlstoreprocedure, adds parameters named like the procedure's with an "@" prefix, and
 * passes only the procedure name.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Web;
using DataAccessLayer;
using Xunit;

// The DAL's Sqlstoreprocedure against the SQL Server stand-in (stubs/SqlServer) and MariaDB, both
// started beforehand (.ci/run). The test procedures are created here with the mysql client.
public class SqlServerStandInTests
{
    /// <summary>
    /// Each procedure is dropped before it is created, so the script runs again on a database that
    /// already has them. DELIMITER is a mysql client command that lets the semicolons inside
    /// BEGIN…END bodies stay in one statement. seq_1_to_10 and seq_1_to_100 are MariaDB sequence
    /// tables yielding 1 to N.
    /// </summary>
    const string Procs = @"
DROP PROCEDURE IF EXISTS standin_test_retvalue;
CREATE PROCEDURE standin_test_retvalue(IN So SMALLINT, IN Ten VARCHAR(200), OUT RetValue INT)
  SET RetValue = So * 100 + CHAR_LENGTH(Ten);
DROP PROCEDURE IF EXISTS standin_test_rows;
CREATE PROCEDURE standin_test_rows(IN Ten VARCHAR(200), IN Ngay DATETIME, IN Gia DOUBLE, IN Mota LONGTEXT)
  SELECT s.seq AS Ma, CONCAT(Ten, s.seq) AS Ten, Ngay + INTERVAL s.seq DAY AS Ngay, Gia * s.seq AS Gia,
         Mota AS Mota, NULL AS Trong
  FROM seq_1_to_10 s;
DROP PROCEDURE IF EXISTS standin_test_count;
CREATE PROCEDURE standin_test_count(IN Den INT)
  SELECT COUNT(*) AS Dem FROM seq_1_to_100 s WHERE s.seq <= Den;
DROP PROCEDURE IF EXISTS standin_test_two;
DELIMITER //
CREATE PROCEDURE standin_test_two(IN Den INT)
BEGIN
  SELECT s.seq AS Ma FROM seq_1_to_100 s WHERE s.seq <= Den;
  SELECT 'Thành phố' AS Ten, SUM(s.seq) AS Tong FROM seq_1_to_100 s WHERE s.seq <= Den;
END //
DROP PROCEDURE IF EXISTS standin_test_fail //
CREATE PROCEDURE standin_test_fail(IN Ten VARCHAR(100))
BEGIN
  DECLARE m VARCHAR(200) DEFAULT CONCAT('Không thêm được ', Ten);
  SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = m;
END //
DELIMITER ;
";

    /// <summary>
    /// Runs once, before the class's first test. If mysql exits with a nonzero code, the type
    /// initializer throws and every test here fails.
    /// </summary>
    static SqlServerStandInTests()
    {
        var p = Process.Start(new ProcessStartInfo("mysql", "-h127.0.0.1 -udratavio -pdratavio --default-character-set=utf8mb4 dratavio")
        { UseShellExecute = false, RedirectStandardInput = true });
        p.StandardInput.Write(Procs);
        // Closing standard input ends the script, so mysql can exit and WaitForExit returns.
        p.StandardInput.Close();
        p.WaitForExit();
        if (p.ExitCode != 0) throw new Exception("mysql could not create the test procedures");
    }

    static readonly string Vietnamese = "Sản phẩm đặc biệt ";
    /// <summary>
    /// 5000 characters of three UTF-8 bytes each, to check that a long LONGTEXT value comes back
    /// whole.
    /// </summary>
    static readonly string LongText = new string('ệ', 5000);

    static Sqlstoreprocedure Rows()
    {
        var spd = new Sqlstoreprocedure();
        spd.AddParam("@Ten", Vietnamese);
        // Row 1 adds one day, giving 29 February 2024, a leap day that is checked below.
        spd.AddParam("@Ngay", new DateTime(2024, 2, 28, 13, 45, 10));
        spd.AddParam("@Gia", 12.5);
        spd.AddParam("@Mota", LongText);
        return spd;
    }

    [Fact]
    public void NonQueryReturnsRetValue()
    {
        var spd = new Sqlstoreprocedure();
        spd.AddParam("@So", Convert.ToInt16("3"));
        spd.AddParam("@Ten", "Hà Nội");
        // The expected result is the OUT value: 3 * 100 + CHAR_LENGTH("Hà Nội"), which is 300 + 6
        // = 306.
        spd.AddParam("@RetValue", 1);
        Assert.Equal(306, spd.SQLExecuteNonQuery("standin_test_retvalue"));
    }

    [Fact]
    public void ReaderReadsColumnsByName()
    {
        var spd = Rows();
        var dr = spd.GetIDataReader("standin_test_rows");
        Assert.True(dr.Read());
        Assert.Equal("1", dr["Ma"].ToString());
        Assert.Equal(Vietnamese + "1", dr["Ten"].ToString());
        Assert.Equal(new DateTime(2024, 2, 29, 13, 45, 10), dr["Ngay"]);
        Assert.Equal(12.5, dr["Gia"]);
        Assert.Equal(LongText, dr["Mota"].ToString());
        // The NULL column reads as DBNull, whose ToString is "".
        Assert.Equal("", dr["Trong"].ToString());
        int n = 1;
        while (dr.Read()) n++;
        Assert.Equal(10, n);
        dr.Close();
        // The test closes the reader and then, through cnn, the connection itself.
        spd.cnn.CloseConnection();
    }

    [Fact]
    public void DataSetGetsEveryResultSet()
    {
        var ds = new Sqlstoreprocedure();
        ds.AddParam("@Den", 4);
        var set = ds.getDataSet("standin_test_two");
        Assert.Equal(2, set.Tables.Count);
        Assert.Equal(4, set.Tables[0].Rows.Count);
        Assert.Equal("Thành phố", set.Tables[1].Rows[0]["Ten"]);
        // SUM of 1 to 4 is 10. It is compared as text, so the column's numeric type does not
        // matter.
        Assert.Equal("10", set.Tables[1].Rows[0]["Tong"].ToString());
    }

    [Fact]
    public void DataTableFillsAndKeepsTheSlice()
    {
        Assert.Equal(10, Rows().getDataTable("standin_test_rows").Rows.Count);
        // Arguments 3 and 4 are expected to skip three rows and keep four, so the rows are 4 to 7.
        DataTable slice = Rows().getDataTable("standin_test_rows", 3, 4);
        Assert.Equal(4, slice.Rows.Count);
        Assert.Equal("4", slice.Rows[0]["Ma"].ToString());
        Assert.Equal("7", slice.Rows[3]["Ma"].ToString());
    }

    [Fact]
    public void OneValueIntReturnsTheScalar()
    {
        var spd = new Sqlstoreprocedure();
        spd.AddParam("@Den", 42);
        // Counting seq values up to 42 among 1 to 100 gives 42.
        Assert.Equal(42, spd.GetOneValue_int("standin_test_count"));
    }

    // The DAL writes a caught SqlException's message to HttpContext.Current's response. Under Mono a
    // web context spoils this domain's configuration, so the call runs in a domain of its own.
    static class Web
    {
        public static void CallFailingProcedure()
        {
            var spd = new Sqlstoreprocedure();
            spd.AddParam("@Ten", "Bình luận");
            var page = new StringWriter();
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(page));
            // Results are stored on the web domain so that the calling domain can read them back
            // with GetData.
            AppDomain.CurrentDomain.SetData("ret", spd.SQLExecuteNonQuery("standin_test_fail"));
            AppDomain.CurrentDomain.SetData("page", HttpUtility.HtmlDecode(page.ToString()));
        }
    }

    [Fact]
    public void FailingProcedureReachesTheDalAsSqlException()
    {
        // The new domain reuses this domain's setup. Unloading it in finally drops the HttpContext
        // set inside it.
        var web = AppDomain.CreateDomain("web", null, AppDomain.CurrentDomain.SetupInformation);
        try
        {
            web.DoCallBack(Web.CallFailingProcedure);
            // The failing call returns 0, and the page text starts with the DAL's prefix followed
            // directly by the SIGNAL message built from "Bình luận".
            Assert.Equal(0, web.GetData("ret"));
            // Mono's SqlException.Message repeats the error's text on a second line.
            Assert.StartsWith("Không thực thi được phát biểu T-SQLKhông thêm được Bình luận", (string)web.GetData("page"));
        }
        finally { AppDomain.Unload(web); }
    }
}
