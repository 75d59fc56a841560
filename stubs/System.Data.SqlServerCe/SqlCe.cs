// Stand-in for SQL Server CE (System.Data.SqlServerCe): Windows only and not served, so this
// assembly of the same name carries just the members the BarcodeScanner (007) calls and hands
// them on to SQLite through Mono's own Mono.Data.Sqlite. What SQL CE does differently is done
// here: its column types and IDENTITY keys are translated in CREATE/ALTER TABLE, text columns
// compare case-insensitively (COLLATE NOCASE), and integers come back as Int32 as SQL CE's int.
using System.Collections;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeEngine : IDisposable
    {
        private readonly string _connectionString;

        public SqlCeEngine(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>Creates the database file; fails as SQL CE does when it is there already.</summary>
        public void CreateDatabase()
        {
            string file = SqlCeConnection.ToSqlite(_connectionString).DataSource;
            if (IO.File.Exists(file))
                throw new SqlCeException("The database file already exists: " + file);
            SqliteConnection.CreateFile(file);
        }

        public void Dispose() { }
    }

    public class SqlCeException : DbException
    {
        public SqlCeException(string message) : base(message) { }
        public SqlCeException(string message, Exception inner) : base(message, inner) { }
    }

    public class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;
        private readonly string _file;

        public SqlCeConnection(string connectionString)
        {
            SqliteConnectionStringBuilder b = ToSqlite(connectionString);
            _file = b.DataSource;
            Inner = new SqliteConnection(b.ConnectionString);
        }

        /// <summary>Keeps the file name of "Data Source=...;Password=...": SQLite has no password.</summary>
        internal static SqliteConnectionStringBuilder ToSqlite(string connectionString)
        {
            DbConnectionStringBuilder ce = new DbConnectionStringBuilder { ConnectionString = connectionString };
            SqliteConnectionStringBuilder b = new SqliteConnectionStringBuilder();
            // Only Data Source is kept, so Password and every other keyword are dropped and the
            // file opens without them. SQL CE instead needs the right password to open a
            // password-protected database.
            b.DataSource = (string)ce["Data Source"];
            return b;
        }

        public void Open()
        {
            if (!IO.File.Exists(_file))
                throw new SqlCeException("The database file cannot be found: " + _file);
            Inner.Open();
        }

        public void Dispose() { Inner.Dispose(); }
    }

    public class SqlCeCommand : IDisposable
    {
        private readonly SqliteCommand _inner = new SqliteCommand();
        private SqlCeConnection _connection;

        public SqlCeCommand() { Parameters = new SqlCeParameterCollection(_inner.Parameters); }

        public SqlCeCommand(string commandText, SqlCeConnection connection) : this()
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        /// <summary>
        /// The value is only stored and never reaches _inner, so CommandText always runs as a SQL
        /// statement. In SQL CE, CommandType.TableDirect opens the named table instead.
        /// </summary>
        public CommandType CommandType { get; set; }

        public SqlCeConnection Connection
        {
            get { return _connection; }
            set { _connection = value; _inner.Connection = value == null ? null : value.Inner; }
        }

        public SqlCeParameterCollection Parameters { get; private set; }

        private SqliteCommand Prepared()
        {
            _inner.CommandText = Translate(CommandText);
            return _inner;
        }

        public int ExecuteNonQuery() { return Wrap(() => Prepared().ExecuteNonQuery()); }

        public object ExecuteScalar() { return Wrap(() => SqlCeDataReader.AsCe(Prepared().ExecuteScalar())); }

        public SqlCeDataReader ExecuteReader() { return Wrap(() => new SqlCeDataReader(Prepared().ExecuteReader())); }

        private static T Wrap<T>(Func<T> f)
        {
            try { return f(); }
            catch (SqliteException e) { throw new SqlCeException(e.Message, e); }
        }

        public void Dispose() { _inner.Dispose(); }

        /// <summary>
        /// SQL CE's DDL in SQLite's words: "[int] IDENTITY ... PRIMARY KEY" becomes an
        /// AUTOINCREMENT rowid key, bracketed type names lose their brackets (so the readers see
        /// the declared types) and nvarchar/nchar/ntext columns get COLLATE NOCASE. Queries and
        /// other statements go unchanged: the bracketed names and @parameters are SQLite's too.
        /// </summary>
        internal static string Translate(string sql)
        {
            if (!Regex.IsMatch(sql, @"^\s*(CREATE|ALTER)\s+TABLE\b", RegexOptions.IgnoreCase))
                return sql;
            sql = Regex.Replace(sql, @"\[(nvarchar|nchar|ntext|int|bigint|smallint|tinyint|float|real|bit|datetime|money|numeric)\]", "$1", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bint\s+IDENTITY(\s*\(\s*\d+\s*,\s*\d+\s*\))?([^,]*?)PRIMARY\s+KEY", "INTEGER$2PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\b(nvarchar|nchar|ntext)(\s*\(\s*\d+\s*\))?", "$1$2 COLLATE NOCASE", RegexOptions.IgnoreCase);
            return sql;
        }
    }

    public class SqlCeParameterCollection
    {
        private readonly SqliteParameterCollection _inner;

        internal SqlCeParameterCollection(SqliteParameterCollection inner) { _inner = inner; }

        public DbParameter this[string parameterName] { get { return _inner[parameterName]; } }

        public DbParameter AddWithValue(string parameterName, object value)
        {
            return _inner.AddWithValue(parameterName, value);
        }

        public DbParameter Add(string parameterName, SqlDbType type)
        {
            DbType t;
            switch (type)
            {
                case SqlDbType.Int: t = DbType.Int32; break;
                case SqlDbType.Float: t = DbType.Double; break;
                case SqlDbType.Bit: t = DbType.Boolean; break;
                // Only Int, Float and Bit get a matching DbType; every other SqlDbType, DateTime
                // and BigInt among them, is bound as a string. SQL CE keeps the declared type.
                default: t = DbType.String; break;
            }
            return _inner.Add(parameterName, t);
        }

        public void Clear() { _inner.Clear(); }
    }

    /// <summary>
    /// The SQLite reader as SQL CE's: SQLite's 64-bit integers (rowid keys, COUNT(*), int columns)
    /// come out as Int32, as SQL CE's int does; usable by DataTable.Load.
    /// </summary>
    public class SqlCeDataReader : DbDataReader
    {
        private readonly SqliteDataReader _inner;

        internal SqlCeDataReader(SqliteDataReader inner) { _inner = inner; }

        internal static object AsCe(object value)
        {
            // Every 64-bit value is narrowed, bigint columns included, so a value outside the
            // Int32 range makes Convert.ToInt32 throw OverflowException. SQL CE returns bigint as
            // Int64.
            return value is long ? (object)Convert.ToInt32(value) : value;
        }

        public override Type GetFieldType(int ordinal)
        {
            Type t = _inner.GetFieldType(ordinal);
            return t == typeof(long) ? typeof(int) : t;
        }

        public override object GetValue(int ordinal) { return AsCe(_inner.GetValue(ordinal)); }

        public override int GetValues(object[] values)
        {
            int n = _inner.GetValues(values);
            for (int i = 0; i < n; i++)
                values[i] = AsCe(values[i]);
            return n;
        }

        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(_inner.GetValue(ordinal)); }

        /// <summary>The columns as DataTable.Load needs them (name, type), none of them a key.</summary>
        public override DataTable GetSchemaTable()
        {
            DataTable schema = new DataTable("SchemaTable");
            schema.Columns.Add("ColumnName", typeof(string));
            schema.Columns.Add("ColumnOrdinal", typeof(int));
            schema.Columns.Add("ColumnSize", typeof(int));
            schema.Columns.Add("DataType", typeof(Type));
            schema.Columns.Add("AllowDBNull", typeof(bool));
            schema.Columns.Add("IsKey", typeof(bool));
            schema.Columns.Add("IsUnique", typeof(bool));
            schema.Columns.Add("IsReadOnly", typeof(bool));
            schema.Columns.Add("IsAutoIncrement", typeof(bool));
            schema.Columns.Add("IsLong", typeof(bool));
            for (int i = 0; i < FieldCount; i++)
                schema.Rows.Add(GetName(i), i, -1, GetFieldType(i), true, false, false, false, false, false);
            return schema;
        }

        public override int Depth { get { return _inner.Depth; } }
        public override int FieldCount { get { return _inner.FieldCount; } }
        public override bool HasRows { get { return _inner.HasRows; } }
        public override bool IsClosed { get { return _inner.IsClosed; } }
        public override int RecordsAffected { get { return _inner.RecordsAffected; } }
        public override bool GetBoolean(int ordinal) { return _inner.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return _inner.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return _inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return _inner.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return _inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return _inner.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return _inner.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return _inner.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return _inner.GetDouble(ordinal); }
        public override float GetFloat(int ordinal) { return _inner.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return _inner.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return _inner.GetInt16(ordinal); }
        public override long GetInt64(int ordinal) { return _inner.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return _inner.GetName(ordinal); }
        public override int GetOrdinal(string name) { return _inner.GetOrdinal(name); }
        public override string GetString(int ordinal) { return _inner.GetString(ordinal); }
        public override bool IsDBNull(int ordinal) { return _inner.IsDBNull(ordinal); }
        public override bool NextResult() { return _inner.NextResult(); }
        public override bool Read() { return _inner.Read(); }
        public override void Close() { _inner.Close(); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
    }
}
