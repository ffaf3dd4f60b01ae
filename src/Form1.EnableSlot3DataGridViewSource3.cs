/*
 * Builds or tears down the slot-3 channel grid, Slot3dataGridView3, for the card model stored in
 * Global.ScanSlot3CardModel[2]. On enable, a one-time setup binds the grid to a new table through
 * ScanSlot3TableSource3, swaps several generated columns for prepared combo-box and button
 * columns, and fixes sizes, fonts and edit behavior. Every enable then clears the table and
 * refills it with rows whose count, channel numbers and per-cell choice lists depend on the card
 * model, and finally invokes ScanSlot3ChannelParameterPaser3 with true. Entry 2 of the shared
 * Global and form-level arrays belongs to this grid throughout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing;
using System.Drawing.Imaging;
using NationalInstruments.UI;
using System.Data;
using NationalInstruments.UI.WindowsForms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region EnableSlot3DataGridViewSource3
        /// <summary>
        /// en selects the path: true sets up the grid if needed and refills it for the current card
        /// model, false disables and unbinds it. Exceptions in either path are caught and shown in
        /// a message box rather than passed to the caller. The method reads and writes controls
        /// directly, so it has to run on the form's UI thread.
        /// </summary>
        private void EnableSlot3DataGridViewSource3(bool en)
        {
            // Both current selections are saved so the end of the method can write them back. That
            // restore sits after the try/catch, so it also runs when an exception was caught.
            int TempTab = InstrumentTabControl.SelectedIndex;
            int TempSlotConfigureTab = SlotConfigure3.SelectedIndex;
            try
            {
                // A tab page whose Parent is null belongs to no tab control. Setting Parent
                // reattaches the instrument page before the tab selection is changed below, and
                // the reattached page is appended at the end of the tab control's pages. It stays
                // attached after the method returns.
                if (Instrument3TabPage.Parent == null)
                    Instrument3TabPage.Parent = InstrumentTabControl;

                // Both tab controls are switched to index 2 for the whole rebuild. The saved
                // indices are written back only at the very end, after the catch block.
                InstrumentTabControl.SelectedIndex = 2;
                SlotConfigure3.SelectedIndex = 2;

                // The enable path can be repeated: the setup block is skipped once the binding
                // source has a data source, and the refill always starts by clearing the table.
                if (en)
                {
                    // The one-time setup below runs only while the binding source has no data
                    // source. The disable branch clears only the grid's own DataSource, so the
                    // binding source keeps its table once it has been set here.
                    if (ScanSlot3TableSource3.DataSource == null)
                    {
                        // The channel count is reset before a new table replaces the old one. On
                        // this first pass, a card model that matches no case in the switch below
                        // leaves it at 0.
                        Global.ScanSlot3TotalChannel[2] = 0;
                        // Both paint handlers are detached before binding and reattached only
                        // after all columns and the header height are final, so they do not run
                        // against a half-built column set. Removing them first also keeps them
                        // from being subscribed twice when they are added back.
                        Slot3dataGridView3.CellPainting -= Slot3dataGridView3_CellPainting;
                        Slot3dataGridView3.Paint -= Slot3dataGridView3_Paint;
                        // GetTable supplies the column layout, and the new table is kept in
                        // ScanSlot3Table[2], which the refill below writes into on every enable.
                        ScanSlot3Table[2] = GetTable();
                        ScanSlot3TableSource3.DataSource = ScanSlot3Table[2];
                        // Binding the grid through the binding source makes it generate one column
                        // per table field. Every numeric column index used below depends on that
                        // generated order.
                        Slot3dataGridView3.DataSource = ScanSlot3TableSource3;

                        // Each replacement follows one pattern: configure the prepared column,
                        // then remove the generated column at a fixed index and insert the
                        // prepared one at that same index. DataPropertyName keeps the new column
                        // bound to the same table field, and DisplayMember and ValueMember name
                        // the display and value fields of the per-cell data sources set in the
                        // refill.
                        ScanSlot3FunctionComboBox3.DisplayMember = "FunctionDisp";
                        ScanSlot3FunctionComboBox3.ValueMember = "FunctionVal";
                        ScanSlot3FunctionComboBox3.HeaderText = "Function";
                        ScanSlot3FunctionComboBox3.DataPropertyName = "Function";
                        ScanSlot3FunctionComboBox3.Name = "Function";
                        ScanSlot3FunctionComboBox3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        // Remove plus Insert at one index leaves the column count and every other
                        // column's index unchanged, so the order of these replacement blocks does
                        // not matter. Column 3 becomes the function combo.
                        Slot3dataGridView3.Columns.Remove(Slot3dataGridView3.Columns[3]);
                        Slot3dataGridView3.Columns.Insert(3, ScanSlot3FunctionComboBox3);

                        // Column 4 becomes the range combo; its rows get either the DC voltage or
                        // the DC current range list in the refill.
                        ScanSlot3RangeComboBox3.DisplayMember = "RangeDisp";
                        ScanSlot3RangeComboBox3.ValueMember = "RangeVal";
                        ScanSlot3RangeComboBox3.HeaderText = "Range";
                        ScanSlot3RangeComboBox3.DataPropertyName = "Range";
                        ScanSlot3RangeComboBox3.Name = "Range";
                        ScanSlot3RangeComboBox3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        Slot3dataGridView3.Columns.Remove(Slot3dataGridView3.Columns[4]);
                        Slot3dataGridView3.Columns.Insert(4, ScanSlot3RangeComboBox3);

                        // Column 5 becomes the speed combo.
                        ScanSlot3SpeedComboBox3.DisplayMember = "SpeedDisp";
                        ScanSlot3SpeedComboBox3.ValueMember = "SpeedVal";
                        ScanSlot3SpeedComboBox3.HeaderText = "Speed";
                        ScanSlot3SpeedComboBox3.DataPropertyName = "Speed";
                        ScanSlot3SpeedComboBox3.Name = "Speed";
                        ScanSlot3SpeedComboBox3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        Slot3dataGridView3.Columns.Remove(Slot3dataGridView3.Columns[5]);
                        Slot3dataGridView3.Columns.Insert(5, ScanSlot3SpeedComboBox3);

                        // Column 11 becomes the alarm-mode combo. It is the only prepared combo
                        // with AutoComplete switched on.
                        ScanSlot3AlarmModeComboBox3.DisplayMember = "AlarmModeDisp";
                        ScanSlot3AlarmModeComboBox3.ValueMember = "AlarmModeVal";
                        ScanSlot3AlarmModeComboBox3.HeaderText = "AlarmMode";
                        ScanSlot3AlarmModeComboBox3.DataPropertyName = "AlarmMode";
                        ScanSlot3AlarmModeComboBox3.Name = "AlarmMode";
                        ScanSlot3AlarmModeComboBox3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        ScanSlot3AlarmModeComboBox3.AutoComplete = true;
                        Slot3dataGridView3.Columns.Remove(Slot3dataGridView3.Columns[11]);
                        Slot3dataGridView3.Columns.Insert(11, ScanSlot3AlarmModeComboBox3);

                        // Column 14 becomes the alarm-out combo. The per-row loops below also make
                        // its cells read-only.
                        ScanSlot3AlarmOutComboBox3.DisplayMember = "AlarmOutDisp";
                        ScanSlot3AlarmOutComboBox3.ValueMember = "AlarmOutVal";
                        ScanSlot3AlarmOutComboBox3.HeaderText = "AlarmOut";
                        ScanSlot3AlarmOutComboBox3.DataPropertyName = "AlarmOut";
                        ScanSlot3AlarmOutComboBox3.Name = "AlarmOut";
                        ScanSlot3AlarmOutComboBox3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        Slot3dataGridView3.Columns.Remove(Slot3dataGridView3.Columns[14]);
                        Slot3dataGridView3.Columns.Insert(14, ScanSlot3AlarmOutComboBox3);

                        // Column 6 becomes a button column. UseColumnTextForButtonValue makes
                        // every button show the column Text, four dots, instead of the bound cell
                        // value.
                        ScanSlot3MeasureMoreButton3.HeaderText = "More";
                        ScanSlot3MeasureMoreButton3.DataPropertyName = "MeasureMore";
                        ScanSlot3MeasureMoreButton3.Name = "MeasureMore";
                        ScanSlot3MeasureMoreButton3.Text = "....";
                        ScanSlot3MeasureMoreButton3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        ScanSlot3MeasureMoreButton3.UseColumnTextForButtonValue = true;
                        Slot3dataGridView3.Columns.Remove(Slot3dataGridView3.Columns[6]);
                        Slot3dataGridView3.Columns.Insert(6, ScanSlot3MeasureMoreButton3);

                        // The same button setup for column 15, whose cells are also made read-only
                        // on every row below.
                        ScanSlot3AlarmMoreButton3.HeaderText = "More";
                        ScanSlot3AlarmMoreButton3.DataPropertyName = "AlarmMore";
                        ScanSlot3AlarmMoreButton3.Name = "AlarmMore";
                        ScanSlot3AlarmMoreButton3.Text = "....";
                        ScanSlot3AlarmMoreButton3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        ScanSlot3AlarmMoreButton3.UseColumnTextForButtonValue = true;
                        Slot3dataGridView3.Columns.Remove(Slot3dataGridView3.Columns[15]);
                        Slot3dataGridView3.Columns.Insert(15, ScanSlot3AlarmMoreButton3);

                        // The header height starts at 20 pixels here and is doubled to 40 after
                        // header resizing is disabled further down.
                        Slot3dataGridView3.ColumnHeadersHeight = 20;
                        Slot3dataGridView3.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
                        // New Font objects are created on each setup pass; header text is bold and
                        // row text regular, in the same face and size.
                        Slot3dataGridView3.ColumnHeadersDefaultCellStyle.Font = new Font("Arial Narrow", 9.5f, FontStyle.Bold);

                        // RowTemplate applies to rows created after this point, which includes
                        // every row added by the refill.
                        Slot3dataGridView3.RowTemplate.Height = 20;
                        Slot3dataGridView3.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        Slot3dataGridView3.RowsDefaultCellStyle.Font = new Font("Arial Narrow", 9.5f, FontStyle.Regular);

                        // Fixed widths in pixels for columns 0 to 15 add up to 970:
                        // 40+40+100+80+80+80+40+40+60+60+40+80+60+60+70+40. Hidden columns take no
                        // width, so models 2 and 7 show far less.
                        Slot3dataGridView3.Columns[0].Width = 40;
                        Slot3dataGridView3.Columns[1].Width = 40;
                        Slot3dataGridView3.Columns[1].HeaderText = "CH";
                        Slot3dataGridView3.Columns[2].Width = 100;
                        Slot3dataGridView3.Columns[3].Width = 80;
                        Slot3dataGridView3.Columns[4].Width = 80;
                        Slot3dataGridView3.Columns[5].Width = 80;
                        Slot3dataGridView3.Columns[6].Width = 40;
                        Slot3dataGridView3.Columns[7].Width = 40;
                        Slot3dataGridView3.Columns[8].Width = 60;
                        Slot3dataGridView3.Columns[9].Width = 60;
                        Slot3dataGridView3.Columns[10].Width = 40;
                        Slot3dataGridView3.Columns[11].Width = 80;
                        Slot3dataGridView3.Columns[12].Width = 60;
                        Slot3dataGridView3.Columns[13].Width = 60;
                        Slot3dataGridView3.Columns[14].Width = 70;
                        Slot3dataGridView3.Columns[15].Width = 40;
                        // Column 16 gets its minimum width first and Fill mode after, so it grows
                        // into whatever width the fixed columns leave. For example, with all 970
                        // fixed pixels visible, a client area about 1100 pixels wide leaves
                        // roughly 130 for it.
                        Slot3dataGridView3.Columns[16].Width = Slot3dataGridView3.Columns[16].MinimumWidth;
                        Slot3dataGridView3.Columns[16].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        // Column 1 holds the channel number written by the refill, so it cannot be
                        // edited in the grid.
                        Slot3dataGridView3.Columns[1].ReadOnly = true;

                        // Sorting is turned off on every column. The refill addresses grid row i
                        // as the i-th table row it added, which only holds while the grid keeps
                        // table order.
                        for (int i = 0; i < Slot3dataGridView3.ColumnCount; i++)
                            Slot3dataGridView3.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

                        // With header resizing disabled the user cannot drag the header height.
                        // Doubling the current 20 gives 40 pixels, and bottom alignment places
                        // header text at the bottom of that taller header.
                        Slot3dataGridView3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                        Slot3dataGridView3.ColumnHeadersHeight = Slot3dataGridView3.ColumnHeadersHeight * 2;
                        Slot3dataGridView3.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;

                        // The handlers go back on only after the columns and header height are
                        // final.
                        Slot3dataGridView3.CellPainting += Slot3dataGridView3_CellPainting;
                        Slot3dataGridView3.Paint += Slot3dataGridView3_Paint;
                        Slot3dataGridView3.ReadOnly = false;
                        // EditOnEnter starts editing as soon as a cell gets focus. FullRowSelect
                        // with MultiSelect lets several channel rows be selected together.
                        Slot3dataGridView3.EditMode = DataGridViewEditMode.EditOnEnter;
                        Slot3dataGridView3.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        Slot3dataGridView3.MultiSelect = true;
                        // Users cannot add or resize rows, so the row count is set only by the
                        // refill below. The row header is narrowed and hidden.
                        Slot3dataGridView3.AllowUserToAddRows = false;
                        Slot3dataGridView3.AllowUserToResizeRows = false;
                        Slot3dataGridView3.RowHeadersWidth = 4;
                        Slot3dataGridView3.RowHeadersVisible = false;
                        Slot3dataGridView3.Enabled = true;
                    }
                    // This part runs on every enable. The table is emptied and refilled, so edits
                    // made in the grid since the last enable are discarded. One template row is
                    // created and reused: each Rows.Add(Row.ItemArray) copies its current values
                    // into a new table row, so changing Row afterwards does not affect rows
                    // already added. Fields the cases never set keep whatever NewRow supplied.
                    ScanSlot3Table[2].Rows.Clear();
                    DataRow Row = ScanSlot3Table[2].NewRow();

                    // Columns that models 2 and 7 hide are made visible again first, so switching
                    // from one of those models to another restores the full layout. Columns 1, 2,
                    // 3 and 16 are never hidden.
                    Slot3dataGridView3.Columns[0].Visible = true;
                    Slot3dataGridView3.Columns[4].Visible = true;
                    Slot3dataGridView3.Columns[5].Visible = true;
                    Slot3dataGridView3.Columns[6].Visible = true;
                    Slot3dataGridView3.Columns[7].Visible = true;
                    Slot3dataGridView3.Columns[8].Visible = true;
                    Slot3dataGridView3.Columns[9].Visible = true;
                    Slot3dataGridView3.Columns[10].Visible = true;
                    Slot3dataGridView3.Columns[11].Visible = true;
                    Slot3dataGridView3.Columns[13].Visible = true;
                    Slot3dataGridView3.Columns[12].Visible = true;
                    Slot3dataGridView3.Columns[14].Visible = true;
                    Slot3dataGridView3.Columns[15].Visible = true;

                    // The card model picks the channel count, the channel numbers, the function
                    // lists and which rows get voltage or current settings. A model with no case
                    // leaves the table empty and the function tables as they were, but still
                    // reaches the parser call after the switch.
                    switch (Global.ScanSlot3CardModel[2])
                    {
                        // Model 1 has 22 channels numbered 301 to 322. Rows 0 to 9 use the full
                        // function table, rows 10 to 19 the reduced one, and rows 20 and 21 the
                        // current table with DCI defaults and the DC current range list.
                        case 1:
                            Global.ScanSlot3TotalChannel[2] = 22;
                            // Each case rebuilds three lists and stores them in entry 2 for this
                            // grid. The model number is always the first argument; the second is 1
                            // only for the current table, and the third is 1 only for the full
                            // table.
                            ScanSlot3FunctionTable[2] = GetFunctionTable(1, 0, 1, 0);
                            ScanSlot3FunctionNoOHM4Table[2] = GetFunctionTable(1, 0, 0, 0);
                            ScanSlot3Function_CurrentTable[2] = GetFunctionTable(1, 1, 0, 0);

                            for (int i = 0; i < Global.ScanSlot3TotalChannel[2]; i++)
                            {
                                // The channel number is 301 plus the row index, e.g. i = 21 gives
                                // 322. Fields 8, 9, 12 and 13 start as the doubles 1, 0, -1 and 1,
                                // and those cells are read-only in the grid.
                                Row[1] = 301 + i;
                                Row[8] = 1d;
                                Row[9] = 0d;
                                Row[12] = -1d;
                                Row[13] = 1d;
                                // The bound grid gets its new row from this add, so Rows[i] below
                                // is the row just added. The casts assume the column types set up
                                // above: combos at 3, 4, 5, 11 and 14, and text boxes at 2, 8, 9,
                                // 10, 12, 13 and 16. A failed cast ends the refill part-way, and
                                // the catch block reports it.
                                ScanSlot3Table[2].Rows.Add(Row.ItemArray);

                                // Cells are fetched from the grid rather than the table because
                                // MaxInputLength, DataSource and Style.NullValue are per-cell grid
                                // properties.
                                DataGridViewTextBoxCell txtcell0 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[2]);
                                DataGridViewComboBoxCell cmbtype1 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[3];
                                DataGridViewComboBoxCell cmbtype2 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[4];
                                DataGridViewComboBoxCell cmbtype3 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[5];
                                DataGridViewTextBoxCell alarmno = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[10]);
                                DataGridViewComboBoxCell cmbtype4 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[11];
                                DataGridViewComboBoxCell cmbtype5 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[14];
                                DataGridViewTextBoxCell TextBoxCell1 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[8]);
                                DataGridViewTextBoxCell TextBoxCell2 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[9]);
                                DataGridViewTextBoxCell TextBoxCell4 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[13]);
                                DataGridViewTextBoxCell TextBoxCell5 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[12]);
                                DataGridViewTextBoxCell TextBoxCell3 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[16]);
                                // MaxInputLength caps typed text: 30 characters for columns 2 and
                                // 16, 3 for column 10, and 20 for columns 8, 9, 12 and 13.
                                txtcell0.MaxInputLength = 30;
                                alarmno.MaxInputLength = 3;
                                TextBoxCell1.MaxInputLength = 20;
                                TextBoxCell2.MaxInputLength = 20;
                                TextBoxCell4.MaxInputLength = 20;
                                TextBoxCell5.MaxInputLength = 20;
                                TextBoxCell3.MaxInputLength = 30;

                                // Rows 0 to 19 get voltage settings and rows 20 and 21 current
                                // settings. Among the voltage rows, i < 10 selects the full
                                // function table, so for example i = 12 (channel 313) gets the
                                // table built with the third argument 0.
                                if (i >= 0 && i < 20)
                                {
                                    if (i < 10)
                                        cmbtype1.DataSource = ScanSlot3FunctionTable[2];
                                    else
                                        cmbtype1.DataSource = ScanSlot3FunctionNoOHM4Table[2];

                                    // Style.NullValue is the text a cell shows while its value is
                                    // null or DBNull. Fresh rows show DCV, Auto, 60/s, OFF and
                                    // Alarm1 here unless GetTable gives those fields defaults.
                                    cmbtype1.Style.NullValue = "DCV";
                                    // ScanDCVRangeTable and the other lists assigned here are form
                                    // fields not indexed by slot, so every row of every model
                                    // points at the same list objects.
                                    cmbtype2.DataSource = ScanDCVRangeTable;
                                    cmbtype2.Style.NullValue = "Auto";
                                    cmbtype3.DataSource = ScanDCSpeedTable;
                                    cmbtype3.Style.NullValue = "60/s";
                                    cmbtype4.DataSource = ScanAlarmModeTable;
                                    cmbtype4.Style.NullValue = "OFF";
                                    cmbtype5.DataSource = ScanAlarmOutTable;
                                    cmbtype5.Style.NullValue = "Alarm1";
                                }
                                else
                                {
                                    // Current rows use the current function list,
                                    // ScanDCIRangeTable for ranges and DCI as the displayed
                                    // default. Their speed, alarm-mode and alarm-out lists are the
                                    // same as on the voltage rows.
                                    cmbtype1.DataSource = ScanSlot3Function_CurrentTable[2];
                                    cmbtype1.Style.NullValue = "DCI";
                                    cmbtype2.DataSource = ScanDCIRangeTable;
                                    cmbtype2.Style.NullValue = "Auto";
                                    cmbtype3.DataSource = ScanDCSpeedTable;
                                    cmbtype3.Style.NullValue = "60/s";
                                    cmbtype4.DataSource = ScanAlarmModeTable;
                                    cmbtype4.Style.NullValue = "OFF";
                                    cmbtype5.DataSource = ScanAlarmOutTable;
                                    cmbtype5.Style.NullValue = "Alarm1";
                                }

                                // Columns 8, 9, 10, 12, 13, 14 and 15 are read-only on every row,
                                // so their values change only through code. Columns 14 and 15 are
                                // the alarm-out combo and the alarm button installed above.
                                Slot3dataGridView3.Rows[i].Cells[8].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[9].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[10].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[14].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[15].ReadOnly = true;
                            }
                            break;
                        // Model 3 has 20 channels numbered 301 to 320, all with voltage defaults.
                        // Rows 0 to 9 use the full function table and rows 10 to 19 the reduced
                        // one. No row uses the current table built below.
                        case 3:
                            Global.ScanSlot3TotalChannel[2] = 20;
                            ScanSlot3FunctionTable[2] = GetFunctionTable(3, 0, 1, 0);
                            ScanSlot3FunctionNoOHM4Table[2] = GetFunctionTable(3, 0, 0, 0);
                            ScanSlot3Function_CurrentTable[2] = GetFunctionTable(3, 1, 0, 0);
                            for (int i = 0; i < Global.ScanSlot3TotalChannel[2]; i++)
                            {
                                // Numbering and field defaults match model 1: 301 + i, e.g. i = 19
                                // gives 320, with fields 8, 9, 12 and 13 set to 1, 0, -1 and 1.
                                Row[1] = 301 + i;
                                Row[8] = 1d;
                                Row[9] = 0d;
                                Row[12] = -1d;
                                Row[13] = 1d;
                                ScanSlot3Table[2].Rows.Add(Row.ItemArray);

                                DataGridViewTextBoxCell txtcell0 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[2]);
                                DataGridViewComboBoxCell cmbtype1 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[3];
                                DataGridViewComboBoxCell cmbtype2 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[4];
                                DataGridViewComboBoxCell cmbtype3 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[5];
                                DataGridViewTextBoxCell alarmno = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[10]);
                                DataGridViewComboBoxCell cmbtype4 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[11];
                                DataGridViewComboBoxCell cmbtype5 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[14];
                                DataGridViewTextBoxCell TextBoxCell1 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[8]);
                                DataGridViewTextBoxCell TextBoxCell2 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[9]);
                                DataGridViewTextBoxCell TextBoxCell4 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[13]);
                                DataGridViewTextBoxCell TextBoxCell5 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[12]);
                                DataGridViewTextBoxCell TextBoxCell3 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[16]);
                                txtcell0.MaxInputLength = 30;
                                alarmno.MaxInputLength = 3;
                                TextBoxCell1.MaxInputLength = 20;
                                TextBoxCell2.MaxInputLength = 20;
                                TextBoxCell4.MaxInputLength = 20;
                                TextBoxCell5.MaxInputLength = 20;
                                TextBoxCell3.MaxInputLength = 30;

                                // The bound equals the loop's own limit, so this condition holds
                                // for every row the loop visits.
                                if (i >= 0 && i < Global.ScanSlot3TotalChannel[2])
                                {
                                    // i = 10 (channel 311) is the first row given the reduced
                                    // table.
                                    if (i < 10)
                                        cmbtype1.DataSource = ScanSlot3FunctionTable[2];
                                    else
                                        cmbtype1.DataSource = ScanSlot3FunctionNoOHM4Table[2];

                                    cmbtype1.Style.NullValue = "DCV";
                                    cmbtype2.DataSource = ScanDCVRangeTable;
                                    cmbtype2.Style.NullValue = "Auto";
                                    cmbtype3.DataSource = ScanDCSpeedTable;
                                    cmbtype3.Style.NullValue = "60/s";
                                    cmbtype4.DataSource = ScanAlarmModeTable;
                                    cmbtype4.Style.NullValue = "OFF";
                                    cmbtype5.DataSource = ScanAlarmOutTable;
                                    cmbtype5.Style.NullValue = "Alarm1";
                                }

                                Slot3dataGridView3.Rows[i].Cells[8].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[9].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[10].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[14].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[15].ReadOnly = true;
                            }
                            break;
                        // Model 5 has 40 channels numbered 301 to 340; the last row, i = 39, gets
                        // 340. Every row uses the full function table and voltage defaults.
                        case 5:
                            Global.ScanSlot3TotalChannel[2] = 40;
                            ScanSlot3FunctionTable[2] = GetFunctionTable(5, 0, 1, 0);
                            ScanSlot3FunctionNoOHM4Table[2] = GetFunctionTable(5, 0, 0, 0);
                            ScanSlot3Function_CurrentTable[2] = GetFunctionTable(5, 1, 0, 0);
                            for (int i = 0; i < Global.ScanSlot3TotalChannel[2]; i++)
                            {
                                Row[1] = 301 + i;
                                Row[8] = 1d;
                                Row[9] = 0d;
                                Row[12] = -1d;
                                Row[13] = 1d;
                                ScanSlot3Table[2].Rows.Add(Row.ItemArray);

                                DataGridViewTextBoxCell txtcell0 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[2]);
                                DataGridViewComboBoxCell cmbtype1 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[3];
                                DataGridViewComboBoxCell cmbtype2 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[4];
                                DataGridViewComboBoxCell cmbtype3 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[5];
                                DataGridViewTextBoxCell alarmno = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[10]);
                                DataGridViewComboBoxCell cmbtype4 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[11];
                                DataGridViewComboBoxCell cmbtype5 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[14];
                                DataGridViewTextBoxCell TextBoxCell1 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[8]);
                                DataGridViewTextBoxCell TextBoxCell2 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[9]);
                                DataGridViewTextBoxCell TextBoxCell4 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[13]);
                                DataGridViewTextBoxCell TextBoxCell5 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[12]);
                                DataGridViewTextBoxCell TextBoxCell3 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[16]);
                                txtcell0.MaxInputLength = 30;
                                alarmno.MaxInputLength = 3;
                                TextBoxCell1.MaxInputLength = 20;
                                TextBoxCell2.MaxInputLength = 20;
                                TextBoxCell4.MaxInputLength = 20;
                                TextBoxCell5.MaxInputLength = 20;
                                TextBoxCell3.MaxInputLength = 30;

                                // This holds for each i of the loop, so all 40 rows are configured
                                // alike, with no reduced or current rows.
                                if (i >= 0 && i < Global.ScanSlot3TotalChannel[2])
                                {
                                    cmbtype1.DataSource = ScanSlot3FunctionTable[2];
                                    cmbtype1.Style.NullValue = "DCV";
                                    cmbtype2.DataSource = ScanDCVRangeTable;
                                    cmbtype2.Style.NullValue = "Auto";
                                    cmbtype3.DataSource = ScanDCSpeedTable;
                                    cmbtype3.Style.NullValue = "60/s";
                                    cmbtype4.DataSource = ScanAlarmModeTable;
                                    cmbtype4.Style.NullValue = "OFF";
                                    cmbtype5.DataSource = ScanAlarmOutTable;
                                    cmbtype5.Style.NullValue = "Alarm1";
                                }

                                Slot3dataGridView3.Rows[i].Cells[8].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[9].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[10].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[14].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[15].ReadOnly = true;
                            }
                            break;
                        // Model 6 has 16 channels numbered 301 to 316, all with voltage defaults.
                        // Rows 0 to 7 get the full function table and rows 8 to 15 the reduced
                        // one.
                        case 6:
                            Global.ScanSlot3TotalChannel[2] = 16;
                            ScanSlot3FunctionTable[2] = GetFunctionTable(6, 0, 1, 0);
                            ScanSlot3FunctionNoOHM4Table[2] = GetFunctionTable(6, 0, 0, 0);
                            ScanSlot3Function_CurrentTable[2] = GetFunctionTable(6, 1, 0, 0);
                            for (int i = 0; i < Global.ScanSlot3TotalChannel[2]; i++)
                            {
                                Row[1] = 301 + i;
                                Row[8] = 1d;
                                Row[9] = 0d;
                                Row[12] = -1d;
                                Row[13] = 1d;
                                ScanSlot3Table[2].Rows.Add(Row.ItemArray);

                                DataGridViewTextBoxCell txtcell0 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[2]);
                                DataGridViewComboBoxCell cmbtype1 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[3];
                                DataGridViewComboBoxCell cmbtype2 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[4];
                                DataGridViewComboBoxCell cmbtype3 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[5];
                                DataGridViewTextBoxCell alarmno = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[10]);
                                DataGridViewComboBoxCell cmbtype4 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[11];
                                DataGridViewComboBoxCell cmbtype5 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[14];
                                DataGridViewTextBoxCell TextBoxCell1 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[8]);
                                DataGridViewTextBoxCell TextBoxCell2 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[9]);
                                DataGridViewTextBoxCell TextBoxCell4 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[13]);
                                DataGridViewTextBoxCell TextBoxCell5 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[12]);
                                DataGridViewTextBoxCell TextBoxCell3 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[16]);
                                txtcell0.MaxInputLength = 30;
                                alarmno.MaxInputLength = 3;
                                TextBoxCell1.MaxInputLength = 20;
                                TextBoxCell2.MaxInputLength = 20;
                                TextBoxCell4.MaxInputLength = 20;
                                TextBoxCell5.MaxInputLength = 20;
                                TextBoxCell3.MaxInputLength = 30;

                                if (i >= 0 && i < Global.ScanSlot3TotalChannel[2])
                                {
                                    // The split is at 8 here rather than 10, so i = 8 (channel
                                    // 309) is the first row given the reduced table.
                                    if (i < 8)
                                        cmbtype1.DataSource = ScanSlot3FunctionTable[2];
                                    else
                                        cmbtype1.DataSource = ScanSlot3FunctionNoOHM4Table[2];

                                    cmbtype1.Style.NullValue = "DCV";
                                    cmbtype2.DataSource = ScanDCVRangeTable;
                                    cmbtype2.Style.NullValue = "Auto";
                                    cmbtype3.DataSource = ScanDCSpeedTable;
                                    cmbtype3.Style.NullValue = "60/s";
                                    cmbtype4.DataSource = ScanAlarmModeTable;
                                    cmbtype4.Style.NullValue = "OFF";
                                    cmbtype5.DataSource = ScanAlarmOutTable;
                                    cmbtype5.Style.NullValue = "Alarm1";
                                }

                                Slot3dataGridView3.Rows[i].Cells[8].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[9].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[10].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[14].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[15].ReadOnly = true;
                            }
                            break;
                        // Model 4 has 10 channels numbered 301 to 310. Rows 0 to 3 use the full
                        // function table, rows 4 to 7 the reduced one, and rows 8 and 9 (channels
                        // 309 and 310) the current table.
                        case 4:
                            Global.ScanSlot3TotalChannel[2] = 10;
                            ScanSlot3FunctionTable[2] = GetFunctionTable(4, 0, 1, 0);
                            ScanSlot3FunctionNoOHM4Table[2] = GetFunctionTable(4, 0, 0, 0);
                            ScanSlot3Function_CurrentTable[2] = GetFunctionTable(4, 1, 0, 0);
                            for (int i = 0; i < Global.ScanSlot3TotalChannel[2]; i++)
                            {
                                Row[1] = 301 + i;
                                Row[8] = 1d;
                                Row[9] = 0d;
                                Row[12] = -1d;
                                Row[13] = 1d;
                                ScanSlot3Table[2].Rows.Add(Row.ItemArray);

                                DataGridViewTextBoxCell txtcell0 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[2]);
                                DataGridViewComboBoxCell cmbtype1 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[3];
                                DataGridViewComboBoxCell cmbtype2 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[4];
                                DataGridViewComboBoxCell cmbtype3 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[5];
                                DataGridViewTextBoxCell alarmno = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[10]);
                                DataGridViewComboBoxCell cmbtype4 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[11];
                                DataGridViewComboBoxCell cmbtype5 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[14];
                                DataGridViewTextBoxCell TextBoxCell1 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[8]);
                                DataGridViewTextBoxCell TextBoxCell2 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[9]);
                                DataGridViewTextBoxCell TextBoxCell4 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[13]);
                                DataGridViewTextBoxCell TextBoxCell5 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[12]);
                                DataGridViewTextBoxCell TextBoxCell3 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[16]);
                                txtcell0.MaxInputLength = 30;
                                alarmno.MaxInputLength = 3;
                                TextBoxCell1.MaxInputLength = 20;
                                TextBoxCell2.MaxInputLength = 20;
                                TextBoxCell4.MaxInputLength = 20;
                                TextBoxCell5.MaxInputLength = 20;
                                TextBoxCell3.MaxInputLength = 30;

                                // Rows 0 to 7 take voltage settings, with the full/reduced split
                                // at 4. Rows 8 and 9 fall through to the current branch.
                                if (i >= 0 && i < 8)
                                {
                                    // i = 4 (channel 305) is the first row given the reduced
                                    // table.
                                    if (i < 4)
                                        cmbtype1.DataSource = ScanSlot3FunctionTable[2];
                                    else
                                        cmbtype1.DataSource = ScanSlot3FunctionNoOHM4Table[2];

                                    cmbtype1.Style.NullValue = "DCV";
                                    cmbtype2.DataSource = ScanDCVRangeTable;
                                    cmbtype2.Style.NullValue = "Auto";
                                    cmbtype3.DataSource = ScanDCSpeedTable;
                                    cmbtype3.Style.NullValue = "60/s";
                                    cmbtype4.DataSource = ScanAlarmModeTable;
                                    cmbtype4.Style.NullValue = "OFF";
                                    cmbtype5.DataSource = ScanAlarmOutTable;
                                    cmbtype5.Style.NullValue = "Alarm1";

                                }
                                else
                                {
                                    // For i = 8 and 9 the function cell shows DCI while unset, and
                                    // ranges come from ScanDCIRangeTable instead of the voltage
                                    // list.
                                    cmbtype1.DataSource = ScanSlot3Function_CurrentTable[2];
                                    cmbtype1.Style.NullValue = "DCI";
                                    cmbtype2.DataSource = ScanDCIRangeTable;
                                    cmbtype2.Style.NullValue = "Auto";
                                    cmbtype3.DataSource = ScanDCSpeedTable;
                                    cmbtype3.Style.NullValue = "60/s";
                                    cmbtype4.DataSource = ScanAlarmModeTable;
                                    cmbtype4.Style.NullValue = "OFF";
                                    cmbtype5.DataSource = ScanAlarmOutTable;
                                    cmbtype5.Style.NullValue = "Alarm1";
                                }

                                Slot3dataGridView3.Rows[i].Cells[8].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[9].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[10].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[14].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[15].ReadOnly = true;
                            }
                            break;
                        // Model 2 adds 32 rows in four banks of eight, numbered 311-318, 321-328,
                        // 331-338 and 341-348. The channel count is set to 0 even though rows are
                        // added, and the loop bound is the literal 32, so code reading
                        // ScanSlot3TotalChannel[2] sees 0 for this model.
                        case 2:
                            Global.ScanSlot3TotalChannel[2] = 0;
                            ScanSlot3FunctionTable[2] = GetFunctionTable(2, 0, 1, 0);
                            ScanSlot3FunctionNoOHM4Table[2] = GetFunctionTable(2, 0, 0, 0);
                            ScanSlot3Function_CurrentTable[2] = GetFunctionTable(2, 1, 0, 0);
                            for (int i = 0; i < 32; i++)
                            {
                                // Each bank starts one past a multiple of ten. For example, i = 10
                                // falls in the second bank and gives 321 + (10 - 8) = 323, and i =
                                // 31 gives 341 + 7 = 348.
                                if (i >= 0 && i <= 7)
                                    Row[1] = 311 + i;
                                else if (i >= 8 && i <= 15)
                                    Row[1] = 321 + (i - 8);
                                else if (i >= 16 && i <= 23)
                                    Row[1] = 331 + (i - 16);
                                else
                                    Row[1] = 341 + (i - 24);

                                // These fields receive the string NONE here but doubles in the
                                // voltage and current models, so the table's columns have to
                                // accept both kinds of value. The cells stay read-only either way.
                                Row[8] = "NONE";
                                Row[9] = "NONE";
                                Row[12] = "NONE";
                                Row[13] = "NONE";
                                ScanSlot3Table[2].Rows.Add(Row.ItemArray);

                                DataGridViewTextBoxCell txtcell0 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[2]);
                                DataGridViewComboBoxCell cmbtype1 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[3];
                                DataGridViewComboBoxCell cmbtype2 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[4];
                                DataGridViewComboBoxCell cmbtype3 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[5];
                                DataGridViewTextBoxCell alarmno = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[10]);
                                DataGridViewComboBoxCell cmbtype4 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[11];
                                DataGridViewComboBoxCell cmbtype5 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[14];
                                DataGridViewTextBoxCell TextBoxCell1 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[8]);
                                DataGridViewTextBoxCell TextBoxCell2 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[9]);
                                DataGridViewTextBoxCell TextBoxCell4 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[13]);
                                DataGridViewTextBoxCell TextBoxCell5 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[12]);
                                DataGridViewTextBoxCell TextBoxCell3 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[16]);
                                txtcell0.MaxInputLength = 30;
                                alarmno.MaxInputLength = 3;
                                TextBoxCell1.MaxInputLength = 20;
                                TextBoxCell2.MaxInputLength = 20;
                                TextBoxCell4.MaxInputLength = 20;
                                TextBoxCell5.MaxInputLength = 20;
                                TextBoxCell3.MaxInputLength = 30;

                                // Every row uses the full function table and shows OFF in the
                                // function cell while unset; the other combos show NONE. There is
                                // no per-row split.
                                cmbtype1.DataSource = ScanSlot3FunctionTable[2];
                                cmbtype1.Style.NullValue = "OFF";
                                cmbtype2.DataSource = ScanDCVRangeTable;
                                cmbtype2.Style.NullValue = "NONE";
                                cmbtype3.DataSource = ScanDCSpeedTable;
                                cmbtype3.Style.NullValue = "NONE";
                                cmbtype4.DataSource = ScanAlarmModeTable;
                                cmbtype4.Style.NullValue = "NONE";
                                cmbtype5.DataSource = ScanAlarmOutTable;
                                cmbtype5.Style.NullValue = "NONE";

                                Slot3dataGridView3.Rows[i].Cells[8].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[9].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[10].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[14].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[15].ReadOnly = true;
                            }
                            // Hides columns 0 and 4 to 15, leaving only columns 1, 2, 3 and 16
                            // visible. The show-all step before the switch undoes this on the next
                            // enable.
                            Slot3dataGridView3.Columns[0].Visible = false;
                            Slot3dataGridView3.Columns[4].Visible = false;
                            Slot3dataGridView3.Columns[5].Visible = false;
                            Slot3dataGridView3.Columns[6].Visible = false;
                            Slot3dataGridView3.Columns[7].Visible = false;
                            Slot3dataGridView3.Columns[8].Visible = false;
                            Slot3dataGridView3.Columns[9].Visible = false;
                            Slot3dataGridView3.Columns[10].Visible = false;
                            Slot3dataGridView3.Columns[11].Visible = false;
                            Slot3dataGridView3.Columns[13].Visible = false;
                            Slot3dataGridView3.Columns[12].Visible = false;
                            Slot3dataGridView3.Columns[14].Visible = false;
                            Slot3dataGridView3.Columns[15].Visible = false;
                            break;
                        // Model 7 uses the same layout as model 2, but with 20 rows numbered 301
                        // to 320 in a single run. The channel count again stays 0, and the same
                        // columns are hidden.
                        case 7:
                            Global.ScanSlot3TotalChannel[2] = 0;
                            ScanSlot3FunctionTable[2] = GetFunctionTable(7, 0, 1, 0);
                            ScanSlot3FunctionNoOHM4Table[2] = GetFunctionTable(7, 0, 0, 0);
                            ScanSlot3Function_CurrentTable[2] = GetFunctionTable(7, 1, 0, 0);
                            for (int i = 0; i < 20; i++)
                            {
                                Row[1] = 301 + i;
                                Row[8] = "NONE";
                                Row[9] = "NONE";
                                Row[12] = "NONE";
                                Row[13] = "NONE";
                                ScanSlot3Table[2].Rows.Add(Row.ItemArray);

                                DataGridViewTextBoxCell txtcell0 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[2]);
                                DataGridViewComboBoxCell cmbtype1 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[3];
                                DataGridViewComboBoxCell cmbtype2 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[4];
                                DataGridViewComboBoxCell cmbtype3 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[5];
                                DataGridViewTextBoxCell alarmno = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[10]);
                                DataGridViewComboBoxCell cmbtype4 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[11];
                                DataGridViewComboBoxCell cmbtype5 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[14];
                                DataGridViewTextBoxCell TextBoxCell1 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[8]);
                                DataGridViewTextBoxCell TextBoxCell2 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[9]);
                                DataGridViewTextBoxCell TextBoxCell4 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[13]);
                                DataGridViewTextBoxCell TextBoxCell5 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[12]);
                                DataGridViewTextBoxCell TextBoxCell3 = ((DataGridViewTextBoxCell)Slot3dataGridView3.Rows[i].Cells[16]);
                                txtcell0.MaxInputLength = 30;
                                alarmno.MaxInputLength = 3;
                                TextBoxCell1.MaxInputLength = 20;
                                TextBoxCell2.MaxInputLength = 20;
                                TextBoxCell4.MaxInputLength = 20;
                                TextBoxCell5.MaxInputLength = 20;
                                TextBoxCell3.MaxInputLength = 30;

                                cmbtype1.DataSource = ScanSlot3FunctionTable[2];
                                cmbtype1.Style.NullValue = "OFF";
                                cmbtype2.DataSource = ScanDCVRangeTable;
                                cmbtype2.Style.NullValue = "NONE";
                                cmbtype3.DataSource = ScanDCSpeedTable;
                                cmbtype3.Style.NullValue = "NONE";
                                cmbtype4.DataSource = ScanAlarmModeTable;
                                cmbtype4.Style.NullValue = "NONE";
                                cmbtype5.DataSource = ScanAlarmOutTable;
                                cmbtype5.Style.NullValue = "NONE";

                                Slot3dataGridView3.Rows[i].Cells[8].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[9].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[10].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[14].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[15].ReadOnly = true;
                            }
                            // These are the same columns that model 2 hides.
                            Slot3dataGridView3.Columns[0].Visible = false;
                            Slot3dataGridView3.Columns[4].Visible = false;
                            Slot3dataGridView3.Columns[5].Visible = false;
                            Slot3dataGridView3.Columns[6].Visible = false;
                            Slot3dataGridView3.Columns[7].Visible = false;
                            Slot3dataGridView3.Columns[8].Visible = false;
                            Slot3dataGridView3.Columns[9].Visible = false;
                            Slot3dataGridView3.Columns[10].Visible = false;
                            Slot3dataGridView3.Columns[11].Visible = false;
                            Slot3dataGridView3.Columns[13].Visible = false;
                            Slot3dataGridView3.Columns[12].Visible = false;
                            Slot3dataGridView3.Columns[14].Visible = false;
                            Slot3dataGridView3.Columns[15].Visible = false;
                            break;
                    }
                    // This runs after every enable, whichever case ran or none, once the rows and
                    // their cell sources exist. Invoke executes the call synchronously on the
                    // form's thread with true as its only argument.
                    this.Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser3), new object[] { true });
                }
                else
                {
                    // Disabling only blocks input and unbinds the grid. ScanSlot3Table[2], the
                    // binding source and the channel count are kept, and
                    // ScanSlot3ChannelParameterPaser3 is not called.
                    Slot3dataGridView3.Enabled = false;
                    Slot3dataGridView3.DataSource = null;
                }
            }
            catch (Exception ex)
            {
                // Global.Languare chooses the message-box caption: 1 and 2 each select their own
                // caption, and any other value uses ERROR. The exception message is shown as it is
                // and nothing is rethrown, so rows added before the failure stay in the table.
                switch (Global.Languare)
                {
                    case 1: MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case 2: MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    default: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                }
                // FormTopMost is invoked with true and then with false, in that order, after the
                // message box closes. The form is left in whatever state the false call sets.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
            // Restores the selections saved on entry. This runs on the normal path and after a
            // caught exception alike.
            InstrumentTabControl.SelectedIndex = TempTab;
            SlotConfigure3.SelectedIndex = TempSlotConfigureTab;
        }
        #endregion
    }
}
