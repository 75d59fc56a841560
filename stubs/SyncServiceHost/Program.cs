// Stand-in for IIS, which hosted 003's SyncService (SyncService.svc) and cannot run here: a
// self-host with the same binding (BasicHttpBinding, SOAP 1.1) at the address the clients use.
// The service's settings and the axdb_new2 connection string are in SyncServiceHost.exe.config.
using System;
using System.ServiceModel;
using System.Threading;
using BarcodeScannerWcfService;

namespace SyncServiceHost
{
    static class Program
    {
        const string ADDRESS = "http://127.0.0.1:8080/BarcodeScanService/SyncService.svc";

        static void Main()
        {
            ServiceHost host = new ServiceHost(typeof(SyncService));
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.MaxReceivedMessageSize = int.MaxValue;
            host.AddServiceEndpoint(typeof(ISyncService), binding, ADDRESS);
            host.Open();
            Console.WriteLine("SyncService listening on " + ADDRESS);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
