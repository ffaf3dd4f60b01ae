/*
 * Rebuilds the choice lists and placeholder labels of the function, alarm-mode and alarm-output
 * combo-box columns in Slot1dataGridView2 for a given language code, driven by the card model and
 * channel settings held at entry 1 of the Global slot arrays. The one method first attaches and
 * selects Instrument2TabPage in InstrumentTabControl and moves SlotConfigure2 to page 0. It then
 * picks fonts and label arrays by language and a function table per row by card model. Tables come
 * from GetFunctionTable, GetAlarmModeTable and GetAlarmOutTable and are stored in form fields that
 * the cells then bind to. Errors are shown in a message box, and both tab selections saved on
 * entry are put back at the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// The lang value chooses the display set. 1 uses the CHT fonts and string arrays, 2 uses
        /// the CHS ones, and any other value uses the ArialN font with FunctionString,
        /// AlarmModeString and AlarmOutString. The same lang is also passed to every table getter,
        /// so the bound lists and the placeholder labels come from the same language. Nothing is
        /// returned. The results are the replaced table fields and the rewritten cell sources and
        /// styles. The method sets control properties directly, which WinForms expects on the
        /// thread that created the controls.
        /// </summary>
        private void ScanSlot1UpdateFunction2(int lang)
        {
            // Both selections are saved before the tab controls are moved, and are written back on
            // the last two lines. The user therefore ends up on the same pages as before the
            // refresh, whether the refresh succeeded or failed.
            int tempSelectIndex = InstrumentTabControl.SelectedIndex;
            // This saved index is restored after the catch block. The temporary switch to page 0
            // below therefore does not stay visible once the method returns.
            int tempSelectIndex1 = SlotConfigure2.SelectedIndex;

            // One try block covers the tab changes and every grid write. A failed cast to
            // DataGridViewComboBoxCell, a row index past the grid's row count, or a parameter
            // value outside a label array all jump to the catch. Rows processed before the failure
            // keep their new sources and labels, and later rows keep their old ones.
            try
            {
                // A null Parent means the page is not currently in any tab control. Setting Parent
                // adds it to InstrumentTabControl's pages. Nothing later removes it, so a page
                // that was detached before the call stays attached afterwards.
                if (Instrument2TabPage.Parent == null)
                {
                    Instrument2TabPage.Parent = InstrumentTabControl;
                }
                // Switches InstrumentTabControl to its second page, where the slot grid is placed,
                // for the duration of the update. Index 1 must exist, or the setter throws and the
                // catch handles it.
                InstrumentTabControl.SelectedIndex = 1;
                // A TabControl does not treat setting SelectedIndex to its current value as a
                // change. When page 0 is already selected, the selection first moves to page 1, so
                // the next line switches to page 0 as a real change. SlotConfigure2 must have at
                // least two pages for this step.
                if (SlotConfigure2.SelectedIndex == 0)
                {
                    SlotConfigure2.SelectedIndex = 1;
                }
                // Every path through the code above reaches this line, so the update always runs
                // with page 0 of SlotConfigure2 selected, no matter which page the user had open.
                SlotConfigure2.SelectedIndex = 0;
                // The three language branches rebuild the same tables and cover the same card
                // models with the same row splits. They differ only in the font and in which label
                // arrays are indexed for each cell's NullValue.
                switch (lang)
                {
                    case 1:
                        // The card model stored at entry 1 decides how many rows are touched and
                        // which function table each row binds to. A model not listed in this
                        // switch matches no case. In that case no table field is rebuilt and no
                        // row changes, and only the tab switching and restoring take effect.
                        switch (Global.ScanSlot1CardModel[1])
                        {
                            case DAQCardType.DAQM908:
                                // Entry 1 of three per-slot arrays receives a fresh function table
                                // for this card and language. The arguments differ only in the
                                // middle pair: (0, 1) for the full list, (0, 0) for the NoOHM4
                                // list, and (1, 0) for the current list. Rows below choose among
                                // these three.
                                ScanSlot1FunctionTable[1] = GetFunctionTable(DAQCardType.DAQM908, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(DAQCardType.DAQM908, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[1] = GetFunctionTable(DAQCardType.DAQM908, 1, 0, lang);
                                // The alarm-mode and alarm-output tables are single form fields
                                // shared by every row of the grid. Each card branch replaces them
                                // with a table for the new language, always built with a first
                                // argument of 0.
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // The loop stops at the channel count stored for the slot. A count
                                // of 0 leaves every row untouched. A count larger than the grid's
                                // number of rows makes Rows[i] throw once i reaches the row count,
                                // which ends the update in the catch.
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[1]; i++)
                                {
                                    // Columns 3, 11 and 14 are the function, alarm-mode and
                                    // alarm-output columns that this method rebinds. The casts
                                    // need those cells to be DataGridViewComboBoxCell, or an
                                    // InvalidCastException reaches the catch.
                                    DataGridViewComboBoxCell tempComboBoxCell0 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell tempComboBoxCell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell tempComboBoxCell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];
                                    // For this card, rows are split into three bands by index.
                                    // Rows 0 to 9 get the full function table, rows 10 to 19 the
                                    // NoOHM4 table, and rows from 20 up the current table. For
                                    // example, row 5 binds the full list, row 12 the NoOHM4 list,
                                    // and row 25 the current list in the else branch.
                                    if (i >= 0 && i < 20)
                                    {
                                        if (i < 10)
                                        {
                                            tempComboBoxCell0.DataSource = ScanSlot1FunctionTable[1];
                                        }
                                        else
                                        {
                                            tempComboBoxCell0.DataSource = ScanSlot1FunctionNoOHM4Table[1];
                                        }
                                        // Font and NullValue are set on the cell's own style.
                                        // NullValue is what a DataGridView cell displays when its
                                        // value is null or DBNull.
                                        tempComboBoxCell0.Style.Font = Global.myFontCHT_9_75;
                                        // The label shown in an empty cell is the entry of the
                                        // language's function array at the channel's stored
                                        // Function index. For example, a channel whose Function is
                                        // 2 shows FunctionCHTString[2]. An index outside the array
                                        // throws IndexOutOfRangeException, which the catch
                                        // reports.
                                        tempComboBoxCell0.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                        // Every row of every card binds the same shared
                                        // ScanAlarmModeTable instance, so the alarm-mode list does
                                        // not vary by channel.
                                        tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                        tempComboBoxCell1.Style.Font = Global.myFontCHT_9_75;
                                        // AlarmMode is used as a direct index into the alarm-mode
                                        // label array, in the same way Function is used for the
                                        // function labels.
                                        tempComboBoxCell1.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                        tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                        tempComboBoxCell2.Style.Font = Global.myFontCHT_9_75;
                                        // AlarmOut indexes the alarm-output label array. Like the
                                        // other two indexes, it must fall within that array's
                                        // length.
                                        tempComboBoxCell2.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];
                                    }
                                    else
                                    {
                                        // Only rows at index 20 and above reach this branch for
                                        // this card. For example, with a stored channel count of
                                        // 22, rows 20 and 21 bind the current function table. The
                                        // alarm cells are set up exactly as in the first band.
                                        tempComboBoxCell0.DataSource = ScanSlot1Function_CurrentTable[1];
                                        tempComboBoxCell0.Style.Font = Global.myFontCHT_9_75;
                                        tempComboBoxCell0.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                        tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                        tempComboBoxCell1.Style.Font = Global.myFontCHT_9_75;
                                        tempComboBoxCell1.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                        tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                        tempComboBoxCell2.Style.Font = Global.myFontCHT_9_75;
                                        tempComboBoxCell2.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];
                                    }
                                }
                                break;
                            // This card uses a two-way split at row 10 and has no separate current
                            // band. The current table is still rebuilt and stored, but no row in
                            // this branch binds it.
                            case DAQCardType.DAQ6510:
                                ScanSlot1FunctionTable[1] = GetFunctionTable(DAQCardType.DAQ6510, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(DAQCardType.DAQ6510, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[1] = GetFunctionTable(DAQCardType.DAQ6510, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[1]; i++)
                                {
                                    DataGridViewComboBoxCell tempComboBoxCell0 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell tempComboBoxCell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell tempComboBoxCell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];
                                    // The loop already keeps i between 0 and the stored channel
                                    // count, so this test holds for every row visited and every
                                    // row goes through the body.
                                    if (i >= 0 && i < Global.ScanSlot1TotalChannel[1])
                                    {
                                        // Rows 0 to 9 get the full function list, and every row
                                        // from 10 up to the channel count gets the NoOHM4 list.
                                        // For example, with 20 channels, 10 rows bind each table.
                                        if (i < 10)
                                        {
                                            tempComboBoxCell0.DataSource = ScanSlot1FunctionTable[1];
                                        }
                                        else
                                        {
                                            tempComboBoxCell0.DataSource = ScanSlot1FunctionNoOHM4Table[1];
                                        }
                                        tempComboBoxCell0.Style.Font = Global.myFontCHT_9_75;
                                        tempComboBoxCell0.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                        tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                        tempComboBoxCell1.Style.Font = Global.myFontCHT_9_75;
                                        tempComboBoxCell1.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                        tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                        tempComboBoxCell2.Style.Font = Global.myFontCHT_9_75;
                                        tempComboBoxCell2.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];
                                    }
                                }
                                break;
                            // All rows of this card bind the full function table. The NoOHM4 and
                            // current tables are rebuilt here but not bound in this branch.
                            case DAQCardType.DAQ6522:
                                ScanSlot1FunctionTable[1] = GetFunctionTable(DAQCardType.DAQ6522, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(DAQCardType.DAQ6522, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[1] = GetFunctionTable(DAQCardType.DAQ6522, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[1]; i++)
                                {
                                    DataGridViewComboBoxCell tempComboBoxCell0 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell tempComboBoxCell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell tempComboBoxCell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];
                                    // The test is met by every index the loop reaches, so each of
                                    // the first channel-count rows is rebound with no split.
                                    if (i >= 0 && i < Global.ScanSlot1TotalChannel[1])
                                    {
                                        tempComboBoxCell0.DataSource = ScanSlot1FunctionTable[1];
                                        tempComboBoxCell0.Style.Font = Global.myFontCHT_9_75;
                                        tempComboBoxCell0.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                        tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                        tempComboBoxCell1.Style.Font = Global.myFontCHT_9_75;
                                        tempComboBoxCell1.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                        tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                        tempComboBoxCell2.Style.Font = Global.myFontCHT_9_75;
                                        tempComboBoxCell2.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];
                                    }
                                }
                                break;
                            // This card splits its rows at index 8 rather than 10, and like the
                            // previous two cards it binds no row to the current table.
                            case DAQCardType.DAQ6524:
                                ScanSlot1FunctionTable[1] = GetFunctionTable(DAQCardType.DAQ6524, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(DAQCardType.DAQ6524, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[1] = GetFunctionTable(DAQCardType.DAQ6524, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[1]; i++)
                                {
                                    DataGridViewComboBoxCell tempComboBoxCell0 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell tempComboBoxCell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell tempComboBoxCell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot1TotalChannel[1])
                                    {
                                        // Rows 0 to 7 get the full list, and rows 8 and above get
                                        // the NoOHM4 list. For example, row 7 binds
                                        // ScanSlot1FunctionTable[1] and row 8 binds
                                        // ScanSlot1FunctionNoOHM4Table[1].
                                        if (i < 8)
                                        {
                                            tempComboBoxCell0.DataSource = ScanSlot1FunctionTable[1];
                                        }
                                        else
                                        {
                                            tempComboBoxCell0.DataSource = ScanSlot1FunctionNoOHM4Table[1];
                                        }
                                        tempComboBoxCell0.Style.Font = Global.myFontCHT_9_75;
                                        tempComboBoxCell0.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                        tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                        tempComboBoxCell1.Style.Font = Global.myFontCHT_9_75;
                                        tempComboBoxCell1.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                        tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                        tempComboBoxCell2.Style.Font = Global.myFontCHT_9_75;
                                        tempComboBoxCell2.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];
                                    }
                                }
                                break;
                            // This card uses three bands with smaller bounds than the first card.
                            // Rows 0 to 3 get the full list, rows 4 to 7 the NoOHM4 list, and
                            // every row from 8 up to the channel count the current list.
                            case DAQCardType.DAQ6544:
                                ScanSlot1FunctionTable[1] = GetFunctionTable(DAQCardType.DAQ6544, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(DAQCardType.DAQ6544, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[1] = GetFunctionTable(DAQCardType.DAQ6544, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[1]; i++)
                                {
                                    DataGridViewComboBoxCell tempComboBoxCell0 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell tempComboBoxCell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell tempComboBoxCell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];
                                    // The outer test separates the first eight rows from the rest.
                                    // For example, row 2 binds the full table, row 6 the NoOHM4
                                    // table, and row 9 the current table in the else branch.
                                    if (i >= 0 && i < 8)
                                    {
                                        if (i < 4)
                                        {
                                            tempComboBoxCell0.DataSource = ScanSlot1FunctionTable[1];
                                        }
                                        else
                                        {
                                            tempComboBoxCell0.DataSource = ScanSlot1FunctionNoOHM4Table[1];
                                        }
                                        tempComboBoxCell0.Style.Font = Global.myFontCHT_9_75;
                                        tempComboBoxCell0.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                        tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                        tempComboBoxCell1.Style.Font = Global.myFontCHT_9_75;
                                        tempComboBoxCell1.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                        tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                        tempComboBoxCell2.Style.Font = Global.myFontCHT_9_75;
                                        tempComboBoxCell2.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];

                                    }
                                    else
                                    {
                                        // Only rows from index 8 onward land here. Their labels
                                        // still come from the ordinary function label array, not
                                        // from a separate current-list array.
                                        tempComboBoxCell0.DataSource = ScanSlot1Function_CurrentTable[1];
                                        tempComboBoxCell0.Style.Font = Global.myFontCHT_9_75;
                                        tempComboBoxCell0.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                        tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                        tempComboBoxCell1.Style.Font = Global.myFontCHT_9_75;
                                        tempComboBoxCell1.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                        tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                        tempComboBoxCell2.Style.Font = Global.myFontCHT_9_75;
                                        tempComboBoxCell2.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];
                                    }
                                }
                                break;
                            // This card's loop ignores the stored channel count and always walks
                            // rows 0 to 31. The grid must have at least 32 rows, and the channel
                            // parameter array must accept 32 channel indexes at entry 1. Otherwise
                            // the first out-of-range access ends the update in the catch.
                            case DAQCardType.DAQ6560:
                                ScanSlot1FunctionTable[1] = GetFunctionTable(DAQCardType.DAQ6560, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(DAQCardType.DAQ6560, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[1] = GetFunctionTable(DAQCardType.DAQ6560, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < 32; i++)
                                {
                                    DataGridViewComboBoxCell tempComboBoxCell0 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell tempComboBoxCell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell tempComboBoxCell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];
                                    // Every row binds the full function table. The labels use
                                    // MatrixFunctionCHTString instead of FunctionCHTString, so
                                    // Function is read as an index into that array for this card.
                                    tempComboBoxCell0.DataSource = ScanSlot1FunctionTable[1];
                                    tempComboBoxCell0.Style.Font = Global.myFontCHT_9_75;
                                    // Because the index goes into the Matrix array, a stored
                                    // Function value must lie within MatrixFunctionCHTString's
                                    // length, not FunctionCHTString's.
                                    tempComboBoxCell0.Style.NullValue = MatrixFunctionCHTString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                    tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                    tempComboBoxCell1.Style.Font = Global.myFontCHT_9_75;
                                    tempComboBoxCell1.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                    tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                    tempComboBoxCell2.Style.Font = Global.myFontCHT_9_75;
                                    tempComboBoxCell2.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];
                                }
                                break;
                            // Like the previous card, this one uses a fixed row count and the
                            // Matrix label array. Here the loop always covers rows 0 to 19,
                            // whatever channel count is stored for the slot.
                            case DAQCardType.DAQ6820:
                                ScanSlot1FunctionTable[1] = GetFunctionTable(DAQCardType.DAQ6820, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(DAQCardType.DAQ6820, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[1] = GetFunctionTable(DAQCardType.DAQ6820, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // The fixed bound of 20 requires at least 20 rows in the grid.
                                // Rows from 20 up, if present, keep whatever source and style they
                                // had before this call.
                                for (int i = 0; i < 20; i++)
                                {
                                    DataGridViewComboBoxCell tempComboBoxCell0 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell tempComboBoxCell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell tempComboBoxCell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];
                                    tempComboBoxCell0.DataSource = ScanSlot1FunctionTable[1];
                                    tempComboBoxCell0.Style.Font = Global.myFontCHT_9_75;
                                    tempComboBoxCell0.Style.NullValue = MatrixFunctionCHTString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                    tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                    tempComboBoxCell1.Style.Font = Global.myFontCHT_9_75;
                                    tempComboBoxCell1.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                    tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                    tempComboBoxCell2.Style.Font = Global.myFontCHT_9_75;
                                    tempComboBoxCell2.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];
                                }
                                break;
                        }
                        // Leaves the language switch after the card-specific update. Control then
                        // skips to the selection restore, because the catch runs only on an
                        // exception.
                        break;
                    // Language 2 repeats the card handling of language 1 with the same row bands.
                    // It switches only the font to myFontCHS_9_75 and the label arrays to their
                    // CHS forms.
                    case 2:
                        switch (Global.ScanSlot1CardModel[1])
                        {
                            case DAQCardType.DAQM908:
                                // The tables are requested with lang, which is 2 here. The bound
                                // lists therefore come from the same language as the CHS labels
                                // set below.
                                ScanSlot1FunctionTable[1] = GetFunctionTable(DAQCardType.DAQM908, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(DAQCardType.DAQM908, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[1] = GetFunctionTable(DAQCardType.DAQM908, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[1]; i++)
                                {
                                    DataGridViewComboBoxCell tempComboBoxCell0 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell tempComboBoxCell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell tempComboBoxCell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];
                                    // The bands are the same as in language 1: 0 to 9 full, 10 to
                                    // 19 NoOHM4, 20 and up current.
                                    if (i >= 0 && i < 20)
                                    {
                                        if (i < 10)
                                        {
                                            tempComboBoxCell0.DataSource = ScanSlot1FunctionTable[1];
                                        }
                                        else
                                        {
                                            tempComboBoxCell0.DataSource = ScanSlot1FunctionNoOHM4Table[1];
                                        }
                                        // Every cell in this branch gets the CHS font, so the CHS
                                        // labels and list entries are drawn with that font.
                                        tempComboBoxCell0.Style.Font = Global.myFontCHS_9_75;
                                        // The placeholder label comes from FunctionCHSString at
                                        // the channel's Function index. For example, Function 0
                                        // shows FunctionCHSString[0].
                                        tempComboBoxCell0.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                        tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                        tempComboBoxCell1.Style.Font = Global.myFontCHS_9_75;
                                        tempComboBoxCell1.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                        tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                        tempComboBoxCell2.Style.Font = Global.myFontCHS_9_75;
                                        tempComboBoxCell2.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];
                                    }
                                    else
                                    {
                                        // Reached only for rows at index 20 or higher on this
                                        // card, matching the else band of the language 1 branch.
                                        tempComboBoxCell0.DataSource = ScanSlot1Function_CurrentTable[1];
                                        tempComboBoxCell0.Style.Font = Global.myFontCHS_9_75;
                                        tempComboBoxCell0.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                        tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                        tempComboBoxCell1.Style.Font = Global.myFontCHS_9_75;
                                        tempComboBoxCell1.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                        tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                        tempComboBoxCell2.Style.Font = Global.myFontCHS_9_75;
                                        tempComboBoxCell2.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];
                                    }
                                }
                                break;
                            // Two-way split at 10, as in language 1, with CHS labels.
                            case DAQCardType.DAQ6510:
                                ScanSlot1FunctionTable[1] = GetFunctionTable(DAQCardType.DAQ6510, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(DAQCardType.DAQ6510, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[1] = GetFunctionTable(DAQCardType.DAQ6510, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[1]; i++)
                                {
                                    DataGridViewComboBoxCell tempComboBoxCell0 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell tempComboBoxCell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell tempComboBoxCell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot1TotalChannel[1])
                                    {
                                        // Rows below 10 bind the full list, and the rest bind the
                                        // NoOHM4 list.
                                        if (i < 10)
                                        {
                                            tempComboBoxCell0.DataSource = ScanSlot1FunctionTable[1];
                                        }
                                        else
                                        {
                                            tempComboBoxCell0.DataSource = ScanSlot1FunctionNoOHM4Table[1];
                                        }
                                        tempComboBoxCell0.Style.Font = Global.myFontCHS_9_75;
                                        tempComboBoxCell0.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                        tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                        tempComboBoxCell1.Style.Font = Global.myFontCHS_9_75;
                                        tempComboBoxCell1.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                        tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                        tempComboBoxCell2.Style.Font = Global.myFontCHS_9_75;
                                        tempComboBoxCell2.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];
                                    }
                                }
                                break;
                            // All rows bind the full list, as in the language 1 branch for this
                            // card.
                            case DAQCardType.DAQ6522:
                                ScanSlot1FunctionTable[1] = GetFunctionTable(DAQCardType.DAQ6522, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(DAQCardType.DAQ6522, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[1] = GetFunctionTable(DAQCardType.DAQ6522, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[1]; i++)
                                {
                                    DataGridViewComboBoxCell tempComboBoxCell0 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell tempComboBoxCell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell tempComboBoxCell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot1TotalChannel[1])
                                    {
                                        tempComboBoxCell0.DataSource = ScanSlot1FunctionTable[1];
                                        tempComboBoxCell0.Style.Font = Global.myFontCHS_9_75;
                                        tempComboBoxCell0.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                        tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                        tempComboBoxCell1.Style.Font = Global.myFontCHS_9_75;
                                        tempComboBoxCell1.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                        tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                        tempComboBoxCell2.Style.Font = Global.myFontCHS_9_75;
                                        tempComboBoxCell2.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];
                                    }
                                }
                                break;
                            // Split at row 8, as in the matching language 1 branch.
                            case DAQCardType.DAQ6524:
                                ScanSlot1FunctionTable[1] = GetFunctionTable(DAQCardType.DAQ6524, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(DAQCardType.DAQ6524, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[1] = GetFunctionTable(DAQCardType.DAQ6524, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[1]; i++)
                                {
                                    DataGridViewComboBoxCell tempComboBoxCell0 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell tempComboBoxCell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell tempComboBoxCell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot1TotalChannel[1])
                                    {
                                        // For example, with 16 channels, rows 0 to 7 bind the full
                                        // list and rows 8 to 15 bind the NoOHM4 list.
                                        if (i < 8)
                                        {
                                            tempComboBoxCell0.DataSource = ScanSlot1FunctionTable[1];
                                        }
                                        else
                                        {
                                            tempComboBoxCell0.DataSource = ScanSlot1FunctionNoOHM4Table[1];
                                        }
                                        tempComboBoxCell0.Style.Font = Global.myFontCHS_9_75;
                                        tempComboBoxCell0.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                        tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                        tempComboBoxCell1.Style.Font = Global.myFontCHS_9_75;
                                        tempComboBoxCell1.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                        tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                        tempComboBoxCell2.Style.Font = Global.myFontCHS_9_75;
                                        tempComboBoxCell2.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];
                                    }
                                }
                                break;
                            // Three bands at 4 and 8, matching the language 1 branch for this
                            // card.
                            case DAQCardType.DAQ6544:
                                ScanSlot1FunctionTable[1] = GetFunctionTable(DAQCardType.DAQ6544, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(DAQCardType.DAQ6544, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[1] = GetFunctionTable(DAQCardType.DAQ6544, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[1]; i++)
                                {
                                    DataGridViewComboBoxCell tempComboBoxCell0 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell tempComboBoxCell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell tempComboBoxCell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];
                                    // Row 3 binds the full table, row 4 the NoOHM4 table, and row
                                    // 8 onward the current table through the else branch.
                                    if (i >= 0 && i < 8)
                                    {
                                        if (i < 4)
                                        {
                                            tempComboBoxCell0.DataSource = ScanSlot1FunctionTable[1];
                                        }
                                        else
                                        {
                                            tempComboBoxCell0.DataSource = ScanSlot1FunctionNoOHM4Table[1];
                                        }
                                        tempComboBoxCell0.Style.Font = Global.myFontCHS_9_75;
                                        tempComboBoxCell0.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                        tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                        tempComboBoxCell1.Style.Font = Global.myFontCHS_9_75;
                                        tempComboBoxCell1.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                        tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                        tempComboBoxCell2.Style.Font = Global.myFontCHS_9_75;
                                        tempComboBoxCell2.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];

                                    }
                                    else
                                    {
                                        // For rows past index 7, the current table is bound, with
                                        // CHS labels taken from the ordinary function array.
                                        tempComboBoxCell0.DataSource = ScanSlot1Function_CurrentTable[1];
                                        tempComboBoxCell0.Style.Font = Global.myFontCHS_9_75;
                                        tempComboBoxCell0.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                        tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                        tempComboBoxCell1.Style.Font = Global.myFontCHS_9_75;
                                        tempComboBoxCell1.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                        tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                        tempComboBoxCell2.Style.Font = Global.myFontCHS_9_75;
                                        tempComboBoxCell2.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];
                                    }
                                }
                                break;
                            // Fixed 32-row loop with MatrixFunctionCHSString labels. The grid must
                            // hold at least 32 rows.
                            case DAQCardType.DAQ6560:
                                ScanSlot1FunctionTable[1] = GetFunctionTable(DAQCardType.DAQ6560, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(DAQCardType.DAQ6560, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[1] = GetFunctionTable(DAQCardType.DAQ6560, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < 32; i++)
                                {
                                    DataGridViewComboBoxCell tempComboBoxCell0 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell tempComboBoxCell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell tempComboBoxCell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];
                                    tempComboBoxCell0.DataSource = ScanSlot1FunctionTable[1];
                                    tempComboBoxCell0.Style.Font = Global.myFontCHS_9_75;
                                    // Function indexes the CHS Matrix label array here, so its
                                    // value must fall within that array.
                                    tempComboBoxCell0.Style.NullValue = MatrixFunctionCHSString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                    tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                    tempComboBoxCell1.Style.Font = Global.myFontCHS_9_75;
                                    tempComboBoxCell1.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                    tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                    tempComboBoxCell2.Style.Font = Global.myFontCHS_9_75;
                                    tempComboBoxCell2.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];
                                }
                                break;
                            // Fixed 20-row loop with Matrix labels, as in the language 1 branch
                            // for this card.
                            case DAQCardType.DAQ6820:
                                ScanSlot1FunctionTable[1] = GetFunctionTable(DAQCardType.DAQ6820, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(DAQCardType.DAQ6820, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[1] = GetFunctionTable(DAQCardType.DAQ6820, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < 20; i++)
                                {
                                    DataGridViewComboBoxCell tempComboBoxCell0 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell tempComboBoxCell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell tempComboBoxCell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];
                                    tempComboBoxCell0.DataSource = ScanSlot1FunctionTable[1];
                                    tempComboBoxCell0.Style.Font = Global.myFontCHS_9_75;
                                    // As in the previous card, the Matrix label array replaces the
                                    // ordinary function label array for the empty-cell text.
                                    tempComboBoxCell0.Style.NullValue = MatrixFunctionCHSString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                    tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                    tempComboBoxCell1.Style.Font = Global.myFontCHS_9_75;
                                    tempComboBoxCell1.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                    tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                    tempComboBoxCell2.Style.Font = Global.myFontCHS_9_75;
                                    tempComboBoxCell2.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];
                                }
                                break;
                        }
                        break;
                    // Every lang value other than 1 or 2 lands here, including 0 and negative
                    // values. This branch uses myFontArialN_9_75 and the label arrays without a
                    // language suffix.
                    default:
                        switch (Global.ScanSlot1CardModel[1])
                        {
                            case DAQCardType.DAQM908:
                                // Tables are still requested with the incoming lang, so the exact
                                // value passed, not just the fact that it is neither 1 nor 2,
                                // reaches the getters.
                                ScanSlot1FunctionTable[1] = GetFunctionTable(DAQCardType.DAQM908, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(DAQCardType.DAQM908, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[1] = GetFunctionTable(DAQCardType.DAQM908, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[1]; i++)
                                {
                                    DataGridViewComboBoxCell tempComboBoxCell0 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell tempComboBoxCell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell tempComboBoxCell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];
                                    // Same three bands as the other languages: 0 to 9 full, 10 to
                                    // 19 NoOHM4, 20 and up current.
                                    if (i >= 0 && i < 20)
                                    {
                                        if (i < 10)
                                        {
                                            tempComboBoxCell0.DataSource = ScanSlot1FunctionTable[1];
                                        }
                                        else
                                        {
                                            tempComboBoxCell0.DataSource = ScanSlot1FunctionNoOHM4Table[1];
                                        }
                                        // The ArialN font is applied to each of the three cells in
                                        // the row, replacing any CHT or CHS font set by an earlier
                                        // call.
                                        tempComboBoxCell0.Style.Font = Global.myFontArialN_9_75;
                                        // The placeholder label is FunctionString[Function]. For
                                        // example, Function 1 shows FunctionString[1].
                                        tempComboBoxCell0.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                        tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                        tempComboBoxCell1.Style.Font = Global.myFontArialN_9_75;
                                        tempComboBoxCell1.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                        tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                        tempComboBoxCell2.Style.Font = Global.myFontArialN_9_75;
                                        tempComboBoxCell2.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];
                                    }
                                    else
                                    {
                                        // Rows at index 20 or higher get the current table in this
                                        // language as well.
                                        tempComboBoxCell0.DataSource = ScanSlot1Function_CurrentTable[1];
                                        tempComboBoxCell0.Style.Font = Global.myFontArialN_9_75;
                                        tempComboBoxCell0.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                        tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                        tempComboBoxCell1.Style.Font = Global.myFontArialN_9_75;
                                        tempComboBoxCell1.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                        tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                        tempComboBoxCell2.Style.Font = Global.myFontArialN_9_75;
                                        tempComboBoxCell2.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];
                                    }
                                }
                                break;
                            // Split at row 10, with no current band.
                            case DAQCardType.DAQ6510:
                                ScanSlot1FunctionTable[1] = GetFunctionTable(DAQCardType.DAQ6510, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(DAQCardType.DAQ6510, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[1] = GetFunctionTable(DAQCardType.DAQ6510, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[1]; i++)
                                {
                                    DataGridViewComboBoxCell tempComboBoxCell0 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell tempComboBoxCell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell tempComboBoxCell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot1TotalChannel[1])
                                    {
                                        // Rows 0 to 9 bind the full list, and the rest up to the
                                        // channel count bind the NoOHM4 list.
                                        if (i < 10)
                                        {
                                            tempComboBoxCell0.DataSource = ScanSlot1FunctionTable[1];
                                        }
                                        else
                                        {
                                            tempComboBoxCell0.DataSource = ScanSlot1FunctionNoOHM4Table[1];
                                        }
                                        tempComboBoxCell0.Style.Font = Global.myFontArialN_9_75;
                                        tempComboBoxCell0.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                        tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                        tempComboBoxCell1.Style.Font = Global.myFontArialN_9_75;
                                        tempComboBoxCell1.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                        tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                        tempComboBoxCell2.Style.Font = Global.myFontArialN_9_75;
                                        tempComboBoxCell2.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];
                                    }
                                }
                                break;
                            // Every row binds the full list. The other two tables are stored but
                            // not used by this card.
                            case DAQCardType.DAQ6522:
                                ScanSlot1FunctionTable[1] = GetFunctionTable(DAQCardType.DAQ6522, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(DAQCardType.DAQ6522, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[1] = GetFunctionTable(DAQCardType.DAQ6522, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[1]; i++)
                                {
                                    DataGridViewComboBoxCell tempComboBoxCell0 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell tempComboBoxCell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell tempComboBoxCell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot1TotalChannel[1])
                                    {
                                        tempComboBoxCell0.DataSource = ScanSlot1FunctionTable[1];
                                        tempComboBoxCell0.Style.Font = Global.myFontArialN_9_75;
                                        tempComboBoxCell0.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                        tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                        tempComboBoxCell1.Style.Font = Global.myFontArialN_9_75;
                                        tempComboBoxCell1.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                        tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                        tempComboBoxCell2.Style.Font = Global.myFontArialN_9_75;
                                        tempComboBoxCell2.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];
                                    }
                                }
                                break;
                            // Split at row 8.
                            case DAQCardType.DAQ6524:
                                ScanSlot1FunctionTable[1] = GetFunctionTable(DAQCardType.DAQ6524, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(DAQCardType.DAQ6524, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[1] = GetFunctionTable(DAQCardType.DAQ6524, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[1]; i++)
                                {
                                    DataGridViewComboBoxCell tempComboBoxCell0 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell tempComboBoxCell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell tempComboBoxCell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot1TotalChannel[1])
                                    {
                                        // For example, a channel count of 12 gives eight rows with
                                        // the full list and four with the NoOHM4 list.
                                        if (i < 8)
                                        {
                                            tempComboBoxCell0.DataSource = ScanSlot1FunctionTable[1];
                                        }
                                        else
                                        {
                                            tempComboBoxCell0.DataSource = ScanSlot1FunctionNoOHM4Table[1];
                                        }
                                        tempComboBoxCell0.Style.Font = Global.myFontArialN_9_75;
                                        tempComboBoxCell0.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                        tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                        tempComboBoxCell1.Style.Font = Global.myFontArialN_9_75;
                                        tempComboBoxCell1.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                        tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                        tempComboBoxCell2.Style.Font = Global.myFontArialN_9_75;
                                        tempComboBoxCell2.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];
                                    }
                                }
                                break;
                            // Three bands at 4 and 8.
                            case DAQCardType.DAQ6544:
                                ScanSlot1FunctionTable[1] = GetFunctionTable(DAQCardType.DAQ6544, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(DAQCardType.DAQ6544, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[1] = GetFunctionTable(DAQCardType.DAQ6544, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot1TotalChannel[1]; i++)
                                {
                                    DataGridViewComboBoxCell tempComboBoxCell0 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell tempComboBoxCell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell tempComboBoxCell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];
                                    // Rows 0 to 7 take the inner split, and later rows fall to the
                                    // else branch with the current table.
                                    if (i >= 0 && i < 8)
                                    {
                                        if (i < 4)
                                        {
                                            tempComboBoxCell0.DataSource = ScanSlot1FunctionTable[1];
                                        }
                                        else
                                        {
                                            tempComboBoxCell0.DataSource = ScanSlot1FunctionNoOHM4Table[1];
                                        }
                                        tempComboBoxCell0.Style.Font = Global.myFontArialN_9_75;
                                        tempComboBoxCell0.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                        tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                        tempComboBoxCell1.Style.Font = Global.myFontArialN_9_75;
                                        tempComboBoxCell1.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                        tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                        tempComboBoxCell2.Style.Font = Global.myFontArialN_9_75;
                                        tempComboBoxCell2.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];

                                    }
                                    else
                                    {
                                        // Rows from index 8 bind the current function table, still
                                        // labelled from FunctionString.
                                        tempComboBoxCell0.DataSource = ScanSlot1Function_CurrentTable[1];
                                        tempComboBoxCell0.Style.Font = Global.myFontArialN_9_75;
                                        tempComboBoxCell0.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                        tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                        tempComboBoxCell1.Style.Font = Global.myFontArialN_9_75;
                                        tempComboBoxCell1.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                        tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                        tempComboBoxCell2.Style.Font = Global.myFontArialN_9_75;
                                        tempComboBoxCell2.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];
                                    }
                                }
                                break;
                            // Fixed 32 rows with MatrixFunctionString labels, requiring at least
                            // 32 rows in the grid.
                            case DAQCardType.DAQ6560:
                                ScanSlot1FunctionTable[1] = GetFunctionTable(DAQCardType.DAQ6560, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(DAQCardType.DAQ6560, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[1] = GetFunctionTable(DAQCardType.DAQ6560, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < 32; i++)
                                {
                                    DataGridViewComboBoxCell tempComboBoxCell0 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell tempComboBoxCell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell tempComboBoxCell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];
                                    tempComboBoxCell0.DataSource = ScanSlot1FunctionTable[1];
                                    tempComboBoxCell0.Style.Font = Global.myFontArialN_9_75;
                                    // Function indexes MatrixFunctionString here rather than
                                    // FunctionString.
                                    tempComboBoxCell0.Style.NullValue = MatrixFunctionString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                    tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                    tempComboBoxCell1.Style.Font = Global.myFontArialN_9_75;
                                    tempComboBoxCell1.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                    tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                    tempComboBoxCell2.Style.Font = Global.myFontArialN_9_75;
                                    tempComboBoxCell2.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];
                                }
                                break;
                            // Fixed 20 rows with Matrix labels.
                            case DAQCardType.DAQ6820:
                                ScanSlot1FunctionTable[1] = GetFunctionTable(DAQCardType.DAQ6820, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[1] = GetFunctionTable(DAQCardType.DAQ6820, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[1] = GetFunctionTable(DAQCardType.DAQ6820, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < 20; i++)
                                {
                                    DataGridViewComboBoxCell tempComboBoxCell0 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell tempComboBoxCell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell tempComboBoxCell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];
                                    tempComboBoxCell0.DataSource = ScanSlot1FunctionTable[1];
                                    tempComboBoxCell0.Style.Font = Global.myFontArialN_9_75;
                                    // As with the 32-row card, the empty-cell text is taken from
                                    // the Matrix label array.
                                    tempComboBoxCell0.Style.NullValue = MatrixFunctionString[Global.ScanSlot1ChannelParameter[1, i].Function];
                                    tempComboBoxCell1.DataSource = ScanAlarmModeTable;
                                    tempComboBoxCell1.Style.Font = Global.myFontArialN_9_75;
                                    tempComboBoxCell1.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[1, i].AlarmMode];
                                    tempComboBoxCell2.DataSource = ScanAlarmOutTable;
                                    tempComboBoxCell2.Style.Font = Global.myFontArialN_9_75;
                                    tempComboBoxCell2.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[1, i].AlarmOut];
                                }
                                break;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // The caption is chosen by Global.Languare, not by the lang argument. If the two
                // differ, the caption's language can differ from the language just being applied.
                // The message text is the exception's own message.
                switch (Global.Languare)
                {
                    case 1:
                        // Caption for language code 1.
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        // Caption for language code 2.
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        // Caption for every other code.
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // Control.Invoke runs the delegate synchronously on the thread that owns the
                // form's handle, and waits for it to finish. FormTopMost is called first with true
                // and then with false, in that order.
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
            // Runs after both a normal finish and a handled exception, because the catch does not
            // rethrow. The saved selections replace the temporary page 1 and page 0 choices made
            // at the start.
            InstrumentTabControl.SelectedIndex = tempSelectIndex;
            // Restores SlotConfigure2 last, after InstrumentTabControl, reversing the order in
            // which the two were changed at the start.
            SlotConfigure2.SelectedIndex = tempSelectIndex1;
        }
    }
}
