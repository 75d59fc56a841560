/*
 * Sends memory read and write commands to a PLC over UDP as hex strings and returns the data field
 * of the reply. Initialize must run before ExecuteCommand, because it creates the endpoint and
 * socket that every command reuses. Each command gets a two-digit sequence ID from GetSID, which
 * GetDataPart then uses to find the data in the reply.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using System.Globalization;

namespace Util
{
    public class PlcConnector
    {
        const string CMD_MEMORY_READ = "0101";
        const string CMD_MEMORY_WRITE = "0102";
        const string CMD_RESPONCE_OK = "0000";
        string _plcIp = String.Empty;
        int _plcPort;
        int _socketReceiveTimeout;
        /// <summary>
        /// Next sequence ID, cycling through 10 to 99 so it always prints as two digits.
        /// </summary>
        int _commandSID = 10;
        string _commandHeader = String.Empty;
        IPEndPoint _ipEndPoint;
        Socket _socket;

        public PlcConnector(string plcIp, int plcPort, int receiveTimeout, string commandHeader)
        {
            _plcIp = plcIp;
            _plcPort = plcPort;
            _socketReceiveTimeout = receiveTimeout;
            _commandHeader = commandHeader;
        }

        public bool Initialize()
        {
            bool success = false;
            try
            {
                _ipEndPoint = new IPEndPoint(IPAddress.Parse(_plcIp), _plcPort);
                _socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                _socket.ReceiveTimeout = _socketReceiveTimeout;
                success = true;
            }
            catch (SocketException e)
            {
                // Only SocketException is caught, and the method then returns false.
                Logger.Log("Exception: " + e, EventLogEntryType.Error);
            }
            return success;
        }

        public void Deinitialize()
        {
            _socket.Close();
        }

        public string ExecuteCommand(string command, int responceArraySize, bool isRead)
        {
            int commandSID = GetSID();
            // With header "AB", SID 10, a read and command "0001", this gives "AB1001010001".
            string cmd = _commandHeader + commandSID + (isRead ? CMD_MEMORY_READ : CMD_MEMORY_WRITE) + command;

            Logger.Log("Command: " + cmd, EventLogEntryType.Information);

            byte[] sendData = StringToByteArray(cmd);
            _socket.SendTo(sendData, sendData.Length, SocketFlags.None, _ipEndPoint);

            IPEndPoint ipEndpoint = new IPEndPoint(IPAddress.Any, 0);
            EndPoint endpoint = ipEndpoint;
            byte[] receiveData = new byte[responceArraySize];

            // Blocks until a datagram arrives or ReceiveTimeout elapses.
            int received = _socket.ReceiveFrom(receiveData, ref endpoint);
            // Only the received bytes become hex digits, two each, so a reply shorter than
            // responceArraySize adds no trailing zeros.
            string result = BitConverter.ToString(receiveData, 0, received).Replace("-", string.Empty);
            string dataPart = GetDataPart(result, commandSID);

            Logger.Log("Responce: " + result, EventLogEntryType.Information);
            Logger.Log("Data: " + dataPart, EventLogEntryType.Information);
            return dataPart;
        }

        public string HexString2Ascii(string hexString)
        {
            var sb = new System.Text.StringBuilder();
            // Each pair of hex digits becomes one character, so "4142" gives "AB", and a trailing
            // odd digit is ignored.
            for (int i = 0; i <= hexString.Length - 2; i += 2)
            {
                sb.Append(Convert.ToString(Convert.ToChar(int.Parse(hexString.Substring(i, 2),
                                                           NumberStyles.HexNumber))));
            }
            return sb.ToString();
        }

        private static string GetDataPart(string received, int usedSID)
        {
            string dataPart = string.Empty;
            string[] splitResult = received.Split(new string[] { usedSID.ToString(CultureInfo.InvariantCulture) + CMD_MEMORY_READ },
                StringSplitOptions.RemoveEmptyEntries);

            // For "FF120101000012AB" with SID 12, the split gives "FF" and "000012AB", so the data
            // is "12AB". Any other split count, or no leading 0000, yields an empty string.
            if ((splitResult.Length == 2) && (splitResult[1].StartsWith(CMD_RESPONCE_OK, StringComparison.OrdinalIgnoreCase)))
            {
                dataPart = splitResult[1].Substring(4);
            }
            return dataPart;
        }

        private int GetSID()
        {
            int sid = _commandSID++;
            // When 99 is returned the counter reaches 100 and resets, so the next call returns 10.
            if (_commandSID >= 100) _commandSID = 10;
            return sid;
        }

        private static byte[] StringToByteArray(string hex)
        {
            // Each pair of digits from an even index becomes one byte, so "0A1F" gives {0x0A,
            // 0x1F}.
            return Enumerable.Range(0, hex.Length)
                             .Where(x => 0 == x % 2)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }
    }
}
