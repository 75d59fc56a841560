// Stand-in for the intranet PHP scripts that the suite calls over HTTP and that cannot be had:
// Axapta's index.php (003's "toiming=7200..." document rows and SetPallette), r/toiming.php
// (code refactoring, 006's print tasks, buffer checks and the wick tasks of 003/009) and
// r/regnew.php (006). A plain HTTP server on 127.0.0.1:8081 that logs each request and answers in
// the formats the callers parse, from what it was sent and keeps in memory:
// - 7200 documents with rows are kept, "submit=1" closes one; the answer is "OK" or an error text.
// - SetPallette: "0" the first time a pallet is set (the caller then writes the bag count to the
//   PLC), "2" when that pallet was already set.
// - Print tasks answer "0;text;item-batch;name" (a TT's item read from Axapta's prodtable) and
//   give each printed batch a ULL code (00 + 18 digits) that "task=refactory" turns back into its
//   item-batch code (unknown codes come back unchanged); "task=reprint" prints a printed batch
//   again, with its own name and ULL code; hc_isbuffer answers "1" for the items listed, one a
//   line, in /tmp/intranet-buffer-items.txt (the buffer items that a user of the stand-in sets).
// - regnew.php writes the registration (date, shift, work centre and operation, or those of the
//   TT's route operation opr_num, TT, the employee's contract) into Axapta's
//   hcaemplregistrationprod, in the PostgreSQL schema that the SQL Server stand-in keeps it in.
// - Wick (action=wick): a scanned batch is kept as waiting (Alustamata); an operation makes it
//   busy (Vabastamata), operation "OK" releases it (Vabastatud); "task=move" with a store moves it;
//   "task=check" reports a batch, "task=stat" the batches of the employee (emplid), with grid=1
//   as '#'-separated rows. Texts
//   go out as the wick script sent them: UTF-8 bytes each sent as one character (003 decodes).
using System.Net;
using Npgsql;
using System.Text;

class IntranetStandIn
{
    class Batch { public string Code, State = "Alustamata", Store = "", Emplid = ""; public List<string[]> Log = new List<string[]>(); }

    static readonly object Lock = new object();
    static readonly HashSet<string> Docs = new HashSet<string>();
    static readonly HashSet<string> Pallets = new HashSet<string>();
    static readonly Dictionary<string, string[]> Ull = new Dictionary<string, string[]>(); // ULL -> item-batch, name
    static readonly Dictionary<string, Batch> Batches = new Dictionary<string, Batch>();
    static long ullSerial = DateTime.Now.Ticks % 1000000000L;

    static void Main()
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:8081/");
        listener.Start();
        Console.WriteLine("Intranet stand-in listening on http://127.0.0.1:8081/");
        while (true)
        {
            HttpListenerContext ctx = listener.GetContext();
            ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
        }
    }

    static void Serve(HttpListenerContext ctx)
    {
        string answer;
        try
        {
            var q = ParseQuery(ctx.Request.Url.Query);
            string script = ctx.Request.Url.AbsolutePath.Split('/').Last().ToLowerInvariant();
            lock (Lock) answer = Answer(script, q);
        }
        catch (Exception e)
        {
            answer = "1;" + e.Message;
        }
        Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + ctx.Request.Url.PathAndQuery + " -> " + answer.Replace("\n", "\\n"));
        byte[] body = Encoding.UTF8.GetBytes(answer);
        ctx.Response.ContentType = "text/html; charset=utf-8";
        ctx.Response.ContentLength64 = body.Length;
        ctx.Response.OutputStream.Write(body, 0, body.Length);
        ctx.Response.Close();
    }

    static Dictionary<string, string> ParseQuery(string query)
    {
        var q = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (string part in query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            int i = part.IndexOf('=');
            string key = Uri.UnescapeDataString(i < 0 ? part : part.Substring(0, i));
            q[key] = i < 0 ? "" : Uri.UnescapeDataString(part.Substring(i + 1).Replace('+', ' '));
        }
        return q;
    }

    static string Get(Dictionary<string, string> q, string key) => q.TryGetValue(key, out string v) ? v.Trim() : "";

    // The wick script's texts: UTF-8 bytes each sent as one UTF-8 character, which 003 decodes back.
    static string WickText(string text) => Encoding.Latin1.GetString(Encoding.UTF8.GetBytes(text));

    static string Answer(string script, Dictionary<string, string> q)
    {
        switch (script)
        {
            case "index.php":
                return q.ContainsKey("toiming") ? Axapta7200(q) : SetPallette(q);
            case "regnew.php":
                return RegNew(q);
            case "toiming.php":
                return Toiming(q);
        }
        return "1;" + ("Tundmatu skript: " + script);
    }

    static string Axapta7200(Dictionary<string, string> q)
    {
        string toiming = Get(q, "toiming");
        if (string.IsNullOrEmpty(Get(q, "kasutaja")))
            return "Viga! Kasutaja puudub.";
        string doc = toiming + ":" + (Get(q, "saateleht") + Get(q, "komplekt") + Get(q, "docid"));
        if (toiming == "7200liikumine")
            doc += Get(q, "kasutaja") + "/" + Get(q, "sihtladu");
        if (Get(q, "submit") == "1")
        {
            if (!Docs.Remove(doc))
                return "Viga! Dokumendil pole ridu.";
            return "OK";
        }
        string[] alus = Get(q, "alus").Split('-');
        if (alus.Length != 2 || alus[0].Length == 0 || alus[1].Length == 0)
            return ("Viga! Alus vales formaadis: " + Get(q, "alus"));
        Docs.Add(doc);
        return "OK";
    }

    static string SetPallette(Dictionary<string, string> q)
    {
        string pallet = Get(q, "palletteCode");
        if (string.IsNullOrEmpty(Get(q, "code")) || string.IsNullOrEmpty(pallet))
            return "Viga! Vann või alus puudub.";
        return Pallets.Add(pallet) ? "0" : "2";
    }

    static string RegNew(Dictionary<string, string> q)
    {
        if (string.IsNullOrEmpty(Get(q, "user_id")) || string.IsNullOrEmpty(Get(q, "tt")))
            return "1" + "Töötaja või TT puudub";
        using NpgsqlConnection conn = Axapta();
        string contract = Scalar(conn, "select contractid from axdb_new2.pclcontracttable where trim(employee)=@p0", Get(q, "user_id"));
        if (contract == null)
            return "1" + ("Töötaja " + Get(q, "user_id") + " leping puudub");
        string work = Get(q, "work"), operation = Get(q, "operation"), what = work + " " + operation;
        if (q.ContainsKey("opr_num"))
        {
            using (var route = new NpgsqlCommand("select wrkctrid, oprid from axdb_new2.prodroute where trim(prodid)=@tt and oprnum=@opr::int", conn))
            {
                route.Parameters.AddWithValue("tt", Get(q, "tt"));
                route.Parameters.AddWithValue("opr", Get(q, "opr_num"));
                using var row = route.ExecuteReader();
                if (!row.Read())
                    return "1" + ("TT " + Get(q, "tt") + " operatsioon " + Get(q, "opr_num") + " puudub");
                work = row.GetString(0);
                operation = row.GetString(1);
            }
            what = "operatsioon " + Get(q, "opr_num");
        }
        using var insert = new NpgsqlCommand("insert into axdb_new2.hcaemplregistrationprod (transdate, shift, wrkctrid, prodid, oprid, contractid) values (@date, @shift, @work, @tt, @operation, @contract)", conn);
        insert.Parameters.AddWithValue("date", DateTime.ParseExact(Get(q, "date"), "dd.MM.yyyy", null));
        insert.Parameters.AddWithValue("shift", int.Parse(Get(q, "shift")));
        insert.Parameters.AddWithValue("work", work);
        insert.Parameters.AddWithValue("tt", Get(q, "tt"));
        insert.Parameters.AddWithValue("operation", operation);
        insert.Parameters.AddWithValue("contract", contract);
        insert.ExecuteNonQuery();
        return "0" + ("Registreeritud: " + Get(q, "tt") + ", vahetus " + Get(q, "shift") + ", " + what);
    }

    static string Toiming(Dictionary<string, string> q)
    {
        string task = Get(q, "task");
        if (Get(q, "action") == "wick" && task != "reprint")
            return Wick(q, task);
        string code = Get(q, "code");
        switch (task)
        {
            case "refactory":
                return Ull.TryGetValue(code, out string[] known) ? known[0] : code;
            case "hc_isbuffer":
                string items = Path.Combine(Path.GetTempPath(), "intranet-buffer-items.txt");
                return File.Exists(items) && File.ReadLines(items).Any(l => l.Trim() == code) ? "1" : "0";
            case "buffer_using":
                return "0;" + ("Puhver " + code + " kasutatud: " + Get(q, "tt"));
            case "reprint":
                var printed = Ull.FirstOrDefault(u => u.Value[0] == code);
                if (printed.Key == null)
                    return "1;" + ("Partii " + code + " pole prinditud");
                return "0;" + ("Prinditud " + code + ", ULL " + printed.Key) + ";" + code + ";" + printed.Value[1];
        }
        if (string.IsNullOrEmpty(Get(q, "user_id")) || string.IsNullOrEmpty(code))
            return "1;" + "Töötaja või kood puudub";
        if (q.ContainsKey("done") && Get(q, "done") == "0")
        {
            return "0;" + ("Materjal " + code + " lisatud: " + Get(q, "code2"));
        }
        // A print: the item is a TT code's production order item in Axapta, else the code's part
        // before '-' (a TT code unknown to Axapta as it is); the batch its time.
        string item = ProdItem(code) ?? code.Split('-')[0];
        string itemBatch = item + "-" + DateTime.Now.ToString("yyyyMMddHHmmss");
        string ull = "00" + (++ullSerial).ToString("D18");
        Ull[ull] = new[] { itemBatch, "Toode " + item };
        return "0;" + ("Prinditud " + itemBatch + ", ULL " + ull) + ";" + itemBatch + ";" + ("Toode " + item);
    }

    // The item of a production order (TT) in Axapta's prodtable, as the intranet reads it; null if none.
    static string ProdItem(string tt)
    {
        using NpgsqlConnection conn = Axapta();
        return Scalar(conn, "select trim(itemid) from axdb_new2.prodtable where trim(prodid)=@p0", tt);
    }

    // Axapta's database: the PostgreSQL schema axdb_new2 that the SQL Server stand-in keeps it in.
    static NpgsqlConnection Axapta()
    {
        var conn = new NpgsqlConnection("Host=127.0.0.1;Port=5432;Username=postgres;Password=postgres;Database=postgres");
        conn.Open();
        return conn;
    }

    static string Scalar(NpgsqlConnection conn, string sql, params string[] values)
    {
        using var comm = new NpgsqlCommand(sql, conn);
        for (int i = 0; i < values.Length; i++)
            comm.Parameters.AddWithValue("p" + i, values[i]);
        return comm.ExecuteScalar() as string;
    }

    static string Wick(Dictionary<string, string> q, string task)
    {
        string code = Get(q, "code"), emplid = Get(q, "emplid");
        Batches.TryGetValue(code, out Batch batch);
        bool grid = Get(q, "grid") == "1";
        string now = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");
        switch (task)
        {
            case "stat":
                var mine = Batches.Values.Where(b => emplid == "" || b.Emplid == emplid).ToList();
                if (grid)
                    return "Partii#Olek#Ladu#Töötaja" + string.Concat(mine.Select(b => "\n" + b.Code + "#" + b.State + "#" + b.Store + "#" + b.Emplid));
                return mine.Count(b => b.State == "Vabastamata") + ";" + mine.Count(b => b.State == "Vabastatud") + ";" + mine.Count(b => b.State == "Alustamata");
            case "check":
                if (grid)
                    return "Aeg#Töötaja#Toiming" + (batch == null ? "" : string.Concat(batch.Log.Select(l => "\n" + string.Join("#", l))));
                if (batch == null)
                    return "err=1;" + WickText("Partii " + code + " puudub");
                return "err=0;" + WickText("Partii " + code + ": " + batch.State + ", töötaja " + batch.Emplid + (batch.Store == "" ? "" : ", ladu " + batch.Store));
            case "move":
                if (batch == null)
                    return "err=1;" + WickText("Partii " + code + " puudub");
                if (!q.ContainsKey("store"))
                    return "err=0;" + WickText("Partii " + code + ": skaneeri ladu");
                string store = Get(q, "store");
                if (store == "")
                    return "err=1;" + WickText("Ladu puudub");
                batch.Store = store;
                batch.Log.Add(new[] { now, emplid, "Ladu " + store });
                return "err=0;" + WickText("Partii " + code + " viidud lattu " + store);
        }
        if (code == "")
            return "err=1;" + WickText("Kood puudub");
        if (!q.ContainsKey("oprid"))
        {
            if (batch == null)
            {
                Batches[code] = batch = new Batch { Code = code, Emplid = emplid };
                batch.Log.Add(new[] { now, emplid, "Skaneeritud" });
            }
            if (batch.State == "Vabastatud")
                return "err=1;" + WickText("Partii " + code + " on juba vabastatud");
            return "err=0;" + WickText("Partii " + code + ": skaneeri operatsioon");
        }
        string oprid = Get(q, "oprid");
        if (batch == null)
            return "err=1;" + WickText("Partii " + code + " puudub");
        if (oprid == "")
            return "err=1;" + WickText("Operatsioon puudub");
        batch.State = oprid.Equals("OK", StringComparison.OrdinalIgnoreCase) ? "Vabastatud" : "Vabastamata";
        batch.Emplid = emplid;
        batch.Log.Add(new[] { now, emplid, "Operatsioon " + oprid });
        return "err=0;" + WickText("Partii " + code + ": operatsioon " + oprid + " registreeritud");
    }
}
