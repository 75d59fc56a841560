// STAND-IN: stands in for the shop floor's Omron PLCs (FINS over UDP) and Unitronics PLCs, which
// these machines lack. Every local address 127.0.0.x is one PLC with its own memory, which starts
// at zero and changes only through FINS writes (from a test, a try or a program).
//
// FINS (UDP, port 9600): a 10-byte header (ICF RSV GCT DNA DA1 DA2 SNA SA1 SA2 SID),
// the command code and its parameters. Answered, with the header turned round, the SID echoed, the
// command code and an end code (0000 = OK), then the data:
//   0101 memory read:  area, word address (2 bytes), bit (1 byte), count (2 bytes)
//   0102 memory write: the same, then the data
//   0701 clock read:   YY MM DD hh mm ss weekday, BCD, this machine's local time
// Areas: 82 DM words, B1/31 WR (words/bits). Words go as two bytes,
// high byte first; bits one byte each (00/01), bit n of a word address being that word's bit n.
//
// The Unitronics peer (TCP, ports of --unitronics, default 20256): the line protocol of the driver
// stand-in stubs/Unitronics.ComDriver, "READ <MI|ML> <start> <count>" answered by one line of values.
// It shares the DM memory of the PLC at the address it was reached on: MI n = DM n (signed 16 bits),
// ML n = DM n (low word) and DM n+1 (high word), signed 32 bits.
//
// Usage: dotnet PlcStandIn.dll [--unitronics 20256[,port...]]
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

static class Program
{
    static readonly ConcurrentDictionary<IPAddress, Plc> plcs = new ConcurrentDictionary<IPAddress, Plc>();

    static int Main(string[] args)
    {
        int[] unitronicsPorts = { 20256 };
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--unitronics") unitronicsPorts = args[i + 1].Split(',').Select(int.Parse).ToArray();
            else { Console.Error.WriteLine("usage: PlcStandIn [--unitronics 20256[,port...]]"); return 2; }
        }

        var udp = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        udp.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.PacketInformation, true);
        udp.Bind(new IPEndPoint(IPAddress.Any, 9600));
        var listeners = unitronicsPorts.Select(p => { var l = new TcpListener(IPAddress.Any, p); l.Start(); return l; }).ToList();
        foreach (var listener in listeners)
        {
            new Thread(() => AcceptLoop(listener)) { IsBackground = true }.Start();
        }
        Log("PLC stand-in ready: FINS UDP 9600, Unitronics TCP " + string.Join(",", unitronicsPorts) + " on 127.0.0.x");

        byte[] buffer = new byte[4096];
        while (true)
        {
            EndPoint remote = new IPEndPoint(IPAddress.Any, 0);
            SocketFlags flags = SocketFlags.None;
            int length = udp.ReceiveMessageFrom(buffer, 0, buffer.Length, ref flags, ref remote, out IPPacketInformation info);
            if (!IPAddress.IsLoopback(info.Address))
            {
                continue;
            }
            try
            {
                byte[] reply = Fins(plcs.GetOrAdd(info.Address, a => new Plc()), buffer, length, info.Address);
                if (reply != null)
                {
                    udp.SendTo(reply, remote);
                }
            }
            catch (Exception ex)
            {
                Log("FINS " + info.Address + " error: " + ex.Message);
            }
        }
    }

    static byte[] Fins(Plc plc, byte[] req, int length, IPAddress address)
    {
        if (length < 12)
        {
            return null;
        }
        var reply = new List<byte> { 0xC0, 0x00, 0x02, req[6], req[7], req[8], req[3], req[4], req[5], req[9], req[10], req[11] };
        int command = req[10] << 8 | req[11];
        ushort endCode = 0;
        byte[] data = Array.Empty<byte>();
        lock (plc)
        {
            if (command == 0x0701)
            {
                DateTime now = DateTime.Now;
                data = new[] { now.Year % 100, now.Month, now.Day, now.Hour, now.Minute, now.Second, (int)now.DayOfWeek }
                    .Select(v => (byte)(v / 10 * 16 + v % 10)).ToArray();
            }
            else if (command == 0x0101 || command == 0x0102)
            {
                if (length < 18)
                {
                    endCode = 0x1002;
                }
                else
                {
                    byte area = req[12];
                    int word = req[13] << 8 | req[14];
                    int bit = req[15];
                    int count = req[16] << 8 | req[17];
                    ushort[] memory = plc.Area(area, out bool bits);
                    int size = bits ? 1 : 2;
                    if (memory == null)
                    {
                        endCode = 0x1101;
                    }
                    else if ((bits ? (word * 16 + bit + count + 15) / 16 : word + count) > memory.Length || (!bits && bit != 0) || bit > 15)
                    {
                        endCode = 0x1103;
                    }
                    else if (command == 0x0101 && length > 18)
                    {
                        endCode = 0x1001;
                    }
                    else if (command == 0x0101)
                    {
                        data = new byte[count * size];
                        for (int i = 0; i < count; i++)
                        {
                            if (bits)
                            {
                                int b = word * 16 + bit + i;
                                data[i] = (byte)(memory[b / 16] >> (b % 16) & 1);
                            }
                            else
                            {
                                data[2 * i] = (byte)(memory[word + i] >> 8);
                                data[2 * i + 1] = (byte)memory[word + i];
                            }
                        }
                    }
                    else if (length - 18 != count * size)
                    {
                        endCode = 0x1003;
                    }
                    else
                    {
                        for (int i = 0; i < count; i++)
                        {
                            if (bits)
                            {
                                int b = word * 16 + bit + i;
                                memory[b / 16] = (ushort)(req[18 + i] != 0 ? memory[b / 16] | 1 << (b % 16) : memory[b / 16] & ~(1 << (b % 16)));
                            }
                            else
                            {
                                memory[word + i] = (ushort)(req[18 + 2 * i] << 8 | req[19 + 2 * i]);
                            }
                        }
                    }
                }
            }
            else
            {
                endCode = 0x0401;
            }
        }
        reply.Add((byte)(endCode >> 8));
        reply.Add((byte)endCode);
        reply.AddRange(data);
        Log("FINS " + address + " " + Convert.ToHexString(req, 9, length - 9) + " -> " + Convert.ToHexString(reply.ToArray(), 9, reply.Count - 9));
        return reply.ToArray();
    }

    static void AcceptLoop(TcpListener listener)
    {
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Serve(TcpClient client)
    {
        using (client)
        {
            try
            {
                IPAddress address = ((IPEndPoint)client.Client.LocalEndPoint).Address;
                if (!IPAddress.IsLoopback(address))
                {
                    return;
                }
                Plc plc = plcs.GetOrAdd(address, a => new Plc());
                var stream = client.GetStream();
                var reader = new StreamReader(stream);
                var writer = new StreamWriter(stream) { NewLine = "\n", AutoFlush = true };
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string answer = Unitronics(plc, line);
                    Log("Unitronics " + address + " " + line + " -> " + answer);
                    writer.WriteLine(answer);
                }
            }
            catch (IOException)
            {
            }
        }
    }

    static string Unitronics(Plc plc, string line)
    {
        string[] parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length != 4 || parts[0] != "READ" || (parts[1] != "MI" && parts[1] != "ML")
            || !int.TryParse(parts[2], out int start) || !int.TryParse(parts[3], out int count)
            || start < 0 || count < 0 || start + count + 1 > 65536)
        {
            return "ERR bad request: " + line;
        }
        ushort[] dm = plc.Area(0x82, out _);
        lock (plc)
        {
            return string.Join(" ", Enumerable.Range(start, count).Select(n =>
                parts[1] == "MI" ? ((short)dm[n]).ToString() : (dm[n] | dm[n + 1] << 16).ToString()));
        }
    }

    static void Log(string text)
    {
        Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + text);
    }

    /// <summary>One PLC's memory: 65536 words per area kind.</summary>
    class Plc
    {
        readonly Dictionary<char, ushort[]> areas = new Dictionary<char, ushort[]>();

        public ushort[] Area(byte code, out bool bits)
        {
            bits = code < 0x80;
            char kind;
            switch (code)
            {
                case 0x82: kind = 'D'; break;
                case 0xB1: case 0x31: kind = 'W'; break;
                default: return null;
            }
            lock (this)
            {
                if (!areas.TryGetValue(kind, out ushort[] memory))
                {
                    areas[kind] = memory = new ushort[65536];
                }
                return memory;
            }
        }
    }
}
