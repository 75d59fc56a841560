using Xunit;

namespace Suite.Tests.Plc
{
    /// <summary>
    /// The PLC helpers of 005 and 011 against the PLC stand-in (stubs/PlcStandIn, started by
    /// stubs/start-standins.sh): FINS on 127.0.0.11:9600, the Unitronics peer on 127.0.0.11:20256.
    /// </summary>
    public class PlcHelperTests
    {
        private const string Plc = "127.0.0.11";
        private const string UnitronicsPeer = "127.0.0.11:20256";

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
    }
}
