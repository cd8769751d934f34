// Stand-in for Microsoft SQL Server (test stand-in, not the real server): settings, the database
// loader (db/*.sql, split on GO) and the TDS listener with PRELOGIN, LOGIN7, batches, RPC, transactions.
//   SqlServer [--port 1433] [--db <folder>] [--pg <admin connection string>] [--database ValmeTor] [--trace]
//   environment: SQLSTUB_PORT, SQLSTUB_DB_DIR, SQLSTUB_PG, SQLSTUB_DATABASE, SQLSTUB_TRACE=1
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
namespace SqlStandIn;

static class Program
{
    public static string ServerName = "GARLATO-SQL", Database = "ValmeTor", PgAdmin, DbDir;
    public static bool Trace;
    static int port = 1433;

    static int Main(string[] args)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        string Env(string n) => Environment.GetEnvironmentVariable(n);
        port = int.TryParse(Env("SQLSTUB_PORT"), out var p) ? p : 1433;
        PgAdmin = Env("SQLSTUB_PG") ?? "Host=127.0.0.1;Port=5432;Username=postgres;Password=postgres";
        Database = Env("SQLSTUB_DATABASE") ?? Database;
        DbDir = Env("SQLSTUB_DB_DIR");
        Trace = Env("SQLSTUB_TRACE") == "1";
        for (int i = 0; i < args.Length; i++)
            switch (args[i])
            {
                case "--port": port = int.Parse(args[++i]); break;
                case "--db": DbDir = args[++i]; break;
                case "--pg": PgAdmin = args[++i]; break;
                case "--database": Database = args[++i]; break;
                case "--trace": Trace = true; break;
                case "--parse": Dump(Parse.Batch(Lex.Run(File.ReadAllText(args[++i]))), ""); return 0;
                default: Console.Error.WriteLine($"unknown argument {args[i]}"); return 2;
            }
        DbDir ??= FindDb();
        try { LoadOnce(Database); }
        catch (Exception x) { Console.Error.WriteLine("loading the database failed: " + x); return 1; }
        var l = new TcpListener(IPAddress.Loopback, port);
        l.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port} (database {Database}, PostgreSQL {new NpgsqlConnectionStringBuilder(PgAdmin).Host})");
        while (true)
        {
            var s = l.AcceptSocket();
            new Thread(() => new Conn(s).Run()) { IsBackground = true }.Start();
        }
    }

    static void Dump(List<St> l, string ind)
    {
        foreach (var s in l)
        {
            Console.WriteLine($"{ind}{s.K} {string.Join(" ", s.T.Take(12))}");
            if (s.A != null) Dump(s.A, ind + "  ");
            if (s.B != null) { Console.WriteLine(ind + "ELSE"); Dump(s.B, ind + "  "); }
        }
    }

    static string FindDb()
    {
        foreach (var start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
            for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
            {
                if (Directory.Exists(Path.Combine(d.FullName, "db")) && Directory.Exists(Path.Combine(d.FullName, "stubs"))) return Path.Combine(d.FullName, "db");
            }
        return null;
    }

    public static string Cs(string db, string user = null, string pw = null)
    {
        var b = new NpgsqlConnectionStringBuilder(PgAdmin) { Database = db, SearchPath = "dbo,public", Timezone = TimeZoneInfo.Local.Id, ApplicationName = "sqlserver-stand-in", Options = "-c DateStyle=ISO,DMY" };
        if (user != null) { b.Username = user; b.Password = pw; }
        b.IncludeErrorDetail = true;
        return b.ConnectionString;
    }

    public static string PgDb(string name) => (string.IsNullOrEmpty(name) ? Database : name).ToLowerInvariant();

    // ---- database loading: each catalog a login names is loaded from db/ on its first login ----
    static readonly HashSet<string> loaded = new(StringComparer.OrdinalIgnoreCase);
    public static void LoadOnce(string database) { lock (loaded) if (!loaded.Contains(database)) { Load(database); loaded.Add(database); } }

    static void Load(string database)
    {
        var files = DbDir != null && Directory.Exists(DbDir) ? Directory.GetFiles(DbDir, "*.sql").OrderBy(f => Path.GetFileName(f), StringComparer.Ordinal).ToArray() : Array.Empty<string>();
        var setup = new StreamReader(typeof(Program).Assembly.GetManifestResourceStream("Setup.sql")).ReadToEnd();
        var h = SHA256.Create(); var all = new StringBuilder(setup + typeof(Program).Assembly.ManifestModule.ModuleVersionId);
        foreach (var f in files) all.Append(Path.GetFileName(f)).Append('\0').Append(File.ReadAllText(f)).Append('\0');
        var hash = Convert.ToHexString(h.ComputeHash(Encoding.UTF8.GetBytes(all.ToString())));
        var name = PgDb(database);
        using (var admin = new NpgsqlConnection(Cs("postgres")))
        {
            admin.Open();
            bool exists = new NpgsqlCommand($"SELECT 1 FROM pg_database WHERE datname = {Tr.Quote(name)}", admin).ExecuteScalar() != null;
            if (exists)
            {
                string old = null;
                try
                {
                    using var c = new NpgsqlConnection(Cs(name)); c.Open();
                    old = new NpgsqlCommand("SELECT v FROM public.tsql_meta WHERE k = 'hash'", c).ExecuteScalar() as string;
                }
                catch (PostgresException) { }
                if (old == hash) { Console.WriteLine($"database {database} is up to date"); return; }
                Console.WriteLine($"database {database}: db/ or the stand-in changed, loading it again");
                NpgsqlConnection.ClearAllPools();
                new NpgsqlCommand($"DROP DATABASE \"{name}\" WITH (FORCE)", admin).ExecuteNonQuery();
            }
            new NpgsqlCommand($"CREATE DATABASE \"{name}\" ENCODING 'UTF8' TEMPLATE template0 LC_COLLATE 'C.UTF-8' LC_CTYPE 'C.UTF-8'", admin).ExecuteNonQuery();
            new NpgsqlCommand($"REVOKE CONNECT, TEMPORARY ON DATABASE \"{name}\" FROM PUBLIC", admin).ExecuteNonQuery();
        }
        using var pg = new NpgsqlConnection(Cs(name)); pg.Open();
        new NpgsqlCommand(setup, pg).ExecuteNonQuery();
        var x = new Exec(pg, database, "loader") { Loader = true };
        int errors = 0; string file = null;
        x.OnError = e => { errors++; Console.Error.WriteLine($"{file}:{e.Line}: Msg {e.Number}, Level {e.Class}: {e.Message}"); };
        foreach (var f in files)
        {
            file = Path.GetFileName(f); int line = 1; var sb = new StringBuilder(); int start = 1;
            foreach (var l in File.ReadAllLines(f).Append("GO"))
            {
                // Only a bare GO, optionally followed by a -- comment, ends a batch; a count such
                // as GO 5 does not match, so that line stays in the batch text, whereas sqlcmd
                // runs the batch that many times.
                if (Regex.IsMatch(l, @"^\s*GO\s*(--.*)?$", RegexOptions.IgnoreCase))
                {
                    if (sb.ToString().Trim().Length > 0) { x.W = new TdsWriter(); x.Batch(sb.ToString(), null, start); }
                    sb.Clear(); start = line + 1;
                }
                else sb.Append(l).Append('\n');
                line++;
            }
            x.RollbackAll();
        }
        new NpgsqlCommand(@"DO $$DECLARE s text; r record; BEGIN
            FOR s IN SELECT nspname FROM pg_namespace WHERE nspname NOT LIKE 'pg\_%' AND nspname <> 'information_schema' LOOP
              EXECUTE format('GRANT USAGE, CREATE ON SCHEMA %I TO PUBLIC', s);
              EXECUTE format('GRANT ALL ON ALL TABLES IN SCHEMA %I TO PUBLIC', s);
              EXECUTE format('GRANT ALL ON ALL SEQUENCES IN SCHEMA %I TO PUBLIC', s);
              EXECUTE format('ALTER DEFAULT PRIVILEGES IN SCHEMA %I GRANT ALL ON TABLES TO PUBLIC', s);
              EXECUTE format('ALTER DEFAULT PRIVILEGES IN SCHEMA %I GRANT ALL ON SEQUENCES TO PUBLIC', s);
            END LOOP;
            FOR r IN SELECT a.attrelid FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid WHERE a.attidentity <> '' AND c.relkind = 'r' LOOP
              PERFORM tsql_reseed(r.attrelid::regclass);
            END LOOP; END$$", pg).ExecuteNonQuery();
        new NpgsqlCommand($"INSERT INTO public.tsql_meta VALUES ('hash', {Tr.Quote(hash)}), ('name', {Tr.Quote(database)})", pg).ExecuteNonQuery();
        Catalog.Changed();
        Console.WriteLine($"database {database} loaded from {files.Length} file(s) in {DbDir ?? "(no db folder)"}, {errors} error(s)");
    }
}

// One client connection: TDS packets in and out.
sealed class Conn
{
    readonly Socket sock; readonly NetworkStream ns; int packetSize = 4096, packetId; Exec x;
    readonly BlockingCollection<(int type, int status, byte[] data)> queue = new();
    readonly object gate = new(); bool busy, attn;
    static int spids = 50; readonly int spid = Interlocked.Increment(ref spids);
    public Conn(Socket s) { sock = s; ns = new NetworkStream(s, true); }

    public void Run()
    {
        new Thread(ReadLoop) { IsBackground = true }.Start();
        try
        {
            foreach (var (type, status, data) in queue.GetConsumingEnumerable())
            {
                TdsWriter w = new();
                try
                {
                    switch (type)
                    {
                        case 18: w = PreLogin(); break;
                        case 16: w = Login(data, out var ok); if (!ok) { Send(w); return; } break;
                        case 1: case 3: case 14:
                            if (x == null) return;
                            if ((status & 0x18) != 0) { x.W = new TdsWriter(); x.Reset((status & 0x10) != 0); x.W.Env(18, null, null); } else x.W = new TdsWriter();
                            Request(type, data); w = x.W;
                            break;
                        default: return;
                    }
                }
                catch (Exception e) when (e is not IOException)
                {
                    Console.Error.WriteLine("stand-in internal error: " + e);
                    w = x?.W ?? new TdsWriter();
                    w.Message(false, 50000, 1, 16, "SQL Server stand-in internal error: " + e.Message, "", 1);
                    w.Final(0xFD, 2);
                }
                Send(w);
            }
        }
        catch (IOException) { }
        catch (SocketException) { }
        finally { try { x?.RollbackAll(); x?.Pg.Dispose(); } catch { } sock.Close(); }
    }

    void Request(int type, byte[] data)
    {
        var r = new TdsReader(data); var w = x.W;
        try
        {
            if (type == 1) { r.SkipAllHeaders(); x.Batch(r.Str((data.Length - r.P) / 2)); w.Final(0xFD, 0); }
            else if (type == 3) { x.Rpc(r); w.Final(0xFE, 0); }
            else { Tm(r); w.Done(0xFD, 0, 0, 0); }
        }
        catch (Cancelled) { }
        x.Cancel = false;
    }

    void Tm(TdsReader r)
    {
        r.SkipAllHeaders();
        int req = r.U16();
        string name() => r.More ? r.BVar() : "";
        switch (req)
        {
            case 5: r.B(); name(); x.TranCount = 0; x.Begin(); break;
            case 7: name(); x.Commit(true); if (r.More && r.B() == 1) { r.B(); name(); x.Begin(); } break;
            case 8:
                {
                    var n = name();
                    if (n != "" && x.TranCount > 0) { try { x.Savepoint(n, true); } catch (TsqlError e) { x.W.Message(false, e.Number, 1, 16, e.Message, "", 1); } break; }
                    x.RollbackAll(); if (r.More && r.B() == 1) { r.B(); name(); x.Begin(); }
                    break;
                }
            case 9: x.Savepoint(name(), false); break;
            case 0: x.W.B(0xD1); break;
        }
    }

    TdsWriter PreLogin()
    {
        var w = new TdsWriter();
        byte[][] opts = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
        int[] ids = { 0, 1, 2, 4 }; int off = opts.Length * 5 + 1;
        for (int i = 0; i < opts.Length; i++) { w.B(ids[i]); w.B(off >> 8); w.B(off); w.B(0); w.B(opts[i].Length); off += opts[i].Length; }
        w.B(0xFF); foreach (var o in opts) w.Raw(o);
        return w;
    }

    TdsWriter Login(byte[] d, out bool ok)
    {
        var w = new TdsWriter(); ok = false;
        int U(int o) => d[o] | d[o + 1] << 8;
        string F(int o) => Encoding.Unicode.GetString(d, U(o), U(o + 2) * 2);
        packetSize = Math.Clamp(BitConverter.ToInt32(d, 8), 512, 32767);
        var user = F(40); var db = F(68);
        var pwb = d.AsSpan(U(44), U(46) * 2).ToArray();
        for (int i = 0; i < pwb.Length; i++) { int b = pwb[i] ^ 0xA5; pwb[i] = (byte)((b << 4 | b >> 4) & 0xFF); }
        var pw = Encoding.Unicode.GetString(pwb);
        if (db == "") db = Program.Database;
        string fail = null; int num = 18456;
        try
        {
            string role;
            using (var a = new NpgsqlConnection(Program.Cs("postgres")))
            {
                a.Open();
                // The login name is matched to a login role case-insensitively, with an exact-case
                // match winning, and the password is checked only by PostgreSQL when the
                // connection opens; no SQL Server login or password policy applies.
                role = new NpgsqlCommand($"SELECT rolname FROM pg_roles WHERE rolcanlogin AND lower(rolname) = lower({Tr.Quote(user)}) ORDER BY rolname = {Tr.Quote(user)} DESC LIMIT 1", a).ExecuteScalar() as string;
            }
            if (role == null) fail = $"Login failed for user '{user}'.";
            else
            {
                Program.LoadOnce(db);
                var pg = new NpgsqlConnection(Program.Cs(Program.PgDb(db), role, pw));
                try { pg.Open(); }
                catch (PostgresException e) when (e.SqlState is "3D000" or "42501") { num = 4060; fail = $"Cannot open database \"{db}\" requested by the login. The login failed."; }
                catch (PostgresException) { fail = $"Login failed for user '{user}'."; }
                if (fail == null) x = new Exec(pg, db, role);
            }
        }
        catch (Exception e) when (e is NpgsqlException or SocketException) { fail = $"Login failed for user '{user}'. The SQL Server stand-in cannot reach PostgreSQL: {e.Message}"; }
        if (fail != null)
        {
            w.Message(false, num, 1, num == 18456 ? 14 : 11, fail, "", 1);
            if (num != 18456) w.Message(false, 18456, 1, 14, $"Login failed for user '{user}'.", "", 1);
            w.Done(0xFD, 2, 0, 0);
            return w;
        }
        ok = true;
        w.Env(1, db, "master");
        w.Message(true, 5701, 2, 0, $"Changed database context to '{db}'.", "", 1);
        w.EnvBin(7, TdsWriter.Collation, null);
        // The language is fixed to русский whatever LOGIN7 asks for, whereas SQL Server sets the
        // language the client requests or the login's default language.
        w.Env(2, "русский", "");
        w.Message(true, 5703, 1, 0, "Changed language setting to русский.", "", 1);
        var prog = "Microsoft SQL Server";
        w.B(0xAD); w.U16(1 + 4 + 1 + prog.Length * 2 + 4); w.B(1); w.Raw(new byte[] { 0x74, 0, 0, 4 }); w.BVar(prog); w.Raw(new byte[] { 15, 0, 0x07, 0xD0 });
        w.Env(4, packetSize.ToString(), "4096");
        if ((d[27] & 0x10) != 0) { w.B(0xAE); w.B(0xFF); }
        w.Done(0xFD, 0, 0, 0);
        return w;
    }

    void ReadLoop()
    {
        try
        {
            var hdr = new byte[8];
            while (true)
            {
                var msg = new MemoryStream(); int type = 0, status0 = -1, status;
                do
                {
                    ns.ReadExactly(hdr);
                    type = hdr[0]; status = hdr[1]; if (status0 < 0) status0 = status;
                    var body = new byte[(hdr[2] << 8 | hdr[3]) - 8];
                    ns.ReadExactly(body); msg.Write(body);
                } while ((status & 1) == 0);
                if (type == 6)
                {
                    lock (gate)
                    {
                        if (busy) { attn = true; x?.Abort(); }
                        else SendRaw(Done(0x20));
                    }
                    continue;
                }
                lock (gate) busy = true;
                queue.Add((type, status0, msg.ToArray()));
            }
        }
        catch (Exception) { queue.CompleteAdding(); }
    }

    static TdsWriter Done(int status) { var w = new TdsWriter(); w.Done(0xFD, status, 0, 0); return w; }

    void Send(TdsWriter w)
    {
        lock (gate)
        {
            if (attn) { w = Done(0x20); attn = false; }
            SendRaw(w); busy = false;
        }
    }

    void SendRaw(TdsWriter w)
    {
        var data = w.S.ToArray(); int max = packetSize - 8, pos = 0;
        do
        {
            int n = Math.Min(max, data.Length - pos); bool last = pos + n >= data.Length;
            var pk = new byte[n + 8];
            pk[0] = 4; pk[1] = (byte)(last ? 1 : 0); pk[2] = (byte)((n + 8) >> 8); pk[3] = (byte)(n + 8);
            pk[4] = (byte)(spid >> 8); pk[5] = (byte)spid; pk[6] = (byte)(++packetId); pk[7] = 0;
            Array.Copy(data, pos, pk, 8, n); ns.Write(pk); pos += n;
        } while (pos < data.Length);
    }
}
