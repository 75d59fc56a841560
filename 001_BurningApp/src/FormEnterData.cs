/*
 * Collects one round of measurements for each candle of a burn test and stores them in SQL Server.
 * The constructor builds one input control per field and then calls updateDataField. That method
 * skips any candle whose candles_new row already has a burn_time; otherwise it clears the inputs
 * and shows that candle's history, pivoted so each past measurement becomes a column. Saving, or
 * marking a candle as out, moves on through processNextCandle, which writes the next scheduled
 * check time to burning_new after the last candle and closes with OK. Every database helper opens
 * its own connection from Settings.Default.Db1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BurningApp.Properties;

namespace BurningApp
{
    /// <summary>
    /// Dialog that walks through the candles of one burning_new row in order, numbered from 1 up to
    /// numOfCandles.
    /// </summary>
    public class FormEnterData : Form
    {
        /// <summary>
        /// Replaced in the constructor by the row's c_count; an unparsable value makes it 0, so
        /// there is never a later candle to step to.
        /// </summary>
        private int numOfCandles = 1;
        /// <summary>
        /// One-based candle number; together with burnID it keys the candles_new row used by every
        /// query.
        /// </summary>
        private int currentCandle = 1;
        /// <summary>
        /// Burn row read by column name: burnID, c_count, first_candle_event, last_check,
        /// check_time, firstint and smolder.
        /// </summary>
        private DataRow row;
        /// <summary>
        /// One input control per field, in display order; saveData reads column names and values
        /// from these.
        /// </summary>
        private List<UserControlData> dataControls;
        private Button buttonOk;
        private GroupBox groupBoxMain;
        private DataGridView dataGridViewHistory;
        private Panel panelData;
        private Label labelError;
        private Button buttonEnded;
        private Button buttonNext;
        private IContainer components = null;
        /// <summary>
        /// Stacks the field controls, reads the candle count and shows the first candle that has
        /// not ended, which may already finish the dialog.
        /// </summary>
        public FormEnterData(DataRow row, List<FieldData> fields)
        {
            InitializeComponent();

            this.row = row;
            int indx = 0;
            dataControls = new List<UserControlData>();
            foreach (var field in fields)
            {
                var data = new UserControlData(field);
                // Stacks controls vertically with a 5-pixel gap; with a height of 30 they sit at y
                // = 0, 35, 70.
                data.Location = new Point(0, indx * (data.Height + 5));
                data.TabIndex = indx++;
                this.panelData.Controls.Add(data);
                dataControls.Add(data);
            }

            // Concatenating with "" turns a DBNull into an empty string, so TryParse fails and
            // yields 0 instead of throwing.
            int.TryParse(row["c_count"] + "", out numOfCandles);
            updateDataField();
        }


        /// <summary>
        /// Recurses through processNextCandle while candles are ended, so it stops at the first
        /// open candle or closes the form after the last one.
        /// </summary>
        private void updateDataField()
        {
            // getIsEnded goes through getCandleIdWithNew, so checking a candle also creates its
            // candles_new row if it is missing.
            if (getIsEnded())
            {
                processNextCandle();
                return;
            }
            groupBoxMain.Text = "Küünal " + currentCandle + " kokku " + numOfCandles + " " + row["burnID"];
            foreach (var data in dataControls)
            {
                data.clearValue();
            }
            labelError.Visible = false;

            fillDataGrid();


        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Advances only after the insert succeeds; on failure the same candle stays on screen with
        /// the error label shown.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {

            if (this.saveData())
            {
                this.processNextCandle();
            }
            else
            {
                labelError.Visible = true;
            }
        }

        /// <summary>
        /// Inserts one measurement row for the current candle. Its columns are the fixed candleid,
        /// measure_time and burn_time, plus each control's dataColumn. Any exception, whether from
        /// the connection, a bad cast or the insert, makes it return false.
        /// </summary>
        private bool saveData()
        {
            bool ret = false;
            try
            {
                var burnId = row["burnID"] + "";
                // Ensures a candles_new row exists before inserting, reading the id back after the
                // insert.
                var candleId = this.getCandleId(burnId, this.currentCandle);
                if (candleId <= 0)
                {
                    this.insertNewCandleId(burnId, this.currentCandle);
                    candleId = this.getCandleId(burnId, this.currentCandle);
                }
                var measCols = string.Empty;
                var measParams = string.Empty;
                foreach (var dataField in this.dataControls)
                {
                    var data = dataField.getData();
                    // Column names come from the field definitions and are appended to the SQL
                    // text; each parameter uses the same name prefixed with @.
                    measCols += "," + data.dataColumn;
                    measParams += ",@" + data.dataColumn;
                }
                var query = "insert into measurment_new (candleid,measure_time,burn_time" + measCols + ") values (@candleId, @measureTime, @burnTime" + measParams + ")";
                using (var con = new SqlConnection(Settings.Default.Db1))
                {
                    con.Open();
                    using (var command = new SqlCommand(query, con))
                    {
                        command.Parameters.AddWithValue("@candleId", candleId);
                        command.Parameters.AddWithValue("@measureTime", DateTime.Now);
                        // Whole seconds since the burn's first event; a reading taken 1 hour 30
                        // minutes after it stores 5400.
                        command.Parameters.AddWithValue("@burnTime", (int)TimeSpan.FromTicks(DateTime.Now.Ticks - ((DateTime)row["first_candle_event"]).Ticks).TotalSeconds);
                        foreach (var dataField in this.dataControls)
                        {
                            var data = dataField.getData();
                            if (data.isFloat)
                            {
                                var v = 0f;
                                // Parses with the current culture; text that does not parse is
                                // stored as 0.
                                float.TryParse(data.dataValue, NumberStyles.Any, null, out v);
                                command.Parameters.AddWithValue("@" + data.dataColumn, v);
                            }
                            else
                            {
                                command.Parameters.AddWithValue("@" + data.dataColumn, data.dataValue);
                            }
                        }
                        command.ExecuteNonQuery();
                    }
                }

                ret = true;
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// Skips the current candle without saving; on the last candle it cancels and leaves
        /// last_check unchanged.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            if (currentCandle < numOfCandles)
            {
                currentCandle++;
                updateDataField();
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Moves to the next candle, or after the last one schedules the next check and closes with
        /// OK.
        /// </summary>
        private void processNextCandle()
        {
            if (currentCandle < numOfCandles)
            {
                currentCandle++;
                this.updateDataField();
                
            }
            else
            {
                DateTime lastCheck;
                int startInt;
                // The first check uses firstint minutes after the first event; later checks use
                // check_time minutes after the last stored check.
                if (!row.IsNull("last_check"))
                {
                    lastCheck = (DateTime)row["last_check"];
                    startInt = (int)row["check_time"];
                }
                else
                {
                    lastCheck = (DateTime)row["first_candle_event"];
                    startInt = (int)row["firstint"];
                }

                var nextCheck = lastCheck.AddMinutes(startInt);
                var incInt = (int)row["check_time"];
                var nextCheckDiff = nextCheck.AddMinutes(incInt);
                // Advances in check_time steps until the following slot is in the future. With
                // last_check empty, a first event at 10:00, firstint 30, check_time 15 and now
                // 11:05, the slots go 10:30, 10:45, 11:00, and 11:00 is stored.
                while (nextCheckDiff.CompareTo(DateTime.Now) <= 0)
                {
                    nextCheck = nextCheck.AddMinutes(incInt);
                    nextCheckDiff = nextCheck.AddMinutes(incInt);
                }
                var query = "update burning_new set last_check=@check_date where burnid=@burnid";
                using (var con = new SqlConnection(Settings.Default.Db1))
                {
                    con.Open();
                    using (var command = new SqlCommand(query, con))
                    {
                        command.Parameters.AddWithValue("@check_date", nextCheck);
                        command.Parameters.AddWithValue("@burnId", row["burnID"] + "");
                        command.ExecuteNonQuery();
                    }
                }
                DialogResult = DialogResult.OK;
            }
        }
        /// <summary>
        /// Returns the candles_new id for the current candle, inserting the row first when none
        /// matches.
        /// </summary>
        private int getCandleIdWithNew()
        {
            var burnId = row["burnID"] + "";
            var candleId = this.getCandleId(burnId, this.currentCandle);
            if (candleId <= 0)
            {
                this.insertNewCandleId(burnId, this.currentCandle);
                candleId = this.getCandleId(burnId, this.currentCandle);
            }
            return candleId;
        }

        

        /// <summary>
        /// Returns 0 when no row matches; if several match, the last one read wins.
        /// </summary>
        private int getCandleId(string burnId, int candleNr)
        {
            var ret = 0;
            using (var con = new SqlConnection(Settings.Default.Db1))
            {
                con.Open();

                using (var command = new SqlCommand("select candleid from measurment.dbo.candles_new where burnid=@burnId and candle_nr=@candleNr", con))
                {
                    command.Parameters.AddWithValue("@burnId", burnId);
                    command.Parameters.AddWithValue("@candleNr", candleNr);
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            ret = reader.GetInt32(reader.GetOrdinal("candleid"));
                        }
                    }
                }

            }
            return ret;
        }
        private void insertNewCandleId(string burnId, int candleNr)
        {
            using (var con = new SqlConnection(Settings.Default.Db1))
            {
                con.Open();

                using (var command = new SqlCommand("insert into candles_new (burnid,candle_nr) values (@burnId, @candleNr)", con))
                {
                    command.Parameters.AddWithValue("@burnId", burnId);
                    command.Parameters.AddWithValue("@candleNr", candleNr);
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// After the user confirms, it saves a final reading and stores the burn time in minutes.
        /// It may open the smolder form, then moves on. A saved burn_time makes getIsEnded skip
        /// this candle from then on.
        /// </summary>
        private void buttonEnded_Click(object sender, EventArgs e)
        {
            var result = MessageBox.Show("Kas on kustunud?", "Hoiatus", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                // A reading that was not saved leaves the candle burning, as OK does.
                if (!this.saveData())
                {
                    labelError.Visible = true;
                    return;
                }
                using (var con = new SqlConnection(Settings.Default.Db1))
                {
                    con.Open();

                    using (var command = new SqlCommand("update candles_new set burn_time=@time where candleID=@candleId", con))
                    {
                        // Stored in minutes as a fractional value, unlike the measurement
                        // burn_time, which is in whole seconds.
                        command.Parameters.AddWithValue("@time", DateTime.Now.Subtract((DateTime)row["first_candle_event"]).TotalMinutes);
                        command.Parameters.AddWithValue("@candleId", this.getCandleIdWithNew());
                        command.ExecuteNonQuery();
                    }

                }
                if (!row.IsNull("smolder"))
                {
                    var smolder = (int)row["smolder"];
                    // Only a smolder value of exactly 1 opens the final smolder dialog, and the
                    // form waits for it to close.
                    if (smolder == 1)
                    {
                        var smolderForm = new FormEnterFinalSmolderData(row["burnID"] + "", this.currentCandle);
                        smolderForm.ShowDialog();
                    }
                }
                this.processNextCandle();
            }

        }

        /// <summary>
        /// A candle counts as ended once its burn_time is not NULL.
        /// </summary>
        private bool getIsEnded()
        {
            var ret = false;
            using (var con = new SqlConnection(Settings.Default.Db1))
            {
                con.Open();
                using (var command = new SqlCommand("select burn_time from candles_new where candleID=@candleId", con))
                {
                    command.Parameters.AddWithValue("@candleId", this.getCandleIdWithNew());
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            if (!reader.IsDBNull(0))
                            {
                                ret = true;
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Labels each measurement "n - HH:MM". Here n is its position by ascending time and HH:MM
        /// is the time elapsed since the first event, so the 3rd reading at 125 minutes reads "3 -
        /// 02:05". The position prefix keeps labels unique for the pivot, and the rows come newest
        /// first.
        /// </summary>
        private void fillDataGrid()
        {
            var tempTable = new DataTable();
            using (var con = new SqlConnection(Settings.Default.Db1))
            {
                con.Open();
                using (var command = new SqlCommand("select  convert(varchar(10),ROW_NUMBER() OVER (ORDER BY m.measure_time asc)) + ' - ' + right('00'+convert(varchar(10),datediff(MINUTE,b.first_candle_event ,m.measure_time)/60),2)+ ':' +right('00'+convert(varchar(10),datediff(MINUTE,b.first_candle_event ,m.measure_time)%60 ),2)  as [Põlemis aeg],m.wick_form [Wick position],cast(m.flame_height as decimal(9,2)) as [Flame height(mm)],cast(m.room_temp as decimal (9,2)) as [Temp.],cast(m.wind_speed as decimal(9,2))  as [Wind speed] from measurment_new as m , burning_new as b , candles_new as c where b.burnID=c.burnID and c.candleID=m.candleid and  m.candleID=@candleId order by m.measure_time desc", con))
                {
                    command.Parameters.AddWithValue("@candleId", this.getCandleIdWithNew());
                    var adapter = new SqlDataAdapter(command);
                    adapter.Fill(tempTable);
                }
            }
            var finalTable = GetInversedDataTable(tempTable, "Põlemis aeg");
            this.dataGridViewHistory.DataSource = finalTable;
        }

        /// <summary>
        /// Transposes a table: each value of columnX becomes a column header, and each other column
        /// becomes a row whose first cell holds that column's name. All cells are copied as
        /// strings. An empty columnX means the first column, and columns in columnsToIgnore are
        /// left out.
        /// </summary>
        public static DataTable GetInversedDataTable(DataTable table, string columnX, params string[] columnsToIgnore)
        {
            //Create a new DataTable.
            DataTable DtInversed = new DataTable();

            //Gets inverted columns names list.
            List<string> InvColList = new List<string>();
            List<string> colsNotInvert = new List<string>();
            if (columnsToIgnore.Length > 0)
                colsNotInvert.AddRange(columnsToIgnore);

            if (columnX == "") columnX = table.Columns[0].ColumnName;
            DtInversed.Columns.Add(columnX);
            if (!colsNotInvert.Contains(columnX))
                colsNotInvert.Add(columnX);

            foreach (DataRow row in table.Rows)
            {
                string strCol = row[columnX].ToString();
                // Duplicate values in columnX would collide as headers, so they throw.
                if (!InvColList.Contains(strCol))
                {
                    InvColList.Add(strCol);
                    DtInversed.Columns.Add(strCol);
                }
                else
                    throw new Exception("The inversion used must have unique values for column " + columnX);
            }

            foreach (DataColumn col in table.Columns)
            {
                // Columns whose names match a header value are also left out.
                if (!InvColList.Contains(col.ColumnName) && !colsNotInvert.Contains(col.ColumnName))
                {
                    DataRow row = DtInversed.NewRow();
                    row[0] = col.ColumnName;
                    DtInversed.Rows.Add(row);
                }
            }

            for (int cIndx = 0; cIndx < DtInversed.Rows.Count; cIndx++)
            {
                for (int rIndx = 1; rIndx < DtInversed.Columns.Count; rIndx++)
                {
                    // Column index r holds the source row r - 1, because column 0 carries the row
                    // names. With labels "2 - 00:30" and "1 - 00:15", column 1 reads source row 0.
                    DtInversed.Rows[cIndx][rIndx] = table.Rows[rIndx - 1][DtInversed.Rows[cIndx][0].ToString()].ToString();

                }
            }

            return DtInversed;
        }

        /// <summary>
        /// Disposes the designer's component container when it exists, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();

            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOk = new System.Windows.Forms.Button();
            this.groupBoxMain = new System.Windows.Forms.GroupBox();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonEnded = new System.Windows.Forms.Button();
            this.labelError = new System.Windows.Forms.Label();
            this.panelData = new System.Windows.Forms.Panel();
            this.dataGridViewHistory = new System.Windows.Forms.DataGridView();
            this.groupBoxMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOk.Location = new System.Drawing.Point(6, 262);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(84, 28);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "Salvesta";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // groupBoxMain
            // 
            this.groupBoxMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxMain.Controls.Add(this.buttonNext);
            this.groupBoxMain.Controls.Add(this.buttonEnded);
            this.groupBoxMain.Controls.Add(this.labelError);
            this.groupBoxMain.Controls.Add(this.panelData);
            this.groupBoxMain.Controls.Add(this.buttonOk);
            this.groupBoxMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxMain.Location = new System.Drawing.Point(12, 12);
            this.groupBoxMain.Name = "groupBoxMain";
            this.groupBoxMain.Size = new System.Drawing.Size(345, 299);
            this.groupBoxMain.TabIndex = 5;
            this.groupBoxMain.TabStop = false;
            this.groupBoxMain.Text = "1 of 8";
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonNext.Location = new System.Drawing.Point(96, 262);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(84, 28);
            this.buttonNext.TabIndex = 2;
            this.buttonNext.Text = "Järgmine";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonEnded
            // 
            this.buttonEnded.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonEnded.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEnded.Location = new System.Drawing.Point(243, 262);
            this.buttonEnded.Name = "buttonEnded";
            this.buttonEnded.Size = new System.Drawing.Size(96, 28);
            this.buttonEnded.TabIndex = 3;
            this.buttonEnded.Text = "Kustunud";
            this.buttonEnded.UseVisualStyleBackColor = true;
            this.buttonEnded.Click += new System.EventHandler(this.buttonEnded_Click);
            // 
            // labelError
            // 
            this.labelError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelError.AutoSize = true;
            this.labelError.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelError.ForeColor = System.Drawing.Color.Red;
            this.labelError.Location = new System.Drawing.Point(6, 235);
            this.labelError.Name = "labelError";
            this.labelError.Size = new System.Drawing.Size(195, 24);
            this.labelError.TabIndex = 5;
            this.labelError.Text = "Not saved, check data";
            // 
            // panelData
            // 
            this.panelData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelData.AutoScroll = true;
            this.panelData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelData.Location = new System.Drawing.Point(6, 19);
            this.panelData.Name = "panelData";
            this.panelData.Size = new System.Drawing.Size(333, 213);
            this.panelData.TabIndex = 0;
            // 
            // dataGridViewHistory
            // 
            this.dataGridViewHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewHistory.Location = new System.Drawing.Point(363, 12);
            this.dataGridViewHistory.Name = "dataGridViewHistory";
            this.dataGridViewHistory.Size = new System.Drawing.Size(909, 299);
            this.dataGridViewHistory.TabIndex = 6;
            this.dataGridViewHistory.TabStop = false;
            // 
            // FormEnterData
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1284, 323);
            this.Controls.Add(this.dataGridViewHistory);
            this.Controls.Add(this.groupBoxMain);
            this.DoubleBuffered = true;
            this.Location = new System.Drawing.Point(25, 25);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEnterData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "HC Burning App";
            this.groupBoxMain.ResumeLayout(false);
            this.groupBoxMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHistory)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
