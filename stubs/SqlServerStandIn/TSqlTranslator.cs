// Part of the SQL Server stand-in: translates the T-SQL that this suite sends (plain SqlClient
// batches, Entity Framework 6's SQL for SQL Server 2008, and the GO parts of the schema scripts in
// database/) into PostgreSQL statements. A small tokenizer plus targeted rewrites, not a parser.
//
// What PostgreSQL lacks is made once per process by the statements of Prelude, which the first
// Translate call puts before its own (all idempotent; the stand-in connects as a superuser):
// - int -> boolean is made an implicit cast, so bit columns (boolean) take 0/1 and int parameters;
// - operator + on (text, text) concatenates, so T-SQL's string + works on text, citext, varchar and
//   literals (numbers keep PostgreSQL's own +);
// - = <> < <= > >= on (citext, text) and (text, citext) compare case-insensitively, as do
//   ltrim/rtrim of citext (they stay citext), so text parameters compare as SQL Server's collation does;
// - datediff/datepart/dateadd (first argument a unit name the translator quotes), str, tsql_trunc
//   (CONVERT/CAST to an integer type truncates), tsql_sum (SUM of int stays int, as on SQL Server;
//   COUNT is cast to int).
// Identifiers fold to lower case; column aliases keep their case (quoted); a plain column in a select
// list gets its case from the CREATE TABLE scripts translated before (as SQL Server names it).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    /// <summary>
    /// Turns one T-SQL batch into a list of PostgreSQL statements. Each PgStatement carries either
    /// SQL to run or, for USE, the database the caller switches to. Translate lexes the batch and
    /// cuts it into statements with Split, then sends each by its first words either to the DDL
    /// builders (CreateTable, CreateIndex, view, ALTER ADD) or through Mark and then Emit. Mark
    /// flags alias and derived-table tokens in place and collects table aliases into a Ctx, and
    /// Emit reads those flags while writing. KnownColumns, which ColumnDef fills and Item and Emit
    /// read, is shared by the whole process, so a column's spelling is only known once a CREATE
    /// TABLE naming it has been translated.
    /// </summary>
    public class PgStatement { public string Sql; public string UseDatabase; }

    public static class TSqlTranslator
    {
        enum K { Word, Quoted, Str, Num, Param, Op, LP, RP, Comma, Dot, Semi }

        class Tok
        {
            public K K; public string T; public bool Alias, Derived, Unnamed; public string Auto;
            public Tok(K k, string t) { K = k; T = t; }
            public string L => T.ToLowerInvariant();
            public bool W(string w) => K == K.Word && string.Equals(T, w, StringComparison.OrdinalIgnoreCase);
        }

        class Ctx { public Dictionary<string, string> Aliases = new Dictionary<string, string>(), Auto = new Dictionary<string, string>(), Tables = new Dictionary<string, string>(); public HashSet<string> Derived = new HashSet<string>(); }

        class Frame { public string Limit; public bool Order, OnTrue; public int Start; }

        static readonly HashSet<string> Keywords = new HashSet<string>((
            "select from where and or not in is null like between case when then else end as on join inner left right " +
            "outer full cross apply group by order having union all except intersect distinct top into values set update " +
            "delete insert exists asc desc with option for collate escape over partition percent ties offset fetch next rows only " +
            "go begin commit rollback tran transaction declare exec execute if while return use create table alter drop add " +
            "constraint primary foreign references default unique clustered nonclustered check truncate view print " +
            "nolock current_timestamp any some").Split(' '));

        static readonly HashSet<string> PgReserved = new HashSet<string>((
            "all analyse analyze and any array as asc asymmetric authorization binary both case cast check collate collation column " +
            "concurrently constraint create cross current_catalog current_date current_role current_schema current_time current_timestamp " +
            "current_user default deferrable desc distinct do else end except false fetch for foreign freeze from full grant group having " +
            "ilike in initially inner intersect into is isnull join lateral leading left like limit localtime localtimestamp natural not " +
            "notnull null offset on only or order outer overlaps placing primary references returning right select session_user similar " +
            "some symmetric table tablesample then to trailing true union unique user using variadic verbose when where window with").Split(' '));

        // Words that end a select list at its own depth.
        static readonly HashSet<string> ListEnd = new HashSet<string>("from into where group having order union except intersect option for".Split(' '));

        /// <summary>
        /// Only these unit spellings are mapped. Other units that SQL Server accepts, such as week,
        /// quarter or millisecond, are passed through lower-cased as written.
        /// </summary>
        static readonly Dictionary<string, string> Units = new Dictionary<string, string> {
            {"yy","year"},{"yyyy","year"},{"year","year"},{"mm","month"},{"m","month"},{"month","month"},{"dd","day"},{"d","day"},
            {"day","day"},{"hh","hour"},{"hour","hour"},{"mi","minute"},{"n","minute"},{"minute","minute"},{"ss","second"},{"s","second"},
            {"second","second"}};

        static readonly Dictionary<string, string> Styles = new Dictionary<string, string> {
            {"1","MM/DD/YY"},{"101","MM/DD/YYYY"},{"2","YY.MM.DD"},{"102","YYYY.MM.DD"},{"3","DD/MM/YY"},{"103","DD/MM/YYYY"},
            {"4","DD.MM.YY"},{"104","DD.MM.YYYY"},{"5","DD-MM-YY"},{"105","DD-MM-YYYY"},{"8","HH24:MI:SS"},{"108","HH24:MI:SS"},
            {"10","MM-DD-YY"},{"110","MM-DD-YYYY"},{"11","YY/MM/DD"},{"111","YYYY/MM/DD"},{"12","YYMMDD"},{"112","YYYYMMDD"},
            {"20","YYYY-MM-DD HH24:MI:SS"},{"120","YYYY-MM-DD HH24:MI:SS"},{"21","YYYY-MM-DD HH24:MI:SS.MS"},{"121","YYYY-MM-DD HH24:MI:SS.MS"},
            {"23","YYYY-MM-DD"},{"126","YYYY-MM-DD\"T\"HH24:MI:SS.MS"}};

        // Column names as the CREATE TABLE scripts spell them: table -> column (both lower case) -> as written.
        static readonly ConcurrentDictionary<string, ConcurrentDictionary<string, string>> KnownColumns = new ConcurrentDictionary<string, ConcurrentDictionary<string, string>>();
        static int preludeDone;

        /// <summary>
        /// In STR, lpad cuts text that is longer than the length. So str(12345, 3) gives '123',
        /// where SQL Server returns '***'.
        /// </summary>
        public static readonly string[] Prelude = {
            "CREATE EXTENSION IF NOT EXISTS citext WITH SCHEMA public",
            "DO $$ BEGIN UPDATE pg_cast SET castcontext = 'i' WHERE castsource = 'int4'::regtype AND casttarget = 'bool'::regtype; EXCEPTION WHEN others THEN NULL; END $$",
            @"DO $$ DECLARE o text[] := array['=','<>','<','<=','>','>=']; n text[] := array['eq','ne','lt','le','gt','ge']; i int;
BEGIN
  BEGIN CREATE OPERATOR public.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = pg_catalog.textcat); EXCEPTION WHEN duplicate_function THEN NULL; END;
  FOR i IN 1..6 LOOP
    EXECUTE format('CREATE OR REPLACE FUNCTION public.tsql_%s(public.citext, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS %L', n[i], 'select $1 ' || o[i] || ' $2::public.citext');
    EXECUTE format('CREATE OR REPLACE FUNCTION public.tsql_%s(text, public.citext) RETURNS boolean LANGUAGE sql IMMUTABLE AS %L', n[i], 'select $1::public.citext ' || o[i] || ' $2');
    BEGIN EXECUTE format('CREATE OPERATOR public.%s (LEFTARG = public.citext, RIGHTARG = text, FUNCTION = public.tsql_%s)', o[i], n[i]); EXCEPTION WHEN duplicate_function THEN NULL; END;
    BEGIN EXECUTE format('CREATE OPERATOR public.%s (LEFTARG = text, RIGHTARG = public.citext, FUNCTION = public.tsql_%s)', o[i], n[i]); EXCEPTION WHEN duplicate_function THEN NULL; END;
  END LOOP;
END $$",
            "CREATE OR REPLACE FUNCTION public.ltrim(public.citext) RETURNS public.citext LANGUAGE sql IMMUTABLE AS 'select pg_catalog.ltrim($1::text)::public.citext'",
            "CREATE OR REPLACE FUNCTION public.rtrim(public.citext) RETURNS public.citext LANGUAGE sql IMMUTABLE AS 'select pg_catalog.rtrim($1::text)::public.citext'",
            "CREATE OR REPLACE FUNCTION public.ltrim(bigint) RETURNS public.citext LANGUAGE sql IMMUTABLE AS 'select $1::text::public.citext'",
            "CREATE OR REPLACE FUNCTION public.rtrim(bigint) RETURNS public.citext LANGUAGE sql IMMUTABLE AS 'select $1::text::public.citext'",
            @"CREATE OR REPLACE FUNCTION public.datediff(u text, a timestamp, b timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS $$
select (case u when 'year' then date_part('year', b) - date_part('year', a)
  when 'month' then (date_part('year', b) - date_part('year', a)) * 12 + date_part('month', b) - date_part('month', a)
  when 'day' then b::date - a::date
  else floor(extract(epoch from date_trunc(u, b) - date_trunc(u, a)) / case u when 'hour' then 3600 when 'minute' then 60 else 1 end) end)::int $$",
            @"CREATE OR REPLACE FUNCTION public.datepart(u text, d timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS $$
select floor(date_part(u, d))::int $$",
            @"CREATE OR REPLACE FUNCTION public.dateadd(u text, n double precision, d timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$
select d + trunc(n) * ('1 ' || u)::interval $$",
            "CREATE OR REPLACE FUNCTION public.str(numeric, int DEFAULT 10, int DEFAULT 0) RETURNS text LANGUAGE sql IMMUTABLE AS 'select lpad(round($1, $3)::text, $2)'",
            "CREATE OR REPLACE FUNCTION public.str(double precision, int DEFAULT 10, int DEFAULT 0) RETURNS text LANGUAGE sql IMMUTABLE AS 'select public.str($1::numeric, $2, $3)'",
            "CREATE OR REPLACE AGGREGATE public.tsql_sum(int) (SFUNC = int4pl, STYPE = int)",
            "CREATE OR REPLACE FUNCTION public.tsql_add(int, smallint) RETURNS int LANGUAGE sql IMMUTABLE AS 'select case when $2 is null then $1 else coalesce($1, 0) + $2 end'",
            "CREATE OR REPLACE AGGREGATE public.tsql_sum(smallint) (SFUNC = public.tsql_add, STYPE = int)",
            "CREATE OR REPLACE AGGREGATE public.tsql_sum(bigint) (SFUNC = int8pl, STYPE = bigint)",
            "CREATE OR REPLACE AGGREGATE public.tsql_sum(numeric) (SFUNC = numeric_add, STYPE = numeric)",
            "CREATE OR REPLACE AGGREGATE public.tsql_sum(real) (SFUNC = float4pl, STYPE = real)",
            "CREATE OR REPLACE AGGREGATE public.tsql_sum(double precision) (SFUNC = float8pl, STYPE = double precision)",
            "CREATE OR REPLACE FUNCTION public.tsql_trunc(numeric) RETURNS numeric LANGUAGE sql IMMUTABLE AS 'select trunc($1)'",
            "CREATE OR REPLACE FUNCTION public.tsql_trunc(double precision) RETURNS numeric LANGUAGE sql IMMUTABLE AS 'select trunc($1::numeric)'",
            "CREATE OR REPLACE FUNCTION public.tsql_trunc(text) RETURNS numeric LANGUAGE sql IMMUTABLE AS 'select trunc(trim($1)::numeric)'",
            "CREATE OR REPLACE FUNCTION public.tsql_trunc(boolean) RETURNS numeric LANGUAGE sql IMMUTABLE AS 'select case when $1 then 1 else 0 end'",
        };

        public static List<PgStatement> Translate(string batch, string database)
        {
            var res = new List<PgStatement>();
            if (System.Threading.Interlocked.Exchange(ref preludeDone, 1) == 0)
                res.AddRange(Prelude.Select(p => new PgStatement { Sql = p }));
            var stmts = Split(Lex(batch));
            for (int i = 0; i < stmts.Count; i++)
            {
                var s = stmts[i];
                string w0 = s[0].L, w1 = s.Count > 1 ? s[1].L : "";
                string sql = null;
                if (w0 == "use") res.Add(new PgStatement { UseDatabase = database = s[1].L });
                else if (w0 == "begin" && (w1 == "tran" || w1 == "transaction")) sql = "begin";
                else if ((w0 == "commit" || w0 == "rollback") && s.All(x => x.K == K.Word)) sql = w0;
                else if (w0 == "create" && w1 == "table") res.AddRange(CreateTable(s, database));
                else if (w0 == "create" && (w1 == "index" || w1 == "unique" || w1 == "clustered" || w1 == "nonclustered")) sql = CreateIndex(s, database);
                else if (w0 == "create" && w1 == "view")
                {
                    int a = s.FindIndex(x => x.W("as"));
                    sql = "create or replace view " + Name(s, 2, a, database) + " as " + Emit(s, a + 1, s.Count, Mark(s));
                }
                else if (w0 == "alter" && w1 == "table")
                {
                    int a = s.FindIndex(x => x.W("add"));
                    // ADD CONSTRAINT, ADD PRIMARY and ADD FOREIGN produce no statement, so those
                    // constraints never exist here. Added columns also get "if not exists", so
                    // adding a column that already exists does nothing, where SQL Server raises an
                    // error.
                    if (a > 0 && !s[a + 1].W("constraint") && !s[a + 1].W("primary") && !s[a + 1].W("foreign"))
                        sql = "alter table " + Name(s, 2, a, database) + " " + string.Join(", ", Parts(s, a + 1, s.Count).Select(p => "add column if not exists " + ColumnDef(s, p.Item1, p.Item2, true, s[a - 1].L)));
                }
                else if (w0 == "insert" || w0 == "delete" || w0 == "update" || w0 == "select" || w0 == "truncate" || w0 == "with" || w0 == "(")
                {
                    if (w0 == "insert" && !s[1].W("into")) s.Insert(1, new Tok(K.Word, "into"));
                    if (w0 == "delete" && !s[1].W("from")) s.Insert(1, new Tok(K.Word, "from"));
                    var cx = Mark(s);
                    sql = Emit(s, 0, s.Count, cx);
                    // EF (and code) read an inserted identity (or store-generated columns) back with a SELECT
                    // ... scope_identity() / @@ROWCOUNT right after the INSERT or UPDATE.
                    if ((w0 == "insert" || w0 == "update") && i + 1 < stmts.Count && stmts[i + 1][0].W("select")
                        && stmts[i + 1].Any(x => x.W("scope_identity") || x.W("@@identity") || x.W("@@rowcount")))
                    {
                        var n = stmts[++i];
                        var ncx = Mark(n);
                        int f = n.FindIndex(x => x.W("from"));
                        sql += " returning " + Emit(n, 1, f < 0 ? n.Count : f, ncx);
                    }
                }
                // SET options, DECLARE, PRINT, EXEC of system procedures, IF/BEGIN/END wrappers, GRANT ...: nothing to run.
                if (sql != null) res.Add(new PgStatement { Sql = sql });
            }
            return res;
        }

        static List<Tok> Lex(string s)
        {
            var r = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                int st = i;
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2; continue; }
                if (c == '\'' || c == '[' || c == '"' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    if (c == 'N' || c == 'n') c = s[++i];
                    char close = c == '[' ? ']' : c;
                    var sb = new StringBuilder();
                    for (i++; i < n; i++)
                    {
                        if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(c == '\'' ? "''" : close.ToString()); i++; continue; } i++; break; }
                        sb.Append(s[i]);
                    }
                    r.Add(new Tok(c == '\'' ? K.Str : K.Quoted, sb.ToString()));
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '.' || ((s[i] == '-' || s[i] == '+') && (s[i - 1] == 'e' || s[i - 1] == 'E')))) i++;
                    r.Add(new Tok(K.Num, s.Substring(st, i - st)));
                    continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    for (i++; i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$'); i++) { }
                    string w = s.Substring(st, i - st);
                    r.Add(new Tok(w[0] == '@' && !w.StartsWith("@@") ? K.Param : K.Word, w));
                    continue;
                }
                i++;
                K k = c == '(' ? K.LP : c == ')' ? K.RP : c == ',' ? K.Comma : c == '.' ? K.Dot : c == ';' ? K.Semi : K.Op;
                string t = c.ToString();
                if (k == K.Op && i < n && "<>=!|".IndexOf(c) >= 0 && "<>=".IndexOf(s[i]) >= 0 || c == '|' && i < n && s[i] == '|') t += s[i++];
                r.Add(new Tok(k, t));
            }
            return r;
        }

        // Splits a batch into statements: at ';', GO, and at a depth-0 keyword that starts a statement.
        static List<List<Tok>> Split(List<Tok> t)
        {
            var res = new List<List<Tok>>();
            var cur = new List<Tok>();
            int d = 0;
            foreach (var k in t)
            {
                if (k.K == K.LP) d++;
                if (k.K == K.RP) d--;
                bool start = false;
                if (d == 0 && k.K == K.Word && cur.Count > 0)
                {
                    var prev = cur[cur.Count - 1];
                    string w = k.L, c0 = cur[0].L;
                    if (w == "select") start = !(prev.W("union") || prev.W("all") || prev.W("except") || prev.W("intersect") || prev.K == K.LP
                        || c0 == "create" || c0 == "if" || c0 == "with" || c0 == "insert" && !cur.Any(x => x.W("values")));
                    else if (w == "set") start = !(c0 == "update" && !cur.Any(x => x.W("set"))) && c0 != "alter";
                    else if (w == "insert" || w == "update" || w == "delete") start = !prev.W("on") && !prev.W("for") && c0 != "create" || c0 == "if";
                    else start = w == "use" || w == "declare" || w == "exec" || w == "execute" || w == "print" || w == "truncate"
                        || (w == "create" || w == "alter" || w == "drop") && !prev.W("or") || w == "begin" && c0 != "begin" || w == "commit" || w == "rollback" || w == "go";
                }
                if (start || k.K == K.Semi || (k.W("go") && d == 0)) { if (cur.Count > 0) res.Add(cur); cur = new List<Tok>(); }
                if (k.K != K.Semi && !(k.W("go") && d == 0)) cur.Add(k);
            }
            if (cur.Count > 0) res.Add(cur);
            return res;
        }

        static int Match(List<Tok> t, int i)
        {
            for (int d = 0; i < t.Count; i++)
            {
                if (t[i].K == K.LP) d++;
                else if (t[i].K == K.RP && --d == 0) return i;
            }
            return t.Count - 1;
        }

        // Ranges [a, b) between depth-0 commas of t[from..to).
        static List<Tuple<int, int>> Parts(List<Tok> t, int from, int to)
        {
            var r = new List<Tuple<int, int>>();
            int d = 0, a = from;
            for (int i = from; i < to; i++)
            {
                if (t[i].K == K.LP) d++;
                else if (t[i].K == K.RP) d--;
                else if (t[i].K == K.Comma && d == 0) { r.Add(Tuple.Create(a, i)); a = i + 1; }
            }
            if (to > a) r.Add(Tuple.Create(a, to));
            return r;
        }

        static bool IsIdent(Tok k) => k.K == K.Quoted || k.K == K.Word && !Keywords.Contains(k.L) && !k.T.StartsWith("@@");

        static bool ExprEnd(Tok k) => k.K == K.RP || k.K == K.Str || k.K == K.Num || k.K == K.Param || IsIdent(k) || k.W("end") || k.W("null");

        // Finds select-list aliases (marks them; `X = expr` items become `expr AS X`) and derived-table aliases.
        static Ctx Mark(List<Tok> t)
        {
            var cx = new Ctx();
            var open = new Stack<int>();
            for (int i = 0; i < t.Count; i++)
                if (t[i].W("from") || t[i].W("join") || t[i].W("into") || t[i].W("update"))
                    for (int j = i + 1; j < t.Count && IsIdent(t[j]); j++)
                    {
                        // table references: name [AS alias] [, name [AS alias]]...
                        while (j + 2 < t.Count && t[j + 1].K == K.Dot) j += t[j + 2].K == K.Dot ? 3 : 2;
                        string tb = t[j].L;
                        cx.Tables[tb] = tb;
                        if (j + 1 < t.Count && t[j + 1].W("as")) j++;
                        if (j + 1 < t.Count && IsIdent(t[j + 1])) cx.Tables[t[++j].L] = tb;
                        if (j + 1 >= t.Count || t[j + 1].K != K.Comma) break;
                        j++;
                    }
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].K == K.LP) open.Push(i);
                if (t[i].K == K.RP && open.Count > 0 && t[open.Pop() + 1].W("select") && i + 1 < t.Count)
                {
                    int j = t[i + 1].W("as") ? i + 2 : i + 1;
                    if (j < t.Count && IsIdent(t[j]) && !t[j].Alias) { t[j].Derived = true; cx.Derived.Add(t[j].L); }
                }
                if (!t[i].W("select")) continue;
                int s = i + 1;
                if (s < t.Count && (t[s].W("distinct") || t[s].W("all"))) s++;
                if (s < t.Count && t[s].W("top"))
                {
                    s = t[s + 1].K == K.LP ? Match(t, s + 1) + 1 : s + 2;
                    if (s < t.Count && t[s].W("percent")) s++;
                    if (s + 1 < t.Count && t[s].W("with") && t[s + 1].W("ties")) s += 2;
                }
                int d = 0, e = s;
                for (; e < t.Count; e++)
                {
                    if (t[e].K == K.LP) d++;
                    else if (t[e].K == K.RP && d-- == 0) break;
                    else if (d == 0 && t[e].K == K.Word && ListEnd.Contains(t[e].L)) break;
                }
                foreach (var p in Parts(t, s, e)) Item(t, p.Item1, p.Item2, cx);
            }
            return cx;
        }

        static void Item(List<Tok> t, int a, int b, Ctx cx)
        {
            int n = b - a;
            if (n >= 3 && IsIdent(t[a]) && t[a + 1].K == K.Op && t[a + 1].T == "=")
            {
                var alias = t[a];
                t.RemoveRange(a, 2);
                t.InsertRange(b - 2, new[] { new Tok(K.Word, "as"), alias });
            }
            var last = t[b - 1];
            if (n >= 2 && IsIdent(last) && (t[b - 2].W("as") || ExprEnd(t[b - 2])))
            {
                last.Alias = true;
                cx.Aliases[last.L] = last.T;
            }
            else if (t.Skip(a).Take(n).All(x => IsIdent(x) || x.K == K.Dot || x.T == "*"))
            {
                string q = n >= 3 && t[b - 2].K == K.Dot ? t[b - 3].L : null, orig = null;
                foreach (var tb in q == null ? cx.Tables.Values.Distinct() : new[] { cx.Tables.TryGetValue(q, out var x) ? x : q })
                    if (KnownColumns.TryGetValue(tb, out var cols) && cols.TryGetValue(last.L, out orig)) break;
                if (orig != null && orig != last.L) { last.Auto = orig; cx.Auto[last.L] = orig; }
            }
            else last.Unnamed = true; // SQL Server names no expression column; PostgreSQL's "?column?" stands for that
        }

        static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        static string Id(Tok k)
        {
            string l = k.L;
            return k.K == K.Quoted || PgReserved.Contains(l) || !Regex.IsMatch(l, "^[a-z_][a-z0-9_]*$") ? Q(l) : l;
        }

        // A table name at t[a..b): [db].[dbo].[t], db..t, dbo.t, t -> "db".t (the current database when none is given).
        static string Name(List<Tok> t, int a, int b, string database)
        {
            var parts = t.Skip(a).Take(b - a).Where(x => x.K != K.Dot).ToList();
            var tn = parts[parts.Count - 1];
            if (tn.T.StartsWith("#")) return Q(tn.T);
            string db = parts.Count >= 3 ? parts[parts.Count - 3].L : database.ToLowerInvariant();
            return Q(db) + "." + Id(tn);
        }

        static string Emit(List<Tok> t, int a, int b, Ctx cx)
        {
            var sb = new StringBuilder();
            var frames = new List<Frame> { new Frame() };
            bool glue = true;
            Action<string> put = s => { if (!glue && sb.Length > 0) sb.Append(' '); sb.Append(s); glue = false; };
            // A TOP before UNION needs its SELECT in parentheses.
            Action<bool> flush = union =>
            {
                var f = frames[frames.Count - 1];
                if (f.Limit != null) { if (union) sb.Insert(f.Start, "("); put("limit " + f.Limit + (union ? ")" : "")); }
                f.Limit = null;
            };
            // SQL Server sorts NULLs lowest: first ascending, last descending.
            Action<Frame> nulls = f =>
            {
                string e = sb.ToString().TrimEnd();
                if (f.Order && !e.EndsWith(" nulls first") && !e.EndsWith(" nulls last")) put("nulls first");
            };
            for (int i = a; i <= b; i++)
            {
                if (i > a && t[i - 1].Unnamed) put("as \"?column?\"");
                if (i == b) break;
                var k = t[i];
                var fr = frames[frames.Count - 1];
                string l = k.L;
                bool call = i + 1 < b && t[i + 1].K == K.LP;
                switch (k.K)
                {
                    case K.LP: put("("); glue = true; frames.Add(new Frame()); continue;
                    case K.RP: nulls(fr); flush(false); if (frames.Count > 1) frames.RemoveAt(frames.Count - 1); glue = true; put(")"); continue;
                    case K.Comma: nulls(fr); glue = true; put(","); continue;
                    case K.Dot: glue = true; put("."); glue = true; continue;
                    case K.Str: put("'" + k.T + "'"); continue;
                    case K.Num: put(l.StartsWith("0x") ? "'\\x" + k.T.Substring(2) + "'::bytea" : k.T); continue;
                    case K.Param: put(k.T + (i + 1 < b && t[i + 1].W("is") ? "::text" : "")); continue;
                    case K.Op: put(k.T == "!<" ? ">=" : k.T == "!>" ? "<=" : k.T); continue;
                }
                // three-part names: db.dbo.t, db..t -> "db".t; dbo.t -> t
                if (i + 2 < b && t[i + 1].K == K.Dot && (t[i + 2].K == K.Dot || i + 3 < b && t[i + 2].L == "dbo" && t[i + 3].K == K.Dot)
                    && !(i > a && t[i - 1].K == K.Dot))
                {
                    put(Q(l) + "."); glue = true;
                    i += t[i + 2].K == K.Dot ? 2 : 3;
                    continue;
                }
                if (l == "dbo" && i + 1 < b && t[i + 1].K == K.Dot && !(i > a && t[i - 1].K == K.Dot)) { i++; continue; }
                if (k.K == K.Word && call && (!Keywords.Contains(l) || l == "left" || l == "right" || l == "cast" || l == "convert"))
                {
                    int m = Match(t, i + 1);
                    var args = Parts(t, i + 2, m);
                    Func<int, string> arg = x => Emit(t, args[x].Item1, args[x].Item2, cx);
                    string f = null;
                    switch (l)
                    {
                        // In PostgreSQL, localtimestamp and now() both give the start time of the
                        // current transaction, so they stay fixed across a transaction. SQL
                        // Server's GETDATE and GETUTCDATE move on from one statement to the next.
                        case "getdate": case "sysdatetime": case "current_timestamp": f = "localtimestamp"; break;
                        case "getutcdate": case "sysutcdatetime": f = "(now() at time zone 'utc')"; break;
                        case "newid": f = "gen_random_uuid()"; break;
                        // lastval() gives the last value taken from any sequence in the session,
                        // not only values from the current scope, as SCOPE_IDENTITY does.
                        case "scope_identity": f = "lastval()::numeric(38,0)"; break;
                        // The type of coalesce comes from both arguments. SQL Server's ISNULL
                        // returns the type of its first argument, cutting the second to fit, so
                        // ISNULL on a varchar(2) column with 'abcdef' gives 'ab' there.
                        case "isnull": f = "coalesce(" + arg(0) + ", " + arg(1) + ")"; break;
                        case "iif": f = "(case when " + arg(0) + " then " + arg(1) + " else " + arg(2) + " end)"; break;
                        case "count_big": f = "count(" + Emit(t, i + 2, m, cx) + ")"; break;
                        case "count": if (m + 1 >= b || !t[m + 1].W("over")) f = "count(" + Emit(t, i + 2, m, cx) + ")::int"; break;
                        case "sum": if (m + 1 >= b || !t[m + 1].W("over")) f = "public.tsql_sum(" + Emit(t, i + 2, m, cx) + ")"; break;
                        case "datediff": case "datepart": case "dateadd":
                            f = l + "('" + (Units.TryGetValue(t[i + 2].L, out var u) ? u : t[i + 2].L) + "'"
                                + string.Concat(args.Skip(1).Select((p, x) => ", " + arg(x + 1))) + ")";
                            break;
                        case "year": case "month": case "day": f = "datepart('" + l + "', " + arg(0) + ")"; break;
                        case "cast":
                            {
                                int s = m - 1;
                                while (!(t[s].W("as") && Depth(t, i + 2, s) == 0)) s--;
                                f = Cast(Emit(t, i + 2, s, cx), t, s + 1, m);
                                break;
                            }
                        case "convert":
                            {
                                string e = arg(1);
                                string style = args.Count > 2 ? t[args[2].Item1].T : null;
                                string ty = TypeName(t, args[0].Item1, args[0].Item2, false, out _);
                                if (style != null && Styles.TryGetValue(style, out var fmt))
                                    f = ty.StartsWith("timestamp") || ty == "date" ? (fmt.StartsWith("YYYY-") ? "cast(" + e + " as " + ty + ")" : "to_timestamp(" + e + ", '" + fmt + "')::" + ty)
                                        : Cast("to_char((" + e + ")::timestamp, '" + fmt + "')", t, args[0].Item1, args[0].Item2);
                                else f = Cast(e, t, args[0].Item1, args[0].Item2);
                                break;
                            }
                    }
                    if (f != null) { put(f); i = m; continue; }
                    put(l == "str" ? "public." + l : Id(k));
                    glue = true;
                    continue;
                }
                if (k.K == K.Word && Keywords.Contains(l))
                {
                    if (l == "select")
                    {
                        if (!glue && sb.Length > 0) sb.Append(' ');
                        fr.Start = sb.Length;
                        put("select");
                        if (i + 1 < b && (t[i + 1].W("distinct") || t[i + 1].W("all"))) put(t[++i].L);
                        if (i + 1 < b && t[i + 1].W("top"))
                        {
                            i += 2;
                            if (t[i].K == K.LP) { int m = Match(t, i); fr.Limit = "(" + Emit(t, i + 1, m, cx) + ")"; i = m; }
                            else fr.Limit = t[i].T;
                            // TOP n PERCENT drops the limit altogether, so every row is returned,
                            // where SQL Server returns only that share of the rows.
                            if (i + 1 < b && t[i + 1].W("percent")) { fr.Limit = null; i++; }
                            // WITH TIES is skipped, so the plain limit cuts off rows that tie with
                            // the last one, rows SQL Server would also return.
                            if (i + 2 < b && t[i + 1].W("with") && t[i + 2].W("ties")) i += 2;
                        }
                        continue;
                    }
                    if (l == "union" || l == "except" || l == "intersect") { flush(true); fr.Order = false; }
                    if (l == "order" && i + 1 < b && t[i + 1].W("by")) fr.Order = true;
                    if (fr.Order && (l == "asc" || l == "desc")) { put(l == "desc" ? "desc nulls last" : "asc nulls first"); continue; }
                    if ((l == "cross" || l == "outer") && i + 1 < b && t[i + 1].W("apply"))
                    {
                        put(l == "cross" ? "cross join lateral" : "left join lateral");
                        fr.OnTrue = l == "outer";
                        i++;
                        continue;
                    }
                    if (l == "with" && i + 1 < b && t[i + 1].K == K.LP && i > a && IsIdent(t[i - 1])) { i = Match(t, i + 1); continue; }
                    // The collation name is dropped with its COLLATE. Comparisons then follow the
                    // operand types (citext or text), not the collation named.
                    if (l == "collate") { i++; continue; }
                    if (l == "current_timestamp") l = "localtimestamp";
                    put(l);
                    continue;
                }
                if (l == "@@identity") { put("lastval()::numeric(38,0)"); continue; }
                // identifiers
                string o;
                if (k.Alias) { if (!t[i - 1].W("as")) put("as"); put(Q(k.T)); }
                else if (k.Auto != null) { put(Id(k)); put("as"); put(Q(k.Auto)); }
                else if (i > a && t[i - 1].K == K.Dot && i > a + 1 && cx.Derived.Contains(t[i - 2].L) && (cx.Aliases.TryGetValue(l, out o) || cx.Auto.TryGetValue(l, out o))) put(Q(o));
                else if (!(i > a && t[i - 1].K == K.Dot) && !(i + 1 < b && t[i + 1].K == K.Dot) && cx.Aliases.TryGetValue(l, out o) && o != l
                    && (fr.Order || cx.Derived.Count > 0 && !KnownColumns.Values.Any(c => c.ContainsKey(l)))) put(Q(o));
                else put(Id(k));
                if (k.Derived && fr.OnTrue) { put("on true"); fr.OnTrue = false; }
            }
            nulls(frames[frames.Count - 1]);
            while (frames.Count > 1) frames.RemoveAt(frames.Count - 1);
            flush(false);
            return sb.ToString();
        }

        static int Depth(List<Tok> t, int a, int b)
        {
            int d = 0;
            for (int i = a; i < b; i++) d += t[i].K == K.LP ? 1 : t[i].K == K.RP ? -1 : 0;
            return d;
        }

        static string Cast(string e, List<Tok> t, int a, int b)
        {
            string ty = TypeName(t, a, b, false, out bool isInt);
            return isInt ? "public.tsql_trunc(" + e + ")::" + ty : "cast(" + e + " as " + ty + ")";
        }

        // SQL Server type at t[a..b) -> PostgreSQL type; in DDL text types are citext.
        static string TypeName(List<Tok> t, int a, int b, bool ddl, out bool isInt)
        {
            string n = t[a].L;
            var args = new List<string>();
            if (a + 1 < b && t[a + 1].K == K.LP)
                for (int i = a + 2; i < b && t[i].K != K.RP; i++) if (t[i].K != K.Comma) args.Add(t[i].L);
            isInt = n == "int" || n == "integer" || n == "bigint" || n == "smallint" || n == "tinyint";
            switch (n)
            {
                case "nvarchar": case "varchar": case "nchar": case "char": case "character": case "sysname":
                    // Text columns in DDL become citext with no length. A value longer than the
                    // declared nvarchar(n) is stored whole instead of raising SQL Server's
                    // truncation error.
                    return ddl ? "public.citext" : args.Count == 0 ? "varchar(30)" : args[0] == "max" ? "text" : "varchar(" + args[0] + ")";
                case "text": case "ntext": case "xml": case "sql_variant": return ddl && n != "xml" ? "public.citext" : "text";
                case "bit": return "boolean";
                case "datetime": case "datetime2": case "smalldatetime": return "timestamp";
                case "datetimeoffset": return "timestamptz";
                case "int": case "integer": return "integer";
                // tinyint columns accept values outside 0 to 255, such as -1 or 300, which SQL
                // Server rejects.
                case "tinyint": return "smallint";
                case "float": return args.Count > 0 && int.Parse(args[0]) <= 24 ? "real" : "double precision";
                case "decimal": case "numeric": return "numeric(" + (args.Count > 0 ? args[0] : "18") + "," + (args.Count > 1 ? args[1] : "0") + ")";
                case "money": return "numeric(19,4)";
                case "smallmoney": return "numeric(10,4)";
                case "uniqueidentifier": return "uuid";
                // timestamp and rowversion become a plain bytea column that nothing fills or
                // changes. SQL Server generates a new value on every insert and update.
                case "varbinary": case "binary": case "image": case "timestamp": case "rowversion": return "bytea";
                default: return n;
            }
        }

        static List<PgStatement> CreateTable(List<Tok> s, string database)
        {
            int lp = s.FindIndex(x => x.K == K.LP), rp = Match(s, lp);
            string name = Name(s, 2, lp, database);
            var cols = new List<string>();
            var adds = new List<string>();
            // Only PRIMARY KEY and UNIQUE table constraints and column definitions are kept.
            // FOREIGN KEY, CHECK and INDEX entries in the column list are skipped.
            foreach (var p in Parts(s, lp + 1, rp))
            {
                int a = p.Item1, b = p.Item2;
                if (s[a].W("constraint")) a += 2;
                if (s[a].W("primary") || s[a].W("unique"))
                {
                    int c = s.FindIndex(a, x => x.K == K.LP);
                    if (c < 0 || c >= b) continue;
                    int m = Match(s, c);
                    cols.Add((s[a].W("primary") ? "primary key (" : "unique (") + string.Join(", ", Parts(s, c + 1, m).Select(x => Id(s[x.Item1]))) + ")");
                }
                else if (IsIdent(s[a]) && !s[a + 1].W("as") && !s[a].W("index"))
                {
                    cols.Add(ColumnDef(s, a, b, false, s[lp - 1].L));
                    adds.Add("add column if not exists " + ColumnDef(s, a, b, true, s[lp - 1].L));
                }
            }
            var r = new List<PgStatement>();
            if (!name.StartsWith("\"#")) r.Add(new PgStatement { Sql = "create schema if not exists " + name.Substring(0, name.IndexOf("\".", StringComparison.Ordinal) + 1) });
            // Unlike SQL Server, running CREATE TABLE again on an existing table succeeds here and
            // only adds missing columns. Both #t and ##t become temporary tables private to the
            // session, whereas SQL Server shares ##t with every session.
            r.Add(new PgStatement { Sql = "create " + (name.StartsWith("\"#") ? "temp " : "") + "table if not exists " + name + " (" + string.Join(", ", cols) + ")" });
            r.Add(new PgStatement { Sql = "alter table " + name + " " + string.Join(", ", adds) });
            return r;
        }

        // One column of CREATE TABLE / ALTER TABLE ADD; `add` leaves out PRIMARY KEY and NOT NULL (rows may exist).
        static string ColumnDef(List<Tok> s, int a, int b, bool add, string table)
        {
            KnownColumns.GetOrAdd(table, _ => new ConcurrentDictionary<string, string>())[s[a].L] = s[a].T;
            int e = a + 2;
            if (e < b && s[e].K == K.LP) e = Match(s, e) + 1;
            string ty = TypeName(s, a + 1, e, true, out _);
            var sb = new StringBuilder(Id(s[a]) + " " + ty);
            for (int i = e; i < b; i++)
            {
                string l = s[i].L;
                if (l == "identity")
                {
                    sb.Append(" generated by default as identity");
                    if (i + 1 < b && s[i + 1].K == K.LP)
                    {
                        var p = Parts(s, i + 2, Match(s, i + 1));
                        if (p.Count == 2) sb.Append(" (start with " + s[p[0].Item1].T + " increment by " + s[p[1].Item1].T + ")");
                        i = Match(s, i + 1);
                    }
                }
                else if (l == "not" && s[i + 1].W("null")) { if (!add) sb.Append(" not null"); i++; }
                else if (l == "null") sb.Append(" null");
                else if (l == "default")
                {
                    int j = s[i + 1].K == K.LP ? Match(s, i + 1) + 1 : s[i + 1].K == K.Op ? i + 3 : i + 2;
                    if (j < b && s[j].K == K.LP && s[i + 1].K != K.LP) j = Match(s, j) + 1;
                    string v = Emit(s, i + 1, j, new Ctx());
                    sb.Append(" default " + (ty == "boolean" ? "(" + v + ")::int::boolean" : v));
                    i = j - 1;
                }
                else if (l == "primary") { if (!add) sb.Append(" primary key"); i++; }
                else if (l == "unique") { if (!add) sb.Append(" unique"); }
                else if (l == "constraint" || l == "collate") i++;
                else if (l == "check" && i + 1 < b && s[i + 1].K == K.LP) i = Match(s, i + 1);
                else if (l == "references")
                {
                    // REFERENCES is skipped, so foreign keys are not enforced. Inserting a row
                    // whose parent is missing, or deleting a referenced row, succeeds here, where
                    // SQL Server refuses it.
                    for (i++; i + 1 < b && (IsIdent(s[i + 1]) || s[i + 1].K == K.Dot); i++) { }
                    if (i + 1 < b && s[i + 1].K == K.LP) i = Match(s, i + 1);
                }
            }
            return sb.ToString();
        }

        static string CreateIndex(List<Tok> s, string database)
        {
            int on = s.FindIndex(x => x.W("on")), lp = s.FindIndex(on, x => x.K == K.LP), m = Match(s, lp);
            string name = Name(s, on + 1, lp, database);
            // Only the first token of each key column is kept, so ASC/DESC are lost; INCLUDE,
            // WHERE and CLUSTERED are dropped too. PostgreSQL puts the index in its table's
            // schema, where index names must be unique. With "if not exists", a same-named index
            // on a second table of one database is silently skipped, which SQL Server would allow,
            // and a repeated CREATE INDEX does not raise SQL Server's error.
            return "create " + (s[1].W("unique") ? "unique " : "") + "index if not exists " + Id(s[on - 1]) + " on " + name + " ("
                + string.Join(", ", Parts(s, lp + 1, m).Select(p => Id(s[p.Item1]))) + ")";
        }
    }
}
