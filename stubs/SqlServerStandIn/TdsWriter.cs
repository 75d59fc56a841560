// Part of the SQL Server stand-in (see Program.cs).
using System;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    // Builds the token stream of one TDS response and sends it as packets of the session's size.
    public class TdsWriter
    {
        public const byte DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF;
        public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;

        private readonly MemoryStream _buffer = new MemoryStream();

        public long Length { get { return _buffer.Length; } }

        public void Byte(byte b) { _buffer.WriteByte(b); }
        public void Bytes(byte[] b) { _buffer.Write(b, 0, b.Length); }
        public void Bytes(byte[] b, int offset, int count) { _buffer.Write(b, offset, count); }
        public void UShort(int v) { Byte((byte)v); Byte((byte)(v >> 8)); }
        public void Int(int v) { Bytes(BitConverter.GetBytes(v)); }
        public void UInt(uint v) { Bytes(BitConverter.GetBytes(v)); }
        public void Long(long v) { Bytes(BitConverter.GetBytes(v)); }

        public void BVarchar(string s)
        {
            s = s ?? "";
            Byte((byte)s.Length);
            Bytes(Encoding.Unicode.GetBytes(s));
        }

        public void UsVarchar(string s)
        {
            s = s ?? "";
            UShort(s.Length);
            Bytes(Encoding.Unicode.GetBytes(s));
        }

        // A token whose body starts with a USHORT length.
        public void LengthToken(byte token, Action<TdsWriter> body)
        {
            var inner = new TdsWriter();
            body(inner);
            Byte(token);
            UShort((int)inner.Length);
            inner._buffer.WriteTo(_buffer);
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            LengthToken(0xE3, w => { w.Byte(type); w.BVarchar(newValue); w.BVarchar(oldValue); });
        }

        public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue)
        {
            LengthToken(0xE3, w =>
            {
                w.Byte(type);
                w.Byte((byte)newValue.Length); w.Bytes(newValue);
                w.Byte((byte)oldValue.Length); w.Bytes(oldValue);
            });
        }

        public void Done(byte token, ushort status, ushort curCmd, long rowCount)
        {
            Byte(token);
            UShort(status);
            UShort(curCmd);
            Long(rowCount);
        }

        public void Message(byte token, int number, byte state, byte severity, string text, int line)
        {
            LengthToken(token, w =>
            {
                w.Int(number);
                w.Byte(state);
                w.Byte(severity);
                w.UsVarchar(text);
                // Every INFO or ERROR token built here names the fixed server "SQLSTANDIN" and an
                // empty procedure. SQL Server instead puts its own server name and the running
                // procedure's name there.
                w.BVarchar("SQLSTANDIN");
                w.BVarchar("");
                w.Int(line);
            });
        }

        public void Error(int number, string text)
        {
            Message(0xAA, number, 1, 16, text, 1);
        }

        public void Send(Stream stream, byte type, int packetSize, int spid)
        {
            var data = _buffer.GetBuffer();
            var length = (int)_buffer.Length;
            var max = packetSize - 8;
            byte packetId = 1;
            var packet = new byte[packetSize];
            var offset = 0;
            do
            {
                var chunk = Math.Min(max, length - offset);
                var last = offset + chunk >= length;
                packet[0] = type;
                packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)((chunk + 8) >> 8);
                packet[3] = (byte)(chunk + 8);
                packet[4] = (byte)(spid >> 8);
                packet[5] = (byte)spid;
                packet[6] = packetId++;
                packet[7] = 0;
                Buffer.BlockCopy(data, offset, packet, 8, chunk);
                stream.Write(packet, 0, chunk + 8);
                offset += chunk;
            }
            while (offset < length);
            stream.Flush();
        }
    }
}
