/*
 * A dialog that takes a typed code and passes it to DbLayer.RegisterCar along with the two ids
 * supplied at construction. An empty result shows a not-found message and keeps the dialog open;
 * any other result is shown and the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using HC_DbUtilityLibrary;

namespace HC_BioEntry_Security
{
    public class FormCarInfo : Form
    {
        private Label label2;
        private Button buttonRegister;
        private TextBox textBox1;
        private IContainer components = null;

        /// <summary>
        /// Both ids are stored once and passed unchanged to RegisterCar on every attempt.
        /// </summary>
        private int readerId;
        private int _lastReadedId;

        public FormCarInfo(int readerId, int _lastReadedId)
        {
            this.readerId = readerId;
            this._lastReadedId = _lastReadedId;
            InitializeComponent();
            textBox1.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormCarInfo));
            label2 = new Label();
            buttonRegister = new Button();
            textBox1 = new TextBox();
            SuspendLayout();
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            label2.Location = new Point(12, 9);
            label2.Name = "label2";
            label2.Size = new Size(236, 17);
            label2.TabIndex = 7;
            label2.Text = "Auto number või inimeste kood:";
            // 
            // buttonRegister
            // 
            buttonRegister.Location = new Point(139, 49);
            buttonRegister.Name = "buttonRegister";
            buttonRegister.Size = new Size(109, 23);
            buttonRegister.TabIndex = 1;
            buttonRegister.Text = "Registreeri";
            buttonRegister.UseVisualStyleBackColor = true;
            buttonRegister.Click += new EventHandler(buttonRegister_Click);
            // 
            // textBox1
            // 
            textBox1.Location = new Point(255, 9);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(100, 20);
            textBox1.TabIndex = 0;
            textBox1.KeyDown += new KeyEventHandler(textBox1_KeyDown);
            // 
            // FormCarInfo
            // 
            AcceptButton = buttonRegister;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(392, 97);
            Controls.Add(textBox1);
            Controls.Add(buttonRegister);
            Controls.Add(label2);
            DoubleBuffered = true;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Name = "FormCarInfo";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Autodega inimeste registreerimine";
            ResumeLayout(false);
            PerformLayout();
        }

        private void buttonRegister_Click(object sender, EventArgs e)
        {
            // Trimming means whitespace-only input counts as empty, so nothing happens and no
            // message appears.
            string code = textBox1.Text.Trim();
            if (!string.IsNullOrEmpty(code))
            {
                // Find person and register
                string result = DbLayer.RegisterCar(code, readerId, _lastReadedId);
                // A null or empty reply counts as no match, so the form stays open for another
                // try.
                if (string.IsNullOrEmpty(result))
                {
                    MessageBox.Show("Pole inimest leitud");
                }
                else
                {
                    MessageBox.Show("Registreeritud " + result);
                    Close();
                }
            }
        }

        private void textBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter runs the same registration path as a button click.
            if (e.KeyCode.Equals(System.Windows.Forms.Keys.Return))
            {
                buttonRegister_Click(buttonRegister, EventArgs.Empty);
            }
        }
    }
}
