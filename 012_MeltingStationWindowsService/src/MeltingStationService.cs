using System.ServiceProcess;
using System.Configuration.Install;
using System.Security.AccessControl;
using System.ComponentModel;

namespace MeltingStationWindowsService
{
    /// <summary>
    /// Runs Worker on a BackgroundWorker thread so OnStart returns at once instead of blocking the
    /// service controller.
    /// </summary>
    public class MeltingStationService : ServiceBase
    {
        private BackgroundWorker _bgWorker;
        private Worker worker;
        private IContainer components = null;

        public MeltingStationService()
        {
            this.InitializeComponent();
            this.ServiceName = "MeltingStationService";
            this.EventLog.Log = "Application";
            //Create the background worker   
            _bgWorker = new BackgroundWorker();
            _bgWorker.WorkerSupportsCancellation = true;
            _bgWorker.DoWork += new DoWorkEventHandler(_bgWorker_DoWork);
        }

        protected override void OnStart(string[] args)
        {
            //Run the background worker   
            _bgWorker.RunWorkerAsync();
        }

        protected override void OnStop()
        {
            // StopWork only sets the flag, so the loop ends after its current sleep. The Worker
            // loop never reads the cancellation request from CancelAsync. Before the background
            // thread has created the Worker there is none to stop.
            if (worker != null)
            {
                worker.StopWork();
            }
            _bgWorker.CancelAsync();
            _bgWorker.Dispose();
        }

        /// <summary>
        /// The Worker is created on the background thread after start, and OnStop reaches it
        /// through this field.
        /// </summary>
        void _bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            worker = new Worker();
            worker.DoWork();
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
            this.ServiceName = "MeltingStationService";
        }
    }
}
