// Stand-in for Microsoft SQL Server (test stand-in, not the real server): runs T-SQL batches and
// procedures statement by statement on PostgreSQL and writes the results as TDS tokens.
using System.Globalization;
using System.Text.RegularExpressions;
using Npgsql;
namespace SqlStandIn;

sealed class TsqlError : Exception
{
    public int Number, Class, State, Line; public bool Abort; public string Proc;
    public TsqlError(int number, string msg, int cls = 16, int state = 1, int line = 0, bool abort = false) : base(msg)
    { Number = number; Class = cls; State = state; Line = line; Abort = abort; }
}
sealed class Flow : Exception { public string K; public object V; public Flow(string k, object v = null) { K = k; V = v; } }
sealed class Cancelled : Exception { }

sealed class Var { public string Type; public object Value; }

sealed class Env : Tr.IEnv
{
    static int ids;
    public readonly int Id = Interlocked.Increment(ref ids);
    public readonly Dictionary<string, Var> Vars = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, string> Tables = new(StringComparer.OrdinalIgnoreCase);
    public readonly Exec X; public TsqlError Caught; public string Proc, Src;
    public Env(Exec x) { X = x; }
    public string Lit(string v) => Vars.TryGetValue(v, out var x) ? Exec.Lit(x.Value, x.Type) : throw new TsqlError(137, $"Must declare the scalar variable \"{v}\".", abort: true);
    public string TableVar(string v) => Tables.GetValueOrDefault(v);
    public string Sys(string n) => X.Sys(n, this);
    public string Db => X.Db;
}

sealed partial class Exec
{
    public NpgsqlConnection Pg; public TdsWriter W = new(); public string Db, Login;
    public bool NoCount, XactAbort, Loader; public int TranCount, Depth; public volatile bool Cancel;
    public Action<TsqlError> OnError;
    NpgsqlTransaction tx; NpgsqlCommand current; long rowCount, tranId; int lastError, tryDepth;
    public Exec(NpgsqlConnection pg, string db, string login) { Pg = pg; Db = db; Login = login; }

    int DoneTok => Depth > 0 ? 0xFF : 0xFD;
    int Status => 1 | (TranCount > 0 ? 4 : 0);

    public void Abort() { Cancel = true; if (Program.Trace) Console.Error.WriteLine("attention, running: " + (current != null)); try { current?.Cancel(); } catch (Exception e) { if (Program.Trace) Console.Error.WriteLine("cancel: " + e.Message); } }

    // ---- batches and statements ----
    public void Batch(string sql, Env env = null, int line = 1)
    {
        env ??= new Env(this); env.Src = sql;
        try { Run(Parse.Batch(Lex.Run(sql, line)), env); }
        catch (TsqlError x) { Report(x, env); }
        catch (Flow f) when (f.K == "RETURN") { }
        catch (Flow) { }
        finally { if (Depth == 0) DropTables(env); }
    }

    void Run(List<St> list, Env e)
    {
        foreach (var s in list)
        {
            if (Cancel) throw new Cancelled();
            try { Stmt(s, e); }
            catch (TsqlError x) when (tryDepth == 0 && !x.Abort) { Report(x, e); }
        }
    }

    void Report(TsqlError x, Env e)
    {
        if (x.Line == 0) x.Line = 1;
        lastError = x.Number; if (Program.Trace) Console.Error.WriteLine($"error {x.Number}: {x.Message}\n{x.StackTrace}");
        W.Message(x.Class < 11, x.Number, x.State, x.Class, x.Message, x.Proc ?? e.Proc, x.Line);
        if (x.Class >= 11) W.Done(DoneTok, Status | 2, 0, 0);
        OnError?.Invoke(x);
    }

    void Stmt(St s, Env e)
    {
        try { Stmt1(s, e); }
        catch (TsqlError x) { if (x.Line == 0) x.Line = s.Line; if (XactAbort && TranCount > 0) { RollbackAll(); x.Abort = true; } throw; }
    }

    void Stmt1(St s, Env e)
    {
        switch (s.K)
        {
            case "BLOCK": Run(s.A, e); return;
            case "IF": if (Cond(s.T, e)) Run(s.A, e); else if (s.B != null) Run(s.B, e); return;
            case "WHILE":
                while (Cond(s.T, e))
                {
                    try { Run(s.A, e); }
                    catch (Flow f) when (f.K == "BREAK") { break; }
                    catch (Flow f) when (f.K == "CONTINUE") { }
                }
                return;
            case "TRY":
                tryDepth++;
                try { Run(s.A, e); tryDepth--; }
                catch (TsqlError x) { tryDepth--; e.Caught = x; Run(s.B, e); }
                catch { tryDepth--; throw; }
                return;
        }
        var t = s.T;
        switch (s.First)
        {
            case "BEGIN": Begin(); return;
            case "COMMIT": if (TranCount == 0) throw new TsqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION."); Commit(false); return;
            case "ROLLBACK":
                {
                    if (TranCount == 0) throw new TsqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                    var name = t.Count > 2 ? t[2].S : null;
                    // A name that is not a savepoint rolls back the whole transaction here,
                    // whatever the name is. SQL Server does that only for the outermost
                    // transaction's name and raises an error for an unknown one.
                    if (name != null && saves.Contains(name)) NonQuery($"ROLLBACK TO SAVEPOINT {Tr.Id("s_" + name)}"); else RollbackAll();
                    return;
                }
            // SAVE with no open transaction does nothing here, while SQL Server raises an error
            // for it.
            case "SAVE": if (TranCount > 0 && t.Count > 2) { NonQuery($"SAVEPOINT {Tr.Id("s_" + t[2].S)}"); saves.Add(t[2].S); } return;
            case "SET": SetStmt(t, e); return;
            case "DECLARE": Declare(t, e); return;
            case "RETURN": throw new Flow("RETURN", t.Count > 1 ? Scalar(t, 1, t.Count, e) : null);
            case "BREAK": throw new Flow("BREAK");
            case "CONTINUE": throw new Flow("CONTINUE");
            case "PRINT": W.Message(true, 0, 1, 0, Conv(Scalar(t, 1, t.Count, e), "nvarchar") as string ?? "", e.Proc, s.Line); return;
            case "RAISERROR": RaisError(t, e, s.Line); return;
            case "THROW":
                {
                    if (t.Count == 1 && e.Caught != null) throw e.Caught;
                    var a = new Tr(t, e).Args(0, t.Count).Select(r => Scalar(t, r.a == 0 ? 1 : r.a, r.b, e)).ToList();
                    // The error number is taken as given here, while SQL Server requires THROW's
                    // number to be at least 50000.
                    throw new TsqlError(Convert.ToInt32(a[0]), Convert.ToString(a[1]), 16, Convert.ToInt32(a[2]), abort: true);
                }
            case "EXEC": case "EXECUTE": ExecStmt(t, e); return;
            // These statements are accepted and do nothing. USE leaves Db unchanged and WAITFOR
            // returns at once, unlike SQL Server, which switches database or waits.
            case "USE": case "GRANT": case "REVOKE": case "DENY": case "WAITFOR": case "CHECKPOINT": case "DBCC": return;
            case "CREATE": case "ALTER": case "DROP": Ddl(t, e); return;
            case "TRUNCATE": { var tr = new Tr(t, e); int i = 2; NonQuery($"TRUNCATE TABLE {tr.QName(ref i, out _)} RESTART IDENTITY"); return; }
            case "GOTO": case "OPEN": case "CLOSE": case "FETCH": case "DEALLOCATE":
                throw new TsqlError(40000, $"'{s.First}' is not supported by the SQL Server stand-in.", abort: true);
        }
        Dml(t, e);
    }

    readonly HashSet<string> saves = new(StringComparer.OrdinalIgnoreCase);

    void Dml(List<Tok> t, Env e)
    {
        t = JoinDml.Fix(t); var tr = new Tr(t, e); var sql = tr.Run();
        if (tr.Assign.Count > 0)
        {
            Query(sql, rd =>
            {
                while (rd.Read()) for (int i = 0; i < tr.Assign.Count && i < rd.FieldCount; i++) SetVar(e, tr.Assign[i], rd.IsDBNull(i) ? null : rd.GetValue(i));
                return 0;
            });
            return;
        }
        if (Depth > 0 && tr.Kind == "select" && t.FindIndex(x => x.Is("INTO")) is int k and > 0 && k + 1 < t.Count && t[k + 1].S.StartsWith('#')) e.Tables[t[k + 1].S] = Tr.Id(t[k + 1].S);
        var cat = Catalog.For(this);
        long n = Query(sql, rd => rd.FieldCount > 0 ? Results.Send(this, rd, tr, cat) : rd.RecordsAffected);
        rowCount = n < 0 ? 0 : n;
        int cmd = tr.Kind switch { "select" => 0xC1, "insert" => 0xC3, "delete" => 0xC4, "update" => 0xC5, _ => 0 };
        W.Done(DoneTok, Status | (NoCount || cmd == 0 ? 0 : 0x10), cmd, NoCount ? 0 : rowCount);

    }

    bool Cond(List<Tok> t, Env e) => Convert.ToInt32(Pg1($"SELECT CASE WHEN {new Tr(t, e).Tx(0, t.Count)} THEN 1 ELSE 0 END", e)) == 1;

    object Scalar(List<Tok> t, int a, int b, Env e) => Pg1("SELECT " + new Tr(t, e).Tx(a, b), e);

    object Pg1(string sql, Env e) => Query(sql, rd => rd.Read() && !rd.IsDBNull(0) ? rd.GetValue(0) : null);

    public void NonQuery(string sql) => Query(sql, rd => 0);

    public T Query<T>(string sql, Func<NpgsqlDataReader, T> f)
    {
        if (Cancel) throw new Cancelled();
        if (Program.Trace) Console.Error.WriteLine($"[{Login}] {sql}");
        bool sp = tx != null;
        try
        {
            if (sp) Raw("SAVEPOINT tsql_sp");
            T r;
            using (var cmd = new NpgsqlCommand(sql, Pg, tx) { CommandTimeout = 0 })
            {
                current = cmd;
                using var rd = cmd.ExecuteReader();
                r = f(rd);
                while (rd.NextResult()) { }
            }
            if (sp) Raw("RELEASE SAVEPOINT tsql_sp");
            return r;
        }
        catch (PostgresException x)
        {
            if (sp) Raw("ROLLBACK TO SAVEPOINT tsql_sp; RELEASE SAVEPOINT tsql_sp");
            if (x.SqlState == "57014" && Cancel) throw new Cancelled();
            throw Errors.Map(x);
        }
        catch (NpgsqlException x) when (x.InnerException is not PostgresException)
        {
            throw new TsqlError(10054, "The connection to the database engine was lost: " + x.Message, 20, abort: true);
        }
        finally { current = null; }
    }

    void Raw(string sql) { using var c = new NpgsqlCommand(sql, Pg, tx); c.ExecuteNonQuery(); }

    // ---- transactions ----
    public void Begin()
    {
        if (TranCount++ > 0) return;
        tx = Pg.BeginTransaction(); tranId++;
        W.EnvBin(8, BitConverter.GetBytes(tranId), null);
    }
    public void Commit(bool all)
    {
        if (TranCount == 0) return;
        if (!all && --TranCount > 0) return;
        TranCount = 0; tx.Commit(); tx = null; saves.Clear();
        W.EnvBin(9, null, BitConverter.GetBytes(tranId));
    }
    public void RollbackAll()
    {
        if (tx == null) { TranCount = 0; return; }
        TranCount = 0; try { tx.Rollback(); } catch (Exception) { } tx = null; saves.Clear();
        W.EnvBin(10, null, BitConverter.GetBytes(tranId));
    }
    public void Savepoint(string name, bool rollback) =>
        NonQuery(rollback ? $"ROLLBACK TO SAVEPOINT {Tr.Id("s_" + name)}" : $"SAVEPOINT {Tr.Id("s_" + name)}");

    public void Reset(bool keepTran)
    {
        if (!keepTran) RollbackAll();
        NoCount = false; XactAbort = false; lastError = 0;
        if (tx == null) try { Raw("DISCARD TEMP; SET DateStyle = 'ISO, DMY'"); } catch (Exception) { }
    }

    // ---- variables ----
    public string Sys(string n, Env e) => n switch
    {
        "@@ROWCOUNT" => rowCount.ToString(),
        "@@TRANCOUNT" => TranCount.ToString(),
        "@@ERROR" => lastError.ToString(),
        "@@IDENTITY" => "scope_identity()",
        "@@SPID" => Pg.ProcessID.ToString(),
        "@@VERSION" => Tr.Quote("Microsoft SQL Server 2019 (stand-in on PostgreSQL)"),
        "@@SERVERNAME" or "@@SERVICENAME" => Tr.Quote(Program.ServerName),
        "@@FETCH_STATUS" => "-1",
        "@@DATEFIRST" => "7",
        "ERROR_MESSAGE" => e.Caught == null ? "NULL" : Tr.Quote(e.Caught.Message),
        "ERROR_NUMBER" => e.Caught == null ? "NULL" : e.Caught.Number.ToString(),
        "ERROR_SEVERITY" => e.Caught == null ? "NULL" : e.Caught.Class.ToString(),
        "ERROR_STATE" => e.Caught == null ? "NULL" : e.Caught.State.ToString(),
        "ERROR_LINE" => e.Caught == null ? "NULL" : e.Caught.Line.ToString(),
        "ERROR_PROCEDURE" => e.Caught?.Proc == null ? "NULL" : Tr.Quote(e.Caught.Proc),
        _ => throw new TsqlError(137, $"Must declare the scalar variable \"{n}\".", abort: true),
    };

    static readonly HashSet<string> StrTypes = new() { "char", "nchar", "varchar", "nvarchar", "text", "ntext", "sysname", "xml", "character" };

    public static string Lit(object v, string ts)
    {
        var inv = CultureInfo.InvariantCulture;
        if (v == null || v is DBNull)
            return StrTypes.Contains(ts) || ts == null ? "NULL" : $"CAST(NULL AS {PgType(ts)})";
        string n(string s) => s.StartsWith('-') ? $"({s})" : s;
        return v switch
        {
            bool b => b ? "1" : "0",
            byte or short or int or long or sbyte or ushort or uint or ulong => n(Convert.ToString(v, inv)),
            decimal d => n(d.ToString(inv)),
            double or float => $"CAST('{Convert.ToString(v is float f ? (double)f : v, inv)}' AS {(ts == "real" ? "real" : "double precision")})",
            DateTime d => ts == "date" ? $"CAST('{d:yyyy-MM-dd}' AS date)" : $"CAST('{d.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", inv)}' AS timestamp)",
            DateTimeOffset d => $"CAST('{d.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFFzzz", inv)}' AS timestamptz)",
            TimeSpan s => $"CAST('{s}' AS time)",
            Guid g => $"CAST('{g}' AS uuid)",
            byte[] b => $"CAST('\\x{Convert.ToHexString(b)}' AS bytea)",
            _ => Tr.Quote(Convert.ToString(v, inv)),
        };
    }

    static string PgType(string ts) { var t = Lex.Run(ts); int i = 0; return Tr.Type(t, ref i, false).pg; }

    // a date in text reads day first, as on a server whose logins speak Russian (dd.MM.yyyy)
    static readonly DateTimeFormatInfo Dmy = new DateTimeFormatInfo { ShortDatePattern = "dd.MM.yyyy", DateSeparator = "." };

    public static object Conv(object v, string ts)
    {
        if (v == null || v is DBNull) return null;
        var inv = CultureInfo.InvariantCulture;
        try
        {
            switch (ts)
            {
                // Only "1", "true" and "True" give true, and any other string gives false. SQL
                // Server reads TRUE and FALSE in any case, reads a nonzero number string as 1, and
                // fails on other text.
                case "bit": return v is bool b ? b : v is string s0 ? s0.Trim() is "1" or "true" or "True" : Convert.ToDecimal(v) != 0;
                case "tinyint": return Convert.ToByte(Trunc(v));
                case "smallint": return Convert.ToInt16(Trunc(v));
                case "int": return Convert.ToInt32(Trunc(v));
                case "bigint": return Convert.ToInt64(Trunc(v));
                case "decimal" or "numeric" or "money" or "smallmoney": return v is bool b2 ? (b2 ? 1m : 0m) : Convert.ToDecimal(v, inv);
                case "float": return Convert.ToDouble(v, inv);
                case "real": return Convert.ToSingle(v, inv);
                case "datetime" or "smalldatetime" or "date" or "datetime2":
                    // Text that is not yyyyMMdd always parses day first through Dmy, whatever SET
                    // DATEFORMAT or SET LANGUAGE chose, since those change only PostgreSQL's
                    // DateStyle. SQL Server follows the session's setting.
                    return v is string s1 ? (DateTime.TryParseExact(s1.Trim(), new[] { "yyyyMMdd", "yyyyMMdd HH:mm", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm:ss.FFF" }, inv, DateTimeStyles.None, out var d8) ? d8 : DateTime.Parse(s1, Dmy)) : v is DateTimeOffset o ? o.DateTime : Convert.ToDateTime(v, inv);
                case "uniqueidentifier": return v is Guid ? v : Guid.Parse(v.ToString());
                // Any string becomes its UTF-16 bytes, so '12' gives four bytes. SQL Server
                // converts a varchar through its code page, one byte per character for a
                // single-byte code page.
                case "varbinary" or "binary" or "image": return v as byte[] ?? System.Text.Encoding.Unicode.GetBytes(v.ToString());
                case "time": return v is TimeSpan ? v : Convert.ToDateTime(v).TimeOfDay;
            }
        }
        catch (Exception x) when (x is FormatException or InvalidCastException or OverflowException)
        {
            throw new TsqlError(245, $"Conversion failed when converting the value '{v}' to data type {ts}.", abort: true);
        }
        return SqlType.Str(v);
    }

    /// <summary>
    /// A string with a fraction, such as '1.5', is truncated to 1 for the integer types here, while
    /// SQL Server fails to convert such a string to int.
    /// </summary>
    static object Trunc(object v) => v switch { decimal d => decimal.Truncate(d), double f => Math.Truncate(f), float f => Math.Truncate(f), bool b => b ? 1 : 0, string s => decimal.Truncate(decimal.Parse(s.Trim(), CultureInfo.InvariantCulture)), _ => v };

    void SetVar(Env e, string name, object v)
    {
        if (!e.Vars.TryGetValue(name, out var x)) throw new TsqlError(137, $"Must declare the scalar variable \"{name}\".", abort: true);
        x.Value = Conv(v, x.Type);
    }

    static string TypeName(List<Tok> t, ref int i) { var (ts, _) = Tr.Type(t, ref i, false); return ts; }

    void Declare(List<Tok> t, Env e)
    {
        var tr = new Tr(t, e);
        foreach (var (a, b) in tr.Args(0, t.Count))
        {
            int i = a == 0 ? 1 : a;
            var name = t[i++].S;
            if (t[i].Is("AS")) i++;
            if (t[i].Is("TABLE"))
            {
                var pg = Tr.Id($"{name}_{e.Id}");
                NonQuery($"DROP TABLE IF EXISTS {pg}");
                NonQuery(new Tr(t, e).CreateTable(i + 1, pg, null));
                e.Tables[name] = pg; continue;
            }
            if (t[i].Is("CURSOR")) throw new TsqlError(40000, "Cursors are not supported by the SQL Server stand-in.", abort: true);
            var ts = TypeName(t, ref i);
            e.Vars[name] = new Var { Type = ts };
            if (i < b && t[i].Op("=")) SetVar(e, name, Scalar(t, i + 1, b, e));
        }
    }

    void SetStmt(List<Tok> t, Env e)
    {
        if (t.Count > 2 && t[1].K == K.Var)
        {
            var op = t[2].S;
            if (op == "=") { SetVar(e, t[1].S, Scalar(t, 3, t.Count, e)); return; }
            if (op.Length == 2 && op[1] == '=')
            {
                var v = Scalar(t, 3, t.Count, e); var cur = e.Vars.GetValueOrDefault(t[1].S) ?? throw new TsqlError(137, $"Must declare the scalar variable \"{t[1].S}\".");
                var sql = $"SELECT {Lit(cur.Value, cur.Type)} {op[0]} {Lit(v, cur.Type)}";
                SetVar(e, t[1].S, Pg1(sql, e)); return;
            }
        }
        var opt = t.Count > 1 ? t[1].U : "";
        var on = t.Count > 2 && t[^1].U is "ON" or "1";
        switch (opt)
        {
            case "NOCOUNT": NoCount = on; break;
            case "XACT_ABORT": XactAbort = on; break;
            case "IDENTITY_INSERT":
                if (!on) { var tr = new Tr(t, e); int i = 2; NonQuery($"SELECT tsql_reseed({Tr.Quote(tr.QName(ref i, out _))}::regclass)"); }
                break;
            // PostgreSQL's DateStyle has only the DMY, MDY and YMD orders, so DYM is taken as DMY
            // and YDM or MYD as MDY. SQL Server keeps all six orders.
            case "DATEFORMAT": NonQuery($"SET DateStyle = 'ISO, {(t[2].S.ToUpperInvariant() is "DMY" or "DYM" ? "DMY" : t[2].S.ToUpperInvariant() == "YMD" ? "YMD" : "MDY")}'"); break;
            case "LANGUAGE": NonQuery($"SET DateStyle = 'ISO, {(t[^1].S.ToLowerInvariant() is "russian" or "русский" or "british" or "german" ? "DMY" : "MDY")}'"); break;
        }
    }

    void RaisError(List<Tok> t, Env e, int line)
    {
        var tr = new Tr(t, e); int o = 1; while (o < t.Count && !t[o].Op("(")) o++;
        int c = tr.Close(o);
        var a = tr.Args(o, c).Select(r => Scalar(t, r.a, r.b, e)).ToList();
        var msg = a[0] is string s ? s : $"Error {a[0]}";
        int argi = 3;
        // Flags, width and precision are dropped and each value is written with invariant
        // conversion, unlike SQL Server's printf-style formatting.
        msg = Regex.Replace(msg, @"%[-+ 0#]*\d*(\.\d+)?(I64)?[sdiuxXo]", m => argi < a.Count ? Convert.ToString(a[argi++], CultureInfo.InvariantCulture) : "(null)");
        int cls = a.Count > 1 ? Convert.ToInt32(a[1]) : 16, st = a.Count > 2 ? Convert.ToInt32(a[2]) : 1;
        // A numeric message id becomes the text "Error n" here, where SQL Server looks the number
        // up in sys.messages.
        int num = a[0] is string ? 50000 : Convert.ToInt32(a[0]);
        if (cls < 11) { W.Message(true, num, st, cls, msg, e.Proc, line); return; }
        // Severity is capped at 18, so a RAISERROR of 19 or more neither needs WITH LOG nor ends
        // the connection, as it would on SQL Server.
        throw new TsqlError(num, msg, Math.Min(cls, 18), st, line);
    }
}
