/*
 * Sets the logger's base path to the executable's folder, points the data service at the
 * WebServiceIP app setting, then runs the main form until it closes.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using HC_CommonLib.Services;

namespace HC_CandleWick
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // määrata jooksev directory
            Logger.APPLICATION_PATH = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            DataService.InitWebService(ConfigurationManager.AppSettings["WebServiceIP"]);
            Application.Run(new FormMain());
        }
    }
}
