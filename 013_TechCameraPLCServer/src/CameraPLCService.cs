/*
 * Runs as a Windows service that polls on a timer once started. Each tick runs the PLC connector
 * and then the picture connector, in that order, and Logger writes to the Application event log
 * this class creates.
 */
using System.ServiceProcess;
using Util;

namespace TechCameraPLCServer
{
    public class CameraPLCService : ServiceBase
    {
        /// <summary>
        /// Interval in milliseconds between ticks, read once from settings.
        /// </summary>
        static readonly int ITERATION_INTERVAL = Properties.Settings.Default.PLCIterationInterval;

        private System.Diagnostics.EventLog eventLog;
        private System.ComponentModel.IContainer components = null;
        private System.Timers.Timer timer;

        public CameraPLCService()
        {
            InitializeComponent();
            // Has to follow InitializeComponent, which creates the event log handed to Logger.
            Logger.EventLogInstance = eventLog;
        }

        protected override void OnStart(string[] args)
        {
            timer = new System.Timers.Timer(ITERATION_INTERVAL);
            // AutoReset keeps its default, so this handler runs every interval on a pool thread,
            // and a slow tick can overlap the next one.
            timer.Elapsed += (sender, e) =>
            {
                PLCConnector.StartProcessing();
                PLCPictureConnector.StartProcessing();
            };
            timer.Start();
        }

        protected override void OnStop()
        {
            timer.Stop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.eventLog = new System.Diagnostics.EventLog();
            ((System.ComponentModel.ISupportInitialize)(this.eventLog)).BeginInit();
            this.eventLog.Log = "Application";
            this.eventLog.Source = "CameraPLCService";
            // 
            // CameraPLC
            // 
            this.ServiceName = "Camera & PLC Service";
            ((System.ComponentModel.ISupportInitialize)(this.eventLog)).EndInit();

        }
    }
}
