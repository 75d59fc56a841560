/*
 * Logs to the console, then runs the worker's polling loop on the main thread.
 */
namespace HC_Weight
{
    class Program
    {
        static void Main(string[] args)
        {
            HC_DbUtilityLibrary.Logger.mode = HC_DbUtilityLibrary.LoggerMode.CONSOLE;

            HC_DbUtilityLibrary.Logger.log("Starting...");
            var worker = new Worker();
            worker.DoWork();
        }
    
    }
}
