/*
 * Runs a fixed list of download calls from a one-shot timer, updating a label and progress bar
 * before each call. _stepNames and _steps are read with the same index, so both must keep the same
 * length and order. All the work happens inside one Tick on the UI thread. When the loop ends the
 * form closes itself, and that is what returns control to the caller's ShowDialog.
 */
using System;
using System.Windows.Forms;

using BRARENEX.BarcodeScanner.Services;
using EventArgs = System.EventArgs;

namespace BRARENEX.BarcodeScanner.Forms
{
    /// <summary>
    /// Download from the server: users, stores, articles, ULL codes and the documents of every type
    /// are taken into the local database one after another, with the progress shown, and the form
    /// closes itself when done. A step that fails is logged by DataService and the next one runs.
    /// </summary>
    public class FormSynchronization : Form
    {
        private System.Windows.Forms.Label labelStep;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer t;

        private delegate void SyncStep();

        private static readonly string[] _stepNames = new string[] {
            "Kasutajad", "Laod", "Kaubad", "ULL", "Müügitellimused", "Töölehed", "Liikumised", "Komplektid", "Inventuurid" };
        /// <summary>
        /// Each entry must be a static, parameterless void method of DataService to fit SyncStep.
        /// </summary>
        private static readonly SyncStep[] _steps = new SyncStep[] {
            DataService.SyncUsers, DataService.SyncStores, DataService.SyncArticles, DataService.SyncULL,
            DataService.SyncSellingDocs, DataService.SyncWorkDocs, DataService.SyncMovementDocs,
            DataService.SyncComplectDocs, DataService.SyncInventoryDocs };

        public FormSynchronization()
        {
            InitializeComponent();
            // One unit per step, so a Value of i means i steps have finished.
            progressBar1.Maximum = _steps.Length;

            // One-shot timer: the download starts once the dialog is on screen.
            t = new Timer();
            t.Interval = 100;
            t.Tick += new EventHandler(t_Tick);
            t.Enabled = true;
        }

        private void t_Tick(object sender, EventArgs e)
        {
            // Switched off first so the run happens only once.
            t.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            for (int i = 0; i < _steps.Length; i++)
            {
                labelStep.Text = _stepNames[i] + "...";
                progressBar1.Value = i;
                // The loop blocks the message pump, so without this the label and bar would not
                // repaint until the end.
                Refresh();
                _steps[i]();
            }
            // With nine steps the bar shows 0 to 8 during the loop and is full only here.
            progressBar1.Value = _steps.Length;
            Cursor.Current = Cursors.Default;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelStep = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // labelStep
            // 
            this.labelStep.Location = new System.Drawing.Point(7, 9);
            this.labelStep.Name = "labelStep";
            this.labelStep.Size = new System.Drawing.Size(224, 20);
            this.labelStep.Text = "Sünkroniseerimine...";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(8, 35);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(223, 20);
            // 
            // FormSynchronization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(238, 64);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.labelStep);
            this.Name = "FormSynchronization";
            this.Text = "Sünkroniseerimine";
            this.ResumeLayout(false);
        }
    }
}
