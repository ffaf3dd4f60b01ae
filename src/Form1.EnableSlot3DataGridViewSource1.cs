/*
 * Builds and fills the editable channel grid Slot3dataGridView1 from the card model in
 * Global.ScanSlot3CardModel[0], or disables and unbinds the grid. On the first enable, the grid is
 * bound through ScanSlot3TableSource1 to a table from GetTable. Several generated columns are then
 * swapped for combo box and button columns at the same index, and widths, fonts, header layout and
 * painting handlers are set. On every enable the table is emptied and refilled with one row per
 * channel. Each row's combo cells get their own lists and empty-value text, and then
 * ScanSlot3ChannelParameterPaser1 is invoked with true. While this runs, the instrument tab
 * control sits at index 0 and the slot selector at index 2; afterwards both are put back. Any
 * exception is reported in a message box captioned in the current language.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The en flag picks the path. True rebuilds the grid contents for the current card model,
        /// and false disables the grid and drops its binding. The method reads
        /// Global.ScanSlot3CardModel[0]. It writes Global.ScanSlot3TotalChannel[0],
        /// ScanSlot3Table[0] and slot 0 of the three per-slot function table arrays, so code
        /// reading those values sees them change here. It calls this.Invoke both inside and after
        /// the try block, so it expects the form's window handle to exist when it is called.
        /// </summary>
        private void EnableSlot3DataGridViewSource1(bool en)
        {
            // The current tab and slot selections are saved before the try block. This lets the
            // last two statements put them back whether the work finishes or an exception is
            // caught and shown.
            int IndexTab = InstrumentTabControl.SelectedIndex;
            int IndexSlot = SlotConfigure1.SelectedIndex;

            try
            {
                // A tab page whose Parent is null is not in the tab control. Attaching it here
                // means the instrument page is present again before the tab control's selection is
                // moved below.
                if(Instrument1TabPage.Parent == null)
                {
                    Instrument1TabPage.Parent = InstrumentTabControl;
                }
                // The tab control and slot selector are switched to index 0 and index 2 while the
                // grid is built and its cells are configured. The indexes saved above are restored
                // after the try and catch blocks, so the switch lasts only for this call.
                InstrumentTabControl.SelectedIndex = 0;
                SlotConfigure1.SelectedIndex = 2;

                if (en)
                {
                    // The column setup in this block runs only while the binding source has no
                    // data source, which makes it a one-time step. Later enables skip straight to
                    // clearing and refilling the rows, reusing the swapped columns, widths and
                    // handlers built here.
                    if (ScanSlot3TableSource1.DataSource == null)
                    {
                        // The channel count starts at zero on this first pass. The card model case
                        // below sets it again, except for the models that assign 0 or a model that
                        // matches no case.
                        Global.ScanSlot3TotalChannel[0] = 0;

                        // Both painting handlers are detached before the grid is rebound and
                        // restyled, and they are reattached only once the header layout is final.
                        // Removing a handler that is not attached does nothing, so this pair also
                        // keeps each handler from ending up attached twice.
                        Slot3dataGridView1.CellPainting -= Slot3dataGridView1_CellPainting;
                        Slot3dataGridView1.Paint -= Slot3dataGridView1_Paint;

                        // A fresh table from GetTable is stored in slot 0 of ScanSlot3Table and
                        // bound to the grid through ScanSlot3TableSource1. Every column index used
                        // from here on, 0 through 16, counts on the bound grid holding at least 17
                        // columns in the table's order. With fewer columns, Columns[n] throws and
                        // the catch block shows the message.
                        ScanSlot3Table[0] = GetTable();
                        ScanSlot3TableSource1.DataSource = ScanSlot3Table[0];
                        Slot3dataGridView1.DataSource = ScanSlot3TableSource1;

                        // Each Remove and Insert pair swaps a generated column for a prepared
                        // combo box column at the same index, so no later index shifts.
                        // DataPropertyName keeps the new column bound to the same table field.
                        // ValueMember names the list field whose value is stored back into that
                        // field, while DisplayMember names the text the user sees.
                        ScanSlot3FunctionComboBox1.DisplayMember = "FunctionDisp";
                        ScanSlot3FunctionComboBox1.ValueMember = "FunctionVal";
                        ScanSlot3FunctionComboBox1.HeaderText = "Function";
                        ScanSlot3FunctionComboBox1.DataPropertyName = "Function";
                        ScanSlot3FunctionComboBox1.Name = "Function";
                        // AutoSizeMode None keeps this column at the fixed width assigned further
                        // down rather than letting auto sizing change it. The same setting is
                        // repeated on each combo column.
                        ScanSlot3FunctionComboBox1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        // The swap at index 3 sets the Function column. The list each cell offers
                        // is not set on the column; it is assigned per row inside the card model
                        // switch.
                        Slot3dataGridView1.Columns.Remove(Slot3dataGridView1.Columns[3]);
                        Slot3dataGridView1.Columns.Insert(3, ScanSlot3FunctionComboBox1);

                        // Index 4 becomes the range combo column, bound to the Range field.
                        // Voltage and current rows later point its cells at different range
                        // tables.
                        ScanSlot3RangeComboBox1.DisplayMember = "RangeDisp";
                        ScanSlot3RangeComboBox1.ValueMember = "RangeVal";
                        ScanSlot3RangeComboBox1.HeaderText = "Range";
                        ScanSlot3RangeComboBox1.DataPropertyName = "Range";
                        ScanSlot3RangeComboBox1.Name = "Range";
                        ScanSlot3RangeComboBox1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        Slot3dataGridView1.Columns.Remove(Slot3dataGridView1.Columns[4]);
                        Slot3dataGridView1.Columns.Insert(4, ScanSlot3RangeComboBox1);

                        // Index 5 becomes the speed combo column, bound to the Speed field. Every
                        // row later uses the same DC speed table for it.
                        ScanSlot3SpeedComboBox1.DisplayMember = "SpeedDisp";
                        ScanSlot3SpeedComboBox1.ValueMember = "SpeedVal";
                        ScanSlot3SpeedComboBox1.HeaderText = "Speed";
                        ScanSlot3SpeedComboBox1.DataPropertyName = "Speed";
                        ScanSlot3SpeedComboBox1.Name = "Speed";
                        ScanSlot3SpeedComboBox1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        Slot3dataGridView1.Columns.Remove(Slot3dataGridView1.Columns[5]);
                        Slot3dataGridView1.Columns.Insert(5, ScanSlot3SpeedComboBox1);

                        // Index 11 gets the alarm mode combo column. AutoComplete lets characters
                        // typed into a cell being edited match an entry in that cell's list.
                        ScanSlot3AlarmModeComboBox1.DisplayMember = "AlarmModeDisp";
                        ScanSlot3AlarmModeComboBox1.ValueMember = "AlarmModeVal";
                        ScanSlot3AlarmModeComboBox1.HeaderText = "AlarmMode";
                        ScanSlot3AlarmModeComboBox1.DataPropertyName = "AlarmMode";
                        ScanSlot3AlarmModeComboBox1.Name = "AlarmMode";
                        ScanSlot3AlarmModeComboBox1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        ScanSlot3AlarmModeComboBox1.AutoComplete = true;
                        Slot3dataGridView1.Columns.Remove(Slot3dataGridView1.Columns[11]);
                        Slot3dataGridView1.Columns.Insert(11, ScanSlot3AlarmModeComboBox1);

                        // Index 14 becomes the alarm output combo column. Its cells are made
                        // read-only on every row below, so the value is shown but cannot be picked
                        // in place.
                        ScanSlot3AlarmOutComboBox1.DisplayMember = "AlarmOutDisp";
                        ScanSlot3AlarmOutComboBox1.ValueMember = "AlarmOutVal";
                        ScanSlot3AlarmOutComboBox1.HeaderText = "AlarmOut";
                        ScanSlot3AlarmOutComboBox1.DataPropertyName = "AlarmOut";
                        ScanSlot3AlarmOutComboBox1.Name = "AlarmOut";
                        ScanSlot3AlarmOutComboBox1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        Slot3dataGridView1.Columns.Remove(Slot3dataGridView1.Columns[14]);
                        Slot3dataGridView1.Columns.Insert(14, ScanSlot3AlarmOutComboBox1);

                        // Index 6 becomes a button column. With UseColumnTextForButtonValue set,
                        // every button shows the column's Text of four dots instead of the bound
                        // MeasureMore value. MeasureMore remains the column's DataPropertyName.
                        ScanSlot3MeasureMoreButton1.HeaderText = "More";
                        ScanSlot3MeasureMoreButton1.DataPropertyName = "MeasureMore";
                        ScanSlot3MeasureMoreButton1.Name = "MeasureMore";
                        ScanSlot3MeasureMoreButton1.Text = "....";
                        ScanSlot3MeasureMoreButton1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        ScanSlot3MeasureMoreButton1.UseColumnTextForButtonValue = true;
                        Slot3dataGridView1.Columns.Remove(Slot3dataGridView1.Columns[6]);
                        Slot3dataGridView1.Columns.Insert(6, ScanSlot3MeasureMoreButton1);

                        // Index 15 gets the same button setup, bound to AlarmMore. These two
                        // button swaps come after the combo swaps, but each swap keeps its own
                        // index, so the order between them does not change any position.
                        ScanSlot3AlarmMoreButton1.HeaderText = "More";
                        ScanSlot3AlarmMoreButton1.DataPropertyName = "AlarmMore";
                        ScanSlot3AlarmMoreButton1.Name = "AlarmMore";
                        ScanSlot3AlarmMoreButton1.Text = "....";
                        ScanSlot3AlarmMoreButton1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        ScanSlot3AlarmMoreButton1.UseColumnTextForButtonValue = true;
                        Slot3dataGridView1.Columns.Remove(Slot3dataGridView1.Columns[15]);
                        Slot3dataGridView1.Columns.Insert(15, ScanSlot3AlarmMoreButton1);

                        // The header starts at 20 pixels here and is doubled further down once
                        // height resizing is switched off. RowTemplate.Height applies to rows
                        // created after this point, which covers every row added in the switch
                        // below.
                        Slot3dataGridView1.ColumnHeadersHeight = 20;
                        Slot3dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
                        Slot3dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font("Arial Narrow", 9.5f, FontStyle.Bold);
                        Slot3dataGridView1.RowTemplate.Height = 20;
                        Slot3dataGridView1.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        Slot3dataGridView1.RowsDefaultCellStyle.Font = new Font("Arial Narrow", 9.5f, FontStyle.Regular);

                        // Fixed widths in pixels are set for columns 0 to 15. The combo columns at
                        // 3, 4, 5 and 11 get 80, the alarm output combo at 14 gets 70, and the two
                        // button columns at 6 and 15 get 40 each.
                        Slot3dataGridView1.Columns[0].Width = 40;
                        Slot3dataGridView1.Columns[1].Width = 40;
                        Slot3dataGridView1.Columns[1].HeaderText = "CH";
                        Slot3dataGridView1.Columns[2].Width = 100;
                        Slot3dataGridView1.Columns[3].Width = 80;
                        Slot3dataGridView1.Columns[4].Width = 80;
                        Slot3dataGridView1.Columns[5].Width = 80;
                        Slot3dataGridView1.Columns[6].Width = 40;
                        Slot3dataGridView1.Columns[7].Width = 40;
                        Slot3dataGridView1.Columns[8].Width = 60;
                        Slot3dataGridView1.Columns[9].Width = 60;
                        Slot3dataGridView1.Columns[10].Width = 40;
                        Slot3dataGridView1.Columns[11].Width = 80;
                        Slot3dataGridView1.Columns[12].Width = 60;
                        Slot3dataGridView1.Columns[13].Width = 60;
                        Slot3dataGridView1.Columns[14].Width = 70;
                        Slot3dataGridView1.Columns[15].Width = 40;
                        // Column 16 starts at its own minimum width and then switches to Fill. It
                        // absorbs whatever horizontal space the fixed-width columns leave and
                        // never shrinks below that minimum.
                        Slot3dataGridView1.Columns[16].Width = Slot3dataGridView1.Columns[16].MinimumWidth;
                        Slot3dataGridView1.Columns[16].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                        // Column 1 receives the channel number written by the loops below. Making
                        // it read-only stops users from renumbering rows.
                        Slot3dataGridView1.Columns[1].ReadOnly = true;

                        // Sorting is turned off on every column, including the ones inserted
                        // above. The per-row setup fetches each grid row as Rows[i] right after
                        // adding table row i, which relies on grid rows staying in the order they
                        // were added.
                        for (int i = 0; i < Slot3dataGridView1.ColumnCount; i++)
                        {
                            Slot3dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }

                        // Resizing is disabled first so the grid keeps the height set next.
                        // Doubling 20 gives a 40-pixel header, with captions aligned to its bottom
                        // edge. The CellPainting and Paint handlers are attached only after this
                        // layout is in place.
                        Slot3dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                        Slot3dataGridView1.ColumnHeadersHeight = Slot3dataGridView1.ColumnHeadersHeight * 2;
                        Slot3dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
                        Slot3dataGridView1.CellPainting += Slot3dataGridView1_CellPainting;
                        Slot3dataGridView1.Paint += Slot3dataGridView1_Paint;

                        // The whole grid is made editable, and each cell enters edit mode as soon
                        // as it receives focus. Per-column and per-row read-only flags still apply
                        // on top of this setting.
                        Slot3dataGridView1.ReadOnly = false;
                        Slot3dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
                        Slot3dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        Slot3dataGridView1.MultiSelect = true;
                        // Without the blank new-row line, the grid's row count equals the table's
                        // row count, so Rows[i] always lands on a real channel row.
                        Slot3dataGridView1.AllowUserToAddRows = false;
                        Slot3dataGridView1.AllowUserToResizeRows = false;
                        // Row headers are hidden, so whole rows are selected by clicking cells.
                        // MultiSelect allows several channel rows to be selected together.
                        Slot3dataGridView1.RowHeadersWidth = 4;
                        Slot3dataGridView1.RowHeadersVisible = false;

                        Slot3dataGridView1.Enabled = true;
                    }

                    // Every enable starts from an empty table, so switching card model between
                    // calls never leaves rows from the previous model. The bound grid loses its
                    // rows along with the table.
                    ScanSlot3Table[0].Rows.Clear();

                    // One detached row serves as a template. Each loop writes the channel number
                    // and starting values into it and adds its ItemArray, so the table gets a new
                    // row each pass while the template row itself is never added. Fields a loop
                    // does not write keep the values NewRow gave them.
                    DataRow newScanSlot3Row = ScanSlot3Table[0].NewRow();

                    // Columns 0 and 4 to 15 are shown again at each enable because the SCAN_2012M
                    // and SCAN_7012 cases hide them. Without this, moving from one of those models
                    // to another would leave them hidden. Columns 1, 2, 3 and 16 are never hidden
                    // here.
                    Slot3dataGridView1.Columns[0].Visible = true;
                    Slot3dataGridView1.Columns[4].Visible = true;
                    Slot3dataGridView1.Columns[5].Visible = true;
                    Slot3dataGridView1.Columns[6].Visible = true;
                    Slot3dataGridView1.Columns[7].Visible = true;
                    Slot3dataGridView1.Columns[8].Visible = true;
                    Slot3dataGridView1.Columns[9].Visible = true;
                    Slot3dataGridView1.Columns[10].Visible = true;
                    Slot3dataGridView1.Columns[11].Visible = true;
                    Slot3dataGridView1.Columns[13].Visible = true;
                    Slot3dataGridView1.Columns[12].Visible = true;
                    Slot3dataGridView1.Columns[14].Visible = true;
                    Slot3dataGridView1.Columns[15].Visible = true;
                    // The card model chooses the number of rows, the channel numbers, which
                    // function list each row offers and the text shown in empty combo cells. A
                    // value matching none of the cases adds no rows, and the parser below then
                    // runs against an empty table.
                    switch (Global.ScanSlot3CardModel[0])
                    {
                        // This case builds 22 rows numbered 301 to 322. Rows 0 to 19 are voltage
                        // rows: rows 0 to 9 take the TwoWire function list and rows 10 to 19 the
                        // NoTwoWire list, both showing DCV when empty. Rows 20 and 21, channels
                        // 321 and 322, take the current list with DCI ranges. For example, i = 15
                        // gives channel 316 with the NoTwoWire list.
                        case ((int)ScanModelType.SCAN_20_20I_25_25I):
                            {
                                Global.ScanSlot3TotalChannel[0] = 22;

                                // Three function lists are built for this model: TwoWire voltage,
                                // NoTwoWire voltage and current. They are stored in slot 0 of the
                                // per-slot arrays, so the cells and any other code reading those
                                // arrays share the same list objects.
                                ScanSlot3FunctionTable[0] = GetFunctionTable((int)ScanModelType.SCAN_20_20I_25_25I, (int)ScanCardType.SCAN_DCV, (int)ScanR2Wire.TwoWire, (int)DCARelay.ADCV);
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable((int)ScanModelType.SCAN_20_20I_25_25I, (int)ScanCardType.SCAN_DCV, (int)ScanR2Wire.NoTwoWire, (int)DCARelay.ADCV);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable((int)ScanModelType.SCAN_20_20I_25_25I, (int)ScanCardType.SCAN_DCI, (int)ScanR2Wire.NoTwoWire, (int)DCARelay.ADCV);

                                // Each pass writes the channel number into field 1 and fixed
                                // starting values 1.0, 0.0, -1.0 and 1.0 into fields 8, 9, 12 and
                                // 13, then adds the row. Channel numbers count up from 301, so i =
                                // 0 gives 301 and i = 21 gives 322.
                                for (int i = 0; i < Global.ScanSlot3TotalChannel[0]; i++)
                                {
                                    newScanSlot3Row[1] = 301 + i;
                                    newScanSlot3Row[8] = 1.0;
                                    newScanSlot3Row[9] = 0.0;
                                    newScanSlot3Row[12] = -1.0;
                                    newScanSlot3Row[13] = 1.0;
                                    ScanSlot3Table[0].Rows.Add(newScanSlot3Row.ItemArray);

                                    // The row just added appears in the grid at the same index i,
                                    // so its cells are fetched right away. The casts rely on
                                    // columns 3, 4, 5, 11 and 14 being the swapped-in combo
                                    // columns and on columns 2, 8, 9, 10, 12, 13 and 16 being text
                                    // box columns. A different cell type throws
                                    // InvalidCastException, which the catch block shows.
                                    DataGridViewTextBoxCell ScanSlot3ChTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[2]);

                                    DataGridViewComboBoxCell ScanSlot3FuncComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[3]);
                                    DataGridViewComboBoxCell ScanSlot3RangeComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[4]);
                                    DataGridViewComboBoxCell ScanSlot3SpeedComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[5]);

                                    DataGridViewTextBoxCell ScanSlot3TempTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[10]);

                                    DataGridViewComboBoxCell ScanSlot3AlarmModeComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[11]);
                                    DataGridViewComboBoxCell ScanSlot3AlarmOutComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[14]);

                                    DataGridViewTextBoxCell ScanSlot3TypeKTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[8]);
                                    DataGridViewTextBoxCell ScanSlot3TypeJTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[9]);
                                    DataGridViewTextBoxCell ScanSlot3TypeRTDTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[13]);
                                    DataGridViewTextBoxCell ScanSlot3TypeThermistorTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[12]);
                                    DataGridViewTextBoxCell ScanSlot3AlarmTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[16]);

                                    // Typing limits are 30 characters for columns 2 and 16, 3 for
                                    // column 10, and 20 for columns 8, 9, 12 and 13. Columns 8, 9,
                                    // 10, 12 and 13 are locked at the end of this pass, so their
                                    // limits only come into play where that lock is removed.
                                    ScanSlot3ChTextBoxCell.MaxInputLength = 30;
                                    ScanSlot3TempTextBoxCell.MaxInputLength = 3;
                                    ScanSlot3TypeKTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3TypeJTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3TypeRTDTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3TypeThermistorTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3AlarmTextBoxCell.MaxInputLength = 30;

                                    // Rows below index 20 are the voltage rows, and within them
                                    // the first ten get the TwoWire function list. The list is set
                                    // on each cell rather than the column, so rows in one column
                                    // can offer different choices. Style.NullValue gives the text
                                    // shown while the bound field is empty.
                                    if (i >= 0 && i < 20)
                                    {
                                        if (i < 10)
                                        {
                                            ScanSlot3FuncComboBoxCell.DataSource = ScanSlot3FunctionTable[0];
                                        }
                                        else
                                        {
                                            ScanSlot3FuncComboBoxCell.DataSource = ScanSlot3FunctionNoOHM4Table[0];

                                        }
                                        ScanSlot3FuncComboBoxCell.Style.NullValue = "DCV";

                                        // Voltage rows share the DCV range table and the DC speed
                                        // table. An empty range shows Auto and an empty speed
                                        // shows 60/s.
                                        ScanSlot3RangeComboBoxCell.DataSource = ScanDCVRangeTable;
                                        ScanSlot3RangeComboBoxCell.Style.NullValue = "Auto";

                                        ScanSlot3SpeedComboBoxCell.DataSource = ScanDCSpeedTable;
                                        ScanSlot3SpeedComboBoxCell.Style.NullValue = "60/s";

                                        ScanSlot3AlarmModeComboBoxCell.DataSource = ScanAlarmModeTable;
                                        ScanSlot3AlarmModeComboBoxCell.Style.NullValue = "OFF";

                                        ScanSlot3AlarmOutComboBoxCell.DataSource = ScanAlarmOutTable;
                                        ScanSlot3AlarmOutComboBoxCell.Style.NullValue = "Alarm1";
                                    }
                                    else
                                    {
                                        // Rows 20 and 21 get the current function list and the DCI
                                        // range table instead, with DCI shown when the function
                                        // field is empty. Their speed, alarm mode and alarm output
                                        // lists match the voltage rows.
                                        ScanSlot3FuncComboBoxCell.DataSource = ScanSlot3Function_CurrentTable[0];
                                        ScanSlot3FuncComboBoxCell.Style.NullValue = "DCI";

                                        ScanSlot3RangeComboBoxCell.DataSource = ScanDCIRangeTable;
                                        ScanSlot3RangeComboBoxCell.Style.NullValue = "Auto";

                                        ScanSlot3SpeedComboBoxCell.DataSource = ScanDCSpeedTable;
                                        ScanSlot3SpeedComboBoxCell.Style.NullValue = "60/s";

                                        ScanSlot3AlarmModeComboBoxCell.DataSource = ScanAlarmModeTable;
                                        ScanSlot3AlarmModeComboBoxCell.Style.NullValue = "OFF";

                                        ScanSlot3AlarmOutComboBoxCell.DataSource = ScanAlarmOutTable;
                                        ScanSlot3AlarmOutComboBoxCell.Style.NullValue = "Alarm1";
                                    }

                                    // Per-row read-only flags on columns 8, 9, 10, 12, 13, 14 and
                                    // 15 block in-place editing there, including the AlarmOut
                                    // combo. Columns 0, 2 to 7, 11 and 16 stay editable on every
                                    // row, while column 1 is locked for the whole column.
                                    Slot3dataGridView1.Rows[i].Cells[8].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[9].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[10].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[15].ReadOnly = true;
                                }
                                break;
                            }
                        // This case builds 20 rows numbered 301 to 320, all voltage rows showing
                        // DCV when empty. For example, i = 12 gives channel 313, and because 12 is
                        // not below 10, that row gets the NoTwoWire function list.
                        case ((int)ScanModelType.SCAN_40):
                            {
                                Global.ScanSlot3TotalChannel[0] = 20;

                                ScanSlot3FunctionTable[0] = GetFunctionTable((int)ScanModelType.SCAN_40, (int)ScanCardType.SCAN_DCV, (int)ScanR2Wire.TwoWire, (int)DCARelay.ADCV);
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable((int)ScanModelType.SCAN_40, (int)ScanCardType.SCAN_DCV, (int)ScanR2Wire.NoTwoWire, (int)DCARelay.ADCV);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable((int)ScanModelType.SCAN_40, (int)ScanCardType.SCAN_DCI, (int)ScanR2Wire.NoTwoWire, (int)DCARelay.ADCV);

                                for (int i = 0; i < Global.ScanSlot3TotalChannel[0]; i++)
                                {
                                    // The starting values match the other numeric models: channel
                                    // 301 + i, then 1.0, 0.0, -1.0 and 1.0 in fields 8, 9, 12 and
                                    // 13.
                                    newScanSlot3Row[1] = 301 + i;
                                    newScanSlot3Row[8] = 1.0;
                                    newScanSlot3Row[9] = 0.0;
                                    newScanSlot3Row[12] = -1.0;
                                    newScanSlot3Row[13] = 1.0;
                                    ScanSlot3Table[0].Rows.Add(newScanSlot3Row.ItemArray);

                                    DataGridViewTextBoxCell ScanSlot3ChTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[2]);

                                    DataGridViewComboBoxCell ScanSlot3FuncComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[3]);
                                    DataGridViewComboBoxCell ScanSlot3RangeComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[4]);
                                    DataGridViewComboBoxCell ScanSlot3SpeedComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[5]);

                                    DataGridViewTextBoxCell ScanSlot3TempTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[10]);

                                    DataGridViewComboBoxCell ScanSlot3AlarmModeComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[11]);
                                    DataGridViewComboBoxCell ScanSlot3AlarmOutComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[14]);

                                    DataGridViewTextBoxCell ScanSlot3TypeKTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[8]);
                                    DataGridViewTextBoxCell ScanSlot3TypeJTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[9]);
                                    DataGridViewTextBoxCell ScanSlot3TypeRTDTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[13]);
                                    DataGridViewTextBoxCell ScanSlot3TypeThermistorTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[12]);
                                    DataGridViewTextBoxCell ScanSlot3AlarmTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[16]);

                                    ScanSlot3ChTextBoxCell.MaxInputLength = 30;
                                    ScanSlot3TempTextBoxCell.MaxInputLength = 3;
                                    ScanSlot3TypeKTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3TypeJTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3TypeRTDTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3TypeThermistorTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3AlarmTextBoxCell.MaxInputLength = 30;

                                    if (i >= 0 && i < Global.ScanSlot3TotalChannel[0])
                                    {
                                        // The first ten rows, channels 301 to 310, take the
                                        // TwoWire list. Rows from index 10 on take the NoTwoWire
                                        // list.
                                        if (i < 10)
                                        {
                                            ScanSlot3FuncComboBoxCell.DataSource = ScanSlot3FunctionTable[0];
                                        }
                                        else
                                        {
                                            ScanSlot3FuncComboBoxCell.DataSource = ScanSlot3FunctionNoOHM4Table[0];
                                        }
                                        ScanSlot3FuncComboBoxCell.Style.NullValue = "DCV";

                                        ScanSlot3RangeComboBoxCell.DataSource = ScanDCVRangeTable;
                                        ScanSlot3RangeComboBoxCell.Style.NullValue = "Auto";

                                        ScanSlot3SpeedComboBoxCell.DataSource = ScanDCSpeedTable;
                                        ScanSlot3SpeedComboBoxCell.Style.NullValue = "60/s";

                                        ScanSlot3AlarmModeComboBoxCell.DataSource = ScanAlarmModeTable;
                                        ScanSlot3AlarmModeComboBoxCell.Style.NullValue = "OFF";

                                        ScanSlot3AlarmOutComboBoxCell.DataSource = ScanAlarmOutTable;
                                        ScanSlot3AlarmOutComboBoxCell.Style.NullValue = "Alarm1";
                                    }

                                    Slot3dataGridView1.Rows[i].Cells[8].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[9].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[10].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[15].ReadOnly = true;
                                }
                                break;
                            }
                        // This case builds 40 rows numbered 301 to 340. Every row takes the
                        // TwoWire function list with DCV, Auto, 60/s, OFF and Alarm1 as the
                        // empty-value text. For example, i = 39 gives channel 340.
                        case ((int)ScanModelType.SCAN_80):
                            {
                                Global.ScanSlot3TotalChannel[0] = 40;

                                ScanSlot3FunctionTable[0] = GetFunctionTable((int)ScanModelType.SCAN_80, (int)ScanCardType.SCAN_DCV, (int)ScanR2Wire.TwoWire, (int)DCARelay.ADCV);
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable((int)ScanModelType.SCAN_80, (int)ScanCardType.SCAN_DCV, (int)ScanR2Wire.NoTwoWire, (int)DCARelay.ADCV);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable((int)ScanModelType.SCAN_80, (int)ScanCardType.SCAN_DCI, (int)ScanR2Wire.NoTwoWire, (int)DCARelay.ADCV);

                                for (int i = 0; i < Global.ScanSlot3TotalChannel[0]; i++)
                                {
                                    // With 40 passes, i runs from 0 to 39, so field 1 goes from
                                    // 301 to 340.
                                    newScanSlot3Row[1] = 301 + i;
                                    newScanSlot3Row[8] = 1.0;
                                    newScanSlot3Row[9] = 0.0;
                                    newScanSlot3Row[12] = -1.0;
                                    newScanSlot3Row[13] = 1.0;
                                    ScanSlot3Table[0].Rows.Add(newScanSlot3Row.ItemArray);

                                    DataGridViewTextBoxCell ScanSlot3ChTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[2]);

                                    DataGridViewComboBoxCell ScanSlot3FuncComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[3]);
                                    DataGridViewComboBoxCell ScanSlot3RangeComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[4]);
                                    DataGridViewComboBoxCell ScanSlot3SpeedComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[5]);

                                    DataGridViewTextBoxCell ScanSlot3TempTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[10]);

                                    DataGridViewComboBoxCell ScanSlot3AlarmModeComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[11]);
                                    DataGridViewComboBoxCell ScanSlot3AlarmOutComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[14]);

                                    DataGridViewTextBoxCell ScanSlot3TypeKTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[8]);
                                    DataGridViewTextBoxCell ScanSlot3TypeJTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[9]);
                                    DataGridViewTextBoxCell ScanSlot3TypeRTDTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[13]);
                                    DataGridViewTextBoxCell ScanSlot3TypeThermistorTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[12]);
                                    DataGridViewTextBoxCell ScanSlot3AlarmTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[16]);

                                    ScanSlot3ChTextBoxCell.MaxInputLength = 30;
                                    ScanSlot3TempTextBoxCell.MaxInputLength = 3;
                                    ScanSlot3TypeKTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3TypeJTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3TypeRTDTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3TypeThermistorTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3AlarmTextBoxCell.MaxInputLength = 30;

                                    if (i >= 0 && i < Global.ScanSlot3TotalChannel[0])
                                    {
                                        ScanSlot3FuncComboBoxCell.DataSource = ScanSlot3FunctionTable[0];
                                        ScanSlot3FuncComboBoxCell.Style.NullValue = "DCV";

                                        ScanSlot3RangeComboBoxCell.DataSource = ScanDCVRangeTable;
                                        ScanSlot3RangeComboBoxCell.Style.NullValue = "Auto";

                                        ScanSlot3SpeedComboBoxCell.DataSource = ScanDCSpeedTable;
                                        ScanSlot3SpeedComboBoxCell.Style.NullValue = "60/s";

                                        ScanSlot3AlarmModeComboBoxCell.DataSource = ScanAlarmModeTable;
                                        ScanSlot3AlarmModeComboBoxCell.Style.NullValue = "OFF";

                                        ScanSlot3AlarmOutComboBoxCell.DataSource = ScanAlarmOutTable;
                                        ScanSlot3AlarmOutComboBoxCell.Style.NullValue = "Alarm1";
                                    }

                                    Slot3dataGridView1.Rows[i].Cells[8].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[9].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[10].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[15].ReadOnly = true;
                                }
                                break;
                            }
                        // This case builds 16 rows numbered 301 to 316. The split between the
                        // TwoWire and NoTwoWire lists falls at index 8, so channels 301 to 308 get
                        // the TwoWire list and 309 to 316 get the NoTwoWire list.
                        case ((int)ScanModelType.SCAN_16):
                            {
                                Global.ScanSlot3TotalChannel[0] = 16;

                                ScanSlot3FunctionTable[0] = GetFunctionTable((int)ScanModelType.SCAN_16, (int)ScanCardType.SCAN_DCV, (int)ScanR2Wire.TwoWire, (int)DCARelay.ADCV);
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable((int)ScanModelType.SCAN_16, (int)ScanCardType.SCAN_DCV, (int)ScanR2Wire.NoTwoWire, (int)DCARelay.ADCV);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable((int)ScanModelType.SCAN_16, (int)ScanCardType.SCAN_DCI, (int)ScanR2Wire.NoTwoWire, (int)DCARelay.ADCV);

                                for (int i = 0; i < Global.ScanSlot3TotalChannel[0]; i++)
                                {
                                    newScanSlot3Row[1] = 301 + i;
                                    newScanSlot3Row[8] = 1.0;
                                    newScanSlot3Row[9] = 0.0;
                                    newScanSlot3Row[12] = -1.0;
                                    newScanSlot3Row[13] = 1.0;
                                    ScanSlot3Table[0].Rows.Add(newScanSlot3Row.ItemArray);

                                    DataGridViewTextBoxCell ScanSlot3ChTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[2]);

                                    DataGridViewComboBoxCell ScanSlot3FuncComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[3]);
                                    DataGridViewComboBoxCell ScanSlot3RangeComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[4]);
                                    DataGridViewComboBoxCell ScanSlot3SpeedComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[5]);

                                    DataGridViewTextBoxCell ScanSlot3TempTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[10]);

                                    DataGridViewComboBoxCell ScanSlot3AlarmModeComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[11]);
                                    DataGridViewComboBoxCell ScanSlot3AlarmOutComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[14]);

                                    DataGridViewTextBoxCell ScanSlot3TypeKTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[8]);
                                    DataGridViewTextBoxCell ScanSlot3TypeJTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[9]);
                                    DataGridViewTextBoxCell ScanSlot3TypeRTDTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[13]);
                                    DataGridViewTextBoxCell ScanSlot3TypeThermistorTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[12]);
                                    DataGridViewTextBoxCell ScanSlot3AlarmTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[16]);

                                    ScanSlot3ChTextBoxCell.MaxInputLength = 30;
                                    ScanSlot3TempTextBoxCell.MaxInputLength = 3;
                                    ScanSlot3TypeKTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3TypeJTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3TypeRTDTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3TypeThermistorTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3AlarmTextBoxCell.MaxInputLength = 30;

                                    if (i >= 0 && i < Global.ScanSlot3TotalChannel[0])
                                    {
                                        // Index 8 is the boundary for this model, half of its 16
                                        // rows. For example, i = 7 gives channel 308 on the
                                        // TwoWire list, and i = 8 gives channel 309 on the
                                        // NoTwoWire list.
                                        if (i < 8)
                                        {
                                            ScanSlot3FuncComboBoxCell.DataSource = ScanSlot3FunctionTable[0];
                                        }
                                        else
                                        {
                                            ScanSlot3FuncComboBoxCell.DataSource = ScanSlot3FunctionNoOHM4Table[0];
                                        }
                                        ScanSlot3FuncComboBoxCell.Style.NullValue = "DCV";

                                        ScanSlot3RangeComboBoxCell.DataSource = ScanDCVRangeTable;
                                        ScanSlot3RangeComboBoxCell.Style.NullValue = "Auto";

                                        ScanSlot3SpeedComboBoxCell.DataSource = ScanDCSpeedTable;
                                        ScanSlot3SpeedComboBoxCell.Style.NullValue = "60/s";

                                        ScanSlot3AlarmModeComboBoxCell.DataSource = ScanAlarmModeTable;
                                        ScanSlot3AlarmModeComboBoxCell.Style.NullValue = "OFF";

                                        ScanSlot3AlarmOutComboBoxCell.DataSource = ScanAlarmOutTable;
                                        ScanSlot3AlarmOutComboBoxCell.Style.NullValue = "Alarm1";
                                    }

                                    Slot3dataGridView1.Rows[i].Cells[8].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[9].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[10].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[15].ReadOnly = true;

                                }
                                break;
                            }
                        // This case builds 10 rows numbered 301 to 310. Rows 0 to 3 take the
                        // TwoWire list and rows 4 to 7 the NoTwoWire list, both showing DCV when
                        // empty. Rows 8 and 9, channels 309 and 310, take the current list with
                        // DCI ranges. For example, i = 5 gives channel 306 on the NoTwoWire list.
                        case ((int)ScanModelType.SCAN_7081_7708):
                            {
                                Global.ScanSlot3TotalChannel[0] = 10;

                                ScanSlot3FunctionTable[0] = GetFunctionTable((int)ScanModelType.SCAN_7081_7708, (int)ScanCardType.SCAN_DCV, (int)ScanR2Wire.TwoWire, (int)DCARelay.ADCV);
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable((int)ScanModelType.SCAN_7081_7708, (int)ScanCardType.SCAN_DCV, (int)ScanR2Wire.NoTwoWire, (int)DCARelay.ADCV);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable((int)ScanModelType.SCAN_7081_7708, (int)ScanCardType.SCAN_DCI, (int)ScanR2Wire.NoTwoWire, (int)DCARelay.ADCV);

                                for (int i = 0; i < Global.ScanSlot3TotalChannel[0]; i++)
                                {
                                    newScanSlot3Row[1] = 301 + i;
                                    newScanSlot3Row[8] = 1.0;
                                    newScanSlot3Row[9] = 0.0;
                                    newScanSlot3Row[12] = -1.0;
                                    newScanSlot3Row[13] = 1.0;                                  
                                    ScanSlot3Table[0].Rows.Add(newScanSlot3Row.ItemArray);



                                    DataGridViewTextBoxCell ScanSlot3ChTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[2]);

                                    DataGridViewComboBoxCell ScanSlot3FuncComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[3]);
                                    DataGridViewComboBoxCell ScanSlot3RangeComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[4]);
                                    DataGridViewComboBoxCell ScanSlot3SpeedComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[5]);

                                    DataGridViewTextBoxCell ScanSlot3TempTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[10]);

                                    DataGridViewComboBoxCell ScanSlot3AlarmModeComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[11]);
                                    DataGridViewComboBoxCell ScanSlot3AlarmOutComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[14]);

                                    DataGridViewTextBoxCell ScanSlot3TypeKTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[8]);
                                    DataGridViewTextBoxCell ScanSlot3TypeJTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[9]);
                                    DataGridViewTextBoxCell ScanSlot3TypeRTDTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[13]);
                                    DataGridViewTextBoxCell ScanSlot3TypeThermistorTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[12]);
                                    DataGridViewTextBoxCell ScanSlot3AlarmTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[16]);

                                    ScanSlot3ChTextBoxCell.MaxInputLength = 30;
                                    ScanSlot3TempTextBoxCell.MaxInputLength = 3;
                                    ScanSlot3TypeKTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3TypeJTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3TypeRTDTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3TypeThermistorTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3AlarmTextBoxCell.MaxInputLength = 30;

                                    // Index 8 marks where voltage rows end for this model, and
                                    // index 4 is where the TwoWire list gives way to the NoTwoWire
                                    // list.
                                    if (i >= 0 && i < 8)
                                    {
                                        if (i < 4)
                                        {
                                            ScanSlot3FuncComboBoxCell.DataSource = ScanSlot3FunctionTable[0];
                                        }
                                        else
                                        {
                                            ScanSlot3FuncComboBoxCell.DataSource = ScanSlot3FunctionNoOHM4Table[0];
                                        }
                                        ScanSlot3FuncComboBoxCell.Style.NullValue = "DCV";

                                        ScanSlot3RangeComboBoxCell.DataSource = ScanDCVRangeTable;
                                        ScanSlot3RangeComboBoxCell.Style.NullValue = "Auto";

                                        ScanSlot3SpeedComboBoxCell.DataSource = ScanDCSpeedTable;
                                        ScanSlot3SpeedComboBoxCell.Style.NullValue = "60/s";

                                        ScanSlot3AlarmModeComboBoxCell.DataSource = ScanAlarmModeTable;
                                        ScanSlot3AlarmModeComboBoxCell.Style.NullValue = "OFF";

                                        ScanSlot3AlarmOutComboBoxCell.DataSource = ScanAlarmOutTable;
                                        ScanSlot3AlarmOutComboBoxCell.Style.NullValue = "Alarm1";
                                    }
                                    else
                                    {
                                        // Rows 8 and 9 take the current function list and the DCI
                                        // range table, and show DCI while their function field is
                                        // empty.
                                        ScanSlot3FuncComboBoxCell.DataSource = ScanSlot3Function_CurrentTable[0];
                                        ScanSlot3FuncComboBoxCell.Style.NullValue = "DCI";

                                        ScanSlot3RangeComboBoxCell.DataSource = ScanDCIRangeTable;
                                        ScanSlot3RangeComboBoxCell.Style.NullValue = "Auto";

                                        ScanSlot3SpeedComboBoxCell.DataSource = ScanDCSpeedTable;
                                        ScanSlot3SpeedComboBoxCell.Style.NullValue = "60/s";

                                        ScanSlot3AlarmModeComboBoxCell.DataSource = ScanAlarmModeTable;
                                        ScanSlot3AlarmModeComboBoxCell.Style.NullValue = "OFF";

                                        ScanSlot3AlarmOutComboBoxCell.DataSource = ScanAlarmOutTable;
                                        ScanSlot3AlarmOutComboBoxCell.Style.NullValue = "Alarm1";
                                    }

                                    Slot3dataGridView1.Rows[i].Cells[8].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[9].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[10].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[15].ReadOnly = true;
                                }
                                break;
                            }
                        // This case builds 32 rows with channel numbers in four blocks of eight:
                        // 311 to 318, 321 to 328, 331 to 338 and 341 to 348. The loop runs a fixed
                        // 32 passes, and Global.ScanSlot3TotalChannel[0] is set to 0 for this
                        // model.
                        case ((int)ScanModelType.SCAN_2012M):
                            {
                                Global.ScanSlot3TotalChannel[0] = 0;

                                ScanSlot3FunctionTable[0] = GetFunctionTable((int)ScanModelType.SCAN_2012M, (int)ScanCardType.SCAN_DCV, (int)ScanR2Wire.TwoWire, (int)DCARelay.ADCV);
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable((int)ScanModelType.SCAN_2012M, (int)ScanCardType.SCAN_DCV, (int)ScanR2Wire.NoTwoWire, (int)DCARelay.ADCV);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable((int)ScanModelType.SCAN_2012M, (int)ScanCardType.SCAN_DCI, (int)ScanR2Wire.NoTwoWire, (int)DCARelay.ADCV);

                                for (int i = 0; i < 32; i++)
                                {
                                    // Each block maps i to a base plus an offset. For example, i =
                                    // 13 falls in the second block and gives 321 + (13 - 8) = 326,
                                    // and i = 24 starts the last block at 341.
                                    if (i >= 0 && i <= 7)
                                    {
                                        newScanSlot3Row[1] = 311 + i;
                                    }
                                    else if (i >= 8 && i <= 15)
                                    {
                                        newScanSlot3Row[1] = 321 + (i - 8);
                                    }
                                    else if (i >= 16 && i <= 23)
                                    {
                                        newScanSlot3Row[1] = 331 + (i - 16);
                                    }
                                    else
                                    {
                                        newScanSlot3Row[1] = 341 + (i - 24);
                                    }

                                    // Fields 8, 9, 12 and 13 get the text NONE instead of numbers
                                    // for this model. The table's columns must accept that value,
                                    // or Rows.Add throws and the catch block reports it.
                                    newScanSlot3Row[8] = ("NONE");
                                    newScanSlot3Row[9] = ("NONE");
                                    newScanSlot3Row[12] = ("NONE");
                                    newScanSlot3Row[13] = ("NONE");
                                    ScanSlot3Table[0].Rows.Add(newScanSlot3Row.ItemArray);

                                    DataGridViewTextBoxCell ScanSlot3ChTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[2]);

                                    DataGridViewComboBoxCell ScanSlot3FuncComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[3]);
                                    DataGridViewComboBoxCell ScanSlot3RangeComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[4]);
                                    DataGridViewComboBoxCell ScanSlot3SpeedComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[5]);

                                    DataGridViewTextBoxCell ScanSlot3TempTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[10]);

                                    DataGridViewComboBoxCell ScanSlot3AlarmModeComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[11]);
                                    DataGridViewComboBoxCell ScanSlot3AlarmOutComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[14]);

                                    DataGridViewTextBoxCell ScanSlot3TypeKTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[8]);
                                    DataGridViewTextBoxCell ScanSlot3TypeJTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[9]);
                                    DataGridViewTextBoxCell ScanSlot3TypeRTDTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[13]);
                                    DataGridViewTextBoxCell ScanSlot3TypeThermistorTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[12]);
                                    DataGridViewTextBoxCell ScanSlot3AlarmTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[16]);

                                    ScanSlot3ChTextBoxCell.MaxInputLength = 30;
                                    ScanSlot3TempTextBoxCell.MaxInputLength = 3;
                                    ScanSlot3TypeKTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3TypeJTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3TypeRTDTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3TypeThermistorTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3AlarmTextBoxCell.MaxInputLength = 30;

                                    // Every row takes the TwoWire function list, with OFF shown
                                    // when the function is empty. Range, speed, alarm mode and
                                    // alarm output show NONE when empty.
                                    ScanSlot3FuncComboBoxCell.DataSource = ScanSlot3FunctionTable[0];
                                    ScanSlot3FuncComboBoxCell.Style.NullValue = "OFF";

                                    ScanSlot3RangeComboBoxCell.DataSource = ScanDCVRangeTable;
                                    ScanSlot3RangeComboBoxCell.Style.NullValue = "NONE";

                                    ScanSlot3SpeedComboBoxCell.DataSource = ScanDCSpeedTable;
                                    ScanSlot3SpeedComboBoxCell.Style.NullValue = "NONE";

                                    ScanSlot3AlarmModeComboBoxCell.DataSource = ScanAlarmModeTable;
                                    ScanSlot3AlarmModeComboBoxCell.Style.NullValue = "NONE";

                                    ScanSlot3AlarmOutComboBoxCell.DataSource = ScanAlarmOutTable;
                                    ScanSlot3AlarmOutComboBoxCell.Style.NullValue = "NONE";

                                    Slot3dataGridView1.Rows[i].Cells[8].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[9].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[10].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[15].ReadOnly = true;
                                }
                                // Once all rows are built, columns 0 and 4 to 15 are hidden,
                                // leaving only column 1, columns 2 and 3 and the fill column 16.
                                // The next enable shows them again before the switch runs.
                                Slot3dataGridView1.Columns[0].Visible = false;
                                Slot3dataGridView1.Columns[4].Visible = false;
                                Slot3dataGridView1.Columns[5].Visible = false;
                                Slot3dataGridView1.Columns[6].Visible = false;
                                Slot3dataGridView1.Columns[7].Visible = false;
                                Slot3dataGridView1.Columns[8].Visible = false;
                                Slot3dataGridView1.Columns[9].Visible = false;
                                Slot3dataGridView1.Columns[10].Visible = false;
                                Slot3dataGridView1.Columns[11].Visible = false;
                                Slot3dataGridView1.Columns[13].Visible = false;
                                Slot3dataGridView1.Columns[12].Visible = false;
                                Slot3dataGridView1.Columns[14].Visible = false;
                                Slot3dataGridView1.Columns[15].Visible = false;
                                break;
                            }
                        // This case builds 20 rows numbered 301 to 320, again with a fixed loop
                        // count and Global.ScanSlot3TotalChannel[0] set to 0. The NONE values, OFF
                        // default, list choices and hidden columns match SCAN_2012M; only the row
                        // count and channel numbering differ.
                        case ((int)ScanModelType.SCAN_7012):
                            {
                                Global.ScanSlot3TotalChannel[0] = 0;

                                ScanSlot3FunctionTable[0] = GetFunctionTable((int)ScanModelType.SCAN_7012, (int)ScanCardType.SCAN_DCV, (int)ScanR2Wire.TwoWire, (int)DCARelay.ADCV);
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable((int)ScanModelType.SCAN_7012, (int)ScanCardType.SCAN_DCV, (int)ScanR2Wire.NoTwoWire, (int)DCARelay.ADCV);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable((int)ScanModelType.SCAN_7012, (int)ScanCardType.SCAN_DCI, (int)ScanR2Wire.NoTwoWire, (int)DCARelay.ADCV);

                                for (int i = 0; i < 20; i++)
                                {
                                    // Channel numbers here follow the plain 301 + i pattern, so i
                                    // = 19 gives 320, unlike the four-block numbering of
                                    // SCAN_2012M.
                                    newScanSlot3Row[1] = 301 + i;

                                    newScanSlot3Row[8] = ("NONE");
                                    newScanSlot3Row[9] = ("NONE");
                                    newScanSlot3Row[12] = ("NONE");
                                    newScanSlot3Row[13] = ("NONE");
                                    ScanSlot3Table[0].Rows.Add(newScanSlot3Row.ItemArray);

                                    DataGridViewTextBoxCell ScanSlot3ChTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[2]);

                                    DataGridViewComboBoxCell ScanSlot3FuncComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[3]);
                                    DataGridViewComboBoxCell ScanSlot3RangeComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[4]);
                                    DataGridViewComboBoxCell ScanSlot3SpeedComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[5]);

                                    DataGridViewTextBoxCell ScanSlot3TempTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[10]);

                                    DataGridViewComboBoxCell ScanSlot3AlarmModeComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[11]);
                                    DataGridViewComboBoxCell ScanSlot3AlarmOutComboBoxCell = (DataGridViewComboBoxCell)(Slot3dataGridView1.Rows[i].Cells[14]);

                                    DataGridViewTextBoxCell ScanSlot3TypeKTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[8]);
                                    DataGridViewTextBoxCell ScanSlot3TypeJTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[9]);
                                    DataGridViewTextBoxCell ScanSlot3TypeRTDTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[13]);
                                    DataGridViewTextBoxCell ScanSlot3TypeThermistorTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[12]);
                                    DataGridViewTextBoxCell ScanSlot3AlarmTextBoxCell = (DataGridViewTextBoxCell)(Slot3dataGridView1.Rows[i].Cells[16]);

                                    ScanSlot3ChTextBoxCell.MaxInputLength = 30;
                                    ScanSlot3TempTextBoxCell.MaxInputLength = 3;
                                    ScanSlot3TypeKTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3TypeJTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3TypeRTDTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3TypeThermistorTextBoxCell.MaxInputLength = 20;
                                    ScanSlot3AlarmTextBoxCell.MaxInputLength = 30;

                                    ScanSlot3FuncComboBoxCell.DataSource = ScanSlot3FunctionTable[0];
                                    ScanSlot3FuncComboBoxCell.Style.NullValue = "OFF";

                                    ScanSlot3RangeComboBoxCell.DataSource = ScanDCVRangeTable;
                                    ScanSlot3RangeComboBoxCell.Style.NullValue = "NONE";

                                    ScanSlot3SpeedComboBoxCell.DataSource = ScanDCSpeedTable;
                                    ScanSlot3SpeedComboBoxCell.Style.NullValue = "NONE";

                                    ScanSlot3AlarmModeComboBoxCell.DataSource = ScanAlarmModeTable;
                                    ScanSlot3AlarmModeComboBoxCell.Style.NullValue = "NONE";

                                    ScanSlot3AlarmOutComboBoxCell.DataSource = ScanAlarmOutTable;
                                    ScanSlot3AlarmOutComboBoxCell.Style.NullValue = "NONE";

                                    Slot3dataGridView1.Rows[i].Cells[8].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[9].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[10].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                                    Slot3dataGridView1.Rows[i].Cells[15].ReadOnly = true;
                                }
                                // The same column hiding as SCAN_2012M applies here, and it is
                                // undone at the start of the next enable.
                                Slot3dataGridView1.Columns[0].Visible = false;
                                Slot3dataGridView1.Columns[4].Visible = false;
                                Slot3dataGridView1.Columns[5].Visible = false;
                                Slot3dataGridView1.Columns[6].Visible = false;
                                Slot3dataGridView1.Columns[7].Visible = false;
                                Slot3dataGridView1.Columns[8].Visible = false;
                                Slot3dataGridView1.Columns[9].Visible = false;
                                Slot3dataGridView1.Columns[10].Visible = false;
                                Slot3dataGridView1.Columns[11].Visible = false;
                                Slot3dataGridView1.Columns[13].Visible = false;
                                Slot3dataGridView1.Columns[12].Visible = false;
                                Slot3dataGridView1.Columns[14].Visible = false;
                                Slot3dataGridView1.Columns[15].Visible = false;
                                break;
                            }

                    }
                    // Once the table holds every row for the model,
                    // ScanSlot3ChannelParameterPaser1 is called with true through a delegate and
                    // this.Invoke. Invoke runs it on the form's thread and returns only after it
                    // finishes. Because the call comes after the switch, it sees the final rows
                    // and column visibility, and an exception from it is caught like the rest.
                    ScanSlot3ChannelParameterPaserHandler m_ScanSlot3ChannelParameterPaseHandler = new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser1);
                    this.Invoke(m_ScanSlot3ChannelParameterPaseHandler, new object[] { true });
                }
                else
                {
                    // Disabling only turns the grid off and drops its DataSource.
                    // ScanSlot3Table[0] and ScanSlot3TableSource1 keep their contents, and the
                    // parser is not called on this path.
                    Slot3dataGridView1.Enabled = false;
                    Slot3dataGridView1.DataSource = null;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the steps above stops the work at that point, and its message
                // is shown with a caption in the language picked by Global.Languare. An
                // unrecognised language value falls back to the English caption. Rows and cell
                // settings made before the failure stay in place.
                switch (Global.Languare)
                {
                    case (int)language.English:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)language.ChineseT:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)language.ChineseS:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // After the message box closes, FormTopMost is invoked with true and then with
                // false, in that order, each through its own delegate on the form's thread.
                FormTopMostHandler m_FormTopMostHandler1 = new FormTopMostHandler(FormTopMost);
                this.Invoke(m_FormTopMostHandler1, new object[] { true });
                FormTopMostHandler m_FormTopMostHandler2 = new FormTopMostHandler(FormTopMost);
                this.Invoke(m_FormTopMostHandler2, new object[] { false });
            }


            // The saved tab and slot selections are restored on both the normal path and after a
            // caught exception. The switch to index 0 and index 2 earlier in this method therefore
            // leaves no lasting change to what the user was looking at.
            InstrumentTabControl.SelectedIndex = IndexTab;
            SlotConfigure1.SelectedIndex = IndexSlot;
        }

    }

}
