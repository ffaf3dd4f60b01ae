/*
 * Builds and fills the channel-configuration grid Slot1dataGridView3, which sits on the third
 * instrument tab (index 2), according to the card model stored in Global.ScanSlot1CardModel[2]. On
 * the first enable it creates the backing table with GetTable and binds it through
 * ScanSlot1TableSource3. It then swaps the preconfigured combo and button columns into fixed
 * positions and sets widths, fonts and edit behaviour. Every enable clears the table, adds one row
 * per channel with model-specific numbering, defaults and dropdown sources, and then runs
 * ScanSlot1ChannelParameterPaser3 on the UI thread. Disabling only unbinds and disables the grid,
 * and the tab selections changed along the way are put back at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Common;
using System.Drawing.Text;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// With en true, the table is rebuilt from nothing on every call, so any values held in
        /// ScanSlot1Table[2] are dropped before ScanSlot1ChannelParameterPaser3 runs. With en
        /// false, only the grid's enabled state and binding change. Index 2 into ScanSlot1Table,
        /// ScanSlot1TotalChannel, ScanSlot1CardModel and the three function-table arrays pairs with
        /// the controls suffixed 3 throughout the method. Any exception inside the try is turned
        /// into a message box rather than passed to the caller.
        /// </summary>
        private void EnableSlot1DataGridViewSource3(bool en)
        {
            // Both current selections are saved here and written back after the try/catch, so the
            // user's view comes back whether the build finishes or an error is shown.
            int insform_index = InstrumentTabControl.SelectedIndex;
            int scan3form_index = SlotConfigure3.SelectedIndex;

            try
            {
                // A page whose Parent is null is not part of the tab control and cannot be
                // selected, so it is attached again before the selection below.
                if (Instrument3TabPage.Parent == null)
                {
                    Instrument3TabPage.Parent = InstrumentTabControl;
                }
                // Switching to instrument tab 2 and its first sub-tab puts the grid on the
                // displayed page while its columns and rows are rebuilt. Both values are reset to
                // the saved ones at the end of the method.
                InstrumentTabControl.SelectedIndex = 2;
                SlotConfigure3.SelectedIndex = 0;

                // z walks the columns in the one-time setup, and o is the row and channel index in
                // every per-model loop of the switch.
                int z, o;
                if (en)
                {
                    // The layout block runs only while the BindingSource has no data. After the
                    // first build the binding source stays set, so later enables skip this block
                    // and reuse the columns, widths and handlers set up the first time, even if
                    // the card model has changed since.
                    if (ScanSlot1TableSource3.DataSource == null)
                    {
                        // The count is cleared before the table exists. Each case of the switch
                        // below then stores the real value, or leaves it at 0.
                        Global.ScanSlot1TotalChannel[2] = 0;
                        #region 設定 datagridview outo size
                        // Both paint handlers are detached before rebinding so they do not run
                        // against a half-built column set. Detaching also keeps the += further
                        // down from attaching a second copy. For models 2 and 7 the block that
                        // reattaches them is skipped, so they stay detached after this call.
                        Slot1dataGridView3.CellPainting -= Slot1dataGridView3_CellPainting;
                        Slot1dataGridView3.Paint -= Slot1dataGridView3_Paint;

                        // GetTable supplies a fresh table, which becomes ScanSlot1Table[2]. Data
                        // flows from the table through ScanSlot1TableSource3 to the grid, so a row
                        // added to the table later appears as a grid row at the same index, which
                        // every loop below depends on.
                        ScanSlot1Table[2] = GetTable();
                        ScanSlot1TableSource3.DataSource = ScanSlot1Table[2];
                        Slot1dataGridView3.DataSource = ScanSlot1TableSource3;

                        // The Function combo column is configured and swapped in for every model.
                        // DisplayMember and ValueMember name the fields of each cell's DataSource
                        // list, and DataPropertyName "Function" ties the column to the table field
                        // of that name.
                        ScanSlot1FunctionComboBox3.DisplayMember = "FunctionDisp";
                        ScanSlot1FunctionComboBox3.ValueMember = "FunctionVal";
                        ScanSlot1FunctionComboBox3.HeaderText = "Function";
                        ScanSlot1FunctionComboBox3.DataPropertyName = "Function";
                        ScanSlot1FunctionComboBox3.Name = "Function";
                        // AutoSizeMode None keeps the fixed widths assigned further down from
                        // being overridden by content sizing.
                        ScanSlot1FunctionComboBox3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        Slot1dataGridView3.Columns.Remove(Slot1dataGridView3.Columns[3]);
                        Slot1dataGridView3.Columns.Insert(3, ScanSlot1FunctionComboBox3);
                        // Models 2 and 7 skip everything up to the end of this block. Their Range,
                        // Speed, AlarmMode, AlarmOut and More columns are not swapped. Widths,
                        // fonts, sort modes, the doubled header and the edit settings are not
                        // applied, and the paint handlers are not reattached.
                        if (Global.ScanSlot1CardModel[2] != 2 && Global.ScanSlot1CardModel[2] != 7)
                        {
                            // The Range combo goes to index 4 and is bound to the "Range" field.
                            // Its per-row list, the DCV or the DCI range table, is assigned later
                            // in the model switch.
                            ScanSlot1RangeComboBox3.DisplayMember = "RangeDisp";
                            ScanSlot1RangeComboBox3.ValueMember = "RangeVal";
                            ScanSlot1RangeComboBox3.HeaderText = "Range";
                            ScanSlot1RangeComboBox3.DataPropertyName = "Range";
                            ScanSlot1RangeComboBox3.Name = "Range";
                            ScanSlot1RangeComboBox3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            Slot1dataGridView3.Columns.Remove(Slot1dataGridView3.Columns[4]);
                            Slot1dataGridView3.Columns.Insert(4, ScanSlot1RangeComboBox3);

                            // The Speed combo goes to index 5, bound to "Speed". Every model below
                            // gives its cells ScanDCSpeedTable with a "60/s" or "NONE"
                            // placeholder.
                            ScanSlot1SpeedComboBox3.DisplayMember = "SpeedDisp";
                            ScanSlot1SpeedComboBox3.ValueMember = "SpeedVal";
                            ScanSlot1SpeedComboBox3.HeaderText = "Speed";
                            ScanSlot1SpeedComboBox3.DataPropertyName = "Speed";
                            ScanSlot1SpeedComboBox3.Name = "Speed";
                            ScanSlot1SpeedComboBox3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            Slot1dataGridView3.Columns.Remove(Slot1dataGridView3.Columns[5]);
                            Slot1dataGridView3.Columns.Insert(5, ScanSlot1SpeedComboBox3);

                            // The AlarmMode combo replaces column 11. AutoComplete lets characters
                            // typed into the cell match an entry in its list.
                            ScanSlot1AlarmModeComboBox3.DisplayMember = "AlarmModeDisp";
                            ScanSlot1AlarmModeComboBox3.ValueMember = "AlarmModeVal";
                            ScanSlot1AlarmModeComboBox3.HeaderText = "AlarmMode";
                            ScanSlot1AlarmModeComboBox3.DataPropertyName = "AlarmMode";
                            ScanSlot1AlarmModeComboBox3.Name = "AlarmMode";
                            ScanSlot1AlarmModeComboBox3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            ScanSlot1AlarmModeComboBox3.AutoComplete = true;
                            Slot1dataGridView3.Columns.Remove(Slot1dataGridView3.Columns[11]);
                            Slot1dataGridView3.Columns.Insert(11, ScanSlot1AlarmModeComboBox3);

                            // The AlarmOut combo replaces column 14. Its cells are made read-only
                            // on each row further down, so the value is shown but not edited
                            // directly in the grid.
                            ScanSlot1AlarmOutComboBox3.DisplayMember = "AlarmOutDisp";
                            ScanSlot1AlarmOutComboBox3.ValueMember = "AlarmOutVal";
                            ScanSlot1AlarmOutComboBox3.HeaderText = "AlarmOut";
                            ScanSlot1AlarmOutComboBox3.DataPropertyName = "AlarmOut";
                            ScanSlot1AlarmOutComboBox3.Name = "AlarmOut";
                            ScanSlot1AlarmOutComboBox3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            Slot1dataGridView3.Columns.Remove(Slot1dataGridView3.Columns[14]);
                            Slot1dataGridView3.Columns.Insert(14, ScanSlot1AlarmOutComboBox3);

                            // A button column replaces column 6. With UseColumnTextForButtonValue
                            // true, every button shows "...." instead of the bound MeasureMore
                            // value.
                            ScanSlot1MeasureMoreButton3.HeaderText = "More";
                            ScanSlot1MeasureMoreButton3.DataPropertyName = "MeasureMore";
                            ScanSlot1MeasureMoreButton3.Name = "MeasureMore";
                            ScanSlot1MeasureMoreButton3.Text = "....";
                            ScanSlot1MeasureMoreButton3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            ScanSlot1MeasureMoreButton3.UseColumnTextForButtonValue = true;
                            Slot1dataGridView3.Columns.Remove(Slot1dataGridView3.Columns[6]);
                            Slot1dataGridView3.Columns.Insert(6, ScanSlot1MeasureMoreButton3);

                            // A second button column replaces column 15, bound to "AlarmMore" and
                            // drawn the same way as the one at index 6.
                            ScanSlot1AlarmMoreButton3.HeaderText = "More";
                            ScanSlot1AlarmMoreButton3.DataPropertyName = "AlarmMore";
                            ScanSlot1AlarmMoreButton3.Name = "AlarmMore";
                            ScanSlot1AlarmMoreButton3.Text = "....";
                            ScanSlot1AlarmMoreButton3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            ScanSlot1AlarmMoreButton3.UseColumnTextForButtonValue = true;
                            Slot1dataGridView3.Columns.Remove(Slot1dataGridView3.Columns[15]);
                            Slot1dataGridView3.Columns.Insert(15, ScanSlot1AlarmMoreButton3);

                            // This header height of 20 is doubled to 40 further down, once height
                            // resizing is disabled.
                            Slot1dataGridView3.ColumnHeadersHeight = 20;
                            Slot1dataGridView3.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
                            // New Font objects are created on each first build. Headers and rows
                            // both use 9.5-point Arial Narrow, bold in the header.
                            Slot1dataGridView3.ColumnHeadersDefaultCellStyle.Font = new Font("Arial Narrow", (float)9.5, FontStyle.Bold);

                            // The RowTemplate height applies to rows created after this point,
                            // which includes every row the switch adds.
                            Slot1dataGridView3.RowTemplate.Height = 20;
                            Slot1dataGridView3.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            Slot1dataGridView3.RowsDefaultCellStyle.Font = new Font("Arial Narrow", (float)9.5, FontStyle.Regular);

                            // These are fixed widths for columns 0 to 15 and add up to 970 pixels.
                            // Column 1 gets the header "CH" because the switch stores the channel
                            // number (101, 102, and so on) in field 1.
                            Slot1dataGridView3.Columns[0].Width = 40;
                            Slot1dataGridView3.Columns[1].Width = 40;
                            Slot1dataGridView3.Columns[1].HeaderText = "CH";
                            Slot1dataGridView3.Columns[2].Width = 100;
                            Slot1dataGridView3.Columns[3].Width = 80;
                            Slot1dataGridView3.Columns[4].Width = 80;
                            Slot1dataGridView3.Columns[5].Width = 80;
                            Slot1dataGridView3.Columns[6].Width = 40;
                            Slot1dataGridView3.Columns[7].Width = 40;
                            Slot1dataGridView3.Columns[8].Width = 60;
                            Slot1dataGridView3.Columns[9].Width = 60;
                            Slot1dataGridView3.Columns[10].Width = 40;
                            Slot1dataGridView3.Columns[11].Width = 80;
                            Slot1dataGridView3.Columns[12].Width = 60;
                            Slot1dataGridView3.Columns[13].Width = 60;
                            Slot1dataGridView3.Columns[14].Width = 70;
                            Slot1dataGridView3.Columns[15].Width = 40;
                            // Column 16 starts at its minimum width, and Fill mode then gives it
                            // whatever horizontal space is left beyond the 970 fixed pixels. It
                            // never becomes narrower than that minimum.
                            Slot1dataGridView3.Columns[16].Width = Slot1dataGridView3.Columns[16].MinimumWidth;
                            Slot1dataGridView3.Columns[16].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                            #endregion

                            // Column 1 holds the channel number written by the switch, so it is
                            // locked against user edits.
                            Slot1dataGridView3.Columns[1].ReadOnly = true;
                            // Sorting is turned off on every column so that grid row o always
                            // matches table row o. The loops address Slot1dataGridView3.Rows[o]
                            // right after adding table row o, and a sorted view would separate the
                            // two.
                            for (z = 0; z < Slot1dataGridView3.ColumnCount; z++)
                            {
                                Slot1dataGridView3.Columns[z].SortMode = DataGridViewColumnSortMode.NotSortable;
                            }
                            // With height resizing disabled, the doubled value sticks: 20 × 2 = 40
                            // pixels. Bottom-centred header text then sits in the lower half,
                            // leaving the upper half of each header free of text.
                            Slot1dataGridView3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                            Slot1dataGridView3.ColumnHeadersHeight = Slot1dataGridView3.ColumnHeadersHeight * 2;
                            Slot1dataGridView3.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;

                            // The handlers are reattached only after the column layout and header
                            // height are final.
                            Slot1dataGridView3.CellPainting += Slot1dataGridView3_CellPainting;
                            Slot1dataGridView3.Paint += Slot1dataGridView3_Paint;

                            // EditOnEnter starts editing as soon as a cell gets focus. Full-row
                            // multi-select lets several channels be picked together.
                            // AllowUserToAddRows false keeps the rows limited to those the switch
                            // creates.
                            Slot1dataGridView3.ReadOnly = false;
                            Slot1dataGridView3.EditMode = DataGridViewEditMode.EditOnEnter;
                            Slot1dataGridView3.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                            Slot1dataGridView3.MultiSelect = true;
                            Slot1dataGridView3.AllowUserToAddRows = false;
                            Slot1dataGridView3.AllowUserToResizeRows = false;
                            // Row headers are given a width of 4 and then hidden.
                            Slot1dataGridView3.RowHeadersWidth = 4;
                            Slot1dataGridView3.RowHeadersVisible = false;//不要顯示選行列是哪一個.
                            // The grid is enabled inside the layout block only, so for models 2
                            // and 7 this line does not run.
                            Slot1dataGridView3.Enabled = true;
                        }
                    }
                    // Every enable starts from an empty table. If the model matches no case of the
                    // switch, the grid stays empty.
                    ScanSlot1Table[2].Rows.Clear();
                    // One template row is created but never added itself. Each pass changes a few
                    // of its fields and adds a copy of its ItemArray, so fields never set keep the
                    // table's default values, and values set in one pass carry into the next
                    // unless overwritten.
                    DataRow ScanSlot1Table_NewRow = ScanSlot1Table[2].NewRow();
                    // Columns 0 and 4 to 15 are made visible for every model, undoing a hide left
                    // by an earlier model 2 or 7 build. Cases 2 and 7 hide the same set again
                    // after filling their rows. Columns 1, 2, 3 and 16 are never hidden here.
                    Slot1dataGridView3.Columns[0].Visible = true;
                    Slot1dataGridView3.Columns[4].Visible = true;
                    Slot1dataGridView3.Columns[5].Visible = true;
                    Slot1dataGridView3.Columns[6].Visible = true;
                    Slot1dataGridView3.Columns[7].Visible = true;
                    Slot1dataGridView3.Columns[8].Visible = true;
                    Slot1dataGridView3.Columns[9].Visible = true;
                    Slot1dataGridView3.Columns[10].Visible = true;
                    Slot1dataGridView3.Columns[11].Visible = true;
                    Slot1dataGridView3.Columns[13].Visible = true;
                    Slot1dataGridView3.Columns[12].Visible = true;
                    Slot1dataGridView3.Columns[14].Visible = true;
                    Slot1dataGridView3.Columns[15].Visible = true;

                    // Each case sets the channel count and three function tables through
                    // GetFunctionTable, with the model number as the first argument, then adds one
                    // row per channel. Models 1, 3, 4, 5 and 6 seed fields 8, 9, 12 and 13 with
                    // the doubles 1, 0, -1 and 1, while models 2 and 7 store "NONE" there and hide
                    // most columns. Any other model value adds no rows and leaves
                    // ScanSlot1TotalChannel[2] unchanged.
                    switch (DAQ_Data_Logger.Global.ScanSlot1CardModel[2])
                    {
                        case 1:
                            #region 2010型號處理
                            // Model 1 has 22 channels, numbered 101 to 122.
                            Global.ScanSlot1TotalChannel[2] = 22;//配置的通道Slot1TotoalChannel
                            // The three lists for a model differ only in the second and third
                            // arguments passed to GetFunctionTable. Which one a row's Function
                            // cell gets depends on its index.
                            ScanSlot1FunctionTable[2] = GetFunctionTable(1, 0, 1, 0);
                            ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(1, 0, 0, 0); ;
                            ScanSlot1Function_CurrentTable[2] = GetFunctionTable(1, 1, 0, 0); ;

                            // The loop makes 23 passes, but the test inside admits only o = 0 to
                            // 21. The final pass at o = 22 therefore adds nothing, and the table
                            // ends with 22 rows.
                            for (o = 0; o < (Global.ScanSlot1TotalChannel[2] + 1); o++)
                            {
                                if (o < Global.ScanSlot1TotalChannel[2])
                                {
                                    // Channel numbers are 101 plus the index, so o = 0 gives 101
                                    // and o = 21 gives 122.
                                    ScanSlot1Table_NewRow[1] = 101 + o;
                                    // Every model-1 row gets 1 in field 8, 0 in field 9, -1 in
                                    // field 12 and 1 in field 13, all as doubles.
                                    ScanSlot1Table_NewRow[8] = 1d;
                                    ScanSlot1Table_NewRow[9] = 0d;
                                    ScanSlot1Table_NewRow[12] = -1d;
                                    ScanSlot1Table_NewRow[13] = 1d;
                                    // Rows.Add with the ItemArray copy creates a new table row.
                                    // Because the grid is bound, that row appears at grid index o
                                    // immediately, and the casts below read it.
                                    ScanSlot1Table[2].Rows.Add(ScanSlot1Table_NewRow.ItemArray); //把現在立即新增的資料表列, 加到資料表格集合中
                                    // Each cell is cast to the type its column should hold after
                                    // the swaps above. A cell of another type raises
                                    // InvalidCastException, which goes to the catch and stops the
                                    // build, keeping only the rows added so far.
                                    DataGridViewTextBoxCell CellChannelLabel = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[2];
                                    DataGridViewComboBoxCell CellChannelFunction = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[3];
                                    DataGridViewComboBoxCell CellChannelRange = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[4];
                                    DataGridViewComboBoxCell CellChannelSpeed = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[5];
                                    DataGridViewTextBoxCell CellChannelAlarmDelay = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[10];
                                    DataGridViewComboBoxCell CellChannelAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[11];
                                    DataGridViewComboBoxCell CellChannelAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[14];
                                    DataGridViewTextBoxCell CellChannelAlarmHighLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[8];
                                    DataGridViewTextBoxCell CellChannelAlarmLowLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[9];
                                    DataGridViewTextBoxCell CellChannelDataSetLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[13];
                                    DataGridViewTextBoxCell CellChannelAdjAmount = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[12];
                                    DataGridViewTextBoxCell CellChannelSafeLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[16];
                                    // These cap the typed length: label 30 characters, alarm delay
                                    // 3, the two alarm limits, field 13 and the adjust amount 20
                                    // each, and column 16 30.
                                    CellChannelLabel.MaxInputLength = 30;
                                    CellChannelAlarmDelay.MaxInputLength = 3;
                                    CellChannelAlarmHighLimit.MaxInputLength = 20;
                                    CellChannelAlarmLowLimit.MaxInputLength = 20;
                                    CellChannelDataSetLimit.MaxInputLength = 20;
                                    CellChannelAdjAmount.MaxInputLength = 20;
                                    CellChannelSafeLimit.MaxInputLength = 30;

                                    // Rows 0 to 19 take DC-voltage settings. Rows 0 to 9 get the
                                    // full function list and rows 10 to 19 the NoOHM4 list.
                                    if (o >= 0 && o < 20)
                                    {
                                        //以插入模組型號來組態
                                        if (o < 10)
                                        {
                                            CellChannelFunction.DataSource = ScanSlot1FunctionTable[2];
                                        }
                                        else
                                        {
                                            CellChannelFunction.DataSource = ScanSlot1FunctionNoOHM4Table[2];
                                        }
                                        // NullValue is the text a cell shows while its value is
                                        // null or DBNull. It sets no value in the table, so a
                                        // fresh row displays "DCV", "Auto", "60/s", "OFF" and
                                        // "Alarm1" while those fields stay empty.
                                        CellChannelFunction.Style.NullValue = "DCV";
                                        // Each combo cell gets its own DataSource, so rows in the
                                        // same column can offer different lists. Here the voltage
                                        // rows use ScanDCVRangeTable.
                                        CellChannelRange.DataSource = ScanDCVRangeTable;
                                        CellChannelRange.Style.NullValue = "Auto";
                                        CellChannelSpeed.DataSource = ScanDCSpeedTable;
                                        CellChannelSpeed.Style.NullValue = "60/s";

                                        CellChannelAlarmMode.DataSource = ScanAlarmModeTable;
                                        CellChannelAlarmMode.Style.NullValue = "OFF";
                                        CellChannelAlarmOut.DataSource = ScanAlarmOutTable;
                                        CellChannelAlarmOut.Style.NullValue = "Alarm1";
                                    }
                                    else if (o >= 20 && o < 22)
                                    {
                                        //以插入模組型號來組態 
                                        CellChannelFunction.DataSource = ScanSlot1Function_CurrentTable[2];
                                        // Rows 20 and 21 (channels 121 and 122) use the current
                                        // list with ScanDCIRangeTable and show "DCI" until a value
                                        // is stored.
                                        CellChannelFunction.Style.NullValue = "DCI";
                                        CellChannelRange.DataSource = ScanDCIRangeTable;
                                        CellChannelRange.Style.NullValue = "Auto";
                                        CellChannelSpeed.DataSource = ScanDCSpeedTable;
                                        CellChannelSpeed.Style.NullValue = "60/s";
                                        CellChannelAlarmMode.DataSource = ScanAlarmModeTable;
                                        CellChannelAlarmMode.Style.NullValue = "OFF";
                                        CellChannelAlarmOut.DataSource = ScanAlarmOutTable;
                                        CellChannelAlarmOut.Style.NullValue = "Alarm1";
                                    }

                                    // Cells 8, 9, 10, 12, 13, 14 and 15 start read-only on every
                                    // row. Among the configured cells, the label, function, range,
                                    // speed, alarm mode and column 16 stay editable.
                                    Slot1dataGridView3.Rows[o].Cells[8].ReadOnly = true;//Alarm Limit High
                                    Slot1dataGridView3.Rows[o].Cells[9].ReadOnly = true;//Alarm Limit Low
                                    Slot1dataGridView3.Rows[o].Cells[10].ReadOnly = true;//Alarm Dealy
                                    Slot1dataGridView3.Rows[o].Cells[12].ReadOnly = true;//Adjust Amount.
                                    Slot1dataGridView3.Rows[o].Cells[13].ReadOnly = true;//<-設定與設備
                                    Slot1dataGridView3.Rows[o].Cells[14].ReadOnly = true;
                                    Slot1dataGridView3.Rows[o].Cells[15].ReadOnly = true;
                                }
                            }
                            break;
                        #endregion
                        case 3:
                            #region 2015型號處理
                            // Model 3 has 20 channels, numbered 101 to 120.
                            Global.ScanSlot1TotalChannel[2] = 20;//配置的通道Slot1TotoalChannel
                            ScanSlot1FunctionTable[2] = GetFunctionTable(3, 0, 1, 0);
                            ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(3, 0, 0, 0); ;
                            ScanSlot1Function_CurrentTable[2] = GetFunctionTable(3, 1, 0, 0); ;

                            // Unlike model 1, the loop bound equals the channel count, so every
                            // pass adds a row.
                            for (o = 0; o < Global.ScanSlot1TotalChannel[2]; o++)
                            {
                                ScanSlot1Table_NewRow[1] = 101 + o;
                                ScanSlot1Table_NewRow[8] = 1d;
                                ScanSlot1Table_NewRow[9] = 0d;
                                ScanSlot1Table_NewRow[12] = -1d;
                                ScanSlot1Table_NewRow[13] = 1d;
                                // Each pass adds one copy of the template row before its grid
                                // cells are read.
                                ScanSlot1Table[2].Rows.Add(ScanSlot1Table_NewRow.ItemArray); //把現在立即新增的資料表列, 加到資料表格集合中
                                DataGridViewTextBoxCell CellChannelLabel = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[2];
                                DataGridViewComboBoxCell CellChannelFunction = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[3];
                                DataGridViewComboBoxCell CellChannelRange = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[4];
                                DataGridViewComboBoxCell CellChannelSpeed = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[5];
                                DataGridViewTextBoxCell CellChannelAlarmDelay = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[10];
                                DataGridViewComboBoxCell CellChannelAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[11];
                                DataGridViewComboBoxCell CellChannelAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[14];
                                DataGridViewTextBoxCell CellChannelAlarmHighLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[8];
                                DataGridViewTextBoxCell CellChannelAlarmLowLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[9];
                                DataGridViewTextBoxCell CellChannelDataSetLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[13];
                                DataGridViewTextBoxCell CellChannelAdjAmount = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[12];
                                DataGridViewTextBoxCell CellChannelSafeLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[16];
                                CellChannelLabel.MaxInputLength = 30;
                                CellChannelAlarmDelay.MaxInputLength = 3;
                                CellChannelAlarmHighLimit.MaxInputLength = 20;
                                CellChannelAlarmLowLimit.MaxInputLength = 20;
                                CellChannelDataSetLimit.MaxInputLength = 20;
                                CellChannelAdjAmount.MaxInputLength = 20;
                                CellChannelSafeLimit.MaxInputLength = 30;

                                // This test always holds inside the loop. Rows 0 to 9 get the full
                                // list and rows 10 to 19 the NoOHM4 list, and all of them are
                                // DC-voltage rows.
                                if (o >= 0 && o < Global.ScanSlot1TotalChannel[2])
                                {
                                    //以插入模組型號來組態
                                    if (o < 10)
                                    {
                                        CellChannelFunction.DataSource = ScanSlot1FunctionTable[2];
                                    }
                                    else
                                    {
                                        CellChannelFunction.DataSource = ScanSlot1FunctionNoOHM4Table[2];
                                    }
                                    CellChannelFunction.Style.NullValue = "DCV";
                                    CellChannelRange.DataSource = ScanDCVRangeTable;
                                    CellChannelRange.Style.NullValue = "Auto";
                                    CellChannelSpeed.DataSource = ScanDCSpeedTable;
                                    CellChannelSpeed.Style.NullValue = "60/s";
                                    CellChannelAlarmMode.DataSource = ScanAlarmModeTable;
                                    CellChannelAlarmMode.Style.NullValue = "OFF";
                                    CellChannelAlarmOut.DataSource = ScanAlarmOutTable;
                                    CellChannelAlarmOut.Style.NullValue = "Alarm1";
                                }
                                // These are the same seven read-only cells as in model 1.
                                Slot1dataGridView3.Rows[o].Cells[8].ReadOnly = true;//Alarm Limit High
                                Slot1dataGridView3.Rows[o].Cells[9].ReadOnly = true;//Alarm Limit Low
                                Slot1dataGridView3.Rows[o].Cells[10].ReadOnly = true;//Alarm Dealy
                                Slot1dataGridView3.Rows[o].Cells[12].ReadOnly = true;//Adjust Amount.
                                Slot1dataGridView3.Rows[o].Cells[13].ReadOnly = true;//<-設定與設備
                                Slot1dataGridView3.Rows[o].Cells[14].ReadOnly = true;
                                Slot1dataGridView3.Rows[o].Cells[15].ReadOnly = true;
                            }
                            break;
                        #endregion
                        case 5:
                            #region 2020_6H
                            // Model 5 has 40 channels, numbered 101 to 140. Every row uses the
                            // full function list and the DCV ranges.
                            Global.ScanSlot1TotalChannel[2] = 40;//配置的通道Slot1TotoalChannel
                            ScanSlot1FunctionTable[2] = GetFunctionTable(5, 0, 1, 0);
                            ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(5, 0, 0, 0); ;
                            ScanSlot1Function_CurrentTable[2] = GetFunctionTable(5, 1, 0, 0); ;

                            for (o = 0; o < Global.ScanSlot1TotalChannel[2]; o++)
                            {
                                ScanSlot1Table_NewRow[1] = 101 + o;
                                ScanSlot1Table_NewRow[8] = 1d;
                                ScanSlot1Table_NewRow[9] = 0d;
                                ScanSlot1Table_NewRow[12] = -1d;
                                ScanSlot1Table_NewRow[13] = 1d;
                                ScanSlot1Table[2].Rows.Add(ScanSlot1Table_NewRow.ItemArray); //把現在立即新增的資料表列, 加到資料表格集合中
                                DataGridViewTextBoxCell CellChannelLabel = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[2];
                                DataGridViewComboBoxCell CellChannelFunction = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[3];
                                DataGridViewComboBoxCell CellChannelRange = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[4];
                                DataGridViewComboBoxCell CellChannelSpeed = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[5];
                                DataGridViewTextBoxCell CellChannelAlarmDelay = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[10];
                                DataGridViewComboBoxCell CellChannelAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[11];
                                DataGridViewComboBoxCell CellChannelAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[14];
                                DataGridViewTextBoxCell CellChannelAlarmHighLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[8];
                                DataGridViewTextBoxCell CellChannelAlarmLowLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[9];
                                DataGridViewTextBoxCell CellChannelDataSetLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[13];
                                DataGridViewTextBoxCell CellChannelAdjAmount = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[12];
                                DataGridViewTextBoxCell CellChannelSafeLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[16];
                                CellChannelLabel.MaxInputLength = 30;
                                CellChannelAlarmDelay.MaxInputLength = 3;
                                CellChannelAlarmHighLimit.MaxInputLength = 20;
                                CellChannelAlarmLowLimit.MaxInputLength = 20;
                                CellChannelDataSetLimit.MaxInputLength = 20;
                                CellChannelAdjAmount.MaxInputLength = 20;
                                CellChannelSafeLimit.MaxInputLength = 30;

                                // This test always holds inside the loop, and no row of this model
                                // gets the current list.
                                if (o >= 0 && o < Global.ScanSlot1TotalChannel[2])
                                {
                                    CellChannelFunction.DataSource = ScanSlot1FunctionTable[2];
                                    CellChannelFunction.Style.NullValue = "DCV";
                                    CellChannelRange.DataSource = ScanDCVRangeTable;
                                    CellChannelRange.Style.NullValue = "Auto";
                                    CellChannelSpeed.DataSource = ScanDCSpeedTable;
                                    CellChannelSpeed.Style.NullValue = "60/s";
                                    CellChannelAlarmMode.DataSource = ScanAlarmModeTable;
                                    CellChannelAlarmMode.Style.NullValue = "OFF";
                                    CellChannelAlarmOut.DataSource = ScanAlarmOutTable;
                                    CellChannelAlarmOut.Style.NullValue = "Alarm1";
                                }
                                Slot1dataGridView3.Rows[o].Cells[8].ReadOnly = true;//Alarm Limit High
                                Slot1dataGridView3.Rows[o].Cells[9].ReadOnly = true;//Alarm Limit Low
                                Slot1dataGridView3.Rows[o].Cells[10].ReadOnly = true;//Alarm Dealy
                                Slot1dataGridView3.Rows[o].Cells[12].ReadOnly = true;//Adjust Amount.
                                Slot1dataGridView3.Rows[o].Cells[13].ReadOnly = true;//<-設定與設備
                                Slot1dataGridView3.Rows[o].Cells[14].ReadOnly = true;
                                Slot1dataGridView3.Rows[o].Cells[15].ReadOnly = true;
                            }
                            break;
                        #endregion
                        case 6:
                            #region 2020_8C
                            // Model 6 has 16 channels, numbered 101 to 116.
                            Global.ScanSlot1TotalChannel[2] = 16;//配置的通道Slot1TotoalChannel
                            ScanSlot1FunctionTable[2] = GetFunctionTable(6, 0, 1, 0);
                            ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(6, 0, 0, 0); ;
                            ScanSlot1Function_CurrentTable[2] = GetFunctionTable(6, 1, 0, 0); ;

                            for (o = 0; o < Global.ScanSlot1TotalChannel[2]; o++)
                            {
                                ScanSlot1Table_NewRow[1] = 101 + o;
                                ScanSlot1Table_NewRow[8] = 1d;
                                ScanSlot1Table_NewRow[9] = 0d;
                                ScanSlot1Table_NewRow[12] = -1d;
                                ScanSlot1Table_NewRow[13] = 1d;
                                ScanSlot1Table[2].Rows.Add(ScanSlot1Table_NewRow.ItemArray); //把現在立即新增的資料表列, 加到資料表格集合中
                                DataGridViewTextBoxCell CellChannelLabel = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[2];
                                DataGridViewComboBoxCell CellChannelFunction = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[3];
                                DataGridViewComboBoxCell CellChannelRange = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[4];
                                DataGridViewComboBoxCell CellChannelSpeed = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[5];
                                DataGridViewTextBoxCell CellChannelAlarmDelay = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[10];
                                DataGridViewComboBoxCell CellChannelAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[11];
                                DataGridViewComboBoxCell CellChannelAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[14];
                                DataGridViewTextBoxCell CellChannelAlarmHighLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[8];
                                DataGridViewTextBoxCell CellChannelAlarmLowLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[9];
                                DataGridViewTextBoxCell CellChannelDataSetLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[13];
                                DataGridViewTextBoxCell CellChannelAdjAmount = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[12];
                                DataGridViewTextBoxCell CellChannelSafeLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[16];
                                CellChannelLabel.MaxInputLength = 30;
                                CellChannelAlarmDelay.MaxInputLength = 3;
                                CellChannelAlarmHighLimit.MaxInputLength = 20;
                                CellChannelAlarmLowLimit.MaxInputLength = 20;
                                CellChannelDataSetLimit.MaxInputLength = 20;
                                CellChannelAdjAmount.MaxInputLength = 20;
                                CellChannelSafeLimit.MaxInputLength = 30;

                                if (o >= 0 && o < Global.ScanSlot1TotalChannel[2])
                                {
                                    // Rows 0 to 7 (channels 101 to 108) get the full list, and
                                    // rows 8 to 15 (channels 109 to 116) get the NoOHM4 list.
                                    if (o < 8)
                                    {
                                        CellChannelFunction.DataSource = ScanSlot1FunctionTable[2];
                                    }
                                    else
                                    {
                                        CellChannelFunction.DataSource = ScanSlot1FunctionNoOHM4Table[2];
                                    }
                                    CellChannelFunction.Style.NullValue = "DCV";
                                    CellChannelRange.DataSource = ScanDCVRangeTable;
                                    CellChannelRange.Style.NullValue = "Auto";
                                    CellChannelSpeed.DataSource = ScanDCSpeedTable;
                                    CellChannelSpeed.Style.NullValue = "60/s";
                                    CellChannelAlarmMode.DataSource = ScanAlarmModeTable;
                                    CellChannelAlarmMode.Style.NullValue = "OFF";
                                    CellChannelAlarmOut.DataSource = ScanAlarmOutTable;
                                    CellChannelAlarmOut.Style.NullValue = "Alarm1";
                                }
                                Slot1dataGridView3.Rows[o].Cells[8].ReadOnly = true;//Alarm Limit High
                                Slot1dataGridView3.Rows[o].Cells[9].ReadOnly = true;//Alarm Limit Low
                                Slot1dataGridView3.Rows[o].Cells[10].ReadOnly = true;//Alarm Dealy
                                Slot1dataGridView3.Rows[o].Cells[12].ReadOnly = true;//Adjust Amount.
                                Slot1dataGridView3.Rows[o].Cells[13].ReadOnly = true;//<-設定與設備
                                Slot1dataGridView3.Rows[o].Cells[14].ReadOnly = true;
                                Slot1dataGridView3.Rows[o].Cells[15].ReadOnly = true;
                            }
                            break;
                        #endregion
                        case 4:
                            #region 2018型號處理
                            // Model 4 has 10 channels, numbered 101 to 110.
                            Global.ScanSlot1TotalChannel[2] = 10;//配置的通道Slot1TotoalChannel
                            ScanSlot1FunctionTable[2] = GetFunctionTable(4, 0, 1, 0);
                            ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(4, 0, 0, 0); ;
                            ScanSlot1Function_CurrentTable[2] = GetFunctionTable(4, 1, 0, 0); ;

                            for (o = 0; o < Global.ScanSlot1TotalChannel[2]; o++)
                            {
                                ScanSlot1Table_NewRow[1] = 101 + o;
                                ScanSlot1Table_NewRow[8] = 1d;
                                ScanSlot1Table_NewRow[9] = 0d;
                                ScanSlot1Table_NewRow[12] = -1d;
                                ScanSlot1Table_NewRow[13] = 1d;
                                ScanSlot1Table[2].Rows.Add(ScanSlot1Table_NewRow.ItemArray); //把現在立即新增的資料表列, 加到資料表格集合中
                                DataGridViewTextBoxCell CellChannelLabel = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[2];
                                DataGridViewComboBoxCell CellChannelFunction = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[3];
                                DataGridViewComboBoxCell CellChannelRange = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[4];
                                DataGridViewComboBoxCell CellChannelSpeed = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[5];
                                DataGridViewTextBoxCell CellChannelAlarmDelay = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[10];
                                DataGridViewComboBoxCell CellChannelAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[11];
                                DataGridViewComboBoxCell CellChannelAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[14];
                                DataGridViewTextBoxCell CellChannelAlarmHighLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[8];
                                DataGridViewTextBoxCell CellChannelAlarmLowLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[9];
                                DataGridViewTextBoxCell CellChannelDataSetLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[13];
                                DataGridViewTextBoxCell CellChannelAdjAmount = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[12];
                                DataGridViewTextBoxCell CellChannelSafeLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[16];
                                CellChannelLabel.MaxInputLength = 30;
                                CellChannelAlarmDelay.MaxInputLength = 3;
                                CellChannelAlarmHighLimit.MaxInputLength = 20;
                                CellChannelAlarmLowLimit.MaxInputLength = 20;
                                CellChannelDataSetLimit.MaxInputLength = 20;
                                CellChannelAdjAmount.MaxInputLength = 20;
                                CellChannelSafeLimit.MaxInputLength = 30;

                                if (o >= 0 && o < Global.ScanSlot1TotalChannel[2])
                                {
                                    // There are three bands. Rows 0 to 3 get the full list and
                                    // rows 4 to 7 the NoOHM4 list, both showing DCV. Rows 8 and 9
                                    // (channels 109 and 110) get the current list and DCI ranges.
                                    // For example, o = 5 gives channel 106 with the NoOHM4 list.
                                    if (o < 8)
                                    {
                                        if (o < 4)
                                        {
                                            CellChannelFunction.DataSource = ScanSlot1FunctionTable[2];
                                        }
                                        else
                                        {
                                            CellChannelFunction.DataSource = ScanSlot1FunctionNoOHM4Table[2];
                                        }
                                        CellChannelFunction.Style.NullValue = "DCV";
                                        CellChannelRange.DataSource = ScanDCVRangeTable;
                                        CellChannelRange.Style.NullValue = "Auto";
                                        CellChannelSpeed.DataSource = ScanDCSpeedTable;
                                        CellChannelSpeed.Style.NullValue = "60/s";
                                        CellChannelAlarmMode.DataSource = ScanAlarmModeTable;
                                        CellChannelAlarmMode.Style.NullValue = "OFF";
                                        CellChannelAlarmOut.DataSource = ScanAlarmOutTable;
                                        CellChannelAlarmOut.Style.NullValue = "Alarm1";
                                    }
                                    else if (o >= 8 && o < 10)
                                    {
                                        CellChannelFunction.DataSource = ScanSlot1Function_CurrentTable[2];
                                        CellChannelFunction.Style.NullValue = "DCI";
                                        CellChannelRange.DataSource = ScanDCIRangeTable;
                                        CellChannelRange.Style.NullValue = "Auto";
                                        CellChannelSpeed.DataSource = ScanDCSpeedTable;
                                        CellChannelSpeed.Style.NullValue = "60/s";
                                        CellChannelAlarmMode.DataSource = ScanAlarmModeTable;
                                        CellChannelAlarmMode.Style.NullValue = "OFF";
                                        CellChannelAlarmOut.DataSource = ScanAlarmOutTable;
                                        CellChannelAlarmOut.Style.NullValue = "Alarm1";
                                    }
                                }
                                Slot1dataGridView3.Rows[o].Cells[8].ReadOnly = true;//Alarm Limit High
                                Slot1dataGridView3.Rows[o].Cells[9].ReadOnly = true;//Alarm Limit Low
                                Slot1dataGridView3.Rows[o].Cells[10].ReadOnly = true;//Alarm Dealy
                                Slot1dataGridView3.Rows[o].Cells[12].ReadOnly = true;//Adjust Amount.
                                Slot1dataGridView3.Rows[o].Cells[13].ReadOnly = true;//<-設定與設備
                                Slot1dataGridView3.Rows[o].Cells[14].ReadOnly = true;
                                Slot1dataGridView3.Rows[o].Cells[15].ReadOnly = true;
                            }
                            break;
                        #endregion
                        case 2:
                            #region 卡號2: v9.35 差異 1--2019 RT/PT模組 通道數
                            // Model 2 adds 32 rows but leaves ScanSlot1TotalChannel[2] at 0, so
                            // code that reads this count sees zero channels for this model rather
                            // than 32.
                            Global.ScanSlot1TotalChannel[2] = 0;//配置的通道Slot1TotoalChannel
                            // The three lists are built as for the other models, but only
                            // ScanSlot1FunctionTable[2] is assigned to cells in this case.
                            ScanSlot1FunctionTable[2] = GetFunctionTable(2, 0, 1, 0);
                            ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(2, 0, 0, 0); ;
                            ScanSlot1Function_CurrentTable[2] = GetFunctionTable(2, 1, 0, 0); ;
                            //配置32通道

                            for (o = 0; o < 32; o++)
                            {
                                // Channel numbers come in four banks of eight, each starting at
                                // x1. o = 0 to 7 gives 111 to 118, 8 to 15 gives 121 to 128, 16 to
                                // 23 gives 131 to 138, and 24 to 31 gives 141 to 148. For example,
                                // o = 10 gives 121 + (10 − 8) = 123.
                                if (o >= 0 && o <= 7)
                                {
                                    ScanSlot1Table_NewRow[1] = 111 + o;//index
                                }
                                else if (o >= 8 && o <= 15)
                                {

                                    ScanSlot1Table_NewRow[1] = 121 + (o - 8);//index
                                }
                                else if (o >= 16 && o <= 23)
                                {

                                    ScanSlot1Table_NewRow[1] = 131 + (o - 16);//index
                                }
                                else if (o >= 24 && o <= 31)
                                {

                                    ScanSlot1Table_NewRow[1] = 141 + (o - 24);//index
                                }


                                // These fields get the string "NONE" instead of numbers. The
                                // column types GetTable gives the table must accept a string here,
                                // or Rows.Add throws and the catch runs.
                                ScanSlot1Table_NewRow[8] = "NONE";
                                ScanSlot1Table_NewRow[9] = "NONE";
                                ScanSlot1Table_NewRow[12] = "NONE";
                                ScanSlot1Table_NewRow[13] = "NONE";
                                ScanSlot1Table[2].Rows.Add(ScanSlot1Table_NewRow.ItemArray); //把現在立即新增的資料表列, 加到資料表格集合中
                                // The casts expect combo cells at 3, 4, 5, 11 and 14. The swaps at
                                // 4, 5, 11 and 14 happen only inside the model check in the layout
                                // block, so the column types in place depend on the model the grid
                                // was first built for.
                                DataGridViewTextBoxCell CellChannelLabel = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[2];//u16
                                DataGridViewComboBoxCell CellChannelFunction = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[3];
                                DataGridViewComboBoxCell CellChannelRange = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[4];
                                DataGridViewComboBoxCell CellChannelSpeed = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[5];
                                DataGridViewTextBoxCell CellChannelAlarmDelay = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[10];
                                DataGridViewComboBoxCell CellChannelAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[11];
                                DataGridViewComboBoxCell CellChannelAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[14];
                                DataGridViewTextBoxCell CellChannelAlarmHighLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[8];//u16
                                DataGridViewTextBoxCell CellChannelAlarmLowLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[9];//u16
                                DataGridViewTextBoxCell CellChannelDataSetLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[13];
                                DataGridViewTextBoxCell CellChannelAdjAmount = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[12];//u16
                                DataGridViewTextBoxCell CellChannelSafeLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[16];

                                CellChannelLabel.MaxInputLength = 30;
                                CellChannelAlarmDelay.MaxInputLength = 3;
                                CellChannelAlarmHighLimit.MaxInputLength = 20;
                                CellChannelAlarmLowLimit.MaxInputLength = 20;
                                CellChannelDataSetLimit.MaxInputLength = 20;
                                CellChannelAdjAmount.MaxInputLength = 20;
                                CellChannelSafeLimit.MaxInputLength = 30;

                                // The Function dropdown shows "OFF" and the other dropdowns show
                                // "NONE" until a value is stored. The range list is
                                // ScanDCVRangeTable, as for the voltage rows of the other models.
                                CellChannelFunction.DataSource = ScanSlot1FunctionTable[2];
                                CellChannelFunction.Style.NullValue = "OFF";
                                CellChannelRange.DataSource = ScanDCVRangeTable;
                                CellChannelRange.Style.NullValue = "NONE";
                                CellChannelSpeed.DataSource = ScanDCSpeedTable;
                                CellChannelSpeed.Style.NullValue = "NONE";
                                CellChannelAlarmMode.DataSource = ScanAlarmModeTable;
                                CellChannelAlarmMode.Style.NullValue = "NONE";
                                CellChannelAlarmOut.DataSource = ScanAlarmOutTable;
                                CellChannelAlarmOut.Style.NullValue = "NONE";

                                // The same seven cells are locked as in the other models, even
                                // though most of them are hidden just below.
                                Slot1dataGridView3.Rows[o].Cells[8].ReadOnly = true;
                                Slot1dataGridView3.Rows[o].Cells[9].ReadOnly = true;
                                Slot1dataGridView3.Rows[o].Cells[10].ReadOnly = true;
                                Slot1dataGridView3.Rows[o].Cells[12].ReadOnly = true;
                                Slot1dataGridView3.Rows[o].Cells[13].ReadOnly = true;
                                Slot1dataGridView3.Rows[o].Cells[14].ReadOnly = true;
                                Slot1dataGridView3.Rows[o].Cells[15].ReadOnly = true;
                            }
                            // Hiding columns 0 and 4 to 15 leaves only the channel number, label,
                            // function and column 16 visible. The next enable makes them visible
                            // again before the switch runs.
                            Slot1dataGridView3.Columns[0].Visible = false;
                            Slot1dataGridView3.Columns[4].Visible = false;
                            Slot1dataGridView3.Columns[5].Visible = false;
                            Slot1dataGridView3.Columns[6].Visible = false;
                            Slot1dataGridView3.Columns[7].Visible = false;
                            Slot1dataGridView3.Columns[8].Visible = false;
                            Slot1dataGridView3.Columns[9].Visible = false;
                            Slot1dataGridView3.Columns[10].Visible = false;
                            Slot1dataGridView3.Columns[11].Visible = false;
                            Slot1dataGridView3.Columns[13].Visible = false;
                            Slot1dataGridView3.Columns[12].Visible = false;
                            Slot1dataGridView3.Columns[14].Visible = false;
                            Slot1dataGridView3.Columns[15].Visible = false;
                            break;
                        #endregion

                        case 7:
                            #region 卡號7: v9.35 差異 2 -- 2019 SG 模組 通道數
                            // Model 7 adds 20 rows, numbered 101 to 120, and again leaves the
                            // count at 0.
                            Global.ScanSlot1TotalChannel[2] = 0;//配置的通道Slot1TotoalChannel
                            ScanSlot1FunctionTable[2] = GetFunctionTable(7, 0, 1, 0);
                            ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(7, 0, 0, 0); ;
                            ScanSlot1Function_CurrentTable[2] = GetFunctionTable(7, 1, 0, 0); ;
                            //配置20通道

                            for (o = 0; o < 20; o++)
                            {
                                // Unlike model 2, the numbering is a plain run from 101, so o = 19
                                // gives 120.
                                ScanSlot1Table_NewRow[1] = 101 + o;
                                // These fields get the same "NONE" strings as model 2, with the
                                // same requirement on the table's column types.
                                ScanSlot1Table_NewRow[8] = "NONE";
                                ScanSlot1Table_NewRow[9] = "NONE";
                                ScanSlot1Table_NewRow[12] = "NONE";
                                ScanSlot1Table_NewRow[13] = "NONE";
                                ScanSlot1Table[2].Rows.Add(ScanSlot1Table_NewRow.ItemArray); //把現在立即新增的資料表列, 加到資料表格集合中
                                DataGridViewTextBoxCell CellChannelLabel = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[2];//u16
                                DataGridViewComboBoxCell CellChannelFunction = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[3];
                                DataGridViewComboBoxCell CellChannelRange = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[4];
                                DataGridViewComboBoxCell CellChannelSpeed = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[5];
                                DataGridViewTextBoxCell CellChannelAlarmDelay = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[10];
                                DataGridViewComboBoxCell CellChannelAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[11];
                                DataGridViewComboBoxCell CellChannelAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[o].Cells[14];
                                DataGridViewTextBoxCell CellChannelAlarmHighLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[8];//u16
                                DataGridViewTextBoxCell CellChannelAlarmLowLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[9];//u16
                                DataGridViewTextBoxCell CellChannelDataSetLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[13];
                                DataGridViewTextBoxCell CellChannelAdjAmount = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[12];//u16
                                DataGridViewTextBoxCell CellChannelSafeLimit = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[o].Cells[16];

                                CellChannelLabel.MaxInputLength = 30;
                                CellChannelAlarmDelay.MaxInputLength = 3;
                                CellChannelAlarmHighLimit.MaxInputLength = 20;
                                CellChannelAlarmLowLimit.MaxInputLength = 20;
                                CellChannelDataSetLimit.MaxInputLength = 20;
                                CellChannelAdjAmount.MaxInputLength = 20;
                                CellChannelSafeLimit.MaxInputLength = 30;

                                // The dropdown setup and placeholders match model 2.
                                CellChannelFunction.DataSource = ScanSlot1FunctionTable[2];
                                CellChannelFunction.Style.NullValue = "OFF";
                                CellChannelRange.DataSource = ScanDCVRangeTable;
                                CellChannelRange.Style.NullValue = "NONE";
                                CellChannelSpeed.DataSource = ScanDCSpeedTable;
                                CellChannelSpeed.Style.NullValue = "NONE";
                                CellChannelAlarmMode.DataSource = ScanAlarmModeTable;
                                CellChannelAlarmMode.Style.NullValue = "NONE";
                                CellChannelAlarmOut.DataSource = ScanAlarmOutTable;
                                CellChannelAlarmOut.Style.NullValue = "NONE";

                                Slot1dataGridView3.Rows[o].Cells[8].ReadOnly = true;
                                Slot1dataGridView3.Rows[o].Cells[9].ReadOnly = true;
                                Slot1dataGridView3.Rows[o].Cells[10].ReadOnly = true;
                                Slot1dataGridView3.Rows[o].Cells[12].ReadOnly = true;
                                Slot1dataGridView3.Rows[o].Cells[13].ReadOnly = true;
                                Slot1dataGridView3.Rows[o].Cells[14].ReadOnly = true;
                                Slot1dataGridView3.Rows[o].Cells[15].ReadOnly = true;
                            }
                            // The same set of columns is hidden as in model 2.
                            Slot1dataGridView3.Columns[0].Visible = false;
                            Slot1dataGridView3.Columns[4].Visible = false;
                            Slot1dataGridView3.Columns[5].Visible = false;
                            Slot1dataGridView3.Columns[6].Visible = false;
                            Slot1dataGridView3.Columns[7].Visible = false;
                            Slot1dataGridView3.Columns[8].Visible = false;
                            Slot1dataGridView3.Columns[9].Visible = false;
                            Slot1dataGridView3.Columns[10].Visible = false;
                            Slot1dataGridView3.Columns[11].Visible = false;
                            Slot1dataGridView3.Columns[13].Visible = false;
                            Slot1dataGridView3.Columns[12].Visible = false;
                            Slot1dataGridView3.Columns[14].Visible = false;
                            Slot1dataGridView3.Columns[15].Visible = false;
                            break;
                            #endregion
                    }
                    // ScanSlot1ChannelParameterPaser3 is run with true through Control.Invoke,
                    // which executes it on the form's UI thread and waits until it returns. It
                    // runs only after the rows exist, and an exception it throws is passed back
                    // here and handled by the catch below.
                    ScanSlot1ChannelParameterPaserHandler SlotTableSourceDaster1 = new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser3);
                    this.Invoke(SlotTableSourceDaster1, true);
                }
                else
                {
                    // Disabling clears only the grid's own binding. ScanSlot1TableSource3 keeps
                    // its DataSource and ScanSlot1Table[2] keeps its rows, so the one-time layout
                    // block is skipped on the next enable.
                    Slot1dataGridView3.Enabled = false;
                    Slot1dataGridView3.DataSource = null;
                }
            }
            catch (Exception err)
            {
                // The message box caption follows Global.Languare: values 1 and 2 give the two
                // Chinese captions, and any other value gives "ERROR". The body is the exception
                // message.
                switch (DAQ_Data_Logger.Global.Languare)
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

                // After the message is dismissed, FormTopMost is invoked on the UI thread first
                // with true and then with false, in that order.
                FormTopMostHandler FormTopMostDaster1 = new FormTopMostHandler(FormTopMost);
                this.Invoke(FormTopMostDaster1, true);
                FormTopMostHandler FormTopMostDaster2 = new FormTopMostHandler(FormTopMost);
                this.Invoke(FormTopMostDaster2, false);
            }
            // The saved tab selections are restored here, after both a completed build and a
            // handled exception.
            InstrumentTabControl.SelectedIndex = insform_index;
            SlotConfigure3.SelectedIndex = scan3form_index;
        }
    }
}
