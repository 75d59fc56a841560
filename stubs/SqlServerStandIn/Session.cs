// Part of the SQL Server stand-in (see Program.cs).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    // One client connection: TDS messages in, one Npgsql connection to run them on.
    public class Session
    {
        private const byte PRELOGIN = 0x12, LOGIN7 = 0x10, SQLBATCH = 0x01, RPC = 0x03, ATTENTION = 0x06, TRANSACTION = 0x0E, REPLY = 0x04;
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
        private static readonly DateTime SqlBaseDate = new DateTime(1900, 1, 1);
        private static long _transactionIds;

        private class Message
        {
            public byte Type;
            public byte Status;
            public byte[] Data;
        }

        private readonly TcpClient _client;
        private readonly NetworkStream _stream;
        private readonly int _spid;
        private readonly BlockingCollection<Message> _queue = new BlockingCollection<Message>();
        private readonly object _commandLock = new object();
        private NpgsqlCommand _current;
        private volatile bool _attention;
        private int _packetSize = 4096;
        private NpgsqlConnection _pg;
        private string _database, _loginDatabase;
        private byte[] _transaction;

        public Session(TcpClient client, int spid)
        {
            _client = client;
            _stream = client.GetStream();
            _spid = spid;
        }

        public void Run()
        {
            new Thread(ReadLoop) { IsBackground = true }.Start();
            try
            {
                foreach (var message in _queue.GetConsumingEnumerable())
                {
                    var w = new TdsWriter();
                    if ((message.Status & 0x18) != 0 && _pg != null)
                    {
                        Reset((message.Status & 0x10) == 0, w);
                    }
                    switch (message.Type)
                    {
                        case PRELOGIN: PreLogin(w); break;
                        case LOGIN7: Login(message.Data, w); break;
                        case SQLBATCH:
                        {
                            var r = new TdsReader(message.Data);
                            r.SkipAllHeaders();
                            Execute(r.Unicode((message.Data.Length - r.Pos) / 2), null, false, w);
                            break;
                        }
                        case RPC: Rpc(message.Data, w); break;
                        case TRANSACTION: Transaction(message.Data, w); break;
                        case ATTENTION:
                            _attention = false;
                            w.Done(TdsWriter.DONE, TdsWriter.DoneAttn, 0, 0);
                            break;
                        default:
                            w.Error(50000, "SQL Server stand-in: message type " + message.Type + " not supported");
                            w.Done(TdsWriter.DONE, TdsWriter.DoneError, 0, 0);
                            break;
                    }
                    w.Send(_stream, REPLY, _packetSize, _spid);
                }
            }
            catch (Exception e)
            {
                if (!(e is IOException))
                {
                    Program.Log("session " + _spid + ": " + e);
                }
            }
            finally
            {
                _client.Close();
                _pg?.Dispose();
            }
        }

        private void ReadLoop()
        {
            try
            {
                var header = new byte[8];
                while (true)
                {
                    var data = new MemoryStream();
                    byte type = 0, status = 0;
                    var first = true;
                    while (true)
                    {
                        if (!ReadFull(header, 8))
                        {
                            return;
                        }
                        if (first)
                        {
                            type = header[0];
                            status = header[1];
                            first = false;
                        }
                        var length = (header[2] << 8 | header[3]) - 8;
                        var payload = new byte[length];
                        if (!ReadFull(payload, length))
                        {
                            return;
                        }
                        data.Write(payload, 0, length);
                        if ((header[1] & 1) != 0)
                        {
                            break;
                        }
                    }
                    if (type == ATTENTION)
                    {
                        _attention = true;
                        lock (_commandLock)
                        {
                            try { _current?.Cancel(); } catch (Exception) { }
                        }
                    }
                    _queue.Add(new Message { Type = type, Status = status, Data = data.ToArray() });
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                _queue.CompleteAdding();
            }
        }

        private bool ReadFull(byte[] buffer, int count)
        {
            var read = 0;
            while (read < count)
            {
                var n = _stream.Read(buffer, read, count - read);
                if (n <= 0)
                {
                    return false;
                }
                read += n;
            }
            return true;
        }

        private void PreLogin(TdsWriter w)
        {
            // VERSION 11.0.2100, ENCRYPTION not supported, INSTOPT ok, THREADID, MARS off.
            byte[][] options = { new byte[] { 11, 0, 0x08, 0x34, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, BitConverter.GetBytes(_spid), new byte[] { 0 } };
            var offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                w.Byte((byte)i);
                w.Byte((byte)(offset >> 8)); w.Byte((byte)offset);
                w.Byte(0); w.Byte((byte)options[i].Length);
                offset += options[i].Length;
            }
            w.Byte(0xFF);
            foreach (var o in options)
            {
                w.Bytes(o);
            }
        }

        /// <summary>
        /// The password in the LOGIN7 record is never read, so any user whose database (or master
        /// or tempdb) is found gets in, unlike SQL Server, which checks the credentials and fails
        /// with 18456.
        /// </summary>
        private void Login(byte[] data, TdsWriter w)
        {
            var tdsVersion = BitConverter.ToUInt32(data, 4);
            var packetSize = BitConverter.ToInt32(data, 8);
            Func<int, string> str = pos => Encoding.Unicode.GetString(data, BitConverter.ToUInt16(data, pos), BitConverter.ToUInt16(data, pos + 2) * 2);
            var user = str(40);
            var database = str(68);
            if (string.IsNullOrEmpty(database))
            {
                database = "master";
            }
            if (packetSize >= 512 && packetSize <= 32767)
            {
                _packetSize = packetSize;
            }
            ColumnNames.Refresh();
            try
            {
                _pg = new NpgsqlConnection(Program.PgConnectionString);
                _pg.Open();
                if (!SchemaExists(database))
                {
                    w.Error(4060, "Cannot open database \"" + database + "\" requested by the login. The login failed.");
                    w.Done(TdsWriter.DONE, TdsWriter.DoneError, 0, 0);
                    return;
                }
                UseSchema(database);
            }
            catch (Exception e)
            {
                w.Error(18456, "Login failed for user '" + user + "': " + e.Message);
                w.Done(TdsWriter.DONE, TdsWriter.DoneError, 0, 0);
                return;
            }
            _loginDatabase = database;
            w.EnvChange(1, database, "master");
            w.EnvChangeBytes(7, Collation, new byte[0]);
            w.EnvChange(2, "us_english", "");
            w.LengthToken(0xAD, t =>
            {
                t.Byte(1);
                t.Byte((byte)(tdsVersion >> 24)); t.Byte((byte)(tdsVersion >> 16)); t.Byte((byte)(tdsVersion >> 8)); t.Byte((byte)tdsVersion);
                t.BVarchar("Microsoft SQL Server");
                t.Byte(11); t.Byte(0); t.Byte(0x08); t.Byte(0x34);
            });
            w.EnvChange(4, _packetSize.ToString(CultureInfo.InvariantCulture), "4096");
            w.Done(TdsWriter.DONE, 0, 0, 0);
        }

        private bool SchemaExists(string database)
        {
            if (database.Equals("master", StringComparison.OrdinalIgnoreCase) || database.Equals("tempdb", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            using (var cmd = new NpgsqlCommand("SELECT 1 FROM pg_namespace WHERE nspname = @n", _pg))
            {
                cmd.Parameters.AddWithValue("n", database.ToLowerInvariant());
                return cmd.ExecuteScalar() != null;
            }
        }

        private void UseSchema(string database)
        {
            using (var cmd = new NpgsqlCommand("SET search_path TO " + ScriptLoader.Quote(database.ToLowerInvariant()) + ", public", _pg))
            {
                cmd.ExecuteNonQuery();
            }
            _database = database;
        }

        // The reset-connection flag of a pooled connection's first request: back to the login's
        // database, an open transaction rolled back (unless "skip transaction").
        private void Reset(bool transactionToo, TdsWriter w)
        {
            if (transactionToo && _transaction != null)
            {
                RunPlain("ROLLBACK");
                _transaction = null;
            }
            // Only the transaction and the current database are reset here; SQL Server's
            // connection reset also drops temporary tables and restores the session's SET options.
            if (_database != _loginDatabase)
            {
                UseSchema(_loginDatabase);
            }
            w.EnvChangeBytes(18, new byte[0], new byte[0]);
        }

        private void RunPlain(string sql)
        {
            using (var cmd = new NpgsqlCommand(sql, _pg))
            {
                cmd.ExecuteNonQuery();
            }
        }

        private void Rpc(byte[] data, TdsWriter w)
        {
            var r = new TdsReader(data);
            r.SkipAllHeaders();
            while (!r.AtEnd)
            {
                string proc;
                var nameLength = r.UShort();
                if (nameLength == 0xFFFF)
                {
                    var id = r.UShort();
                    proc = id == 10 ? "sp_executesql" : "#" + id;
                }
                else
                {
                    proc = r.Unicode(nameLength);
                }
                r.UShort(); // option flags
                var parameters = new List<RpcParam>();
                while (!r.AtEnd && r.Peek() != 0xFF && r.Peek() != 0x80)
                {
                    parameters.Add(r.Param());
                }
                if (!r.AtEnd)
                {
                    r.Byte(); // batch separator
                }
                // Only sp_executesql runs, by name or by the id 10; any other procedure gets error
                // 2812 here even where SQL Server would run it. The second parameter, the
                // declaration string, is skipped, so the types come from the parameters' own TDS
                // metadata.
                if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && parameters.Count > 0)
                {
                    // Output parameters are never sent back, since no return-value token is
                    // written; SQL Server returns the values of sp_executesql's output parameters.
                    Execute((string)parameters[0].Value, parameters.Skip(2).ToList(), true, w);
                }
                else
                {
                    w.Error(2812, "Could not find stored procedure '" + proc + "'.");
                    w.Done(TdsWriter.DONEPROC, TdsWriter.DoneError, 0, 0);
                }
            }
        }

        private void Transaction(byte[] data, TdsWriter w)
        {
            var r = new TdsReader(data);
            r.SkipAllHeaders();
            var request = r.UShort();
            try
            {
                switch (request)
                {
                    case 5: // begin
                    {
                        var isolation = r.Byte();
                        // TDS isolation 4 (serializable) maps to SERIALIZABLE and 3 (repeatable
                        // read) and 5 (snapshot) to PostgreSQL's REPEATABLE READ; read uncommitted
                        // and read committed both get a plain BEGIN, which PostgreSQL runs as read
                        // committed.
                        RunPlain(isolation == 4 ? "BEGIN ISOLATION LEVEL SERIALIZABLE" : isolation == 3 || isolation == 5 ? "BEGIN ISOLATION LEVEL REPEATABLE READ" : "BEGIN");
                        _transaction = BitConverter.GetBytes(Interlocked.Increment(ref _transactionIds));
                        w.EnvChangeBytes(8, _transaction, new byte[0]);
                        break;
                    }
                    case 7: // commit
                    case 8: // rollback
                    {
                        var name = r.AtEnd ? "" : r.BVarchar();
                        if (request == 8 && name.Length > 0)
                        {
                            RunPlain("ROLLBACK TO SAVEPOINT " + ScriptLoader.Quote(name));
                            break;
                        }
                        RunPlain(request == 7 ? "COMMIT" : "ROLLBACK");
                        w.EnvChangeBytes((byte)(request == 7 ? 9 : 10), new byte[0], _transaction ?? new byte[8]);
                        _transaction = null;
                        break;
                    }
                    case 9: // save
                        RunPlain("SAVEPOINT " + ScriptLoader.Quote(r.BVarchar()));
                        break;
                    default:
                        throw new NotSupportedException("transaction request " + request + " not supported");
                }
                w.Done(TdsWriter.DONE, 0, 0, 0);
            }
            catch (Exception e)
            {
                w.Error(ErrorNumber(e), ErrorText(e));
                w.Done(TdsWriter.DONE, TdsWriter.DoneError, 0, 0);
            }
        }

        // Runs one T-SQL batch (or sp_executesql statement) and writes its results.
        private void Execute(string text, List<RpcParam> parameters, bool rpc, TdsWriter w)
        {
            var done = rpc ? TdsWriter.DONEINPROC : TdsWriter.DONE;
            var failed = false;
            try
            {
                // The first failing statement ends the whole batch here, whereas SQL Server goes
                // on after many statement-level errors, such as a key violation, unless XACT_ABORT
                // is on. After such an error inside an open transaction PostgreSQL also refuses
                // further statements until a rollback, while SQL Server keeps the transaction
                // usable.
                foreach (var statement in TSqlTranslator.Translate(text, _database))
                {
                    if (_attention)
                    {
                        break;
                    }
                    if (statement.UseDatabase != null)
                    {
                        if (!SchemaExists(statement.UseDatabase))
                        {
                            throw new StandInException(911, "Database '" + statement.UseDatabase + "' does not exist. Make sure that the name is entered correctly.");
                        }
                        var old = _database;
                        UseSchema(statement.UseDatabase);
                        w.EnvChange(1, _database, old);
                        w.Done(done, TdsWriter.DoneMore, 0, 0);
                    }
                    else if (!string.IsNullOrWhiteSpace(statement.Sql))
                    {
                        RunStatement(statement.Sql, parameters, done, w);
                    }
                }
            }
            catch (Exception e)
            {
                failed = true;
                if (!_attention)
                {
                    Program.Log("session " + _spid + ": " + ErrorText(e) + " in: " + text);
                    w.Error(ErrorNumber(e), ErrorText(e));
                    w.Done(done, (ushort)(TdsWriter.DoneError | TdsWriter.DoneMore), 0, 0);
                }
            }
            if (rpc)
            {
                w.Byte(0x79);
                w.Int(failed ? -6 : 0);
                w.Done(TdsWriter.DONEPROC, 0, 0, 0);
            }
            else
            {
                w.Done(TdsWriter.DONE, 0, 0, 0);
            }
        }

        private void RunStatement(string sql, List<RpcParam> parameters, byte done, TdsWriter w)
        {
            using (var cmd = new NpgsqlCommand(sql, _pg))
            {
                cmd.CommandTimeout = 0;
                if (parameters != null)
                {
                    foreach (var p in parameters)
                    {
                        cmd.Parameters.Add(new NpgsqlParameter(p.Name, p.Type) { Value = p.Value });
                    }
                }
                lock (_commandLock)
                {
                    _current = cmd;
                }
                try
                {
                    using (var reader = cmd.ExecuteReader())
                    {
                        var hadRows = false;
                        do
                        {
                            if (reader.FieldCount > 0)
                            {
                                var rows = WriteResultSet(reader, w, sql);
                                w.Done(done, (ushort)(TdsWriter.DoneMore | TdsWriter.DoneCount), CurCmd(reader.Statements.LastOrDefault()?.StatementType ?? StatementType.Select), rows);
                                hadRows = true;
                            }
                        }
                        while (reader.NextResult());
                        if (!hadRows)
                        {
                            var type = reader.Statements.LastOrDefault()?.StatementType ?? StatementType.Other;
                            var counted = reader.RecordsAffected >= 0 && type != StatementType.Other && type != StatementType.Unknown;
                            w.Done(done, (ushort)(TdsWriter.DoneMore | (counted ? TdsWriter.DoneCount : 0)), CurCmd(type), Math.Max(0, reader.RecordsAffected));
                        }
                    }
                }
                finally
                {
                    lock (_commandLock)
                    {
                        _current = null;
                    }
                }
            }
        }

        private static ushort CurCmd(StatementType type)
        {
            switch (type)
            {
                case StatementType.Insert: return 0xC3;
                case StatementType.Delete: return 0xC4;
                case StatementType.Update: return 0xC5;
                case StatementType.Select: return 0xC1;
                default: return 0;
            }
        }

        private enum Kind { Int2, Int4, Int8, Bit, Float4, Float8, Decimal, DateTime, Date, Time, Guid, NVarchar, VarBinary }

        private class Column
        {
            public string Name;
            public Kind Kind;
            public int Precision, Scale;
            public bool Long;
        }

        private long WriteResultSet(NpgsqlDataReader reader, TdsWriter w, string sql)
        {
            var n = reader.FieldCount;
            var columns = new Column[n];
            System.Collections.ObjectModel.ReadOnlyCollection<Npgsql.Schema.NpgsqlDbColumn> schema = null;
            for (int i = 0; i < n; i++)
            {
                // A name the query gives as an alias keeps the alias' own case ("?column?" is the translator's, for no name).
                var name = reader.GetName(i);
                columns[i] = new Column { Name = name != "?column?" && sql.IndexOf("as \"" + name + "\"", StringComparison.OrdinalIgnoreCase) >= 0 ? name : ColumnNames.Restore(name, _database), Kind = KindOf(reader.GetFieldType(i), reader.GetDataTypeName(i)) };
                if (columns[i].Kind == Kind.Decimal)
                {
                    // numeric(p,s) keeps its precision and scale; plain numeric gets them from the values.
                    schema = schema ?? reader.GetColumnSchema();
                    columns[i].Precision = schema[i].NumericPrecision.HasValue && schema[i].NumericPrecision > 0 ? Math.Min(38, schema[i].NumericPrecision.Value) : -1;
                    columns[i].Scale = schema[i].NumericScale ?? 0;
                }
            }
            var rows = new List<object[]>();
            while (reader.Read())
            {
                var values = new object[n];
                for (int i = 0; i < n; i++)
                {
                    values[i] = reader.IsDBNull(i) ? null : Value(reader, i, columns[i]);
                }
                rows.Add(values);
            }
            foreach (var c in columns)
            {
                var i = Array.IndexOf(columns, c);
                if (c.Kind == Kind.Decimal && c.Precision < 0)
                {
                    // Unconstrained numeric: the widest scale among the values.
                    c.Precision = 38;
                    // Rows are all buffered before the metadata is written because this scale, and
                    // the long-text choice below, depend on every value in the column.
                    c.Scale = rows.Select(v => v[i] == null ? 0 : (int)((decimal)v[i]).Scale).DefaultIfEmpty(0).Max();
                }
                else if (c.Kind == Kind.NVarchar)
                {
                    // Text columns are declared as nvarchar(4000), given as 8000 bytes, or
                    // nvarchar(max) if any value is longer than 4000 characters, so the declared
                    // type can change from one query to the next, unlike SQL Server, which reports
                    // the column's own type.
                    c.Long = rows.Any(v => v[i] != null && ((string)v[i]).Length > 4000);
                }
            }

            w.Byte(0x81);
            w.UShort(n);
            foreach (var c in columns)
            {
                w.UInt(0);
                // Every column is flagged nullable, whatever its PostgreSQL constraint, whereas
                // SQL Server reports each column's real nullability.
                w.UShort(0x0001);
                switch (c.Kind)
                {
                    case Kind.Int2: w.Byte(0x26); w.Byte(2); break;
                    case Kind.Int4: w.Byte(0x26); w.Byte(4); break;
                    case Kind.Int8: w.Byte(0x26); w.Byte(8); break;
                    case Kind.Bit: w.Byte(0x68); w.Byte(1); break;
                    case Kind.Float4: w.Byte(0x6D); w.Byte(4); break;
                    case Kind.Float8: w.Byte(0x6D); w.Byte(8); break;
                    case Kind.Decimal: w.Byte(0x6C); w.Byte(DecimalLength(c.Precision)); w.Byte((byte)c.Precision); w.Byte((byte)c.Scale); break;
                    case Kind.DateTime: w.Byte(0x6F); w.Byte(8); break;
                    case Kind.Date: w.Byte(0x28); break;
                    case Kind.Time: w.Byte(0x29); w.Byte(7); break;
                    case Kind.Guid: w.Byte(0x24); w.Byte(16); break;
                    case Kind.NVarchar: w.Byte(0xE7); w.UShort(c.Long ? 0xFFFF : 8000); w.Bytes(Collation); break;
                    case Kind.VarBinary: w.Byte(0xA5); w.UShort(0xFFFF); break;
                }
                w.BVarchar(c.Name.Length > 128 ? c.Name.Substring(0, 128) : c.Name);
            }

            foreach (var values in rows)
            {
                w.Byte(0xD1);
                for (int i = 0; i < n; i++)
                {
                    WriteValue(w, columns[i], values[i]);
                }
            }
            return rows.Count;
        }

        private static Kind KindOf(Type type, string pgType)
        {
            if (type == typeof(short) || type == typeof(byte) || type == typeof(sbyte)) return Kind.Int2;
            if (type == typeof(int)) return Kind.Int4;
            if (type == typeof(long) || type == typeof(uint)) return Kind.Int8;
            if (type == typeof(bool)) return Kind.Bit;
            if (type == typeof(float)) return Kind.Float4;
            if (type == typeof(double)) return Kind.Float8;
            if (type == typeof(decimal)) return Kind.Decimal;
            if (type == typeof(DateTime)) return pgType == "date" ? Kind.Date : Kind.DateTime;
            if (type == typeof(DateOnly)) return Kind.Date;
            if (type == typeof(TimeSpan) || type == typeof(TimeOnly)) return Kind.Time;
            if (type == typeof(Guid)) return Kind.Guid;
            if (type == typeof(byte[])) return Kind.VarBinary;
            return Kind.NVarchar;
        }

        private static object Value(NpgsqlDataReader reader, int i, Column c)
        {
            var v = reader.GetValue(i);
            switch (c.Kind)
            {
                case Kind.NVarchar:
                    return v as string ?? Convert.ToString(v, CultureInfo.InvariantCulture);
                case Kind.DateTime:
                    var d = (DateTime)v;
                    // A UTC timestamp (timestamptz from Npgsql) is shifted to this machine's local
                    // time before sending, since TDS datetime carries no offset.
                    return d.Kind == DateTimeKind.Utc ? d.ToLocalTime() : d;
                case Kind.Date:
                    return v is DateOnly o ? o.ToDateTime(TimeOnly.MinValue) : v;
                case Kind.Time:
                    return v is TimeOnly t ? t.ToTimeSpan() : v;
                default:
                    return v;
            }
        }

        private static byte DecimalLength(int precision)
        {
            return (byte)(precision <= 9 ? 5 : precision <= 19 ? 9 : precision <= 28 ? 13 : 17);
        }

        private static void WriteValue(TdsWriter w, Column c, object v)
        {
            if (v == null)
            {
                switch (c.Kind)
                {
                    case Kind.NVarchar:
                        if (c.Long) w.Long(-1); else w.UShort(0xFFFF);
                        break;
                    case Kind.VarBinary: w.Long(-1); break;
                    default: w.Byte(0); break;
                }
                return;
            }
            switch (c.Kind)
            {
                case Kind.Int2: w.Byte(2); w.UShort(Convert.ToInt16(v)); break;
                case Kind.Int4: w.Byte(4); w.Int((int)v); break;
                case Kind.Int8: w.Byte(8); w.Long(Convert.ToInt64(v)); break;
                case Kind.Bit: w.Byte(1); w.Byte((byte)((bool)v ? 1 : 0)); break;
                case Kind.Float4: w.Byte(4); w.Bytes(BitConverter.GetBytes((float)v)); break;
                case Kind.Float8: w.Byte(8); w.Bytes(BitConverter.GetBytes((double)v)); break;
                case Kind.Decimal:
                {
                    var d = Math.Round((decimal)v, Math.Min(c.Scale, 28), MidpointRounding.AwayFromZero);
                    var bits = decimal.GetBits(d);
                    var mantissa = new BigInteger(new byte[] {
                        (byte)bits[0], (byte)(bits[0] >> 8), (byte)(bits[0] >> 16), (byte)(bits[0] >> 24),
                        (byte)bits[1], (byte)(bits[1] >> 8), (byte)(bits[1] >> 16), (byte)(bits[1] >> 24),
                        (byte)bits[2], (byte)(bits[2] >> 8), (byte)(bits[2] >> 16), (byte)(bits[2] >> 24) }, isUnsigned: true);
                    var scale = (bits[3] >> 16) & 0xFF;
                    mantissa *= BigInteger.Pow(10, c.Scale - scale);
                    var length = DecimalLength(c.Precision);
                    w.Byte(length);
                    w.Byte((byte)(d < 0 ? 0 : 1));
                    var bytes = new byte[length - 1];
                    mantissa.TryWriteBytes(bytes, out _, isUnsigned: true);
                    w.Bytes(bytes);
                    break;
                }
                case Kind.DateTime:
                {
                    var d = (DateTime)v;
                    // Values before 1753-01-01 are silently raised to that date here, whereas SQL
                    // Server's datetime cannot hold them at all; there is no matching clamp at the
                    // upper end.
                    if (d < new DateTime(1753, 1, 1)) d = new DateTime(1753, 1, 1);
                    var span = d - SqlBaseDate;
                    var day = span.Days;
                    var ticks = span.Ticks - day * TimeSpan.TicksPerDay;
                    if (ticks < 0)
                    {
                        day--;
                        ticks += TimeSpan.TicksPerDay;
                    }
                    var time = (int)((double)ticks / TimeSpan.TicksPerMillisecond * 0.3 + 0.5);
                    if (time > 25919999)
                    {
                        time = 0;
                        day++;
                    }
                    w.Byte(8); w.Int(day); w.Int(time);
                    break;
                }
                case Kind.Date:
                {
                    var days = ((DateTime)v).Ticks / TimeSpan.TicksPerDay;
                    w.Byte(3); w.Byte((byte)days); w.Byte((byte)(days >> 8)); w.Byte((byte)(days >> 16));
                    break;
                }
                case Kind.Time:
                {
                    var ticks = ((TimeSpan)v).Ticks % TimeSpan.TicksPerDay;
                    w.Byte(5);
                    for (int i = 0; i < 5; i++) w.Byte((byte)(ticks >> (8 * i)));
                    break;
                }
                case Kind.Guid: w.Byte(16); w.Bytes(((Guid)v).ToByteArray()); break;
                case Kind.NVarchar:
                {
                    var bytes = Encoding.Unicode.GetBytes((string)v);
                    if (c.Long)
                    {
                        Plp(w, bytes);
                    }
                    else
                    {
                        w.UShort(bytes.Length); w.Bytes(bytes);
                    }
                    break;
                }
                case Kind.VarBinary: Plp(w, (byte[])v); break;
            }
        }

        private static void Plp(TdsWriter w, byte[] bytes)
        {
            w.Long(bytes.Length);
            if (bytes.Length > 0)
            {
                w.Int(bytes.Length);
                w.Bytes(bytes);
            }
            w.Int(0);
        }

        private static int ErrorNumber(Exception e)
        {
            var se = e as StandInException;
            if (se != null)
            {
                return se.Number;
            }
            var pe = e as PostgresException;
            switch (pe?.SqlState)
            {
                case "23505": return 2627;
                case "23502": return 515;
                case "23503": return 547;
                case "42P01": return 208;
                case "42703": return 207;
                case "42601": return 102;
                case "22P02": return 245;
                case "22003": return 8115;
                case "22012": return 8134;
                case "57014": return 3617;
                // PostgreSQL errors not in this table all become 50000, where SQL Server would
                // give a specific error number.
                default: return 50000;
            }
        }

        private static string ErrorText(Exception e)
        {
            var pe = e as PostgresException;
            return pe != null ? pe.MessageText : e.Message;
        }
    }

    public class StandInException : Exception
    {
        public int Number;

        public StandInException(int number, string message) : base(message)
        {
            Number = number;
        }
    }
}
