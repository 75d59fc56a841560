/*
 * Collects a password and one tick-box choice, leaving both in public controls that the caller
 * reads after ShowDialog returns. The outcome travels only through DialogResult: the two buttons
 * carry it as a property, and the key handlers assign it, which closes the modal form. Down from
 * the password box goes to the tick box and on to OK. Up from the tick box returns to the password
 * box, and Up from the password box wraps to Cancel, matching the tab order set in
 * InitializeComponent.
 */
using System;
using System.Windows.Forms;
using BRARENEX.BarcodeScanner.UserControls;
using System.Drawing;

namespace BRARENEX.BarcodeScanner.Forms
{
    /// <summary>
    /// Password dialog shown at start. OK hands the password and the "only my data" choice to the
    /// caller, which checks them and shows the dialog again when they fail; Cancel ends the program.
    /// </summary>
    public class FormLogin : Form
    {
        private System.Windows.Forms.Label label2;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonCancel;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonOK;
        /// <summary>
        /// Public so the caller can read the entry after the dialog closes; it takes at most 50
        /// characters and masks each one with '*'.
        /// </summary>
        public System.Windows.Forms.TextBox textBoxPassword;
        public System.Windows.Forms.CheckBox checkBox1;
        private System.ComponentModel.IContainer components = null;

        public FormLogin()
        {
            InitializeComponent();
            textBoxPassword.Focus();
        }

        /// <summary>
        /// Enter in the password box is OK, Escape is Cancel; Down and Up cycle focus, since the
        /// device is driven by keys.
        /// </summary>
        private void textBoxPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Assigning DialogResult closes the modal form exactly as pressing buttonOK would.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
                if (e.KeyCode == Keys.Escape)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
                else
                    if (e.KeyCode == Keys.Down)
                    {
                        checkBox1.Focus();
                    }
                    else
                        if (e.KeyCode == Keys.Up)
                        {
                            // Up from the first control wraps round to Cancel, the last control in
                            // tab order.
                            buttonCancel.Focus();
                        }
        }

        private void checkBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter toggles the tick here instead of confirming; the user goes Down to OK for
                // that.
                checkBox1.Checked = !checkBox1.Checked;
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
                            textBoxPassword.Focus();
                        }
        }

        private void textBoxPassword_GotFocus(object sender, EventArgs e)
        {
            // Selecting all lets a new entry replace a rejected password.
            textBoxPassword.SelectAll();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The buttons' DialogResult values let a tap close the dialog without any Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.buttonOK = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(7, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 20);
            this.label2.Text = "Salasõna:";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPassword.Location = new System.Drawing.Point(73, 6);
            this.textBoxPassword.MaxLength = 50;
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(158, 23);
            this.textBoxPassword.TabIndex = 0;
            this.textBoxPassword.GotFocus += new System.EventHandler(this.textBoxPassword_GotFocus);
            this.textBoxPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPassword_KeyDown);
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(8, 35);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(223, 20);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.Text = "Ainult minu andmed";
            this.checkBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBox1_KeyDown);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(171, 64);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(60, 20);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(8, 64);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(50, 20);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            // 
            // FormLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(238, 94);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.label2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLogin";
            this.Text = "Sisselogimine";
            this.ResumeLayout(false);
        }
    }
}
