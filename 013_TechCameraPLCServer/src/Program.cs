/*
 * Hosts CameraPLCService as a Windows service.
 */
using System.ServiceProcess;

namespace TechCameraPLCServer
{
    static class Program
    {
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[]
            {
                new CameraPLCService()
            };
            // Blocks while the service runs; the service control manager must start the program.
            ServiceBase.Run(ServicesToRun);
        }
    }
}
