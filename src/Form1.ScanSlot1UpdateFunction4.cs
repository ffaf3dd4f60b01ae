/*
 * Rebuilds the drop-down choices and displayed texts of the combo-box columns 3, 11 and 14 in
 * Slot1dataGridView4, using a language code and the card model stored at index 3 of
 * Global.ScanSlot1CardModel. The method first remembers the selected pages of InstrumentTabControl
 * and SlotConfigure4, then brings page 3 and slot page 0 into view. It puts both selections back
 * after the try/catch, so they are restored on success and after a handled exception. For each
 * model from 1 to 7 it gets fresh tables from GetFunctionTable, GetAlarmModeTable and
 * GetAlarmOutTable and stores them in form fields. It then walks the grid rows, binding each cell
 * to a table and setting its shown text from Global.ScanSlot1ChannelParameter[3, i]. The language
 * code chooses the font and string arrays, the card model chooses how many rows are touched and
 * which function table each row range gets, and any exception is shown in a message box instead of
 * reaching the caller.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Resources;
using NationalInstruments.Analysis.Math;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// lang chooses the text set. A value of 1 uses the CHT arrays and font, 2 uses the CHS
        /// arrays and font, and 0 or any other value uses FunctionString, AlarmModeString and
        /// AlarmOutString with myFontArialN_9_75. lang is also passed to every GetFunctionTable,
        /// GetAlarmModeTable and GetAlarmOutTable call in the method, so the table contents and the
        /// shown texts follow the same code. Nothing is returned; the results are the replaced
        /// table fields and the changed grid cells.
        /// </summary>
        private void ScanSlot1UpdateFunction4(int lang)
        {
            // Saved so the tab switching below can be undone at the end, which leaves the user on
            // the instrument page they had selected before the call.
            int tmpInstrumentTabPageIdx = InstrumentTabControl.SelectedIndex;
            // The selected slot page inside SlotConfigure4 is saved the same way. Both saved
            // values are written back after the try/catch, so a handled exception still restores
            // them.
            int tmpSlotCardPageIdx = SlotConfigure4.SelectedIndex;

            // Everything that can throw is inside this block: the row lookups, the combo-box casts
            // and the array lookups by stored parameter number. A throw stops the current loop
            // midway, so earlier rows may already have the new tables while later rows keep their
            // old ones.
            try
            {
                // A tab page with a null Parent is not part of InstrumentTabControl, so it is
                // attached here before the selection below. It is not detached again before
                // returning, so after this call the page stays in the control even if it was
                // hidden before.
                if (Instrument4TabPage.Parent == null)
                    Instrument4TabPage.Parent = InstrumentTabControl;

                // Selects page index 3 of InstrumentTabControl so the grid's page is shown while
                // its cells change. The index saved at the start is restored at the end.
                InstrumentTabControl.SelectedIndex = 3;
                // If slot page 0 is already selected, moving to page 1 first makes the next
                // assignment a real change. That way the control raises its SelectedIndexChanged
                // event for page 0 whether or not page 0 was selected before.
                if (SlotConfigure4.SelectedIndex == 0)
                    SlotConfigure4.SelectedIndex = 1;

                // Page 0 stays selected while the rows are updated. The slot page the user had
                // selected is restored after the switch.
                SlotConfigure4.SelectedIndex = 0;

                // The outer switch chooses the language branch. The three branches use the same
                // model cases, row ranges and loop counts, and differ only in the font and in the
                // string arrays used for the NullValue texts.
                switch (lang)
                {
                    // Language 1: every cell changed in this branch gets Global.myFontCHT_9_75 and
                    // takes its shown text from a CHT string array.
                    case 1:
                        // The inner switch chooses the row layout from the card model stored at
                        // index 3. A model outside 1 to 7 matches no case: no table is rebuilt and
                        // no cell changes, but the tab selections are still restored.
                        switch (Global.ScanSlot1CardModel[3])
                        {
                            // Model 1 uses all three function tables (full, NoOHM4 and current),
                            // split over three row ranges.
                            case 1:
                                // In every GetFunctionTable call here, the first argument is the
                                // model number and the last is lang. Only the call that fills
                                // ScanSlot1FunctionTable passes 1 as the third argument, and only
                                // the call that fills ScanSlot1Function_CurrentTable passes 1 as
                                // the second.
                                ScanSlot1FunctionTable[3] = GetFunctionTable(1, 0, 1, lang);
                                // Built with 0 as both the second and third arguments. Rows in a
                                // model's second range are bound to this table instead of the full
                                // one.
                                ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(1, 0, 0, lang);
                                // Built for every model, but only models 1 and 4 bind any row to
                                // it. For the other models it is stored in
                                // ScanSlot1Function_CurrentTable[3] and this method does not
                                // attach it to any cell.
                                ScanSlot1Function_CurrentTable[3] = GetFunctionTable(1, 1, 0, lang);
                                // ScanAlarmModeTable and ScanAlarmOutTable have no slot index, so
                                // each call replaces whatever table an earlier call stored there.
                                // Every GetAlarmModeTable and GetAlarmOutTable call in this method
                                // passes 0 as the first argument.
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // Runs over Global.ScanSlot1TotalChannel[3] rows. If that count is
                                // zero no cell changes. If it is larger than the grid's row count,
                                // Rows[i] throws at the first missing row and the catch block
                                // reports the error.
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[3]; i++)
                                {
                                    // Cells 3, 11 and 14 receive the function, alarm-mode and
                                    // alarm-output tables. If any of those cells is not a
                                    // DataGridViewComboBoxCell, the cast throws
                                    // InvalidCastException, which is handled in the catch block.
                                    var cellFunc = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                    var cellAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                    var cellAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];
                                    // Rows 0 to 19 get the full or NoOHM4 table, and rows from 20
                                    // up get the current table. For example, with a count of 22,
                                    // rows 0-9 get the full table, rows 10-19 get the NoOHM4 table
                                    // and rows 20-21 get the current table.
                                    if (i >= 0 && i < 20)
                                    {
                                        // Of the first twenty rows, the first ten get the table
                                        // built with 1 as the third argument.
                                        if (i < 10)
                                        {
                                            cellFunc.DataSource = ScanSlot1FunctionTable[3];
                                        }
                                        else
                                        {
                                            // Rows 10 to 19 get the table built with 0 as the
                                            // third argument.
                                            cellFunc.DataSource = ScanSlot1FunctionNoOHM4Table[3];
                                        }
                                        // The font is set on the cell's own style, so it affects
                                        // only this cell and not the whole column or the other
                                        // grids.
                                        cellFunc.Style.Font = Global.myFontCHT_9_75;
                                        // NullValue is the text a DataGridView cell shows while
                                        // its Value is null, so the cell shows the stored choice
                                        // without a Value being assigned. The stored Function
                                        // number is used directly as an array index. A number
                                        // outside the bounds of FunctionCHTString throws
                                        // IndexOutOfRangeException, which stops the loop and is
                                        // handled in the catch block.
                                        cellFunc.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[3, i].Function];

                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                        // AlarmMode is looked up the same way, as a direct index
                                        // into AlarmModeCHTString, so the array's length sets the
                                        // valid range of stored alarm-mode numbers.
                                        cellAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                        // AlarmOut uses its own CHT array. All three texts on a
                                        // row come from the same ScanSlot1ChannelParameter[3, i]
                                        // entry.
                                        cellAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                    }
                                    else
                                    {
                                        // Rows 20 and up in model 1 differ from the first twenty
                                        // only in the function table. The two alarm columns get
                                        // the same tables and texts.
                                        cellFunc.DataSource = ScanSlot1Function_CurrentTable[3];
                                        cellFunc.Style.Font = Global.myFontCHT_9_75;
                                        cellFunc.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[3, i].Function];

                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // Model 3 splits the rows into two ranges and binds no row to the
                            // current table.
                            case 3:
                                ScanSlot1FunctionTable[3] = GetFunctionTable(3, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(3, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[3] = GetFunctionTable(3, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[3]; i++)
                                {
                                    var cellFunc = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                    var cellAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                    var cellAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];
                                    // The loop bound already keeps i inside this range, so the
                                    // test passes for every row visited and every row of the count
                                    // is updated.
                                    if (i >= 0 && i < Global.ScanSlot1TotalChannel[3])
                                    {
                                        // Rows 0-9 get the full table and rows from 10 up get the
                                        // NoOHM4 table. For example, with 16 channels, rows 10-15
                                        // fall into the second group.
                                        if (i < 10)
                                        {
                                            cellFunc.DataSource = ScanSlot1FunctionTable[3];
                                        }
                                        else
                                        {
                                            cellFunc.DataSource = ScanSlot1FunctionNoOHM4Table[3];
                                        }
                                        cellFunc.Style.Font = Global.myFontCHT_9_75;
                                        cellFunc.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[3, i].Function];

                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // Model 5 binds every row to the full function table. Its NoOHM4 and
                            // current tables are still built and stored, but are not attached to
                            // any cell here.
                            case 5:
                                ScanSlot1FunctionTable[3] = GetFunctionTable(5, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(5, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[3] = GetFunctionTable(5, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[3]; i++)
                                {
                                    var cellFunc = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                    var cellAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                    var cellAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];

                                    if (i >= 0 && i < Global.ScanSlot1TotalChannel[3])
                                    {
                                        // There is no row split here, so all
                                        // Global.ScanSlot1TotalChannel[3] rows get the same
                                        // function choices.
                                        cellFunc.DataSource = ScanSlot1FunctionTable[3];
                                        cellFunc.Style.Font = Global.myFontCHT_9_75;
                                        cellFunc.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[3, i].Function];

                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // Model 6 uses the same two-range pattern as model 3, but splits at
                            // row 8 instead of row 10.
                            case 6:
                                ScanSlot1FunctionTable[3] = GetFunctionTable(6, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(6, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[3] = GetFunctionTable(6, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[3]; i++)
                                {
                                    var cellFunc = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                    var cellAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                    var cellAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot1TotalChannel[3])
                                    {
                                        // Rows 0-7 get the full table and rows from 8 up get the
                                        // NoOHM4 table. For example, with 12 channels, rows 8-11
                                        // get the NoOHM4 table.
                                        if (i < 8)
                                        {
                                            cellFunc.DataSource = ScanSlot1FunctionTable[3];
                                        }
                                        else
                                        {
                                            cellFunc.DataSource = ScanSlot1FunctionNoOHM4Table[3];
                                        }
                                        cellFunc.Style.Font = Global.myFontCHT_9_75;
                                        cellFunc.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[3, i].Function];

                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // Model 4 has three ranges like model 1, but with smaller limits: 4
                            // and 8 instead of 10 and 20.
                            case 4:
                                ScanSlot1FunctionTable[3] = GetFunctionTable(4, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(4, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[3] = GetFunctionTable(4, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[3]; i++)
                                {
                                    var cellFunc = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                    var cellAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                    var cellAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];
                                    // For 12 channels: rows 0-3 get the full table, rows 4-7 get
                                    // the NoOHM4 table and rows 8-11 get the current table. With a
                                    // count of 8 or less, the else branch is never reached.
                                    if (i >= 0 && i < 8)
                                    {
                                        // Only the first four rows of model 4 get the full
                                        // function table.
                                        if (i < 4)
                                        {
                                            cellFunc.DataSource = ScanSlot1FunctionTable[3];
                                        }
                                        else
                                        {
                                            cellFunc.DataSource = ScanSlot1FunctionNoOHM4Table[3];
                                        }
                                        cellFunc.Style.Font = Global.myFontCHT_9_75;
                                        cellFunc.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[3, i].Function];

                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                    }
                                    else
                                    {
                                        // In model 4, only rows 8 and up get the current table.
                                        // Their alarm cells are set up the same way as in the
                                        // first eight rows.
                                        cellFunc.DataSource = ScanSlot1Function_CurrentTable[3];
                                        cellFunc.Style.Font = Global.myFontCHT_9_75;
                                        cellFunc.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[3, i].Function];

                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // Model 2 ignores Global.ScanSlot1TotalChannel[3] and always walks
                            // exactly 32 rows.
                            case 2:
                                ScanSlot1FunctionTable[3] = GetFunctionTable(2, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(2, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[3] = GetFunctionTable(2, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // The count of 32 is fixed. The grid needs at least 32 rows;
                                // otherwise Rows[i] throws at the first missing row and the
                                // remaining rows are skipped through the catch block.
                                for (int i = 0; i < 32; i++)
                                {
                                    var cellFunc = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                    var cellAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                    var cellAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];

                                    // All 32 rows are bound to the full table, with no range
                                    // split.
                                    cellFunc.DataSource = ScanSlot1FunctionTable[3];
                                    cellFunc.Style.Font = Global.myFontCHT_9_75;
                                    // Models 2 and 7 take the function text from
                                    // MatrixFunctionCHTString instead of FunctionCHTString. The
                                    // same stored Function number is read against that array, so
                                    // its length sets the valid range for these models.
                                    cellFunc.Style.NullValue = MatrixFunctionCHTString[Global.ScanSlot1ChannelParameter[3, i].Function];

                                    cellAlarmMode.DataSource = ScanAlarmModeTable;
                                    cellAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                    cellAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                    cellAlarmOut.DataSource = ScanAlarmOutTable;
                                    cellAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                    cellAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                }
                                break;
                            // Model 7 follows model 2's pattern, but over a fixed 20 rows.
                            case 7:
                                ScanSlot1FunctionTable[3] = GetFunctionTable(7, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(7, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[3] = GetFunctionTable(7, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // Fixed at 20 rows whatever the stored channel count is. Grid rows
                                // from index 20 up are not changed by this case.
                                for (int i = 0; i < 20; i++)
                                {
                                    var cellFunc = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                    var cellAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                    var cellAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];

                                    cellFunc.DataSource = ScanSlot1FunctionTable[3];
                                    cellFunc.Style.Font = Global.myFontCHT_9_75;
                                    // Like model 2, the text comes from the matrix array, not from
                                    // FunctionCHTString.
                                    cellFunc.Style.NullValue = MatrixFunctionCHTString[Global.ScanSlot1ChannelParameter[3, i].Function];

                                    cellAlarmMode.DataSource = ScanAlarmModeTable;
                                    cellAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                    cellAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                    cellAlarmOut.DataSource = ScanAlarmOutTable;
                                    cellAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                    cellAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                }
                                break;
                        }
                        // Ends the language-1 branch. C# does not allow one non-empty case section
                        // to fall through into the next.
                        break;
                    // Language 2 repeats the language-1 layouts with Global.myFontCHS_9_75 and the
                    // CHS string arrays. Row ranges, tables and loop counts are the same.
                    case 2:
                        // Same model dispatch as above. A model outside 1 to 7 again leaves every
                        // table field and cell unchanged.
                        switch (Global.ScanSlot1CardModel[3])
                        {
                            case 1:
                                ScanSlot1FunctionTable[3] = GetFunctionTable(1, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(1, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[3] = GetFunctionTable(1, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[3]; i++)
                                {
                                    var cellFunc = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                    var cellAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                    var cellAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];
                                    // Same three-range split as language 1's model 1: rows below
                                    // 10, rows 10 to 19, and rows from 20 up.
                                    if (i >= 0 && i < 20)
                                    {
                                        if (i < 10)
                                        {
                                            cellFunc.DataSource = ScanSlot1FunctionTable[3];
                                        }
                                        else
                                        {
                                            cellFunc.DataSource = ScanSlot1FunctionNoOHM4Table[3];
                                        }
                                        // The CHS font replaces any earlier cell font. A cell
                                        // keeps the font from the most recent call, so changing
                                        // language rewrites it on every row touched.
                                        cellFunc.Style.Font = Global.myFontCHS_9_75;
                                        // Indexes FunctionCHSString by the stored Function number.
                                        // That array's length sets the valid numbers for this
                                        // language.
                                        cellFunc.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[3, i].Function];

                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                    }
                                    else
                                    {
                                        // Rows 20 and up get the current table, as in the
                                        // language-1 branch.
                                        cellFunc.DataSource = ScanSlot1Function_CurrentTable[3];
                                        cellFunc.Style.Font = Global.myFontCHS_9_75;
                                        cellFunc.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[3, i].Function];

                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // Model 3 in language 2: two ranges, split at row 10.
                            case 3:
                                ScanSlot1FunctionTable[3] = GetFunctionTable(3, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(3, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[3] = GetFunctionTable(3, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[3]; i++)
                                {
                                    var cellFunc = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                    var cellAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                    var cellAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot1TotalChannel[3])
                                    {
                                        // The same test as language 1's model 3, written without
                                        // braces: rows under 10 get the full table and the rest
                                        // get the NoOHM4 table.
                                        if (i < 10)
                                            cellFunc.DataSource = ScanSlot1FunctionTable[3];
                                        else
                                            cellFunc.DataSource = ScanSlot1FunctionNoOHM4Table[3];

                                        cellFunc.Style.Font = Global.myFontCHS_9_75;
                                        cellFunc.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[3, i].Function];

                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // Model 5 in language 2: every row gets the full table.
                            case 5:
                                ScanSlot1FunctionTable[3] = GetFunctionTable(5, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(5, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[3] = GetFunctionTable(5, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[3]; i++)
                                {
                                    var cellFunc = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                    var cellAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                    var cellAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];

                                    if (i >= 0 && i < Global.ScanSlot1TotalChannel[3])
                                    {
                                        // Every row in the count gets the full function table,
                                        // with CHS texts.
                                        cellFunc.DataSource = ScanSlot1FunctionTable[3];
                                        cellFunc.Style.Font = Global.myFontCHS_9_75;
                                        cellFunc.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[3, i].Function];

                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // Model 6 in language 2: split at row 8.
                            case 6:
                                ScanSlot1FunctionTable[3] = GetFunctionTable(6, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(6, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[3] = GetFunctionTable(6, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[3]; i++)
                                {
                                    var cellFunc = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                    var cellAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                    var cellAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot1TotalChannel[3])
                                    {
                                        // With 12 channels, rows 0-7 get the full table and rows
                                        // 8-11 get the NoOHM4 table.
                                        if (i < 8)
                                        {
                                            cellFunc.DataSource = ScanSlot1FunctionTable[3];
                                        }
                                        else
                                        {
                                            cellFunc.DataSource = ScanSlot1FunctionNoOHM4Table[3];
                                        }
                                        cellFunc.Style.Font = Global.myFontCHS_9_75;
                                        cellFunc.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[3, i].Function];

                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // Model 4 in language 2: limits at 4 and 8, as in language 1.
                            case 4:
                                ScanSlot1FunctionTable[3] = GetFunctionTable(4, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(4, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[3] = GetFunctionTable(4, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[3]; i++)
                                {
                                    var cellFunc = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                    var cellAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                    var cellAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];
                                    // The first eight rows are split again at row 4; rows from 8
                                    // up go to the else branch.
                                    if (i >= 0 && i < 8)
                                    {
                                        // Rows 0-3 get the full table and rows 4-7 get the NoOHM4
                                        // table.
                                        if (i < 4)
                                        {
                                            cellFunc.DataSource = ScanSlot1FunctionTable[3];
                                        }
                                        else
                                        {
                                            cellFunc.DataSource = ScanSlot1FunctionNoOHM4Table[3];
                                        }
                                        cellFunc.Style.Font = Global.myFontCHS_9_75;
                                        cellFunc.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[3, i].Function];

                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                    }
                                    else
                                    {
                                        // Rows 8 and up get the current table; their alarm cells
                                        // are handled as above.
                                        cellFunc.DataSource = ScanSlot1Function_CurrentTable[3];
                                        cellFunc.Style.Font = Global.myFontCHS_9_75;
                                        cellFunc.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[3, i].Function];

                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // Model 2 in language 2: 32 fixed rows with texts from
                            // MatrixFunctionCHSString.
                            case 2:
                                ScanSlot1FunctionTable[3] = GetFunctionTable(2, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(2, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[3] = GetFunctionTable(2, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // The same fixed count of 32 as in the language-1 branch, so the
                                // grid needs at least 32 rows.
                                for (int i = 0; i < 32; i++)
                                {
                                    var cellFunc = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                    var cellAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                    var cellAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];

                                    cellFunc.DataSource = ScanSlot1FunctionTable[3];
                                    cellFunc.Style.Font = Global.myFontCHS_9_75;
                                    // The matrix CHS array is used instead of FunctionCHSString
                                    // for the function text.
                                    cellFunc.Style.NullValue = MatrixFunctionCHSString[Global.ScanSlot1ChannelParameter[3, i].Function];


                                    cellAlarmMode.DataSource = ScanAlarmModeTable;
                                    cellAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                    cellAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                    cellAlarmOut.DataSource = ScanAlarmOutTable;
                                    cellAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                    cellAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                }
                                break;
                            // Model 7 in language 2: 20 fixed rows.
                            case 7:
                                ScanSlot1FunctionTable[3] = GetFunctionTable(7, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(7, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[3] = GetFunctionTable(7, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // Does not depend on Global.ScanSlot1TotalChannel[3]; exactly rows
                                // 0-19 are updated.
                                for (int i = 0; i < 20; i++)
                                {
                                    var cellFunc = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                    var cellAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                    var cellAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];

                                    cellFunc.DataSource = ScanSlot1FunctionTable[3];
                                    cellFunc.Style.Font = Global.myFontCHS_9_75;
                                    // The function text for model 7 also comes from the matrix CHS
                                    // array.
                                    cellFunc.Style.NullValue = MatrixFunctionCHSString[Global.ScanSlot1ChannelParameter[3, i].Function];

                                    cellAlarmMode.DataSource = ScanAlarmModeTable;
                                    cellAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                    cellAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                    cellAlarmOut.DataSource = ScanAlarmOutTable;
                                    cellAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                    cellAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                }
                                break;
                        }
                        // Ends the language-2 branch.
                        break;
                    case 0:
                    // Language 0 and any unknown code land here, so an unexpected lang still gets
                    // the plain text set instead of leaving the cells unchanged.
                    default:
                        // Same model dispatch for the plain-text branch. Models outside 1 to 7
                        // change nothing here either.
                        switch (Global.ScanSlot1CardModel[3])
                        {
                            case 1:
                                ScanSlot1FunctionTable[3] = GetFunctionTable(1, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(1, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[3] = GetFunctionTable(1, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[3]; i++)
                                {
                                    var cellFunc = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                    var cellAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                    var cellAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];
                                    // Three ranges for model 1: below 10, 10 to 19, and 20 upward.
                                    if (i >= 0 && i < 20)
                                    {
                                        if (i < 10)
                                        {
                                            cellFunc.DataSource = ScanSlot1FunctionTable[3];
                                        }
                                        else
                                        {
                                            cellFunc.DataSource = ScanSlot1FunctionNoOHM4Table[3];
                                        }
                                        // This branch uses myFontArialN_9_75 and the plain string
                                        // arrays for every cell it changes.
                                        cellFunc.Style.Font = Global.myFontArialN_9_75;
                                        // The stored Function number indexes FunctionString
                                        // directly, so its length sets the valid range in this
                                        // branch.
                                        cellFunc.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[3, i].Function];

                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                    }
                                    else
                                    {
                                        // Rows from 20 up get the current table with plain texts.
                                        cellFunc.DataSource = ScanSlot1Function_CurrentTable[3];
                                        cellFunc.Style.Font = Global.myFontArialN_9_75;
                                        cellFunc.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[3, i].Function];

                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // Model 3 in the plain-text branch: split at row 10.
                            case 3:
                                ScanSlot1FunctionTable[3] = GetFunctionTable(3, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(3, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[3] = GetFunctionTable(3, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[3]; i++)
                                {
                                    var cellFunc = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                    var cellAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                    var cellAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];
                                    // The test passes for every row the loop visits. The
                                    // brace-less if/else below then splits the rows at 10.
                                    if (i >= 0 && i < Global.ScanSlot1TotalChannel[3])
                                    {
                                        if (i < 10)
                                            cellFunc.DataSource = ScanSlot1FunctionTable[3];
                                        else
                                            cellFunc.DataSource = ScanSlot1FunctionNoOHM4Table[3];

                                        cellFunc.Style.Font = Global.myFontArialN_9_75;
                                        cellFunc.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[3, i].Function];

                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // Model 5 in the plain-text branch: every row gets the full table.
                            case 5:
                                ScanSlot1FunctionTable[3] = GetFunctionTable(5, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(5, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[3] = GetFunctionTable(5, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[3]; i++)
                                {
                                    var cellFunc = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                    var cellAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                    var cellAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];

                                    // Every row in the count gets the same function choices.
                                    if (i >= 0 && i < Global.ScanSlot1TotalChannel[3])
                                    {
                                        cellFunc.DataSource = ScanSlot1FunctionTable[3];
                                        cellFunc.Style.Font = Global.myFontArialN_9_75;
                                        cellFunc.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[3, i].Function];

                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // Model 6 in the plain-text branch: split at row 8.
                            case 6:
                                ScanSlot1FunctionTable[3] = GetFunctionTable(6, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(6, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[3] = GetFunctionTable(6, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[3]; i++)
                                {
                                    var cellFunc = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                    var cellAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                    var cellAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot1TotalChannel[3])
                                    {
                                        // Rows 0-7 get the full table and rows from 8 up get the
                                        // NoOHM4 table.
                                        if (i < 8)
                                        {
                                            cellFunc.DataSource = ScanSlot1FunctionTable[3];
                                        }
                                        else
                                        {
                                            cellFunc.DataSource = ScanSlot1FunctionNoOHM4Table[3];
                                        }
                                        cellFunc.Style.Font = Global.myFontArialN_9_75;
                                        cellFunc.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[3, i].Function];

                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // Model 4 in the plain-text branch: limits at 4 and 8.
                            case 4:
                                ScanSlot1FunctionTable[3] = GetFunctionTable(4, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(4, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[3] = GetFunctionTable(4, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[3]; i++)
                                {
                                    var cellFunc = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                    var cellAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                    var cellAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];
                                    // For 10 channels: rows 0-3 get the full table, rows 4-7 get
                                    // the NoOHM4 table and rows 8-9 get the current table.
                                    if (i >= 0 && i < 8)
                                    {
                                        if (i < 4)
                                        {
                                            cellFunc.DataSource = ScanSlot1FunctionTable[3];
                                        }
                                        else
                                        {
                                            cellFunc.DataSource = ScanSlot1FunctionNoOHM4Table[3];
                                        }
                                        cellFunc.Style.Font = Global.myFontArialN_9_75;
                                        cellFunc.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[3, i].Function];

                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                    }
                                    else
                                    {
                                        // Only rows 8 and up reach this branch and get the current
                                        // function table.
                                        cellFunc.DataSource = ScanSlot1Function_CurrentTable[3];
                                        cellFunc.Style.Font = Global.myFontArialN_9_75;
                                        cellFunc.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[3, i].Function];

                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                    }
                                }
                                break;
                            // Model 2 in the plain-text branch: 32 fixed rows.
                            case 2:
                                ScanSlot1FunctionTable[3] = GetFunctionTable(2, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(2, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[3] = GetFunctionTable(2, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // The fixed count of 32 ignores Global.ScanSlot1TotalChannel[3].
                                for (int i = 0; i < 32; i++)
                                {
                                    var cellFunc = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                    var cellAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                    var cellAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];

                                    cellFunc.DataSource = ScanSlot1FunctionTable[3];
                                    cellFunc.Style.Font = Global.myFontArialN_9_75;
                                    // MatrixFunctionString supplies the function text for model 2
                                    // instead of FunctionString.
                                    cellFunc.Style.NullValue = MatrixFunctionString[Global.ScanSlot1ChannelParameter[3, i].Function];


                                    cellAlarmMode.DataSource = ScanAlarmModeTable;
                                    cellAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                    cellAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                    cellAlarmOut.DataSource = ScanAlarmOutTable;
                                    cellAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                    cellAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                }
                                break;
                            // Model 7 in the plain-text branch: 20 fixed rows.
                            case 7:
                                ScanSlot1FunctionTable[3] = GetFunctionTable(7, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[3] = GetFunctionTable(7, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[3] = GetFunctionTable(7, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // Exactly rows 0-19 are updated, whatever the stored channel count
                                // is.
                                for (int i = 0; i < 20; i++)
                                {
                                    var cellFunc = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                                    var cellAlarmMode = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                                    var cellAlarmOut = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];

                                    cellFunc.DataSource = ScanSlot1FunctionTable[3];
                                    cellFunc.Style.Font = Global.myFontArialN_9_75;
                                    // Model 7 also reads its function text from
                                    // MatrixFunctionString.
                                    cellFunc.Style.NullValue = MatrixFunctionString[Global.ScanSlot1ChannelParameter[3, i].Function];


                                    cellAlarmMode.DataSource = ScanAlarmModeTable;
                                    cellAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                    cellAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[3, i].AlarmMode];

                                    cellAlarmOut.DataSource = ScanAlarmOutTable;
                                    cellAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                    cellAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[3, i].AlarmOut];
                                }
                                break;
                        }
                        // Ends the plain-text branch; the tab selections are restored next.
                        break;
                }
            } //try
            catch (Exception ex)
            {
                // The caption follows Global.Languare, not the lang argument, so the error title
                // can be in a different language from the cell texts this call was building.
                switch (Global.Languare)
                {
                    case 1:
                        // Shows the exception message under the caption for language 1. The dialog
                        // blocks until it is closed.
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        // Shows the message under the caption for language 2.
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 0:
                    default:
                        // The caption for language 0 and any other value.
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // this.Invoke runs FormTopMost on the form's UI thread and waits for it to return.
                // It is called first with true and then with false.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                // The second call, with false, follows right after the first, so the method does
                // not leave the form in the state set by the true call.
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }

            // Restores the instrument page saved at the start. This line runs after the normal
            // path and after the catch path.
            InstrumentTabControl.SelectedIndex = tmpInstrumentTabPageIdx;
            // Restores the slot page saved at the start, which undoes the switch to page 0 made
            // before the update.
            SlotConfigure4.SelectedIndex = tmpSlotCardPageIdx;
        }
    }
}
