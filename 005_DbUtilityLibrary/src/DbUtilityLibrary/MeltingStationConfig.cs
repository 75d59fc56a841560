using System.Collections.Concurrent;

namespace DbUtilityLibrary
{
    /// <summary>
    /// Plain settings holder with no validation; every value defaults to null or zero until set.
    /// </summary>
    public class MeltingStationConfig
    {
        /// <summary>
        /// Tells the station configurations apart.
        /// </summary>
        public string Id { get; set; } 

        /// <summary>
        /// Controller data address, kept as an integer while the level address is a string.
        /// </summary>
        public int DataAddress { get; set; }
        public string IP { get; set; }
        public string IPLEVEL { get; set; }

        /// <summary>
        /// Address of the level data.
        /// </summary>
        public string DataAddressLevel { get; set; }
        public int LevelPercent { get; set; }

    }
}
