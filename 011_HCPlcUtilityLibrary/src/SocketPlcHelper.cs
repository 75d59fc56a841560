/*
 * Reads or writes one memory word on a PLC over UDP, opening a fresh socket for each call. Both
 * public methods build a hex-text frame from the header, a sequence number, the read or write code
 * and the formatted address. GetString then sends the frame, waits for one 16-byte reply and
 * passes its hex text to GetDataPart. The sequence counter is static, so all callers in the
 * process share one cycle of numbers.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace HC_PlcUtilityLibrary
{
    public static class SocketPlcHelper
    {
        const string CMD_HEADER         = "800002000000000100";
        const string CMD_MEMORY_READ    = "0101";
        const string CMD_MEMORY_WRITE   = "0102";
        const string CMD_RESPONCE_OK    = "0000";
        const string CMD_DATA_AREA1     = "82{0}000001";

        /// <summary>
        /// GetSID keeps this in 10..99, so it is always two decimal digits, read as one byte of the
        /// frame.
        /// </summary>
        static int sid = 10;

        public static int ReadInDataInHex(string ipAddr, int dataAddr)
        {
            int output = 0;

            // An empty address string or a non-positive address skips all I/O and returns 0, the
            // same value an error reply gives.
            if (!string.IsNullOrEmpty(ipAddr) && dataAddr > 0)
            {
                IPEndPoint ip = new IPEndPoint(IPAddress.Parse(ipAddr), 9600);
                using (Socket server = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                {
                    server.ReceiveTimeout = 5000;
                    server.SendTimeout = 5000;

                    int usedSID = GetSID();

                    // Example: dataAddr 100 formats as "0064", giving "820064000001" after the
                    // read code.
                    string command = CMD_HEADER + usedSID + CMD_MEMORY_READ + string.Format(CultureInfo.InvariantCulture, CMD_DATA_AREA1, dataAddr.ToString("X", CultureInfo.InvariantCulture).PadLeft(4, '0'));

                    var cmd = StringToByteArray(command);

                    var received = GetString(server, ip, cmd, usedSID, 16);

                    if (!string.IsNullOrEmpty(received))
                    {
                        // The data field is parsed as hex, so "002A" gives 42.
                        output = int.Parse(received, NumberStyles.HexNumber);
                    }

                    server.Close();
                }
            }

            return output;
        }

        /// <summary>
        /// Returns empty when the address guard fails, as well as on an error reply. For example,
        /// dataToWrite -1 is sent as FFFF, and 70000 (0x11170) is sent as 1170.
        /// </summary>
        public static string WriteIntData(string ipAddr, int dataAddr, int dataToWrite)
        {
            string output = string.Empty;

            if (!string.IsNullOrEmpty(ipAddr) && dataAddr > 0)
            {
                IPEndPoint ip = new IPEndPoint(IPAddress.Parse(ipAddr), 9600);
                using (Socket server = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                {
                    server.ReceiveTimeout = 5000;
                    server.SendTimeout = 5000;

                    int usedSID = GetSID();

                    // The value is written as its low word, four hex digits.
                    string command = CMD_HEADER + usedSID + CMD_MEMORY_WRITE + string.Format(CultureInfo.InvariantCulture, CMD_DATA_AREA1, dataAddr.ToString("X", CultureInfo.InvariantCulture).PadLeft(4, '0')) + (dataToWrite & 0xFFFF).ToString("X", CultureInfo.InvariantCulture).PadLeft(4, '0');

                    var cmd = StringToByteArray(command);

                    // An empty output means the PLC answered with an error code.
                    output = GetString(server, ip, cmd, usedSID, 16);

                    server.Close();
                }
            }

            return output;
        }

        private static int GetSID()
        {
            // Returns the current value and then advances it; the call after one returning 99
            // returns 10.
            int res = sid++;
            if (sid >= 100)
            {
                sid = 10;
            }

            return res;
        }

        private static byte[] StringToByteArray(string hex)
        {
            return Enumerable.Range(0, hex.Length).Where(x => 0 == x % 2).Select(x => Convert.ToByte(hex.Substring(x, 2), 16)).ToArray();
        }

        private static string GetString(Socket server, IPEndPoint ip, byte[] cmd, int usedSid, int byteArraySize)
        {
            server.SendTo(cmd, cmd.Length, SocketFlags.None, ip);

            byte[] data = new byte[byteArraySize];
            // Blocks until a datagram arrives; after 5000 ms it throws a SocketException that
            // neither public method catches.
            server.Receive(data);

            // Sixteen bytes always become 32 hex characters, with unused bytes shown as "00".
            string stringReceived = BitConverter.ToString(data).Replace("-", string.Empty);

            return GetDataPart(stringReceived, usedSid);
        }

        private static string GetDataPart(string received, int usedSID)
        {
            string res = string.Empty;
            // Matches SID plus the read or write code.
            string[] splited = received.Split(new string[] { usedSID.ToString(CultureInfo.InvariantCulture) + CMD_MEMORY_READ, usedSID.ToString(CultureInfo.InvariantCulture) + CMD_MEMORY_WRITE }, StringSplitOptions.RemoveEmptyEntries);
            // A marker must occur exactly once and not at the start, because empty pieces are
            // removed.
            if (splited.Length == 2)
            {
                if (splited[1].StartsWith(CMD_RESPONCE_OK, StringComparison.OrdinalIgnoreCase))
                {
                    res = splited[1].Substring(4);
                }
            }
            return res;
        }

    }
}
