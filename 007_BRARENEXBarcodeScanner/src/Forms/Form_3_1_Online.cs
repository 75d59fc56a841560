/*
 * Counts pending rows when opened. On the sync button it walks _types in order and sends each
 * pending row with one server call, which SendRow picks by document type. An accepted row is
 * deleted locally at once, before the next row is tried. Only after every type is done are emptied
 * documents removed and FormSynchronization run modally to reload all data. The sent and failed
 * counts then replace the backlog count in the label.
 */
using System;
using System.Data;
using System.Windows.Forms;

using BRARENEX.BarcodeScanner.Services;
using EventArgs = System.EventArgs;

namespace BRARENEX.BarcodeScanner.Forms
{
    /// <summary>
    /// Synchronisation screen: sends every local row of every document type to the server, deletes
    /// the rows the server took and the local documents left empty, then downloads everything
    /// again. Rows the server refuses stay local and are sent on the next run.
    /// </summary>
    public class Form_3_1_Online : Form
    {
        private System.Windows.Forms.Label labelStep;
        private System.Windows.Forms.ProgressBar progressBar1;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonSync;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonClose;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Document types: 1 sales, 2 work sheet, 3 movement, 4 kit, 5 inventory, 6 purchase.
        /// </summary>
        private static readonly string[] _types = new string[] { "1", "2", "3", "4", "5", "6" };

        public Form_3_1_Online()
        {
            InitializeComponent();
            // Shows the backlog before any sending; it costs one query per type, six in all.
            labelStep.Text = String.Format("Saatmata ridu: {0}", CountRowsToSend());
            buttonSync.Focus();
        }

        /// <summary>
        /// Uses the same GetDocRowsToSend query as the send loop, so the count matches what a sync
        /// will try. For example, 4 sales rows and 2 inventory rows give 6.
        /// </summary>
        private int CountRowsToSend()
        {
            int count = 0;
            foreach (string type in _types)
            {
                count += DataService.GetDocRowsToSend(type).Rows.Count;
            }
            return count;
        }

        /// <summary>
        /// Sends one local row with the call of its document type and returns the server's answer.
        /// </summary>
        private static string SendRow(string type, DataRow dr)
        {
            string docId = dr["docid"].ToString();
            string artId = dr["inventtable_itemid"].ToString();
            string batchId = dr["inventbatchid"].ToString();
            string locationId = dr["inventlocationid"].ToString();
            string userId = dr["empltable_emplid"].ToString();
            // Formatted through DataService.GLOBAL_NFI rather than the current culture; only types
            // 4, 5 and 6 send the amount.
            string amount = Convert.ToDouble(dr["qty_scanned"]).ToString(DataService.GLOBAL_NFI);
            switch (type)
            {
                // Sales and work rows carry no quantity, and movement rows carry no document id.
                case "1": return DataService.SendSellingDocDataRow(docId, artId, batchId, userId);
                case "2": return DataService.SendWorkDocDataRow(docId, artId, batchId, locationId, userId);
                case "3": return DataService.SendMovementDocDataRow(artId, batchId, locationId, userId);
                // A kit is named by its number, the second word of its description (as Form_2_6_Comp
                // shows it); a local kit's "LOCAL-" id means nothing to the server.
                case "4": return DataService.SendComplectDocDataRow(dr["doc_desc"].ToString().Split(' ')[1], artId, batchId, locationId, userId, amount);
                case "5": return DataService.SendInventoryDocDataRow(docId, artId, batchId, locationId, userId, amount);
                // Reached for "6", the only other entry of _types.
                default: return DataService.SendBuyingDocDataRow(docId, artId, batchId, locationId, userId, amount);
            }
        }

        private void buttonSync_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            int sent = 0;
            int failed = 0;
            progressBar1.Value = 0;
            // Progress counts types, not rows, so the bar takes six steps however many rows each
            // type has.
            progressBar1.Maximum = _types.Length;
            foreach (string type in _types)
            {
                labelStep.Text = "Saadan...";
                Refresh();
                // The rows come ordered by batch descending, so a sheet's submit row (empty batch)
                // goes after its scanned rows.
                foreach (DataRow dr in DataService.GetDocRowsToSend(type).Rows)
                {
                    // One server call per row, with no batching.
                    string result = SendRow(type, dr);
                    // As for the online rows: an empty answer or "OK" is success.
                    if (String.IsNullOrEmpty(result) || result.ToUpper().Equals("OK"))
                    {
                        // Deleted by its local ident right after acceptance, so an accepted row is
                        // not left for the next run even if a later row fails.
                        DataService.DeleteDocRow(dr["ident"].ToString());
                        sent++;
                    }
                    else
                    {
                        // The server's answer text is dropped here; only the count reaches the
                        // user.
                        failed++;
                    }
                }
                progressBar1.Value++;
            }
            // Runs once after all types, so it sees every row deleted above.
            DataService.DeleteEmptyLocalDocs();

            // The using block disposes the form after it closes itself at the end of its download.
            using (FormSynchronization form = new FormSynchronization())
            {
                form.ShowDialog();
            }
            Cursor.Current = Cursors.Default;
            // For example, five accepted rows and one refused row show "Saadetud: 5. Vigu: 1".
            labelStep.Text = String.Format("Saadetud: {0}. Vigu: {1}", sent, failed);
            buttonClose.Focus();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonSync_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buttonSync_Click(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buttonClose_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Both keys close, since Enter on this button means pressing it.
        /// </summary>
        private void buttonClose_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buttonClose_Click(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buttonClose_Click(this, EventArgs.Empty);
            }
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
            this.buttonSync = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.buttonClose = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.SuspendLayout();
            // 
            // labelStep
            // 
            this.labelStep.Location = new System.Drawing.Point(3, 8);
            this.labelStep.Name = "labelStep";
            this.labelStep.Size = new System.Drawing.Size(632, 20);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(3, 34);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(632, 20);
            // 
            // buttonSync
            // 
            this.buttonSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSync.Location = new System.Drawing.Point(3, 432);
            this.buttonSync.Name = "buttonSync";
            this.buttonSync.Size = new System.Drawing.Size(130, 20);
            this.buttonSync.TabIndex = 0;
            this.buttonSync.Text = "Sünkroniseeri";
            this.buttonSync.Click += new System.EventHandler(this.buttonSync_Click);
            this.buttonSync.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonSync_KeyDown);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(585, 432);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(50, 20);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Lahku";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.buttonClose.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonClose_KeyDown);
            // 
            // Form_3_1_Online
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSync);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.labelStep);
            this.MinimizeBox = false;
            this.Name = "Form_3_1_Online";
            this.Text = "Sünkroniseerimine";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
    }
}
