// Stand-in for Microsoft SQL Server (test stand-in, not the real server): T-SQL lexer,
// statement parser and the translation of T-SQL statements into PostgreSQL.
using System.Globalization;
using System.Text;
namespace SqlStandIn;

enum K { Word, Id, Str, Num, Var, Op }

sealed class Tok
{
    public K K; public string S, U; public int Line, Pos;
    public Tok(K k, string s, int line, int pos = 0) { K = k; S = s; U = k == K.Word ? s.ToUpperInvariant() : s; Line = line; Pos = pos; }
    public bool Is(string w) => K == K.Word && U == w;
    public bool Op(string o) => K == K.Op && S == o;
    public bool Name => K is K.Word or K.Id;
    public override string ToString() => S;
}

static class Lex
{
    static bool At(string s, int i, char c) => i < s.Length && s[i] == c;
    static readonly string[] Ops2 = { "<>", "!=", ">=", "<=", "!<", "!>", "+=", "-=", "*=", "/=", "%=", "&=", "|=", "^=", "::" };

    public static List<Tok> Run(string s, int line = 1)
    {
        var r = new List<Tok>(); int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i];
            if (c == '\n') { line++; i++; continue; }
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && At(s, i + 1, '-')) { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && At(s, i + 1, '*'))
            {
                int d = 0;
                do
                {
                    if (s[i] == '/' && At(s, i + 1, '*')) { d++; i += 2; }
                    else if (s[i] == '*' && At(s, i + 1, '/')) { d--; i += 2; }
                    else { if (s[i] == '\n') line++; i++; }
                } while (d > 0 && i < n);
                continue;
            }
            int st = i, l0 = line;
            if ((c == 'N' || c == 'n') && At(s, i + 1, '\'')) { i++; c = '\''; }
            if (c == '\'' || c == '[' || c == '"')
            {
                char e = c == '[' ? ']' : c; var sb = new StringBuilder(); i++;
                while (i < n)
                {
                    if (s[i] == e) { if (At(s, i + 1, e)) { sb.Append(e); i += 2; } else break; }
                    else { if (s[i] == '\n') line++; sb.Append(s[i++]); }
                }
                i++; r.Add(new Tok(c == '\'' ? K.Str : K.Id, sb.ToString(), l0, st)); continue;
            }
            if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                if (c == '0' && (At(s, i + 1, 'x') || At(s, i + 1, 'X'))) { i += 2; while (i < n && Uri.IsHexDigit(s[i])) i++; }
                else
                {
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '-' || s[i + 1] == '+') && i + 2 < n && char.IsDigit(s[i + 2]))))
                    { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                }
                r.Add(new Tok(K.Num, s[st..i], l0, st)); continue;
            }
            if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
            {
                i++; while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] is '_' or '@' or '#' or '$')) i++;
                var w = s[st..i]; r.Add(new Tok(w[0] == '@' ? K.Var : K.Word, w, l0, st)); continue;
            }
            var two = i + 1 < n ? s.Substring(i, 2) : "";
            if (Array.IndexOf(Ops2, two) >= 0) { r.Add(new Tok(K.Op, two, l0, st)); i += 2; }
            else { r.Add(new Tok(K.Op, c.ToString(), l0, st)); i++; }
        }
        return r;
    }
}

// One statement of a batch; compound ones (IF, WHILE, BEGIN…END, TRY) carry their parts.
sealed class St
{
    public string K = "SQL"; public List<Tok> T = new(); public List<St> A, B; public int Line;
    public string First => T.Count > 0 && T[0].K == SqlStandIn.K.Word ? T[0].U : "";
}

static class Parse
{
    static readonly HashSet<string> Starters = new() { "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "SET", "IF", "ELSE", "WHILE", "BEGIN", "END", "EXEC", "EXECUTE", "RETURN", "PRINT", "RAISERROR", "CREATE", "ALTER", "DROP", "TRUNCATE", "COMMIT", "ROLLBACK", "SAVE", "USE", "GRANT", "REVOKE", "DENY", "MERGE", "BREAK", "CONTINUE", "WITH", "GOTO", "THROW", "OPEN", "CLOSE", "FETCH", "DEALLOCATE", "WAITFOR" };

    public static List<St> Batch(List<Tok> t)
    {
        int p = 0; var r = new List<St>();
        while (true)
        {
            var s = One(t, ref p);
            if (s != null) { r.Add(s); continue; }
            if (p >= t.Count) return r;
            throw new TsqlError(156, $"Incorrect syntax near the keyword '{t[p].S}'.", line: t[p].Line);
        }
    }

    static bool Nx(List<Tok> t, int p, string w) => p < t.Count && t[p].Is(w);

    static St One(List<Tok> t, ref int p)
    {
        while (p < t.Count && t[p].Op(";")) p++;
        if (p >= t.Count) return null;
        var k = t[p]; var s = new St { Line = k.Line };
        switch (k.K == K.Word ? k.U : "")
        {
            case "ELSE": case "END": return null;
            case "BEGIN" when Nx(t, p + 1, "TRY"):
                p += 2; s.K = "TRY"; s.A = Block(t, ref p, "TRY");
                if (!Nx(t, p, "BEGIN") || !Nx(t, p + 1, "CATCH")) throw new TsqlError(102, "Incorrect syntax near 'END TRY'.", line: k.Line);
                p += 2; s.B = Block(t, ref p, "CATCH"); return s;
            case "BEGIN" when !(Nx(t, p + 1, "TRAN") || Nx(t, p + 1, "TRANSACTION") || Nx(t, p + 1, "DISTRIBUTED")):
                p++; s.K = "BLOCK"; s.A = Block(t, ref p, null); return s;
            case "IF": case "WHILE":
                s.K = k.U; p++; s.T = Scan(t, ref p, true);
                s.A = new() { One(t, ref p) ?? throw new TsqlError(102, "Incorrect syntax near the end of the IF statement.", line: k.Line) };
                if (s.K == "IF" && Nx(t, p, "ELSE")) { p++; s.B = new() { One(t, ref p) }; }
                return s;
            case "CREATE": case "ALTER":
                {
                    int q = p + 1; if (Nx(t, q, "OR")) q += 2;
                    if (q < t.Count && t[q].U is "PROC" or "PROCEDURE" or "VIEW" or "FUNCTION" or "TRIGGER")
                    { s.T = t.GetRange(p, t.Count - p); p = t.Count; return s; }
                    break;
                }
        }
        s.T = Scan(t, ref p, false);
        return s;
    }

    static List<St> Block(List<Tok> t, ref int p, string kind)
    {
        var r = new List<St>();
        while (p < t.Count && !t[p].Is("END")) { var s = One(t, ref p); if (s == null) break; r.Add(s); }
        if (p >= t.Count) throw new TsqlError(102, "Incorrect syntax near the end of the batch; END expected.", line: t[^1].Line);
        p++; if (kind != null && Nx(t, p, kind)) p++;
        return r;
    }

    static List<Tok> Scan(List<Tok> t, ref int p, bool cond)
    {
        var r = new List<Tok>(); int d = 0, cs = 0; string head = cond ? "IF" : t[p].U, main = null; bool sawSet = false;
        for (; p < t.Count; p++)
        {
            var k = t[p];
            if (k.Op("(")) d++;
            else if (k.Op(")")) d--;
            else if (d == 0 && k.Op(";")) { if (!cond) p++; break; }
            else if (d == 0 && k.K == K.Word && r.Count > 0)
            {
                var u = k.U; var pv = r[^1]; var pu = pv.K == K.Word ? pv.U : pv.S;
                if (u == "CASE") cs++;
                else if (u == "END" && cs > 0) cs--;
                else if (u == "ELSE" && cs > 0) { }
                else if (u == "VALUES" && head == "INSERT") main ??= u;   // INSERT … VALUES (…) ends before a following SELECT
                else if (Starters.Contains(u))
                {
                    bool cont = false;
                    if (head is "GRANT" or "REVOKE" or "DENY") cont = pu == head || pu == "," || pu == "ALL";
                    else switch (u)
                    {
                        case "WITH":
                            cont = !(p + 2 < t.Count && t[p + 1].Name && (t[p + 2].Is("AS") || t[p + 2].Op("("))) || t[p + 1].Is("CHECK") || t[p + 1].Is("NOCHECK"); break;
                        case "SELECT":
                            cont = pu is "UNION" or "ALL" or "EXCEPT" or "INTERSECT" || (pu == "FOR" && head == "DECLARE") || ((head is "INSERT" or "WITH") && main == null);
                            if (cont && main == null && head is "INSERT" or "WITH") main = u; break;
                        case "INSERT": case "UPDATE": case "DELETE": case "MERGE":
                            cont = (pu is "ON" && head is "CREATE" or "ALTER") || (pu is "THEN" && head == "MERGE") || (pu == "FOR" && head == "DECLARE") || (head == "WITH" && main == null);
                            if (cont && main == null && head == "WITH") main = u; break;
                        case "SET":
                            cont = (head == "UPDATE" || main == "UPDATE") && !sawSet || (pu is "DELETE" or "UPDATE" && head is "CREATE" or "ALTER") || (head == "ALTER" && r.Count > 1 && r[1].Is("DATABASE")) || (pu == "UPDATE" && head == "MERGE");
                            sawSet |= cont; break;
                        case "EXEC": case "EXECUTE": cont = head == "INSERT" && main == null; if (cont) main = u; break;
                        case "DROP": cont = head == "ALTER"; break;
                        case "IF": cont = pu is "TABLE" or "VIEW" or "PROCEDURE" or "PROC" or "FUNCTION" or "INDEX" or "SCHEMA" or "TRIGGER"; break;
                    }
                    if (!cont) break;
                }
            }
            r.Add(k);
        }
        return r;
    }
}

// The translation of one T-SQL statement (token list) into one PostgreSQL statement.
sealed partial class Tr
{
    public interface IEnv { string Lit(string var); string TableVar(string var); string Sys(string name); string Db { get; } }

    readonly List<Tok> t; readonly IEnv env;
    public readonly Dictionary<string, string> Names = new();   // lower-case name -> spelling in the query
    public readonly List<string> Assign = new();                // SELECT @v = … targets, in order
    public readonly Dictionary<int, string> Hints = new();      // select-list position -> T-SQL type of a CAST/CONVERT
    public readonly Dictionary<int, string> Items = new();      // select-list position -> the item's name as written
    public string Kind = "other";

    public Tr(List<Tok> toks, IEnv e)
    {
        t = toks; env = e;
        foreach (var k in t) if (k.Name && !Names.ContainsKey(k.S.ToLowerInvariant())) Names[k.S.ToLowerInvariant()] = k.S;
        for (int i = 0; i < t.Count - 1; i++) if (t[i].Is("AS") && t[i + 1].K == K.Str) Names.TryAdd(t[i + 1].S.ToLowerInvariant(), t[i + 1].S);
    }

    static readonly HashSet<string> PgReserved = new() { "limit", "offset", "analyse", "analyze", "lateral", "window", "returning", "only", "placing", "symmetric", "asymmetric", "both", "leading", "trailing", "array", "do", "variadic", "verbose", "freeze", "ilike", "similar", "concurrently", "tablesample", "collation", "initially", "deferrable", "overlaps", "notnull", "localtime", "localtimestamp", "current_catalog", "current_role", "user", "natural" };
    static readonly HashSet<string> TsqlWords = new() { "USER", "NATURAL" };

    public static string Id(string s)
    {
        s = s.ToLowerInvariant();
        bool plain = s.Length > 0 && (char.IsLetter(s[0]) || s[0] == '_') && s.All(c => char.IsLetterOrDigit(c) || c == '_') && s.All(c => c < 128);
        // Every identifier, bracketed or not, is folded to lower case here, so two names that
        // differ only by case always name the same object. SQL Server does the same under its
        // default case-insensitive collation, but under a case-sensitive collation it keeps such
        // names apart.
        return plain && !PgReserved.Contains(s) ? s : "\"" + s.Replace("\"", "\"\"") + "\"";
    }
    /// <summary>
    /// NUL characters are removed from string literals here. SQL Server keeps CHAR(0) inside a
    /// string.
    /// </summary>
    public static string Quote(string s) => "'" + s.Replace("\0", "").Replace("'", "''") + "'";

    // a T-SQL type at t[i] -> (T-SQL name, PostgreSQL type); col: a table column (strings become citext)
    public static (string ts, string pg) Type(List<Tok> t, ref int i, bool col)
    {
        var n = t[i].S.ToLowerInvariant(); i++;
        if (n == "double" && i < t.Count && t[i].Is("PRECISION")) { i++; n = "float"; }
        if (n == "national" && i < t.Count) { n = "n" + t[i].S.ToLowerInvariant(); i++; if (i < t.Count && t[i].Is("VARYING")) { i++; n = "nvarchar"; } }
        if (n.Contains('.')) n = n[(n.LastIndexOf('.') + 1)..];
        string a = null;
        if (i < t.Count && t[i].Op("("))
        {
            var sb = new StringBuilder(); i++;
            while (i < t.Count && !t[i].Op(")")) sb.Append(t[i++].S.ToLowerInvariant());
            i++; a = sb.ToString();
        }
        int len = a != null && int.TryParse(a, out var l) ? l : 0;
        // datetime2 keeps at most 6 fractional digits here, so datetime2 and datetime2(7) lose the
        // seventh digit that SQL Server stores. A character type with no length, or any
        // character-typed table column, becomes unbounded citext. As a result, CAST(x AS varchar)
        // does not cut to SQL Server's default of 30 characters, and a value too long for a column
        // is stored whole instead of raising SQL Server's truncation error.
        return n switch
        {
            "int" or "integer" => ("int", "integer"),
            "bigint" => ("bigint", "bigint"),
            "smallint" => ("smallint", "smallint"),
            "tinyint" => ("tinyint", "t_tinyint"),
            "bit" => ("bit", "t_bit"),
            "decimal" or "numeric" or "dec" => ("decimal", $"numeric({a ?? "18,0"})"),
            "money" => ("money", "t_money"),
            "smallmoney" => ("smallmoney", "t_smallmoney"),
            "float" => len is > 0 and <= 24 ? ("real", "real") : ("float", "double precision"),
            "real" => ("real", "real"),
            "datetime" => ("datetime", "t_datetime"),
            "smalldatetime" => ("smalldatetime", "t_smalldatetime"),
            "datetime2" => ("datetime2", $"timestamp({Math.Min(6, a == null ? 7 : len)})"),
            "date" => ("date", "date"),
            "time" => ("time", "time"),
            "datetimeoffset" => ("datetimeoffset", "timestamptz"),
            "char" or "nchar" or "varchar" or "nvarchar" or "text" or "ntext" or "sysname" or "character" =>
                (n, col || len == 0 ? "citext" : (n is "char" or "nchar" or "character" ? $"char({len})" : $"varchar({len})")),
            "uniqueidentifier" => ("uniqueidentifier", "uuid"),
            "varbinary" or "binary" or "image" or "timestamp" or "rowversion" => ("varbinary", "bytea"),
            "xml" or "sql_variant" or "hierarchyid" => (n, "text"),
            _ => (n, Id(n)),
        };
    }

    // schema-qualified object name at t[i] (one to three parts) -> PostgreSQL name
    public string QName(ref int i, out string last)
    {
        var parts = new List<string>();
        while (true)
        {
            if (t[i].Op(".")) parts.Add(""); else { parts.Add(t[i].S); i++; }
            if (i < t.Count && t[i].Op(".")) { i++; continue; }
            break;
        }
        last = parts[^1];
        if (parts.Count > 2) parts.RemoveRange(0, parts.Count - 2);
        if (parts.Count == 2 && parts[0] == "") parts[0] = "dbo";
        if (last.StartsWith('#')) return Id(last);
        return string.Join(".", parts.Select(Id));
    }

    public int Close(int i) // index of the ')' matching t[i] == '('
    {
        for (int d = 0; i < t.Count; i++) { if (t[i].Op("(")) d++; else if (t[i].Op(")") && --d == 0) return i; }
        throw new TsqlError(102, "Incorrect syntax near ')'.");
    }

    public List<(int a, int b)> Args(int open, int close)
    {
        var r = new List<(int, int)>(); int s = open + 1, d = 0;
        for (int i = open + 1; i < close; i++)
        {
            if (t[i].Op("(")) d++; else if (t[i].Op(")")) d--;
            else if (d == 0 && t[i].Op(",")) { r.Add((s, i)); s = i + 1; }
        }
        r.Add((s, close)); return r;
    }

    static readonly HashSet<string> DateParts = new() { "DATEADD", "DATEDIFF", "DATEPART", "DATENAME" };
    static readonly HashSet<string> ClauseEnd = new() { "FROM", "INTO", "WHERE", "GROUP", "ORDER", "HAVING", "UNION", "EXCEPT", "INTERSECT", "FOR", "OPTION" };

    public string Run() => Tx(0, t.Count, true);

    // translates t[a..b); top: the statement's own level (select-list rules apply)
    public string Tx(int a, int b, bool top = false)
    {
        var o = new Out(); var lim = new Dictionary<int, string>(); int d = 0;
        // the depths in an ORDER BY list: each item gets NULLS FIRST (ASC) or NULLS LAST (DESC), SQL Server's order
        var ord = new HashSet<int>();
        void Nulls() => o.Add(o[o.Count - 1] == "DESC" ? "NULLS LAST" : "NULLS FIRST");
        bool sel = false, union = false, ordU = false; int item = 0; string alias = null; int castEnd = -1, itemStart = -1; string castType = null; bool star = false;
        void EndItem(int at)
        {
            var last = t[at - 1]; var sp = alias ?? (last.Name || last.K == K.Str ? last.S : null);
            if (sp != null) Items.TryAdd(item, sp);
            int extra = o.Count - castEnd;
            if (castType != null && (extra is 0 or 1 || (extra == 2 && o[castEnd] == "AS"))) Hints[item] = castType;
            if (alias != null) { o.Add("AS"); o.Add(Id(alias)); alias = null; }
            castType = null;
        }
        if (top && a < b && t[a].Is("WITH")) { o.Add("WITH RECURSIVE"); a++; }
        if (top && a < b) Kind = t[a].U switch { "SELECT" => "select", "INSERT" => "insert", "UPDATE" => "update", "DELETE" => "delete", _ => Kind };
        if (top && Kind == "other" && t[0].Is("WITH"))
            for (int i = a, dd = 0; i < b; i++)
            {
                if (t[i].Op("(")) dd++; else if (t[i].Op(")")) dd--;
                else if (dd == 0 && t[i].U is "SELECT" or "INSERT" or "UPDATE" or "DELETE") { Kind = t[i].U.ToLowerInvariant(); break; }
            }
        for (int i = a; i < b; i++)
        {
            var k = t[i]; var u = k.K == K.Word ? k.U : null; Tok nx = i + 1 < b ? t[i + 1] : null;
            if (sel && d == 0)
            {
                if (k.Op(",")) { EndItem(i); item++; o.Add(","); itemStart = o.Count; CheckItemStart(ref i); continue; }
                if (u != null && ClauseEnd.Contains(u)) { EndItem(i); sel = false; }
            }
            if (k.K == K.Op)
            {
                if (k.S == "(") { d++; o.Add("("); }
                else if (k.S == ")") { if (ord.Remove(d)) Nulls(); if (lim.Remove(d, out var l)) { o.Add("LIMIT"); o.Add(l); } d--; o.Add(")"); }
                else if (k.S == "*" && sel && d == 0 && (o.Count == itemStart || t[i - 1].Op("."))) { star = true; o.Add("*"); }
                else { if (k.S == "," && ord.Contains(d)) Nulls(); o.Add(k.S); }
                continue;
            }
            if (k.K == K.Str)
            {
                o.Add(i > a && t[i - 1].Is("AS") ? Id(k.S) : Quote(k.S));
                continue;
            }
            if (k.K == K.Num)
            {
                o.Add(k.S.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? $"'\\x{k.S[2..]}'::bytea" : k.S);
                continue;
            }
            if (k.K == K.Var)
            {
                if (k.S.StartsWith("@@")) o.Add(env.Sys(k.S.ToUpperInvariant()));
                else o.Add(env.TableVar(k.S) ?? env.Lit(k.S));
                continue;
            }
            if (u == "ORDER" && nx != null && nx.Is("BY")) ord.Add(d);
            else if (u is "OFFSET" or "FOR" or "OPTION" or "ROWS" or "RANGE" or "UNION" or "EXCEPT" or "INTERSECT" && ord.Remove(d)) Nulls();
            if (top && d == 0 && u is "UNION" or "EXCEPT" or "INTERSECT") union = true;
            else if (top && d == 0 && u == "ORDER" && union) ordU = true;
            else if (ordU && d == 0 && k.Name && nx != null && nx.Op(".") && i + 2 < b && t[i + 2].Name) { i++; continue; } // ORDER BY t.col after UNION: the output column col
            if (k.K == K.Id || u == null) { o.Add(Ident(ref i, b)); continue; }
            switch (u)
            {
                case "SELECT":
                    {
                        o.Add("SELECT"); int j = i + 1;
                        if (j < b && (t[j].Is("DISTINCT") || t[j].Is("ALL"))) o.Add(t[j++].U);
                        if (j < b && t[j].Is("TOP"))
                        {
                            string l;
                            if (t[j + 1].Op("(")) { int c = Close(j + 1); l = Tx(j + 1, c + 1); j = c + 1; } else { l = Tx(j + 1, j + 2); j += 2; }
                            // TOP n PERCENT sets no limit here, so every row is returned. SQL
                            // Server returns only that percentage of the rows.
                            bool pct = j < b && t[j].Is("PERCENT"); if (pct) j++;
                            // WITH TIES is skipped, so TOP n WITH TIES returns exactly n rows. SQL
                            // Server also returns the rows that tie with the last row in the ORDER
                            // BY.
                            if (j + 1 < b && t[j].Is("WITH") && t[j + 1].Is("TIES")) j += 2;
                            if (!pct) lim[d] = l;
                        }
                        i = j - 1;
                        if (top && d == 0 && !sel && item == 0) { sel = true; itemStart = o.Count; CheckItemStart(ref i); }
                        continue;
                    }
                // ISNULL becomes COALESCE, so the result type follows PostgreSQL's COALESCE
                // resolution. In SQL Server, ISNULL always takes the type of its first argument,
                // and it can cut the replacement value to fit that type.
                case "ISNULL" when nx != null && nx.Op("("): o.Add("COALESCE"); continue;
                case "COUNT_BIG": o.Add("count"); continue;
                // LIKE always matches case-insensitively here. In SQL Server, case sensitivity
                // follows the collation of the compared values.
                case "LIKE": o.Add("ILIKE"); continue;
                // The COLLATE keyword and the collation name after it are both dropped, so an
                // explicit collation never changes comparison or sorting here, unlike in SQL
                // Server.
                case "COLLATE": i++; continue;
                // The locking hints NOLOCK, ROWLOCK, READPAST, UPDLOCK and HOLDLOCK are removed
                // and have no effect here. SQL Server applies them to locking and isolation.
                case "NOLOCK" or "ROWLOCK" or "READPAST" or "UPDLOCK" or "HOLDLOCK" when i > a && t[i - 1].Op("(") && nx != null && nx.Op(")"):
                    o.Pop(); i++; continue;
                case "WITH" when nx != null && nx.Op("("):
                    i = Close(i + 1); continue;
                case "CONVERT" or "TRY_CONVERT" or "CAST" or "TRY_CAST" when nx != null && nx.Op("("):
                    {
                        int c = Close(i + 1); string ts;
                        // TRY_CAST and TRY_CONVERT become a plain CAST here, so a value that
                        // cannot be converted raises an error. SQL Server returns NULL for these
                        // two functions.
                        o.Add(Cast(i, c, u.EndsWith("CAST"), out ts));
                        if (sel && d == 0 && itemStart == o.Count - 1) { castType = ts; castEnd = o.Count; }
                        i = c; continue;
                    }
                case "ERROR_MESSAGE" or "ERROR_NUMBER" or "ERROR_SEVERITY" or "ERROR_STATE" or "ERROR_LINE" or "ERROR_PROCEDURE" when nx != null && nx.Op("("):
                    o.Add(env.Sys(u)); i += 2; continue;
            }
            if (DateParts.Contains(u) && nx != null && nx.Op("(") && i + 3 < b && t[i + 3].Op(","))
            {
                o.Add(u.ToLowerInvariant()); o.Add("("); o.Add(Quote(t[i + 2].S.ToLowerInvariant())); i += 2; d++; continue;
            }
            if (top && i == a && u == "INSERT" && nx != null && !nx.Is("INTO")) { o.Add("INSERT INTO"); continue; }
            if (top && i == a && u == "DELETE" && nx != null && !nx.Is("FROM")) { o.Add("DELETE FROM"); continue; }
            if (u == "INTO" && nx != null && nx.S.StartsWith('#') && Kind == "select") { o.Add("INTO TEMP"); continue; }
            if (nx != null && nx.Op("(") && !TsqlWords.Contains(u) && Funcs.Contains(u)) { o.Add(u.ToLowerInvariant()); continue; }
            if (nx != null && (nx.Op(".") || (i > a && t[i - 1].Op("."))) || !Keywords.Contains(u) || u.StartsWith('#')) { o.Add(Ident(ref i, b)); continue; }
            o.Add(u);
        }
        if (sel) EndItem(b);
        if (ord.Remove(d)) Nulls();
        foreach (var l in lim.Where(x => x.Key <= 0)) { o.Add("LIMIT"); o.Add(l.Value); }
        if (star) { Hints.Clear(); Items.Clear(); }
        return o.ToString();

        void CheckItemStart(ref int i)
        {
            int j = i + 1;
            if (j + 1 < b && t[j].K == K.Var && t[j + 1].Op("=")) { Assign.Add(t[j].S); i = j + 1; }
            else if (j + 1 < b && t[j].Name && t[j + 1].Op("=") && !(j + 2 < b && t[j + 2].Op("="))) { alias = t[j].S; i = j + 1; }
        }
    }

    string Ident(ref int i, int b)
    {
        var k = t[i];
        // database.schema.object and database..object: drop the database part
        if (i + 2 < b && t[i + 1].Op(".") && t[i + 2].Op(".")) { i += 2; return "dbo."; }
        if (i + 4 < b && t[i + 1].Op(".") && t[i + 3].Op(".") && t[i + 2].Name && t[i + 4].Name && !(i > 0 && t[i - 1].Op(".")) && string.Equals(k.S, env.Db, StringComparison.OrdinalIgnoreCase))
        { i += 1; return ""; }
        if (i + 1 < b && t[i + 1].Op(".") && k.S.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase)) return "tsql_information_schema";
        return Id(k.S);
    }

    string Cast(int i, int c, bool isCast, out string ts)
    {
        var args = Args(i + 1, c);
        int ta, tb; string ex, style = null;
        if (isCast)
        {
            int asAt = -1;
            for (int j = i + 2, dd = 0; j < c; j++) { if (t[j].Op("(")) dd++; else if (t[j].Op(")")) dd--; else if (dd == 0 && t[j].Is("AS")) asAt = j; }
            if (asAt < 0) throw new TsqlError(102, "Incorrect syntax near 'CAST'.");
            ex = Tx(i + 2, asAt); ta = asAt + 1; tb = c;
        }
        else
        {
            if (args.Count < 2) throw new TsqlError(102, "Incorrect syntax near 'CONVERT'.");
            ta = args[0].a; tb = args[0].b; ex = Tx(args[1].a, args[1].b);
            if (args.Count > 2) style = Tx(args[2].a, args[2].b);
        }
        int p = ta; var (tsn, pg) = Type(t, ref p, false); ts = tsn;
        bool str = tsn is "char" or "nchar" or "varchar" or "nvarchar" or "text" or "ntext" or "sysname";
        // A CONVERT style is used only when the target is a string or date type. For any other
        // target, such as CONVERT(varbinary, '0x1A', 1), the style is dropped, whereas SQL Server
        // applies binary styles.
        if (style != null && str) ex = $"tsql_tostr({ex}, {style})";
        else if (style != null && tsn is "datetime" or "smalldatetime" or "date" or "datetime2") ex = $"tsql_todt({ex}, {style})";
        var r = $"CAST({ex} AS {pg})";
        return str && pg != "citext" ? $"CAST({r} AS citext)" : r;
    }

    static readonly HashSet<string> Funcs = new() { "LEN", "CHARINDEX", "GETDATE", "GETUTCDATE", "SYSDATETIME", "NEWID", "SCOPE_IDENTITY", "IDENT_CURRENT", "OBJECT_ID", "YEAR", "MONTH", "DAY", "SPACE", "REPLICATE", "SQUARE", "ISNUMERIC", "DATALENGTH", "SUSER_SNAME", "SUSER_NAME", "USER_NAME", "DB_NAME", "LEFT", "RIGHT", "EOMONTH", "STR", "IIF", "ROUND" };

    static readonly HashSet<string> Keywords = new()
    {
        "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "NULL", "IS", "IN", "AS", "ON", "JOIN", "INNER", "LEFT", "RIGHT", "FULL", "OUTER", "CROSS",
        "GROUP", "BY", "ORDER", "HAVING", "ASC", "DESC", "DISTINCT", "ALL", "UNION", "EXCEPT", "INTERSECT", "CASE", "WHEN", "THEN", "ELSE", "END",
        "BETWEEN", "EXISTS", "LIKE", "ESCAPE", "INSERT", "INTO", "VALUES", "UPDATE", "SET", "DELETE", "DEFAULT", "WITH", "TOP", "PERCENT", "CREATE",
        "TABLE", "VIEW", "INDEX", "UNIQUE", "PRIMARY", "KEY", "FOREIGN", "REFERENCES", "CONSTRAINT", "CHECK", "CASCADE", "NO", "ACTION", "ALTER",
        "ADD", "DROP", "COLUMN", "SCHEMA", "OVER", "PARTITION", "ROWS", "RANGE", "UNBOUNDED", "PRECEDING", "FOLLOWING", "CURRENT", "ROW", "APPLY",
        "COALESCE", "NULLIF", "CAST", "SUM", "COUNT", "MIN", "MAX", "AVG", "ABS", "IF", "TRUNCATE", "OUTPUT", "INCLUDE", "TRUE", "FALSE", "RECURSIVE",
        "FETCH", "NEXT", "ONLY", "OFFSET", "FIRST", "TIES", "USING", "SOME", "ANY", "CURRENT_TIMESTAMP", "CURRENT_USER", "SESSION_USER", "SYSTEM_USER",
        "ROW_NUMBER", "RANK", "DENSE_RANK", "NTILE", "LAG", "LEAD", "UPPER", "LOWER", "LTRIM", "RTRIM", "SUBSTRING", "REPLACE", "FLOOR", "CEILING", "POWER",
        "SQRT", "SIGN", "REVERSE", "CONCAT", "STUFF",
    };
}

// Output with the spacing of hand-written SQL.
sealed class Out
{
    readonly List<string> p = new();
    public int Count => p.Count;
    public string this[int i] => p[i];
    public void Add(string s) { if (!string.IsNullOrEmpty(s)) p.Add(s); }
    public void Pop() { if (p.Count > 0) p.RemoveAt(p.Count - 1); }
    public override string ToString()
    {
        var sb = new StringBuilder();
        for (int i = 0; i < p.Count; i++)
        {
            var s = p[i];
            if (i > 0 && !(s is "," or ")" or "." || s.StartsWith("::") || p[i - 1] is "(" or "." || p[i - 1].EndsWith('.') || (s == "(" && char.IsLetterOrDigit(p[i - 1][^1]) && !IsKw(p[i - 1]))))
                sb.Append(' ');
            sb.Append(s);
        }
        return sb.ToString();
    }
    static bool IsKw(string s) => s is "IN" or "AS" or "EXISTS" or "ON" or "AND" or "OR" or "NOT" or "VALUES" or "KEY" or "INTO" or "FROM" or "JOIN" or "WHEN" or "THEN" or "ELSE" or "SELECT" or "RECURSIVE" or "OVER" or "INCLUDE" or "REFERENCES" or "ILIKE" or "UNIQUE" or "CHECK" or "TABLE" or "WHERE" or "BY";
}

// UPDATE … FROM and DELETE … FROM with joins, T-SQL style → PostgreSQL: the target's own entry in the FROM
// list is dropped and its alias bound to the target; the inner joins of its group become a comma list with
// their ON conditions moved into WHERE (DELETE: USING). Forms this cannot express raise an error.
static class JoinDml
{
    sealed class Item { public int A, B, NameA = -1, NameB, Ca = -1, Cb; public string Alias, Join; }
    static bool JoinWord(Tok x) => x.K == K.Word && x.U is "INNER" or "LEFT" or "RIGHT" or "FULL" or "CROSS" or "OUTER" or "JOIN" or "APPLY";
    static readonly HashSet<string> NotAlias = new() { "INNER", "LEFT", "RIGHT", "FULL", "CROSS", "OUTER", "JOIN", "ON", "APPLY", "WHERE", "OPTION", "WITH" };

    static int Close(List<Tok> t, int i) { for (int d = 0; i < t.Count; i++) { if (t[i].Op("(")) d++; else if (t[i].Op(")") && --d == 0) return i; } return t.Count - 1; }
    static int Find(List<Tok> t, int from, int to, Func<Tok, bool> f)
    {
        for (int i = from, d = 0; i < to; i++) { if (t[i].Op("(")) d++; else if (t[i].Op(")")) d--; else if (d == 0 && f(t[i])) return i; }
        return -1;
    }
    static string Key(List<Tok> t, int a, int b) => string.Join(".", t.GetRange(a, b - a).Where(x => !x.Op(".")).Select(x => x.S.ToLowerInvariant()));
    static TsqlError Err(string m) => new(40000, m + " is not supported by the SQL Server stand-in.");

    public static List<Tok> Fix(List<Tok> t)
    {
        bool upd = t[0].Is("UPDATE"); int p = 1;
        if (!upd && !t[0].Is("DELETE") || t.Count < 4) return t;
        // UPDATE TOP and DELETE TOP always raise an error here. SQL Server supports TOP in both
        // statements.
        if (t[p].Is("TOP")) throw Err($"{t[0].U} TOP");
        if (!upd && t[p].Is("FROM")) p++;
        int ta = p; while (p < t.Count && (p == ta ? t[p].Name || t[p].K == K.Var : t[p].Op(".") || t[p - 1].Op("."))) p++;
        int tb = p;
        int s = upd ? Find(t, tb, t.Count, x => x.Is("SET")) : tb - 1; if (s < 0) return t;
        int w = Find(t, s + 1, t.Count, x => x.Is("WHERE") || x.Is("OPTION")), end = w < 0 ? t.Count : w;
        int f = Find(t, s + 1, end, x => x.Is("FROM")); if (f < 0) return t;
        // the FROM list: groups (split at commas) of joined table sources
        var groups = new List<(List<Item> l, int a, int b)>(); var g = new List<Item>(); int ga = f + 1; bool odd = false;
        for (int i = f + 1; i < end;)
        {
            var it = new Item { Join = "," };
            if (g.Count > 0)
            {
                var js = new List<string>(); while (i < end && JoinWord(t[i])) js.Add(t[i++].U);
                it.Join = js.Contains("APPLY") ? "APPLY" : js.Count == 0 || js[0] == "JOIN" ? "INNER" : js[0];
            }
            it.A = i; if (i >= end) break;
            if (t[i].Op("(")) i = Close(t, i) + 1;
            else { it.NameA = i++; while (i + 1 < end && t[i].Op(".")) i += 2; it.NameB = i; }
            if (i + 1 < end && t[i].Is("WITH") && t[i + 1].Op("(")) i = Close(t, i + 1) + 1;
            if (i < end && t[i].Is("AS")) i++;
            if (i < end && t[i].Name && !(t[i].K == K.Word && NotAlias.Contains(t[i].U))) it.Alias = t[i++].S;
            if (i + 1 < end && t[i].Is("WITH") && t[i + 1].Op("(")) i = Close(t, i + 1) + 1;
            it.B = i;
            if (i < end && t[i].Is("ON"))
            {
                it.Ca = i + 1; int n = Find(t, i + 1, end, x => x.Op(",") || x.Is("ON") || JoinWord(x));
                i = it.Cb = n < 0 ? end : n;
            }
            else if (it.Join is "INNER" or "LEFT" or "RIGHT" or "FULL") odd = true;
            g.Add(it);
            if (i < end && t[i].Op(",")) { groups.Add((g, ga, i)); g = new(); ga = ++i; }
            else if (i < end && !JoinWord(t[i])) { odd = true; i++; }
        }
        if (g.Count > 0) groups.Add((g, ga, end));
        // the target's entry: by alias, else by name
        string tk = Key(t, ta, tb), tl = t[tb - 1].S.ToLowerInvariant();
        var all = groups.SelectMany(x => x.l).ToList();
        bool byName(Item x) => x.NameA >= 0 && (Key(t, x.NameA, x.NameB) == tk || tk == tl && Key(t, x.NameA, x.NameB).Split('.')[^1] == tl);
        var m = all.Where(x => x.Alias != null && x.Alias.ToLowerInvariant() == tk).ToList();
        if (m.Count == 0) m = all.Where(x => x.Alias == null && byName(x)).ToList();
        if (m.Count == 0) m = all.Where(byName).ToList();
        if (m.Count > 1) throw Err($"{t[0].U} … FROM in which the target '{t[tb - 1].S}' stands more than once");
        Item tgt = m.Count == 1 ? m[0] : null;
        if (tgt == null && upd) return t;   // the target is not in the FROM list: PostgreSQL's UPDATE … FROM means the same
        int line = t[0].Line; Tok W(string x) => new(K.Word, x, line); Tok Op(string x) => new(K.Op, x, line);
        var rest = new List<Tok>(); var conds = new List<(int a, int b)>();
        foreach (var (l, a, b) in groups)
        {
            if (tgt == null || !l.Contains(tgt)) { if (rest.Count > 0) rest.Add(Op(",")); rest.AddRange(t.GetRange(a, b - a)); continue; }
            // In SQL Server, the target of UPDATE … FROM or DELETE … FROM may take part in an
            // outer join or APPLY. Here such a statement raises an error instead.
            if (odd || l.Any(x => x.Join is not ("," or "INNER" or "CROSS")))
                throw Err($"{t[0].U} … FROM in which the target '{t[tb - 1].S}' is part of an outer join, APPLY or nested join");
            foreach (var x in l)
            {
                if (x.Ca >= 0) conds.Add((x.Ca, x.Cb));
                if (x == tgt) continue;
                if (rest.Count > 0) rest.Add(Op(","));
                rest.AddRange(t.GetRange(x.A, x.B - x.A));
            }
        }
        var o = new List<Tok> { t[0] };
        o.AddRange(t.GetRange(1, ta - 1).Where(x => !x.Is("FROM")));
        if (!upd) o.Add(W("FROM"));
        o.AddRange(tgt == null ? t.GetRange(ta, tb - ta) : t.GetRange(tgt.A, tgt.B - tgt.A));
        if (upd)
        {
            o.Add(t[s]);
            for (int i = s + 1, d = 0; i < f; i++)   // SET alias.col = … → SET col = …
            {
                if ((i == s + 1 || d == 0 && t[i - 1].Op(",")) && t[i].Name)
                {
                    int j = i; while (j + 2 < f && t[j + 1].Op(".") && t[j + 2].Name) j += 2;
                    if (j > i && j + 1 < f && t[j + 1].K == K.Op && t[j + 1].S.EndsWith('=')) i = j;
                }
                if (t[i].Op("(")) d++; else if (t[i].Op(")")) d--;
                o.Add(t[i]);
            }
        }
        if (rest.Count > 0) { o.Add(W(upd ? "FROM" : "USING")); o.AddRange(rest); }
        int we = w >= 0 && t[w].Is("WHERE") ? Find(t, w + 1, t.Count, x => x.Is("OPTION")) : w;
        if (w >= 0 && t[w].Is("WHERE")) conds.Add((w + 1, we < 0 ? t.Count : we));
        for (int k = 0; k < conds.Count; k++)
        {
            o.Add(W(k == 0 ? "WHERE" : "AND")); o.Add(Op("("));
            o.AddRange(t.GetRange(conds[k].a, conds[k].b - conds[k].a)); o.Add(Op(")"));
        }
        if (we >= 0) o.AddRange(t.GetRange(we, t.Count - we));
        return o;
    }
}
