/*
 * Holds one melting station's settings as plain get/set properties, each reading and writing its
 * own private field, with no checks and only the language's default values.
 */
namespace HC_DbUtilityLibrary
{
    public class MeltingStationConfig
    {
        private string _LineId;
        private int _MeltingStationAddress;
        private string _MeltingStationIP;
        private string _MeltingStationIPLevel;
        private string _MeltingStationAddressLevel;
        private int _LevelPercent;

        /// <summary>
        /// Id is backed by _LineId, and DataAddress by _MeltingStationAddress.
        /// </summary>
        public string Id { get => _LineId; set => _LineId = value; }
        public int DataAddress { get => _MeltingStationAddress; set => _MeltingStationAddress = value; }
        public string IP { get => _MeltingStationIP; set => _MeltingStationIP = value; }
        public string IPLEVEL { get => _MeltingStationIPLevel; set => _MeltingStationIPLevel = value; }
        public string DataAddressLevel { get => _MeltingStationAddressLevel; set => _MeltingStationAddressLevel = value;}
        /// <summary>
        /// Any int is accepted; no percent range is enforced.
        /// </summary>
        public int LevelPercent { get => _LevelPercent; set => _LevelPercent = value; }
    }
}
