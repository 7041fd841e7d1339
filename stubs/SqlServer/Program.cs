// Stand-in for Microsoft SQL Server: it forwards stored-procedure calls to MariaDB.
// It listens on 127.0.0.1 (port from appsettings.json) and speaks the part of TDS 7.4 that
// System.Data.SqlClient uses here: PRELOGIN (no encryption), LOGIN7, RPC requests, SQL batches,
// attention and reset of pooled connections. Each RPC runs as a call of the MariaDB procedure of the
// same name through MySqlConnector, with the parameters by name; result sets, output parameters and
// errors go back as TDS tokens.
using System.Buffers.Binary;
using System.Data;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.Json;
using MySqlConnector;

var settings = JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "appsettings.json"))).RootElement;
var listener = new TcpListener(IPAddress.Loopback, settings.GetProperty("Port").GetInt32());
listener.Start();
Console.WriteLine("SQL Server stand-in listening on " + listener.LocalEndpoint);
while (true)
{
    var client = listener.AcceptTcpClient();
    _ = Task.Run(() => { using (client) new TdsSession(client.GetStream(), settings.GetProperty("MariaDb").GetString()).Run(); });
}

record Param(string Name, bool Output, Type Type, object Value);
record Col(string Name, byte Type, int Size); // Type: 0x26 INTN, 0x6D FLTN, 0x68 BITN, 0x6F DATETIMN, 0xE7 NVARCHAR (Size 0xFFFF: max)

class TdsSession(Stream net, string mariaDb)
{
    const int PacketSize = 4096;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
    readonly MemoryStream o = new();
    long mark; // end of the last whole token written, for cutting a token that failed half-way

    public void Run()
    {
        try
        {
            while (Receive(out int type, out int status, out byte[] d))
            {
                o.SetLength(0);
                if ((status & 0x18) != 0 && type is 1 or 3) Env(18, [], [], 1); // pooled connection reset: acknowledge
                mark = o.Length;
                try
                {
                    switch (type)
                    {
                        case 18: PreLogin(); break;
                        case 16: Login(d); break;
                        case 3: Rpc(d); break;
                        // The batch text goes to MariaDB unchanged, so it runs as MariaDB SQL
                        // rather than as Transact-SQL, as it would on SQL Server.
                        case 1: var r = new Rd(d, (int)BinaryPrimitives.ReadUInt32LittleEndian(d)); Call(r.Str((d.Length - r.Pos) / 2), [], false); break;
                        case 6: Done(0xFD, 0x20, 0, 0); break; // attention: the request ran to its end already
                        default: throw new NotSupportedException($"TDS packet type {type} is not supported by the stand-in");
                    }
                }
                catch (Exception e) when (e is not IOException)
                {
                    o.SetLength(mark);
                    Error(50000, e.Message, "");
                    Done(0xFD, 2, 0, 0);
                }
                Send();
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
    }

    bool Receive(out int type, out int status, out byte[] data)
    {
        var all = new MemoryStream();
        var h = new byte[8];
        type = status = 0;
        do
        {
            if (net.ReadAtLeast(h, 8, false) < 8) { data = null; return false; }
            if (all.Length == 0) { type = h[0]; status = h[1]; }
            var body = new byte[BinaryPrimitives.ReadUInt16BigEndian(h.AsSpan(2)) - 8];
            net.ReadExactly(body);
            all.Write(body);
        } while ((h[1] & 1) == 0);
        data = all.ToArray();
        return true;
    }

    void Send()
    {
        var b = o.ToArray();
        int id = 1;
        for (int p = 0; p < b.Length || p == 0; p += PacketSize - 8)
        {
            int n = Math.Min(PacketSize - 8, b.Length - p);
            var h = new byte[] { 4, (byte)(p + n >= b.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, (byte)id++, 0 };
            net.Write(h);
            net.Write(b, p, n);
        }
    }

    void PreLogin()
    {
        // Options VERSION, ENCRYPTION (2: not supported), INSTOPT, MARS; then their data.
        B([0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF]);
        B([15, 0, 0x07, 0xD0, 0, 0, 2, 0, 0]);
    }

    /// <summary>
    /// Accepts any login without checking user name or password, unlike SQL Server. Only the
    /// database name is read, and only for the ENVCHANGE reply; every request still connects to
    /// MariaDB with the configured connection string.
    /// </summary>
    void Login(byte[] d)
    {
        string db = Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, 68), BitConverter.ToUInt16(d, 70) * 2);
        Env(1, Uni(db), Uni("master"), 2);
        Env(7, Collation, [], 1);
        // The packet size is fixed at 4096 whatever the client asked for in LOGIN7, whereas SQL
        // Server takes the size the client requested.
        Env(4, Uni(PacketSize.ToString()), Uni(PacketSize.ToString()), 2);
        var name = Uni("Microsoft SQL Server");
        U8(0xAD); U16(10 + name.Length); U8(1); B([0x74, 0, 0, 4]); U8(name.Length / 2); B(name); B([15, 0, 0x07, 0xD0]);
        Done(0xFD, 0, 0, 0);
    }

    void Rpc(byte[] d)
    {
        var r = new Rd(d, (int)BinaryPrimitives.ReadUInt32LittleEndian(d)); // skip ALL_HEADERS
        int n = r.U16();
        // A call by procedure number becomes the name "#" plus that number, so a numbered system
        // procedure, which SQL Server runs itself, is looked up in MariaDB under that name.
        string proc = n == 0xFFFF ? "#" + r.U16() : r.Str(n);
        r.U16(); // option flags
        var ps = new List<Param>();
        while (r.Pos < d.Length && d[r.Pos] != 0xFF)
        {
            string name = r.Str(r.U8());
            int flags = r.U8();
            var (type, value) = r.TypedValue();
            ps.Add(new Param(name, (flags & 1) != 0, type, (flags & 2) != 0 ? DBNull.Value : value));
        }
        Call(proc, ps, true);
    }

    void Call(string sql, List<Param> ps, bool rpc)
    {
        long affected = -1;
        try
        {
            using var db = new MySqlConnection(mariaDb);
            db.Open();
            using var cmd = new MySqlCommand(sql, db) { CommandType = rpc ? CommandType.StoredProcedure : CommandType.Text };
            foreach (var p in ps) cmd.Parameters.AddWithValue(p.Name, p.Value);
            using (var r = cmd.ExecuteReader())
            {
                do
                {
                    if (r.FieldCount == 0) continue;
                    var schema = r.GetColumnSchema();
                    var cols = schema.Select((c, i) => ColFor(r.GetName(i),
                        c.DataTypeName == "BIT" && c.ColumnSize == 1 ? typeof(bool) : r.GetFieldType(i), c.ColumnSize ?? 0)).ToArray();
                    U8(0x81); U16(cols.Length);
                    foreach (var c in cols) { U32(0); U16(1); TypeInfo(c); BVarChar(c.Name); }
                    mark = o.Length;
                    long rows = 0;
                    var vals = new object[cols.Length];
                    while (r.Read())
                    {
                        r.GetValues(vals);
                        U8(0xD1);
                        for (int i = 0; i < cols.Length; i++) Value(cols[i], vals[i]);
                        mark = o.Length;
                        rows++;
                    }
                    Done(rpc ? 0xFF : 0xFD, 0x11, 0xC1, rows);
                } while (r.NextResult());
                r.Close();
                affected = r.RecordsAffected;
            }
            if (!rpc) { Done(0xFD, affected >= 0 ? 0x10 : 0, 0, Math.Max(affected, 0)); return; }
            // The return status is always 0, whereas SQL Server sends the value the procedure
            // returned.
            U8(0x79); U32(0); // return status
            for (int i = 0; i < ps.Count; i++)
            {
                if (!ps[i].Output) continue;
                var c = ColFor(ps[i].Name, ps[i].Type, 0);
                U8(0xAC); U16(i); BVarChar(c.Name); U8(1); U32(0); U16(1); TypeInfo(c); Value(c, cmd.Parameters[ps[i].Name].Value);
            }
            Done(0xFE, affected >= 0 ? 0x10 : 0, 0xE0, Math.Max(affected, 0));
        }
        catch (Exception e)
        {
            o.SetLength(mark);
            Error(e is MySqlException m ? m.Number : 50000, e.Message, rpc ? sql : "");
            Done(rpc ? 0xFE : 0xFD, 2, 0, 0);
        }
    }

    /// <summary>
    /// Decimal values go out as 8-byte floats (FLTN), so they can lose digits, whereas SQL Server
    /// sends decimal and numeric columns as exact DECIMALN values.
    /// </summary>
    static Col ColFor(string name, Type t, long chars) =>
        t == typeof(int) || t == typeof(short) || t == typeof(ushort) || t == typeof(byte) || t == typeof(sbyte) ? new(name, 0x26, 4)
        : t == typeof(long) || t == typeof(uint) || t == typeof(ulong) ? new(name, 0x26, 8)
        : t == typeof(double) || t == typeof(float) || t == typeof(decimal) ? new(name, 0x6D, 8)
        : t == typeof(bool) ? new(name, 0x68, 1)
        : t == typeof(DateTime) ? new(name, 0x6F, 8)
        : new(name, 0xE7, chars > 0 && chars <= 4000 ? (int)chars * 2 : 0xFFFF);

    void TypeInfo(Col c)
    {
        U8(c.Type);
        if (c.Type == 0xE7) { U16(c.Size); B(Collation); } else U8(c.Size);
    }

    void Value(Col c, object v)
    {
        bool isNull = v is null or DBNull;
        if (c.Type != 0xE7 && isNull) { U8(0); return; }
        switch (c.Type)
        {
            case 0x26: U8(c.Size); if (c.Size == 4) U32((uint)Convert.ToInt32(v)); else U64((ulong)Convert.ToInt64(v)); break;
            case 0x6D: U8(8); U64((ulong)BitConverter.DoubleToInt64Bits(Convert.ToDouble(v))); break;
            case 0x68: U8(1); U8(Convert.ToBoolean(v) ? 1 : 0); break;
            case 0x6F:
                var t = Convert.ToDateTime(v);
                U8(8); U32((uint)(t.Date - new DateTime(1900, 1, 1)).Days); U32((uint)Math.Round(t.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond));
                break;
            default:
                var s = isNull ? null : Encoding.Unicode.GetBytes(v is byte[] b ? Encoding.UTF8.GetString(b) : Convert.ToString(v, CultureInfo.InvariantCulture));
                if (c.Size != 0xFFFF) { U16(s?.Length ?? 0xFFFF); if (s != null) B(s); }
                else if (s == null) U64(ulong.MaxValue);
                else { U64((ulong)s.Length); if (s.Length > 0) { U32((uint)s.Length); B(s); } U32(0); }
                break;
        }
    }

    void Env(int type, byte[] nv, byte[] ov, int unit)
    {
        U8(0xE3); U16(3 + nv.Length + ov.Length); U8(type); U8(nv.Length / unit); B(nv); U8(ov.Length / unit); B(ov);
    }

    void Error(int number, string msg, string proc)
    {
        if (msg.Length > 4000) msg = msg[..4000];
        var server = Uni("SqlServerStandIn");
        U8(0xAA); U16(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + server.Length + 1 + proc.Length * 2 + 4);
        U32((uint)number); U8(1); U8(16); U16(msg.Length); B(Uni(msg)); U8(server.Length / 2); B(server); BVarChar(proc); U32(1);
    }

    void Done(int token, int status, int curCmd, long rows) { U8(token); U16(status); U16(curCmd); U64((ulong)rows); mark = o.Length; }

    static byte[] Uni(string s) => Encoding.Unicode.GetBytes(s);
    void BVarChar(string s) { U8(s.Length); B(Uni(s)); }
    void B(byte[] b) => o.Write(b);
    void U8(int v) => o.WriteByte((byte)v);
    void U16(int v) => B(BitConverter.GetBytes((ushort)v));
    void U32(uint v) => B(BitConverter.GetBytes(v));
    void U64(ulong v) => B(BitConverter.GetBytes(v));
}

// Reads the RPC payload: little-endian numbers, UCS-2 names and the typed parameter values SqlClient sends.
class Rd(byte[] d, int pos)
{
    public int Pos = pos;
    public int U8() => d[Pos++];
    public int U16() => (int)UInt(2);
    public byte[] Bytes(int n) { Pos += n; return d[(Pos - n)..Pos]; }
    public string Str(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));
    public long UInt(int n) { long v = 0; for (int i = n - 1; i >= 0; i--) v = v << 8 | d[Pos + i]; Pos += n; return v; }

    public (Type, object) TypedValue()
    {
        int t = U8();
        switch (t)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: // INTN BITN FLTN MONEYN DATETIMN GUIDN
            {
                int max = U8(), n = U8();
                var type = t switch
                {
                    0x26 => max switch { 1 => typeof(byte), 2 => typeof(short), 4 => typeof(int), _ => typeof(long) },
                    0x68 => typeof(bool), 0x6D => typeof(double), 0x6E => typeof(decimal), 0x6F => typeof(DateTime), _ => typeof(Guid)
                };
                if (n == 0) return (type, DBNull.Value);
                var day0 = new DateTime(1900, 1, 1);
                object v = t switch
                {
                    0x26 => n switch { 1 => (byte)UInt(1), 2 => (short)UInt(2), 4 => (int)UInt(4), _ => (object)UInt(8) },
                    0x68 => U8() != 0,
                    0x6D => n == 4 ? BitConverter.Int32BitsToSingle((int)UInt(4)) : (object)BitConverter.Int64BitsToDouble(UInt(8)),
                    0x6E => n == 4 ? (int)UInt(4) / 10000m : (object)(((long)(int)UInt(4) << 32 | UInt(4)) / 10000m),
                    0x6F => n == 4 ? day0.AddDays(UInt(2)).AddMinutes(UInt(2)) : (object)day0.AddDays((int)UInt(4)).AddTicks((long)Math.Round(UInt(4) * TimeSpan.TicksPerSecond / 300.0)),
                    _ => new Guid(Bytes(16))
                };
                return (type, v);
            }
            case 0x6A: case 0x6C: // DECIMALN NUMERICN
            {
                U8(); U8(); int scale = U8(), n = U8();
                if (n == 0) return (typeof(decimal), DBNull.Value);
                bool positive = U8() == 1;
                decimal v = (decimal)new BigInteger(Bytes(n - 1), isUnsigned: true);
                for (int i = 0; i < scale; i++) v /= 10;
                return (typeof(decimal), positive ? v : -v);
            }
            case 0x28: case 0x29: case 0x2A: case 0x2B: // DATE TIME DATETIME2 DATETIMEOFFSET
            {
                int scale = t == 0x28 ? 0 : U8(), n = U8();
                var type = t == 0x29 ? typeof(TimeSpan) : t == 0x2B ? typeof(DateTimeOffset) : typeof(DateTime);
                if (n == 0) return (type, DBNull.Value);
                long time = t == 0x28 ? 0 : UInt(scale <= 2 ? 3 : scale <= 4 ? 4 : 5) * (long)Math.Pow(10, 7 - scale);
                if (t == 0x29) return (type, new TimeSpan(time));
                var dt = new DateTime(UInt(3) * TimeSpan.TicksPerDay + time);
                return (type, t == 0x2B ? new DateTimeOffset(dt).ToOffset(TimeSpan.FromMinutes((short)UInt(2))) : dt);
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD: // NVARCHAR NCHAR VARCHAR CHAR VARBINARY BINARY
            {
                int max = U16();
                bool binary = t is 0xA5 or 0xAD;
                if (!binary) Bytes(5); // collation
                byte[] b = null;
                if (max != 0xFFFF) { int n = U16(); if (n != 0xFFFF) b = Bytes(n); }
                else if ((ulong)UInt(8) != ulong.MaxValue) // PLP: chunks up to a zero length
                {
                    var ms = new MemoryStream();
                    for (int n; (n = (int)UInt(4)) > 0;) ms.Write(Bytes(n));
                    b = ms.ToArray();
                }
                if (b == null) return (binary ? typeof(byte[]) : typeof(string), DBNull.Value);
                return binary ? (typeof(byte[]), b) : (typeof(string), t is 0xE7 or 0xEF ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b));
            }
            default: throw new NotSupportedException($"TDS type 0x{t:X2} is not supported by the stand-in");
        }
    }
}
