using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Drawing2D; 


using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.VisaNS;

using System.Configuration;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region EnableSlot_#_DataGridView
        /// <summary>
        /// With en true, the grid is (re)built for the card model stored at index 2. With en false,
        /// the grid is only disabled and unbound. Index 2 is used for every per-instrument array
        /// touched here: ScanSlot2Table, ScanSlot2FunctionTable, ScanSlot2FunctionNoOHM4Table,
        /// ScanSlot2Function_CurrentTable, Global.ScanSlot2TotalChannel and
        /// Global.ScanSlot2CardModel.
        /// </summary>
        private void EnableSlot2DataGridViewSource3(bool en)
        {
            // The user's current selections are captured before the method changes them. They are
            // written back after the try/catch, so they are restored both on success and after an
            // exception has been reported.
            int TabSelectedIndex, SlotConfigureSelectedIndex;
            TabSelectedIndex = InstrumentTabControl.SelectedIndex;
            SlotConfigureSelectedIndex = SlotConfigure3.SelectedIndex;

            try
            {
                // If the tab page has been detached from the tab control (Parent is null), it is
                // reattached first. The SelectedIndex of 2 set next then refers to this page.
                if (Instrument3TabPage.Parent == null)
                    Instrument3TabPage.Parent = this.InstrumentTabControl;
                // The instrument tab and the slot-configuration sub-page are forced to the grid's
                // page while columns and rows are set up. The saved indexes put the user's view
                // back at the end.
                InstrumentTabControl.SelectedIndex = 2;
                SlotConfigure3.SelectedIndex = 1; //MainPage
                // Only an exact true enters the build path; false goes to the branch that disables
                // and unbinds the grid.
                if (en == true)
                {
                    // One-time setup runs only while the binding source has no data source. The
                    // disable branch clears only the grid's own DataSource and leaves
                    // ScanSlot2TableSource3.DataSource set, so this block is skipped on every
                    // later call after the first one succeeded.
                    if (ScanSlot2TableSource3.DataSource == null)
                    {
                        //Add Variable to null
                        Global.ScanSlot2TotalChannel[2] = 0;
                        // Both paint handlers are removed before being added again further down.
                        // Removing a handler that is not attached does nothing, so after this
                        // block each handler is attached exactly once, however many times setup
                        // runs.
                        Slot2dataGridView3.CellPainting -= new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.Slot2dataGridView3_CellPainting);
                        Slot2dataGridView3.Paint -= new System.Windows.Forms.PaintEventHandler(this.Slot2dataGridView3_Paint);

                        //Setting Table and BindingSource
                        ScanSlot2Table[2] = GetTable();
                        // The table is bound to the binding source before the grid is bound to it.
                        // The grid's columns, generated from the table's columns, must exist
                        // before the fixed-index Remove/Insert calls below run.
                        ScanSlot2TableSource3.DataSource = ScanSlot2Table[2];
                        Slot2dataGridView3.DataSource = ScanSlot2TableSource3;

                        //Setting Function
                        ScanSlot2FunctionComboBox3.DisplayMember = "FunctionDisp";
                        // DisplayMember and ValueMember name the columns of the lookup tables that
                        // are attached to each cell later (for this column, the function tables).
                        // DataPropertyName ties the column to the "Function" column of the bound
                        // table, so the selected value is stored in the row.
                        ScanSlot2FunctionComboBox3.ValueMember = "FunctionVal";
                        ScanSlot2FunctionComboBox3.HeaderText = "Function";
                        ScanSlot2FunctionComboBox3.DataPropertyName = "Function";
                        ScanSlot2FunctionComboBox3.Name = "Function";
                        ScanSlot2FunctionComboBox3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        Slot2dataGridView3.Columns.Remove(Slot2dataGridView3.Columns[3]);
                        Slot2dataGridView3.Columns.Insert(3, ScanSlot2FunctionComboBox3);

                        //Setting Range
                        ScanSlot2RangeComboBox3.DisplayMember = "RangeDisp";
                        // The range combo uses RangeDisp as its display text and RangeVal as its
                        // stored value. It replaces the generated column at index 4, which later
                        // gets ScanDCVRangeTable or ScanDCIRangeTable per row.
                        ScanSlot2RangeComboBox3.ValueMember = "RangeVal";
                        ScanSlot2RangeComboBox3.HeaderText = "Range";
                        ScanSlot2RangeComboBox3.DataPropertyName = "Range";
                        ScanSlot2RangeComboBox3.Name = "Range";
                        ScanSlot2RangeComboBox3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        Slot2dataGridView3.Columns.Remove(Slot2dataGridView3.Columns[4]);
                        Slot2dataGridView3.Columns.Insert(4, ScanSlot2RangeComboBox3);

                        //Setting Speed
                        ScanSlot2SpeedComboBox3.DisplayMember = "SpeedDisp";
                        // The speed combo replaces the generated column at index 5. Every row's
                        // speed cell later draws its items from ScanDCSpeedTable.
                        ScanSlot2SpeedComboBox3.ValueMember = "SpeedVal";
                        ScanSlot2SpeedComboBox3.HeaderText = "Speed";
                        ScanSlot2SpeedComboBox3.DataPropertyName = "Speed";
                        ScanSlot2SpeedComboBox3.Name = "Speed";
                        ScanSlot2SpeedComboBox3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        Slot2dataGridView3.Columns.Remove(Slot2dataGridView3.Columns[5]);
                        Slot2dataGridView3.Columns.Insert(5, ScanSlot2SpeedComboBox3);

                        //Setting AlarmMode
                        ScanSlot2AlarmModeComboBox3.DisplayMember = "AlarmModeDisp";
                        // The alarm-mode combo replaces index 11 and is the only combo column here
                        // with AutoComplete turned on.
                        ScanSlot2AlarmModeComboBox3.ValueMember = "AlarmModeVal";
                        ScanSlot2AlarmModeComboBox3.HeaderText = "AlarmMode";
                        ScanSlot2AlarmModeComboBox3.DataPropertyName = "AlarmMode";
                        ScanSlot2AlarmModeComboBox3.Name = "AlarmMode";
                        ScanSlot2AlarmModeComboBox3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        ScanSlot2AlarmModeComboBox3.AutoComplete = true;
                        Slot2dataGridView3.Columns.Remove(Slot2dataGridView3.Columns[11]);
                        Slot2dataGridView3.Columns.Insert(11, ScanSlot2AlarmModeComboBox3);

                        //Setting AlarmOut
                        ScanSlot2AlarmOutComboBox3.DisplayMember = "AlarmOutDisp";
                        // The alarm-out combo replaces index 14. That cell is still made read-only
                        // row by row later, so it shows a value without being editable.
                        ScanSlot2AlarmOutComboBox3.ValueMember = "AlarmOutVal";
                        ScanSlot2AlarmOutComboBox3.HeaderText = "AlarmOut";
                        ScanSlot2AlarmOutComboBox3.DataPropertyName = "AlarmOut";
                        ScanSlot2AlarmOutComboBox3.Name = "AlarmOut";
                        ScanSlot2AlarmOutComboBox3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        Slot2dataGridView3.Columns.Remove(Slot2dataGridView3.Columns[14]);
                        Slot2dataGridView3.Columns.Insert(14, ScanSlot2AlarmOutComboBox3);

                        //Setting Meaasure More Button
                        ScanSlot2MeasureMoreButton3.HeaderText = "More";
                        // The "More" button column replaces index 6. UseColumnTextForButtonValue
                        // makes every button show the column Text "...." instead of the bound
                        // MeasureMore value.
                        ScanSlot2MeasureMoreButton3.DataPropertyName = "MeasureMore";
                        ScanSlot2MeasureMoreButton3.Name = "MeasureMore";
                        ScanSlot2MeasureMoreButton3.Text = "....";
                        ScanSlot2MeasureMoreButton3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        ScanSlot2MeasureMoreButton3.UseColumnTextForButtonValue = true;
                        Slot2dataGridView3.Columns.Remove(Slot2dataGridView3.Columns[6]);
                        Slot2dataGridView3.Columns.Insert(6, ScanSlot2MeasureMoreButton3);

                        //Setting Alarm More Button
                        ScanSlot2AlarmMoreButton3.HeaderText = "More";
                        // The second "More" button column replaces index 15, using the same "...."
                        // caption. Its cells are made read-only per row later.
                        ScanSlot2AlarmMoreButton3.DataPropertyName = "AlarmMore";
                        ScanSlot2AlarmMoreButton3.Name = "AlarmMore";
                        ScanSlot2AlarmMoreButton3.Text = "....";
                        ScanSlot2AlarmMoreButton3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        ScanSlot2AlarmMoreButton3.UseColumnTextForButtonValue = true;
                        Slot2dataGridView3.Columns.Remove(Slot2dataGridView3.Columns[15]);
                        Slot2dataGridView3.Columns.Insert(15, ScanSlot2AlarmMoreButton3);

                        //Setting DataGridView
                        Slot2dataGridView3.ColumnHeadersHeight = 20;
                        Slot2dataGridView3.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
                        Slot2dataGridView3.ColumnHeadersDefaultCellStyle.Font = new Font("Arial Narrow", (float)9.5, FontStyle.Bold);
                        Slot2dataGridView3.RowTemplate.Height = 20;
                        Slot2dataGridView3.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        Slot2dataGridView3.RowsDefaultCellStyle.Font = new Font("Arial Narrow", (float)9.5, FontStyle.Regular);
                        // Fixed widths are set for columns 0 to 15. For example, columns 0, 1, 6,
                        // 7, 10 and 15 are 40 wide, and the combo columns 3, 4, 5 and 11 are 80
                        // wide.
                        Slot2dataGridView3.Columns[0].Width = 40; 
                        Slot2dataGridView3.Columns[1].Width = 40; Slot2dataGridView3.Columns[1].HeaderText = "CH"; 
                        Slot2dataGridView3.Columns[2].Width = 100; 
                        Slot2dataGridView3.Columns[3].Width = 80; 
                        Slot2dataGridView3.Columns[4].Width = 80; 
                        Slot2dataGridView3.Columns[5].Width = 80;
                        Slot2dataGridView3.Columns[6].Width = 40;
                        Slot2dataGridView3.Columns[7].Width = 40;
                        Slot2dataGridView3.Columns[8].Width = 60;
                        Slot2dataGridView3.Columns[9].Width = 60;
                        Slot2dataGridView3.Columns[10].Width = 40;
                        Slot2dataGridView3.Columns[11].Width = 80; 
                        Slot2dataGridView3.Columns[12].Width = 60;
                        Slot2dataGridView3.Columns[13].Width = 60;
                        Slot2dataGridView3.Columns[14].Width = 70;
                        Slot2dataGridView3.Columns[15].Width = 40;
                        // The last column (index 16) starts at its minimum width and then fills
                        // whatever horizontal space the fixed-width columns leave.
                        Slot2dataGridView3.Columns[16].Width = Slot2dataGridView3.Columns[16].MinimumWidth;
                        Slot2dataGridView3.Columns[16].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                        //Setting Freeze Cell
                        Slot2dataGridView3.Columns[1].ReadOnly = true;
                        // Sorting is turned off for every column. The grid therefore cannot be
                        // reordered by header clicks, so grid row i keeps matching table row i as
                        // the loops below assume.
                        for (int k = 0; k < Slot2dataGridView3.ColumnCount; k++)
                            Slot2dataGridView3.Columns[k].SortMode = DataGridViewColumnSortMode.NotSortable;
                        Slot2dataGridView3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                        // Resizing is disabled first so that the doubled height (20 * 2 = 40)
                        // stays fixed. Header text is then bottom-aligned within the taller
                        // header.
                        Slot2dataGridView3.ColumnHeadersHeight *= 2;
                        Slot2dataGridView3.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
                        // The handlers removed at the start of this block are attached again,
                        // after all column changes are done.
                        Slot2dataGridView3.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.Slot2dataGridView3_CellPainting);
                        Slot2dataGridView3.Paint += new System.Windows.Forms.PaintEventHandler(this.Slot2dataGridView3_Paint);

                        //Setting Attributes
                        Slot2dataGridView3.ReadOnly = false;
                        Slot2dataGridView3.EditMode = DataGridViewEditMode.EditOnEnter;
                        Slot2dataGridView3.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        Slot2dataGridView3.MultiSelect = true;
                        // With user row-adding off, the grid has no extra blank row, so its row
                        // count equals the table's row count.
                        Slot2dataGridView3.AllowUserToAddRows = false;
                        Slot2dataGridView3.AllowUserToResizeRows = false;
                        // Row headers are hidden; the width of 4 only applies if they are shown
                        // again.
                        Slot2dataGridView3.RowHeadersWidth = 4;
                        Slot2dataGridView3.RowHeadersVisible = false;
                        Slot2dataGridView3.Enabled = true;
                    }

                    #region DataTable
                    // Clearing the table removes all existing grid rows, so the first row added
                    // below is grid row 0. That keeps the loop index i valid as a grid row index.
                    ScanSlot2Table[2].Rows.Clear();
                    // The template row is created from the table but never added to it. Each loop
                    // copies its values into a new row, so the same template can be reused for
                    // every channel.
                    DataRow rows = ScanSlot2Table[2].NewRow();

                    //Setting Visible
                    Slot2dataGridView3.Columns[0].Visible = true;
                    Slot2dataGridView3.Columns[4].Visible = true;
                    Slot2dataGridView3.Columns[5].Visible = true;
                    Slot2dataGridView3.Columns[6].Visible = true;
                    Slot2dataGridView3.Columns[7].Visible = true;
                    Slot2dataGridView3.Columns[8].Visible = true;
                    Slot2dataGridView3.Columns[9].Visible = true;
                    Slot2dataGridView3.Columns[10].Visible = true;
                    Slot2dataGridView3.Columns[11].Visible = true;
                    Slot2dataGridView3.Columns[13].Visible = true;
                    Slot2dataGridView3.Columns[12].Visible = true;
                    Slot2dataGridView3.Columns[14].Visible = true;
                    Slot2dataGridView3.Columns[15].Visible = true;

                    // Each case sets the channel count, rebuilds the three function tables and
                    // adds rows. A model value with no case adds no rows, leaves the table empty,
                    // and keeps the previous function tables and channel count.
                    switch (Global.ScanSlot2CardModel[2])
                    {
                        // Model 1 gives 22 channels. The first 20 are set up for voltage (channels
                        // 0–9 use the full function list, 10–19 the list without the OHM4
                        // entries). The last 2 are set up for current.
                        case 1:
                            Global.ScanSlot2TotalChannel[2] = 22;
                            // Across all cases, the three tables differ only in the second and
                            // third arguments: (model,0,1,0) for the full list, (model,0,0,0) for
                            // the reduced list and (model,1,0,0) for the current list.
                            ScanSlot2FunctionTable[2] = GetFunctionTable(1, 0, 1, 0);
                            ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable(1, 0, 0, 0);
                            ScanSlot2Function_CurrentTable[2] = GetFunctionTable(1, 1, 0, 0);
                            // The loop bound is the channel count just stored, so this case adds
                            // exactly 22 rows.
                            for (int i = 0; i < Global.ScanSlot2TotalChannel[2]; i++)
                            {
                                // Channel numbers are consecutive from 201. For example, i = 0
                                // gives 201 and i = 21 gives 222.
                                rows[1] = 201 + i;
                                // Default alarm values are set in the bound columns: high limit
                                // 1.0 (cell 8), low limit 0.0 (cell 9), low out -1.0 (cell 12) and
                                // high out 1.0 (cell 13).
                                rows[8] = 1.0;
                                rows[9] = 0.0;
                                rows[12] = -1.0;
                                rows[13] = 1.0;
                                // ItemArray returns the template's values as an array, and
                                // Rows.Add builds a new table row from it. The bound grid gains
                                // the matching row i right away, which the next lines read.
                                ScanSlot2Table[2].Rows.Add(rows.ItemArray);

                                // Cells are looked up by fixed column index and cast to their
                                // expected cell types. If a column were not of that type, the cast
                                // would throw and the catch block below would report it.
                                DataGridViewTextBoxCell CellName = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[2];
                                DataGridViewComboBoxCell CellFunction = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[3];
                                DataGridViewComboBoxCell CellRange = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[4];
                                DataGridViewComboBoxCell CellSpeed = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[5];
                                DataGridViewTextBoxCell CellChFactor = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[10];
                                DataGridViewComboBoxCell CellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[11];
                                DataGridViewComboBoxCell CellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[14];
                                DataGridViewTextBoxCell CellAlarmHighLimit = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[8];
                                DataGridViewTextBoxCell CellAlarmLowLimit = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[9];
                                DataGridViewTextBoxCell CellAlarmHighOut = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[13];
                                DataGridViewTextBoxCell CellAlarmLowOut = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[12];
                                DataGridViewTextBoxCell CellUnit = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[16];

                                // Input length limits are set per cell: 30 characters for name and
                                // unit, 3 for the factor, and 20 for each alarm limit and output
                                // value.
                                CellName.MaxInputLength = 30;
                                CellChFactor.MaxInputLength = 3;
                                CellAlarmHighLimit.MaxInputLength = 20;
                                CellAlarmLowLimit.MaxInputLength = 20;
                                CellAlarmHighOut.MaxInputLength = 20;
                                CellAlarmLowOut.MaxInputLength = 20;
                                CellUnit.MaxInputLength = 30;

                                // Rows 0–19 get voltage settings; rows 20 and 21 (channels 221 and
                                // 222) fall through to the current branch.
                                if (i >= 0 && i < 20)
                                {
                                    // For example, row 9 (channel 210) gets the full function
                                    // table, while row 10 (channel 211) gets the table without the
                                    // OHM4 entries.
                                    if (i < 10)
                                        CellFunction.DataSource = ScanSlot2FunctionTable[2];
                                    else
                                        CellFunction.DataSource = ScanSlot2FunctionNoOHM4Table[2];
                                    // NullValue is the text a cell shows when its value is null.
                                    // An empty function cell therefore reads "DCV", with range
                                    // "Auto", speed "60/s", alarm mode "OFF" and alarm out
                                    // "Alarm1".
                                    CellFunction.Style.NullValue = "DCV";
                                    CellRange.DataSource = ScanDCVRangeTable;
                                    CellRange.Style.NullValue = "Auto";
                                    CellSpeed.DataSource = ScanDCSpeedTable;
                                    CellSpeed.Style.NullValue = "60/s";
                                    CellAlarmMode.DataSource = ScanAlarmModeTable;
                                    CellAlarmMode.Style.NullValue = "OFF";
                                    CellAlarmOut.DataSource = ScanAlarmOutTable;
                                    CellAlarmOut.Style.NullValue = "Alarm1";
                                }
                                else
                                {
                                    // Current rows use the current function table and
                                    // ScanDCIRangeTable, and show "DCI" when their function value
                                    // is empty. Speed and the alarm defaults are the same as for
                                    // voltage rows.
                                    CellFunction.DataSource = ScanSlot2Function_CurrentTable[2];
                                    CellFunction.Style.NullValue = "DCI";
                                    CellRange.DataSource = ScanDCIRangeTable;
                                    CellRange.Style.NullValue = "Auto";
                                    CellSpeed.DataSource = ScanDCSpeedTable;
                                    CellSpeed.Style.NullValue = "60/s";
                                    CellAlarmMode.DataSource = ScanAlarmModeTable;
                                    CellAlarmMode.Style.NullValue = "OFF";
                                    CellAlarmOut.DataSource = ScanAlarmOutTable;
                                    CellAlarmOut.Style.NullValue = "Alarm1";
                                }

                                // The alarm limit and output cells, the factor cell, the alarm-out
                                // combo and the alarm "More" button are made read-only row by row.
                                // Only name, function, range, speed, measure "More", alarm mode
                                // and unit stay editable.
                                Slot2dataGridView3.Rows[i].Cells[8].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[9].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[10].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[14].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[15].ReadOnly = true;
                            }
                            break;
                        // Model 3 gives 20 voltage channels numbered 201–220. The current function
                        // table is built but no row uses it.
                        case 3:
                            Global.ScanSlot2TotalChannel[2] = 20;
                            ScanSlot2FunctionTable[2] = GetFunctionTable(3, 0, 1, 0);
                            ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable(3, 0, 0, 0);
                            ScanSlot2Function_CurrentTable[2] = GetFunctionTable(3, 1, 0, 0);
                            for (int i = 0; i < Global.ScanSlot2TotalChannel[2]; i++)
                            {
                                rows[1] = 201 + i;
                                rows[8] = 1.0;
                                rows[9] = 0.0;
                                rows[12] = -1.0;
                                rows[13] = 1.0;
                                ScanSlot2Table[2].Rows.Add(rows.ItemArray);

                                DataGridViewTextBoxCell CellName = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[2];
                                DataGridViewComboBoxCell CellFunction = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[3];
                                DataGridViewComboBoxCell CellRange = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[4];
                                DataGridViewComboBoxCell CellSpeed = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[5];
                                DataGridViewTextBoxCell CellChFactor = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[10];
                                DataGridViewComboBoxCell CellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[11];
                                DataGridViewComboBoxCell CellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[14];
                                DataGridViewTextBoxCell CellAlarmHighLimit = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[8];
                                DataGridViewTextBoxCell CellAlarmLowLimit = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[9];
                                DataGridViewTextBoxCell CellAlarmHighOut = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[13];
                                DataGridViewTextBoxCell CellAlarmLowOut = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[12];
                                DataGridViewTextBoxCell CellUnit = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[16];

                                CellName.MaxInputLength = 30;
                                CellChFactor.MaxInputLength = 3;
                                CellAlarmHighLimit.MaxInputLength = 20;
                                CellAlarmLowLimit.MaxInputLength = 20;
                                CellAlarmHighOut.MaxInputLength = 20;
                                CellAlarmLowOut.MaxInputLength = 20;
                                CellUnit.MaxInputLength = 30;

                                // The loop runs i from 0 to one below the channel count, so this
                                // condition is always true and every row gets voltage settings.
                                if (i >= 0 && i < Global.ScanSlot2TotalChannel[2])
                                {
                                    // Rows 0–9 (channels 201–210) get the full function list, and
                                    // rows 10–19 get the reduced list.
                                    if (i < 10)
                                        CellFunction.DataSource = ScanSlot2FunctionTable[2];
                                    else
                                        CellFunction.DataSource = ScanSlot2FunctionNoOHM4Table[2];
                                    CellFunction.Style.NullValue = "DCV";
                                    CellRange.DataSource = ScanDCVRangeTable;
                                    CellRange.Style.NullValue = "Auto";
                                    CellSpeed.DataSource = ScanDCSpeedTable;
                                    CellSpeed.Style.NullValue = "60/s";
                                    CellAlarmMode.DataSource = ScanAlarmModeTable;
                                    CellAlarmMode.Style.NullValue = "OFF";
                                    CellAlarmOut.DataSource = ScanAlarmOutTable;
                                    CellAlarmOut.Style.NullValue = "Alarm1";
                                }

                                // The read-only pattern is the same as for model 1 and leaves the
                                // same columns editable.
                                Slot2dataGridView3.Rows[i].Cells[8].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[9].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[10].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[14].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[15].ReadOnly = true;
                            }
                            break;
                        // Model 5 gives 40 channels numbered 201–240. For example, i = 39 gives
                        // 240.
                        case 5:
                            Global.ScanSlot2TotalChannel[2] = 40;
                            ScanSlot2FunctionTable[2] = GetFunctionTable(5, 0, 1, 0);
                            ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable(5, 0, 0, 0);
                            ScanSlot2Function_CurrentTable[2] = GetFunctionTable(5, 1, 0, 0);
                            for (int i = 0; i < Global.ScanSlot2TotalChannel[2]; i++)
                            {
                                rows[1] = 201 + i;
                                rows[8] = 1.0;
                                rows[9] = 0.0;
                                rows[12] = -1.0;
                                rows[13] = 1.0;
                                ScanSlot2Table[2].Rows.Add(rows.ItemArray);

                                DataGridViewTextBoxCell CellName = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[2];
                                DataGridViewComboBoxCell CellFunction = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[3];
                                DataGridViewComboBoxCell CellRange = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[4];
                                DataGridViewComboBoxCell CellSpeed = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[5];
                                DataGridViewTextBoxCell CellChFactor = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[10];
                                DataGridViewComboBoxCell CellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[11];
                                DataGridViewComboBoxCell CellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[14];
                                DataGridViewTextBoxCell CellAlarmHighLimit = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[8];
                                DataGridViewTextBoxCell CellAlarmLowLimit = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[9];
                                DataGridViewTextBoxCell CellAlarmHighOut = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[13];
                                DataGridViewTextBoxCell CellAlarmLowOut = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[12];
                                DataGridViewTextBoxCell CellUnit = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[16];

                                CellName.MaxInputLength = 30;
                                CellChFactor.MaxInputLength = 3;
                                CellAlarmHighLimit.MaxInputLength = 20;
                                CellAlarmLowLimit.MaxInputLength = 20;
                                CellAlarmHighOut.MaxInputLength = 20;
                                CellAlarmLowOut.MaxInputLength = 20;
                                CellUnit.MaxInputLength = 30;

                                // The condition is always true inside the loop. Unlike the other
                                // voltage cases, all 40 rows use the full function table, with no
                                // reduced-list rows.
                                if (i >= 0 && i < Global.ScanSlot2TotalChannel[2])
                                {
                                    CellFunction.DataSource = ScanSlot2FunctionTable[2];
                                    CellFunction.Style.NullValue = "DCV";
                                    CellRange.DataSource = ScanDCVRangeTable;
                                    CellRange.Style.NullValue = "Auto";
                                    CellSpeed.DataSource = ScanDCSpeedTable;
                                    CellSpeed.Style.NullValue = "60/s";
                                    CellAlarmMode.DataSource = ScanAlarmModeTable;
                                    CellAlarmMode.Style.NullValue = "OFF";
                                    CellAlarmOut.DataSource = ScanAlarmOutTable;
                                    CellAlarmOut.Style.NullValue = "Alarm1";
                                }

                                // The same seven cells per row are locked as in the other cases.
                                Slot2dataGridView3.Rows[i].Cells[8].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[9].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[10].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[14].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[15].ReadOnly = true;
                            }
                            break;
                        // Model 6 gives 16 voltage channels numbered 201–216.
                        case 6:
                            Global.ScanSlot2TotalChannel[2] = 16;
                            ScanSlot2FunctionTable[2] = GetFunctionTable(6, 0, 1, 0);
                            ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable(6, 0, 0, 0);
                            ScanSlot2Function_CurrentTable[2] = GetFunctionTable(6, 1, 0, 0);
                            for (int i = 0; i < Global.ScanSlot2TotalChannel[2]; i++)
                            {
                                rows[1] = 201 + i;
                                rows[8] = 1.0;
                                rows[9] = 0.0;
                                rows[12] = -1.0;
                                rows[13] = 1.0;
                                ScanSlot2Table[2].Rows.Add(rows.ItemArray);

                                DataGridViewTextBoxCell CellName = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[2];
                                DataGridViewComboBoxCell CellFunction = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[3];
                                DataGridViewComboBoxCell CellRange = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[4];
                                DataGridViewComboBoxCell CellSpeed = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[5];
                                DataGridViewTextBoxCell CellChFactor = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[10];
                                DataGridViewComboBoxCell CellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[11];
                                DataGridViewComboBoxCell CellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[14];
                                DataGridViewTextBoxCell CellAlarmHighLimit = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[8];
                                DataGridViewTextBoxCell CellAlarmLowLimit = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[9];
                                DataGridViewTextBoxCell CellAlarmHighOut = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[13];
                                DataGridViewTextBoxCell CellAlarmLowOut = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[12];
                                DataGridViewTextBoxCell CellUnit = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[16];

                                CellName.MaxInputLength = 30;
                                CellChFactor.MaxInputLength = 3;
                                CellAlarmHighLimit.MaxInputLength = 20;
                                CellAlarmLowLimit.MaxInputLength = 20;
                                CellAlarmHighOut.MaxInputLength = 20;
                                CellAlarmLowOut.MaxInputLength = 20;
                                CellUnit.MaxInputLength = 30;

                                if (i >= 0 && i < Global.ScanSlot2TotalChannel[2])
                                {
                                    // Here the split is at 8: rows 0–7 (channels 201–208) get the
                                    // full list and rows 8–15 (channels 209–216) get the reduced
                                    // list.
                                    if (i < 8)
                                        CellFunction.DataSource = ScanSlot2FunctionTable[2];
                                    else
                                        CellFunction.DataSource = ScanSlot2FunctionNoOHM4Table[2];
                                    CellFunction.Style.NullValue = "DCV";
                                    CellRange.DataSource = ScanDCVRangeTable;
                                    CellRange.Style.NullValue = "Auto";
                                    CellSpeed.DataSource = ScanDCSpeedTable;
                                    CellSpeed.Style.NullValue = "60/s";
                                    CellAlarmMode.DataSource = ScanAlarmModeTable;
                                    CellAlarmMode.Style.NullValue = "OFF";
                                    CellAlarmOut.DataSource = ScanAlarmOutTable;
                                    CellAlarmOut.Style.NullValue = "Alarm1";
                                }

                                // The same per-row read-only pattern applies to all 16 rows.
                                Slot2dataGridView3.Rows[i].Cells[8].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[9].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[10].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[14].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[15].ReadOnly = true;
                            }
                            break;
                        // Model 4 gives 10 channels numbered 201–210. Rows 0–7 are voltage rows
                        // and rows 8–9 (channels 209 and 210) are current rows.
                        case 4:
                            Global.ScanSlot2TotalChannel[2] = 10;
                            ScanSlot2FunctionTable[2] = GetFunctionTable(4, 0, 1, 0);
                            ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable(4, 0, 0, 0);
                            ScanSlot2Function_CurrentTable[2] = GetFunctionTable(4, 1, 0, 0);
                            for (int i = 0; i < Global.ScanSlot2TotalChannel[2]; i++)
                            {
                                rows[1] = 201 + i;
                                rows[8] = 1.0;
                                rows[9] = 0.0;
                                rows[12] = -1.0;
                                rows[13] = 1.0;
                                ScanSlot2Table[2].Rows.Add(rows.ItemArray);

                                DataGridViewTextBoxCell CellName = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[2];
                                DataGridViewComboBoxCell CellFunction = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[3];
                                DataGridViewComboBoxCell CellRange = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[4];
                                DataGridViewComboBoxCell CellSpeed = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[5];
                                DataGridViewTextBoxCell CellChFactor = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[10];
                                DataGridViewComboBoxCell CellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[11];
                                DataGridViewComboBoxCell CellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[14];
                                DataGridViewTextBoxCell CellAlarmHighLimit = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[8];
                                DataGridViewTextBoxCell CellAlarmLowLimit = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[9];
                                DataGridViewTextBoxCell CellAlarmHighOut = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[13];
                                DataGridViewTextBoxCell CellAlarmLowOut = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[12];
                                DataGridViewTextBoxCell CellUnit = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[16];

                                CellName.MaxInputLength = 30;
                                CellChFactor.MaxInputLength = 3;
                                CellAlarmHighLimit.MaxInputLength = 20;
                                CellAlarmLowLimit.MaxInputLength = 20;
                                CellAlarmHighOut.MaxInputLength = 20;
                                CellAlarmLowOut.MaxInputLength = 20;
                                CellUnit.MaxInputLength = 30;

                                if (i >= 0 && i < Global.ScanSlot2TotalChannel[2])
                                {
                                    // Inside the always-true outer condition, rows are split into
                                    // voltage (0–7) and current (8–9).
                                    if (i >= 0 && i < 8)
                                    {
                                        // The first four voltage rows (channels 201–204) get the
                                        // full list; rows 4–7 (channels 205–208) get the reduced
                                        // list.
                                        if (i < 4)
                                            CellFunction.DataSource = ScanSlot2FunctionTable[2];
                                        else
                                            CellFunction.DataSource = ScanSlot2FunctionNoOHM4Table[2];
                                        CellFunction.Style.NullValue = "DCV";
                                        CellRange.DataSource = ScanDCVRangeTable;
                                        CellRange.Style.NullValue = "Auto";
                                        CellSpeed.DataSource = ScanDCSpeedTable;
                                        CellSpeed.Style.NullValue = "60/s";
                                        CellAlarmMode.DataSource = ScanAlarmModeTable;
                                        CellAlarmMode.Style.NullValue = "OFF";
                                        CellAlarmOut.DataSource = ScanAlarmOutTable;
                                        CellAlarmOut.Style.NullValue = "Alarm1";
                                    }
                                    else
                                    {
                                        // Rows 8 and 9 use the current function table and DCI
                                        // ranges, and show "DCI" when their function value is
                                        // empty.
                                        CellFunction.DataSource = ScanSlot2Function_CurrentTable[2];
                                        CellFunction.Style.NullValue = "DCI";
                                        CellRange.DataSource = ScanDCIRangeTable;
                                        CellRange.Style.NullValue = "Auto";
                                        CellSpeed.DataSource = ScanDCSpeedTable;
                                        CellSpeed.Style.NullValue = "60/s";
                                        CellAlarmMode.DataSource = ScanAlarmModeTable;
                                        CellAlarmMode.Style.NullValue = "OFF";
                                        CellAlarmOut.DataSource = ScanAlarmOutTable;
                                        CellAlarmOut.Style.NullValue = "Alarm1";
                                    }
                                }

                                // All ten rows, voltage and current, get the same seven read-only
                                // cells.
                                Slot2dataGridView3.Rows[i].Cells[8].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[9].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[10].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[14].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[15].ReadOnly = true;
                            }
                            break;
                        // Model 2 leaves the channel count at 0 even though 32 rows are added
                        // below. Anything reading Global.ScanSlot2TotalChannel[2] afterwards sees
                        // 0 for this card.
                        case 2:
                            Global.ScanSlot2TotalChannel[2] = 0;
                            ScanSlot2FunctionTable[2] = GetFunctionTable(2, 0, 1, 0);
                            ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable(2, 0, 0, 0);
                            ScanSlot2Function_CurrentTable[2] = GetFunctionTable(2, 1, 0, 0);
                            // The row count here is the literal 32, not the stored channel count.
                            for (int i = 0; i < 32; i++)
                            {
                                // Rows come in four blocks of eight, numbered from 211, 221, 231
                                // and 241. For example, i = 10 falls in the second block and gives
                                // 221 + (10 - 8) = 223; i = 31 gives 241 + 7 = 248.
                                if (i >= 0 && i <= 7)
                                    rows[1] = 211 + i;
                                else if (i >= 8 && i <= 15)
                                    rows[1] = 221 + (i - 8);
                                else if (i >= 16 && i <= 23)
                                    rows[1] = 231 + (i - 16);
                                else
                                    rows[1] = 241 + (i - 24);
                                // The alarm limit and output columns are filled with the string
                                // "NONE" instead of the numbers used by the measuring models.
                                rows[8] = "NONE";
                                rows[9] = "NONE";
                                rows[12] = "NONE";
                                rows[13] = "NONE";
                                ScanSlot2Table[2].Rows.Add(rows.ItemArray);

                                DataGridViewTextBoxCell CellName = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[2];
                                DataGridViewComboBoxCell CellFunction = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[3];
                                DataGridViewComboBoxCell CellRange = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[4];
                                DataGridViewComboBoxCell CellSpeed = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[5];
                                DataGridViewTextBoxCell CellChFactor = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[10];
                                DataGridViewComboBoxCell CellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[11];
                                DataGridViewComboBoxCell CellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[14];
                                DataGridViewTextBoxCell CellAlarmHighLimit = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[8];
                                DataGridViewTextBoxCell CellAlarmLowLimit = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[9];
                                DataGridViewTextBoxCell CellAlarmHighOut = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[13];
                                DataGridViewTextBoxCell CellAlarmLowOut = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[12];
                                DataGridViewTextBoxCell CellUnit = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[16];

                                CellName.MaxInputLength = 30;
                                CellChFactor.MaxInputLength = 3;
                                CellAlarmHighLimit.MaxInputLength = 20;
                                CellAlarmLowLimit.MaxInputLength = 20;
                                CellAlarmHighOut.MaxInputLength = 20;
                                CellAlarmLowOut.MaxInputLength = 20;
                                CellUnit.MaxInputLength = 30;

                                // Every row uses the full function table. Empty cells display
                                // "OFF" for function and "NONE" for range, speed, alarm mode and
                                // alarm out.
                                CellFunction.DataSource = ScanSlot2FunctionTable[2];
                                CellFunction.Style.NullValue = "OFF";
                                CellRange.DataSource = ScanDCVRangeTable;
                                CellRange.Style.NullValue = "NONE";
                                CellSpeed.DataSource = ScanDCSpeedTable;
                                CellSpeed.Style.NullValue = "NONE";
                                CellAlarmMode.DataSource = ScanAlarmModeTable;
                                CellAlarmMode.Style.NullValue = "NONE";
                                CellAlarmOut.DataSource = ScanAlarmOutTable;
                                CellAlarmOut.Style.NullValue = "NONE";

                                // The same seven cells are locked even though most of them are
                                // hidden just below.
                                Slot2dataGridView3.Rows[i].Cells[8].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[9].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[10].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[14].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[15].ReadOnly = true;
                            }
                            // After the loop, every column except 1 (CH), 2, 3 and 16 is hidden.
                            // The reset at the top of the region shows them again on a later call
                            // for another model.
                            Slot2dataGridView3.Columns[0].Visible = false;
                            Slot2dataGridView3.Columns[4].Visible = false;
                            Slot2dataGridView3.Columns[5].Visible = false;
                            Slot2dataGridView3.Columns[6].Visible = false;
                            Slot2dataGridView3.Columns[7].Visible = false;
                            Slot2dataGridView3.Columns[8].Visible = false;
                            Slot2dataGridView3.Columns[9].Visible = false;
                            Slot2dataGridView3.Columns[10].Visible = false;
                            Slot2dataGridView3.Columns[11].Visible = false;
                            Slot2dataGridView3.Columns[13].Visible = false;
                            Slot2dataGridView3.Columns[12].Visible = false;
                            Slot2dataGridView3.Columns[14].Visible = false;
                            Slot2dataGridView3.Columns[15].Visible = false;
                            break;
                        // Model 7 also leaves the channel count at 0. It adds a fixed 20 rows
                        // numbered 201–220.
                        case 7:
                            Global.ScanSlot2TotalChannel[2] = 0;
                            ScanSlot2FunctionTable[2] = GetFunctionTable(7, 0, 1, 0);
                            ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable(7, 0, 0, 0);
                            ScanSlot2Function_CurrentTable[2] = GetFunctionTable(7, 1, 0, 0);
                            // As with model 2, the row count is a literal and does not come from
                            // the stored channel count.
                            for (int i = 0; i < 20; i++)
                            {
                                rows[1] = 201 + i;
                                // The alarm columns get "NONE", the same as model 2.
                                rows[8] = "NONE";
                                rows[9] = "NONE";
                                rows[12] = "NONE";
                                rows[13] = "NONE";
                                ScanSlot2Table[2].Rows.Add(rows.ItemArray);

                                DataGridViewTextBoxCell CellName = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[2];
                                DataGridViewComboBoxCell CellFunction = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[3];
                                DataGridViewComboBoxCell CellRange = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[4];
                                DataGridViewComboBoxCell CellSpeed = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[5];
                                DataGridViewTextBoxCell CellChFactor = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[10];
                                DataGridViewComboBoxCell CellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[11];
                                DataGridViewComboBoxCell CellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[14];
                                DataGridViewTextBoxCell CellAlarmHighLimit = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[8];
                                DataGridViewTextBoxCell CellAlarmLowLimit = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[9];
                                DataGridViewTextBoxCell CellAlarmHighOut = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[13];
                                DataGridViewTextBoxCell CellAlarmLowOut = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[12];
                                DataGridViewTextBoxCell CellUnit = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[i].Cells[16];

                                CellName.MaxInputLength = 30;
                                CellChFactor.MaxInputLength = 3;
                                CellAlarmHighLimit.MaxInputLength = 20;
                                CellAlarmLowLimit.MaxInputLength = 20;
                                CellAlarmHighOut.MaxInputLength = 20;
                                CellAlarmLowOut.MaxInputLength = 20;
                                CellUnit.MaxInputLength = 30;

                                // The display defaults match model 2: "OFF" for function and
                                // "NONE" for the other combo cells.
                                CellFunction.DataSource = ScanSlot2FunctionTable[2];
                                CellFunction.Style.NullValue = "OFF";
                                CellRange.DataSource = ScanDCVRangeTable;
                                CellRange.Style.NullValue = "NONE";
                                CellSpeed.DataSource = ScanDCSpeedTable;
                                CellSpeed.Style.NullValue = "NONE";
                                CellAlarmMode.DataSource = ScanAlarmModeTable;
                                CellAlarmMode.Style.NullValue = "NONE";
                                CellAlarmOut.DataSource = ScanAlarmOutTable;
                                CellAlarmOut.Style.NullValue = "NONE";

                                // The per-row read-only pattern is unchanged.
                                Slot2dataGridView3.Rows[i].Cells[8].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[9].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[10].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[14].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[15].ReadOnly = true;
                            }
                            // The same twelve columns are hidden as for model 2, leaving CH,
                            // columns 2 and 3, and the fill column 16.
                            Slot2dataGridView3.Columns[0].Visible = false;
                            Slot2dataGridView3.Columns[4].Visible = false;
                            Slot2dataGridView3.Columns[5].Visible = false;
                            Slot2dataGridView3.Columns[6].Visible = false;
                            Slot2dataGridView3.Columns[7].Visible = false;
                            Slot2dataGridView3.Columns[8].Visible = false;
                            Slot2dataGridView3.Columns[9].Visible = false;
                            Slot2dataGridView3.Columns[10].Visible = false;
                            Slot2dataGridView3.Columns[11].Visible = false;
                            Slot2dataGridView3.Columns[13].Visible = false;
                            Slot2dataGridView3.Columns[12].Visible = false;
                            Slot2dataGridView3.Columns[14].Visible = false;
                            Slot2dataGridView3.Columns[15].Visible = false;
                            break;
                    }

                    // This runs for every model, including model values with no case, after the
                    // rows are in place.
                    ScanSlot2ChannelParameterPaserHandler ScanSlot2ChannelParameterPaserDelegate = new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser3);
                    // Control.Invoke runs the handler on the thread that owns the form and waits
                    // for it to return before this method continues.
                    this.Invoke(ScanSlot2ChannelParameterPaserDelegate, new object[] { true });
                    #endregion
                }
                else
                {
                    // The grid is disabled and its DataSource is cleared, so its rows disappear.
                    // ScanSlot2TableSource3 and ScanSlot2Table[2] keep their data.
                    Slot2dataGridView3.Enabled = false;
                    Slot2dataGridView3.DataSource = null;
                }
            }
            catch (System.Exception ex)
            {
                // Any exception from the try block is shown with its message. The title is
                // Traditional Chinese for 1, Simplified Chinese for 2, and "ERROR" for any other
                // value.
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
                // After the message box closes, FormTopMost is invoked on the form's thread twice,
                // first with true and then with false.
                FormTopMostHandler FormTopMostDelegate = new FormTopMostHandler(this.FormTopMost);
                this.Invoke(FormTopMostDelegate, new object[] { true });
                this.Invoke(FormTopMostDelegate, new object[] { false });
            }
            // The saved selections are written back here, after both the normal path and the catch
            // block, so the user's tab and sub-page return to what they were.
            InstrumentTabControl.SelectedIndex = TabSelectedIndex;
            SlotConfigure3.SelectedIndex = SlotConfigureSelectedIndex;
        }
        #endregion
    } //Class Finish
} //namespace Finish
