// Stand-in for Microsoft SQL Server (test stand-in, not the real server): TDS 7.4 wire format,
// token writer, message reader and the SQL Server data types (TYPE_INFO and values).
using System.Numerics;
using System.Text;
namespace SqlStandIn;

sealed class TdsWriter
{
    public MemoryStream S = new();
    int lastDone = -1;
    public void B(int v) => S.WriteByte((byte)v);
    public void U16(int v) { B(v); B(v >> 8); }
    public void I32(int v) { U16(v); U16(v >> 16); }
    public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
    public void Raw(byte[] b) => S.Write(b);
    public void BVar(string s) { s ??= ""; B(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
    public void UsVar(string s) { s ??= ""; U16(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
    /// <summary>
    /// Every character column described here carries this one fixed collation, whereas SQL Server
    /// sends each column's own collation.
    /// </summary>
    public static readonly byte[] Collation = { 0x19, 0x04, 0xD0, 0x00, 0x00 }; // Cyrillic_General_CI_AS
    public void Env(int type, string nv, string ov)
    {
        int n = 3 + 2 * ((nv ?? "").Length + (ov ?? "").Length);
        B(0xE3); U16(n); B(type); BVar(nv); BVar(ov);
    }
    public void EnvBin(int type, byte[] nv, byte[] ov)
    {
        nv ??= Array.Empty<byte>(); ov ??= Array.Empty<byte>();
        B(0xE3); U16(3 + nv.Length + ov.Length); B(type); B(nv.Length); Raw(nv); B(ov.Length); Raw(ov);
    }
    public void Done(int token, int status, int cmd, long count)
    {
        lastDone = (int)S.Length; B(token); U16(status); U16(cmd); I64(count);
    }
    // ends the response: the last DONE loses DONE_MORE, or a final DONE is added
    public void Final(int token, int status)
    {
        if (lastDone >= 0 && lastDone == S.Length - 13 && S.GetBuffer()[lastDone] == token && status == 0)
        { var b = S.GetBuffer(); b[lastDone + 1] &= 0xFE; return; }
        Done(token, status, 0, 0);
    }
    public void Message(bool info, int number, int state, int cls, string msg, string proc, int line)
    {
        msg ??= ""; proc ??= "";
        B(info ? 0xAB : 0xAA);
        U16(4 + 1 + 1 + 2 + 2 * msg.Length + 1 + 2 * Program.ServerName.Length + 1 + 2 * proc.Length + 4);
        I32(number); B(state); B(cls); UsVar(msg); BVar(Program.ServerName); BVar(proc); I32(line);
    }
}

sealed class TdsReader
{
    public byte[] D; public int P;
    public TdsReader(byte[] d, int p = 0) { D = d; P = p; }
    public bool More => P < D.Length;
    public int B() => D[P++];
    public int U16() { int v = D[P] | D[P + 1] << 8; P += 2; return v; }
    public int I32() { int v = BitConverter.ToInt32(D, P); P += 4; return v; }
    public long I64() { long v = BitConverter.ToInt64(D, P); P += 8; return v; }
    public byte[] Bytes(int n) { var r = D.AsSpan(P, n).ToArray(); P += n; return r; }
    public string Str(int chars) { var s = Encoding.Unicode.GetString(D, P, chars * 2); P += chars * 2; return s; }
    public string BVar() => Str(B());
    public string UsVar() => Str(U16());
    public void SkipAllHeaders() { int n = BitConverter.ToInt32(D, P); if (n >= 4 && n <= D.Length - P) P += n; }
}

// A SQL Server type as it travels: TDS type byte, length, precision, scale.
sealed class SqlType
{
    public byte Tds; public int Len; public byte Prec, Scale; public string Name; public byte[] Coll;
    public bool Plp => Len == 0xFFFF && Tds is 0xE7 or 0xEF or 0xA7 or 0xAF or 0xA5 or 0xAD or 0xF1;
    static readonly DateTime Base = new(1900, 1, 1);

    /// <summary>
    /// Any type name not listed, char and varchar included, becomes nvarchar here, while SQL Server
    /// keeps varchar as its own type and rejects unknown names; decimal always gets length 17 here,
    /// while SQL Server sizes it by precision (5, 9, 13 or 17).
    /// </summary>
    public static SqlType Of(string ts, int len = 0, int prec = 0, int scale = 0) => ts switch
    {
        "bit" => new() { Tds = 0x68, Len = 1, Name = ts },
        "tinyint" => new() { Tds = 0x26, Len = 1, Name = ts },
        "smallint" => new() { Tds = 0x26, Len = 2, Name = ts },
        "int" => new() { Tds = 0x26, Len = 4, Name = ts },
        "bigint" => new() { Tds = 0x26, Len = 8, Name = ts },
        "decimal" or "numeric" => new() { Tds = 0x6A, Len = 17, Prec = (byte)prec, Scale = (byte)scale, Name = "decimal" },
        "money" => new() { Tds = 0x6E, Len = 8, Name = ts },
        "smallmoney" => new() { Tds = 0x6E, Len = 4, Name = ts },
        "float" => new() { Tds = 0x6D, Len = 8, Name = ts },
        "real" => new() { Tds = 0x6D, Len = 4, Name = ts },
        "datetime" => new() { Tds = 0x6F, Len = 8, Name = ts },
        "smalldatetime" => new() { Tds = 0x6F, Len = 4, Name = ts },
        "date" => new() { Tds = 0x28, Name = ts },
        "time" => new() { Tds = 0x29, Scale = 7, Name = ts },
        "datetime2" => new() { Tds = 0x2A, Scale = 7, Name = ts },
        "uniqueidentifier" => new() { Tds = 0x24, Len = 16, Name = ts },
        "varbinary" => new() { Tds = 0xA5, Len = len > 8000 || len <= 0 ? 0xFFFF : len, Name = ts },
        _ => new() { Tds = 0xE7, Len = len > 4000 || len <= 0 ? 0xFFFF : len * 2, Name = "nvarchar", Coll = TdsWriter.Collation },
    };

    public static SqlType Read(TdsReader r)
    {
        var t = new SqlType { Tds = (byte)r.B() };
        switch (t.Tds)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: t.Len = r.B(); break;
            case 0x6A: case 0x6C: case 0x37: case 0x3F: t.Len = r.B(); t.Prec = (byte)r.B(); t.Scale = (byte)r.B(); break;
            case 0x29: case 0x2A: case 0x2B: t.Scale = (byte)r.B(); break;
            case 0x28: case 0x1F: break;
            case 0x30: t.Len = 1; break; case 0x32: t.Len = 1; break; case 0x34: t.Len = 2; break; case 0x38: t.Len = 4; break;
            case 0x7F: t.Len = 8; break; case 0x3B: t.Len = 4; break; case 0x3E: t.Len = 8; break; case 0x3C: t.Len = 8; break;
            case 0x7A: t.Len = 4; break; case 0x3D: t.Len = 8; break; case 0x3A: t.Len = 4; break;
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: t.Len = r.U16(); t.Coll = r.Bytes(5); break;
            case 0xA5: case 0xAD: t.Len = r.U16(); break;
            case 0x63: case 0x23: t.Len = r.I32(); t.Coll = r.Bytes(5); break;
            case 0x22: t.Len = r.I32(); break;
            case 0xF1: t.Len = 0xFFFF; if (r.B() != 0) { r.BVar(); r.BVar(); r.UsVar(); } break;
            default: throw new TsqlError(8009, $"The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Unsupported type 0x{t.Tds:X2}.");
        }
        t.Name = t.Tds switch
        {
            0x68 or 0x32 => "bit",
            0x26 or 0x30 or 0x34 or 0x38 or 0x7F => t.Len switch { 1 => "tinyint", 2 => "smallint", 8 => "bigint", _ => "int" },
            0x6A or 0x6C or 0x37 or 0x3F => "decimal",
            0x6E or 0x3C or 0x7A => t.Len == 4 ? "smallmoney" : "money",
            0x6D or 0x3B or 0x3E => t.Len == 4 ? "real" : "float",
            0x6F or 0x3D or 0x3A => t.Len == 4 ? "smalldatetime" : "datetime",
            0x28 => "date", 0x29 => "time", 0x2A => "datetime2", 0x2B => "datetimeoffset",
            0x24 => "uniqueidentifier", 0xA5 or 0xAD or 0x22 => "varbinary",
            0xA7 or 0xAF or 0x23 => "varchar", 0xF1 => "xml", 0x1F => "int", _ => "nvarchar",
        };
        return t;
    }

    public void WriteInfo(TdsWriter w)
    {
        w.B(Tds);
        switch (Tds)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: w.B(Len); break;
            case 0x6A: case 0x6C: w.B(Len); w.B(Prec); w.B(Scale); break;
            case 0x29: case 0x2A: case 0x2B: w.B(Scale); break;
            case 0x28: break;
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: w.U16(Len); w.Raw(Coll ?? TdsWriter.Collation); break;
            case 0xA5: case 0xAD: w.U16(Len); break;
            case 0xF1: w.B(0); break;
            default: throw new InvalidOperationException("type " + Tds);
        }
    }

    static Encoding Ansi(byte[] coll)
    {
        int lcid = coll == null ? 0x419 : (coll[0] | coll[1] << 8 | (coll[2] & 0x0F) << 16);
        // Only two ANSI code pages are ever chosen, 1251 for the listed languages and 1252 for all
        // others, while SQL Server uses the code page of each collation's language.
        return CodePagesEncodingProvider.Instance.GetEncoding((lcid & 0x3FF) switch { 0x19 or 0x22 or 0x23 or 0x02 or 0x1A or 0x2F => 1251, _ => 1252 })
            ?? Encoding.Latin1;
    }

    static byte[] ReadPlp(TdsReader r)
    {
        long total = r.I64(); if (total == -1) return null;
        var ms = new MemoryStream();
        for (int n; (n = r.I32()) != 0;) ms.Write(r.Bytes(n));
        return ms.ToArray();
    }

    public object ReadValue(TdsReader r)
    {
        byte[] raw;
        if (Plp) raw = ReadPlp(r);
        else switch (Tds)
        {
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                { int n = r.U16(); raw = n == 0xFFFF ? null : r.Bytes(n); break; }
            case 0x63: case 0x23: case 0x22:
                { int n = r.I32(); raw = n == -1 ? null : r.Bytes(n); break; }
            case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: case 0x3B: case 0x3E: case 0x3C: case 0x7A: case 0x3D: case 0x3A:
                raw = r.Bytes(Len); break;
            case 0x1F: return null;
            default: { int n = r.B(); raw = n == 0 ? null : r.Bytes(n); break; }
        }
        if (raw == null) return null;
        switch (Name)
        {
            case "bit": return raw[0] != 0;
            case "tinyint": return raw[0];
            case "smallint": return BitConverter.ToInt16(raw);
            case "int": return BitConverter.ToInt32(raw);
            case "bigint": return BitConverter.ToInt64(raw);
            case "real": return BitConverter.ToSingle(raw);
            case "float": return BitConverter.ToDouble(raw);
            case "money": return (decimal)((long)BitConverter.ToInt32(raw, 0) << 32 | BitConverter.ToUInt32(raw, 4)) / 10000m;
            case "smallmoney": return BitConverter.ToInt32(raw) / 10000m;
            case "decimal":
                {
                    var m = new BigInteger(raw.AsSpan(1), isUnsigned: true);
                    var d = (decimal)m / (decimal)BigInteger.Pow(10, Scale);
                    return raw[0] == 0 ? -d : d;
                }
            case "datetime":
                return Base.AddDays(BitConverter.ToInt32(raw)).AddTicks((long)(BitConverter.ToUInt32(raw, 4) / 0.3 + 0.5) * TimeSpan.TicksPerMillisecond);
            case "smalldatetime": return Base.AddDays(BitConverter.ToUInt16(raw)).AddMinutes(BitConverter.ToUInt16(raw, 2));
            case "date": return DateTime.MinValue.AddDays(raw[0] | raw[1] << 8 | raw[2] << 16);
            case "time": return new TimeSpan(Time(raw, 0, raw.Length));
            case "datetime2": return DateTime.MinValue.AddDays(raw[^3] | raw[^2] << 8 | raw[^1] << 16).AddTicks(Time(raw, 0, raw.Length - 3));
            case "datetimeoffset":
                {
                    int off = BitConverter.ToInt16(raw, raw.Length - 2);
                    return DateTime.MinValue.AddDays(raw[^5] | raw[^4] << 8 | raw[^3] << 16).AddTicks(Time(raw, 0, raw.Length - 5)).AddMinutes(off);
                }
            case "uniqueidentifier": return new Guid(raw);
            case "varbinary": return raw;
            case "varchar": return Ansi(Coll).GetString(raw);
            default: return Encoding.Unicode.GetString(raw);
        }
    }

    long Time(byte[] b, int o, int n)
    {
        long v = 0; for (int i = n - 1; i >= 0; i--) v = v << 8 | b[o + i];
        for (int s = Scale; s < 7; s++) v *= 10;
        return v;
    }

    public void WriteValue(TdsWriter w, object v)
    {
        if (v is DBNull) v = null;
        if (Plp)
        {
            if (v == null) { w.I64(-1); return; }
            var b = v as byte[] ?? (Tds == 0xA7 ? Ansi(Coll).GetBytes(Str(v)) : Encoding.Unicode.GetBytes(Str(v)));
            w.I64(b.Length); if (b.Length > 0) { w.I32(b.Length); w.Raw(b); }
            w.I32(0); return;
        }
        switch (Tds)
        {
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                {
                    if (v == null) { w.U16(0xFFFF); return; }
                    var b = v as byte[] ?? (Tds is 0xA7 or 0xAF ? Ansi(Coll).GetBytes(Str(v)) : Encoding.Unicode.GetBytes(Str(v)));
                    if (b.Length > Len) b = b[..Len];
                    w.U16(b.Length); w.Raw(b); return;
                }
        }
        if (v == null) { w.B(0); return; }
        switch (Name)
        {
            case "bit": w.B(1); w.B(Convert.ToBoolean(v is string s0 ? (object)(s0 != "0") : v is bool ? v : Convert.ToDecimal(v) != 0) ? 1 : 0); return;
            case "tinyint": w.B(1); w.B(Convert.ToByte(Int(v))); return;
            case "smallint": w.B(2); w.U16(Convert.ToInt16(Int(v))); return;
            case "int": w.B(4); w.I32(Convert.ToInt32(Int(v))); return;
            case "bigint": w.B(8); w.I64(Int(v)); return;
            case "real": w.B(4); w.Raw(BitConverter.GetBytes(Convert.ToSingle(v))); return;
            case "float": w.B(8); w.Raw(BitConverter.GetBytes(Convert.ToDouble(v))); return;
            case "money": { long m = (long)Math.Round(Convert.ToDecimal(v) * 10000m); w.B(8); w.I32((int)(m >> 32)); w.I32((int)m); return; }
            case "smallmoney": w.B(4); w.I32((int)Math.Round(Convert.ToDecimal(v) * 10000m)); return;
            case "decimal":
                {
                    var d = Math.Round(Convert.ToDecimal(v), Scale, MidpointRounding.AwayFromZero);
                    var bits = decimal.GetBits(d); int sc = (bits[3] >> 16) & 0xFF;
                    var m = new BigInteger((uint)bits[0]) | new BigInteger((uint)bits[1]) << 32 | new BigInteger((uint)bits[2]) << 64;
                    m *= BigInteger.Pow(10, Scale - sc);
                    var mb = m.ToByteArray(isUnsigned: true);
                    w.B(17); w.B(d < 0 ? 0 : 1); var buf = new byte[16]; mb.AsSpan(0, Math.Min(16, mb.Length)).CopyTo(buf); w.Raw(buf); return;
                }
            case "datetime": case "smalldatetime":
                {
                    var dt = v is DateTimeOffset o ? o.DateTime : Convert.ToDateTime(v);
                    if (Len == 4)
                    {
                        var mins = (long)Math.Round((dt - Base).TotalMinutes);
                        w.B(4); w.U16((int)(mins / 1440)); w.U16((int)(mins % 1440)); return;
                    }
                    var span = dt - Base; int day = span.Days; long ticks = span.Ticks - day * TimeSpan.TicksPerDay;
                    if (ticks < 0) { day--; ticks += TimeSpan.TicksPerDay; }
                    int time = (int)((double)ticks / TimeSpan.TicksPerMillisecond * 0.3 + 0.5);
                    if (time > 25919999) { time = 0; day++; }
                    w.B(8); w.I32(day); w.I32(time); return;
                }
            case "date": { var dt = Convert.ToDateTime(v); int days = (int)(dt.Date - DateTime.MinValue).TotalDays; w.B(3); w.B(days); w.B(days >> 8); w.B(days >> 16); return; }
            // time and datetime2 are always written as five time bytes in 100 ns units, whatever
            // Scale holds, while SQL Server writes three to five bytes scaled to the column's
            // fractional precision.
            case "time": { var ts = v is TimeSpan t ? t : Convert.ToDateTime(v).TimeOfDay; w.B(5); long x = ts.Ticks; for (int i = 0; i < 5; i++) w.B((int)(x >> (8 * i))); return; }
            case "datetime2":
                {
                    var dt = Convert.ToDateTime(v); long x = dt.TimeOfDay.Ticks; int days = (int)(dt.Date - DateTime.MinValue).TotalDays;
                    w.B(8); for (int i = 0; i < 5; i++) w.B((int)(x >> (8 * i))); w.B(days); w.B(days >> 8); w.B(days >> 16); return;
                }
            case "uniqueidentifier": w.B(16); w.Raw(v is Guid g ? g.ToByteArray() : Guid.Parse(Str(v)).ToByteArray()); return;
        }
        // datetimeoffset, which Read and WriteInfo accept, has no case above and ends here,
        // although SQL Server sends such values.
        throw new InvalidOperationException("cannot write " + Name);
    }

    static long Int(object v) => v switch
    {
        bool b => b ? 1 : 0,
        decimal d => (long)decimal.Truncate(d),
        double f => (long)Math.Truncate(f),
        float f => (long)Math.Truncate(f),
        string s => long.Parse(s.Trim()),
        _ => Convert.ToInt64(v),
    };

    public static string Str(object v) => v switch
    {
        null => null,
        string s => s,
        DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.fff"),
        bool b => b ? "1" : "0",
        IFormattable f => f.ToString(null, System.Globalization.CultureInfo.InvariantCulture),
        _ => v.ToString(),
    };
}
