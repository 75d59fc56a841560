using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Suite.Tests.Plc
{
    /// <summary>
    /// The tests count this process's open files, so no other test runs beside them.
    /// </summary>
    [CollectionDefinition("PlcHelper", DisableParallelization = true)]
    public class PlcHelperCollection
    {
    }

    /// <summary>
    /// The PLC helpers of 005 and 011 against the PLC stand-in (stubs/PlcStandIn, started by
    /// stubs/start-standins.sh): FINS on 127.0.0.11:9600, the Unitronics peer on 127.0.0.11:20256.
    /// </summary>
    [Collection("PlcHelper")]
    public class PlcHelperTests
    {
        private const string Plc = "127.0.0.11";
        private const string UnitronicsPeer = "127.0.0.11:20256";
        // The broadcast address: a socket without the broadcast option cannot send there.
        private const string SilentPlc = "255.255.255.255";

        [Fact]
        public void UnitronicsReadGivesWhatThePeerHolds()
        {
            DbUtilityLibrary.SocketPlcHelper.WriteIntData(Plc, 5, 4321);

            Assert.Equal(4321, HC_PlcUtilityLibrary.UnitronicsHelper.ReadInt(UnitronicsPeer, "MI:5"));
        }

        [Fact]
        public void MalformedAddressesGiveZeroWithoutConnecting()
        {
            // Nothing listens on port 1: a connection attempt would throw.
            Assert.Equal(0, HC_PlcUtilityLibrary.UnitronicsHelper.ReadInt("x", "MI:5"));
            Assert.Equal(0, HC_PlcUtilityLibrary.UnitronicsHelper.ReadInt(Plc + ":1", "MX:1"));
        }

        [Fact]
        public void NegativeValueIsWrittenAsOneWordAndTheWriteAnswered()
        {
            Assert.NotEmpty(DbUtilityLibrary.SocketPlcHelper.WriteIntData(Plc, 6, -2));
            Assert.Equal(0xFFFE, DbUtilityLibrary.SocketPlcHelper.ReadInDataInHex(Plc, 6));
            Assert.NotEmpty(HC_PlcUtilityLibrary.SocketPlcHelper.WriteIntData(Plc, 7, -3));
            Assert.Equal(0xFFFD, HC_PlcUtilityLibrary.SocketPlcHelper.ReadInDataInHex(Plc, 7));
        }

        [Fact]
        public void FailedCallsCloseTheirSockets()
        {
            DbUtilityLibrary.SocketPlcHelper.ReadInDataInHex(Plc, 6);
            int before = Directory.GetFileSystemEntries("/proc/self/fd").Length;

            Task[] calls =
            {
                Task.Run(() => DbUtilityLibrary.SocketPlcHelper.ReadInDataInHex(SilentPlc, 6)),
                Task.Run(() => DbUtilityLibrary.SocketPlcHelper.WriteIntData(SilentPlc, 6, 1)),
                Task.Run(() => HC_PlcUtilityLibrary.SocketPlcHelper.ReadInDataInHex(SilentPlc, 6)),
                Task.Run(() => HC_PlcUtilityLibrary.SocketPlcHelper.WriteIntData(SilentPlc, 6, 1)),
            };
            foreach (Task call in calls)
            {
                Assert.ThrowsAny<Exception>(() => call.GetAwaiter().GetResult());
            }

            Assert.Equal(before, Directory.GetFileSystemEntries("/proc/self/fd").Length);
        }
    }
}
