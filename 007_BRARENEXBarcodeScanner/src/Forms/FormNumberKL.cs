/*
 * Small modal prompt for a code. The user types into one text box and leaves with OK or Cancel,
 * and the caller reads the trimmed entry through Code. Enter on the form, the text box or OK goes
 * to buttonOK_Click, which closes with OK only when Code is non-empty. Escape sets Cancel from
 * every handler. Up and Down move focus around a ring of text box, OK and Cancel, so the dialog
 * works from a keypad.
 */
using System;
using System.Windows.Forms;
using BRARENEX.BarcodeScanner.UserControls;
using System.Drawing;

namespace BRARENEX.BarcodeScanner.Forms
{
    public class FormNumberKL : Form
    {
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Label label2;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonCancel;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonOK;
        public System.Windows.Forms.TextBox textBoxStore;
        private System.ComponentModel.IContainer components = null;

        public FormNumberKL()
        {
            InitializeComponent();
            textBoxStore.Focus();
        }

        /// <summary>
        /// Same Enter and Escape mapping as the child controls, without the arrow-key focus moves.
        /// </summary>
        private void FormNumberKL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buttonOK_Click(this, EventArgs.Empty);
            }
            else
                if (e.KeyCode == Keys.Escape)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
        }

        /// <summary>
        /// Down goes to OK and Up goes to Cancel. With the two button handlers this forms a ring:
        /// text box, OK, Cancel, then back to the text box, and Up walks it backwards.
        /// </summary>
        private void textBoxStore_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buttonOK_Click(this, EventArgs.Empty);
            }
            else
                if (e.KeyCode == Keys.Escape)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
                else
                    if (e.KeyCode == Keys.Down)
                    {
                        buttonOK.Focus();
                    }
                    else
                        if (e.KeyCode == Keys.Up)
                        {
                            buttonCancel.Focus();
                        }
        }

        private void buttonOK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buttonOK_Click(this, EventArgs.Empty);
            }
            else
                if (e.KeyCode == Keys.Escape)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
                else
                    if (e.KeyCode == Keys.Down)
                    {
                        buttonCancel.Focus();
                    }
                    else
                        if (e.KeyCode == Keys.Up)
                        {
                            textBoxStore.Focus();
                        }
        }

        /// <summary>
        /// Enter and Escape both cancel here, and Down wraps back to the text box, which closes the
        /// focus ring.
        /// </summary>
        private void buttonCancel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            else
                if (e.KeyCode == Keys.Escape)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
                else
                    if (e.KeyCode == Keys.Down)
                    {
                        textBoxStore.Focus();
                    }
                    else
                        if (e.KeyCode == Keys.Up)
                        {
                            buttonOK.Focus();
                        }
        }

        /// <summary>
        /// Selecting all text on focus lets a new scan or typed value replace the previous entry
        /// instead of being appended to it.
        /// </summary>
        private void textBoxStore_GotFocus(object sender, EventArgs e)
        {
            textBoxStore.SelectAll();
        }

        /// <summary>
        /// Sisestatud ladu
        /// </summary>
        public string Code
        {
            // Leading and trailing spaces are dropped, so "  A1 " gives "A1" and an input of only
            // spaces reads as empty.
            get { return textBoxStore.Text.Trim(); }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // An empty entry leaves DialogResult untouched, so the dialog stays open instead of
            // returning OK with nothing. Setting OK is what closes a dialog shown with ShowDialog.
            if (!string.IsNullOrEmpty(this.Code))
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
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
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxStore = new System.Windows.Forms.TextBox();
            this.buttonCancel = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.buttonOK = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(7, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 20);
            this.label2.Text = "Kood:";
            // 
            // textBoxStore
            // 
            this.textBoxStore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxStore.Location = new System.Drawing.Point(53, 6);
            this.textBoxStore.MaxLength = 50;
            this.textBoxStore.Name = "textBoxStore";
            this.textBoxStore.Size = new System.Drawing.Size(178, 23);
            this.textBoxStore.TabIndex = 0;
            this.textBoxStore.GotFocus += new System.EventHandler(this.textBoxStore_GotFocus);
            this.textBoxStore.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxStore_KeyDown);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(171, 44);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(60, 20);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonCancel_KeyDown);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(8, 44);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(50, 20);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonOK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonOK_KeyDown);
            // 
            // FormNumberKL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(238, 74);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxStore);
            this.Controls.Add(this.label2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNumberKL";
            this.Text = "KL kood";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormNumberKL_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
