/*
 * Builds and fills the editable scan table for slot 3 of instrument index 3, one grid row per
 * channel, with rows chosen by the card model in Global.ScanSlot3CardModel[3]. The first time the
 * table is enabled, it binds a new DataTable to Slot3dataGridView4 through ScanSlot3TableSource4.
 * It then replaces five generated columns with combo-box columns and two with button columns, and
 * sets sizes, fonts, paint handlers and edit behaviour. Every enable then clears the table, adds
 * rows with model-specific channel numbers and defaults, gives each row's combo cells their option
 * lists and placeholder text, and runs ScanSlot3ChannelParameterPaser4 through Invoke. Disabling
 * greys out and unbinds the grid, and the tab selections changed during the work are put back both
 * after success and after a caught exception.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

using System.ComponentModel;
using Microsoft.Win32;

using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.Util;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region 開關/功能檔卡(4)
        /// <summary>
        /// 開關/功能檔卡(4)選擇時啟用掃描表格的修改
        /// </summary>
        /// <param name="en"></param>
        private void EnableSlot3DataGridViewSource4(Boolean en)//Modified 2011/6/16
        {
            // Enables (en true) or disables (en false) the slot-3 scan grid of instrument index 3.
            // The two selections captured here are written back at the very end, after the
            // try/catch, so the temporary switch to tab 3 and slot page 2 below does not change
            // what the user was looking at, even when an exception was caught and reported.
            int SourceTabIndex = InstrumentTabControl.SelectedIndex, SlotIndex = SlotConfigure4.SelectedIndex;
            // Any exception in the setup, such as an InvalidCastException from a cell cast or an
            // index error on Columns or Rows, is caught below, shown in a message box and not
            // rethrown. The grid may then be left partly built.
            try
            {
                // A tab page with no Parent is not part of the tab control, so it is attached
                // before the control is switched to index 3. When it is already attached, nothing
                // changes here.
                if (Instrument4TabPage.Parent == null)
                {
                    Instrument4TabPage.Parent = InstrumentTabControl;
                }
                // The instrument tab and the slot page are switched so that the grid is on the
                // shown pages while its rows and per-cell settings are built. SelectedIndex 3 and
                // 2 must stay valid indexes of these controls, or the assignment throws and the
                // catch below reports it.
                InstrumentTabControl.SelectedIndex = 3;
                SlotConfigure4.SelectedIndex = 2;
                // The true branch builds the grid if needed and then rebuilds all rows. The false
                // branch only disables the grid and clears the grid's own DataSource. It leaves
                // ScanSlot3TableSource4.DataSource and ScanSlot3Table[3] as they are.
                if (en == true)
                {
                    #region Gen_Table
                    // The one-time column setup runs only while the binding source has no data
                    // source. Once this block has set it, later enables skip straight to the row
                    // rebuild, which relies on the column layout made here, such as combo cells at
                    // indexes 3, 4, 5, 11 and 14.
                    if (ScanSlot3TableSource4.DataSource == null)
                    {
                        // The channel count is zeroed before the table is rebuilt. The switch
                        // below sets it again for the models it handles; models 2 and 7 and any
                        // unhandled value leave it at 0.
                        Global.ScanSlot3TotalChannel[3] = 0;
                        // Removing both handlers before the += lines near the end of this block
                        // keeps the grid at one subscription each, even if this block runs again.
                        // Removing a handler that is not attached does nothing, and a new delegate
                        // for the same method and target compares equal, so the removal matches an
                        // existing subscription.
                        Slot3dataGridView4.CellPainting -= new DataGridViewCellPaintingEventHandler(Slot3dataGridView4_CellPainting);
                        Slot3dataGridView4.Paint -= new PaintEventHandler(Slot3dataGridView4_Paint);
                        // The table from GetTable is stored in ScanSlot3Table[3], which the
                        // row-fill code below reads and clears. It is then bound through
                        // ScanSlot3TableSource4, so rows added to the table show up as grid rows.
                        ScanSlot3Table[3] = GetTable();
                        ScanSlot3TableSource4.DataSource = ScanSlot3Table[3];
                        // Binding lets the grid generate one column per table column. The lines
                        // after this replace some of those generated columns by position, so the
                        // column order of the table from GetTable decides which data each index
                        // below refers to.
                        Slot3dataGridView4.DataSource = ScanSlot3TableSource4;
                        // Only the column-level display and value member names are set here. Each
                        // cell's option list (its DataSource) is set per row in the switch below,
                        // so different channels can offer different choices. DataPropertyName
                        // keeps the column bound to the table's "Function" field.
                        ScanSlot3FunctionComboBox4.DisplayMember = "FunctionDisp";
                        ScanSlot3FunctionComboBox4.ValueMember = "FunctionVal";
                        ScanSlot3FunctionComboBox4.HeaderText = "Function";
                        ScanSlot3FunctionComboBox4.DataPropertyName = "Function";
                        ScanSlot3FunctionComboBox4.Name = "Function";
                        ScanSlot3FunctionComboBox4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        // The generated column at index 3 is removed and the combo column is
                        // inserted at the same index. Every other column keeps its position, which
                        // the later width, visibility and cell-cast code all assume.
                        Slot3dataGridView4.Columns.Remove(Slot3dataGridView4.Columns[3]);
                        Slot3dataGridView4.Columns.Insert(3, ScanSlot3FunctionComboBox4);
                        ScanSlot3RangeComboBox4.DisplayMember = "RangeDisp";
                        ScanSlot3RangeComboBox4.ValueMember = "RangeVal";
                        ScanSlot3RangeComboBox4.HeaderText = "Range";
                        ScanSlot3RangeComboBox4.DataPropertyName = "Range";
                        ScanSlot3RangeComboBox4.Name = "Range";
                        ScanSlot3RangeComboBox4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        // The same swap at index 4 puts the Range combo column in place, so
                        // Rows[i].Cells[4] is cast to a combo cell in the row-fill code.
                        Slot3dataGridView4.Columns.Remove(Slot3dataGridView4.Columns[4]);
                        Slot3dataGridView4.Columns.Insert(4, ScanSlot3RangeComboBox4);
                        ScanSlot3SpeedComboBox4.DisplayMember = "SpeedDisp";
                        ScanSlot3SpeedComboBox4.ValueMember = "SpeedVal";
                        ScanSlot3SpeedComboBox4.HeaderText = "Speed";
                        ScanSlot3SpeedComboBox4.DataPropertyName = "Speed";
                        ScanSlot3SpeedComboBox4.Name = "Speed";
                        ScanSlot3SpeedComboBox4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        // The swap at index 5 makes the Speed column a combo column. Its per-row
                        // list is always ScanDCSpeedTable in the fill code below.
                        Slot3dataGridView4.Columns.Remove(Slot3dataGridView4.Columns[5]);
                        Slot3dataGridView4.Columns.Insert(5, ScanSlot3SpeedComboBox4);
                        ScanSlot3AlarmModeComboBox4.DisplayMember = "AlarmModeDisp";
                        ScanSlot3AlarmModeComboBox4.ValueMember = "AlarmModeVal";
                        ScanSlot3AlarmModeComboBox4.HeaderText = "AlarmMode";
                        ScanSlot3AlarmModeComboBox4.DataPropertyName = "AlarmMode";
                        ScanSlot3AlarmModeComboBox4.Name = "AlarmMode";
                        ScanSlot3AlarmModeComboBox4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        // Of the five combo columns, only the alarm-mode column turns on
                        // AutoComplete, so typed letters can pick a matching entry.
                        ScanSlot3AlarmModeComboBox4.AutoComplete = true;
                        // The alarm-mode combo column replaces the generated column at index 11.
                        // This sits between the text columns at 10 and 12, which stay text-box
                        // cells.
                        Slot3dataGridView4.Columns.Remove(Slot3dataGridView4.Columns[11]);
                        Slot3dataGridView4.Columns.Insert(11, ScanSlot3AlarmModeComboBox4);
                        ScanSlot3AlarmOutComboBox4.DisplayMember = "AlarmOutDisp";
                        ScanSlot3AlarmOutComboBox4.ValueMember = "AlarmOutVal";
                        ScanSlot3AlarmOutComboBox4.HeaderText = "AlarmOut";
                        ScanSlot3AlarmOutComboBox4.DataPropertyName = "AlarmOut";
                        ScanSlot3AlarmOutComboBox4.Name = "AlarmOut";
                        ScanSlot3AlarmOutComboBox4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                        // The alarm-output combo column takes index 14. The row-fill code later
                        // makes this cell read-only in every row, so its value is shown but not
                        // picked from the list by the user.
                        Slot3dataGridView4.Columns.Remove(Slot3dataGridView4.Columns[14]);
                        Slot3dataGridView4.Columns.Insert(14, ScanSlot3AlarmOutComboBox4);

                        // Button columns at 6 and 15 replace generated columns. They stay bound by
                        // DataPropertyName, but they show the fixed column Text on every button.
                        ScanSlot3MeasureMoreButton4.HeaderText = "More";
                        ScanSlot3MeasureMoreButton4.DataPropertyName = "MeasureMore";
                        ScanSlot3MeasureMoreButton4.Name = "MeasureMore";
                        ScanSlot3MeasureMoreButton4.Text = "....";
                        ScanSlot3MeasureMoreButton4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        // With UseColumnTextForButtonValue set, every cell in this column draws
                        // "...." on its button, whatever the bound "MeasureMore" value is.
                        ScanSlot3MeasureMoreButton4.UseColumnTextForButtonValue = true;
                        Slot3dataGridView4.Columns.Remove(Slot3dataGridView4.Columns[6]);
                        Slot3dataGridView4.Columns.Insert(6, ScanSlot3MeasureMoreButton4);
                        ScanSlot3AlarmMoreButton4.HeaderText = "More";
                        ScanSlot3AlarmMoreButton4.DataPropertyName = "AlarmMore";
                        ScanSlot3AlarmMoreButton4.Name = "AlarmMore";
                        ScanSlot3AlarmMoreButton4.Text = "....";
                        ScanSlot3AlarmMoreButton4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        ScanSlot3AlarmMoreButton4.UseColumnTextForButtonValue = true;
                        // The alarm button column goes to index 15. The row-fill code marks this
                        // cell read-only in every row.
                        Slot3dataGridView4.Columns.Remove(Slot3dataGridView4.Columns[15]);
                        Slot3dataGridView4.Columns.Insert(15, ScanSlot3AlarmMoreButton4);

                        // This 20-pixel header height is later doubled to 40. The row template
                        // height of 20 applies to rows created after this point, so it covers
                        // every row added by the switch below.
                        Slot3dataGridView4.ColumnHeadersHeight = 20;
                        Slot3dataGridView4.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
                        Slot3dataGridView4.ColumnHeadersDefaultCellStyle.Font = new Font("Arial Narrow", 9.5F, FontStyle.Bold);
                        Slot3dataGridView4.RowTemplate.Height = 20;
                        Slot3dataGridView4.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        Slot3dataGridView4.RowsDefaultCellStyle.Font = new Font("Arial Narrow", 9.5F, FontStyle.Regular);
                        // The widths are in pixels and set by position, assuming 17 columns (0 to
                        // 16) after binding. If the table has fewer columns, these lines throw and
                        // the catch reports the error.
                        Slot3dataGridView4.Columns[0].Width = 40;
                        Slot3dataGridView4.Columns[1].Width = 40;
                        Slot3dataGridView4.Columns[1].HeaderText = "CH";
                        Slot3dataGridView4.Columns[2].Width = 100;
                        Slot3dataGridView4.Columns[3].Width = 80;
                        Slot3dataGridView4.Columns[4].Width = 80;
                        Slot3dataGridView4.Columns[5].Width = 80;
                        Slot3dataGridView4.Columns[6].Width = 40;
                        Slot3dataGridView4.Columns[7].Width = 40;
                        Slot3dataGridView4.Columns[8].Width = 60;
                        Slot3dataGridView4.Columns[9].Width = 60;
                        Slot3dataGridView4.Columns[10].Width = 40;
                        Slot3dataGridView4.Columns[11].Width = 80;
                        Slot3dataGridView4.Columns[12].Width = 60;
                        Slot3dataGridView4.Columns[13].Width = 60;
                        Slot3dataGridView4.Columns[14].Width = 70;
                        Slot3dataGridView4.Columns[15].Width = 40;
                        // The last column starts at its minimum width and then fills whatever
                        // width the other 16 fixed columns leave.
                        Slot3dataGridView4.Columns[16].Width = Slot3dataGridView4.Columns[16].MinimumWidth;
                        Slot3dataGridView4.Columns[16].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        // Column 1 shows the channel number written into dr[1] by each case below,
                        // so the user cannot edit it.
                        Slot3dataGridView4.Columns[1].ReadOnly = true;//Modified 2011/9/1
                        // Sorting is turned off for every column. This keeps grid row i matched to
                        // table row i, which the fill loops rely on when they read Rows[i] right
                        // after adding table row i.
                        for (int i = 0; i < Slot3dataGridView4.ColumnCount; i++)
                        {
                            Slot3dataGridView4.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                        // Resizing is disabled first because in auto-size mode the grid ignores a
                        // set header height. With it disabled, the doubling on the next line takes
                        // effect: 20 × 2 = 40 pixels.
                        Slot3dataGridView4.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                        Slot3dataGridView4.ColumnHeadersHeight = Slot3dataGridView4.ColumnHeadersHeight * 2;
                        // Header text is aligned to the bottom of the 40-pixel header, leaving the
                        // upper part empty for the CellPainting and Paint handlers attached on the
                        // next lines.
                        Slot3dataGridView4.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
                        // These are the only subscriptions made here, and they pair with the
                        // removals at the top of this block.
                        Slot3dataGridView4.CellPainting += new DataGridViewCellPaintingEventHandler(Slot3dataGridView4_CellPainting);
                        Slot3dataGridView4.Paint += new PaintEventHandler(Slot3dataGridView4_Paint);
                        // EditOnEnter opens the editor as soon as a cell gets focus, so a combo
                        // cell drops its list without a separate edit step. The grid itself is
                        // made editable, while read-only columns and cells are restricted one by
                        // one.
                        Slot3dataGridView4.ReadOnly = false;
                        Slot3dataGridView4.EditMode = DataGridViewEditMode.EditOnEnter;
                        Slot3dataGridView4.SelectionMode = DataGridViewSelectionMode.FullRowSelect;//Slice
                        Slot3dataGridView4.MultiSelect = true;//Slice
                        // The user cannot add rows. Rows come only from the switch below, one per
                        // channel, and the grid's row count must match the table's for the Rows[i]
                        // reads to work.
                        Slot3dataGridView4.AllowUserToAddRows = false;
                        Slot3dataGridView4.AllowUserToResizeRows = false;
                        // The row headers are shrunk to 4 pixels and then hidden, so the channel
                        // column at index 1 serves as the row label.
                        Slot3dataGridView4.RowHeadersWidth = 4;
                        Slot3dataGridView4.RowHeadersVisible = false;//Slice
                        Slot3dataGridView4.Enabled = true;
                    }
                    #endregion
                    // All rows from an earlier enable are removed, so each enable rebuilds the
                    // channel list for the current card model. With model 0 or an unhandled value,
                    // the table stays empty.
                    ScanSlot3Table[3].Rows.Clear();
                    // A single template row is reused. It is never added itself;
                    // Rows.Add(dr.ItemArray) creates a new table row from a copy of its values, so
                    // a value set in one iteration carries over into the next row unless it is
                    // written again.
                    DataRow dr = ScanSlot3Table[3].NewRow();
                    // Every switchable column is shown again before the switch. Models 2 and 7
                    // hide these columns, and without this reset a later change to another model
                    // would keep them hidden. Columns 1, 2, 3 and 16 are never hidden in this
                    // method.
                    Slot3dataGridView4.Columns[0].Visible = true;
                    Slot3dataGridView4.Columns[4].Visible = true;
                    Slot3dataGridView4.Columns[5].Visible = true;
                    Slot3dataGridView4.Columns[6].Visible = true;
                    Slot3dataGridView4.Columns[7].Visible = true;
                    Slot3dataGridView4.Columns[8].Visible = true;
                    Slot3dataGridView4.Columns[9].Visible = true;
                    Slot3dataGridView4.Columns[10].Visible = true;
                    Slot3dataGridView4.Columns[11].Visible = true;
                    Slot3dataGridView4.Columns[13].Visible = true;
                    Slot3dataGridView4.Columns[12].Visible = true;
                    Slot3dataGridView4.Columns[14].Visible = true;
                    Slot3dataGridView4.Columns[15].Visible = true;
                    // The model value picks the channel count, the numbering and the option lists.
                    // Case 0 and any value not listed add no rows, but the parameter handoff after
                    // the switch still runs.
                    switch (Global.ScanSlot3CardModel[3])
                    {
                        case (0):/*Cancel*/break;
                        case 1://34907A
                            // This model gives 22 rows numbered 301 to 322 (301 + i for i =
                            // 0..21). Rows 0 to 19 get voltage-style defaults and rows 20 and 21
                            // get current-only defaults.
                            Global.ScanSlot3TotalChannel[3] = 22;
                            // Three function lists are built for the model: one with the third
                            // argument 1, one with all flags 0 after the model, and one with the
                            // second argument 1. They are stored per instrument index 3 and
                            // assigned to cells by channel position in the loop.
                            ScanSlot3FunctionTable[3] = GetFunctionTable(1, 0, 1, 0);//DCV,DCI,DCR & DCR+4W
                            ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(1, 0, 0, 0);//CDVDCI
                            ScanSlot3Function_CurrentTable[3] = GetFunctionTable(1, 1, 0, 0);//DCI
                            for (int i = 0; i < Global.ScanSlot3TotalChannel[3]; i++)
                            {
                                // The channel number goes in column 1, and columns 8, 9, 12 and 13
                                // get the numeric defaults 1.0, 0.0, -1.0 and 1.0. For i = 5 the
                                // row shows channel 306.
                                dr[1] = 301 + i;
                                dr[8] = 1.0;
                                dr[9] = 0.0;
                                dr[12] = -1.0;
                                dr[13] = 1.0;
                                // After the row is added through the bound table, grid row i
                                // exists, so the cell casts below read it by the same index.
                                // Columns 2, 8, 9, 10, 12, 13 and 16 must still be generated text
                                // columns, or the casts throw InvalidCastException.
                                ScanSlot3Table[3].Rows.Add(dr.ItemArray);
                                DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[2];
                                DataGridViewComboBoxCell cell1 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[3];
                                DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[4];
                                DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[5];
                                DataGridViewTextBoxCell cell4 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[10];
                                DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[11];
                                DataGridViewComboBoxCell cell6 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[14];
                                DataGridViewTextBoxCell cell7 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[8];
                                DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[9];
                                DataGridViewTextBoxCell cell9 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[13];
                                DataGridViewTextBoxCell cell10 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[12];
                                DataGridViewTextBoxCell cell11 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[16];
                                // MaxInputLength caps what the user can type: 30 characters in
                                // columns 2 and 16, 3 in column 10, and 20 in columns 8, 9, 12 and
                                // 13.
                                cell.MaxInputLength = 30;
                                cell4.MaxInputLength = 3;
                                cell7.MaxInputLength = 20;
                                cell8.MaxInputLength = 20;
                                cell9.MaxInputLength = 20;
                                cell10.MaxInputLength = 20;
                                cell11.MaxInputLength = 30;
                                // This split works by position. Rows 0 to 9 get the full function
                                // list, rows 10 to 19 get the list built with all flags 0, and
                                // both show "DCV" when empty with DCV ranges. Rows 20 and 21 go to
                                // the else branch.
                                if ((i >= 0) && (i < 20))
                                {
                                    if (i < 10)//DCV
                                    {
                                        cell1.DataSource = ScanSlot3FunctionTable[3];
                                    }
                                    else//DCI
                                    {
                                        cell1.DataSource = ScanSlot3FunctionNoOHM4Table[3];
                                    }
                                    // Style.NullValue is only the text shown while the cell holds
                                    // no value. It does not write "DCV" into the table, so the
                                    // underlying field stays empty until the user picks an entry.
                                    cell1.Style.NullValue = "DCV";
                                    cell2.DataSource = ScanDCVRangeTable;
                                    cell2.Style.NullValue = "Auto";
                                    cell3.DataSource = ScanDCSpeedTable; //60/s
                                    cell3.Style.NullValue = "60/s";
                                    cell5.DataSource = ScanAlarmModeTable;
                                    cell5.Style.NullValue = "OFF";
                                    cell6.DataSource = ScanAlarmOutTable;
                                    cell6.Style.NullValue = "Alarm1";
                                }
                                else
                                {
                                    // Rows 20 and 21 (channels 321 and 322) are limited to the
                                    // current-only function list and DCI ranges, and show "DCI"
                                    // when empty.
                                    cell1.DataSource = ScanSlot3Function_CurrentTable[3];
                                    cell1.Style.NullValue = "DCI";
                                    cell2.DataSource = ScanDCIRangeTable;//DCI
                                    cell2.Style.NullValue = "Auto";
                                    cell3.DataSource = ScanDCSpeedTable; //60/s
                                    cell3.Style.NullValue = "60/s";
                                    cell5.DataSource = ScanAlarmModeTable;
                                    cell5.Style.NullValue = "OFF";
                                    cell6.DataSource = ScanAlarmOutTable;
                                    cell6.Style.NullValue = "Alarm1";
                                }
                                // Cells 8, 9, 10, 12, 13, 14 and 15 are locked in every row, so
                                // the user cannot edit their values directly in the grid.
                                // Cell-level ReadOnly set here applies only to this row.
                                Slot3dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                            }
                            break;
                        case 3://34901A
                            // This model gives 20 rows numbered 301 to 320, all with DCV defaults.
                            Global.ScanSlot3TotalChannel[3] = 20;
                            ScanSlot3FunctionTable[3] = GetFunctionTable(3, 0, 1, 0);//DCV,DCI,DCR & DCR+4W
                            ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(3, 0, 0, 0);//CDVDCI
                            ScanSlot3Function_CurrentTable[3] = GetFunctionTable(3, 1, 0, 0);//DCI
                            for (int i = 0; i < Global.ScanSlot3TotalChannel[3]; i++)
                            {
                                dr[1] = 301 + i;
                                dr[8] = 1.0;
                                dr[9] = 0.0;
                                dr[12] = -1.0;
                                dr[13] = 1.0;
                                ScanSlot3Table[3].Rows.Add(dr.ItemArray);
                                DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[2];
                                DataGridViewComboBoxCell cell1 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[3];
                                DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[4];
                                DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[5];
                                DataGridViewTextBoxCell cell4 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[10];
                                DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[11];
                                DataGridViewComboBoxCell cell6 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[14];
                                DataGridViewTextBoxCell cell7 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[8];
                                DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[9];
                                DataGridViewTextBoxCell cell9 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[13];
                                DataGridViewTextBoxCell cell10 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[12];
                                DataGridViewTextBoxCell cell11 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[16];
                                cell.MaxInputLength = 30;
                                cell4.MaxInputLength = 3;
                                cell7.MaxInputLength = 20;
                                cell8.MaxInputLength = 20;
                                cell9.MaxInputLength = 20;
                                cell10.MaxInputLength = 20;
                                cell11.MaxInputLength = 30;
                                // Inside the loop, i always lies between 0 and the channel count,
                                // so this condition always holds and every row takes this branch.
                                // Rows 0 to 9 get the full function list and rows 10 to 19 the
                                // list built with all flags 0.
                                if ((i >= 0) && (i < Global.ScanSlot3TotalChannel[3]))
                                {
                                    if (i < 10)//DCV//Modified 2011/7/11
                                    {
                                        cell1.DataSource = ScanSlot3FunctionTable[3];
                                    }
                                    else//DCI
                                    {
                                        cell1.DataSource = ScanSlot3FunctionNoOHM4Table[3];
                                    }
                                    cell1.Style.NullValue = "DCV";
                                    cell2.DataSource = ScanDCVRangeTable;
                                    cell2.Style.NullValue = "Auto";
                                    cell3.DataSource = ScanDCSpeedTable; //60/s
                                    cell3.Style.NullValue = "60/s";
                                    cell5.DataSource = ScanAlarmModeTable;
                                    cell5.Style.NullValue = "OFF";
                                    cell6.DataSource = ScanAlarmOutTable;
                                    cell6.Style.NullValue = "Alarm1";
                                }
                                Slot3dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                            }
                            break;
                        case 5://34970A
                            // This model gives 40 rows numbered 301 to 340. For i = 39 the channel
                            // is 301 + 39 = 340.
                            Global.ScanSlot3TotalChannel[3] = 40;
                            ScanSlot3FunctionTable[3] = GetFunctionTable(5, 0, 1, 0);//DCV,DCI,DCR & DCR+4W
                            ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(5, 0, 0, 0);//CDVDCI
                            ScanSlot3Function_CurrentTable[3] = GetFunctionTable(5, 1, 0, 0);//DCI
                            for (int i = 0; i < Global.ScanSlot3TotalChannel[3]; i++)
                            {
                                dr[1] = 301 + i;
                                dr[8] = 1.0;
                                dr[9] = 0.0;
                                dr[12] = -1.0;
                                dr[13] = 1.0;
                                ScanSlot3Table[3].Rows.Add(dr.ItemArray);
                                DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[2];
                                DataGridViewComboBoxCell cell1 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[3];
                                DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[4];
                                DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[5];
                                DataGridViewTextBoxCell cell4 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[10];
                                DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[11];
                                DataGridViewComboBoxCell cell6 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[14];
                                DataGridViewTextBoxCell cell7 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[8];
                                DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[9];
                                DataGridViewTextBoxCell cell9 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[13];
                                DataGridViewTextBoxCell cell10 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[12];
                                DataGridViewTextBoxCell cell11 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[16];
                                cell.MaxInputLength = 30;
                                cell4.MaxInputLength = 3;
                                cell7.MaxInputLength = 20;
                                cell8.MaxInputLength = 20;
                                cell9.MaxInputLength = 20;
                                cell10.MaxInputLength = 20;
                                cell11.MaxInputLength = 30;
                                // As in the previous case, the condition is always true inside the
                                // loop. Here all 40 rows get the full function list with DCV
                                // defaults and no split by position.
                                if ((i >= 0) && (i < Global.ScanSlot3TotalChannel[3]))
                                {
                                    cell1.DataSource = ScanSlot3FunctionTable[3];
                                    cell1.Style.NullValue = "DCV";
                                    cell2.DataSource = ScanDCVRangeTable;
                                    cell2.Style.NullValue = "Auto";
                                    cell3.DataSource = ScanDCSpeedTable; //60/s
                                    cell3.Style.NullValue = "60/s";
                                    cell5.DataSource = ScanAlarmModeTable;
                                    cell5.Style.NullValue = "OFF";
                                    cell6.DataSource = ScanAlarmOutTable;
                                    cell6.Style.NullValue = "Alarm1";
                                }
                                Slot3dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                            }
                            break;
                        case 6://34980A
                            // This model gives 16 rows numbered 301 to 316, all with DCV range and
                            // speed defaults.
                            Global.ScanSlot3TotalChannel[3] = 16;
                            ScanSlot3FunctionTable[3] = GetFunctionTable(6, 0, 1, 0);//DCV,DCI,DCR & DCR+4W
                            ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(6, 0, 0, 0);//CDVDCI
                            ScanSlot3Function_CurrentTable[3] = GetFunctionTable(6, 1, 0, 0);//DCI
                            for (int i = 0; i < Global.ScanSlot3TotalChannel[3]; i++)
                            {
                                dr[1] = 301 + i;
                                dr[8] = 1.0;
                                dr[9] = 0.0;
                                dr[12] = -1.0;
                                dr[13] = 1.0;
                                ScanSlot3Table[3].Rows.Add(dr.ItemArray);
                                DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[2];
                                DataGridViewComboBoxCell cell1 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[3];
                                DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[4];
                                DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[5];
                                DataGridViewTextBoxCell cell4 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[10];
                                DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[11];
                                DataGridViewComboBoxCell cell6 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[14];
                                DataGridViewTextBoxCell cell7 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[8];
                                DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[9];
                                DataGridViewTextBoxCell cell9 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[13];
                                DataGridViewTextBoxCell cell10 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[12];
                                DataGridViewTextBoxCell cell11 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[16];
                                cell.MaxInputLength = 30;
                                cell4.MaxInputLength = 3;
                                cell7.MaxInputLength = 20;
                                cell8.MaxInputLength = 20;
                                cell9.MaxInputLength = 20;
                                cell10.MaxInputLength = 20;
                                cell11.MaxInputLength = 30;
                                if ((i >= 0) && (i < Global.ScanSlot3TotalChannel[3]))
                                {
                                    // The split here falls at 8. Rows 0 to 7 (channels 301 to 308)
                                    // get the full function list, and rows 8 to 15 get the list
                                    // built with all flags 0.
                                    if (i < 8)//DCV
                                    {
                                        cell1.DataSource = ScanSlot3FunctionTable[3];
                                    }
                                    else//DCI
                                    {
                                        cell1.DataSource = ScanSlot3FunctionNoOHM4Table[3];
                                    }
                                    cell1.Style.NullValue = "DCV";
                                    cell2.DataSource = ScanDCVRangeTable;
                                    cell2.Style.NullValue = "Auto";
                                    cell3.DataSource = ScanDCSpeedTable; //60/s
                                    cell3.Style.NullValue = "60/s";
                                    cell5.DataSource = ScanAlarmModeTable;
                                    cell5.Style.NullValue = "OFF";
                                    cell6.DataSource = ScanAlarmOutTable;
                                    cell6.Style.NullValue = "Alarm1";
                                }
                                Slot3dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                            }
                            break;
                        case 4://39901A
                            // This model gives 10 rows numbered 301 to 310 with a three-way split
                            // by position worked out in the branches below.
                            Global.ScanSlot3TotalChannel[3] = 10;
                            ScanSlot3FunctionTable[3] = GetFunctionTable(4, 0, 1, 0);//DCV,DCI,DCR & DCR+4W
                            ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(4, 0, 0, 0);//CDVDCI
                            ScanSlot3Function_CurrentTable[3] = GetFunctionTable(4, 1, 0, 0);//DCI
                            for (int i = 0; i < Global.ScanSlot3TotalChannel[3]; i++)
                            {
                                dr[1] = 301 + i;
                                dr[8] = 1.0;
                                dr[9] = 0.0;
                                dr[12] = -1.0;
                                dr[13] = 1.0;
                                ScanSlot3Table[3].Rows.Add(dr.ItemArray);
                                DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[2];
                                DataGridViewComboBoxCell cell1 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[3];
                                DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[4];
                                DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[5];
                                DataGridViewTextBoxCell cell4 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[10];
                                DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[11];
                                DataGridViewComboBoxCell cell6 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[14];
                                DataGridViewTextBoxCell cell7 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[8];
                                DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[9];
                                DataGridViewTextBoxCell cell9 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[13];
                                DataGridViewTextBoxCell cell10 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[12];
                                DataGridViewTextBoxCell cell11 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[16];
                                cell.MaxInputLength = 30;
                                cell4.MaxInputLength = 3;
                                cell7.MaxInputLength = 20;
                                cell8.MaxInputLength = 20;
                                cell9.MaxInputLength = 20;
                                cell10.MaxInputLength = 20;
                                cell11.MaxInputLength = 30;
                                // Rows 0 to 7 take this branch: rows 0 to 3 get the full function
                                // list, rows 4 to 7 the list built with all flags 0. Rows 8 and 9
                                // (channels 309 and 310) fall to the current-only branch. For
                                // example, i = 5 gives channel 306 with the all-flags-0 list.
                                if ((i >= 0) && (i < 8))
                                {
                                    if (i < 4)//DCV
                                    {
                                        cell1.DataSource = ScanSlot3FunctionTable[3];
                                    }
                                    else//DCI
                                    {
                                        cell1.DataSource = ScanSlot3FunctionNoOHM4Table[3];
                                    }
                                    cell1.Style.NullValue = "DCV";
                                    cell2.DataSource = ScanDCVRangeTable;
                                    cell2.Style.NullValue = "Auto";
                                    cell3.DataSource = ScanDCSpeedTable; //60/s
                                    cell3.Style.NullValue = "60/s";
                                    cell5.DataSource = ScanAlarmModeTable;
                                    cell5.Style.NullValue = "OFF";
                                    cell6.DataSource = ScanAlarmOutTable;
                                    cell6.Style.NullValue = "Alarm1";
                                }
                                else
                                {
                                    // Only rows 8 and 9 reach this branch. They get the
                                    // current-only function list, DCI ranges and "DCI" as the
                                    // empty-cell text.
                                    cell1.DataSource = ScanSlot3Function_CurrentTable[3];
                                    cell1.Style.NullValue = "DCI";
                                    cell2.DataSource = ScanDCIRangeTable;//DCI
                                    cell2.Style.NullValue = "Auto";
                                    cell3.DataSource = ScanDCSpeedTable; //60/s
                                    cell3.Style.NullValue = "60/s";
                                    cell5.DataSource = ScanAlarmModeTable;
                                    cell5.Style.NullValue = "OFF";
                                    cell6.DataSource = ScanAlarmOutTable;
                                    cell6.Style.NullValue = "Alarm1";
                                }
                                Slot3dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                            }
                            break;
                        case 2://34903A
                            // The channel count is set to 0 here even though the loop below adds
                            // 32 rows. The row count comes from the fixed loop bound, not from
                            // ScanSlot3TotalChannel[3].
                            Global.ScanSlot3TotalChannel[3] = 0;
                            ScanSlot3FunctionTable[3] = GetFunctionTable(2, 0, 1, 0);
                            ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(2, 0, 0, 0);//CDVDCI
                            ScanSlot3Function_CurrentTable[3] = GetFunctionTable(2, 1, 0, 0);
                            // The 32 rows are numbered in four banks of eight by index range: 0 to
                            // 7 give 311 to 318, 8 to 15 give 321 to 328, 16 to 23 give 331 to
                            // 338, and 24 to 31 give 341 to 348.
                            for (int i = 0; i < 32; i++)
                            {
                                if ((i >= 0) && (i <= 7))
                                {
                                    dr[1] = 311 + i;
                                }
                                else if ((i >= 8) && (i <= 15))
                                {
                                    // Each bank subtracts its first index so numbering restarts at
                                    // 1. For i = 13: 321 + (13 - 8) = 326.
                                    dr[1] = 321 + (i - 8);
                                }
                                else if ((i >= 16) && (i <= 23))
                                {
                                    dr[1] = 331 + (i - 16);
                                }
                                else
                                {
                                    dr[1] = 341 + (i - 24);
                                }
                                // The string "NONE" is written where other models store doubles,
                                // so these table columns must accept strings; a column that could
                                // not convert "NONE" would throw here and the catch would report
                                // it.
                                dr[8] = "NONE";
                                dr[9] = "NONE";
                                dr[12] = "NONE";
                                dr[13] = "NONE";
                                ScanSlot3Table[3].Rows.Add(dr.ItemArray);
                                // The same seven text-cell and five combo-cell casts as in the
                                // other cases are done, so the column layout from the setup block
                                // must hold for this model too.
                                DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[2];
                                DataGridViewComboBoxCell cell1 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[3];
                                DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[4];
                                DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[5];
                                DataGridViewTextBoxCell cell4 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[10];
                                DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[11];
                                DataGridViewComboBoxCell cell6 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[14];
                                DataGridViewTextBoxCell cell7 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[8];
                                DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[9];
                                DataGridViewTextBoxCell cell9 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[13];
                                DataGridViewTextBoxCell cell10 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[12];
                                DataGridViewTextBoxCell cell11 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[16];
                                cell.MaxInputLength = 30;
                                cell4.MaxInputLength = 3;
                                cell7.MaxInputLength = 20;
                                cell8.MaxInputLength = 20;
                                cell9.MaxInputLength = 20;
                                cell10.MaxInputLength = 20;
                                cell11.MaxInputLength = 30;
                                // Every row gets the full function list for this model and shows
                                // "OFF" when empty. The range, speed, alarm-mode and alarm-output
                                // cells show "NONE" instead of a default.
                                cell1.DataSource = ScanSlot3FunctionTable[3];//Slice
                                cell1.Style.NullValue = "OFF";//Slice
                                cell2.DataSource = ScanDCVRangeTable;
                                cell2.Style.NullValue = "NONE";
                                cell3.DataSource = ScanDCSpeedTable; //60/s//Slice
                                cell3.Style.NullValue = "NONE";
                                cell5.DataSource = ScanAlarmModeTable;
                                cell5.Style.NullValue = "NONE";
                                cell6.DataSource = ScanAlarmOutTable;
                                cell6.Style.NullValue = "NONE";
                                Slot3dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                            }
                            // After the rows are filled, columns 0, 4 to 15 are hidden, leaving
                            // the channel number (1), column 2, the function combo (3) and the
                            // fill column (16). The reset before the switch shows them again on
                            // the next enable.
                            Slot3dataGridView4.Columns[0].Visible = false;
                            Slot3dataGridView4.Columns[4].Visible = false;
                            Slot3dataGridView4.Columns[5].Visible = false;
                            Slot3dataGridView4.Columns[6].Visible = false;
                            Slot3dataGridView4.Columns[7].Visible = false;
                            Slot3dataGridView4.Columns[8].Visible = false;
                            Slot3dataGridView4.Columns[9].Visible = false;
                            Slot3dataGridView4.Columns[10].Visible = false;
                            Slot3dataGridView4.Columns[11].Visible = false;
                            Slot3dataGridView4.Columns[13].Visible = false;
                            Slot3dataGridView4.Columns[12].Visible = false;
                            Slot3dataGridView4.Columns[14].Visible = false;
                            Slot3dataGridView4.Columns[15].Visible = false;
                            break;
                        case 7://34908A
                            // Like model 2, the channel count stays 0 while the loop adds a fixed
                            // 20 rows.
                            Global.ScanSlot3TotalChannel[3] = 0;
                            ScanSlot3FunctionTable[3] = GetFunctionTable(7, 0, 1, 0);
                            ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(7, 0, 0, 0);//CDVDCI
                            ScanSlot3Function_CurrentTable[3] = GetFunctionTable(7, 1, 0, 0);
                            // The 20 rows are numbered 301 to 320 without banks. Each gets "NONE"
                            // in columns 8, 9, 12 and 13 and the same placeholder texts as model
                            // 2.
                            for (int i = 0; i < 20; i++)
                            {
                                dr[1] = 301 + i;
                                dr[8] = "NONE";
                                dr[9] = "NONE";
                                dr[12] = "NONE";
                                dr[13] = "NONE";
                                ScanSlot3Table[3].Rows.Add(dr.ItemArray);
                                DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[2];
                                DataGridViewComboBoxCell cell1 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[3];
                                DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[4];
                                DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[5];
                                DataGridViewTextBoxCell cell4 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[10];
                                DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[11];
                                DataGridViewComboBoxCell cell6 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[14];
                                DataGridViewTextBoxCell cell7 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[8];
                                DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[9];
                                DataGridViewTextBoxCell cell9 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[13];
                                DataGridViewTextBoxCell cell10 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[12];
                                DataGridViewTextBoxCell cell11 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[16];
                                cell.MaxInputLength = 30;
                                cell4.MaxInputLength = 3;
                                cell7.MaxInputLength = 20;
                                cell8.MaxInputLength = 20;
                                cell9.MaxInputLength = 20;
                                cell10.MaxInputLength = 20;
                                cell11.MaxInputLength = 30;
                                cell1.DataSource = ScanSlot3FunctionTable[3];
                                cell1.Style.NullValue = "OFF";
                                cell2.DataSource = ScanDCVRangeTable;
                                cell2.Style.NullValue = "NONE";
                                cell3.DataSource = ScanDCSpeedTable; //60/s
                                cell3.Style.NullValue = "NONE";
                                cell5.DataSource = ScanAlarmModeTable;
                                cell5.Style.NullValue = "NONE";
                                cell6.DataSource = ScanAlarmOutTable;
                                cell6.Style.NullValue = "NONE";
                                Slot3dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                            }
                            // The same set of columns as model 2 is hidden, so only the channel,
                            // column 2, function and fill columns stay in view.
                            Slot3dataGridView4.Columns[0].Visible = false;
                            Slot3dataGridView4.Columns[4].Visible = false;
                            Slot3dataGridView4.Columns[5].Visible = false;
                            Slot3dataGridView4.Columns[6].Visible = false;
                            Slot3dataGridView4.Columns[7].Visible = false;
                            Slot3dataGridView4.Columns[8].Visible = false;
                            Slot3dataGridView4.Columns[9].Visible = false;
                            Slot3dataGridView4.Columns[10].Visible = false;
                            Slot3dataGridView4.Columns[11].Visible = false;
                            Slot3dataGridView4.Columns[13].Visible = false;
                            Slot3dataGridView4.Columns[12].Visible = false;
                            Slot3dataGridView4.Columns[14].Visible = false;
                            Slot3dataGridView4.Columns[15].Visible = false;
                            break;
                    }

                    // The parameter handler runs only on the enable path, after the rows exist,
                    // including when no rows were added. Invoke runs it synchronously on the
                    // form's UI thread and needs the form's window handle; without one it throws
                    // and the catch reports it.
                    ScanSlot3ChannelParameterPaserHandler ChannelParameterPaser = new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser4);
                    this.Invoke(ChannelParameterPaser, new object[] { true });
                }//End of Enable Source
                else
                {
                    // Disabling clears only the grid's binding. ScanSlot3TableSource4 keeps its
                    // data source, so the one-time setup block above is skipped on a later enable.
                    Slot3dataGridView4.Enabled = false;
                    Slot3dataGridView4.DataSource = null;
                }
            }
            catch (Exception ex)
            {
                // The message-box title follows Global.Languare: 1 gives the traditional Chinese
                // title, 2 the simplified Chinese title, and any other value the English one. The
                // exception text itself is shown unchanged.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost is called through Invoke twice, first with true and then with false,
                // so the last value passed is false.
                FormTopMostHandler FormTopMost = new FormTopMostHandler(this.FormTopMost);
                this.Invoke(FormTopMost, new object[] { true });
                this.Invoke(FormTopMost, new object[] { false });
            }
            // The selections saved at the start are written back here. This runs both after normal
            // completion and after the catch, but not if the catch block itself throws.
            InstrumentTabControl.SelectedIndex = SourceTabIndex;
            SlotConfigure4.SelectedIndex = SlotIndex;
        }//End of EnableSlot3DataGridViewSource4
        #endregion
    }
}
