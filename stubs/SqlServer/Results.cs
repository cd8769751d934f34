// Stand-in for Microsoft SQL Server (test stand-in, not the real server): result sets as SQL Server
// sends them (COLMETADATA + ROW), the declared T-SQL types and names behind PostgreSQL columns, errors.
using System.Collections.Concurrent;
using System.Text.RegularExpressions;
using Npgsql;
using Npgsql.Schema;
namespace SqlStandIn;

/// <summary>
/// Reads every row of an Npgsql result into memory, then writes COLMETADATA and ROW tokens. Column
/// names and declared T-SQL types come from a per-database Catalog, cached until Catalog.Changed is
/// called. Unlike SQL Server, which describes columns from their declared types, the stub derives
/// decimal precision and scale and nvarchar or varbinary lengths from the values when PostgreSQL
/// gives none.
/// </summary>
static class Results
{
    public static long Send(Exec x, NpgsqlDataReader rd, Tr tr, Catalog cat)
    {
        int n = rd.FieldCount; var cols = rd.GetColumnSchema();
        var rows = new List<object[]>();
        while (rd.Read())
        {
            var v = new object[n];
            for (int i = 0; i < n; i++) v[i] = rd.IsDBNull(i) ? null : rd.GetValue(i);
            rows.Add(v);
        }
        var w = x.W; long start = w.S.Length;
        try
        {
            w.B(0x81); w.U16(n);
            var types = new SqlType[n];
            for (int i = 0; i < n; i++)
            {
                var c = cols[i]; var pn = c.ColumnName;
                var name = pn == "?column?" ? "" : tr.Items.TryGetValue(i, out var sp) && sp.Equals(pn, StringComparison.OrdinalIgnoreCase) ? sp : tr.Names.GetValueOrDefault(pn) ?? cat.Name(pn);
                var (ts, ident) = cat.TypeOf(c, tr.Hints.GetValueOrDefault(i));
                types[i] = Make(ts, c, rows, i);
                w.I32(0); w.U16(1 | 8 | (ident ? 0x10 : 0)); types[i].WriteInfo(w); w.BVar(name);
            }
            foreach (var v in rows) { w.B(0xD1); for (int i = 0; i < n; i++) types[i].WriteValue(w, v[i]); }
        }
        catch (Exception e) when (e is OverflowException or InvalidCastException or FormatException)
        {
            w.S.SetLength(start);
            throw new TsqlError(8115, "Arithmetic overflow error converting expression to data type. " + e.Message);
        }
        return rows.Count;
    }

    static SqlType Make(string ts, NpgsqlDbColumn c, List<object[]> rows, int i)
    {
        if (ts is "decimal")
        {
            if (c.NumericPrecision is int p && p > 0 && p <= 38 && c.NumericScale is int s && s >= 0 && c.PostgresType?.InternalName == "numeric")
                return SqlType.Of(ts, prec: p, scale: s);
            // Example: values 123.45 and 7.5 give ip 3 and sc 2, so decimal(5,2); with no rows the
            // type becomes decimal(18,0).
            int sc = 0, ip = 1;
            foreach (var r in rows)
                if (r[i] != null)
                {
                    var d = Convert.ToDecimal(r[i]); sc = Math.Max(sc, d.Scale);
                    ip = Math.Max(ip, decimal.Truncate(Math.Abs(d)).ToString(System.Globalization.CultureInfo.InvariantCulture).Length);
                }
            if (rows.Count == 0) { ip = 18; sc = 0; }
            if (ip + sc > 38) sc = Math.Max(0, 38 - ip);
            return SqlType.Of(ts, prec: Math.Min(38, ip + sc), scale: sc);
        }
        if (ts is "nvarchar" or "varbinary")
        {
            int max = 0;
            foreach (var r in rows) if (r[i] != null) max = Math.Max(max, r[i] is byte[] b ? b.Length : SqlType.Str(r[i]).Length);
            int decl = c.ColumnSize is int cs && cs > 0 ? cs : ts == "nvarchar" ? 4000 : 8000;
            return SqlType.Of(ts, len: Math.Max(max, decl));
        }
        return SqlType.Of(ts);
    }
}

// Declared T-SQL types and name spellings of the database's columns (per database, reloaded after DDL).
sealed class Catalog
{
    static int version;
    static readonly ConcurrentDictionary<string, Catalog> All = new();
    public static void Changed() => Interlocked.Increment(ref version);

    int ver = -1;
    Dictionary<string, string> names = new();
    Dictionary<(uint, int), (string ts, bool id, bool view)> attrs = new();
    Dictionary<string, HashSet<string>> byName = new();

    public static Catalog For(Exec x)
    {
        var c = All.GetOrAdd(x.Pg.Database, _ => new Catalog());
        lock (c) if (c.ver != version) c.Load(x);
        return c;
    }

    void Load(Exec x)
    {
        ver = version;
        var nm = new Dictionary<string, string>(); var at = new Dictionary<(uint, int), (string, bool, bool)>(); var bn = new Dictionary<string, HashSet<string>>();
        x.Query("SELECT lname, name FROM public.tsql_names", rd => { while (rd.Read()) nm[rd.GetString(0)] = rd.GetString(1); return 0; });
        x.Query(@"SELECT a.attrelid::bigint, a.attnum, a.attname::text, t.typname::text, a.attidentity <> '', c.relkind = 'v' AND t.typname NOT LIKE 't\_%'
            FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid JOIN pg_namespace n ON n.oid = c.relnamespace JOIN pg_type t ON t.oid = a.atttypid
            WHERE a.attnum > 0 AND NOT a.attisdropped AND c.relkind IN ('r','v','m','p','f') AND n.nspname NOT IN ('pg_catalog','information_schema','pg_toast') AND n.nspname NOT LIKE 'pg_temp%'", rd =>
        {
            while (rd.Read())
            {
                var ts = FromPg(rd.GetString(3));
                at[((uint)rd.GetInt64(0), rd.GetInt16(1))] = (ts, rd.GetBoolean(4), rd.GetBoolean(5));
                var ln = rd.GetString(2);
                if (rd.GetBoolean(5)) continue;
                if (!bn.TryGetValue(ln, out var set)) bn[ln] = set = new();
                set.Add(ts);
            }
            return 0;
        });
        names = nm; attrs = at; byName = bn;
    }

    public string Name(string pgName) => names.GetValueOrDefault(pgName) ?? pgName;

    public static string FromPg(string typ) => typ switch
    {
        "t_tinyint" => "tinyint", "t_bit" => "bit", "t_money" => "money", "t_smallmoney" => "smallmoney",
        "t_datetime" => "datetime", "t_smalldatetime" => "smalldatetime",
        "int2" => "smallint", "int4" or "oid" => "int", "int8" => "bigint", "numeric" => "decimal",
        "float8" => "float", "float4" => "real", "bool" => "bit",
        "timestamp" or "timestamptz" => "datetime", "date" => "date", "time" => "time",
        "uuid" => "uniqueidentifier", "bytea" => "varbinary",
        _ => "nvarchar",
    };

    static string Family(string ts) => ts switch
    {
        "bit" or "tinyint" or "smallint" or "int" or "bigint" => "i",
        "decimal" or "money" or "smallmoney" => "d",
        "datetime" or "smalldatetime" => "t",
        "float" or "real" => "f",
        _ => ts,
    };

    public (string ts, bool id) TypeOf(NpgsqlDbColumn c, string hint)
    {
        bool known = c.TableOID != 0 && c.ColumnAttributeNumber is short an && attrs.TryGetValue((c.TableOID, an), out var a0);
        var a = known ? attrs[(c.TableOID, c.ColumnAttributeNumber.Value)] : default;
        if (known && !a.view) return (a.ts, a.id);
        if (hint != null)
            return (hint switch
            {
                "char" or "nchar" or "varchar" or "nvarchar" or "text" or "ntext" or "sysname" or "xml" or "character" or "sql_variant" => "nvarchar",
                "datetime2" or "datetimeoffset" => "datetime",
                "numeric" => "decimal",
                _ => hint,
            }, false);
        var native = known ? a.ts : FromPg(c.PostgresType?.InternalName ?? "text");
        if (byName.TryGetValue(c.ColumnName, out var set))
        {
            var cands = set.Where(f => Family(f) == Family(native)).ToList();
            if (cands.Count == 1) return (cands[0], false);
            if (cands.Contains(native) && native != "bigint") return (native, false);
        }
        // An int8 expression that is neither a known table column nor hinted is described as int,
        // whereas SQL Server describes a bigint expression as bigint.
        return (native == "bigint" ? "int" : native, false);
    }
}

static class Errors
{
    static string Q1(string m) { var x = Regex.Match(m ?? "", "\"([^\"]+)\""); return x.Success ? x.Groups[1].Value : m; }

    /// <summary>
    /// Each listed SQLSTATE gets one fixed SQL Server error number, and any other state becomes
    /// 50000 with the PostgreSQL message and state appended, while SQL Server raises its own
    /// specific error numbers.
    /// </summary>
    public static TsqlError Map(PostgresException x)
    {
        var m = x.MessageText; var obj = x.TableName == null ? null : $"{x.SchemaName}.{x.TableName}";
        var op = x.BatchCommand?.CommandText is string s ? Regex.Match(s, @"^\s*\w+").Value.Trim().ToUpperInvariant() : "INSERT";
        return x.SqlState switch
        {
            "42P01" => new TsqlError(208, $"Invalid object name '{Q1(m)}'.", abort: true),
            "42703" => new TsqlError(207, $"Invalid column name '{Q1(m)}'.", abort: true),
            "42883" => new TsqlError(195, $"'{Regex.Match(m, @"\w+(?=\()").Value}' is not a recognized built-in function name. ({m})", abort: true),
            "42601" => new TsqlError(102, $"Incorrect syntax near '{Q1(m)}'. ({m})", abort: true),
            "42P07" or "42710" => new TsqlError(2714, $"There is already an object named '{Q1(m)}' in the database."),
            "23505" => new TsqlError(x.ConstraintName?.StartsWith("pk", StringComparison.OrdinalIgnoreCase) == true || x.ConstraintName?.EndsWith("_pkey") == true ? 2627 : 2601,
                $"Violation of {(x.ConstraintName?.EndsWith("_pkey") == true || x.ConstraintName?.StartsWith("pk", StringComparison.OrdinalIgnoreCase) == true ? "PRIMARY KEY" : "UNIQUE KEY")} constraint '{x.ConstraintName}'. Cannot insert duplicate key in object '{obj}'. {x.Detail}", 14),
            "23503" => new TsqlError(547, $"The {op} statement conflicted with the {(op == "DELETE" ? "REFERENCE" : "FOREIGN KEY")} constraint \"{x.ConstraintName}\". The conflict occurred in database \"{Program.Database}\", table \"{obj}\". {x.Detail}"),
            "23502" => new TsqlError(515, $"Cannot insert the value NULL into column '{x.ColumnName}', table '{Program.Database}.{obj}'; column does not allow nulls. {op} fails."),
            "23514" => new TsqlError(547, $"The {op} statement conflicted with the CHECK constraint \"{x.ConstraintName}\". The conflict occurred in database \"{Program.Database}\", table \"{obj}\"."),
            "22012" => new TsqlError(8134, "Divide by zero error encountered."),
            "22001" => new TsqlError(8152, "String or binary data would be truncated."),
            "22003" => new TsqlError(8115, $"Arithmetic overflow error converting expression to data type. ({m})"),
            "22P02" or "22007" or "22008" or "22018" => new TsqlError(245, $"Conversion failed: {m}", abort: true),
            "42501" => new TsqlError(229, $"The permission was denied on the object '{Q1(m)}'. ({m})", 14),
            "40P01" => new TsqlError(1205, "Transaction was deadlocked on lock resources with another process and has been chosen as the deadlock victim. Rerun the transaction.", 13, abort: true),
            "P0001" => new TsqlError(50000, m),
            _ => new TsqlError(50000, $"{m} (PostgreSQL {x.SqlState})", abort: x.SqlState.StartsWith("42")),
        };
    }
}
