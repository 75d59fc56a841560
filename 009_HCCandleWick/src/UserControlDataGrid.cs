/*
 * Shows a DataTable in the designer's DataGrid by rebuilding its one table style with a text
 * column per table column, headed and bound by column name; null clears the grid.
 */
using System.Data;
using System.Windows.Forms;

namespace HC_CandleWick
{
    public partial class UserControlDataGrid : UserControl
    {
        public UserControlDataGrid()
        {
            InitializeComponent();
        }

        public void SetData(DataTable dt)
        {
            if (dt != null)
            {
                // The style applies only when its mapping name matches the bound table's name.
                dataGridTableStyle1.MappingName = dt.TableName;
                // Clearing drops columns left from any earlier call.
                dataGridTableStyle1.GridColumnStyles.Clear();

                // create columns
                foreach (DataColumn dc in dt.Columns)
                {
                    DataGridTextBoxColumn col = new DataGridTextBoxColumn();
                    col.Format = "";
                    col.FormatInfo = null;
                    col.HeaderText = dc.ColumnName;
                    col.MappingName = dc.ColumnName;
                    dataGridTableStyle1.GridColumnStyles.Add(col);
                }

                dataGridCheck.DataSource = dt;
            }
            else
            {
                dataGridCheck.DataSource = null;
            }
        }
    }
}
