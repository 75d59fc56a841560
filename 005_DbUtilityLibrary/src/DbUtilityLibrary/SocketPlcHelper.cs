using System;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using System.Globalization;

namespace DbUtilityLibrary
{
  /// <summary>
  /// Sends single-word memory reads and writes to a PLC as hex-built UDP datagrams on port 9600.
  /// </summary>
  public static class SocketPlcHelper
  {
    /// <summary>
    /// This is a shared counter with no locking, so concurrent calls can get the same sid.
    /// </summary>
    static int sid = 10;
    const string CMD_HEADER = "800002000000000100";
    const string CMD_MEMORY_READ = "0101";
    const string CMD_MEMORY_WRITE = "0102";
    const string CMD_RESPONCE_OK = "0000";
    const string CMD_DATA_AREA1 = "82{0}000001";

    /// <summary>
    /// Reads the in data in hex.
    /// </summary>
    /// <param name="ipAddr">The ip addr.</param>
    /// <param name="dataAddr">The data addr.</param>
    /// <returns></returns>
    public static int ReadInDataInHex(string ipAddr, int dataAddr)
    {
      int data = 0;
      // An empty address or a dataAddr of zero or less skips the exchange and returns 0.
      if (!string.IsNullOrEmpty(ipAddr) && dataAddr > 0)
      {
        IPEndPoint ip = new IPEndPoint(IPAddress.Parse(ipAddr), 9600);
        using (Socket server = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
        {
          server.ReceiveTimeout = 5000;
          server.SendTimeout = 5000;

          int sidToUse = GetSID();

          // The sid is added in decimal, and GetSID keeps it between 10 and 99, so it is always two
          // digits and one byte. The address is padded to four hex digits. For example, 300 becomes
          // "012C".
          byte[] cmd = StringToByteArray(CMD_HEADER + sidToUse + CMD_MEMORY_READ
            + string.Format(CultureInfo.InvariantCulture, CMD_DATA_AREA1, ((dataAddr).ToString("X", CultureInfo.InvariantCulture).PadLeft(4, '0'))));

          string received = GetString(server, ip, cmd, sidToUse, 16);
          if (!string.IsNullOrEmpty(received))
          {
            // An empty reply part, such as from a mismatch or an error code, gives 0. A receive
            // timeout throws instead.
            data = Int32.Parse(received, System.Globalization.NumberStyles.HexNumber);
          }
          server.Close();
        }
      }

      return data;
    }

    /// <summary>
    /// Writes the int data.
    /// </summary>
    /// <param name="ipAddr">The ip addr.</param>
    /// <param name="dataAddr">The data addr.</param>
    /// <param name="dataToWrite">The data to write.</param>
    /// <returns></returns>
    public static string WriteIntData(string ipAddr, int dataAddr, int dataToWrite)
    {
      string retstr = string.Empty;
      if (!string.IsNullOrEmpty(ipAddr) && dataAddr > 0)
      {
        IPEndPoint ip = new IPEndPoint(IPAddress.Parse(ipAddr), 9600);
        using (Socket server = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
        {
          server.ReceiveTimeout = 5000;
          server.SendTimeout = 5000;

          int sidToUse = GetSID();

          byte[] cmd = StringToByteArray(CMD_HEADER + sidToUse + CMD_MEMORY_WRITE
            + string.Format(CultureInfo.InvariantCulture, CMD_DATA_AREA1, ((dataAddr).ToString("X", CultureInfo.InvariantCulture).PadLeft(4, '0'))) + 
            ((dataToWrite & 0xFFFF).ToString("X", CultureInfo.InvariantCulture).PadLeft(4, '0')));

          retstr = GetString(server, ip, cmd, sidToUse, 16);
          server.Close();
        }
      }

      // An empty string means no write took place or the PLC answered with an error code.
      return retstr;
    }

    /// <summary>
    /// Gets the sid.
    /// </summary>
    /// <returns></returns>
    private static int GetSID()
    {
      int retSid = sid;
      sid++;
      // The sid cycles 10..99, which keeps it at two decimal digits.
      if (sid >= 100)
      {
        sid = 10;
      }

      return retSid;
    }

    /// <summary>
    /// Strings to byte array.
    /// </summary>
    /// <param name="hex">The hex.</param>
    /// <returns></returns>
    private static byte[] StringToByteArray(string hex)
    {
      // The input needs an even length of hex digits, or Substring throws on the last odd
      // character.
      return Enumerable.Range(0, hex.Length)
                       .Where(x => (0 == x % 2))
                       .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                       .ToArray();
    }

    /// <summary>
    /// Gets the string.
    /// </summary>
    /// <param name="server">The server.</param>
    /// <param name="ip">The ip.</param>
    /// <param name="cmd">The command.</param>
    /// <param name="usedSid">The used sid.</param>
    /// <param name="byteArraySize">Size of the byte array.</param>
    /// <returns></returns>
    static string GetString(Socket server, IPEndPoint ip, byte[] cmd, int usedSid, int byteArraySize)
    {
      server.SendTo(cmd, cmd.Length, SocketFlags.None, ip);

      // Only the first byteArraySize bytes of the reply are kept.
      byte[] data = new byte[byteArraySize];
      server.Receive(data, SocketFlags.None);

      string received = BitConverter.ToString(data).Replace("-", string.Empty);

      return GetDataPart(received, usedSid);
    }

    /// <summary>
    /// Gets the data part.
    /// </summary>
    /// <param name="received">The received.</param>
    /// <param name="usedSID">The used sid.</param>
    /// <returns></returns>
    static string GetDataPart(string received, int usedSID)
    {
      string dataPart = string.Empty;
      // The reply is split on the sid followed by the read or write command code. A sid pattern
      // found elsewhere in the reply makes the split count wrong.
      string[] splitted = received.Split(new string[] { usedSID.ToString(CultureInfo.InvariantCulture) + CMD_MEMORY_READ, usedSID.ToString(CultureInfo.InvariantCulture) + CMD_MEMORY_WRITE }, StringSplitOptions.RemoveEmptyEntries);
      if (splitted.Length == 2)
      {
        if (splitted[1].StartsWith(CMD_RESPONCE_OK, StringComparison.OrdinalIgnoreCase))
        {
          // Skips the four-hex-digit OK code, leaving the data digits.
          dataPart = splitted[1].Substring(4);
        }
      }

      return dataPart;
    }
  }
}
