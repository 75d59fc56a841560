// Part of the SQL Server stand-in (see Program.cs).
using System;
using System.IO;
using System.Numerics;
using System.Text;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    // One RPC parameter: its name (without '@'), the PostgreSQL type it is bound as, its value.
    public class RpcParam
    {
        public string Name;
        public NpgsqlDbType Type;
        public object Value;
    }

    // Reads the payload of a request message (SQL batch, RPC, LOGIN7, transaction manager).
    public class TdsReader
    {
        private static readonly DateTime SqlBaseDate = new DateTime(1900, 1, 1);
        private readonly byte[] _data;
        public int Pos;

        public TdsReader(byte[] data, int pos = 0)
        {
            _data = data;
            Pos = pos;
        }

        public bool AtEnd { get { return Pos >= _data.Length; } }
        public byte Peek() { return _data[Pos]; }
        public byte Byte() { return _data[Pos++]; }
        public ushort UShort() { var v = BitConverter.ToUInt16(_data, Pos); Pos += 2; return v; }
        public int Int() { var v = BitConverter.ToInt32(_data, Pos); Pos += 4; return v; }
        public uint UInt() { var v = BitConverter.ToUInt32(_data, Pos); Pos += 4; return v; }
        public long Long() { var v = BitConverter.ToInt64(_data, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { var b = new byte[n]; Buffer.BlockCopy(_data, Pos, b, 0, n); Pos += n; return b; }
        public string Unicode(int chars) { var s = Encoding.Unicode.GetString(_data, Pos, chars * 2); Pos += chars * 2; return s; }
        public string BVarchar() { return Unicode(Byte()); }
        public string UsVarchar() { return Unicode(UShort()); }

        // ALL_HEADERS (TDS 7.2+): a DWORD total length, headers included (transaction descriptor,
        // outstanding requests); the session keeps its own transaction state.
        public void SkipAllHeaders()
        {
            var start = Pos;
            var total = Int();
            Pos = start + total;
        }

        public RpcParam Param()
        {
            var p = new RpcParam();
            var name = BVarchar();
            p.Name = name.StartsWith("@") ? name.Substring(1) : name;
            Byte(); // status (output parameters are not sent back)
            var type = Byte();
            switch (type)
            {
                case 0x26: // INTN
                {
                    var len = Byte();
                    var n = Byte();
                    p.Type = len == 8 ? NpgsqlDbType.Bigint : len == 4 ? NpgsqlDbType.Integer : NpgsqlDbType.Smallint;
                    p.Value = n == 0 ? DBNull.Value : n == 1 ? (object)(short)Byte() : n == 2 ? (object)(short)UShort() : n == 4 ? (object)Int() : Long();
                    break;
                }
                case 0x30: p.Type = NpgsqlDbType.Smallint; p.Value = (short)Byte(); break; // INT1
                case 0x34: p.Type = NpgsqlDbType.Smallint; p.Value = (short)UShort(); break; // INT2
                case 0x38: p.Type = NpgsqlDbType.Integer; p.Value = Int(); break; // INT4
                case 0x7F: p.Type = NpgsqlDbType.Bigint; p.Value = Long(); break; // INT8
                case 0x32: p.Type = NpgsqlDbType.Boolean; p.Value = Byte() != 0; break; // BIT
                case 0x68: // BITN
                {
                    Byte();
                    var n = Byte();
                    p.Type = NpgsqlDbType.Boolean;
                    p.Value = n == 0 ? DBNull.Value : (object)(Byte() != 0);
                    break;
                }
                case 0x6D: // FLTN
                {
                    var len = Byte();
                    var n = Byte();
                    p.Type = len == 4 ? NpgsqlDbType.Real : NpgsqlDbType.Double;
                    p.Value = n == 0 ? DBNull.Value : n == 4 ? (object)BitConverter.ToSingle(Bytes(4), 0) : BitConverter.ToDouble(Bytes(8), 0);
                    break;
                }
                case 0x3B: p.Type = NpgsqlDbType.Real; p.Value = BitConverter.ToSingle(Bytes(4), 0); break;
                case 0x3E: p.Type = NpgsqlDbType.Double; p.Value = BitConverter.ToDouble(Bytes(8), 0); break;
                case 0x6A: case 0x6C: case 0x37: case 0x3F: // DECIMALN, NUMERICN
                {
                    Byte();
                    Byte(); // precision
                    var scale = Byte();
                    var n = Byte();
                    p.Type = NpgsqlDbType.Numeric;
                    if (n == 0)
                    {
                        p.Value = DBNull.Value;
                    }
                    else
                    {
                        var positive = Byte() == 1;
                        var magnitude = new BigInteger(Bytes(n - 1), isUnsigned: true);
                        p.Value = ToDecimal(positive ? magnitude : -magnitude, scale);
                    }
                    break;
                }
                case 0x6E: case 0x3C: case 0x7A: // MONEYN, MONEY, SMALLMONEY
                {
                    var len = type == 0x3C ? 8 : type == 0x7A ? 4 : Byte();
                    var n = type == 0x6E ? Byte() : len;
                    p.Type = NpgsqlDbType.Numeric;
                    if (n == 0)
                    {
                        p.Value = DBNull.Value;
                    }
                    else if (n == 4)
                    {
                        p.Value = Int() / 10000m;
                    }
                    else
                    {
                        long hi = Int();
                        long lo = UInt();
                        p.Value = ((hi << 32) | lo) / 10000m;
                    }
                    break;
                }
                case 0x6F: case 0x3D: case 0x3A: // DATETIMN, DATETIME, SMALLDATETIME
                {
                    var len = type == 0x3D ? 8 : type == 0x3A ? 4 : Byte();
                    var n = type == 0x6F ? Byte() : len;
                    p.Type = NpgsqlDbType.Timestamp;
                    if (n == 0)
                    {
                        p.Value = DBNull.Value;
                    }
                    else if (n == 4)
                    {
                        var days = UShort();
                        var minutes = UShort();
                        p.Value = SqlBaseDate.AddDays(days).AddMinutes(minutes);
                    }
                    else
                    {
                        var days = Int();
                        var time = Int();
                        p.Value = SqlBaseDate.AddDays(days).AddTicks((long)(time / 0.3 + 0.5) * TimeSpan.TicksPerMillisecond);
                    }
                    break;
                }
                case 0x28: // DATEN
                {
                    var n = Byte();
                    p.Type = NpgsqlDbType.Date;
                    p.Value = n == 0 ? DBNull.Value : (object)new DateTime(ThreeBytes() * TimeSpan.TicksPerDay);
                    break;
                }
                case 0x29: // TIMEN
                {
                    var scale = Byte();
                    var n = Byte();
                    p.Type = NpgsqlDbType.Time;
                    p.Value = n == 0 ? DBNull.Value : (object)new TimeSpan(TimeTicks(n, scale));
                    break;
                }
                case 0x2A: // DATETIME2N
                {
                    var scale = Byte();
                    var n = Byte();
                    p.Type = NpgsqlDbType.Timestamp;
                    if (n == 0)
                    {
                        p.Value = DBNull.Value;
                    }
                    else
                    {
                        var ticks = TimeTicks(n - 3, scale);
                        p.Value = new DateTime(ThreeBytes() * TimeSpan.TicksPerDay + ticks);
                    }
                    break;
                }
                case 0x2B: // DATETIMEOFFSETN
                {
                    var scale = Byte();
                    var n = Byte();
                    p.Type = NpgsqlDbType.TimestampTz;
                    if (n == 0)
                    {
                        p.Value = DBNull.Value;
                    }
                    else
                    {
                        var ticks = TimeTicks(n - 5, scale);
                        var utc = new DateTime(ThreeBytes() * TimeSpan.TicksPerDay + ticks, DateTimeKind.Utc);
                        UShort(); // offset
                        // The offset read above is dropped, so only the UTC instant survives,
                        // whereas SQL Server keeps the offset as part of a datetimeoffset value.
                        p.Value = utc;
                    }
                    break;
                }
                case 0x24: // GUIDN
                {
                    Byte();
                    var n = Byte();
                    p.Type = NpgsqlDbType.Uuid;
                    p.Value = n == 0 ? DBNull.Value : (object)new Guid(Bytes(16));
                    break;
                }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: // NVARCHAR, NCHAR, BIGVARCHAR, BIGCHAR
                {
                    var max = UShort();
                    var collation = Bytes(5);
                    var raw = max == 0xFFFF ? Plp() : VarBytes();
                    p.Type = NpgsqlDbType.Unknown;
                    // Non-Unicode strings are always decoded as code page 1252, whatever the five
                    // collation bytes say, whereas SQL Server uses the code page of the collation
                    // that was sent.
                    p.Value = raw == null ? DBNull.Value : (object)(type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(raw) : Ansi.GetString(raw));
                    break;
                }
                case 0xA5: case 0xAD: // BIGVARBINARY, BIGBINARY
                {
                    var max = UShort();
                    var raw = max == 0xFFFF ? Plp() : VarBytes();
                    p.Type = NpgsqlDbType.Bytea;
                    p.Value = raw == null ? DBNull.Value : (object)raw;
                    break;
                }
                case 0x63: case 0x23: case 0x22: // NTEXT, TEXT, IMAGE
                {
                    Int();
                    if (type != 0x22)
                    {
                        Bytes(5);
                    }
                    var n = Int();
                    var raw = n == -1 ? null : Bytes(n);
                    p.Type = type == 0x22 ? NpgsqlDbType.Bytea : NpgsqlDbType.Unknown;
                    p.Value = raw == null ? DBNull.Value : type == 0x22 ? raw : (object)(type == 0x63 ? Encoding.Unicode.GetString(raw) : Ansi.GetString(raw));
                    break;
                }
                case 0xF1: // XML
                {
                    var schema = Byte();
                    if (schema != 0)
                    {
                        // The schema collection names are skipped and the XML is never checked
                        // against them, unlike SQL Server, which validates typed XML.
                        BVarchar(); BVarchar(); UsVarchar();
                    }
                    var raw = Plp();
                    p.Type = NpgsqlDbType.Unknown;
                    p.Value = raw == null ? DBNull.Value : (object)Encoding.Unicode.GetString(raw);
                    break;
                }
                default:
                    // Any type not handled above, such as sql_variant or a table-valued parameter,
                    // is rejected here, whereas SQL Server accepts those.
                    throw new NotSupportedException("parameter type 0x" + type.ToString("X2") + " of @" + p.Name);
            }
            return p;
        }

        public static readonly Encoding Ansi = Encoding.GetEncoding(1252);

        private byte[] VarBytes()
        {
            var n = UShort();
            return n == 0xFFFF ? null : Bytes(n);
        }

        // Partially length-prefixed value: ULONGLONG total (or null/unknown), then chunks.
        private byte[] Plp()
        {
            var total = (ulong)Long();
            if (total == 0xFFFFFFFFFFFFFFFF)
            {
                return null;
            }
            var ms = new MemoryStream();
            while (true)
            {
                var chunk = Int();
                if (chunk == 0)
                {
                    break;
                }
                ms.Write(_data, Pos, chunk);
                Pos += chunk;
            }
            return ms.ToArray();
        }

        private long ThreeBytes()
        {
            long v = _data[Pos] | (_data[Pos + 1] << 8) | (_data[Pos + 2] << 16);
            Pos += 3;
            return v;
        }

        private long TimeTicks(int length, int scale)
        {
            long v = 0;
            for (int i = length - 1; i >= 0; i--)
            {
                v = (v << 8) | _data[Pos + i];
            }
            Pos += length;
            for (int i = scale; i < 7; i++)
            {
                v *= 10;
            }
            return v;
        }

        public static decimal ToDecimal(BigInteger unscaled, int scale)
        {
            var negative = unscaled.Sign < 0;
            var magnitude = BigInteger.Abs(unscaled);
            // A magnitude over 96 bits or a scale above 28 is cut one digit at a time, rounding
            // half up, to fit a .NET decimal, whereas SQL Server keeps up to 38 digits exactly.
            while ((magnitude.GetByteCount(isUnsigned: true) > 12 || scale > 28) && scale > 0)
            {
                magnitude = BigInteger.Divide(magnitude + 5, 10);
                scale--;
            }
            var bytes = new byte[16];
            magnitude.TryWriteBytes(bytes, out _, isUnsigned: true);
            return new decimal(BitConverter.ToInt32(bytes, 0), BitConverter.ToInt32(bytes, 4), BitConverter.ToInt32(bytes, 8), negative, (byte)scale);
        }
    }
}
