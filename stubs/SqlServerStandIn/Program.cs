// Stand-in for Microsoft SQL Server (no SQL Server can run on these machines).
// It speaks TDS 7.4 on 127.0.0.1:1433 as System.Data.SqlClient expects (Mono's managed SqlClient
// included) and runs each statement on PostgreSQL through Npgsql: one PostgreSQL schema per SQL
// Server database (the schema name is the database name lower-cased), T-SQL translated by
// TSqlTranslator, results sent back with SQL Server's column types.
// At start it loads the T-SQL schema scripts database/*.sql (one per database, GO-separated)
// additively.
//
// Usage: dotnet SqlServerStandIn.dll
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static string PgConnectionString = "Host=127.0.0.1;Port=5432;Username=postgres;Password=postgres;Database=postgres";

        public static int Main(string[] args)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

            // GETDATE() and friends give this machine's local time, as SQL Server gives its own.
            PgConnectionString += ";Timezone=" + TimeZoneInfo.Local.Id;

            ScriptLoader.Prepare();
            string scripts = FindScripts();
            if (scripts != null)
            {
                foreach (var file in Directory.GetFiles(scripts, "*.sql"))
                {
                    ScriptLoader.LoadFile(file);
                }
            }
            ColumnNames.Refresh();

            var listener = new TcpListener(IPAddress.Loopback, 1433);
            listener.Start();
            Log("listening on 127.0.0.1:1433");
            int spid = 50;
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                var session = new Session(client, Interlocked.Increment(ref spid));
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }

        // The database folder of the repo: the first "database" directory above the program's.
        private static string FindScripts()
        {
            for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
            {
                var candidate = Path.Combine(dir.FullName, "database");
                if (Directory.Exists(candidate))
                {
                    return candidate;
                }
            }
            Log("no database folder found");
            return null;
        }

        public static void Log(string text)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + text);
        }
    }
}
