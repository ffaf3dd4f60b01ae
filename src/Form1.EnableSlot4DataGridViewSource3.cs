using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Policy;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.VisaNS;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        private void EnableSlot4DataGridViewSource3(bool en)
        {
            // Both selections are saved here and put back at the end. Because the catch block does
            // not rethrow, they are restored whether or not setup succeeds.
            int InstrumentTabControlTabIndex = InstrumentTabControl.SelectedIndex;
            int SlotConfigureTabIndex = SlotConfigure3.SelectedIndex;

            try
            {
                // A tab page with no Parent is detached from the tab control. Re-attaching it
                // makes index 2 below a valid target.
                if (Instrument3TabPage.Parent == null) { Instrument3TabPage.Parent = InstrumentTabControl; }

                // This page and its slot-4 sub-tab stay selected while the grid is bound and its
                // per-row cells are set. The saved indexes replace them afterwards.
                InstrumentTabControl.SelectedIndex = 2;
                SlotConfigure3.SelectedIndex = 3;

                if (en)
                {
                    // A null DataSource on the binding source marks the one-time setup as not yet
                    // done. Once it holds the table, later enables skip straight to refilling the
                    // rows.
                    if (ScanSlot4TableSource3.DataSource == null)
                    {
                        // Index 2 in the ScanSlot4 arrays belongs to this third grid. The channel
                        // count stays 0 until rows are added below.
                        Global.ScanSlot4TotalChannel[2] = 0;
                        // Removing the handlers first, then adding them again at the end of setup,
                        // keeps each handler attached only once to the grid.
                        Slot4dataGridView3.CellPainting -= new DataGridViewCellPaintingEventHandler(Slot4dataGridView3_CellPainting);
                        Slot4dataGridView3.Paint -= new PaintEventHandler(Slot4dataGridView3_Paint);

                        ScanSlot4Table[2] = GetTable();
                        // The grid gets its columns from this table. The code below reaches up to
                        // Columns[16], so the table must have at least 17 columns.
                        ScanSlot4TableSource3.DataSource = ScanSlot4Table[2];

                        Slot4dataGridView3.DataSource = ScanSlot4TableSource3;

                        ScanSlot4FunctionComboBox3.DisplayMember = "FunctionDisp";
                        ScanSlot4FunctionComboBox3.ValueMember = "FunctionVal";
                        ScanSlot4FunctionComboBox3.HeaderText = "Function";
                        ScanSlot4FunctionComboBox3.DataPropertyName = "Function";
                        ScanSlot4FunctionComboBox3.Name = "Function";
                        ScanSlot4FunctionComboBox3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        // Removing and inserting at the same index swaps the generated column for
                        // the combo column without shifting any other index. DataPropertyName
                        // "Function" keeps the new column bound to the same table field, and later
                        // fixed indexes such as 11 and 14 still point where expected.
                        Slot4dataGridView3.Columns.Remove(Slot4dataGridView3.Columns[3]);
                        Slot4dataGridView3.Columns.Insert(3, ScanSlot4FunctionComboBox3);

                        ScanSlot4RangeComboBox3.DisplayMember = "RangeDisp";
                        ScanSlot4RangeComboBox3.ValueMember = "RangeVal";
                        ScanSlot4RangeComboBox3.HeaderText = "Range";
                        ScanSlot4RangeComboBox3.DataPropertyName = "Range";
                        ScanSlot4RangeComboBox3.Name = "Range";
                        ScanSlot4RangeComboBox3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        // Same swap at index 4 for Range; the column count is unchanged.
                        Slot4dataGridView3.Columns.Remove(Slot4dataGridView3.Columns[4]);
                        Slot4dataGridView3.Columns.Insert(4, ScanSlot4RangeComboBox3);

                        ScanSlot4SpeedComboBox3.DisplayMember = "SpeedDisp";
                        ScanSlot4SpeedComboBox3.ValueMember = "SpeedVal";
                        ScanSlot4SpeedComboBox3.HeaderText = "Speed";
                        ScanSlot4SpeedComboBox3.DataPropertyName = "Speed";
                        ScanSlot4SpeedComboBox3.Name = "Speed";
                        ScanSlot4SpeedComboBox3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        // Same swap at index 5 for Speed.
                        Slot4dataGridView3.Columns.Remove(Slot4dataGridView3.Columns[5]);
                        Slot4dataGridView3.Columns.Insert(5, ScanSlot4SpeedComboBox3);

                        ScanSlot4AlarmModeComboBox3.DisplayMember = "AlarmModeDisp";
                        ScanSlot4AlarmModeComboBox3.ValueMember = "AlarmModeVal";
                        ScanSlot4AlarmModeComboBox3.HeaderText = "AlarmMode";
                        ScanSlot4AlarmModeComboBox3.DataPropertyName = "AlarmMode";
                        ScanSlot4AlarmModeComboBox3.Name = "AlarmMode";
                        ScanSlot4AlarmModeComboBox3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        ScanSlot4AlarmModeComboBox3.AutoComplete = true;
                        // Column 11 becomes the AlarmMode combo. The row loop later casts cell 11
                        // to DataGridViewComboBoxCell, which only works after this swap.
                        Slot4dataGridView3.Columns.Remove(Slot4dataGridView3.Columns[11]);
                        Slot4dataGridView3.Columns.Insert(11, ScanSlot4AlarmModeComboBox3);

                        ScanSlot4AlarmOutComboBox3.DisplayMember = "AlarmOutDisp";
                        ScanSlot4AlarmOutComboBox3.ValueMember = "AlarmOutVal";
                        ScanSlot4AlarmOutComboBox3.HeaderText = "AlarmOut";
                        ScanSlot4AlarmOutComboBox3.DataPropertyName = "AlarmOut";
                        ScanSlot4AlarmOutComboBox3.Name = "AlarmOut";
                        ScanSlot4AlarmOutComboBox3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        // Column 14 becomes the AlarmOut combo, also cast as a combo cell in the
                        // row loop.
                        Slot4dataGridView3.Columns.Remove(Slot4dataGridView3.Columns[14]);
                        Slot4dataGridView3.Columns.Insert(14, ScanSlot4AlarmOutComboBox3);

                        ScanSlot4MeasureMoreButton3.HeaderText = "More";
                        ScanSlot4MeasureMoreButton3.DataPropertyName = "MeasureMore";
                        ScanSlot4MeasureMoreButton3.Name = "MeasureMore";
                        ScanSlot4MeasureMoreButton3.Text = "....";
                        ScanSlot4MeasureMoreButton3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        // With UseColumnTextForButtonValue, every button shows the column Text
                        // "...." rather than the bound MeasureMore value.
                        ScanSlot4MeasureMoreButton3.UseColumnTextForButtonValue = true;
                        // The button column replaces column 6 in place, like the combo swaps.
                        Slot4dataGridView3.Columns.Remove(Slot4dataGridView3.Columns[6]);
                        Slot4dataGridView3.Columns.Insert(6, ScanSlot4MeasureMoreButton3);

                        ScanSlot4AlarmMoreButton3.HeaderText = "More";
                        ScanSlot4AlarmMoreButton3.DataPropertyName = "AlarmMore";
                        ScanSlot4AlarmMoreButton3.Name = "AlarmMore";
                        ScanSlot4AlarmMoreButton3.Text = "....";
                        ScanSlot4AlarmMoreButton3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        ScanSlot4AlarmMoreButton3.UseColumnTextForButtonValue = true;
                        // The AlarmMore button column replaces column 15 in place.
                        Slot4dataGridView3.Columns.Remove(Slot4dataGridView3.Columns[15]);
                        Slot4dataGridView3.Columns.Insert(15, ScanSlot4AlarmMoreButton3);

                        // The header height is set to 20 here and doubled to 40 further down.
                        Slot4dataGridView3.ColumnHeadersHeight = 20;
                        Slot4dataGridView3.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
                        Slot4dataGridView3.ColumnHeadersDefaultCellStyle.Font = new Font("Arial Narrow", 9.5F, FontStyle.Bold);
                        Slot4dataGridView3.RowTemplate.Height = 20;
                        Slot4dataGridView3.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        Slot4dataGridView3.RowsDefaultCellStyle.Font = new Font("Arial Narrow", 9.5F, FontStyle.Regular);
                        Slot4dataGridView3.Columns[0].Width = 40;
                        Slot4dataGridView3.Columns[1].Width = 40;
                        Slot4dataGridView3.Columns[1].HeaderText = "CH";
                        Slot4dataGridView3.Columns[2].Width = 100;
                        Slot4dataGridView3.Columns[3].Width = 80;
                        Slot4dataGridView3.Columns[4].Width = 80;
                        Slot4dataGridView3.Columns[5].Width = 80;
                        Slot4dataGridView3.Columns[6].Width = 40;
                        Slot4dataGridView3.Columns[7].Width = 40;
                        Slot4dataGridView3.Columns[8].Width = 60;
                        Slot4dataGridView3.Columns[9].Width = 60;
                        Slot4dataGridView3.Columns[10].Width = 40;
                        Slot4dataGridView3.Columns[11].Width = 80;
                        Slot4dataGridView3.Columns[12].Width = 60;
                        Slot4dataGridView3.Columns[13].Width = 60;
                        Slot4dataGridView3.Columns[14].Width = 70;
                        Slot4dataGridView3.Columns[15].Width = 40;
                        // Column 16 starts at its minimum width and then, in Fill mode, takes
                        // whatever width the fixed columns 0 to 15 leave.
                        Slot4dataGridView3.Columns[16].Width = Slot4dataGridView3.Columns[16].MinimumWidth;
                        Slot4dataGridView3.Columns[16].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        // Column 1 holds the channel number written by the row loop (401 upward),
                        // so users cannot edit it.
                        Slot4dataGridView3.Columns[1].ReadOnly = true;
                        for (int i = 0; i < Slot4dataGridView3.ColumnCount; i++)
                        {
                            Slot4dataGridView3.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                        Slot4dataGridView3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                        // Resizing is disabled first, so the doubled height of 40 sticks.
                        // Bottom-centred header text then sits in the lower half of each header.
                        Slot4dataGridView3.ColumnHeadersHeight *= 2;
                        Slot4dataGridView3.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
                        Slot4dataGridView3.CellPainting += new DataGridViewCellPaintingEventHandler(Slot4dataGridView3_CellPainting);
                        Slot4dataGridView3.Paint += new PaintEventHandler(Slot4dataGridView3_Paint);
                        Slot4dataGridView3.ReadOnly = false;
                        Slot4dataGridView3.EditMode = DataGridViewEditMode.EditOnEnter;
                        Slot4dataGridView3.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        Slot4dataGridView3.MultiSelect = true;
                        // With no user-added rows, the grid holds exactly the rows created below,
                        // and Rows[i] lines up with table row i.
                        Slot4dataGridView3.AllowUserToAddRows = false;
                        Slot4dataGridView3.AllowUserToResizeRows = false;
                        Slot4dataGridView3.RowHeadersWidth = 4;
                        Slot4dataGridView3.RowHeadersVisible = false;

                        Slot4dataGridView3.Enabled = true;
                    }
                    // This runs on every enable, not just the first. Clearing the table drops any
                    // earlier channel rows before the 20 new ones are added.
                    ScanSlot4Table[2].Rows.Clear();
                    // One DataRow serves as a template for every channel. Only column 1 changes
                    // per iteration, and each Rows.Add receives the row's current values through
                    // ItemArray.
                    DataRow DataRow = ScanSlot4Table[2].NewRow();

                    // The channel count is set before the loop because it is the loop bound: 20
                    // rows, i from 0 to 19.
                    Global.ScanSlot4TotalChannel[2] = 20;

                    // These are built on each enable. The first table becomes the DataSource of
                    // every Function cell below.
                    ScanSlot4FunctionTable[2] = GetFunctionTable(8, 0, 0, 0);
                    ScanSlot4Function_CurrentTable[2] = GetFunctionTable(8, 1, 0, 0);

                    for (int i = 0; i < Global.ScanSlot4TotalChannel[2]; i++)
                    {
                        // Channel numbers run 401 to 420: i = 0 gives 401, and i = 19 gives 420.
                        DataRow[1] = (401 + i);
                        // Default limits for every row: column 8 (hlimit) 1.0, column 9 (llimit)
                        // 0.0, column 12 (lllimit) -1.0, and column 13 (hhlimit) 1.0.
                        DataRow[8] = 1.0;
                        DataRow[9] = 0.0;
                        DataRow[12] = -1.0;
                        DataRow[13] = 1.0;
                        ScanSlot4Table[2].Rows.Add(DataRow.ItemArray);

                        // Grid row i is read right after table row i is added. This relies on the
                        // binding source passing each new table row to the grid at once. The casts
                        // depend on the column swaps above, and a cell of another type would throw
                        // InvalidCastException.
                        DataGridViewTextBoxCell channelid = (DataGridViewTextBoxCell)Slot4dataGridView3.Rows[i].Cells[2];
                        DataGridViewComboBoxCell function = (DataGridViewComboBoxCell)Slot4dataGridView3.Rows[i].Cells[3];
                        DataGridViewComboBoxCell range = (DataGridViewComboBoxCell)Slot4dataGridView3.Rows[i].Cells[4];
                        DataGridViewComboBoxCell speed = (DataGridViewComboBoxCell)Slot4dataGridView3.Rows[i].Cells[5];
                        DataGridViewTextBoxCell rate = (DataGridViewTextBoxCell)Slot4dataGridView3.Rows[i].Cells[10];
                        DataGridViewComboBoxCell alarmmode = (DataGridViewComboBoxCell)Slot4dataGridView3.Rows[i].Cells[11];
                        DataGridViewComboBoxCell alarmout = (DataGridViewComboBoxCell)Slot4dataGridView3.Rows[i].Cells[14];
                        DataGridViewTextBoxCell hlimit = (DataGridViewTextBoxCell)Slot4dataGridView3.Rows[i].Cells[8];
                        DataGridViewTextBoxCell llimit = (DataGridViewTextBoxCell)Slot4dataGridView3.Rows[i].Cells[9];
                        DataGridViewTextBoxCell hhlimit = (DataGridViewTextBoxCell)Slot4dataGridView3.Rows[i].Cells[13];
                        DataGridViewTextBoxCell lllimit = (DataGridViewTextBoxCell)Slot4dataGridView3.Rows[i].Cells[12];
                        DataGridViewTextBoxCell comment = (DataGridViewTextBoxCell)Slot4dataGridView3.Rows[i].Cells[16];

                        channelid.MaxInputLength = 30;
                        // Column 10 (rate) takes at most 3 characters. The channel ID and comment
                        // take 30, and each limit takes 20.
                        rate.MaxInputLength = 3;
                        hlimit.MaxInputLength = 20;
                        llimit.MaxInputLength = 20;
                        hhlimit.MaxInputLength = 20;
                        lllimit.MaxInputLength = 20;
                        comment.MaxInputLength = 30;

                        // Each combo cell gets its own list. NullValue is the text shown while the
                        // cell's bound value is null, for example "A+B" for Function and "NONE"
                        // for Range and Speed.
                        function.DataSource = ScanSlot4FunctionTable[2];
                        function.Style.NullValue = "A+B";
                        range.DataSource = ScanNONERangeTable;
                        range.Style.NullValue = "NONE";
                        speed.DataSource = ScanNONESpeedTable;
                        speed.Style.NullValue = "NONE";
                        alarmmode.DataSource = ScanAlarmModeTable;
                        alarmmode.Style.NullValue = "OFF";
                        alarmout.DataSource = ScanAlarmOutTable;
                        alarmout.Style.NullValue = "Alarm1";

                        // Limits, rate, AlarmOut and the AlarmMore button start read-only for
                        // every row.
                        Slot4dataGridView3.Rows[i].Cells[8].ReadOnly = true;
                        Slot4dataGridView3.Rows[i].Cells[9].ReadOnly = true;
                        Slot4dataGridView3.Rows[i].Cells[10].ReadOnly = true;
                        Slot4dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                        Slot4dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                        Slot4dataGridView3.Rows[i].Cells[14].ReadOnly = true;
                        Slot4dataGridView3.Rows[i].Cells[15].ReadOnly = true;
                    }
                    // Invoke runs the parser on the UI thread and waits for it, so it sees all 20
                    // rows already in place.
                    this.Invoke(new ScanSlot4ChannelParameterPaserHandler(ScanSlot4ChannelParameterPaser3), new object[] { true });
                }
                else
                {
                    // Only the grid's own DataSource is cleared. ScanSlot4TableSource3 keeps its
                    // table, so the one-time setup block is not repeated on a later enable.
                    Slot4dataGridView3.Enabled = false;
                    Slot4dataGridView3.DataSource = null;
                }
            }
            catch (Exception err)
            {
                // Global.Languare picks the caption: 1 and 2 show the word for "error" in two
                // Chinese scripts, and any other value shows "ERROR". The exception text is shown
                // unchanged.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost is called with true and then false, one call after the other, once
                // the message box has been closed.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }

            // Puts back the selections saved at entry, on both the success and the error path.
            InstrumentTabControl.SelectedIndex = InstrumentTabControlTabIndex;
            SlotConfigure3.SelectedIndex = SlotConfigureTabIndex;
        }
    }
}
