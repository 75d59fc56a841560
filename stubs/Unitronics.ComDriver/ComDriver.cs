// STAND-IN: a small replacement of the Unitronics .NET PLC driver (not served), with only the
// members this suite calls. It reads operands over TCP from the PLC stand-in (stubs/PlcStandIn):
// one text line a request, "READ <type> <start> <count>\n", answered by one line of
// space-separated values, or "ERR <text>".
using System;
using System.IO;
using System.Net.Sockets;
using Unitronics.ComDriver.Messages.DataRequest;

namespace Unitronics.ComDriver
{
    public enum EthProtocol { TCP }

    public class Ethernet
    {
        private readonly string host;
        private readonly int port;
        private readonly int retries;
        private readonly int timeOut;
        private TcpClient client;

        public Ethernet(string ip, int port, EthProtocol protocol, int retry, int timeOut)
        {
            host = ip;
            this.port = port;
            retries = Math.Max(1, retry);
            this.timeOut = timeOut;
        }

        internal string Send(string line)
        {
            Exception last = null;
            for (int i = 0; i < retries; i++)
            {
                try
                {
                    if (client == null)
                    {
                        client = new TcpClient();
                        IAsyncResult ar = client.BeginConnect(host, port, null, null);
                        if (!ar.AsyncWaitHandle.WaitOne(timeOut) || !client.Connected)
                        {
                            throw new CommunicationException("Connection to " + host + ":" + port + " timed out");
                        }
                        client.EndConnect(ar);
                        client.ReceiveTimeout = timeOut;
                        client.SendTimeout = timeOut;
                    }
                    NetworkStream stream = client.GetStream();
                    StreamWriter writer = new StreamWriter(stream) { NewLine = "\n", AutoFlush = true };
                    writer.WriteLine(line);
                    string answer = new StreamReader(stream).ReadLine();
                    if (answer == null)
                    {
                        throw new CommunicationException("Connection closed by the PLC");
                    }
                    return answer;
                }
                catch (Exception ex)
                {
                    last = ex;
                    Disconnect();
                }
            }
            throw last as CommunicationException ?? new CommunicationException(last.Message);
        }

        public void Disconnect()
        {
            if (client != null)
            {
                client.Close();
                client = null;
            }
        }
    }

    public class CommunicationException : Exception
    {
        public CommunicationException(string message) : base(message) { }
    }

    public static class PLCFactory
    {
        public static PLC GetPLC(Ethernet channel, int unitId)
        {
            // The unitId argument is ignored, and the PLC talks to whatever answers on the
            // channel. The Unitronics driver instead addresses the PLC by that unit ID.
            return new PLC(channel);
        }
    }

    public class PLC
    {
        private Ethernet channel;

        internal PLC(Ethernet channel)
        {
            this.channel = channel;
        }

        public void ReadWrite(ref ReadWriteRequest[] values)
        {
            foreach (ReadWriteRequest request in values)
            {
                ReadOperands read = request as ReadOperands;
                if (read == null)
                {
                    // Requests other than ReadOperands are skipped and keep their old
                    // ResponseValues. The Unitronics driver also carries out write requests.
                    continue;
                }
                string answer = channel.Send(string.Format("READ {0} {1} {2}", read.OperandType, read.StartAddress, read.NumberOfOperands));
                if (answer.StartsWith("ERR"))
                {
                    throw new CommunicationException(answer);
                }
                string[] parts = answer.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                object[] result = new object[parts.Length];
                for (int i = 0; i < parts.Length; i++)
                {
                    result[i] = read.OperandType == OperandTypes.ML ? (object)int.Parse(parts[i]) : short.Parse(parts[i]);
                }
                request.ResponseValues = result;
            }
        }

        public void Disconnect()
        {
            if (channel != null)
            {
                channel.Disconnect();
                channel = null;
            }
        }
    }
}

namespace Unitronics.ComDriver.Messages.DataRequest
{
    public enum OperandTypes { MI, ML }

    public abstract class ReadWriteRequest
    {
        public object ResponseValues { get; set; }
    }

    public class ReadOperands : ReadWriteRequest
    {
        public ushort NumberOfOperands { get; set; }
        public OperandTypes OperandType { get; set; }
        public ushort StartAddress { get; set; }
    }
}
