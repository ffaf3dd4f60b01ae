/*
 * Binds or unbinds the scan-data grid on the fourth instrument tab. Enabling makes sure the tab is
 * attached, switches to it, creates fresh display and save tables at slot 3, binds the grid
 * through its binding source, then sets layout and read-only behavior. Disabling only detaches the
 * data. Any exception is reported in a message box, and the tab that was selected on entry is
 * restored at the end either way.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Excel = NPOI.SS.UserModel;
using Microsoft.Win32;
using System.Data.OleDb;


namespace DAQ_Data_Logger
{
    public partial class Form1 : System.Windows.Forms.Form
    {
       private void EnableScanDataDataGridViewSource4(Boolean en)
        {
            int PreTabIndex = InstrumentTabControl.SelectedIndex;
            try
            {
                // A detached tab page has a null Parent, so it is attached to the tab control
                // before index 3 is selected.
                if (Instrument4TabPage.Parent == null)
                {
                    Instrument4TabPage.Parent = this.InstrumentTabControl;
                }

                InstrumentTabControl.SelectedIndex = 3;

                if (en)
                {
                    // Two separate tables come from GetDataTable, one bound for display and one
                    // for saving; both replace whatever was in slot 3, so enabling again discards
                    // earlier rows.
                    ScanDataTable[3] = GetDataTable();
                    ScanDataSaveTable[3] = GetDataTable();
                    ScanDataTableSource4.DataSource = ScanDataTable[3];
                    ScanData4dataGridView.DataSource = ScanDataTableSource4;
                    // Removing the Paint handler here and adding it again at the end keeps a
                    // single subscription however often the grid is enabled; removing a handler
                    // that is not attached does nothing.
                    ScanData4dataGridView.Paint -= new System.Windows.Forms.PaintEventHandler(this.ScanData4dataGridView_Paint);
                    ScanData4dataGridView.ColumnHeadersHeight = 20;
                    ScanData4dataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
                    ScanData4dataGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold);
                    ScanData4dataGridView.RowTemplate.Height = 20;
                    ScanData4dataGridView.RowsDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                    ScanData4dataGridView.RowsDefaultCellStyle.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular);
                    // Indexes up to 9 require the bound table to have at least ten columns; with
                    // fewer, an ArgumentOutOfRangeException is shown by the catch block.
                    ScanData4dataGridView.Columns[0].Width = 210;
                    ScanData4dataGridView.Columns[1].Width = 60;
                    ScanData4dataGridView.Columns[2].Width = 120;
                    ScanData4dataGridView.Columns[3].Width = 100;
                    ScanData4dataGridView.Columns[4].Width = 70;
                    ScanData4dataGridView.Columns[5].Width = 100;
                    ScanData4dataGridView.Columns[6].Width = 100;
                    ScanData4dataGridView.Columns[7].Width = 100;
                    ScanData4dataGridView.Columns[8].Width = 100;
                    // The last column starts at its minimum width and then fills whatever width
                    // the grid has left.
                    ScanData4dataGridView.Columns[9].Width = ScanData4dataGridView.Columns[9].MinimumWidth;
                    ScanData4dataGridView.Columns[9].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
                    ScanData4dataGridView.Columns[1].ReadOnly = true;

                    // Sorting is turned off for every column, so rows keep the order they have in
                    // the table.
                    for (int i = 0; i < ScanData4dataGridView.ColumnCount; i++)
                    {
                        ScanData4dataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }

                    ScanData4dataGridView.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
                    ScanData4dataGridView.ReadOnly = true;
                    ScanData4dataGridView.AllowUserToAddRows = false;
                    ScanData4dataGridView.AllowUserToResizeRows = false;
                    ScanData4dataGridView.RowHeadersWidth = 4;
                    ScanData4dataGridView.RowHeadersVisible = false;
                    ScanData4dataGridView.Enabled = true;
                    ScanData4dataGridView.Paint += new System.Windows.Forms.PaintEventHandler(this.ScanData4dataGridView_Paint);

                }
                else
                {
                    // Only the binding is cleared; the tables in slot 3 keep their contents.
                    ScanData4dataGridView.Enabled = false;
                    ScanData4dataGridView.DataSource = null;
                }
            }
            catch (Exception exception)
            {
            // Values 1 and 2 pick localized titles; 0 and any other value use ERROR.
            switch (Global.Languare){
            case 1:
                MessageBox.Show(exception.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                break;
            case 2:
                MessageBox.Show(exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                break;
            case 0:
            default:
                MessageBox.Show(exception.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                break;
            }

                // MessageBox.Show is modal, so FormTopMost runs with true and then false only
                // after the message is dismissed.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false }); 
            }
            // This runs after success and after a caught exception.
            InstrumentTabControl.SelectedIndex = PreTabIndex;
        }
    }
}
