// Stand-in for the intranet PHP scripts that the suite calls over HTTP and that cannot be had:
// Axapta's index.php (003's "toiming=7200..." document rows and SetPallette), r/toiming.php
// (code refactoring, 006's print tasks, ullinfo, buffer checks and the wick tasks of 003/009),
// r/regnew.php and r/vajadused.php (006). A plain HTTP server on 127.0.0.1:8081 (an argument may
// change the prefix) that logs each request and answers in the formats the callers parse, from
// what it was sent and keeps in memory:
// - 7200 rows are kept per document, "submit=1" closes it; the answer is "OK" or an error text.
// - SetPallette: "0" the first time a pallet is set (the caller then writes the bag count to the
//   PLC), "2" when that pallet was already set.
// - Print tasks answer "0;text;item-batch;name" (a TT's item read from Axapta's prodtable) and
//   give each printed batch a ULL code (00 + 18 digits) that "task=refactory" turns back into its
//   item-batch code (unknown codes come back unchanged); "task=reprint" prints again only what
//   was printed; ullinfo tells what is kept of a ULL code; hc_isbuffer answers "1" for items
//   once used with task=buffer_using.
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
    static readonly Dictionary<string, List<string>> Docs = new Dictionary<string, List<string>>();
    static readonly HashSet<string> Pallets = new HashSet<string>();
    static readonly Dictionary<string, string[]> Ull = new Dictionary<string, string[]>(); // ULL -> item-batch, name, tt
    static readonly Dictionary<string, List<string>> TtMaterials = new Dictionary<string, List<string>>();
    static readonly HashSet<string> BufferItems = new HashSet<string>();
    static readonly Dictionary<string, Batch> Batches = new Dictionary<string, Batch>();
    static readonly List<string> Registrations = new List<string>();
    static long ullSerial = DateTime.Now.Ticks % 1000000000L;

    static void Main(string[] args)
    {
        string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8081/";
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(prefix);
        listener.Start();
        Console.WriteLine("Intranet stand-in listening on " + prefix);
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
            case "vajadused.php":
                return Needs(Get(q, "tt"));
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
        if (!Docs.TryGetValue(doc, out List<string> rows))
            Docs[doc] = rows = new List<string>();
        rows.Add(Get(q, "alus") + ";" + Get(q, "sihtladu") + ";" + Get(q, "kogus"));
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
        string what = q.ContainsKey("opr_num") ? "operatsioon " + Get(q, "opr_num") : Get(q, "work") + " " + Get(q, "operation");
        Registrations.Add(Get(q, "user_id") + ";" + Get(q, "tt") + ";" + Get(q, "shift") + ";" + Get(q, "date") + ";" + what);
        return "0" + ("Registreeritud: " + Get(q, "tt") + ", vahetus " + Get(q, "shift") + ", " + what);
    }

    static string Needs(string tt)
    {
        if (!TtMaterials.TryGetValue(tt, out List<string> materials) || materials.Count == 0)
            return "1;" + ("TT " + tt + " materjalid puuduvad");
        return "0;" + string.Join(",", materials);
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
            case "ullinfo":
                return Ull.TryGetValue(code, out string[] info) ? "0;" + (info[0] + " " + info[1] + (info[2] == "" ? "" : ", " + info[2])) : "1;" + ("ULL " + code + " puudub");
            case "hc_isbuffer":
                return BufferItems.Contains(code) ? "1" : "0";
            case "buffer_using":
                BufferItems.Add(code.Split('-')[0]);
                Material(Get(q, "tt"), code);
                return "0;" + ("Puhver " + code + " kasutatud: " + Get(q, "tt"));
            case "reprint":
                if (!Ull.Values.Any(u => u[0] == code))
                    return "1;" + ("Partii " + code + " pole prinditud");
                break;
        }
        if (string.IsNullOrEmpty(Get(q, "user_id")) || string.IsNullOrEmpty(code))
            return "1;" + "Töötaja või kood puudub";
        if (q.ContainsKey("done") && Get(q, "done") == "0")
        {
            Material(Get(q, "code2"), code);
            return "0;" + ("Materjal " + code + " lisatud: " + Get(q, "code2"));
        }
        // A print: the item is a TT code's production order item in Axapta, else the code's part
        // before '-' (a TT code unknown to Axapta as it is); the batch its time.
        string tt = q.ContainsKey("tt") ? Get(q, "tt") : Get(q, "code2");
        if (tt != "")
            Material(tt, code);
        string item = ProdItem(code) ?? code.Split('-')[0];
        string itemBatch = item + "-" + DateTime.Now.ToString("yyyyMMddHHmmss");
        string ull = "00" + (++ullSerial).ToString("D18");
        Ull[ull] = new[] { itemBatch, "Toode " + item, tt };
        return "0;" + ("Prinditud " + itemBatch + ", ULL " + ull) + ";" + itemBatch + ";" + ("Toode " + item);
    }

    // The item of a production order (TT) in Axapta's prodtable, as the intranet reads it, here from
    // the PostgreSQL schema that the SQL Server stand-in keeps Axapta's database in; null if none.
    static string ProdItem(string tt)
    {
        using var conn = new NpgsqlConnection("Host=127.0.0.1;Port=5432;Username=postgres;Password=postgres;Database=postgres");
        conn.Open();
        using var comm = new NpgsqlCommand("select trim(itemid) from axdb_new2.prodtable where trim(prodid)=@tt", conn);
        comm.Parameters.AddWithValue("tt", tt);
        return comm.ExecuteScalar() as string;
    }

    static void Material(string tt, string code)
    {
        if (tt == "") return;
        if (!TtMaterials.TryGetValue(tt, out List<string> list))
            TtMaterials[tt] = list = new List<string>();
        list.Add(code);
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
