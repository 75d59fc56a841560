// Part of the SQL Server stand-in (see Program.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Npgsql;

namespace SqlServerStandIn
{
    // Loads the T-SQL schema scripts (database/<dbname>.sql): one schema per file, each GO part
    // through the translator. Additive: the translator makes CREATE TABLE create what is missing.
    public static class ScriptLoader
    {
        public static void Prepare()
        {
            using (var conn = Open())
            {
                Run(conn, "CREATE EXTENSION IF NOT EXISTS citext SCHEMA public");
                // A citext just created is not yet among the types this connection string's pool loaded.
                conn.ReloadTypes();
                Run(conn, "CREATE TABLE IF NOT EXISTS public.standin_columns (schema_name text, lower_name text, name text NOT NULL, PRIMARY KEY (schema_name, lower_name))");
            }
        }

        public static bool LoadFile(string file)
        {
            Prepare();
            var database = Path.GetFileNameWithoutExtension(file);
            var schema = database.ToLowerInvariant();
            var ok = true;
            using (var conn = Open())
            {
                Run(conn, "CREATE SCHEMA IF NOT EXISTS " + Quote(schema));
                Run(conn, "SET search_path TO " + Quote(schema) + ", public");
                foreach (var batch in SplitBatches(File.ReadAllText(file)))
                {
                    try
                    {
                        foreach (var statement in TSqlTranslator.Translate(batch, database))
                        {
                            if (!string.IsNullOrWhiteSpace(statement.Sql))
                            {
                                Run(conn, statement.Sql);
                            }
                        }
                        foreach (var column in ColumnNamesOf(batch))
                        {
                            using (var cmd = new NpgsqlCommand("INSERT INTO public.standin_columns VALUES (@s, @l, @n) ON CONFLICT (schema_name, lower_name) DO UPDATE SET name = @n", conn))
                            {
                                cmd.Parameters.AddWithValue("s", schema);
                                cmd.Parameters.AddWithValue("l", column.ToLowerInvariant());
                                cmd.Parameters.AddWithValue("n", column);
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        ok = false;
                        Program.Log(Path.GetFileName(file) + ": " + e.Message + "\n" + batch.Trim());
                    }
                }
            }
            Program.Log("loaded " + file + (ok ? "" : " (with errors)"));
            return ok;
        }

        public static NpgsqlConnection Open()
        {
            var conn = new NpgsqlConnection(Program.PgConnectionString);
            conn.Open();
            return conn;
        }

        public static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        private static void Run(NpgsqlConnection conn, string sql)
        {
            using (var cmd = new NpgsqlCommand(sql, conn))
            {
                cmd.ExecuteNonQuery();
            }
        }

        public static IEnumerable<string> SplitBatches(string script)
        {
            // A count after GO is matched and dropped, so the batch runs once, whereas sqlcmd and
            // SSMS run the batch that many times for "GO n".
            return Regex.Split(script, @"^\s*GO\s*(?:\d+\s*)?$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
        }

        // The column names of the CREATE TABLE statements of a batch, as the script writes them.
        public static IEnumerable<string> ColumnNamesOf(string batch)
        {
            foreach (Match m in Regex.Matches(batch, @"\bCREATE\s+TABLE\b", RegexOptions.IgnoreCase))
            {
                var open = batch.IndexOf('(', m.Index);
                if (open < 0)
                {
                    continue;
                }
                int depth = 0, start = open + 1;
                for (int i = open; i < batch.Length; i++)
                {
                    var c = batch[i];
                    if (c == '(')
                    {
                        depth++;
                    }
                    else if (c == ')' || c == ',')
                    {
                        if (depth == 1)
                        {
                            var name = FirstName(batch.Substring(start, i - start));
                            if (name != null)
                            {
                                yield return name;
                            }
                            start = i + 1;
                        }
                        if (c == ')' && --depth == 0)
                        {
                            break;
                        }
                    }
                }
            }
        }

        private static string FirstName(string item)
        {
            var m = Regex.Match(item, @"^\s*(?:\[([^\]]+)\]|""([^""]+)""|([^\s(]+))");
            if (!m.Success)
            {
                return null;
            }
            var name = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value;
            switch (name.ToUpperInvariant())
            {
                case "CONSTRAINT": case "PRIMARY": case "UNIQUE": case "FOREIGN": case "CHECK": case "INDEX":
                    return m.Groups[3].Success ? null : name;
            }
            return name;
        }
    }

    // Result column names: PostgreSQL hands back unquoted names lower-cased; a lower-case name that
    // is a column in the current database's script gets the script's spelling back.
    public static class ColumnNames
    {
        private static volatile Dictionary<string, Dictionary<string, string>> _names = new Dictionary<string, Dictionary<string, string>>();

        public static void Refresh()
        {
            try
            {
                var names = new Dictionary<string, Dictionary<string, string>>();
                using (var conn = ScriptLoader.Open())
                using (var cmd = new NpgsqlCommand("SELECT schema_name, lower_name, name FROM public.standin_columns", conn))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Dictionary<string, string> map;
                        if (!names.TryGetValue(reader.GetString(0), out map))
                        {
                            names[reader.GetString(0)] = map = new Dictionary<string, string>();
                        }
                        map[reader.GetString(1)] = reader.GetString(2);
                    }
                }
                _names = names;
            }
            catch (Exception e)
            {
                Program.Log("column names: " + e.Message);
            }
        }

        public static string Restore(string name, string database)
        {
            // PostgreSQL names an unnamed expression column ?column?; SQL Server sends such a
            // column with an empty name, which this mapping copies.
            if (name == "?column?")
            {
                return "";
            }
            // A name with any upper-case letter came from a quoted identifier or alias and is
            // returned untouched; only all-lower names are looked up, in the map of the given
            // database's schema.
            if (name != name.ToLowerInvariant())
            {
                return name;
            }
            var names = _names;
            Dictionary<string, string> map;
            string original;
            if (database != null && names.TryGetValue(database.ToLowerInvariant(), out map) && map.TryGetValue(name, out original))
            {
                return original;
            }
            return name;
        }
    }
}
