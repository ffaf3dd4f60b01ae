/*
 * Refreshes the drop-down cells of Slot2dataGridView4 so that their choice lists and displayed
 * text match the card model stored in Global.ScanSlot2CardModel[3] and the display language passed
 * in. Index 3 is used for every per-instrument array here. The method first makes this
 * instrument's tab and SlotConfigure4 page current. It then runs one of three language blocks, and
 * inside it one branch per card model. Each branch rebuilds the function tables for index 3 and
 * the shared alarm tables, then walks the grid rows and binds columns 3, 11 and 14 to them. Any
 * exception is caught and reported in a message box, and after either path the two selections that
 * were active on entry are put back.
 */
using System;
using System.Windows.Forms;
using NationalInstruments.VisaNS;
using System.Net.Sockets;
namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// lang chooses the block below: Traditional Chinese, Simplified Chinese, or the default
        /// block for every other value. The method returns nothing; its only effects are on grid
        /// cells and on the form's function and alarm table fields. It expects Slot2dataGridView4
        /// to already hold at least as many rows as the chosen branch walks, each with combo-box
        /// cells in columns 3, 11 and 14.
        /// </summary>
        private void ScanSlot2UpdateFunction4(int lang)
        {
            // The tab control's selection on entry is saved so the statements after the catch
            // block can restore it once the grid has been rebuilt, returning the user to the tab
            // they were viewing.
            int PreIndex = InstrumentTabControl.SelectedIndex;
            // The SlotConfigure4 selection is also saved before the steps below change it, so it
            // can be restored at the end even when the grid work throws part way through.
            int PreSlotConfigureIndex = SlotConfigure4.SelectedIndex;
            try
            {
                // A tab page with a null Parent is not hosted by any tab control. Attaching it
                // here makes this page part of InstrumentTabControl before the selection moves to
                // index 3. Only the two selections are restored at the end; this attachment stays
                // in place.
                if (Instrument4TabPage.Parent == null)
                {
                    Instrument4TabPage.Parent = this.InstrumentTabControl;
                }
                // Tab 3 stays selected for the whole update. Its index matches the slot index used
                // for every array below, such as ScanSlot2CardModel[3] and
                // ScanSlot2TotalChannel[3].
                InstrumentTabControl.SelectedIndex = 3;
                // If page 1 is already selected, the selection first moves to 0. This makes the
                // assignment on the next statement a real change from 0 to 1 rather than setting
                // the same value again. Without this step, a SlotConfigure4 that was already on
                // page 1 would go through no selection change during this call.
                if (SlotConfigure4.SelectedIndex == (1))
                {
                    SlotConfigure4.SelectedIndex = 0;
                }
                // Page 1 of SlotConfigure4 stays selected while the grid is rebound. Together with
                // tab 3 above, this is one of the two selections that the last two statements of
                // the method undo.
                SlotConfigure4.SelectedIndex = 1;
                // Only two language values have their own block; every other value of lang,
                // including one that eLanguage does not declare, reaches default. The three blocks
                // differ only in font and in which string arrays supply each cell's text. The
                // table-building calls and the row bands for each card model are identical in all
                // three, so a change to a band must be repeated in every block.
                switch (lang)
                {
                    // Traditional Chinese: every cell below gets the myFontCHT_9_75 font. Its
                    // empty-cell text comes from FunctionCHTString, AlarmModeCHTString and
                    // AlarmOutCHTString, or from MatrixFunctionCHTString for the C34902A and
                    // C34937A branches.
                    case (int)eLanguage.Tranditional_Chinese:
                        // The card model recorded for index 3 selects the branch. A value that
                        // matches none of the seven cases runs no branch, so the grid cells and
                        // all the table fields keep what they held before this call.
                        switch (Global.ScanSlot2CardModel[3])
                        {
                            case (int)eModuleType.C34901A:
                                // Convert.ToInt32 on the enum member gives the same integer that
                                // the case label compares against. Every card branch builds three
                                // function tables with different second and third arguments: (0,
                                // 1) goes into ScanSlot2FunctionTable[3], (0, 0) into
                                // ScanSlot2FunctionNoOHM4Table[3], and (1, 0) into
                                // ScanSlot2Function_CurrentTable[3]. All three are rebuilt even in
                                // branches that bind only one of them to rows.
                                ScanSlot2FunctionTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34901A), 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34901A), 0, 0, lang);
                                ScanSlot2Function_CurrentTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34901A), 1, 0, lang);
                                // GetAlarmModeTable and GetAlarmOutTable are called with 0 and
                                // lang, and their results go into single fields rather than
                                // per-index arrays. Cells bound earlier to the old table objects
                                // keep those references, because assigning a field does not change
                                // a cell's DataSource. Only code that reads these fields after
                                // this point sees the new tables.
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // The row count comes from Global.ScanSlot2TotalChannel[3]. Each
                                // index i must exist in Slot2dataGridView4.Rows, otherwise the
                                // indexer throws and the catch block reports it. A count of zero
                                // or less binds no rows but still replaces the table fields above.
                                for (int i = 0; i < Global.ScanSlot2TotalChannel[3]; i++)
                                {
                                    // Column 3 carries the channel function, column 11 the alarm
                                    // mode and column 14 the alarm output. Each cast throws
                                    // InvalidCastException if its column holds a cell type other
                                    // than a combo-box cell; that exception also lands in the
                                    // catch block and leaves this row and all later rows unbound.
                                    DataGridViewComboBoxCell FuncDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell AlarmModeDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell AlarmOutDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[14];
                                    // The C34901A grid has three bands with fixed bounds. For
                                    // example, with ScanSlot2TotalChannel[3] = 22, rows 0 to 9 get
                                    // ScanSlot2FunctionTable[3], rows 10 to 19 get
                                    // ScanSlot2FunctionNoOHM4Table[3], and rows 20 and 21 fall to
                                    // the else branch and get ScanSlot2Function_CurrentTable[3].
                                    if (i >= 0 && i < 20)
                                    {
                                        // Only the function column's list depends on the band. The
                                        // alarm-mode and alarm-out cells receive the same two
                                        // shared tables in every row of every band.
                                        if (i < 10)
                                        {
                                            FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionTable[3];
                                        }
                                        else
                                        {
                                            FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionNoOHM4Table[3];
                                        }
                                        FuncDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                        // Style.NullValue is the text a DataGridView displays when
                                        // the cell's value is null, so the stored Function code
                                        // indexes FunctionCHTString to show the channel's current
                                        // setting. That code must be a valid index into the array.
                                        // An out-of-range code throws IndexOutOfRangeException,
                                        // and the loop stops at that row.
                                        FuncDataGridViewComboBoxCell.Style.NullValue = FunctionCHTString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                        AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                        AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                        // The alarm mode shown for an empty cell is the stored
                                        // AlarmMode code looked up in AlarmModeCHTString, and it
                                        // follows the same index rule as the function text.
                                        AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                        AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                        AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                        // The alarm output follows the same pattern with AlarmOut
                                        // and AlarmOutCHTString, which completes the three combo
                                        // cells for this row before the loop moves on.
                                        AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                    }
                                    else
                                    {
                                        // Rows from 20 upward take the current-function table
                                        // instead of either of the first two. Their empty-cell
                                        // text still comes from FunctionCHTString, indexed by the
                                        // same stored code as the other bands.
                                        FuncDataGridViewComboBoxCell.DataSource = ScanSlot2Function_CurrentTable[3];
                                        FuncDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                        FuncDataGridViewComboBoxCell.Style.NullValue = FunctionCHTString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                        AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                        AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                        AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                        AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                        AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                        AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                // Each card case ends with break, so at most one card branch runs
                                // per call before control reaches the language block's own break.
                                break;
                            // C34903A has two bands rather than three. Rows below 10 get
                            // ScanSlot2FunctionTable[3], and every later row up to the channel
                            // count gets ScanSlot2FunctionNoOHM4Table[3]. With a channel count of
                            // 12, rows 10 and 11 use the second table.
                            case (int)eModuleType.C34903A:
                                ScanSlot2FunctionTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34903A), 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34903A), 0, 0, lang);
                                ScanSlot2Function_CurrentTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34903A), 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot2TotalChannel[3]; i++)
                                {
                                    DataGridViewComboBoxCell FuncDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell AlarmModeDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell AlarmOutDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot2TotalChannel[3])
                                    {
                                        // This branch has no else arm that binds
                                        // ScanSlot2Function_CurrentTable[3], so no row of this
                                        // card receives that table, although it was stored above.
                                        if (i < 10)
                                        {
                                            FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionTable[3];
                                        }
                                        else
                                        {
                                            FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionNoOHM4Table[3];
                                        }
                                        FuncDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                        FuncDataGridViewComboBoxCell.Style.NullValue = FunctionCHTString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                        AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                        AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                        AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                        AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                        AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                        AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // C34907A binds every row's function cell to
                            // ScanSlot2FunctionTable[3]. The other two tables built for this model
                            // are stored in their arrays but are not attached to any row in this
                            // branch.
                            case (int)eModuleType.C34907A:
                                ScanSlot2FunctionTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34907A), 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34907A), 0, 0, lang);
                                ScanSlot2Function_CurrentTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34907A), 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot2TotalChannel[3]; i++)
                                {
                                    DataGridViewComboBoxCell FuncDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell AlarmModeDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell AlarmOutDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot2TotalChannel[3])
                                    {
                                        FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionTable[3];
                                        FuncDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                        FuncDataGridViewComboBoxCell.Style.NullValue = FunctionCHTString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                        AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                        AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                        AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                        AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                        AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                        AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // C34908A splits at 8 instead of 10. With 10 channels, rows 0 to 7 get
                            // ScanSlot2FunctionTable[3] and rows 8 and 9 get
                            // ScanSlot2FunctionNoOHM4Table[3].
                            case (int)eModuleType.C34908A:
                                ScanSlot2FunctionTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34908A), 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34908A), 0, 0, lang);
                                ScanSlot2Function_CurrentTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34908A), 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot2TotalChannel[3]; i++)
                                {
                                    DataGridViewComboBoxCell FuncDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell AlarmModeDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell AlarmOutDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot2TotalChannel[3])
                                    {
                                        if (i < 8)
                                        {
                                            FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionTable[3];
                                        }
                                        else
                                        {
                                            FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionNoOHM4Table[3];
                                        }
                                        FuncDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                        FuncDataGridViewComboBoxCell.Style.NullValue = FunctionCHTString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                        AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                        AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                        AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                        AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                        AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                        AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // C34904A uses the same three-band layout as C34901A on a smaller
                            // scale. Rows 0 to 3 get ScanSlot2FunctionTable[3], rows 4 to 7 get
                            // ScanSlot2FunctionNoOHM4Table[3], and any row from 8 up to the
                            // channel count gets ScanSlot2Function_CurrentTable[3].
                            case (int)eModuleType.C34904A:
                                ScanSlot2FunctionTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34904A), 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34904A), 0, 0, lang);
                                ScanSlot2Function_CurrentTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34904A), 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot2TotalChannel[3]; i++)
                                {
                                    DataGridViewComboBoxCell FuncDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell AlarmModeDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell AlarmOutDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[14];
                                    // The outer test limits the first two bands to 8 rows. With a
                                    // channel count of 10, rows 8 and 9 fail this test and reach
                                    // the else branch, which binds the current-function table.
                                    if (i >= 0 && i < 8)
                                    {
                                        if (i < 4)
                                        {
                                            FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionTable[3];
                                        }
                                        else
                                        {
                                            FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionNoOHM4Table[3];
                                        }
                                        FuncDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                        FuncDataGridViewComboBoxCell.Style.NullValue = FunctionCHTString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                        AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                        AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                        AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                        AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                        AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                        AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                    }
                                    else
                                    {
                                        // These rows still take their empty-cell text from
                                        // FunctionCHTString, so their stored Function codes are
                                        // looked up in the same array as rows 0 to 7.
                                        FuncDataGridViewComboBoxCell.DataSource = ScanSlot2Function_CurrentTable[3];
                                        FuncDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                        FuncDataGridViewComboBoxCell.Style.NullValue = FunctionCHTString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                        AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                        AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                        AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                        AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                        AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                        AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // C34902A does not read ScanSlot2TotalChannel[3] and always walks 32
                            // rows. Slot2dataGridView4 must therefore hold at least 32 rows
                            // whenever this card is recorded; a shorter grid throws at the first
                            // missing row, and the catch block shows the message.
                            case (int)eModuleType.C34902A:
                                ScanSlot2FunctionTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34902A), 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34902A), 0, 0, lang);
                                ScanSlot2Function_CurrentTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34902A), 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < 32; i++)
                                {
                                    DataGridViewComboBoxCell FuncDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell AlarmModeDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell AlarmOutDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[14];
                                    FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionTable[3];
                                    FuncDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                    // Every one of the 32 rows gets ScanSlot2FunctionTable[3], and
                                    // the function column's empty-cell text comes from
                                    // MatrixFunctionCHTString rather than FunctionCHTString. For
                                    // this card, the stored Function code must be a valid index
                                    // into that matrix array.
                                    FuncDataGridViewComboBoxCell.Style.NullValue = MatrixFunctionCHTString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                    AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                    AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                    AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                    AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                    AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                    AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                }
                                break;
                            // C34937A walks a fixed 20 rows with the same single-table binding and
                            // the same MatrixFunctionCHTString lookup as C34902A. As in that
                            // branch, the channel count field is not read.
                            case (int)eModuleType.C34937A:
                                ScanSlot2FunctionTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34937A), 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34937A), 0, 0, lang);
                                ScanSlot2Function_CurrentTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34937A), 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < 20; i++)
                                {
                                    DataGridViewComboBoxCell FuncDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell AlarmModeDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell AlarmOutDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[14];
                                    FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionTable[3];
                                    FuncDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                    FuncDataGridViewComboBoxCell.Style.NullValue = MatrixFunctionCHTString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                    AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                    AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                    AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                    AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                    AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                    AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                }
                                break;
                        }
                        // This break leaves the language switch. The code after the try block then
                        // restores the saved tab and page selections.
                        break;
                    // Simplified Chinese repeats the Traditional Chinese block with the
                    // myFontCHS_9_75 font and the CHS string arrays. The row bands for each card
                    // model are unchanged.
                    case (int)eLanguage.Simplified_Chinese:
                        switch (Global.ScanSlot2CardModel[3])
                        {
                            case (int)eModuleType.C34901A:
                                ScanSlot2FunctionTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34901A), 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34901A), 0, 0, lang);
                                ScanSlot2Function_CurrentTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34901A), 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot2TotalChannel[3]; i++)
                                {
                                    DataGridViewComboBoxCell FuncDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell AlarmModeDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell AlarmOutDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[14];
                                    // As in the other blocks, the bounds here are fixed at 20 and
                                    // 10 rather than taken from the channel count. With a count of
                                    // 24, rows 20 to 23 reach the else branch and get the
                                    // current-function table.
                                    if (i >= 0 && i < 20)
                                    {
                                        if (i < 10)
                                        {
                                            FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionTable[3];
                                        }
                                        else
                                        {
                                            FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionNoOHM4Table[3];
                                        }
                                        // The CHS font is set on each of the three cells
                                        // separately, because each cell's Style is its own style
                                        // object and setting one does not change the others.
                                        FuncDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                        // The empty-cell text is FunctionCHSString at the stored
                                        // Function code. Each language's array is indexed with the
                                        // same code, so the code must also be in range for this
                                        // array, or the row throws.
                                        FuncDataGridViewComboBoxCell.Style.NullValue = FunctionCHSString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                        AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                        AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                        AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                        AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                        AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                        AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                    }
                                    else
                                    {
                                        // Rows at 20 and above use the current-function table, and
                                        // their text still comes from FunctionCHSString rather
                                        // than a separate array.
                                        FuncDataGridViewComboBoxCell.DataSource = ScanSlot2Function_CurrentTable[3];
                                        FuncDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                        FuncDataGridViewComboBoxCell.Style.NullValue = FunctionCHSString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                        AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                        AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                        AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                        AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                        AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                        AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // Two bands split at row 10, the same layout the C34903A branch uses
                            // in the other language blocks.
                            case (int)eModuleType.C34903A:
                                ScanSlot2FunctionTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34903A), 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34903A), 0, 0, lang);
                                ScanSlot2Function_CurrentTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34903A), 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot2TotalChannel[3]; i++)
                                {
                                    DataGridViewComboBoxCell FuncDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell AlarmModeDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell AlarmOutDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot2TotalChannel[3])
                                    {
                                        if (i < 10)
                                        {
                                            FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionTable[3];
                                        }
                                        else
                                        {
                                            FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionNoOHM4Table[3];
                                        }
                                        FuncDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                        FuncDataGridViewComboBoxCell.Style.NullValue = FunctionCHSString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                        AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                        AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                        AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                        AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                        AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                        AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // Every row gets ScanSlot2FunctionTable[3] for C34907A. With a channel
                            // count of 0 the loop body never runs, and only the table fields
                            // change.
                            case (int)eModuleType.C34907A:
                                ScanSlot2FunctionTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34907A), 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34907A), 0, 0, lang);
                                ScanSlot2Function_CurrentTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34907A), 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot2TotalChannel[3]; i++)
                                {
                                    DataGridViewComboBoxCell FuncDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell AlarmModeDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell AlarmOutDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot2TotalChannel[3])
                                    {
                                        FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionTable[3];
                                        FuncDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                        FuncDataGridViewComboBoxCell.Style.NullValue = FunctionCHSString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                        AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                        AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                        AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                        AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                        AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                        AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // The band boundary for C34908A is 8. With a channel count of exactly
                            // 8, every row falls in ScanSlot2FunctionTable[3] and none reaches the
                            // second table.
                            case (int)eModuleType.C34908A:
                                ScanSlot2FunctionTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34908A), 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34908A), 0, 0, lang);
                                ScanSlot2Function_CurrentTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34908A), 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot2TotalChannel[3]; i++)
                                {
                                    DataGridViewComboBoxCell FuncDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell AlarmModeDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell AlarmOutDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot2TotalChannel[3])
                                    {
                                        if (i < 8)
                                        {
                                            FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionTable[3];
                                        }
                                        else
                                        {
                                            FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionNoOHM4Table[3];
                                        }
                                        FuncDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                        FuncDataGridViewComboBoxCell.Style.NullValue = FunctionCHSString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                        AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                        AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                        AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                        AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                        AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                        AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // This branch has three bands with boundaries at 4 and 8. With a
                            // channel count of 4 only the first band is used; with 12, rows 8 to
                            // 11 reach the else branch.
                            case (int)eModuleType.C34904A:
                                ScanSlot2FunctionTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34904A), 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34904A), 0, 0, lang);
                                ScanSlot2Function_CurrentTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34904A), 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot2TotalChannel[3]; i++)
                                {
                                    DataGridViewComboBoxCell FuncDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell AlarmModeDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell AlarmOutDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[14];
                                    if (i >= 0 && i < 8)
                                    {
                                        if (i < 4)
                                        {
                                            FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionTable[3];
                                        }
                                        else
                                        {
                                            FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionNoOHM4Table[3];
                                        }
                                        FuncDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                        FuncDataGridViewComboBoxCell.Style.NullValue = FunctionCHSString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                        AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                        AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                        AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                        AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                        AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                        AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                    }
                                    else
                                    {
                                        // This arm is reached only when the channel count exceeds
                                        // 8, and it binds the current-function table built above
                                        // for C34904A.
                                        FuncDataGridViewComboBoxCell.DataSource = ScanSlot2Function_CurrentTable[3];
                                        FuncDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                        FuncDataGridViewComboBoxCell.Style.NullValue = FunctionCHSString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                        AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                        AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                        AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                        AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                        AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                        AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // C34902A again walks a fixed 32 rows without consulting the channel
                            // count, so the grid must already hold that many rows.
                            case (int)eModuleType.C34902A:
                                ScanSlot2FunctionTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34902A), 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34902A), 0, 0, lang);
                                ScanSlot2Function_CurrentTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34902A), 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < 32; i++)
                                {
                                    DataGridViewComboBoxCell FuncDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell AlarmModeDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell AlarmOutDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[14];
                                    FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionTable[3];
                                    FuncDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                    // The matrix variant of the Simplified Chinese function
                                    // strings supplies this text. The stored Function code must
                                    // fit MatrixFunctionCHSString rather than FunctionCHSString.
                                    FuncDataGridViewComboBoxCell.Style.NullValue = MatrixFunctionCHSString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                    AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                    AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                    AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                    AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                    AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                    AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                }
                                break;
                            // C34937A walks a fixed 20 rows with MatrixFunctionCHSString, matching
                            // its branches in the other two language blocks.
                            case (int)eModuleType.C34937A:
                                ScanSlot2FunctionTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34937A), 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34937A), 0, 0, lang);
                                ScanSlot2Function_CurrentTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34937A), 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < 20; i++)
                                {
                                    DataGridViewComboBoxCell FuncDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell AlarmModeDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell AlarmOutDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[14];
                                    FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionTable[3];
                                    FuncDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                    FuncDataGridViewComboBoxCell.Style.NullValue = MatrixFunctionCHSString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                    AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                    AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                    AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                    AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                    AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontCHS_9_75;
                                    AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                }
                                break;
                        }
                        // This break ends the Simplified Chinese block, so the default block below
                        // never runs after it.
                        break;
                    // Any language value other than the two Chinese ones uses myFontArialN_9_75
                    // and the string arrays that carry no language suffix: FunctionString,
                    // AlarmModeString, AlarmOutString, and MatrixFunctionString for the last two
                    // card models.
                    default:
                        switch (Global.ScanSlot2CardModel[3])
                        {
                            case (int)eModuleType.C34901A:
                                ScanSlot2FunctionTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34901A), 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34901A), 0, 0, lang);
                                ScanSlot2Function_CurrentTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34901A), 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot2TotalChannel[3]; i++)
                                {
                                    DataGridViewComboBoxCell FuncDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell AlarmModeDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell AlarmOutDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[14];
                                    // As an example of the three C34901A bands, with a channel
                                    // count of 20, rows 0 to 9 and 10 to 19 fill the first two
                                    // bands exactly, and the else branch below is never reached.
                                    if (i >= 0 && i < 20)
                                    {
                                        if (i < 10)
                                        {
                                            FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionTable[3];
                                        }
                                        else
                                        {
                                            FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionNoOHM4Table[3];
                                        }
                                        FuncDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                        // The default block looks the stored Function code up in
                                        // FunctionString. The same code therefore selects the text
                                        // in whichever language array the active block uses.
                                        FuncDataGridViewComboBoxCell.Style.NullValue = FunctionString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                        AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                        AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                        AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                        AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                        AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                        AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                    }
                                    else
                                    {
                                        // Rows from 20 onward get the current-function table, and
                                        // their displayed function text still comes from
                                        // FunctionString.
                                        FuncDataGridViewComboBoxCell.DataSource = ScanSlot2Function_CurrentTable[3];
                                        FuncDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                        FuncDataGridViewComboBoxCell.Style.NullValue = FunctionString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                        AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                        AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                        AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                        AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                        AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                        AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // Two bands split at row 10. With a channel count of 10, every row
                            // uses ScanSlot2FunctionTable[3].
                            case (int)eModuleType.C34903A:
                                ScanSlot2FunctionTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34903A), 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34903A), 0, 0, lang);
                                ScanSlot2Function_CurrentTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34903A), 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot2TotalChannel[3]; i++)
                                {
                                    DataGridViewComboBoxCell FuncDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell AlarmModeDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell AlarmOutDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot2TotalChannel[3])
                                    {
                                        if (i < 10)
                                        {
                                            FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionTable[3];
                                        }
                                        else
                                        {
                                            FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionNoOHM4Table[3];
                                        }
                                        FuncDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                        FuncDataGridViewComboBoxCell.Style.NullValue = FunctionString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                        AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                        AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                        AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                        AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                        AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                        AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // A single band for C34907A: every row up to the channel count shares
                            // ScanSlot2FunctionTable[3].
                            case (int)eModuleType.C34907A:
                                ScanSlot2FunctionTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34907A), 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34907A), 0, 0, lang);
                                ScanSlot2Function_CurrentTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34907A), 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot2TotalChannel[3]; i++)
                                {
                                    DataGridViewComboBoxCell FuncDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell AlarmModeDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell AlarmOutDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot2TotalChannel[3])
                                    {
                                        FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionTable[3];
                                        FuncDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                        FuncDataGridViewComboBoxCell.Style.NullValue = FunctionString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                        AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                        AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                        AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                        AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                        AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                        AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // Two bands split at row 8. With a channel count of 16, rows 8 to 15
                            // get ScanSlot2FunctionNoOHM4Table[3].
                            case (int)eModuleType.C34908A:
                                ScanSlot2FunctionTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34908A), 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34908A), 0, 0, lang);
                                ScanSlot2Function_CurrentTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34908A), 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot2TotalChannel[3]; i++)
                                {
                                    DataGridViewComboBoxCell FuncDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell AlarmModeDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell AlarmOutDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot2TotalChannel[3])
                                    {
                                        if (i < 8)
                                        {
                                            FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionTable[3];
                                        }
                                        else
                                        {
                                            FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionNoOHM4Table[3];
                                        }
                                        FuncDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                        FuncDataGridViewComboBoxCell.Style.NullValue = FunctionString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                        AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                        AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                        AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                        AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                        AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                        AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // Three bands at 4 and 8, as in the Chinese blocks. A row at index 8
                            // or higher gets ScanSlot2Function_CurrentTable[3] in the else branch
                            // below.
                            case (int)eModuleType.C34904A:
                                ScanSlot2FunctionTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34904A), 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34904A), 0, 0, lang);
                                ScanSlot2Function_CurrentTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34904A), 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot2TotalChannel[3]; i++)
                                {
                                    DataGridViewComboBoxCell FuncDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell AlarmModeDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell AlarmOutDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[14];
                                    if (i >= 0 && i < 8)
                                    {
                                        if (i < 4)
                                        {
                                            FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionTable[3];
                                        }
                                        else
                                        {
                                            FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionNoOHM4Table[3];
                                        }
                                        FuncDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                        FuncDataGridViewComboBoxCell.Style.NullValue = FunctionString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                        AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                        AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                        AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                        AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                        AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                        AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                    }
                                    else
                                    {
                                        // Current-function rows of C34904A keep FunctionString for
                                        // their empty-cell text, the same array used by the first
                                        // eight rows.
                                        FuncDataGridViewComboBoxCell.DataSource = ScanSlot2Function_CurrentTable[3];
                                        FuncDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                        FuncDataGridViewComboBoxCell.Style.NullValue = FunctionString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                        AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                        AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                        AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                        AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                        AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                        AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // The fixed 32-row walk for C34902A applies in this block too,
                            // regardless of ScanSlot2TotalChannel[3].
                            case (int)eModuleType.C34902A:
                                ScanSlot2FunctionTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34902A), 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34902A), 0, 0, lang);
                                ScanSlot2Function_CurrentTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34902A), 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < 32; i++)
                                {
                                    DataGridViewComboBoxCell FuncDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell AlarmModeDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell AlarmOutDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[14];
                                    FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionTable[3];
                                    FuncDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                    // MatrixFunctionString supplies the function text here. A
                                    // Function code outside its range throws and stops the walk at
                                    // that row.
                                    FuncDataGridViewComboBoxCell.Style.NullValue = MatrixFunctionString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                    AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                    AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                    AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                    AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                    AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                    AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                }
                                break;
                            // C34937A walks a fixed 20 rows in the default block as well, with
                            // MatrixFunctionString as the function text source.
                            case (int)eModuleType.C34937A:
                                ScanSlot2FunctionTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34937A), 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34937A), 0, 0, lang);
                                ScanSlot2Function_CurrentTable[3] = GetFunctionTable(Convert.ToInt32(eModuleType.C34937A), 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < 20; i++)
                                {
                                    DataGridViewComboBoxCell FuncDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell AlarmModeDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell AlarmOutDataGridViewComboBoxCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[14];
                                    FuncDataGridViewComboBoxCell.DataSource = ScanSlot2FunctionTable[3];
                                    FuncDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                    FuncDataGridViewComboBoxCell.Style.NullValue = MatrixFunctionString[Global.ScanSlot2ChannelParameter[3, i].Function];
                                    AlarmModeDataGridViewComboBoxCell.DataSource = ScanAlarmModeTable;
                                    AlarmModeDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                    AlarmModeDataGridViewComboBoxCell.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[3, i].AlarmMode];
                                    AlarmOutDataGridViewComboBoxCell.DataSource = ScanAlarmOutTable;
                                    AlarmOutDataGridViewComboBoxCell.Style.Font = Global.myFontArialN_9_75;
                                    AlarmOutDataGridViewComboBoxCell.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[3, i].AlarmOut];
                                }
                                break;
                        }
                        // This break ends the default block. Control then passes over the catch
                        // block to the restoring statements.
                        break;
                }
            }
            catch (Exception Error1)
            {
                // The caption language follows Global.Languare, not the lang parameter, so the
                // caption can differ from the language the grid was being built in. Error1.Message
                // is shown unchanged, and the exception is not rethrown, so the caller cannot tell
                // that the update stopped part way.
                switch (Global.Languare)
                {
                    case (int)Global.eLanguage.Tranditional_Chinese:
                        // The box has only an OK button and the stop icon. The call blocks until
                        // the user closes it, so the restoring statements below run only after
                        // that.
                        MessageBox.Show(Error1.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                    case (int)Global.eLanguage.Simplified_Chinese:
                        MessageBox.Show(Error1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                    default:
                        MessageBox.Show(Error1.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                }
                // Control.Invoke runs FormTopMost on the thread that owns the form's handle and
                // waits for it to return. The call with true therefore finishes before the call
                // with false starts.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
            // These restores run after the try block whether it finished normally or an exception
            // was caught. They return the user to the tab and SlotConfigure4 page that were
            // current before the call.
            InstrumentTabControl.SelectedIndex = PreIndex;
            // SlotConfigure4 is restored last, so its selection moves from page 1 back to the
            // saved page. If the saved page was 1, nothing changes here.
            SlotConfigure4.SelectedIndex = PreSlotConfigureIndex;
        }
    }
}
