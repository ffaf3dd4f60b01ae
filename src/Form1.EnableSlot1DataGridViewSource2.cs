/*
 * Builds and binds the channel-setup grid for the second instrument's first scan slot, reshaping
 * its rows to match the card model in `Global.ScanSlot1CardModel[1]`. On the first enable it binds
 * a table from `GetTable` through `ScanSlot1TableSource2` and swaps several columns for combo-box
 * and button columns. On every enable it clears the table, adds one row per channel, and gives
 * each row's combo cells their own option lists and null text. It then invokes
 * `ScanSlot1ChannelParameterPaser2`. Disabling only unbinds and greys out the grid. Errors are
 * shown in a message box, and the tab and slot selections are restored at the end.
 */
using System;
using System.Data;
using NationalInstruments.VisaNS;
using System.Windows.Forms;
using System.Drawing;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace DAQ_Data_Logger
{ 
    public partial class Form1 : Form
    {

        /// <summary>
        /// Fills or unbinds `Slot1dataGridView2`. It writes `ScanSlot1Table[1]`,
        /// `ScanSlot1FunctionTable[1]`, `ScanSlot1FunctionNoOHM4Table[1]`,
        /// `ScanSlot1Function_CurrentTable[1]` and `Global.ScanSlot1TotalChannel[1]`, which are
        /// shared fields of the form. Passing true rebuilds every row from scratch, so any values
        /// the user typed into the grid are lost. Passing false leaves the table and function lists
        /// as they were. Every exception inside is caught and reported, so callers never see one.
        /// </summary>
        private void EnableSlot1DataGridViewSource2(bool en)
        {
            // The current tab and slot selections are saved here because the body changes both.
            // They are written back at the end whether or not the body threw.
            int TabIndex, SlotIndex;

            TabIndex = InstrumentTabControl.SelectedIndex;
            SlotIndex = SlotConfigure2.SelectedIndex;

            try
            {
                // If the second instrument's tab page has been detached (Parent null), it is put
                // back into the tab control. The page stays attached after the method returns,
                // even though the selection is restored.
                if (Instrument2TabPage.Parent == null)
                {
                    Instrument2TabPage.Parent = InstrumentTabControl;
                }


                // The selection is forced to tab index 1 and slot index 0 while the grid is
                // rebuilt. These are fixed indices, so the code assumes the tab page and slot
                // entry sit at those positions in their controls.
                InstrumentTabControl.SelectedIndex = 1;
                SlotConfigure2.SelectedIndex = 0;

                // In the enable path, column setup runs only once, but the row rebuild below runs
                // on every call.
                if (en)
                {
                    // A null `DataSource` on the binding source is the only marker that the grid
                    // has not been set up yet. The disable path clears the grid's `DataSource` but
                    // not this one, so after a disable and re-enable this one-time block is
                    // skipped.
                    if (ScanSlot1TableSource2.DataSource == null)
                    {
                        // The channel count is zeroed before the table is created. The switch
                        // below sets it again for every listed model.
                        Global.ScanSlot1TotalChannel[1] = 0;
                        // Both paint handlers are removed before the block re-adds them. Removing
                        // a handler that is not attached does nothing in C#, so this pair ensures
                        // the handlers run only once per paint.
                        Slot1dataGridView2.CellPainting -= new DataGridViewCellPaintingEventHandler(Slot1dataGridView2_CellPainting);
                        Slot1dataGridView2.Paint -= new PaintEventHandler(Slot1dataGridView2_Paint);
                        // The chain is table → binding source → grid. Grid rows follow the table
                        // through the binding source, which is why the loops below can index
                        // `Rows[i]` right after adding table row i.
                        ScanSlot1Table[1] = GetTable();
                        ScanSlot1TableSource2.DataSource = ScanSlot1Table[1];
                        Slot1dataGridView2.DataSource = ScanSlot1TableSource2;
                        // The Function combo column shows the FunctionDisp field of its list and
                        // stores FunctionVal. It binds to the table's Function field, so swapping
                        // it in keeps that data bound.
                        ScanSlot1FunctionComboBox2.DisplayMember = "FunctionDisp";
                        ScanSlot1FunctionComboBox2.ValueMember = "FunctionVal";
                        ScanSlot1FunctionComboBox2.HeaderText = "Function";
                        ScanSlot1FunctionComboBox2.DataPropertyName = "Function";
                        ScanSlot1FunctionComboBox2.Name = "Function";
                        ScanSlot1FunctionComboBox2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                        // Removing and then inserting at the same index keeps every other column
                        // at its old position. All the numeric column indices used later depend on
                        // that, from 0 through 16.
                        Slot1dataGridView2.Columns.Remove(Slot1dataGridView2.Columns[3]);
                        Slot1dataGridView2.Columns.Insert(3, ScanSlot1FunctionComboBox2);


                        // For card models 2 and 7, only the Function column is swapped. The
                        // remaining column swaps, sizing, header styling, handler re-subscription
                        // and the `Enabled = true` below are all skipped for those models.
                        if (Global.ScanSlot1CardModel[1] != 2 && Global.ScanSlot1CardModel[1] != 7)
                        {
                            // The Range column follows the same display/value/bound-field pattern
                            // as Function and replaces the column at index 4.
                            ScanSlot1RangeComboBox2.DisplayMember = "RangeDisp";
                            ScanSlot1RangeComboBox2.ValueMember = "RangeVal";
                            ScanSlot1RangeComboBox2.HeaderText = "Range";
                            ScanSlot1RangeComboBox2.DataPropertyName = "Range";
                            ScanSlot1RangeComboBox2.Name = "Range";
                            ScanSlot1RangeComboBox2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            Slot1dataGridView2.Columns.Remove(Slot1dataGridView2.Columns[4]);
                            Slot1dataGridView2.Columns.Insert(4, ScanSlot1RangeComboBox2);

                            // The Speed column replaces index 5 and is bound to the Speed field.
                            ScanSlot1SpeedComboBox2.DisplayMember = "SpeedDisp";
                            ScanSlot1SpeedComboBox2.ValueMember = "SpeedVal";
                            ScanSlot1SpeedComboBox2.HeaderText = "Speed";
                            ScanSlot1SpeedComboBox2.DataPropertyName = "Speed";
                            ScanSlot1SpeedComboBox2.Name = "Speed";
                            ScanSlot1SpeedComboBox2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            Slot1dataGridView2.Columns.Remove(Slot1dataGridView2.Columns[5]);
                            Slot1dataGridView2.Columns.Insert(5, ScanSlot1SpeedComboBox2);

                            // The AlarmMode column replaces index 11 and also turns on
                            // `AutoComplete`, which none of the other combo columns set.
                            ScanSlot1AlarmModeComboBox2.DisplayMember = "AlarmModeDisp";
                            ScanSlot1AlarmModeComboBox2.ValueMember = "AlarmModeVal";
                            ScanSlot1AlarmModeComboBox2.HeaderText = "AlarmMode";
                            ScanSlot1AlarmModeComboBox2.DataPropertyName = "AlarmMode";
                            ScanSlot1AlarmModeComboBox2.Name = "AlarmMode";
                            ScanSlot1AlarmModeComboBox2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            ScanSlot1AlarmModeComboBox2.AutoComplete = true;
                            Slot1dataGridView2.Columns.Remove(Slot1dataGridView2.Columns[11]);
                            Slot1dataGridView2.Columns.Insert(11, ScanSlot1AlarmModeComboBox2);

                            // The AlarmOut column replaces index 14. The per-row code later sets
                            // this cell read-only on every row.
                            ScanSlot1AlarmOutComboBox2.DisplayMember = "AlarmOutDisp";
                            ScanSlot1AlarmOutComboBox2.ValueMember = "AlarmOutVal";
                            ScanSlot1AlarmOutComboBox2.HeaderText = "AlarmOut";
                            ScanSlot1AlarmOutComboBox2.DataPropertyName = "AlarmOut";
                            ScanSlot1AlarmOutComboBox2.Name = "AlarmOut";
                            ScanSlot1AlarmOutComboBox2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            Slot1dataGridView2.Columns.Remove(Slot1dataGridView2.Columns[14]);
                            Slot1dataGridView2.Columns.Insert(14, ScanSlot1AlarmOutComboBox2);

                            // Because `UseColumnTextForButtonValue` is true, every cell of this
                            // button column shows the column text "...." instead of its bound
                            // MeasureMore value.
                            ScanSlot1MeasureMoreButton2.HeaderText = "More";
                            ScanSlot1MeasureMoreButton2.DataPropertyName = "MeasureMore";
                            ScanSlot1MeasureMoreButton2.Name = "MeasureMore";
                            ScanSlot1MeasureMoreButton2.Text = "....";
                            ScanSlot1MeasureMoreButton2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            ScanSlot1MeasureMoreButton2.UseColumnTextForButtonValue = true;
                            // The measure "More" button takes index 6, directly after Speed at 5.
                            Slot1dataGridView2.Columns.Remove(Slot1dataGridView2.Columns[6]);
                            Slot1dataGridView2.Columns.Insert(6, ScanSlot1MeasureMoreButton2);

                            // The second "More" button column uses the same "...." caption but is
                            // bound to AlarmMore.
                            ScanSlot1AlarmMoreButton2.HeaderText = "More";
                            ScanSlot1AlarmMoreButton2.DataPropertyName = "AlarmMore";
                            ScanSlot1AlarmMoreButton2.Name = "AlarmMore";
                            ScanSlot1AlarmMoreButton2.Text = "....";
                            ScanSlot1AlarmMoreButton2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            ScanSlot1AlarmMoreButton2.UseColumnTextForButtonValue = true;
                            // The alarm "More" button takes index 15, just after AlarmOut at 14.
                            Slot1dataGridView2.Columns.Remove(Slot1dataGridView2.Columns[15]);
                            Slot1dataGridView2.Columns.Insert(15, ScanSlot1AlarmMoreButton2);


                            // The header height is set to 20 here and doubled further down, giving
                            // 40.
                            Slot1dataGridView2.ColumnHeadersHeight = 20;
                            Slot1dataGridView2.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
                            // Headers use the bold font and body cells the regular one, both at
                            // the same 9.5 point size.
                            Slot1dataGridView2.ColumnHeadersDefaultCellStyle.Font = new Font("Arial Narrow", 9.5f, FontStyle.Bold);
                            Slot1dataGridView2.RowTemplate.Height = 20;
                            Slot1dataGridView2.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            Slot1dataGridView2.RowsDefaultCellStyle.Font = new Font("Arial Narrow", 9.5f, FontStyle.Regular);

                            // Columns 0–15 get fixed widths totalling 970 pixels:
                            // 40+40+100+80+80+80+40+40+60+60+40+80+60+60+70+40. Column 16 takes up
                            // whatever width is left.
                            Slot1dataGridView2.Columns[0].Width = 40;
                            Slot1dataGridView2.Columns[1].Width = 40;
                            Slot1dataGridView2.Columns[1].HeaderText = "CH";
                            Slot1dataGridView2.Columns[2].Width = 100;
                            Slot1dataGridView2.Columns[3].Width = 80;
                            Slot1dataGridView2.Columns[4].Width = 80;
                            Slot1dataGridView2.Columns[5].Width = 80;
                            Slot1dataGridView2.Columns[6].Width = 40;
                            Slot1dataGridView2.Columns[7].Width = 40;
                            Slot1dataGridView2.Columns[8].Width = 60;
                            Slot1dataGridView2.Columns[9].Width = 60;
                            Slot1dataGridView2.Columns[10].Width = 40;
                            Slot1dataGridView2.Columns[11].Width = 80;
                            Slot1dataGridView2.Columns[12].Width = 60;
                            Slot1dataGridView2.Columns[13].Width = 60;
                            Slot1dataGridView2.Columns[14].Width = 70;
                            Slot1dataGridView2.Columns[15].Width = 40;
                            // Column 16 starts at its minimum width and then switches to Fill, so
                            // it grows into the space left after the 970 fixed pixels.
                            Slot1dataGridView2.Columns[16].Width = Slot1dataGridView2.Columns[16].MinimumWidth;

                            Slot1dataGridView2.Columns[16].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                            // Column 1 holds the channel number the loops write, so users cannot
                            // edit it.
                            Slot1dataGridView2.Columns[1].ReadOnly = true;

                            // Sorting is turned off on every column. A sort would reorder grid
                            // rows away from table order and break the `Rows[i]`-to-table-row-i
                            // match the loops rely on.
                            for (int i = 0; i < Slot1dataGridView2.ColumnCount; i++)
                            {
                                Slot1dataGridView2.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                            }

                            //Set Height
                            Slot1dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                            // With resizing disabled, the height is doubled from the 20 set above,
                            // giving 40. Bottom-centre alignment then places header text in the
                            // lower part of the taller header.
                            Slot1dataGridView2.ColumnHeadersHeight = Slot1dataGridView2.ColumnHeadersHeight * 2;
                            Slot1dataGridView2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
                            // The paint handlers are attached again, matching the removal at the
                            // top of the block, so each is subscribed exactly once.
                            Slot1dataGridView2.CellPainting += new DataGridViewCellPaintingEventHandler(Slot1dataGridView2_CellPainting);
                            Slot1dataGridView2.Paint += new PaintEventHandler(Slot1dataGridView2_Paint);
                            // EditOnEnter opens a cell's editor as soon as it is entered, so combo
                            // cells drop down without an extra click.
                            Slot1dataGridView2.ReadOnly = false;
                            Slot1dataGridView2.EditMode = DataGridViewEditMode.EditOnEnter;
                            Slot1dataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                            Slot1dataGridView2.MultiSelect = true;
                            // No placeholder new-row is shown, so `Rows.Count` equals the table's
                            // row count.
                            Slot1dataGridView2.AllowUserToAddRows = false;
                            Slot1dataGridView2.AllowUserToResizeRows = false;
                            Slot1dataGridView2.RowHeadersWidth = 4;
                            Slot1dataGridView2.RowHeadersVisible = false;
                            Slot1dataGridView2.Enabled = true;
                        }
                    }

                    // All rows from the previous configuration are dropped, and the bound grid
                    // rows go with them, before the new rows are built.
                    ScanSlot1Table[1].Rows.Clear();

                    // `dr` is a template and is never added itself. Each `Rows.Add(dr.ItemArray)`
                    // copies its current values into a new row. Fields the loops never set keep
                    // the defaults from `NewRow`.
                    DataRow dr = ScanSlot1Table[1].NewRow();

                    // Columns 0 and 4–15 are made visible again because models 2 and 7 hide them.
                    // Columns 1, 2, 3 and 16 are never hidden in this method.
                    Slot1dataGridView2.Columns[0].Visible = true;
                    Slot1dataGridView2.Columns[4].Visible = true;
                    Slot1dataGridView2.Columns[5].Visible = true;
                    Slot1dataGridView2.Columns[6].Visible = true;
                    Slot1dataGridView2.Columns[7].Visible = true;
                    Slot1dataGridView2.Columns[8].Visible = true;
                    Slot1dataGridView2.Columns[9].Visible = true;
                    Slot1dataGridView2.Columns[10].Visible = true;
                    Slot1dataGridView2.Columns[11].Visible = true;
                    Slot1dataGridView2.Columns[13].Visible = true;
                    Slot1dataGridView2.Columns[12].Visible = true;
                    Slot1dataGridView2.Columns[14].Visible = true;
                    Slot1dataGridView2.Columns[15].Visible = true;

                    // Each case sets the channel count, rebuilds the three function lists for that
                    // model, and adds the rows. A model value with no case leaves the table empty
                    // and all columns visible.
                    switch (Global.ScanSlot1CardModel[1])
                    {
                        // Model 1 has 22 channels, numbered 101–122. Rows 0–9 offer the full
                        // function list, rows 10–19 the NoOHM4 list, and rows 20–21 the current
                        // list.
                        case 1:
                            Global.ScanSlot1TotalChannel[1] = 22;
                            // All three lists are rebuilt for this model on each enable. Below,
                            // each row's Function cell gets one of them, so different channels can
                            // offer different choices.
                            ScanSlot1FunctionTable[1] = GetFunctionTable(1, 0, 1, 0);
                            ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(1, 0, 0, 0);
                            ScanSlot1Function_CurrentTable[1] = GetFunctionTable(1, 1, 0, 0);

                            // The loop runs 23 times, but only iterations below 22 do any work, so
                            // the last pass (i = 22) adds no row.
                            for (int i = 0; i < Global.ScanSlot1TotalChannel[1] + 1; i++)
                            {
                                if (i < Global.ScanSlot1TotalChannel[1])
                                {
                                    // The channel number is 101 plus the row index, for example i
                                    // = 0 gives 101 and i = 21 gives 122. Columns 8, 9, 12 and 13
                                    // get the numeric starting values 1, 0, −1 and 1.
                                    dr[1] = 101 + i;
                                    dr[8] = 1d;
                                    dr[9] = 0d;
                                    dr[12] = -1d;
                                    dr[13] = 1d;

                                    // The new table row shows up through the binding source as
                                    // grid row i, which the following casts read.
                                    ScanSlot1Table[1].Rows.Add(dr.ItemArray);

                                    // These casts assume the column layout built above. A cell of
                                    // another type throws InvalidCastException, which lands in the
                                    // catch block and stops the rebuild partway.
                                    DataGridViewTextBoxCell textcell1 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[2];
                                    DataGridViewComboBoxCell comcell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell comcell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[4];
                                    DataGridViewComboBoxCell comcell3 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[5];

                                    DataGridViewTextBoxCell textcell2 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[10];
                                    DataGridViewComboBoxCell comcell4 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell comcell5 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];

                                    DataGridViewTextBoxCell textcell3 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[8];
                                    DataGridViewTextBoxCell textcell4 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[9];
                                    DataGridViewTextBoxCell textcell5 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[13];
                                    DataGridViewTextBoxCell textcell6 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[12];
                                    DataGridViewTextBoxCell textcell7 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[16];

                                    // These caps limit typed length while a cell is edited: 30
                                    // characters for columns 2 and 16, 3 for column 10, and 20 for
                                    // columns 8, 9, 12 and 13.
                                    textcell1.MaxInputLength = 30;
                                    textcell2.MaxInputLength = 3;
                                    textcell3.MaxInputLength = 20;
                                    textcell4.MaxInputLength = 20;
                                    textcell5.MaxInputLength = 20;
                                    textcell6.MaxInputLength = 20;
                                    textcell7.MaxInputLength = 30;


                                    // The split for model 1 works like this. For example, i = 5
                                    // (channel 106) gets the full list, i = 12 (113) gets the
                                    // NoOHM4 list, and i = 20 (121) falls to the current branch.
                                    if (i >= 0 && i < 20)
                                    {
                                        if (i < 10)
                                        {
                                            comcell1.DataSource = ScanSlot1FunctionTable[1];
                                        }
                                        else
                                        {
                                            comcell1.DataSource = ScanSlot1FunctionNoOHM4Table[1];
                                        }

                                        // `NullValue` is the text a combo cell shows when its
                                        // value is null, so a fresh row reads DCV, Auto, 60/s, OFF
                                        // and Alarm1.
                                        comcell1.Style.NullValue = "DCV";

                                        comcell2.DataSource = ScanDCVRangeTable;
                                        comcell2.Style.NullValue = "Auto";

                                        comcell3.DataSource = ScanDCSpeedTable;
                                        comcell3.Style.NullValue = "60/s";

                                        comcell4.DataSource = ScanAlarmModeTable;
                                        comcell4.Style.NullValue = "OFF";

                                        comcell5.DataSource = ScanAlarmOutTable;
                                        comcell5.Style.NullValue = "Alarm1";
                                    }
                                    else
                                    {
                                        // The current channels use the current function list with
                                        // DCI shown as the default, and the DCI range list in
                                        // place of the DCV one.
                                        comcell1.DataSource = ScanSlot1Function_CurrentTable[1];
                                        comcell1.Style.NullValue = "DCI";

                                        comcell2.DataSource = ScanDCIRangeTable;
                                        comcell2.Style.NullValue = "Auto";

                                        comcell3.DataSource = ScanDCSpeedTable;
                                        comcell3.Style.NullValue = "60/s";

                                        comcell4.DataSource = ScanAlarmModeTable;
                                        comcell4.Style.NullValue = "OFF";

                                        comcell5.DataSource = ScanAlarmOutTable;
                                        comcell5.Style.NullValue = "Alarm1";
                                    }

                                    // Columns 8, 9, 10, 12, 13, 14 and 15 are locked on each row,
                                    // while the Function, Range and Speed cells stay editable.
                                    Slot1dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[10].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                }
                            }
                            break;
                        // Model 3 has 20 channels, numbered 101–120, and none of them are current
                        // channels.
                        case 3:
                            Global.ScanSlot1TotalChannel[1] = 20;
                            ScanSlot1FunctionTable[1] = GetFunctionTable(3, 0, 1, 0);
                            ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(3, 0, 0, 0);
                            ScanSlot1Function_CurrentTable[1] = GetFunctionTable(3, 1, 0, 0);

                            // Unlike model 1, this loop bound equals the channel count, so every
                            // iteration adds a row.
                            for (int i = 0; i < Global.ScanSlot1TotalChannel[1]; i++)
                            {
                                dr[1] = 101 + i;
                                dr[8] = 1d;
                                dr[9] = 0d;
                                dr[12] = -1d;
                                dr[13] = 1d;

                                ScanSlot1Table[1].Rows.Add(dr.ItemArray);

                                DataGridViewTextBoxCell textcell1 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[2];
                                DataGridViewComboBoxCell comcell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                DataGridViewComboBoxCell comcell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[4];
                                DataGridViewComboBoxCell comcell3 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[5];

                                DataGridViewTextBoxCell textcell2 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[10];
                                DataGridViewComboBoxCell comcell4 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                DataGridViewComboBoxCell comcell5 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];

                                DataGridViewTextBoxCell textcell3 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[8];
                                DataGridViewTextBoxCell textcell4 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[9];
                                DataGridViewTextBoxCell textcell5 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[13];
                                DataGridViewTextBoxCell textcell6 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[12];
                                DataGridViewTextBoxCell textcell7 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[16];

                                textcell1.MaxInputLength = 30;
                                textcell2.MaxInputLength = 3;
                                textcell3.MaxInputLength = 20;
                                textcell4.MaxInputLength = 20;
                                textcell5.MaxInputLength = 20;
                                textcell6.MaxInputLength = 20;
                                textcell7.MaxInputLength = 30;

                                // This condition is true for every loop index, so each row takes
                                // the voltage setup. Rows 0–9 get the full list and rows 10–19 the
                                // NoOHM4 list.
                                if (i >= 0 && i < Global.ScanSlot1TotalChannel[1])
                                {
                                    if (i < 10)
                                    {
                                        comcell1.DataSource = ScanSlot1FunctionTable[1];
                                    }
                                    else
                                    {
                                        comcell1.DataSource = ScanSlot1FunctionNoOHM4Table[1];
                                    }

                                    comcell1.Style.NullValue = "DCV";

                                    comcell2.DataSource = ScanDCVRangeTable;
                                    comcell2.Style.NullValue = "Auto";

                                    comcell3.DataSource = ScanDCSpeedTable;
                                    comcell3.Style.NullValue = "60/s";

                                    comcell4.DataSource = ScanAlarmModeTable;
                                    comcell4.Style.NullValue = "OFF";

                                    comcell5.DataSource = ScanAlarmOutTable;
                                    comcell5.Style.NullValue = "Alarm1";
                                }

                                Slot1dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[10].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                            }
                            break;
                        // Model 5 has 40 channels, numbered 101–140.
                        case 5:
                            Global.ScanSlot1TotalChannel[1] = 40;
                            ScanSlot1FunctionTable[1] = GetFunctionTable(5, 0, 1, 0);
                            ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(5, 0, 0, 0);
                            ScanSlot1Function_CurrentTable[1] = GetFunctionTable(5, 1, 0, 0);

                            for (int i = 0; i < Global.ScanSlot1TotalChannel[1]; i++)
                            {

                                dr[1] = 101 + i;
                                dr[8] = 1d;
                                dr[9] = 0d;
                                dr[12] = -1d;
                                dr[13] = 1d;

                                ScanSlot1Table[1].Rows.Add(dr.ItemArray);

                                DataGridViewTextBoxCell textcell1 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[2];
                                DataGridViewComboBoxCell comcell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                DataGridViewComboBoxCell comcell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[4];
                                DataGridViewComboBoxCell comcell3 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[5];

                                DataGridViewTextBoxCell textcell2 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[10];
                                DataGridViewComboBoxCell comcell4 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                DataGridViewComboBoxCell comcell5 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];

                                DataGridViewTextBoxCell textcell3 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[8];
                                DataGridViewTextBoxCell textcell4 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[9];
                                DataGridViewTextBoxCell textcell5 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[13];
                                DataGridViewTextBoxCell textcell6 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[12];
                                DataGridViewTextBoxCell textcell7 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[16];

                                textcell1.MaxInputLength = 30;
                                textcell2.MaxInputLength = 3;
                                textcell3.MaxInputLength = 20;
                                textcell4.MaxInputLength = 20;
                                textcell5.MaxInputLength = 20;
                                textcell6.MaxInputLength = 20;
                                textcell7.MaxInputLength = 30;

                                // This condition is always true inside the loop, and every row
                                // gets the full function list. The NoOHM4 and current lists are
                                // built for this model but not assigned to any cell.
                                if (i >= 0 && i < Global.ScanSlot1TotalChannel[1])
                                {
                                    comcell1.DataSource = ScanSlot1FunctionTable[1];
                                    comcell1.Style.NullValue = "DCV";

                                    comcell2.DataSource = ScanDCVRangeTable;
                                    comcell2.Style.NullValue = "Auto";

                                    comcell3.DataSource = ScanDCSpeedTable;
                                    comcell3.Style.NullValue = "60/s";

                                    comcell4.DataSource = ScanAlarmModeTable;
                                    comcell4.Style.NullValue = "OFF";

                                    comcell5.DataSource = ScanAlarmOutTable;
                                    comcell5.Style.NullValue = "Alarm1";
                                }

                                Slot1dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[10].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                            }
                            break;
                        // Model 6 has 16 channels, numbered 101–116. Its current list is built but
                        // no row uses it.
                        case 6:
                            Global.ScanSlot1TotalChannel[1] = 16;
                            ScanSlot1FunctionTable[1] = GetFunctionTable(6, 0, 1, 0);
                            ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(6, 0, 0, 0);

                            ScanSlot1Function_CurrentTable[1] = GetFunctionTable(6, 1, 0, 0);

                            for (int i = 0; i < Global.ScanSlot1TotalChannel[1]; i++)
                            {
                                dr[1] = 101 + i;
                                dr[8] = 1d;
                                dr[9] = 0d;
                                dr[12] = -1d;
                                dr[13] = 1d;

                                ScanSlot1Table[1].Rows.Add(dr.ItemArray);

                                DataGridViewTextBoxCell textcell1 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[2];
                                DataGridViewComboBoxCell comcell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                DataGridViewComboBoxCell comcell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[4];
                                DataGridViewComboBoxCell comcell3 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[5];

                                DataGridViewTextBoxCell textcell2 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[10];
                                DataGridViewComboBoxCell comcell4 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                DataGridViewComboBoxCell comcell5 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];

                                DataGridViewTextBoxCell textcell3 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[8];
                                DataGridViewTextBoxCell textcell4 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[9];
                                DataGridViewTextBoxCell textcell5 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[13];
                                DataGridViewTextBoxCell textcell6 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[12];
                                DataGridViewTextBoxCell textcell7 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[16];

                                textcell1.MaxInputLength = 30;
                                textcell2.MaxInputLength = 3;
                                textcell3.MaxInputLength = 20;
                                textcell4.MaxInputLength = 20;
                                textcell5.MaxInputLength = 20;
                                textcell6.MaxInputLength = 20;
                                textcell7.MaxInputLength = 30;

                                if (i >= 0 && i < Global.ScanSlot1TotalChannel[1])
                                {
                                    // For example, i = 7 (channel 108) gets the full list and i =
                                    // 8 (109) gets the NoOHM4 list.
                                    if (i < 8)
                                    {
                                        comcell1.DataSource = ScanSlot1FunctionTable[1];
                                    }
                                    else
                                    {
                                        comcell1.DataSource = ScanSlot1FunctionNoOHM4Table[1];
                                    }

                                    comcell1.Style.NullValue = "DCV";

                                    comcell2.DataSource = ScanDCVRangeTable;
                                    comcell2.Style.NullValue = "Auto";

                                    comcell3.DataSource = ScanDCSpeedTable;
                                    comcell3.Style.NullValue = "60/s";

                                    comcell4.DataSource = ScanAlarmModeTable;
                                    comcell4.Style.NullValue = "OFF";

                                    comcell5.DataSource = ScanAlarmOutTable;
                                    comcell5.Style.NullValue = "Alarm1";
                                }

                                Slot1dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[10].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                            }
                            break;
                        // Model 4 has 10 channels, numbered 101–110. Rows 0–3 use the full list,
                        // rows 4–7 the NoOHM4 list, and rows 8–9 (channels 109–110) the current
                        // list.
                        case 4:
                            Global.ScanSlot1TotalChannel[1] = 10;
                            ScanSlot1FunctionTable[1] = GetFunctionTable(4, 0, 1, 0);
                            ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(4, 0, 0, 0);
                            ScanSlot1Function_CurrentTable[1] = GetFunctionTable(4, 1, 0, 0);

                            for (int i = 0; i < Global.ScanSlot1TotalChannel[1]; i++)
                            {
                                dr[1] = 101 + i;
                                dr[8] = 1d;
                                dr[9] = 0d;
                                dr[12] = -1d;
                                dr[13] = 1d;

                                ScanSlot1Table[1].Rows.Add(dr.ItemArray);

                                DataGridViewTextBoxCell textcell1 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[2];
                                DataGridViewComboBoxCell comcell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                DataGridViewComboBoxCell comcell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[4];
                                DataGridViewComboBoxCell comcell3 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[5];

                                DataGridViewTextBoxCell textcell2 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[10];
                                DataGridViewComboBoxCell comcell4 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                DataGridViewComboBoxCell comcell5 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];

                                DataGridViewTextBoxCell textcell3 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[8];
                                DataGridViewTextBoxCell textcell4 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[9];
                                DataGridViewTextBoxCell textcell5 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[13];
                                DataGridViewTextBoxCell textcell6 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[12];
                                DataGridViewTextBoxCell textcell7 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[16];

                                textcell1.MaxInputLength = 30;
                                textcell2.MaxInputLength = 3;
                                textcell3.MaxInputLength = 20;
                                textcell4.MaxInputLength = 20;
                                textcell5.MaxInputLength = 20;
                                textcell6.MaxInputLength = 20;
                                textcell7.MaxInputLength = 30;

                                // The bound of 8 is less than the channel count of 10, so the last
                                // two rows fall into the current branch below.
                                if (i >= 0 && i < 8)
                                {
                                    if (i < 4)
                                    {
                                        comcell1.DataSource = ScanSlot1FunctionTable[1];
                                    }
                                    else
                                    {
                                        comcell1.DataSource = ScanSlot1FunctionNoOHM4Table[1];
                                    }

                                    comcell1.Style.NullValue = "DCV";

                                    comcell2.DataSource = ScanDCVRangeTable;
                                    comcell2.Style.NullValue = "Auto";

                                    comcell3.DataSource = ScanDCSpeedTable;
                                    comcell3.Style.NullValue = "60/s";

                                    comcell4.DataSource = ScanAlarmModeTable;
                                    comcell4.Style.NullValue = "OFF";

                                    comcell5.DataSource = ScanAlarmOutTable;
                                    comcell5.Style.NullValue = "Alarm1";
                                }
                                else
                                {
                                    // Rows 8 and 9 show DCI as their default function and take
                                    // their ranges from the DCI range table.
                                    comcell1.DataSource = ScanSlot1Function_CurrentTable[1];
                                    comcell1.Style.NullValue = "DCI";

                                    comcell2.DataSource = ScanDCIRangeTable;
                                    comcell2.Style.NullValue = "Auto";

                                    comcell3.DataSource = ScanDCSpeedTable;
                                    comcell3.Style.NullValue = "60/s";

                                    comcell4.DataSource = ScanAlarmModeTable;
                                    comcell4.Style.NullValue = "OFF";

                                    comcell5.DataSource = ScanAlarmOutTable;
                                    comcell5.Style.NullValue = "Alarm1";
                                }


                                Slot1dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[10].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                            }
                            break;
                        // Model 2 leaves the shared channel count at 0 even though it adds 32
                        // rows, so any code reading that count sees no channels for this slot.
                        case 2:
                            Global.ScanSlot1TotalChannel[1] = 0;
                            ScanSlot1FunctionTable[1] = GetFunctionTable(2, 0, 1, 0);
                            ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(2, 0, 0, 0);
                            ScanSlot1Function_CurrentTable[1] = GetFunctionTable(2, 1, 0, 0);

                            for (int i = 0; i < 32; i++)
                            {
                                // The 32 rows form four banks of 8, numbered 111–118, 121–128,
                                // 131–138 and 141–148. For example, i = 10 gives 121 + (10 − 8) =
                                // 123, and i = 31 gives 141 + 7 = 148.
                                if (i >= 0 && i <= 7)
                                {
                                    dr[1] = 111 + i;
                                }
                                else if (i >= 8 && i <= 15)
                                {
                                    dr[1] = 121 + (i - 8);
                                }
                                else if (i >= 16 && i <= 23)
                                {
                                    dr[1] = 131 + (i - 16);
                                }
                                else
                                {
                                    dr[1] = 141 + (i - 24);
                                }

                                // These four columns get the text NONE instead of the numeric
                                // values the voltage models write.
                                dr[8] = "NONE";
                                dr[9] = "NONE";
                                dr[12] = "NONE";
                                dr[13] = "NONE";

                                ScanSlot1Table[1].Rows.Add(dr.ItemArray);

                                DataGridViewTextBoxCell textcell1 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[2];
                                DataGridViewComboBoxCell comcell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                DataGridViewComboBoxCell comcell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[4];
                                DataGridViewComboBoxCell comcell3 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[5];

                                DataGridViewTextBoxCell textcell2 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[10];
                                DataGridViewComboBoxCell comcell4 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                DataGridViewComboBoxCell comcell5 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];

                                DataGridViewTextBoxCell textcell3 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[8];
                                DataGridViewTextBoxCell textcell4 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[9];
                                DataGridViewTextBoxCell textcell5 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[13];
                                DataGridViewTextBoxCell textcell6 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[12];
                                DataGridViewTextBoxCell textcell7 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[16];

                                textcell1.MaxInputLength = 30;
                                textcell2.MaxInputLength = 3;
                                textcell3.MaxInputLength = 20;
                                textcell4.MaxInputLength = 20;
                                textcell5.MaxInputLength = 20;
                                textcell6.MaxInputLength = 20;
                                textcell7.MaxInputLength = 30;

                                // Every row shares one function list and reads OFF until set. The
                                // other combo cells read NONE, and their columns are hidden below
                                // anyway.
                                comcell1.DataSource = ScanSlot1FunctionTable[1];
                                comcell1.Style.NullValue = "OFF";

                                comcell2.DataSource = ScanDCVRangeTable;
                                comcell2.Style.NullValue = "NONE";

                                comcell3.DataSource = ScanDCSpeedTable;
                                comcell3.Style.NullValue = "NONE";

                                comcell4.DataSource = ScanAlarmModeTable;
                                comcell4.Style.NullValue = "NONE";

                                comcell5.DataSource = ScanAlarmOutTable;
                                comcell5.Style.NullValue = "NONE";
                                
                            
                                Slot1dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[10].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = true;                                
                            }

                            // Only columns 1, 2, 3 and 16 stay visible, so the grid shows channel,
                            // name field, function and the last column. The next enable makes
                            // these columns visible again.
                            Slot1dataGridView2.Columns[0].Visible = false;
                            Slot1dataGridView2.Columns[4].Visible = false;
                            Slot1dataGridView2.Columns[5].Visible = false;
                            Slot1dataGridView2.Columns[6].Visible = false;
                            Slot1dataGridView2.Columns[7].Visible = false;
                            Slot1dataGridView2.Columns[8].Visible = false;
                            Slot1dataGridView2.Columns[9].Visible = false;
                            Slot1dataGridView2.Columns[10].Visible = false;
                            Slot1dataGridView2.Columns[11].Visible = false;
                            Slot1dataGridView2.Columns[13].Visible = false;
                            Slot1dataGridView2.Columns[12].Visible = false;
                            Slot1dataGridView2.Columns[14].Visible = false;
                            Slot1dataGridView2.Columns[15].Visible = false;
                            break;
                        // Model 7 also leaves the channel count at 0 while adding rows.
                        case 7:
                            Global.ScanSlot1TotalChannel[1] = 0;
                            ScanSlot1FunctionTable[1] = GetFunctionTable(7, 0, 1, 0);
                            ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(7, 0, 0, 0);
                            ScanSlot1Function_CurrentTable[1] = GetFunctionTable(7, 1, 0, 0);

                            // There are 20 rows, numbered 101–120, each with the same OFF/NONE
                            // defaults and locked cells as model 2.
                            for (int i = 0; i < 20; i++)
                            {
                                dr[1] = 101 + i;

                                dr[8] = "NONE";
                                dr[9] = "NONE";
                                dr[12] = "NONE";
                                dr[13] = "NONE";

                                ScanSlot1Table[1].Rows.Add(dr.ItemArray);

                                DataGridViewTextBoxCell textcell1 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[2];
                                DataGridViewComboBoxCell comcell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                DataGridViewComboBoxCell comcell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[4];
                                DataGridViewComboBoxCell comcell3 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[5];

                                DataGridViewTextBoxCell textcell2 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[10];
                                DataGridViewComboBoxCell comcell4 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                DataGridViewComboBoxCell comcell5 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];

                                DataGridViewTextBoxCell textcell3 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[8];
                                DataGridViewTextBoxCell textcell4 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[9];
                                DataGridViewTextBoxCell textcell5 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[13];
                                DataGridViewTextBoxCell textcell6 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[12];
                                DataGridViewTextBoxCell textcell7 = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[16];

                                textcell1.MaxInputLength = 30;
                                textcell2.MaxInputLength = 3;
                                textcell3.MaxInputLength = 20;
                                textcell4.MaxInputLength = 20;
                                textcell5.MaxInputLength = 20;
                                textcell6.MaxInputLength = 20;
                                textcell7.MaxInputLength = 30;

                                comcell1.DataSource = ScanSlot1FunctionTable[1];
                                comcell1.Style.NullValue = "OFF";

                                comcell2.DataSource = ScanDCVRangeTable;
                                comcell2.Style.NullValue = "NONE";

                                comcell3.DataSource = ScanDCSpeedTable;
                                comcell3.Style.NullValue = "NONE";

                                comcell4.DataSource = ScanAlarmModeTable;
                                comcell4.Style.NullValue = "NONE";

                                comcell5.DataSource = ScanAlarmOutTable;
                                comcell5.Style.NullValue = "NONE";
                                
                                Slot1dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[10].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                            }

                            // The same 13 columns as in model 2 are hidden.
                            Slot1dataGridView2.Columns[0].Visible = false;
                            Slot1dataGridView2.Columns[4].Visible = false;
                            Slot1dataGridView2.Columns[5].Visible = false;
                            Slot1dataGridView2.Columns[6].Visible = false;
                            Slot1dataGridView2.Columns[7].Visible = false;
                            Slot1dataGridView2.Columns[8].Visible = false;
                            Slot1dataGridView2.Columns[9].Visible = false;
                            Slot1dataGridView2.Columns[10].Visible = false;
                            Slot1dataGridView2.Columns[11].Visible = false;
                            Slot1dataGridView2.Columns[13].Visible = false;
                            Slot1dataGridView2.Columns[12].Visible = false;
                            Slot1dataGridView2.Columns[14].Visible = false;
                            Slot1dataGridView2.Columns[15].Visible = false;
                            break;
                    }
                    // Once every row and cell list is in place, `ScanSlot1ChannelParameterPaser2`
                    // is run through `Invoke` with true. `Invoke` does not return until it has
                    // finished on the form's thread.
                    Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser2), new Object[] { true });

                }
                else
                {
                    // Disabling only greys out the grid and unbinds it. The table, its rows and
                    // the function lists stay in their fields.
                    Slot1dataGridView2.Enabled = false;
                    Slot1dataGridView2.DataSource = null;
                }
            }
            catch (Exception ex)
            {

                // The message box caption is chosen by `Global.Languare`: 1 gives a Traditional
                // Chinese caption, 2 a Simplified Chinese one, and 0 or any other value gives
                // ERROR. The text is always the exception message.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // `FormTopMost` is invoked twice, with true and then false, so whatever it sets
                // ends at false. Both calls block until they have run.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }

            // These lines run after a normal finish and after a handled exception alike, putting
            // back the selections saved at the start.
            InstrumentTabControl.SelectedIndex = TabIndex;
            SlotConfigure2.SelectedIndex = SlotIndex;
        }

        
    }
}
