using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BurningApp.Properties;

namespace BurningApp
{
    /// <summary>
    /// Lists the burnings that are due for a check and opens FormEnterData for the chosen one.
    /// </summary>
    public class FormMain : Form
    {
        private List<FieldData> fields;
        private DataTable burnings;
        private DataGridView dataGridViewBurnings;
        private Button buttonOpen;
        private IContainer components = null;

        public FormMain()
        {
            InitializeComponent();

            // The inputs of a check, in the columns that FormEnterData's history shows.
            fields = new List<FieldData>();
            fields.Add(new FieldData("Tahi asend", "wick_form", false));
            fields.Add(new FieldData("Leegi kõrgus (mm)", "flame_height", true));
            fields.Add(new FieldData("Temperatuur", "room_temp", true));
            fields.Add(new FieldData("Tuule kiirus", "wind_speed", true));

            loadBurnings();
        }

        /// <summary>
        /// A burning that has not ended is due when its first check (firstint minutes after
        /// first_candle_event) or its next check (check_time minutes after last_check) has come.
        /// </summary>
        private void loadBurnings()
        {
            burnings = new DataTable();
            using (var con = new SqlConnection(Settings.Default.Db1))
            {
                con.Open();
                using (var command = new SqlCommand("select b.burnID, b.group_nr, b.first_candle_event, (select count(*) from candles_new as c where c.burnID=b.burnID) as c_count, b.last_check, b.check_time, b.firstint, b.smolder from burning_new as b where b.burning_ended is null and ((b.last_check is null and dateadd(minute, b.firstint, b.first_candle_event) <= @now) or dateadd(minute, b.check_time, b.last_check) <= @now) order by b.first_candle_event", con))
                {
                    command.Parameters.AddWithValue("@now", DateTime.Now);
                    var adapter = new SqlDataAdapter(command);
                    adapter.Fill(burnings);
                }
            }
            dataGridViewBurnings.DataSource = burnings;
        }

        private void dataGridViewBurnings_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dataGridViewBurnings.Columns["burnID"].HeaderText = "Põletus";
            dataGridViewBurnings.Columns["group_nr"].HeaderText = "Grupp";
            dataGridViewBurnings.Columns["first_candle_event"].HeaderText = "Süüdatud";
            dataGridViewBurnings.Columns["c_count"].HeaderText = "Küünlaid";
            dataGridViewBurnings.Columns["last_check"].HeaderText = "Viimane kontroll";
            dataGridViewBurnings.Columns["check_time"].HeaderText = "Vahe (min)";
            dataGridViewBurnings.Columns["firstint"].HeaderText = "1. kontroll (min)";
            dataGridViewBurnings.Columns["smolder"].HeaderText = "Hõõgumine";
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            if (dataGridViewBurnings.CurrentRow == null)
            {
                return;
            }
            var row = ((DataRowView)dataGridViewBurnings.CurrentRow.DataBoundItem).Row;
            using (var form = new FormEnterData(row, fields))
            {
                form.ShowDialog();
            }
            loadBurnings();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dataGridViewBurnings = new System.Windows.Forms.DataGridView();
            this.buttonOpen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBurnings)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewBurnings
            // 
            this.dataGridViewBurnings.AllowUserToAddRows = false;
            this.dataGridViewBurnings.AllowUserToDeleteRows = false;
            this.dataGridViewBurnings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBurnings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBurnings.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewBurnings.MultiSelect = false;
            this.dataGridViewBurnings.Name = "dataGridViewBurnings";
            this.dataGridViewBurnings.ReadOnly = true;
            this.dataGridViewBurnings.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewBurnings.Size = new System.Drawing.Size(760, 383);
            this.dataGridViewBurnings.TabIndex = 0;
            this.dataGridViewBurnings.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridViewBurnings_DataBindingComplete);
            // 
            // buttonOpen
            // 
            this.buttonOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOpen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOpen.Location = new System.Drawing.Point(12, 401);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(150, 28);
            this.buttonOpen.TabIndex = 1;
            this.buttonOpen.Text = "Sisesta andmed";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 441);
            this.Controls.Add(this.buttonOpen);
            this.Controls.Add(this.dataGridViewBurnings);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HC Burning App - kontrollimist ootavad põletused";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBurnings)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
