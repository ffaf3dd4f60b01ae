/*
 * Rebuilds the slot-one channel grid on the instrument page for the card model held in
 * Global.ScanSlot1CardModel[0], or unbinds the grid when asked to disable it. On the first enable,
 * GetTable builds a DataTable that is bound to the grid through ScanSlot1TableSource1. Several
 * generated columns are then swapped for pre-configured combo and button columns, and the grid's
 * layout is fixed. Every enable clears that table and adds one row per channel with per-model
 * defaults. It then points each row's combo cells at shared lookup tables and finally runs
 * ScanSlot1ChannelParameterPaser1 on the UI thread. The tab and slot selections are switched to
 * index 0 for the duration of the work and put back afterwards, and any exception is shown in a
 * message box whose caption follows Global.Languare.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.VisaNS;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// When en is true, the grid is refilled for the current card model; when it is false, the
        /// grid is disabled and unbound. Every column index below assumes the column order that
        /// GetTable produces. Where the code sets a Name, 3 is Function, 4 Range, 5 Speed, 6
        /// MeasureMore, 11 AlarmMode, 14 AlarmOut and 15 AlarmMore. Columns 2 and 16 are the
        /// free-text cells, and 8, 9, 10, 12 and 13 are the text cells cast below. Changing
        /// GetTable's column order shifts all of these.
        /// </summary>
        private void EnableSlot1DataGridViewSource1(bool en)
        {
            // Both selections are captured before anything changes. The last two statements of the
            // method write them back, and they run whether the try block finished or the catch
            // block handled an error.
            int CurrentInstrumentTabPage, SlotConfigure;
            CurrentInstrumentTabPage = InstrumentTabControl.SelectedIndex;
            SlotConfigure = SlotConfigure1.SelectedIndex;
            try
            {
                // Only a page that is detached from the tab control (Parent is null) is attached
                // again. A page that is already attached is left where it is, so it is never added
                // twice.
                if (Instrument1TabPage.Parent == null)
                {
                    Instrument1TabPage.Parent = InstrumentTabControl;
                }
                // The first tab and the first slot-configuration entry stay selected while the
                // grid is rebuilt. Because the saved indices are restored after the catch block,
                // the user's view returns to what it was even when the rebuild throws.
                InstrumentTabControl.SelectedIndex = 0;
                SlotConfigure1.SelectedIndex = 0;
                // True takes the refill path below. False goes to the else branch at the end,
                // which only disables and unbinds the grid and leaves the table and its rows as
                // they are.
                if (en == true)    //當選擇卡點
                {
                    // A null DataSource on ScanSlot1TableSource1 marks the first enable, so the
                    // table, the binding and the column layout are built only here. The disable
                    // branch clears the grid's DataSource but not this binding source's, so later
                    // enables skip this block and reuse ScanSlot1Table[0].
                    if (ScanSlot1TableSource1.DataSource == null)
                    {
                        /***********************Scan slot 1 Card 1************************/
                        Global.ScanSlot1TotalChannel[0] = 0;
                        // The two header painting handlers are detached before the layout is
                        // rebuilt. Removing a handler that is not attached does nothing, so
                        // whenever the block below attaches them again, the grid holds exactly one
                        // subscription of each instead of stacking duplicates on repeated builds.
                        Slot1dataGridView1.CellPainting -= new DataGridViewCellPaintingEventHandler(Slot1dataGridView1_CellPainting);
                        Slot1dataGridView1.Paint -= new PaintEventHandler(Slot1dataGridView1_Paint);
                        // The same DataTable object stays in ScanSlot1Table[0] from here on. Each
                        // enable clears and refills it rather than replacing it, so the binding
                        // set up on the next lines remains valid.
                        ScanSlot1Table[0] = GetTable();    //SetColumn
                        ScanSlot1TableSource1.DataSource = ScanSlot1Table[0];    //Source
                        Slot1dataGridView1.DataSource = ScanSlot1TableSource1;
                        // DisplayMember and ValueMember name the lookup-table columns that the
                        // combo cells show and store. DataPropertyName ties the column to the
                        // table's Function field, so a choice made in the grid is written back
                        // into ScanSlot1Table[0].
                        ScanSlot1FunctionComboBox1.DisplayMember = "FunctionDisp";
                        ScanSlot1FunctionComboBox1.ValueMember = "FunctionVal";
                        ScanSlot1FunctionComboBox1.HeaderText = "Function";
                        ScanSlot1FunctionComboBox1.DataPropertyName = "Function";
                        ScanSlot1FunctionComboBox1.Name = "Function";
                        ScanSlot1FunctionComboBox1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        // Each Remove is followed by an Insert at the same index, which keeps the
                        // column count unchanged. Because of that, the indices used by every later
                        // pair (4, 5, 11, 14, 6, 15) still point at the intended positions.
                        Slot1dataGridView1.Columns.Remove(Slot1dataGridView1.Columns[3]);
                        Slot1dataGridView1.Columns.Insert(3, ScanSlot1FunctionComboBox1);

                        // For models 2 and 7, the whole block is skipped: no column replacement,
                        // no widths or fonts, and no painting handlers are re-attached. Those
                        // columns stay as the binding generated them.
                        if (Global.ScanSlot1CardModel[0] != 2 && Global.ScanSlot1CardModel[0] != 7)    //排除keysight和Agilent
                        {
                            ScanSlot1RangeComboBox1.DisplayMember = "RangeDisp";
                            ScanSlot1RangeComboBox1.ValueMember = "RangeVal";
                            ScanSlot1RangeComboBox1.HeaderText = "Range";
                            ScanSlot1RangeComboBox1.DataPropertyName = "Range";
                            ScanSlot1RangeComboBox1.Name = "Range";
                            ScanSlot1RangeComboBox1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            Slot1dataGridView1.Columns.Remove(Slot1dataGridView1.Columns[4]);
                            // The range combo column takes index 4. The loops below give each of
                            // its cells either the DCV or the DCI range table, depending on the
                            // row.
                            Slot1dataGridView1.Columns.Insert(4, ScanSlot1RangeComboBox1);

                            ScanSlot1SpeedComboBox1.DisplayMember = "SpeedDisp";
                            ScanSlot1SpeedComboBox1.ValueMember = "SpeedVal";
                            ScanSlot1SpeedComboBox1.HeaderText = "Speed";
                            ScanSlot1SpeedComboBox1.DataPropertyName = "Speed";
                            ScanSlot1SpeedComboBox1.Name = "Speed";
                            ScanSlot1SpeedComboBox1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            Slot1dataGridView1.Columns.Remove(Slot1dataGridView1.Columns[5]);
                            // The speed combo column takes index 5. Every row later receives
                            // ScanDCSpeedTable, whatever function it starts with.
                            Slot1dataGridView1.Columns.Insert(5, ScanSlot1SpeedComboBox1);

                            ScanSlot1AlarmModeComboBox1.DisplayMember = "AlarmModeDisp";
                            ScanSlot1AlarmModeComboBox1.ValueMember = "AlarmModeVal";
                            ScanSlot1AlarmModeComboBox1.HeaderText = "AlarmMode";
                            ScanSlot1AlarmModeComboBox1.DataPropertyName = "AlarmMode";
                            ScanSlot1AlarmModeComboBox1.Name = "AlarmMode";
                            ScanSlot1AlarmModeComboBox1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            // With AutoComplete on, text typed into an alarm-mode cell selects the
                            // first matching entry of its drop-down list.
                            ScanSlot1AlarmModeComboBox1.AutoComplete = true;
                            Slot1dataGridView1.Columns.Remove(Slot1dataGridView1.Columns[11]);
                            // The alarm-mode combo column goes at index 11. Unlike the alarm-out
                            // column at 14, its cells are not made read-only in the row loops.
                            Slot1dataGridView1.Columns.Insert(11, ScanSlot1AlarmModeComboBox1);

                            ScanSlot1AlarmOutComboBox1.DisplayMember = "AlarmOutDisp";
                            ScanSlot1AlarmOutComboBox1.ValueMember = "AlarmOutVal";
                            ScanSlot1AlarmOutComboBox1.HeaderText = "AlarmOut";
                            ScanSlot1AlarmOutComboBox1.DataPropertyName = "AlarmOut";
                            ScanSlot1AlarmOutComboBox1.Name = "AlarmOut";
                            ScanSlot1AlarmOutComboBox1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            Slot1dataGridView1.Columns.Remove(Slot1dataGridView1.Columns[14]);
                            Slot1dataGridView1.Columns.Insert(14, ScanSlot1AlarmOutComboBox1);

                            ScanSlot1MeasureMoreButton1.HeaderText = "More";
                            ScanSlot1MeasureMoreButton1.DataPropertyName = "MeasureMore";
                            ScanSlot1MeasureMoreButton1.Name = "MeasureMore";
                            ScanSlot1MeasureMoreButton1.Text = "....";
                            ScanSlot1MeasureMoreButton1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            // With UseColumnTextForButtonValue set, every button cell shows the
                            // column's Text "...." instead of the value bound through
                            // DataPropertyName.
                            ScanSlot1MeasureMoreButton1.UseColumnTextForButtonValue = true;
                            Slot1dataGridView1.Columns.Remove(Slot1dataGridView1.Columns[6]);
                            // The measurement button column takes index 6, directly after the
                            // speed column. It is given a width of 40 further down.
                            Slot1dataGridView1.Columns.Insert(6, ScanSlot1MeasureMoreButton1);

                            ScanSlot1AlarmMoreButton1.HeaderText = "More";
                            ScanSlot1AlarmMoreButton1.DataPropertyName = "AlarmMore";
                            ScanSlot1AlarmMoreButton1.Name = "AlarmMore";
                            ScanSlot1AlarmMoreButton1.Text = "....";
                            ScanSlot1AlarmMoreButton1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            ScanSlot1AlarmMoreButton1.UseColumnTextForButtonValue = true;
                            Slot1dataGridView1.Columns.Remove(Slot1dataGridView1.Columns[15]);
                            // The alarm button column goes at index 15, after the alarm-out
                            // column. Its cells are made read-only in each row loop.
                            Slot1dataGridView1.Columns.Insert(15, ScanSlot1AlarmMoreButton1);

                            //define slot 1 view
                            Slot1dataGridView1.ColumnHeadersHeight = 20;
                            Slot1dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
                            // Headers and rows share the same face and size; only the weight
                            // differs, bold for headers and regular for rows. New Font objects are
                            // created each time this block runs.
                            Slot1dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font("Arial Narrow", 9.5f, FontStyle.Bold);
                            // RowTemplate.Height applies to rows created after it is set, which
                            // covers every row the switch below adds.
                            Slot1dataGridView1.RowTemplate.Height = 20;
                            Slot1dataGridView1.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            Slot1dataGridView1.RowsDefaultCellStyle.Font = new Font("Arial Narrow", 9.5f, FontStyle.Regular);

                            // The widths are fixed pixel values for columns 0–15. Only column 16
                            // takes part in filling the remaining space.
                            Slot1dataGridView1.Columns[0].Width = 40;
                            Slot1dataGridView1.Columns[1].Width = 40;
                            Slot1dataGridView1.Columns[1].HeaderText = "CH";
                            Slot1dataGridView1.Columns[2].Width = 100;
                            Slot1dataGridView1.Columns[3].Width = 80;
                            Slot1dataGridView1.Columns[4].Width = 80;
                            Slot1dataGridView1.Columns[5].Width = 80;
                            Slot1dataGridView1.Columns[6].Width = 40;    //PV Limite
                            Slot1dataGridView1.Columns[7].Width = 40;    //Configure
                            Slot1dataGridView1.Columns[8].Width = 60;    //Threshold
                            Slot1dataGridView1.Columns[9].Width = 60;    //H-Threshold
                            Slot1dataGridView1.Columns[10].Width = 40;
                            Slot1dataGridView1.Columns[11].Width = 80;
                            Slot1dataGridView1.Columns[12].Width = 60;
                            Slot1dataGridView1.Columns[13].Width = 60;
                            Slot1dataGridView1.Columns[14].Width = 70;
                            Slot1dataGridView1.Columns[15].Width = 40;
                            // Column 16 starts at its MinimumWidth and is then switched to Fill.
                            // As a result, it absorbs whatever width the fixed columns leave and
                            // never shrinks below that minimum.
                            Slot1dataGridView1.Columns[16].Width = Slot1dataGridView1.Columns[16].MinimumWidth;
                            Slot1dataGridView1.Columns[16].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                            // Column 1 shows the channel number that the loops below write, so
                            // users cannot edit it.
                            Slot1dataGridView1.Columns[1].ReadOnly = true;
                            //Disable orderby
                            foreach (DataGridViewColumn col in Slot1dataGridView1.Columns)
                            {
                                // Sorting is turned off on every column so that grid row i always
                                // matches table row i. Each row loop depends on this when it reads
                                // Slot1dataGridView1.Rows[i] right after adding table row i.
                                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                            }
                            // Header-height resizing is disabled first so the grid does not
                            // recompute the height. The doubled value set on the next line then
                            // stays at 40.
                            Slot1dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                            Slot1dataGridView1.ColumnHeadersHeight = Slot1dataGridView1.ColumnHeadersHeight * 2;
                            // Bottom alignment keeps each column's own caption in the lower half
                            // of the taller header. That leaves the upper half free for the merged
                            // header text drawn by the handlers attached next.
                            Slot1dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
                            //Merge Header Text
                            Slot1dataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(Slot1dataGridView1_CellPainting);
                            // This is the only subscription of each painting handler, because both
                            // were removed at the top of this block.
                            Slot1dataGridView1.Paint += new PaintEventHandler(Slot1dataGridView1_Paint);
                            Slot1dataGridView1.ReadOnly = false;
                            // EditOnEnter puts a cell into edit mode as soon as it is entered, so
                            // a combo cell shows its editing control without an extra click or key
                            // press.
                            Slot1dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
                            // Whole rows are selected, and several at once. The grid-wide ReadOnly
                            // is false, so editing is limited by the per-cell flags set in the
                            // loops.
                            Slot1dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                            Slot1dataGridView1.MultiSelect = true;
                            // With AllowUserToAddRows off, there is no blank new-row line.
                            // Rows.Count therefore equals the table's row count, and every grid
                            // row has a table row behind it.
                            Slot1dataGridView1.AllowUserToAddRows = false;
                            Slot1dataGridView1.AllowUserToResizeRows = false;
                            Slot1dataGridView1.RowHeadersWidth = 4;
                            // Row headers are hidden and given a width of 4, so the channel column
                            // starts at the grid's left edge.
                            Slot1dataGridView1.RowHeadersVisible = false;
                            // The grid is turned back on here because the disable branch sets
                            // Enabled to false.
                            Slot1dataGridView1.Enabled = true;
                        }
                    }
                    // Clearing first means the table holds only the rows of the card now selected,
                    // and the bound grid drops its old rows along with it.
                    ScanSlot1Table[0].Rows.Clear();
                    // One template row is reused for every channel. Each pass overwrites columns
                    // 1, 8, 9, 12 and 13 and adds a copy of the template's ItemArray as a new row.
                    // The template itself is never added to the table, and columns that are never
                    // written keep the defaults NewRow gave them.
                    DataRow slot_1_new_row = ScanSlot1Table[0].NewRow();
                    // Every column that models 2 and 7 hide is first made visible again, so
                    // switching from one of those models to another card brings the columns back.
                    // Those two cases hide them again after filling.
                    Slot1dataGridView1.Columns[0].Visible = true;
                    Slot1dataGridView1.Columns[4].Visible = true;
                    Slot1dataGridView1.Columns[5].Visible = true;
                    Slot1dataGridView1.Columns[6].Visible = true;
                    Slot1dataGridView1.Columns[7].Visible = true;
                    Slot1dataGridView1.Columns[8].Visible = true;
                    Slot1dataGridView1.Columns[9].Visible = true;
                    Slot1dataGridView1.Columns[10].Visible = true;
                    Slot1dataGridView1.Columns[11].Visible = true;
                    Slot1dataGridView1.Columns[13].Visible = true;
                    Slot1dataGridView1.Columns[12].Visible = true;
                    Slot1dataGridView1.Columns[14].Visible = true;
                    Slot1dataGridView1.Columns[15].Visible = true;
                    // Each case sets the channel count in Global, builds three function lookup
                    // tables for that model and adds one row per channel. A model number with no
                    // case adds no rows and leaves Global.ScanSlot1TotalChannel[0] as it was.
                    switch (Global.ScanSlot1CardModel[0])
                    {
                        case 1:    //1=Agilent 34902
                            //card1
                            Global.ScanSlot1TotalChannel[0] = 22;
                            // The three calls differ only in their second and third arguments.
                            // ScanSlot1FunctionTable passes 0 and 1, ScanSlot1FunctionNoOHM4Table
                            // passes 0 and 0, and ScanSlot1Function_CurrentTable passes 1 and 0.
                            // The loop hands these tables to different channel ranges.
                            ScanSlot1FunctionTable[0] = GetFunctionTable(1, 0, 1, 0);    //DCV=0 & TEMP=1    ***
                            ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(1, 0, 0, 0);    //DCV=0 & TEMP=1    ***
                            ScanSlot1Function_CurrentTable[0] = GetFunctionTable(1, 1, 0, 0);    //CURRENT=1
                            //row
                            for (int i = 0; i < Global.ScanSlot1TotalChannel[0] + 1; i++)    //22 与AF-6、7相容
                            {
                                if (i < Global.ScanSlot1TotalChannel[0])
                                {
                                    // Channel numbers start at 101, so i = 0 gives 101 and i = 21
                                    // gives 122.
                                    slot_1_new_row[1] = 101 + i;
                                    // For the numeric cards, columns 8, 9, 12 and 13 start at the
                                    // doubles 1, 0, -1 and 1 respectively. The string "NONE" is
                                    // used there only for models 2 and 7.
                                    slot_1_new_row[8] = 1d;
                                    slot_1_new_row[9] = 0d;
                                    slot_1_new_row[12] = -1d;    //TC Open Check
                                    slot_1_new_row[13] = 1d;    //% 4 Wires OHM
                                    // Rows.Add creates a new DataRow from the copied values.
                                    // Through the binding source, the grid gains row i at once,
                                    // which is why the next lines can index
                                    // Slot1dataGridView1.Rows[i].
                                    ScanSlot1Table[0].Rows.Add(slot_1_new_row.ItemArray);
                                    //slot 1 set cell type
                                    DataGridViewTextBoxCell FreeTextCell = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[2];
                                    DataGridViewComboBoxCell cell_1 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cell_2 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[4];
                                    DataGridViewComboBoxCell cell_3 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[5];
                                    DataGridViewTextBoxCell Thermocouple = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[10];
                                    DataGridViewComboBoxCell cell_4 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cell_5 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[14];
                                    DataGridViewTextBoxCell Threshold = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[8];
                                    DataGridViewTextBoxCell H_Threshold = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[9];
                                    DataGridViewTextBoxCell MinOHM = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[13];
                                    DataGridViewTextBoxCell MaxOHM = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[12];
                                    DataGridViewTextBoxCell FreeComment = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[16];
                                    // MaxInputLength caps the characters typed into a cell's
                                    // editor: 30 for the two free-text cells, 3 for the
                                    // thermocouple cell and 20 for each of the four limit cells.
                                    FreeTextCell.MaxInputLength = 30;
                                    Thermocouple.MaxInputLength = 3;
                                    Threshold.MaxInputLength = 20;
                                    H_Threshold.MaxInputLength = 20;
                                    MinOHM.MaxInputLength = 20;
                                    MaxOHM.MaxInputLength = 20;
                                    FreeComment.MaxInputLength = 30;
                                    // For this model, rows 0–19 are voltage rows and rows 20–21
                                    // are current rows. For example, i = 5 gets the full function
                                    // table, i = 12 the table built without the OHM4 flag, and i =
                                    // 20 the current table with DCI shown and the DCI range table.
                                    if (i >= 0 && i < 20)
                                    {
                                        //Keysight/Agilent permit all temperature(0~9) function (will shut down while store)
                                        if (i < 10)
                                        {
                                            cell_1.DataSource = ScanSlot1FunctionTable[0];
                                        }
                                        else
                                        {
                                            cell_1.DataSource = ScanSlot1FunctionNoOHM4Table[0];
                                        }
                                        // NullValue is only what the cell displays while its value
                                        // is null or DBNull. The stored field stays empty until
                                        // the user picks an item, so code reading the table must
                                        // treat empty as the shown default.
                                        cell_1.Style.NullValue = "DCV";
                                        // Every row shares the same speed, alarm-mode and
                                        // alarm-out tables. Only the function table and the range
                                        // table differ between voltage and current rows.
                                        cell_2.DataSource = ScanDCVRangeTable;
                                        cell_2.Style.NullValue = "Auto";
                                        cell_3.DataSource = ScanDCSpeedTable;
                                        cell_3.Style.NullValue = "60/s";
                                        cell_4.DataSource = ScanAlarmModeTable;
                                        cell_4.Style.NullValue = "OFF";
                                        cell_5.DataSource = ScanAlarmOutTable;
                                        cell_5.Style.NullValue = "Alarm1";
                                    }
                                    else
                                    {
                                        cell_1.DataSource = ScanSlot1Function_CurrentTable[0];
                                        cell_1.Style.NullValue = "DCI";
                                        cell_2.DataSource = ScanDCIRangeTable;
                                        cell_2.Style.NullValue = "Auto";
                                        cell_3.DataSource = ScanDCSpeedTable;
                                        cell_3.Style.NullValue = "60/s";
                                        cell_4.DataSource = ScanAlarmModeTable;
                                        cell_4.Style.NullValue = "OFF";
                                        cell_5.DataSource = ScanAlarmOutTable;
                                        cell_5.Style.NullValue = "Alarm1";
                                    }
                                    // Per-cell flags lock the two threshold cells, the
                                    // thermocouple cell, the two ohm-limit cells, alarm-out and
                                    // the alarm button on every new row. The function, range,
                                    // speed and alarm-mode cells stay editable.
                                    Slot1dataGridView1.Rows[i].Cells[8].ReadOnly = true;    //Threshold
                                    Slot1dataGridView1.Rows[i].Cells[9].ReadOnly = true;    //H_Threshold
                                    Slot1dataGridView1.Rows[i].Cells[10].ReadOnly = true;    //Thermocouple
                                    Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = true;    //MinOHM
                                    Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = true;    //MaxOHM
                                    Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = true;    //AlarmOut
                                    Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = true;    //AlarmMore
                                }
                            }
                            break;
                        // This model adds 20 rows, numbered 101–120. Rows 0–9 get the full
                        // function table and rows 10–19 the one without OHM4, and there are no
                        // current rows.
                        case 3:    //3=Agilent 34903
                            //card3
                            Global.ScanSlot1TotalChannel[0] = 20;
                            ScanSlot1FunctionTable[0] = GetFunctionTable(3, 0, 1, 0);    //DCV=0 & TEMP=1    ***
                            ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(3, 0, 0, 0);    //DCV=0 & TEMP=1    ***
                            ScanSlot1Function_CurrentTable[0] = GetFunctionTable(3, 1, 0, 0);    //CURRENT=1
                            //row
                            for (int i = 0; i < Global.ScanSlot1TotalChannel[0]; i++)    //20
                            {
                                slot_1_new_row[1] = 101 + i;
                                slot_1_new_row[8] = 1d;
                                slot_1_new_row[9] = 0d;
                                slot_1_new_row[12] = -1d;    //TC Open Check
                                slot_1_new_row[13] = 1d;    //% 4 Wires OHM
                                ScanSlot1Table[0].Rows.Add(slot_1_new_row.ItemArray);
                                DataGridViewTextBoxCell FreeTextCell = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[2];
                                DataGridViewComboBoxCell cell_1 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[3];
                                DataGridViewComboBoxCell cell_2 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[4];
                                DataGridViewComboBoxCell cell_3 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[5];
                                DataGridViewTextBoxCell Thermocouple = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[10];
                                DataGridViewComboBoxCell cell_4 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[11];
                                DataGridViewComboBoxCell cell_5 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[14];
                                DataGridViewTextBoxCell Threshold = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[8];
                                DataGridViewTextBoxCell H_Threshold = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[9];
                                DataGridViewTextBoxCell MinOHM = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[13];
                                DataGridViewTextBoxCell MaxOHM = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[12];
                                DataGridViewTextBoxCell FreeComment = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[16];
                                FreeTextCell.MaxInputLength = 30;
                                Thermocouple.MaxInputLength = 3;
                                Threshold.MaxInputLength = 20;
                                H_Threshold.MaxInputLength = 20;
                                MinOHM.MaxInputLength = 20;
                                MaxOHM.MaxInputLength = 20;
                                FreeComment.MaxInputLength = 30;
                                // This condition holds for every i the loop produces, so all 20
                                // rows get the voltage-side sources and DCV as their shown
                                // default.
                                if (i >= 0 && i < Global.ScanSlot1TotalChannel[0])
                                {
                                    //Keysight/Agilent permit all temperature(0~9) function (will shut down while store)
                                    if (i < 10)
                                    {
                                        cell_1.DataSource = ScanSlot1FunctionTable[0];
                                    }
                                    else
                                    {
                                        cell_1.DataSource = ScanSlot1FunctionNoOHM4Table[0];
                                    }
                                    cell_1.Style.NullValue = "DCV";
                                    cell_2.DataSource = ScanDCVRangeTable;
                                    cell_2.Style.NullValue = "Auto";
                                    cell_3.DataSource = ScanDCSpeedTable;
                                    cell_3.Style.NullValue = "60/s";
                                    cell_4.DataSource = ScanAlarmModeTable;
                                    cell_4.Style.NullValue = "OFF";
                                    cell_5.DataSource = ScanAlarmOutTable;
                                    cell_5.Style.NullValue = "Alarm1";
                                }
                                Slot1dataGridView1.Rows[i].Cells[8].ReadOnly = true;    //Threshold
                                Slot1dataGridView1.Rows[i].Cells[9].ReadOnly = true;    //H_Threshold
                                Slot1dataGridView1.Rows[i].Cells[10].ReadOnly = true;    //Thermocouple
                                Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = true;    //MinOHM
                                Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = true;    //MaxOHM
                                Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = true;    //AlarmOut
                                Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = true;    //AlarmMore
                            }
                            break;
                        // This model adds 40 rows, numbered 101–140. Every row gets the full
                        // function table with no split by channel, and every row is a voltage row.
                        case 5:    //5=Agilent 34905
                            //card5
                            Global.ScanSlot1TotalChannel[0] = 40;
                            ScanSlot1FunctionTable[0] = GetFunctionTable(5, 0, 1, 0);    //DCV=0 & TEMP=1    ***
                            ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(5, 0, 0, 0);    //DCV=0 & TEMP=1    ***
                            ScanSlot1Function_CurrentTable[0] = GetFunctionTable(5, 1, 0, 0);    //CURRENT=1
                            //row
                            for (int i = 0; i < Global.ScanSlot1TotalChannel[0]; i++)    //40
                            {
                                slot_1_new_row[1] = 101 + i;
                                slot_1_new_row[8] = 1d;
                                slot_1_new_row[9] = 0d;
                                slot_1_new_row[12] = -1d;    //TC Open Check
                                slot_1_new_row[13] = 1d;    //% 4 Wires OHM
                                ScanSlot1Table[0].Rows.Add(slot_1_new_row.ItemArray);
                                DataGridViewTextBoxCell FreeTextCell = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[2];
                                DataGridViewComboBoxCell cell_1 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[3];
                                DataGridViewComboBoxCell cell_2 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[4];
                                DataGridViewComboBoxCell cell_3 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[5];
                                DataGridViewTextBoxCell Thermocouple = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[10];
                                DataGridViewComboBoxCell cell_4 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[11];
                                DataGridViewComboBoxCell cell_5 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[14];
                                DataGridViewTextBoxCell Threshold = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[8];
                                DataGridViewTextBoxCell H_Threshold = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[9];
                                DataGridViewTextBoxCell MinOHM = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[13];
                                DataGridViewTextBoxCell MaxOHM = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[12];
                                DataGridViewTextBoxCell FreeComment = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[16];
                                FreeTextCell.MaxInputLength = 30;
                                Thermocouple.MaxInputLength = 3;
                                Threshold.MaxInputLength = 20;
                                H_Threshold.MaxInputLength = 20;
                                MinOHM.MaxInputLength = 20;
                                MaxOHM.MaxInputLength = 20;
                                FreeComment.MaxInputLength = 30;
                                if (i >= 0 && i < Global.ScanSlot1TotalChannel[0])
                                {
                                    cell_1.DataSource = ScanSlot1FunctionTable[0];
                                    cell_1.Style.NullValue = "DCV";
                                    cell_2.DataSource = ScanDCVRangeTable;
                                    cell_2.Style.NullValue = "Auto";
                                    cell_3.DataSource = ScanDCSpeedTable;
                                    cell_3.Style.NullValue = "60/s";
                                    cell_4.DataSource = ScanAlarmModeTable;
                                    cell_4.Style.NullValue = "OFF";
                                    cell_5.DataSource = ScanAlarmOutTable;
                                    cell_5.Style.NullValue = "Alarm1";
                                }
                                Slot1dataGridView1.Rows[i].Cells[8].ReadOnly = true;    //Threshold
                                Slot1dataGridView1.Rows[i].Cells[9].ReadOnly = true;    //H_Threshold
                                Slot1dataGridView1.Rows[i].Cells[10].ReadOnly = true;    //Thermocouple
                                Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = true;    //MinOHM
                                Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = true;    //MaxOHM
                                Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = true;    //AlarmOut
                                Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = true;    //AlarmMore
                            }
                            break;
                        // This model adds 16 rows, numbered 101–116. Rows 0–7 get the full
                        // function table and rows 8–15 the one without OHM4, and every row is a
                        // voltage row.
                        case 6:    //6=PICOTEST TM-8016
                            //card6
                            Global.ScanSlot1TotalChannel[0] = 16;
                            ScanSlot1FunctionTable[0] = GetFunctionTable(6, 0, 1, 0);    //DCV=0 & TEMP=1    ***
                            ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(6, 0, 0, 0);    //DCV=0 & TEMP=1    ***
                            ScanSlot1Function_CurrentTable[0] = GetFunctionTable(6, 1, 0, 0);    //CURRENT=1
                            for (int i = 0; i < Global.ScanSlot1TotalChannel[0]; i++)    //16
                            {
                                slot_1_new_row[1] = 101 + i;
                                slot_1_new_row[8] = 1d;
                                slot_1_new_row[9] = 0d;
                                slot_1_new_row[12] = -1d;    //TC Open Check
                                slot_1_new_row[13] = 1d;    //% 4 Wires OHM
                                ScanSlot1Table[0].Rows.Add(slot_1_new_row.ItemArray);
                                DataGridViewTextBoxCell FreeTextCell = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[2];
                                DataGridViewComboBoxCell cell_1 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[3];
                                DataGridViewComboBoxCell cell_2 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[4];
                                DataGridViewComboBoxCell cell_3 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[5];
                                DataGridViewTextBoxCell Thermocouple = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[10];
                                DataGridViewComboBoxCell cell_4 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[11];
                                DataGridViewComboBoxCell cell_5 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[14];
                                DataGridViewTextBoxCell Threshold = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[8];
                                DataGridViewTextBoxCell H_Threshold = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[9];
                                DataGridViewTextBoxCell MinOHM = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[13];
                                DataGridViewTextBoxCell MaxOHM = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[12];
                                DataGridViewTextBoxCell FreeComment = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[16];
                                FreeTextCell.MaxInputLength = 30;
                                Thermocouple.MaxInputLength = 3;
                                Threshold.MaxInputLength = 20;
                                H_Threshold.MaxInputLength = 20;
                                MinOHM.MaxInputLength = 20;
                                MaxOHM.MaxInputLength = 20;
                                FreeComment.MaxInputLength = 30;
                                if (i >= 0 && i < Global.ScanSlot1TotalChannel[0])
                                {
                                    //PICOTEST permit all temperature(0~7) function (will shut down while store)
                                    if (i < 8)
                                    {
                                        cell_1.DataSource = ScanSlot1FunctionTable[0];
                                    }
                                    else
                                    {
                                        cell_1.DataSource = ScanSlot1FunctionNoOHM4Table[0];
                                    }
                                    cell_1.Style.NullValue = "DCV";
                                    cell_2.DataSource = ScanDCVRangeTable;
                                    cell_2.Style.NullValue = "Auto";
                                    cell_3.DataSource = ScanDCSpeedTable;
                                    cell_3.Style.NullValue = "60/s";
                                    cell_4.DataSource = ScanAlarmModeTable;
                                    cell_4.Style.NullValue = "OFF";
                                    cell_5.DataSource = ScanAlarmOutTable;
                                    cell_5.Style.NullValue = "Alarm1";
                                }
                                Slot1dataGridView1.Rows[i].Cells[8].ReadOnly = true;    //Threshold
                                Slot1dataGridView1.Rows[i].Cells[9].ReadOnly = true;    //H_Threshold
                                Slot1dataGridView1.Rows[i].Cells[10].ReadOnly = true;    //Thermocouple
                                Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = true;    //MinOHM
                                Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = true;    //MaxOHM
                                Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = true;    //AlarmOut
                                Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = true;    //AlarmMore
                            }
                            break;
                        // This model adds 10 rows, numbered 101–110, split three ways. Rows 0–3
                        // are full-function voltage rows, rows 4–7 are voltage rows without OHM4,
                        // and rows 8–9 are current rows.
                        case 4:    //4=PICOTEST TM-8015
                            //card4
                            Global.ScanSlot1TotalChannel[0] = 10;
                            ScanSlot1FunctionTable[0] = GetFunctionTable(4, 0, 1, 0);    //DCV=0 & TEMP=1    ***
                            ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(4, 0, 0, 0);    //DCV=0 & TEMP=1    ***
                            ScanSlot1Function_CurrentTable[0] = GetFunctionTable(4, 1, 0, 0);    //CURRENT=1
                            for (int i = 0; i < Global.ScanSlot1TotalChannel[0]; i++)    //10
                            {
                                slot_1_new_row[1] = 101 + i;
                                slot_1_new_row[8] = 1d;
                                slot_1_new_row[9] = 0d;
                                slot_1_new_row[12] = -1d;    //TC Open Check
                                slot_1_new_row[13] = 1d;    //% 4 Wires OHM
                                ScanSlot1Table[0].Rows.Add(slot_1_new_row.ItemArray);
                                DataGridViewTextBoxCell FreeTextCell = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[2];
                                DataGridViewComboBoxCell cell_1 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[3];
                                DataGridViewComboBoxCell cell_2 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[4];
                                DataGridViewComboBoxCell cell_3 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[5];
                                DataGridViewTextBoxCell Thermocouple = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[10];
                                DataGridViewComboBoxCell cell_4 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[11];
                                DataGridViewComboBoxCell cell_5 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[14];
                                DataGridViewTextBoxCell Threshold = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[8];
                                DataGridViewTextBoxCell H_Threshold = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[9];
                                DataGridViewTextBoxCell MinOHM = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[13];
                                DataGridViewTextBoxCell MaxOHM = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[12];
                                DataGridViewTextBoxCell FreeComment = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[16];
                                FreeTextCell.MaxInputLength = 30;
                                Thermocouple.MaxInputLength = 3;
                                Threshold.MaxInputLength = 20;
                                H_Threshold.MaxInputLength = 20;
                                MinOHM.MaxInputLength = 20;
                                MaxOHM.MaxInputLength = 20;
                                FreeComment.MaxInputLength = 30;
                                if (i >= 0 && i < Global.ScanSlot1TotalChannel[0])
                                {
                                    // Worked cases: i = 2 gets the full table, i = 6 falls to the
                                    // table without OHM4, and i = 9 fails this test and becomes a
                                    // current row with DCI, the DCI range table and the current
                                    // function table.
                                    if (i < 8)
                                    {
                                        //PICOTEST permit all temperature(0~7) function (will shut down while store)
                                        if (i < 4)
                                        {
                                            cell_1.DataSource = ScanSlot1FunctionTable[0];
                                        }
                                        else
                                        {
                                            cell_1.DataSource = ScanSlot1FunctionNoOHM4Table[0];
                                        }
                                        cell_1.Style.NullValue = "DCV";
                                        cell_2.DataSource = ScanDCVRangeTable;
                                        cell_2.Style.NullValue = "Auto";
                                        cell_3.DataSource = ScanDCSpeedTable;
                                        cell_3.Style.NullValue = "60/s";
                                        cell_4.DataSource = ScanAlarmModeTable;
                                        cell_4.Style.NullValue = "OFF";
                                        cell_5.DataSource = ScanAlarmOutTable;
                                        cell_5.Style.NullValue = "Alarm1";
                                    }
                                    else
                                    {
                                        cell_1.DataSource = ScanSlot1Function_CurrentTable[0];
                                        cell_1.Style.NullValue = "DCI";
                                        cell_2.DataSource = ScanDCIRangeTable;
                                        cell_2.Style.NullValue = "Auto";
                                        cell_3.DataSource = ScanDCSpeedTable;
                                        cell_3.Style.NullValue = "60/s";
                                        cell_4.DataSource = ScanAlarmModeTable;
                                        cell_4.Style.NullValue = "OFF";
                                        cell_5.DataSource = ScanAlarmOutTable;
                                        cell_5.Style.NullValue = "Alarm1";
                                    }
                                }
                                Slot1dataGridView1.Rows[i].Cells[8].ReadOnly = true;    //Threshold
                                Slot1dataGridView1.Rows[i].Cells[9].ReadOnly = true;    //H_Threshold
                                Slot1dataGridView1.Rows[i].Cells[10].ReadOnly = true;    //Thermocouple
                                Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = true;    //MinOHM
                                Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = true;    //MaxOHM
                                Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = true;    //AlarmOut
                                Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = true;    //AlarmMore
                            }
                            break;
                        // The count stored in Global stays 0 for this model, while the rows come
                        // from a fixed loop of 32.
                        case 2:    //2=Agilent 34907
                            //card2
                            Global.ScanSlot1TotalChannel[0] = 0;
                            ScanSlot1FunctionTable[0] = GetFunctionTable(2, 0, 1, 0);    //DCV=0 & TEMP=1    ***
                            ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(2, 0, 0, 0);    //DCV=0 & TEMP=1    ***
                            ScanSlot1Function_CurrentTable[0] = GetFunctionTable(2, 1, 0, 0);    //CURRENT=1
                            //row
                            for (int i = 0; i < 32; i++)
                            {
                                // Channels are numbered in four blocks of eight, each block
                                // starting at the next multiple of ten plus one. For example, i =
                                // 3 gives 114, i = 10 gives 121 + 2 = 123, i = 20 gives 135, and i
                                // = 31 gives 148.
                                if (i >= 0 && i <= 7)
                                {
                                    slot_1_new_row[1] = 111 + i;
                                }
                                else if (i >= 8 && i <= 15)
                                {
                                    slot_1_new_row[1] = 121 + (i - 8);
                                }
                                else if (i >= 16 && i <= 23)
                                {
                                    slot_1_new_row[1] = 131 + (i - 16);
                                }
                                else
                                {
                                    slot_1_new_row[1] = 141 + (i - 24);
                                }
                                // Instead of the numeric defaults used by the other cards, these
                                // rows store the string "NONE" in columns 8, 9, 12 and 13.
                                slot_1_new_row[8] = "NONE";
                                slot_1_new_row[9] = "NONE";
                                slot_1_new_row[12] = "NONE";    //TC Open Check
                                slot_1_new_row[13] = "NONE";    //% 4 Wires OHM
                                ScanSlot1Table[0].Rows.Add(slot_1_new_row.ItemArray);
                                DataGridViewTextBoxCell FreeTextCell = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[2];
                                DataGridViewComboBoxCell cell_1 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[3];
                                DataGridViewComboBoxCell cell_2 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[4];
                                DataGridViewComboBoxCell cell_3 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[5];
                                DataGridViewTextBoxCell Thermocouple = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[10];
                                DataGridViewComboBoxCell cell_4 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[11];
                                DataGridViewComboBoxCell cell_5 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[14];
                                DataGridViewTextBoxCell Threshold = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[8];
                                DataGridViewTextBoxCell H_Threshold = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[9];
                                DataGridViewTextBoxCell MinOHM = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[13];
                                DataGridViewTextBoxCell MaxOHM = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[12];
                                DataGridViewTextBoxCell FreeComment = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[16];
                                FreeTextCell.MaxInputLength = 30;
                                Thermocouple.MaxInputLength = 3;
                                Threshold.MaxInputLength = 20;
                                H_Threshold.MaxInputLength = 20;
                                MinOHM.MaxInputLength = 20;
                                MaxOHM.MaxInputLength = 20;
                                FreeComment.MaxInputLength = 30;
                                // Every row gets the full function table and shows OFF until a
                                // function is chosen. The range, speed and alarm combos show NONE,
                                // although their data sources are still set.
                                cell_1.DataSource = ScanSlot1FunctionTable[0];
                                cell_1.Style.NullValue = "OFF";
                                cell_2.DataSource = ScanDCVRangeTable;
                                cell_2.Style.NullValue = "NONE";
                                cell_3.DataSource = ScanDCSpeedTable;
                                cell_3.Style.NullValue = "NONE";
                                cell_4.DataSource = ScanAlarmModeTable;
                                cell_4.Style.NullValue = "NONE";
                                cell_5.DataSource = ScanAlarmOutTable;
                                cell_5.Style.NullValue = "NONE";
                                Slot1dataGridView1.Rows[i].Cells[8].ReadOnly = true;    //Threshold
                                Slot1dataGridView1.Rows[i].Cells[9].ReadOnly = true;    //H_Threshold
                                Slot1dataGridView1.Rows[i].Cells[10].ReadOnly = true;    //Thermocouple
                                Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = true;    //MinOHM
                                Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = true;    //MaxOHM
                                Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = true;    //AlarmOut
                                Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = true;    //AlarmMore
                            }
                            //篩選有掃描
                            Slot1dataGridView1.Columns[0].Visible = false;
                            Slot1dataGridView1.Columns[4].Visible = false;
                            Slot1dataGridView1.Columns[5].Visible = false;
                            Slot1dataGridView1.Columns[6].Visible = false;
                            Slot1dataGridView1.Columns[7].Visible = false;
                            Slot1dataGridView1.Columns[8].Visible = false;
                            Slot1dataGridView1.Columns[9].Visible = false;
                            Slot1dataGridView1.Columns[10].Visible = false;
                            Slot1dataGridView1.Columns[11].Visible = false;
                            Slot1dataGridView1.Columns[13].Visible = false;
                            Slot1dataGridView1.Columns[12].Visible = false;
                            Slot1dataGridView1.Columns[14].Visible = false;
                            Slot1dataGridView1.Columns[15].Visible = false;
                            break;
                        // This model adds 20 rows, numbered 101–120 in a single run, with the same
                        // "NONE" defaults, cell sources and hidden columns as model 2. The count
                        // in Global is again left at 0.
                        case 7:    //7=Agilent 34908
                            //card7
                            Global.ScanSlot1TotalChannel[0] = 0;
                            ScanSlot1FunctionTable[0] = GetFunctionTable(7, 0, 1, 0);    //DCV=0 & TEMP=1    ***
                            ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(7, 0, 0, 0);    //DCV=0 & TEMP=1    ***
                            ScanSlot1Function_CurrentTable[0] = GetFunctionTable(7, 1, 0, 0);    //CURRENT=1
                            //row
                            for (int i = 0; i < 20; i++)
                            {
                                slot_1_new_row[1] = 101 + i;
                                slot_1_new_row[8] = "NONE";
                                slot_1_new_row[9] = "NONE";
                                slot_1_new_row[12] = "NONE";    //TC Open Check
                                slot_1_new_row[13] = "NONE";    //% 4 Wires OHM
                                ScanSlot1Table[0].Rows.Add(slot_1_new_row.ItemArray);
                                DataGridViewTextBoxCell FreeTextCell = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[2];
                                DataGridViewComboBoxCell cell_1 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[3];
                                DataGridViewComboBoxCell cell_2 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[4];
                                DataGridViewComboBoxCell cell_3 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[5];
                                DataGridViewTextBoxCell Thermocouple = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[10];
                                DataGridViewComboBoxCell cell_4 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[11];
                                DataGridViewComboBoxCell cell_5 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[14];
                                DataGridViewTextBoxCell Threshold = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[8];
                                DataGridViewTextBoxCell H_Threshold = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[9];
                                DataGridViewTextBoxCell MinOHM = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[13];
                                DataGridViewTextBoxCell MaxOHM = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[12];
                                DataGridViewTextBoxCell FreeComment = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[16];
                                FreeTextCell.MaxInputLength = 30;
                                Thermocouple.MaxInputLength = 3;
                                Threshold.MaxInputLength = 20;
                                H_Threshold.MaxInputLength = 20;
                                MinOHM.MaxInputLength = 20;
                                MaxOHM.MaxInputLength = 20;
                                FreeComment.MaxInputLength = 30;
                                cell_1.DataSource = ScanSlot1FunctionTable[0];
                                cell_1.Style.NullValue = "OFF";
                                cell_2.DataSource = ScanDCVRangeTable;
                                cell_2.Style.NullValue = "NONE";
                                cell_3.DataSource = ScanDCSpeedTable;
                                cell_3.Style.NullValue = "NONE";
                                cell_4.DataSource = ScanAlarmModeTable;
                                cell_4.Style.NullValue = "NONE";
                                cell_5.DataSource = ScanAlarmOutTable;
                                cell_5.Style.NullValue = "NONE";
                                Slot1dataGridView1.Rows[i].Cells[8].ReadOnly = true;    //Threshold
                                Slot1dataGridView1.Rows[i].Cells[9].ReadOnly = true;    //H_Threshold
                                Slot1dataGridView1.Rows[i].Cells[10].ReadOnly = true;    //Thermocouple
                                Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = true;    //MinOHM
                                Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = true;    //MaxOHM
                                Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = true;    //AlarmOut
                                Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = true;    //AlarmMore
                            }
                            //篩選有掃描
                            Slot1dataGridView1.Columns[0].Visible = false;
                            Slot1dataGridView1.Columns[4].Visible = false;
                            Slot1dataGridView1.Columns[5].Visible = false;
                            Slot1dataGridView1.Columns[6].Visible = false;
                            Slot1dataGridView1.Columns[7].Visible = false;
                            Slot1dataGridView1.Columns[8].Visible = false;
                            Slot1dataGridView1.Columns[9].Visible = false;
                            Slot1dataGridView1.Columns[10].Visible = false;
                            Slot1dataGridView1.Columns[11].Visible = false;
                            Slot1dataGridView1.Columns[13].Visible = false;
                            Slot1dataGridView1.Columns[12].Visible = false;
                            Slot1dataGridView1.Columns[14].Visible = false;
                            Slot1dataGridView1.Columns[15].Visible = false;
                            break;
                    }
                    // ScanSlot1ChannelParameterPaser1(true) is called only after every row and
                    // every cell source is in place. Invoke runs it synchronously on the thread
                    // that owns the form, and any exception it throws comes back here and is
                    // handled by the catch block.
                    ScanSlot1ChannelParameterPaserHandler ScanSlot1ChannelParameterPaserHandler1 = new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser1);
                    object[] arg = new object[1];
                    arg[0] = true;
                    this.Invoke(ScanSlot1ChannelParameterPaserHandler1, arg);
                }
                else
                {
                    // Disabling turns the grid off and detaches it from the binding source.
                    // ScanSlot1Table[0] keeps its rows, and ScanSlot1TableSource1 keeps its
                    // DataSource.
                    Slot1dataGridView1.Enabled = false;
                    Slot1dataGridView1.DataSource = null;
                }
            }
            catch (Exception ex)
            {
                // The caption depends on Global.Languare: values 1 and 2 choose the two Chinese
                // captions, and any other value shows "ERROR". The text is always the exception's
                // message.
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
                // FormTopMost is called first with true and then with false, each through a
                // synchronous Invoke. The shared arg array can be changed between the calls
                // because the first call has finished before arg[0] is set to false.
                FormTopMostHandler FormTopMostHandler1 = new FormTopMostHandler(FormTopMost);
                object[] arg = new object[1];
                arg[0] = true;
                this.Invoke(FormTopMostHandler1, arg);
                FormTopMostHandler FormTopMostHandler2 = new FormTopMostHandler(FormTopMost);
                arg[0] = false;
                this.Invoke(FormTopMostHandler2, arg);
            }
            // This restore sits outside the try block, so it runs after a normal finish and after
            // a handled exception alike. It brings back the tab and slot selections saved at the
            // start.
            InstrumentTabControl.SelectedIndex = CurrentInstrumentTabPage;
            SlotConfigure1.SelectedIndex = SlotConfigure;
        }
    }
}
