using System;
using System.Data.SqlClient;
using System.ServiceModel;
using BarcodeScannerWcfService;

namespace SyncService.Tests
{
    /// <summary>
    /// The service as its clients reach it (the self-host of stubs/SyncServiceHost), and the Axapta
    /// rows the tests insert, keyed by a suffix unique to the run.
    /// </summary>
    static class Axapta
    {
        public const string ADDRESS = "http://127.0.0.1:8080/BarcodeScanService/SyncService.svc";
        public const string CONNECTION = "Data Source=127.0.0.1,1433;Initial Catalog=axdb_new2;User ID=sa;Password=sa";
        public const string PLC_IP = "127.0.0.40";
        public static readonly string Run = (DateTime.Now.Ticks / 10000000 % 10000000).ToString();

        public static ISyncService Service()
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.MaxReceivedMessageSize = int.MaxValue;
            return new ChannelFactory<ISyncService>(binding, new EndpointAddress(ADDRESS)).CreateChannel();
        }

        /// <summary>Runs one statement and gives its first value; values go in as @p0, @p1, ...</summary>
        public static object Exec(string sql, params object[] values)
        {
            using (SqlConnection con = new SqlConnection(CONNECTION))
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                con.Open();
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return cmd.ExecuteScalar();
            }
        }
    }
}
