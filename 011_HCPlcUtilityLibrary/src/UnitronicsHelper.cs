/*
 * Reads one MI or ML operand from a Unitronics PLC over TCP through Unitronics.ComDriver and
 * returns it as an int. ReadInt parses the "host:port" and "type:offset" strings, opens the
 * Ethernet channel and gets a PLC object. It then sends a single ReadOperands request and takes
 * the only response value. Input that fails a check returns 0 without connecting.
 */
using System;
using Unitronics.ComDriver;
using Unitronics.ComDriver.Messages.DataRequest;

namespace HC_PlcUtilityLibrary
{
    public static class UnitronicsHelper
    {
        public static int ReadInt(
            string ipStr,
            string addr)
        {
            int output = 0;

            PLC plc = null;
            Ethernet ethernet = null;

            if (!string.IsNullOrEmpty(ipStr))
            {
                // Needs exactly one colon, as in "host:port"; any other form returns 0, and a
                // non-numeric port throws FormatException.
                string[] ipArr = ipStr.Split(':');

                if (ipArr.Length == 2)
                {
                    string ip = ipArr[0];
                    int port = int.Parse(ipArr[1]);

                    string[] addrArr = addr.Split(':');

                    if (addrArr.Length == 2)
                    {

                        int offset = int.Parse(addrArr[1]);

                        // Only MI and ML are read; any other type prefix returns 0.
                        if (addrArr[0] == "MI" || addrArr[0] == "ML")
                        {
                            try
                            {

                                ethernet = new Ethernet(
                                    ip,
                                    port,
                                    EthProtocol.TCP,
                                    3,
                                    3000);

                                plc = PLCFactory.GetPLC(ethernet, 0);

                                ReadWriteRequest[] readRequests = new ReadWriteRequest[1]
                            {
                            new ReadOperands
                                {
                                    NumberOfOperands = 1,
                                    OperandType = addrArr[0].Equals("MI") ? OperandTypes.MI : OperandTypes.ML,
                                    StartAddress = (ushort)offset,
                                }
                            };

                                // Send the read request
                                plc.ReadWrite(ref readRequests);

                                var responce = (object[])readRequests[0].ResponseValues;
                                // Any count other than one value leaves output at 0; the value is
                                // parsed from its string form.
                                if (responce.Length == 1)
                                {
                                    output = int.Parse(responce[0].ToString());
                                }
                            }

                            finally
                            {
                                // There is no catch, so errors reach the caller, but whichever of
                                // the channel and the PLC object was created is disconnected
                                // first.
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

            return output;
        }
    }
}
