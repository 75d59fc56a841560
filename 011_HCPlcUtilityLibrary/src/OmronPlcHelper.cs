/*
 * Sends hex-encoded command frames to a PLC over UDP and extracts the data field from each reply.
 * The constructor only stores settings. Initialize creates the endpoint and socket that
 * ExecuteCommand and Deinitialize use, so it must run first. Each ExecuteCommand draws a sequence
 * number from GetSID and embeds it in the frame, and GetDataPart uses the same number to find the
 * payload in the reply.
 */
using HC_DbUtilityLibrary;
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace HC_PlcUtilityLibrary
{
    public class OmronPlcHelper
    {
        const string CMD_MEMORY_READ = "0101";
        const string CMD_MEMORY_WRITE = "0102";
        const string CMD_RESPONCE_OK = "0000";

        IPEndPoint _ipEndPoint;
        Socket _socket;

        private string _plcIp = string.Empty;
        private int _plcPort = 0;
        private int _socketReceiveTimeout = 0;

        //Private Variables
        private int _commandSID = 10;
        private string _commandHeader = string.Empty;

        // Constructor
        public OmronPlcHelper(string plcIp, int plcPort, int receiveTimeout, string commandHeader)
        {
            _plcIp = plcIp;
            _plcPort = plcPort;
            _socketReceiveTimeout = receiveTimeout;
            _commandHeader = commandHeader;
        }

        // Public Methods
        public bool Initialize()
        {
            bool success = false;

            try
            {
                _ipEndPoint = new IPEndPoint(IPAddress.Parse(_plcIp), _plcPort);
                _socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                // If no reply arrives within this many milliseconds, ReceiveFrom throws a
                // SocketException, which ExecuteCommand does not catch.
                _socket.ReceiveTimeout = _socketReceiveTimeout;
                success = true;
            }
            catch (SocketException ex)
            {
                Logger.log("Exception: " + ex);
            }

            return success;
        }

        public void Deinitialize()
        {
            // Throws NullReferenceException if the socket was never created.
            _socket.Close();
        }

        public string ExecuteCommand(string command, int responceArraySize, bool isRead)
        {
            int usedSID = GetSID();
            // Example: with SID 10 and isRead true, the frame text is header + "10" + "0101" +
            // command.
            string cmd = _commandHeader + usedSID + (isRead == true ? CMD_MEMORY_READ : CMD_MEMORY_WRITE) + command;
            
            Logger.log("Command: " + cmd);

            byte[] cmdByteArray = StringToByteArray(cmd);
            _socket.SendTo(cmdByteArray, cmdByteArray.Length, SocketFlags.None, _ipEndPoint);

            EndPoint epSender = new IPEndPoint(IPAddress.Any, 0);

            byte[] data = new byte[responceArraySize];
            _socket.ReceiveFrom(data, ref epSender);

            // Bytes the reply did not fill stay zero, so the text is always 2 * responceArraySize
            // characters long, padded with "00".
            string stringReceived = BitConverter.ToString(data).Replace("-", string.Empty);

            Logger.log("Responce: " + stringReceived);

            string stringData = GetDataPart(stringReceived, usedSID);
            Logger.log("Data: " + stringData);
            return stringData;
        }

        public string HexString2Ascii(string hexString)
        {
            StringBuilder sb = new StringBuilder();
            // Takes two hex digits at a time, so "4142" becomes "AB"; a final odd digit is
            // ignored.
            for (int i = 0; i <= hexString.Length - 2; i += 2)
            {
                sb.Append(Convert.ToString(Convert.ToChar(int.Parse(hexString.Substring(i, 2), System.Globalization.NumberStyles.HexNumber))));
            }
            return sb.ToString();
        }


        // Private Methods
        private static string GetDataPart(string received, int usedSID)
        {
            string res = string.Empty;
            // Only the text after the marker is used. The marker must occur exactly once and not
            // at the very start, because empty pieces are removed.
            string[] splited = received.Split(new string[] { usedSID.ToString(CultureInfo.InvariantCulture) + CMD_MEMORY_READ }, StringSplitOptions.RemoveEmptyEntries);
            if (splited.Length == 2)
            {
                if (splited[1].StartsWith(CMD_RESPONCE_OK, StringComparison.OrdinalIgnoreCase))
                {
                    // Drops the four-character end code, so "0000002A" yields "002A".
                    res = splited[1].Substring(4);
                }
            }
            return res;
        }

        private int GetSID()
        {
            int res = _commandSID++;
            if (_commandSID >= 100)
            {
                _commandSID = 10;
            }

            return res;
        }

        private static byte[] StringToByteArray(string hex)
        {
            // Converts each pair starting at an even index to a byte; an odd-length string throws
            // at the last pair.
            return Enumerable.Range(0, hex.Length).Where(x => 0 == x % 2).Select(x => Convert.ToByte(hex.Substring(x, 2), 16)).ToArray();
        }
    }
}
