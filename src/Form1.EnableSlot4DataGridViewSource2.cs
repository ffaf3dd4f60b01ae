using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO.Ports;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.VisaNS;
using NationalInstruments;
using NationalInstruments.Analysis.Math;

namespace DAQ_Data_Logger
{    
    public partial class Form1 : Form
    {
        private void EnableSlot4DataGridViewSource2(bool en)
        {
            // Remember the current selections so they can be put back at the end. Because the
            // catch block does not rethrow, that restore runs after both success and failure.
            var 目前instrument = InstrumentTabControl.SelectedIndex;
            var 目前slot = SlotConfigure2.SelectedIndex;

            try
            {
                // A TabPage with no Parent has been removed from the tab control, so it is added
                // back before index 1 is selected. Selecting index 1 assumes this page ends up as
                // the second tab.
                if (Instrument2TabPage.Parent == null)
                {
                    InstrumentTabControl.TabPages.Add(Instrument2TabPage);
                }
                InstrumentTabControl.SelectedIndex = 1;
                SlotConfigure2.SelectedIndex = 3;

                if (en == true)
                {
                    // The one-time grid setup runs only while the binding source has no
                    // DataSource. Later enables with the table still attached skip straight to
                    // refilling the rows.
                    if (ScanSlot4TableSource2.DataSource == null)
                    {                        
                        // The channel count is zeroed while the table is rebuilt and is set to its
                        // real value only once rows are about to be added.
                        Global.ScanSlot4TotalChannel[1] = 0;
                        // The handlers are detached before being attached again further down, so a
                        // repeated setup cannot subscribe them twice.
                        Slot4dataGridView2.CellPainting -= Slot4dataGridView2_CellPainting;
                        Slot4dataGridView2.Paint -= Slot4dataGridView2_Paint;
                        // The grid binds through the binding source and auto-generates one column
                        // per table column. The fixed indices used below (3, 4, 5, 6, 11, 14, 15
                        // and 16) depend on the column order GetTable produces.
                        ScanSlot4Table[1] = GetTable();
                        ScanSlot4TableSource2.DataSource = ScanSlot4Table[1];
                        Slot4dataGridView2.DataSource = ScanSlot4TableSource2;
                        ScanSlot4FunctionComboBox2.DisplayMember = "FunctionDisp";
                        ScanSlot4FunctionComboBox2.ValueMember = "FunctionVal";
                        ScanSlot4FunctionComboBox2.HeaderText = "Function";
                        ScanSlot4FunctionComboBox2.DataPropertyName = "Function";
                        ScanSlot4FunctionComboBox2.Name = "Function";                        
                        ScanSlot4FunctionComboBox2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        // Each remove-then-insert puts the custom column at the same index the
                        // generated one had, so the column count stays the same and later indices
                        // stay valid. DataPropertyName keeps the new column bound to the same
                        // table field.
                        Slot4dataGridView2.Columns.Remove(Slot4dataGridView2.Columns[3]);
                        Slot4dataGridView2.Columns.Insert(3, ScanSlot4FunctionComboBox2);
                        ScanSlot4RangeComboBox2.DisplayMember = "RangeDisp";
                        ScanSlot4RangeComboBox2.ValueMember = "RangeVal";
                        ScanSlot4RangeComboBox2.HeaderText = "Range";
                        ScanSlot4RangeComboBox2.DataPropertyName = "Range";
                        ScanSlot4RangeComboBox2.Name = "Range";
                        ScanSlot4RangeComboBox2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        Slot4dataGridView2.Columns.Remove(Slot4dataGridView2.Columns[4]);
                        Slot4dataGridView2.Columns.Insert(4, ScanSlot4RangeComboBox2);
                        ScanSlot4SpeedComboBox2.DisplayMember = "SpeedDisp";
                        ScanSlot4SpeedComboBox2.ValueMember = "SpeedVal";
                        ScanSlot4SpeedComboBox2.HeaderText = "Speed";
                        ScanSlot4SpeedComboBox2.DataPropertyName = "Speed";
                        ScanSlot4SpeedComboBox2.Name = "Speed";
                        ScanSlot4SpeedComboBox2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        Slot4dataGridView2.Columns.Remove(Slot4dataGridView2.Columns[5]);
                        Slot4dataGridView2.Columns.Insert(5, ScanSlot4SpeedComboBox2);
                        ScanSlot4AlarmModeComboBox2.DisplayMember = "AlarmModeDisp";
                        ScanSlot4AlarmModeComboBox2.ValueMember = "AlarmModeVal";
                        ScanSlot4AlarmModeComboBox2.HeaderText = "AlarmMode";
                        ScanSlot4AlarmModeComboBox2.DataPropertyName = "AlarmMode";
                        ScanSlot4AlarmModeComboBox2.Name = "AlarmMode";
                        ScanSlot4AlarmModeComboBox2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        // Of the combo-box columns set up here, only the alarm-mode column turns
                        // on AutoComplete.
                        ScanSlot4AlarmModeComboBox2.AutoComplete = true;
                        Slot4dataGridView2.Columns.Remove(Slot4dataGridView2.Columns[11]);
                        Slot4dataGridView2.Columns.Insert(11, ScanSlot4AlarmModeComboBox2);
                        ScanSlot4AlarmOutComboBox2.DisplayMember = "AlarmOutDisp";
                        ScanSlot4AlarmOutComboBox2.ValueMember = "AlarmOutVal";
                        ScanSlot4AlarmOutComboBox2.HeaderText = "AlarmOut";
                        ScanSlot4AlarmOutComboBox2.DataPropertyName = "AlarmOut";
                        ScanSlot4AlarmOutComboBox2.Name = "AlarmOut";
                        ScanSlot4AlarmOutComboBox2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        Slot4dataGridView2.Columns.Remove(Slot4dataGridView2.Columns[14]);
                        Slot4dataGridView2.Columns.Insert(14, ScanSlot4AlarmOutComboBox2);
                        ScanSlot4MeasureMoreButton2.HeaderText = "More";
                        ScanSlot4MeasureMoreButton2.DataPropertyName = "MeasureMore";
                        ScanSlot4MeasureMoreButton2.Name = "MeasureMore";
                        ScanSlot4MeasureMoreButton2.Text = "....";
                        ScanSlot4MeasureMoreButton2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        // With UseColumnTextForButtonValue set, every button shows the column's
                        // "...." text instead of the cell value.
                        ScanSlot4MeasureMoreButton2.UseColumnTextForButtonValue = true;
                        Slot4dataGridView2.Columns.Remove(Slot4dataGridView2.Columns[6]);
                        Slot4dataGridView2.Columns.Insert(6, ScanSlot4MeasureMoreButton2);
                        ScanSlot4AlarmMoreButton2.HeaderText = "More";
                        ScanSlot4AlarmMoreButton2.DataPropertyName = "AlarmMore";
                        ScanSlot4AlarmMoreButton2.Name = "AlarmMore";
                        ScanSlot4AlarmMoreButton2.Text = "....";
                        ScanSlot4AlarmMoreButton2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        ScanSlot4AlarmMoreButton2.UseColumnTextForButtonValue = true;
                        Slot4dataGridView2.Columns.Remove(Slot4dataGridView2.Columns[15]);
                        Slot4dataGridView2.Columns.Insert(15, ScanSlot4AlarmMoreButton2);
                        // This 20-pixel height is doubled to 40 further down, after header
                        // resizing is disabled.
                        Slot4dataGridView2.ColumnHeadersHeight = 20;
                        Slot4dataGridView2.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
                        Slot4dataGridView2.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Arial Narrow", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        Slot4dataGridView2.RowTemplate.Height = 20;
                        Slot4dataGridView2.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        Slot4dataGridView2.RowsDefaultCellStyle.Font = new System.Drawing.Font("Arial Narrow", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        Slot4dataGridView2.Columns[0].Width = 40;
                        Slot4dataGridView2.Columns[1].Width = 40;
                        Slot4dataGridView2.Columns[1].HeaderText = "CH";
                        Slot4dataGridView2.Columns[2].Width = 100;
                        Slot4dataGridView2.Columns[3].Width = 80;
                        Slot4dataGridView2.Columns[4].Width = 80;
                        Slot4dataGridView2.Columns[5].Width = 80;
                        Slot4dataGridView2.Columns[6].Width = 40;
                        Slot4dataGridView2.Columns[7].Width = 40;
                        Slot4dataGridView2.Columns[8].Width = 60;
                        Slot4dataGridView2.Columns[9].Width = 60;
                        Slot4dataGridView2.Columns[10].Width = 40;
                        Slot4dataGridView2.Columns[11].Width = 80;
                        Slot4dataGridView2.Columns[12].Width = 60;
                        Slot4dataGridView2.Columns[13].Width = 60;
                        Slot4dataGridView2.Columns[14].Width = 70;
                        Slot4dataGridView2.Columns[15].Width = 40;
                        // The last column starts at its minimum width and then fills whatever
                        // horizontal space the fixed-width columns leave over.
                        Slot4dataGridView2.Columns[16].Width = Slot4dataGridView2.Columns[16].MinimumWidth;
                        Slot4dataGridView2.Columns[16].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
                        // Channel numbers are generated by the code and are never typed, so the CH
                        // column is locked.
                        Slot4dataGridView2.Columns[1].ReadOnly = true;
                        // Sorting is turned off for every column so that grid row i always shows
                        // table row i. The fill loop below reads Rows[i] right after adding that
                        // row and depends on this.
                        for (int i = 0; i < Slot4dataGridView2.ColumnCount; i++)
                        {
                            Slot4dataGridView2.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                        Slot4dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                        // The header is now 40 pixels tall with text aligned to the bottom, which
                        // leaves the upper half of each header free of default text.
                        Slot4dataGridView2.ColumnHeadersHeight = Slot4dataGridView2.ColumnHeadersHeight * 2;
                        Slot4dataGridView2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
                        Slot4dataGridView2.CellPainting += Slot4dataGridView2_CellPainting;
                        Slot4dataGridView2.Paint += Slot4dataGridView2_Paint;
                        Slot4dataGridView2.ReadOnly = false;
                        // With EditOnEnter, a cell opens for editing as soon as it becomes
                        // current, while FullRowSelect still highlights whole rows.
                        Slot4dataGridView2.EditMode = DataGridViewEditMode.EditOnEnter;
                        Slot4dataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        Slot4dataGridView2.MultiSelect = true;
                        Slot4dataGridView2.AllowUserToAddRows = false;
                        Slot4dataGridView2.AllowUserToResizeRows = false;                       
                        Slot4dataGridView2.RowHeadersWidth = 4;
                        Slot4dataGridView2.RowHeadersVisible = false;
                        Slot4dataGridView2.Enabled = true;
                    }
                    // All rows are discarded and rebuilt on every enable, so any edits made in the
                    // grid are replaced with defaults.
                    ScanSlot4Table[1].Rows.Clear();
                    // A single detached DataRow serves as a template. Rows.Add(ItemArray) copies
                    // its values into a new row each time, so the template itself is never
                    // attached to the table. Fields the loop does not set stay DBNull.
                    var drScanSlot4Table = ScanSlot4Table[1].NewRow();
                    // With 20 channels the loop numbers them 401 + i, so i = 0 gives 401 and i =
                    // 19 gives 420.
                    Global.ScanSlot4TotalChannel[1] = 20;
                    // Two function tables are built from GetFunctionTable, but only the first one
                    // is assigned to cells in this method.
                    ScanSlot4FunctionTable[1] = GetFunctionTable(8, 0, 0, 0);
                    ScanSlot4Function_CurrentTable[1] = GetFunctionTable(8, 1, 0, 0);
                    for (int i = 0; i < Global.ScanSlot4TotalChannel[1]; i++)
                    {
                        drScanSlot4Table[1] = 401 + i;
                        // Fields 8, 9, 12 and 13 get the defaults 1, 0, -1 and 1. All four are
                        // made read-only in the grid below, so users cannot edit them directly.
                        drScanSlot4Table[8] = 1d;
                        drScanSlot4Table[9] = 0d;
                        drScanSlot4Table[12] = -1d;
                        drScanSlot4Table[13] = 1d;
                        ScanSlot4Table[1].Rows.Add(drScanSlot4Table.ItemArray);
                        // Reading Rows[i] here relies on the binding source passing the newly
                        // added table row to the grid right away. A cell whose type differs from
                        // its cast throws InvalidCastException, which the catch block reports.
                        var DGS4DV2C2 = (DataGridViewTextBoxCell)Slot4dataGridView2.Rows[i].Cells[2];
                        var DGS4DV2C3 = (DataGridViewComboBoxCell)Slot4dataGridView2.Rows[i].Cells[3];
                        var DGS4DV2C4 = (DataGridViewComboBoxCell)Slot4dataGridView2.Rows[i].Cells[4];
                        var DGS4DV2C5 = (DataGridViewComboBoxCell)Slot4dataGridView2.Rows[i].Cells[5];
                        var DGS4DV2C10 = (DataGridViewTextBoxCell)Slot4dataGridView2.Rows[i].Cells[10];
                        var DGS4DV2C11 = (DataGridViewComboBoxCell)Slot4dataGridView2.Rows[i].Cells[11];
                        var DGS4DV2C14 = (DataGridViewComboBoxCell)Slot4dataGridView2.Rows[i].Cells[14];
                        var DGS4DV2C8 = (DataGridViewTextBoxCell)Slot4dataGridView2.Rows[i].Cells[8];
                        var DGS4DV2C9 = (DataGridViewTextBoxCell)Slot4dataGridView2.Rows[i].Cells[9];
                        var DGS4DV2C13 = (DataGridViewTextBoxCell)Slot4dataGridView2.Rows[i].Cells[13];
                        var DGS4DV2C12 = (DataGridViewTextBoxCell)Slot4dataGridView2.Rows[i].Cells[12];
                        var DGS4DV2C16 = (DataGridViewTextBoxCell)Slot4dataGridView2.Rows[i].Cells[16];
                        // MaxInputLength caps how many characters can be typed into each text
                        // cell: 30 for the name and last columns, 3 for column 10, and 20 for the
                        // numeric fields.
                        DGS4DV2C2.MaxInputLength = 30;
                        DGS4DV2C10.MaxInputLength = 3;
                        DGS4DV2C8.MaxInputLength = 20;
                        DGS4DV2C9.MaxInputLength = 20;
                        DGS4DV2C13.MaxInputLength = 20;
                        DGS4DV2C12.MaxInputLength = 20;
                        DGS4DV2C16.MaxInputLength = 30;
                        // Drop-down lists are set per cell rather than per column, so each row can
                        // have its own choices. Range and speed start from the NONE tables.
                        DGS4DV2C3.DataSource = ScanSlot4FunctionTable[1];
                        // NullValue is the text a cell shows while its underlying value is DBNull,
                        // which is the state of these fields in every freshly added row.
                        DGS4DV2C3.Style.NullValue = "A+B";
                        DGS4DV2C4.DataSource = ScanNONERangeTable;
                        DGS4DV2C4.Style.NullValue = "NONE";
                        DGS4DV2C5.DataSource = ScanNONESpeedTable;
                        DGS4DV2C5.Style.NullValue = "NONE";
                        DGS4DV2C11.DataSource = ScanAlarmModeTable;
                        DGS4DV2C11.Style.NullValue = "OFF";
                        DGS4DV2C14.DataSource = ScanAlarmOutTable;
                        DGS4DV2C14.Style.NullValue = "Alarm1";
                        // Cells 8, 9, 10 and 12 through 15 are locked in every row. Column 15
                        // holds the alarm "More" button.
                        Slot4dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                        Slot4dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                        Slot4dataGridView2.Rows[i].Cells[10].ReadOnly = true;
                        Slot4dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                        Slot4dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                        Slot4dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                        Slot4dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                    }
                    // The handler is called through Invoke and passed true. This method already
                    // changes controls directly, so it runs on the thread that owns them, and
                    // Invoke then executes the call synchronously before returning.
                    this.Invoke(new ScanSlot4ChannelParameterPaserHandler(ScanSlot4ChannelParameterPaser2), true);
                }
                else
                {
                    // Disabling clears only the grid's DataSource. The binding source keeps its
                    // table, so the one-time setup block is skipped when the grid is enabled
                    // again.
                    Slot4dataGridView2.Enabled = false;
                    Slot4dataGridView2.DataSource = null;
                }
            }
            catch (Exception Error)
            {
                // Global.Languare chooses the caption: 1 and 2 select the two Chinese captions,
                // and 0 or any other value falls back to "ERROR".
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(Error.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(Error.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 0:
                    default:
                        MessageBox.Show(Error.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost is invoked with true and then with false, in that order, after the
                // message box is closed.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
            // The saved selections are restored here on both the success and the error path,
            // undoing the temporary switch to tab 1 and slot page 3.
            InstrumentTabControl.SelectedIndex = 目前instrument;
            SlotConfigure2.SelectedIndex = 目前slot;
        } 
    }
}
