/*
 * Runs PlcConnector against a UDP peer on a loopback port and checks what ExecuteCommand returns
 * for a given reply. Exchange serves one request on a background task and connects to it. It sends
 * one command and always deinitializes the connector before waiting for the peer. Reply builds a
 * fixed 16-byte answer with the SID at index 9, the end code at index 13 and two data bytes at the
 * end.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Util;
using Xunit;

namespace Suite.Tests.Util
{
    [Collection("CurrentDirectory")]
    public class PlcConnectorTests
    {
        // A FINS peer opened by the test: answers one command with its header and SID echoed,
        // the given command code, end code and data.
        private static string Exchange(Func<byte[], byte[]> answer)
        {
            // Port 0 lets the system pick a free port, which is read back for the connector.
            using (UdpClient peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                int port = ((IPEndPoint)peer.Client.LocalEndPoint).Port;
                Task serve = Task.Run(() =>
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] request = peer.Receive(ref from);
                    byte[] reply = answer(request);
                    peer.Send(reply, reply.Length, from);
                });
                PlcConnector connector = new PlcConnector("127.0.0.1", port, 2000, "800002000000000100");
                Assert.True(connector.Initialize());
                try
                {
                    return connector.ExecuteCommand("82000A00000001", 16, true);
                }
                finally
                {
                    connector.Deinitialize();
                    // The wait is bounded so that a peer that never got a request cannot hang the
                    // test.
                    serve.Wait(2000);
                }
            }
        }

        private static byte[] Reply(byte[] request, byte sid, byte endCode)
        {
            return new byte[] { 0xC0, 0x00, 0x02, 0x00, 0x00, 0x00, 0x00, 0x01, 0x00, sid, 0x01, 0x01, 0x00, endCode, 0x12, 0x34 };
        }

        [Fact]
        public void ReplyWithOtherSidOrErrorCodeGivesNoData()
        {
            Assert.Equal(string.Empty, Exchange(request => Reply(request, 0x55, 0x00)));
            // request[9] echoes the SID the connector sent, so only the end code makes this reply
            // fail.
            Assert.Equal(string.Empty, Exchange(request => Reply(request, request[9], 0x01)));
        }

        [Fact]
        public void ShortReplyGivesOnlyTheBytesReceived()
        {
            // Take(15) drops the last data byte, leaving only 0x12, whose hex text is all that
            // comes back.
            Assert.Equal("12", Exchange(request => Reply(request, request[9], 0x00).Take(15).ToArray()));
        }
    }
}
