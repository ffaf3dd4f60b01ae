/*
 * Builds and refills the channel-parameter grid for slot 1 of the fourth instrument, whose data
 * lives at index 3 of the shared ScanSlot1 arrays and tables. EnableSlot1DataGridViewSource4
 * brings the instrument's tab and first slot page forward for a while. On the first enable it
 * creates the backing DataTable, binds it through ScanSlot1TableSource4 and swaps several bound
 * columns for combo-box and button columns. Each enable then clears the table and adds one row per
 * channel, with channel numbers, defaults, drop-down sources and read-only cells chosen by
 * Global.ScanSlot1CardModel[3], and then runs ScanSlot1ChannelParameterPaser4 through Invoke.
 * Disabling only greys out and unbinds the grid, errors go to a message box in the configured
 * language, and the earlier tab selections are put back in either case.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using System.Resources;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

using NationalInstruments.Analysis.Math;
using NationalInstruments.UI;
using NationalInstruments;




namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region Scan-Slot1-ChannelParameterSetting4
        //Scan-Slot1-ChannelParameterSetting4
        private void EnableSlot1DataGridViewSource4(bool en)

        {
            // The current tab and slot-page selections are saved here and written back after the
            // try/catch, so they are restored whether the body succeeds or throws into the catch.
            int _InstrumentTabControlindex = InstrumentTabControl.SelectedIndex;
            int _SlotConfigure4Index = SlotConfigure4.SelectedIndex;

            try
            {
                // A detached tab page has a null Parent; making InstrumentTabControl its parent
                // puts the page back into that control's TabPages so it can be selected below.
                if (Instrument4TabPage.Parent == null)
                {
                    Instrument4TabPage.Parent = InstrumentTabControl;
                }
                // Index 3 on the instrument tabs and index 0 on SlotConfigure4 put this grid on
                // screen while its columns and rows are built; both selections assume the pages
                // sit at those positions.
                InstrumentTabControl.SelectedIndex = 3;
                SlotConfigure4.SelectedIndex = 0;
                // With en false the else branch only disables and unbinds the grid; the table,
                // ScanSlot1TableSource4 and the Global values are left as they are.
                if (en == true)
                {
                    // The one-time setup runs only while the binding source has nothing bound;
                    // once ScanSlot1TableSource4.DataSource is set, later enables go straight to
                    // refilling the rows, and clearing the grid's own DataSource in the disable
                    // branch does not reset it.
                    if (ScanSlot1TableSource4.DataSource == null)
                    {
                        // Starts the channel count at zero; each card model handled in the switch
                        // below overwrites it.
                        Global.ScanSlot1TotalChannel[3] = 0;
                        // Removing both paint handlers first means the += further down cannot
                        // stack a second subscription of either one; removing a handler that is
                        // not attached does nothing.
                        Slot1dataGridView4.CellPainting -= Slot1dataGridView4_CellPainting;
                        Slot1dataGridView4.Paint -= Slot1dataGridView4_Paint;
                        // GetTable supplies the column layout, so every fixed column index used in
                        // this method, from 0 to 16, depends on GetTable's column order.
                        ScanSlot1Table[3] = GetTable();
                        ScanSlot1TableSource4.DataSource = ScanSlot1Table[3];
                        // The grid binds to the BindingSource rather than to the table, so rows
                        // added to ScanSlot1Table[3] reach Slot1dataGridView4 through it.
                        Slot1dataGridView4.DataSource = ScanSlot1TableSource4;
                        // DisplayMember and ValueMember name the columns of each cell's own list
                        // table, while DataPropertyName ties the column to the Function field of
                        // ScanSlot1Table[3]; the list itself is assigned per cell in the switch.
                        ScanSlot1FunctionComboBox4.DisplayMember = "FunctionDisp";
                        ScanSlot1FunctionComboBox4.ValueMember = "FunctionVal";
                        ScanSlot1FunctionComboBox4.HeaderText = "Function";
                        ScanSlot1FunctionComboBox4.DataPropertyName = "Function";
                        ScanSlot1FunctionComboBox4.Name = "Function";
                        ScanSlot1FunctionComboBox4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        // Remove then Insert at the same index swaps the bound column for the
                        // combo column without shifting any other column, so the later swaps at 4,
                        // 5, 11, 14, 6 and 15 can use fixed indices in any order.
                        Slot1dataGridView4.Columns.Remove(Slot1dataGridView4.Columns[3]);
                        Slot1dataGridView4.Columns.Insert(3, ScanSlot1FunctionComboBox4);
                        // When this setup runs with card model 2 or 7 it stops after the Function
                        // column: the remaining column swaps, the layout settings and the
                        // re-attaching of the two paint handlers removed above are all skipped.
                        if (Global.ScanSlot1CardModel[3] != 2 && Global.ScanSlot1CardModel[3] != 7)
                        {
                            // Range, Speed, AlarmMode and AlarmOut follow the Function pattern:
                            // display and value column names for each cell's list, the table field
                            // to bind, and a fixed width instead of auto-sizing.
                            ScanSlot1RangeComboBox4.DisplayMember = "RangeDisp";
                            ScanSlot1RangeComboBox4.ValueMember = "RangeVal";
                            ScanSlot1RangeComboBox4.HeaderText = "Range";
                            ScanSlot1RangeComboBox4.DataPropertyName = "Range";
                            ScanSlot1RangeComboBox4.Name = "Range";
                            ScanSlot1RangeComboBox4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            Slot1dataGridView4.Columns.Remove(Slot1dataGridView4.Columns[4]);
                            Slot1dataGridView4.Columns.Insert(4, ScanSlot1RangeComboBox4);
                            ScanSlot1SpeedComboBox4.DisplayMember = "SpeedDisp";
                            ScanSlot1SpeedComboBox4.ValueMember = "SpeedVal";
                            ScanSlot1SpeedComboBox4.HeaderText = "Speed";
                            ScanSlot1SpeedComboBox4.DataPropertyName = "Speed";
                            ScanSlot1SpeedComboBox4.Name = "Speed";
                            ScanSlot1SpeedComboBox4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            Slot1dataGridView4.Columns.Remove(Slot1dataGridView4.Columns[5]);
                            Slot1dataGridView4.Columns.Insert(5, ScanSlot1SpeedComboBox4);
                            ScanSlot1AlarmModeComboBox4.DisplayMember = "AlarmModeDisp";
                            ScanSlot1AlarmModeComboBox4.ValueMember = "AlarmModeVal";
                            ScanSlot1AlarmModeComboBox4.HeaderText = "AlarmMode";
                            ScanSlot1AlarmModeComboBox4.DataPropertyName = "AlarmMode";
                            ScanSlot1AlarmModeComboBox4.Name = "AlarmMode";
                            ScanSlot1AlarmModeComboBox4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            // AutoComplete is switched on only for the AlarmMode column, letting
                            // typed text select a matching list entry.
                            ScanSlot1AlarmModeComboBox4.AutoComplete = true;
                            Slot1dataGridView4.Columns.Remove(Slot1dataGridView4.Columns[11]);
                            Slot1dataGridView4.Columns.Insert(11, ScanSlot1AlarmModeComboBox4);
                            ScanSlot1AlarmOutComboBox4.DisplayMember = "AlarmOutDisp";
                            ScanSlot1AlarmOutComboBox4.ValueMember = "AlarmOutVal";
                            ScanSlot1AlarmOutComboBox4.HeaderText = "AlarmOut";
                            ScanSlot1AlarmOutComboBox4.DataPropertyName = "AlarmOut";
                            ScanSlot1AlarmOutComboBox4.Name = "AlarmOut";
                            ScanSlot1AlarmOutComboBox4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            Slot1dataGridView4.Columns.Remove(Slot1dataGridView4.Columns[14]);
                            Slot1dataGridView4.Columns.Insert(14, ScanSlot1AlarmOutComboBox4);
                            // The two More columns are button columns; UseColumnTextForButtonValue
                            // makes every button show the column Text of four dots instead of the
                            // bound MeasureMore or AlarmMore value.
                            ScanSlot1MeasureMoreButton4.HeaderText = "More";
                            ScanSlot1MeasureMoreButton4.DataPropertyName = "MeasureMore";
                            ScanSlot1MeasureMoreButton4.Name = "MeasureMore";
                            ScanSlot1MeasureMoreButton4.Text = "....";
                            ScanSlot1MeasureMoreButton4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            ScanSlot1MeasureMoreButton4.UseColumnTextForButtonValue = true;
                            Slot1dataGridView4.Columns.Remove(Slot1dataGridView4.Columns[6]);
                            Slot1dataGridView4.Columns.Insert(6, ScanSlot1MeasureMoreButton4);
                            ScanSlot1AlarmMoreButton4.HeaderText = "More";
                            ScanSlot1AlarmMoreButton4.DataPropertyName = "AlarmMore";
                            ScanSlot1AlarmMoreButton4.Name = "AlarmMore";
                            ScanSlot1AlarmMoreButton4.Text = "....";
                            ScanSlot1AlarmMoreButton4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            ScanSlot1AlarmMoreButton4.UseColumnTextForButtonValue = true;
                            Slot1dataGridView4.Columns.Remove(Slot1dataGridView4.Columns[15]);
                            Slot1dataGridView4.Columns.Insert(15, ScanSlot1AlarmMoreButton4);
                            // Headers start at 20 pixels here and are doubled further down once
                            // header resizing is disabled.
                            Slot1dataGridView4.ColumnHeadersHeight = 20;
                            Slot1dataGridView4.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
                            Slot1dataGridView4.ColumnHeadersDefaultCellStyle.Font = new Font("Arial Narrow", 9.5F, FontStyle.Bold);//Arial Narrow
                            // RowTemplate.Height only affects rows created after it is set, which
                            // covers every row here because the table is filled later in this
                            // method.
                            Slot1dataGridView4.RowTemplate.Height = 20;
                            // Cell text is centred and drawn in the same 9.5-point font as the
                            // bold headers.
                            Slot1dataGridView4.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            Slot1dataGridView4.RowsDefaultCellStyle.Font = new Font("Arial Narrow", 9.5F, FontStyle.Regular);
                            // Columns 0 to 15 get fixed pixel widths; column 16 instead starts at
                            // its minimum width and, set to Fill, takes whatever width is left.
                            Slot1dataGridView4.Columns[0].Width = 40;
                            Slot1dataGridView4.Columns[1].Width = 40;
                            Slot1dataGridView4.Columns[1].HeaderText = "CH";
                            Slot1dataGridView4.Columns[2].Width = 100;
                            Slot1dataGridView4.Columns[3].Width = 80;
                            Slot1dataGridView4.Columns[4].Width = 80;
                            Slot1dataGridView4.Columns[5].Width = 80;
                            Slot1dataGridView4.Columns[6].Width = 40;
                            Slot1dataGridView4.Columns[7].Width = 40;
                            Slot1dataGridView4.Columns[8].Width = 60;
                            Slot1dataGridView4.Columns[9].Width = 60;
                            Slot1dataGridView4.Columns[10].Width = 40;
                            Slot1dataGridView4.Columns[11].Width = 80;
                            Slot1dataGridView4.Columns[12].Width = 60;
                            Slot1dataGridView4.Columns[13].Width = 60;
                            Slot1dataGridView4.Columns[14].Width = 70;
                            Slot1dataGridView4.Columns[15].Width = 40;
                            Slot1dataGridView4.Columns[16].Width = Slot1dataGridView4.Columns[16].MinimumWidth;
                            Slot1dataGridView4.Columns[16].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                            // Column 1, headed CH, holds the channel number written by the switch
                            // and cannot be edited by the user.
                            Slot1dataGridView4.Columns[1].ReadOnly = true;
                            // Sorting is turned off on every column so grid row i stays table row
                            // i; the row loops below read Slot1dataGridView4.Rows[i] right after
                            // adding table row i.
                            for (int i = 0; i < Slot1dataGridView4.ColumnCount; i++)
                            {
                                Slot1dataGridView4.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                            }
                            // With header resizing disabled the height stays as set: 20 doubled
                            // gives 40 pixels, and header text is drawn at the bottom of that
                            // space.
                            Slot1dataGridView4.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                            Slot1dataGridView4.ColumnHeadersHeight *= 2;
                            Slot1dataGridView4.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
                            // The paint handlers are attached only after the layout is final, and
                            // only on this path for models other than 2 and 7.
                            Slot1dataGridView4.CellPainting += Slot1dataGridView4_CellPainting;
                            Slot1dataGridView4.Paint += Slot1dataGridView4_Paint;
                            // EditOnEnter opens a cell's editor as soon as the cell gets focus, so
                            // combo cells need no extra click; user-added rows are off because
                            // every row is created by the switch below.
                            Slot1dataGridView4.ReadOnly = false;
                            Slot1dataGridView4.EditMode = DataGridViewEditMode.EditOnEnter;
                            Slot1dataGridView4.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                            Slot1dataGridView4.MultiSelect = true;
                            Slot1dataGridView4.AllowUserToAddRows = false;
                            Slot1dataGridView4.AllowUserToResizeRows = false;
                            // Row headers are narrowed to 4 pixels and then hidden.
                            Slot1dataGridView4.RowHeadersWidth = 4;
                            Slot1dataGridView4.RowHeadersVisible = false;
					        Slot1dataGridView4.Enabled = true;
                        }

                    }
                    // Every enable starts from an empty table, so switching card models leaves no
                    // rows from the previous model.
                    ScanSlot1Table[3].Rows.Clear();
                    // newRow is a detached template and is never added itself: each iteration
                    // overwrites a few fields and Rows.Add(newRow.ItemArray) adds a new row built
                    // from a copy of its values. Fields the loops never set keep what NewRow gave
                    // them, and a combo cell whose value is null or DBNull shows its
                    // Style.NullValue text.
                    DataRow newRow = ScanSlot1Table[3].NewRow();
                    // Columns 0 and 4 to 15 are made visible on every enable because models 2 and
                    // 7 hide them at the end of their cases; columns 1, 2, 3 and 16 are never
                    // hidden here.
                    Slot1dataGridView4.Columns[0].Visible = true;
                    Slot1dataGridView4.Columns[4].Visible = true;
                    Slot1dataGridView4.Columns[5].Visible = true;
                    Slot1dataGridView4.Columns[6].Visible = true;
                    Slot1dataGridView4.Columns[7].Visible = true;
                    Slot1dataGridView4.Columns[8].Visible = true;
                    Slot1dataGridView4.Columns[9].Visible = true;
                    Slot1dataGridView4.Columns[10].Visible = true;
                    Slot1dataGridView4.Columns[11].Visible = true;
                    Slot1dataGridView4.Columns[13].Visible = true;
                    Slot1dataGridView4.Columns[12].Visible = true;
                    Slot1dataGridView4.Columns[14].Visible = true;
                    Slot1dataGridView4.Columns[15].Visible = true;

                    // Each case sets Global.ScanSlot1TotalChannel[3], builds three function lists
                    // with GetFunctionTable(model, ...) that differ only in the second and third
                    // arguments, and adds one row per channel. A model value with no case leaves
                    // the table empty and the channel count at whatever it held before.
                    switch (Global.ScanSlot1CardModel[3])
                    {
                        // Model 1: 22 channels numbered 101 to 122. Rows 0 to 9 get the full
                        // function list, rows 10 to 19 the NoOHM4 list, and rows 20 and 21 the
                        // current list with DCI shown; for example i = 20 gives channel 121 on the
                        // DCI branch.
                        case 1: //34901A
                            Global.ScanSlot1TotalChannel[3] = 22;
                            // The (1, 0, 1, 0) list goes to the first ten channels, (1, 0, 0, 0)
                            // to the remaining voltage channels and (1, 1, 0, 0) to the two
                            // current channels.
                            ScanSlot1FunctionTable[3] = GetFunctionTable(1, 0, 1, 0);
                            ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(1, 0, 0, 0);
                            ScanSlot1Function_CurrentTable[3] = GetFunctionTable(1, 1, 0, 0);

                            for (int i = 0; i < Global.ScanSlot1TotalChannel[3] + 1; i++)
                            {
                                if (i < Global.ScanSlot1TotalChannel[3])
                                {
                                    // Row i holds channel 101 + i, and the four numeric fields at
                                    // 8, 9, 12 and 13 get the same defaults on every row.
                                    newRow[1] = 101 + i;
                                    newRow[8] = 1.0;
                                    newRow[9] = 0.0;
                                    newRow[12] = -1.0;
                                    newRow[13] = 1.0;

                                    // Adding the table row makes the bound grid add its row at
                                    // once, which is why Rows[i] can be read on the next line.
                                    ScanSlot1Table[3].Rows.Add(newRow.ItemArray);

                                    // The casts pick cells by column index: combo cells at 3, 4,
                                    // 5, 11 and 14 and text cells at 2, 8, 9, 10, 12, 13 and 16. A
                                    // cell of another type throws InvalidCastException, which ends
                                    // the whole method in the catch block with the table only
                                    // partly filled.
                                    DataGridViewTextBoxCell cell0 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[2];
                                    DataGridViewComboBoxCell cell1 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[4];
                                    DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[5];
                                    DataGridViewTextBoxCell cell4 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[10];
                                    DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cell6 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];

                                    DataGridViewTextBoxCell cell7 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[8];
                                    DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[9];
                                    DataGridViewTextBoxCell cell9 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[13];
                                    DataGridViewTextBoxCell cell10 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[12];
                                    DataGridViewTextBoxCell cell11 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[16];

                                    // Length limits per text cell: 30 characters for columns 2 and
                                    // 16, 3 for column 10, and 20 for columns 8, 9, 12 and 13.
                                    cell0.MaxInputLength = 30;
                                    cell4.MaxInputLength = 3;
                                    cell7.MaxInputLength = 20;
                                    cell8.MaxInputLength = 20;
                                    cell9.MaxInputLength = 20;
                                    cell10.MaxInputLength = 20;
                                    cell11.MaxInputLength = 30;

                                    // Rows 0 to 19 are voltage rows; their function list depends
                                    // on the row, with the list built with third argument 1 below
                                    // 10 and the one built with 0 from 10 on.
                                    if (i >= 0 && i < 20) //DCV
                                    {
                                        if (i < 10)
                                            cell1.DataSource = ScanSlot1FunctionTable[3];
                                        else
                                            cell1.DataSource = ScanSlot1FunctionNoOHM4Table[3];
                                        // Style.NullValue is the text a combo cell shows while its
                                        // bound value is empty, so new voltage rows read DCV,
                                        // Auto, 60/s, OFF and Alarm1 without those values being
                                        // stored in the table.
                                        cell1.Style.NullValue = "DCV";
                                        cell2.DataSource = ScanDCVRangeTable;
                                        cell2.Style.NullValue = "Auto";
                                        cell3.DataSource = ScanDCSpeedTable;
                                        cell3.Style.NullValue = "60/s";
                                        cell5.DataSource = ScanAlarmModeTable;
                                        cell5.Style.NullValue = "OFF";
                                        cell6.DataSource = ScanAlarmOutTable;
                                        cell6.Style.NullValue = "Alarm1";

                                    }
                                    else if (i >= 20 && i < Global.ScanSlot1TotalChannel[3])//DCI
                                    {
                                        // Current rows use the current function list and the DCI
                                        // range table; speed, alarm mode and alarm out use the
                                        // same tables as the voltage rows.
                                        cell1.DataSource = ScanSlot1Function_CurrentTable[3];
                                        cell1.Style.NullValue = "DCI";
                                        cell2.DataSource = ScanDCIRangeTable;
                                        cell2.Style.NullValue = "Auto";
                                        cell3.DataSource = ScanDCSpeedTable;
                                        cell3.Style.NullValue = "60/s";
                                        cell5.DataSource = ScanAlarmModeTable;
                                        cell5.Style.NullValue = "OFF";
                                        cell6.DataSource = ScanAlarmOutTable;
                                        cell6.Style.NullValue = "Alarm1";
                                    }
                                    // Cells in columns 8, 9, 10, 12, 13, 14 and 15 are made
                                    // read-only one by one, so the user cannot edit them even
                                    // though the grid as a whole is editable.
                                    Slot1dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                }
                            }
                            break; //============================================case 1

                        // Model 3: 20 channels, 101 to 120, all voltage. The if below holds for
                        // every i in the loop, so only the i < 10 split matters: rows 0 to 9 get
                        // the full function list and rows 10 to 19 the NoOHM4 list.
                        case 3: //34907A
                            Global.ScanSlot1TotalChannel[3] = 20;
                            ScanSlot1FunctionTable[3] = GetFunctionTable(3, 0, 1, 0);
                            ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(3, 0, 0, 0);
                            ScanSlot1Function_CurrentTable[3] = GetFunctionTable(3, 1, 0, 0);

                            // The loop bound is the count just set, so the grid gets exactly 20
                            // rows.
                            for (int i = 0; i < Global.ScanSlot1TotalChannel[3]; i++)
                            {
                                // Row defaults, length limits and read-only cells match model 1;
                                // only the channel count and the function-list split differ.
                                newRow[1] = 101 + i;
                                newRow[8] = 1.0;
                                newRow[9] = 0.0;
                                newRow[12] = -1.0;
                                newRow[13] = 1.0;

                                ScanSlot1Table[3].Rows.Add(newRow.ItemArray);

                                DataGridViewTextBoxCell cell0 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[2];
                                DataGridViewComboBoxCell cell1 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[4];
                                DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[5];
                                DataGridViewTextBoxCell cell4 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[10];
                                DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                DataGridViewComboBoxCell cell6 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];

                                DataGridViewTextBoxCell cell7 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[8];
                                DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[9];
                                DataGridViewTextBoxCell cell9 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[13];
                                DataGridViewTextBoxCell cell10 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[12];
                                DataGridViewTextBoxCell cell11 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[16];

                                cell0.MaxInputLength = 30;
                                cell4.MaxInputLength = 3;
                                cell7.MaxInputLength = 20;
                                cell8.MaxInputLength = 20;
                                cell9.MaxInputLength = 20;
                                cell10.MaxInputLength = 20;
                                cell11.MaxInputLength = 30;


                                if (i >= 0 && i < Global.ScanSlot1TotalChannel[3])//DCV
                                {
                                    if (i < 10)
                                        cell1.DataSource = ScanSlot1FunctionTable[3];
                                    else
                                        cell1.DataSource = ScanSlot1FunctionNoOHM4Table[3];
                                    cell1.Style.NullValue = "DCV";
                                    cell2.DataSource = ScanDCVRangeTable;
                                    cell2.Style.NullValue = "Auto";
                                    cell3.DataSource = ScanDCSpeedTable;
                                    cell3.Style.NullValue = "60/s";
                                    cell5.DataSource = ScanAlarmModeTable;
                                    cell5.Style.NullValue = "OFF";
                                    cell6.DataSource = ScanAlarmOutTable;
                                    cell6.Style.NullValue = "Alarm1";
                                }

                                Slot1dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                            }
                            break; //============================================case 3

                        // Model 5: 40 channels numbered 101 to 140, all voltage, and every row
                        // uses the full function list; for example i = 39 gives channel 140 with
                        // the (5, 0, 1, 0) list.
                        case 5: //34908A
                            Global.ScanSlot1TotalChannel[3] = 40;
                            ScanSlot1FunctionTable[3] = GetFunctionTable(5, 0, 1, 0);
                            ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(5, 0, 0, 0);
                            ScanSlot1Function_CurrentTable[3] = GetFunctionTable(5, 1, 0, 0);

                            for (int i = 0; i < Global.ScanSlot1TotalChannel[3]; i++)
                            {
                                newRow[1] = 101 + i;
                                newRow[8] = 1.0;
                                newRow[9] = 0.0;
                                newRow[12] = -1.0;
                                newRow[13] = 1.0;

                                ScanSlot1Table[3].Rows.Add(newRow.ItemArray);

                                DataGridViewTextBoxCell cell0 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[2];
                                DataGridViewComboBoxCell cell1 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[4];
                                DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[5];
                                DataGridViewTextBoxCell cell4 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[10];
                                DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                DataGridViewComboBoxCell cell6 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];

                                DataGridViewTextBoxCell cell7 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[8];
                                DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[9];
                                DataGridViewTextBoxCell cell9 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[13];
                                DataGridViewTextBoxCell cell10 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[12];
                                DataGridViewTextBoxCell cell11 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[16];

                                cell0.MaxInputLength = 30;
                                cell4.MaxInputLength = 3;
                                cell7.MaxInputLength = 20;
                                cell8.MaxInputLength = 20;
                                cell9.MaxInputLength = 20;
                                cell10.MaxInputLength = 20;
                                cell11.MaxInputLength = 30;

                                if (i >= 0 && i < Global.ScanSlot1TotalChannel[3])//DCV
                                {

                                    cell1.DataSource = ScanSlot1FunctionTable[3];
                                    cell1.Style.NullValue = "DCV";
                                    cell2.DataSource = ScanDCVRangeTable;
                                    cell2.Style.NullValue = "Auto";
                                    cell3.DataSource = ScanDCSpeedTable;
                                    cell3.Style.NullValue = "60/s";
                                    cell5.DataSource = ScanAlarmModeTable;
                                    cell5.Style.NullValue = "OFF";
                                    cell6.DataSource = ScanAlarmOutTable;
                                    cell6.Style.NullValue = "Alarm1";
                                }

                                Slot1dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                            }
                            break; //============================================case 5

                        // Model 6: 16 channels, 101 to 116, all voltage; the function-list split
                        // moves to 8, so rows 0 to 7 get the full list and rows 8 to 15 the NoOHM4
                        // list.
                        case 6: //34980A
                            Global.ScanSlot1TotalChannel[3] = 16;
                            ScanSlot1FunctionTable[3] = GetFunctionTable(6, 0, 1, 0);
                            ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(6, 0, 0, 0);
                            ScanSlot1Function_CurrentTable[3] = GetFunctionTable(6, 1, 0, 0);

                            for (int i = 0; i < Global.ScanSlot1TotalChannel[3]; i++)
                            {
                                newRow[1] = 101 + i;
                                newRow[8] = 1.0;
                                newRow[9] = 0.0;
                                newRow[12] = -1.0;
                                newRow[13] = 1.0;

                                ScanSlot1Table[3].Rows.Add(newRow.ItemArray);

                                DataGridViewTextBoxCell cell0 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[2];
                                DataGridViewComboBoxCell cell1 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[4];
                                DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[5];
                                DataGridViewTextBoxCell cell4 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[10];
                                DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                DataGridViewComboBoxCell cell6 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];

                                DataGridViewTextBoxCell cell7 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[8];
                                DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[9];
                                DataGridViewTextBoxCell cell9 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[13];
                                DataGridViewTextBoxCell cell10 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[12];
                                DataGridViewTextBoxCell cell11 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[16];

                                cell0.MaxInputLength = 30;
                                cell4.MaxInputLength = 3;
                                cell7.MaxInputLength = 20;
                                cell8.MaxInputLength = 20;
                                cell9.MaxInputLength = 20;
                                cell10.MaxInputLength = 20;
                                cell11.MaxInputLength = 30;

                                if (i >= 0 && i < Global.ScanSlot1TotalChannel[3])//DCV
                                {
                                    if (i < 8)
                                        cell1.DataSource = ScanSlot1FunctionTable[3];
                                    else
                                        cell1.DataSource = ScanSlot1FunctionNoOHM4Table[3];
                                    cell1.Style.NullValue = "DCV";
                                    cell2.DataSource = ScanDCVRangeTable;
                                    cell2.Style.NullValue = "Auto";
                                    cell3.DataSource = ScanDCSpeedTable;
                                    cell3.Style.NullValue = "60/s";
                                    cell5.DataSource = ScanAlarmModeTable;
                                    cell5.Style.NullValue = "OFF";
                                    cell6.DataSource = ScanAlarmOutTable;
                                    cell6.Style.NullValue = "Alarm1";

                                }

                                Slot1dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                            }
                            break; //============================================case 6

                         // Model 4: 10 channels, 101 to 110, in three groups. Rows 0 to 3 get the
                         // full function list and rows 4 to 7 the NoOHM4 list, both with DCV
                         // defaults, while rows 8 and 9 (channels 109 and 110) get the current
                         // list, DCI and the DCI range table.
                         case 4: //34970A/34972A
                            Global.ScanSlot1TotalChannel[3] = 10;
                            ScanSlot1FunctionTable[3] = GetFunctionTable(4, 0, 1, 0);
                            ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(4, 0, 0, 0);
                            ScanSlot1Function_CurrentTable[3] = GetFunctionTable(4, 1, 0, 0);

                            for (int i = 0; i < Global.ScanSlot1TotalChannel[3]; i++)
                            {
                                newRow[1] = 101 + i;
                                newRow[8] = 1.0;
                                newRow[9] = 0.0;
                                newRow[12] = -1.0;
                                newRow[13] = 1.0;

                                ScanSlot1Table[3].Rows.Add(newRow.ItemArray);

                                DataGridViewTextBoxCell cell0 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[2];
                                DataGridViewComboBoxCell cell1 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[4];
                                DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[5];
                                DataGridViewTextBoxCell cell4 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[10];
                                DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                DataGridViewComboBoxCell cell6 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];

                                DataGridViewTextBoxCell cell7 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[8];
                                DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[9];
                                DataGridViewTextBoxCell cell9 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[13];
                                DataGridViewTextBoxCell cell10 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[12];
                                DataGridViewTextBoxCell cell11 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[16];

                                cell0.MaxInputLength = 30;
                                cell4.MaxInputLength = 3;
                                cell7.MaxInputLength = 20;
                                cell8.MaxInputLength = 20;
                                cell9.MaxInputLength = 20;
                                cell10.MaxInputLength = 20;
                                cell11.MaxInputLength = 30;

                                // Here the voltage/current boundary is a fixed 8 rather than the
                                // channel count, and the else takes the two remaining rows.
                                if (i >= 0 && i < 8)//DCV
                                {
                                    if (i < 4)
                                        cell1.DataSource = ScanSlot1FunctionTable[3];
                                    else
                                        cell1.DataSource = ScanSlot1FunctionNoOHM4Table[3];
                                    cell1.Style.NullValue = "DCV";
                                    cell2.DataSource = ScanDCVRangeTable;
                                    cell2.Style.NullValue = "Auto";
                                    cell3.DataSource = ScanDCSpeedTable;
                                    cell3.Style.NullValue = "60/s";
                                    cell5.DataSource = ScanAlarmModeTable;
                                    cell5.Style.NullValue = "OFF";
                                    cell6.DataSource = ScanAlarmOutTable;
                                    cell6.Style.NullValue = "Alarm1";
                                }
                                else //DCI
                                {
                                    cell1.DataSource = ScanSlot1Function_CurrentTable[3];
                                    cell1.Style.NullValue = "DCI";
                                    cell2.DataSource = ScanDCIRangeTable;
                                    cell2.Style.NullValue = "Auto";
                                    cell3.DataSource = ScanDCSpeedTable;
                                    cell3.Style.NullValue = "60/s";
                                    cell5.DataSource = ScanAlarmModeTable;
                                    cell5.Style.NullValue = "OFF";
                                    cell6.DataSource = ScanAlarmOutTable;
                                    cell6.Style.NullValue = "Alarm1";
                                }
                                Slot1dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                            }
                            break;


                        // Model 2: the channel count stays 0 even though 32 rows are added, and
                        // after the loop the grid shows only the channel, name, function and last
                        // columns.
                        case 2: //34902A
                            Global.ScanSlot1TotalChannel[3] = 0;
                            ScanSlot1FunctionTable[3] = GetFunctionTable(2, 0, 1, 0);
                            ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(2, 0, 0, 0);
                            ScanSlot1Function_CurrentTable[3] = GetFunctionTable(2, 1, 0, 0);

                            // Rows map to four banks of eight channel numbers: i 0 to 7 give 111
                            // to 118, 8 to 15 give 121 to 128, 16 to 23 give 131 to 138 and 24 to
                            // 31 give 141 to 148; for example i = 13 gives 121 + (13 - 8) = 126.
                            for (int i = 0; i < 32; i++) //34902A 32通道
                            {
                                if (i >= 0 && i <= 7) //111~118
                                    newRow[1] = 111 + i;
                                else if (i >= 8 && i <= 15) //121
                                    newRow[1] = 121 + (i - 8);
                                else if (i >= 16 && i <= 23) //131
                                    newRow[1] = 131 + (i - 16);
                                else //141~148
                                    newRow[1] = 141 + (i - 24);
                                // The four fields that other models fill with numbers get the text
                                // NONE here, so those table columns have to accept strings; a
                                // column that rejects it makes Rows.Add throw into the catch
                                // block.
                                newRow[8] = "NONE";
                                newRow[9] = "NONE";
                                newRow[12] = "NONE";
                                newRow[13] = "NONE";

                                ScanSlot1Table[3].Rows.Add(newRow.ItemArray);

                                DataGridViewTextBoxCell cell0 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[2];
                                DataGridViewComboBoxCell cell1 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[4];
                                DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[5];
                                DataGridViewTextBoxCell cell4 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[10];
                                DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                DataGridViewComboBoxCell cell6 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];

                                DataGridViewTextBoxCell cell7 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[8];
                                DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[9];
                                DataGridViewTextBoxCell cell9 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[13];
                                DataGridViewTextBoxCell cell10 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[12];
                                DataGridViewTextBoxCell cell11 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[16];

                                cell0.MaxInputLength = 30;
                                cell4.MaxInputLength = 3;
                                cell7.MaxInputLength = 20;
                                cell8.MaxInputLength = 20;
                                cell9.MaxInputLength = 20;
                                cell10.MaxInputLength = 20;
                                cell11.MaxInputLength = 30;

                                // Every row shares the full function list from GetFunctionTable(2,
                                // 0, 1, 0) and shows OFF as its empty function, with NONE in the
                                // other combo cells.
                                cell1.DataSource = ScanSlot1FunctionTable[3];
                                cell1.Style.NullValue = "OFF";
                                cell2.DataSource = ScanDCVRangeTable;
                                cell2.Style.NullValue = "NONE";
                                cell3.DataSource = ScanDCSpeedTable;
                                cell3.Style.NullValue = "NONE";
                                cell5.DataSource = ScanAlarmModeTable;
                                cell5.Style.NullValue = "NONE";
                                cell6.DataSource = ScanAlarmOutTable;
                                cell6.Style.NullValue = "NONE";

                                Slot1dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                            }
                            // Hiding columns 0 and 4 to 15 leaves only columns 1, 2, 3 and 16
                            // visible; the next enable makes them visible again before the switch.
                            Slot1dataGridView4.Columns[0].Visible = false;
                            Slot1dataGridView4.Columns[4].Visible = false;
                            Slot1dataGridView4.Columns[5].Visible = false;
                            Slot1dataGridView4.Columns[6].Visible = false;
                            Slot1dataGridView4.Columns[7].Visible = false;
                            Slot1dataGridView4.Columns[8].Visible = false;
                            Slot1dataGridView4.Columns[9].Visible = false;
                            Slot1dataGridView4.Columns[10].Visible = false;
                            Slot1dataGridView4.Columns[11].Visible = false;
                            Slot1dataGridView4.Columns[13].Visible = false;
                            Slot1dataGridView4.Columns[12].Visible = false;
                            Slot1dataGridView4.Columns[14].Visible = false;
                            Slot1dataGridView4.Columns[15].Visible = false;
                            break; //============================================case 2

                        // Model 7: 20 rows numbered 101 to 120 with the channel count left at 0,
                        // and the same NONE fields, OFF/NONE defaults and hidden columns as model
                        // 2.
                        case 7: //34905A
                            Global.ScanSlot1TotalChannel[3] = 0;
                            ScanSlot1FunctionTable[3] = GetFunctionTable(7, 0, 1, 0);
                            ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(7, 0, 0, 0);
                            ScanSlot1Function_CurrentTable[3] = GetFunctionTable(7, 1, 0, 0);

                            // The loop bound is a literal 20 rather than ScanSlot1TotalChannel[3],
                            // which stays 0 for this model.
                            for (int i = 0; i < 20; i++) //34905A 20通道
                            {
                                newRow[1] = 101 + i;
                                newRow[8] = "NONE";
                                newRow[9] = "NONE";
                                newRow[12] = "NONE";
                                newRow[13] = "NONE";

                                ScanSlot1Table[3].Rows.Add(newRow.ItemArray);

                                DataGridViewTextBoxCell cell0 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[2];
                                DataGridViewComboBoxCell cell1 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[4];
                                DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[5];
                                DataGridViewTextBoxCell cell4 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[10];
                                DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                DataGridViewComboBoxCell cell6 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];

                                DataGridViewTextBoxCell cell7 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[8];
                                DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[9];
                                DataGridViewTextBoxCell cell9 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[13];
                                DataGridViewTextBoxCell cell10 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[12];
                                DataGridViewTextBoxCell cell11 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[16];

                                cell0.MaxInputLength = 30;
                                cell4.MaxInputLength = 3;
                                cell7.MaxInputLength = 20;
                                cell8.MaxInputLength = 20;
                                cell9.MaxInputLength = 20;
                                cell10.MaxInputLength = 20;
                                cell11.MaxInputLength = 30;

                                cell1.DataSource = ScanSlot1FunctionTable[3];
                                cell1.Style.NullValue = "OFF";
                                cell2.DataSource = ScanDCVRangeTable;
                                cell2.Style.NullValue = "NONE";
                                cell3.DataSource = ScanDCSpeedTable;
                                cell3.Style.NullValue = "NONE";
                                cell5.DataSource = ScanAlarmModeTable;
                                cell5.Style.NullValue = "NONE";
                                cell6.DataSource = ScanAlarmOutTable;
                                cell6.Style.NullValue = "NONE";

                                Slot1dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                            }
                            Slot1dataGridView4.Columns[0].Visible = false;
                            Slot1dataGridView4.Columns[4].Visible = false;
                            Slot1dataGridView4.Columns[5].Visible = false;
                            Slot1dataGridView4.Columns[6].Visible = false;
                            Slot1dataGridView4.Columns[7].Visible = false;
                            Slot1dataGridView4.Columns[8].Visible = false;
                            Slot1dataGridView4.Columns[9].Visible = false;
                            Slot1dataGridView4.Columns[10].Visible = false;
                            Slot1dataGridView4.Columns[11].Visible = false;
                            Slot1dataGridView4.Columns[13].Visible = false;
                            Slot1dataGridView4.Columns[12].Visible = false;
                            Slot1dataGridView4.Columns[14].Visible = false;
                            Slot1dataGridView4.Columns[15].Visible = false;
                            break; //============================================case 7
                    }

                    // ScanSlot1ChannelParameterPaser4(true) runs only after the switch has filled
                    // the rows. Control.Invoke executes the delegate on the thread that owns the
                    // form and waits for it to return, and an exception thrown inside it surfaces
                    // here and lands in the catch below.
                    ScanSlot1ChannelParameterPaserHandler _scanSlot1ChannelParameterPaser4 = new ScanSlot1ChannelParameterPaserHandler(this.ScanSlot1ChannelParameterPaser4);
                    this.Invoke(_scanSlot1ChannelParameterPaser4, new object[] { true });
                }
                else
                {
                    // Disabling leaves ScanSlot1Table[3], its rows and ScanSlot1TableSource4's
                    // binding in place; only the grid is greyed out and detached from its source.
                    Slot1dataGridView4.Enabled = false;
                    Slot1dataGridView4.DataSource = null;
                }

            }
            catch (Exception ex)
            {
                // Global.Languare picks the caption: 1 gives the traditional-Chinese error title,
                // 2 the simplified-Chinese one, and any other value the English ERROR; the text is
                // always the exception message.
                switch (Global.Languare)
                {
                    case 1://CHT
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2://CHS
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default://ENU
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost is invoked first with true and then with false, both synchronously
                // through Invoke after the message box closes, so the false call is always the
                // last one.
                FormTopMostHandler _formTopMost1 = new FormTopMostHandler(this.FormTopMost);
                this.Invoke(_formTopMost1, new object[] { true });
                FormTopMostHandler _formTopMost2 = new FormTopMostHandler(this.FormTopMost);
                this.Invoke(_formTopMost2, new object[] { false });
            }
            // This runs after both the success path and a caught exception, putting back the tab
            // and slot-page selections saved at the top.
            InstrumentTabControl.SelectedIndex = _InstrumentTabControlindex;
            SlotConfigure4.SelectedIndex = _SlotConfigure4Index;
        }  

        #endregion 
    }
}
