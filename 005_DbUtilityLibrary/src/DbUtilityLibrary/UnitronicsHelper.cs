/*
 * Reads one integer operand from a Unitronics PLC over TCP. The target comes as "ip:port" and the
 * operand as "MI:n" or "ML:n". Input that fails the split or type checks returns 0 without
 * connecting, and a malformed number throws from int.Parse.
 */
using System;
using Unitronics.ComDriver;
using Unitronics.ComDriver.Messages;
using Unitronics.ComDriver.Messages.DataRequest;

namespace DbUtilityLibrary
{
  public static class UnitronicsHelper
  {
    /// <summary>
    /// Reads the int.
    /// </summary>
    /// <param name="ipStr">The ip string.</param>
    /// <param name="addr">The addr.</param>
    /// <returns></returns>
    public static int ReadInt(string ipStr, string addr)
    {
      int value = 0;
      if (!string.IsNullOrEmpty(ipStr))
      {
        string[] vals = ipStr.Split(':');
        if (vals.Length == 2)
        {
          string ip = vals[0];
          int port = int.Parse(vals[1]);


          string[] addrs = addr.Split(':');
          if (addrs.Length == 2)
          {
            int plcAddr = int.Parse(addrs[1]);
            // Only MI and ML operands are read; any other prefix, lowercase included, leaves the
            // result 0.
            if (addrs[0] == "MI" || addrs[0] == "ML")
            {
              PLC plc = null;
              Ethernet ethernet = null;
              try
              {
                ethernet = new Ethernet(ip, port, EthProtocol.TCP, 3, 3000);

                plc = PLCFactory.GetPLC(ethernet, 0);

                ReadWriteRequest[] readRequests = new ReadWriteRequest[]
              {
                new ReadOperands
                {
                  NumberOfOperands = 1,
                  OperandType = addrs[0].Equals("MI") ? OperandTypes.MI : OperandTypes.ML,
                  StartAddress = (ushort)plcAddr
                }
              };

                plc.ReadWrite(ref readRequests);


                object[] responseValues = (object[])readRequests[0].ResponseValues;
                // A reply without exactly one value leaves 0, the same result as invalid input.
                if (responseValues.Length == 1)
                {
                  value = int.Parse(responseValues[0].ToString());
                }
              }
              finally
              {
                // Runs even when ReadWrite throws, and the exception still reaches the caller
                // after both disconnects.
                if (ethernet != null)
                {
                  ethernet.Disconnect();
                }
                if (plc != null)
                {
                  plc.Disconnect();
                }
              }
            }
          }
        }
      }
      return value;
    }
  }
}
