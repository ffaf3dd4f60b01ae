/*
 * Rebuilds the language-specific drop-down sources and placeholder texts of the channel grid
 * Slot2dataGridView3, for the card model stored at index 2 of the Global.ScanSlot2 arrays.
 * ScanSlot2UpdateFunction3 first brings Instrument3TabPage and page 1 of SlotConfigure3 into view.
 * It then picks a branch from its language argument and, inside that, a row layout from
 * Global.ScanSlot2CardModel[2]. Each layout refills the function tables and the shared alarm
 * tables through GetFunctionTable, GetAlarmModeTable and GetAlarmOutTable, then rewrites three
 * combo cells per channel row from Global.ScanSlot2ChannelParameter. An exception inside the work
 * is shown in a message box, and both tab selections are then set back to their values from before
 * the call.
 */
using System;
using System.Windows.Forms;
using NationalInstruments.VisaNS;
using NationalInstruments.UI;
using System.Drawing;
using Microsoft.Win32;
using NationalInstruments.UI.WindowsForms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region 掃描選擇 Function
        /// <summary>
        /// Takes a language code and returns nothing; all of its effect lands on form fields, tab
        /// selections and grid cells. The grid is addressed by row index, so Slot2dataGridView3
        /// must already hold as many rows as the chosen layout visits. That is
        /// Global.ScanSlot2TotalChannel[2] rows for DAQM904 to DAQM910, 32 for DAQM911 and 20 for
        /// DAQM912. Too few rows, or a non-combo cell in column 3, 11 or 14, raises an exception
        /// that stops the update partway and goes to the catch block.
        /// </summary>
        private void ScanSlot2UpdateFunction3(int lang)
        {
            // Saved before anything is moved, so the last lines can put the outer tab control back
            // on the page the user had open. If page 0 was showing, for example, the method
            // switches to page 2 for the update and ends back on page 0.
            int intTabIndex = InstrumentTabControl.SelectedIndex; //記錄原本PAGE INDEX
            // Saved for the same reason as the outer index. The toggling below changes
            // SlotConfigure3's selection, and this value is what the final line writes back.
            int tabSlotSelectedIndex = SlotConfigure3.SelectedIndex; //記錄原本PAGE INDEX
            // All tab, table and cell work sits inside this block, so a failure on any row becomes
            // a message box instead of propagating to the caller. The two restore lines after the
            // catch therefore run after a clean pass and after a caught failure alike.
            try
            {

                // A tab page with no parent is not among InstrumentTabControl's pages, so the
                // index selection below could not show it. Reattaching it here puts it back into
                // that control. A page that already has a parent is left where it is.
                if (Instrument3TabPage.Parent == null)
                    Instrument3TabPage.Parent = this.InstrumentTabControl;

                // Brings the outer page at index 2 to the front before its grid is changed. The
                // saved intTabIndex undoes this at the end of the method.
                InstrumentTabControl.SelectedIndex = 2;

                // A TabControl treats setting SelectedIndex to its current value as no change. So
                // when page 1 is already selected, the control is first moved to page 0, and the
                // assignment to 1 that follows is then a real change of selection in every case.
                if (SlotConfigure3.SelectedIndex == 1)
                {
                    // Temporary step only: the control sits on page 0 for no longer than the next
                    // statement.
                    SlotConfigure3.SelectedIndex = 0;
                }
                // From here until the restore at the end, page 1 of SlotConfigure3 is selected,
                // whichever page was showing before. A saved index of 1, for example, goes 1, 0, 1
                // here and is written back as 1 at the end.
                SlotConfigure3.SelectedIndex = 1;

                // The argument, not Global.Languare, decides the fonts, string arrays and table
                // language for the grid. The catch block uses Global.Languare for its message
                // title, so the two can differ when a caller passes a language other than the
                // global one.
                switch (lang)
                {
                    // Traditional Chinese branch. Every cell gets Global.myFontCHT_9_75, and its
                    // placeholder text comes from the CHT string arrays: FunctionCHTString or
                    // MatrixFunctionCHTString for the function, AlarmModeCHTString and
                    // AlarmOutCHTString for the alarms.
                    case Language.CHT://中文
                        // Chooses the row layout by the card model recorded at index 2. A model
                        // not listed among these cases matches nothing, so neither the tables nor
                        // the grid change, and control falls through to the tab restore.
                        switch (Global.ScanSlot2CardModel[2])
                        {
                            // DAQM904 layout has three groups: rows 0 to 9 take the full table,
                            // rows 10 to 19 the NoOHM4 table, and rows from 20 up to the channel
                            // count the current table. With a channel count of 22, for example,
                            // rows 20 and 21 land in the else branch below.
                            case (int)CardModel.DAQM904:
                                #region  主要來作為語言切換，掃描時轉換語系
                                // GetFunctionTable receives the model, two numeric switches and
                                // the language. The pairs (0, 1), (0, 0) and (1, 0) fill the three
                                // per-slot arrays at index 2, and each row below picks one of
                                // these three. Because the entries at index 2 are replaced here,
                                // every visited row has its DataSource assigned again in the loop.
                                ScanSlot2FunctionTable[2] = GetFunctionTable((int)CardModel.DAQM904, 0, 1, lang);
                                // Same model and language with the switches (0, 0). In this layout
                                // it feeds the second block of ten rows, indices 10 to 19.
                                ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable((int)CardModel.DAQM904, 0, 0, lang);
                                // The (1, 0) table, which this layout binds to rows 20 and up.
                                ScanSlot2Function_CurrentTable[2] = GetFunctionTable((int)CardModel.DAQM904, 1, 0, lang);


                                // The alarm tables are single fields, not per-slot entries.
                                // Rebuilding them here in the chosen language therefore replaces
                                // the field for everything that reads it, not only for this grid.
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                // Built with the same leading argument 0 as the alarm-mode table.
                                // Both alarm tables are bound to every visited row, whichever
                                // function table that row gets.
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                // Visits rows 0 up to one less than
                                // Global.ScanSlot2TotalChannel[2]. A count of 0 or less skips the
                                // loop and leaves the cells as they were. A count above the grid's
                                // row count throws when Rows is indexed.
                                for (int iCnt = 0; iCnt < Global.ScanSlot2TotalChannel[2]; iCnt++)
                                {
                                    // Column 3 holds the function, column 11 the alarm mode and
                                    // column 14 the alarm output. The explicit cast throws
                                    // InvalidCastException if a cell in one of those columns is
                                    // not a combo cell, and the catch block reports it.
                                    DataGridViewComboBoxCell cellFunc = (DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[iCnt].Cells[3];
                                    // The row index doubles as the channel index: row iCnt is
                                    // paired with Global.ScanSlot2ChannelParameter[2, iCnt]
                                    // further down.
                                    DataGridViewComboBoxCell cellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[11];
                                    DataGridViewComboBoxCell cellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[14];

                                    // A loop starting at 0 always meets the lower bound, so only
                                    // iCnt < 20 decides. Rows 0 to 19 take this branch, and rows
                                    // 20 and above take the else branch.
                                    if (iCnt >= 0 && iCnt < 20)
                                    {
                                        // The 1~10 comment counts channels from 1, while iCnt
                                        // counts from 0. So iCnt 9 is channel 10 and still gets
                                        // the full table, and iCnt 10 is channel 11 and gets the
                                        // NoOHM4 table.
                                        if (iCnt < 10) //1~10
                                            cellFunc.DataSource = ScanSlot2FunctionTable[2];
                                        else //最後10個
                                            cellFunc.DataSource = ScanSlot2FunctionNoOHM4Table[2];

                                        // Set on the cell's own style, so it applies to this cell
                                        // alone and overrides the column's or grid's default font.
                                        cellFunc.Style.Font = Global.myFontCHT_9_75;
                                        // NullValue is what DataGridView shows while a cell holds
                                        // no value, so this sets the placeholder text. The stored
                                        // function, cast to int, picks the matching entry from
                                        // FunctionCHTString. A value outside that array's bounds
                                        // throws IndexOutOfRangeException and ends the loop at
                                        // this row.
                                        cellFunc.Style.NullValue = FunctionCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];
                                        //Alarm Mode
                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                        // The alarm-mode placeholder follows the same rule:
                                        // AlarmModeCHTString is indexed by the stored AlarmMode
                                        // value of this channel.
                                        cellAlarmMode.Style.NullValue = AlarmModeCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];
                                        //Alarm out
                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                        // Last of the three cells for this row. Once it is set,
                                        // the loop moves to the next channel with all three
                                        // columns in the chosen language.
                                        cellAlarmOut.Style.NullValue = AlarmOutCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                    }
                                    else
                                    {
                                        // Rows 20 and up in this layout are offered the (1, 0)
                                        // table instead of either of the first two.
                                        cellFunc.DataSource = ScanSlot2Function_CurrentTable[2];
                                        cellFunc.Style.Font = Global.myFontCHT_9_75;
                                        // The placeholder still comes from FunctionCHTString, the
                                        // same array used for rows 0 to 19. The stored function
                                        // value must be a valid index into it, whichever table
                                        // feeds the drop-down.
                                        cellFunc.Style.NullValue = FunctionCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];


                                        // Alarm-mode and alarm-out handling is the same for both
                                        // row groups; only the function source differs.
                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                    }

                                }
                                #endregion
                                // Leaves the model switch. The language switch is then left by the
                                // break after the last model case.
                                break;
                            // DAQM905 layout: rows 0 to 9 take the full table and every later row
                            // the NoOHM4 table. This model has no third row group.
                            case (int)CardModel.DAQM905:
                                #region
                                // Same three builds as for DAQM904 with DAQM905 passed as the
                                // model, so the contents depend on how GetFunctionTable treats
                                // this model.
                                ScanSlot2FunctionTable[2] = GetFunctionTable((int)CardModel.DAQM905, 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable((int)CardModel.DAQM905, 0, 0, lang);
                                ScanSlot2Function_CurrentTable[2] = GetFunctionTable((int)CardModel.DAQM905, 1, 0, lang);


                                // The alarm tables are rebuilt in every model case, so a language
                                // change refreshes the alarm lists whatever the function layout
                                // is.
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                // The loop bound and the if below use the same count, so every
                                // visited row enters the if. With 16 channels, for example, rows 0
                                // to 9 get the full table and rows 10 to 15 the NoOHM4 table.
                                for (int iCnt = 0; iCnt < Global.ScanSlot2TotalChannel[2]; iCnt++)
                                {
                                    DataGridViewComboBoxCell cellFunc = (DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[iCnt].Cells[3];
                                    DataGridViewComboBoxCell cellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[11];
                                    DataGridViewComboBoxCell cellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[14];

                                    // Holds for each row the loop visits, since iCnt starts at 0
                                    // and stops below this same count.
                                    if (iCnt >= 0 && iCnt < Global.ScanSlot2TotalChannel[2])
                                    {
                                        // The split sits at ten whatever the channel count. With a
                                        // count of 8, no row reaches the NoOHM4 table.
                                        if (iCnt < 10) //1~10
                                            cellFunc.DataSource = ScanSlot2FunctionTable[2];
                                        else //最後10個
                                            cellFunc.DataSource = ScanSlot2FunctionNoOHM4Table[2];

                                        cellFunc.Style.Font = Global.myFontCHT_9_75;
                                        // Placeholder lookup by the stored function value in
                                        // FunctionCHTString. Every model except DAQM911 and
                                        // DAQM912 reads this array.
                                        cellFunc.Style.NullValue = FunctionCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];
                                        //Alarm Mode
                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];
                                        //Alarm out
                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                    }
                                }
                                #endregion
                                break;
                            // DAQM906 layout: a single group in which every row, from 0 up to the
                            // channel count, takes the full (0, 1) table.
                            case (int)CardModel.DAQM906:
                                #region
                                ScanSlot2FunctionTable[2] = GetFunctionTable((int)CardModel.DAQM906, 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable((int)CardModel.DAQM906, 0, 0, lang);
                                ScanSlot2Function_CurrentTable[2] = GetFunctionTable((int)CardModel.DAQM906, 1, 0, lang);


                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                // With no split, the row index only decides which channel
                                // parameters are read, not which table is bound.
                                for (int iCnt = 0; iCnt < Global.ScanSlot2TotalChannel[2]; iCnt++)
                                {
                                    DataGridViewComboBoxCell cellFunc = (DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[iCnt].Cells[3];
                                    DataGridViewComboBoxCell cellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[11];
                                    DataGridViewComboBoxCell cellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[14];

                                    if (iCnt >= 0 && iCnt < Global.ScanSlot2TotalChannel[2])
                                    {
                                        // Every row of this card gets the same table object, so
                                        // all of its function drop-downs offer identical choices.
                                        cellFunc.DataSource = ScanSlot2FunctionTable[2];
                                        cellFunc.Style.Font = Global.myFontCHT_9_75;
                                        // With 12 channels, for example, rows 0 to 11 each read
                                        // their own stored function but share the one list.
                                        cellFunc.Style.NullValue = FunctionCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];
                                        //Alarm Mode
                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];
                                        //Alarm out
                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                    }
                                }
                                #endregion
                                break;
                            // DAQM909 layout: the split moves to eight, so rows 0 to 7 take the
                            // full table and rows 8 onward the NoOHM4 table.
                            case (int)CardModel.DAQM909:
                                #region
                                ScanSlot2FunctionTable[2] = GetFunctionTable((int)CardModel.DAQM909, 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable((int)CardModel.DAQM909, 0, 0, lang);
                                ScanSlot2Function_CurrentTable[2] = GetFunctionTable((int)CardModel.DAQM909, 1, 0, lang);


                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                // Bounded by the stored channel count, like the DAQM904 to DAQM906
                                // cases.
                                for (int iCnt = 0; iCnt < Global.ScanSlot2TotalChannel[2]; iCnt++)
                                {
                                    DataGridViewComboBoxCell cellFunc = (DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[iCnt].Cells[3];
                                    DataGridViewComboBoxCell cellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[11];
                                    DataGridViewComboBoxCell cellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[14];

                                    if (iCnt >= 0 &&  iCnt < Global.ScanSlot2TotalChannel[2])
                                    {
                                        // The 1~8 comment again counts from 1: iCnt 7 is channel 8
                                        // and gets the full table, and iCnt 8 is channel 9 and
                                        // gets the NoOHM4 table. With a channel count of 16, eight
                                        // rows fall on each side.
                                        if (iCnt < 8) //1~8
                                            cellFunc.DataSource = ScanSlot2FunctionTable[2];
                                        else //最後8個
                                            cellFunc.DataSource = ScanSlot2FunctionNoOHM4Table[2];

                                        cellFunc.Style.Font = Global.myFontCHT_9_75;
                                        // Same placeholder rule as the other split layouts, read
                                        // from FunctionCHTString.
                                        cellFunc.Style.NullValue = FunctionCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];
                                        //Alarm Mode
                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];
                                        //Alarm out
                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                    }
                                }
                                #endregion
                                break;
                            // DAQM910 layout has three groups: rows 0 to 3 take the full table,
                            // rows 4 to 7 the NoOHM4 table, and rows 8 and up the (1, 0) table.
                            case (int)CardModel.DAQM910:
                                #region
                                ScanSlot2FunctionTable[2] = GetFunctionTable((int)CardModel.DAQM910, 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable((int)CardModel.DAQM910, 0, 0, lang);
                                ScanSlot2Function_CurrentTable[2] = GetFunctionTable((int)CardModel.DAQM910, 1, 0, lang);


                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                // The loop runs to the stored channel count, while the fixed 8 in
                                // the if below decides the group.
                                for (int iCnt = 0; iCnt < Global.ScanSlot2TotalChannel[2]; iCnt++)
                                {
                                    DataGridViewComboBoxCell cellFunc = (DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[iCnt].Cells[3];
                                    DataGridViewComboBoxCell cellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[11];
                                    DataGridViewComboBoxCell cellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[14];

                                    // Only iCnt < 8 decides here. With a channel count of 10, rows
                                    // 8 and 9 go to the else branch and get the (1, 0) table.
                                    if (iCnt >= 0 && iCnt < 8)
                                    {
                                        // Inside the first eight rows the split is at four: iCnt 3
                                        // is channel 4 and gets the full table, and iCnt 4 is
                                        // channel 5 and gets the NoOHM4 table.
                                        if (iCnt < 4) //1~4
                                            cellFunc.DataSource = ScanSlot2FunctionTable[2];
                                        else //最後4個
                                            cellFunc.DataSource = ScanSlot2FunctionNoOHM4Table[2];

                                        cellFunc.Style.Font = Global.myFontCHT_9_75;
                                        cellFunc.Style.NullValue = FunctionCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];
                                        //Alarm Mode
                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];
                                        //Alarm out
                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                    }
                                    else
                                    {
                                        // Rows 8 and up in this layout take the (1, 0) table.
                                        // Their placeholder still comes from FunctionCHTString,
                                        // not from the matrix array used for DAQM911 and DAQM912.
                                        cellFunc.DataSource = ScanSlot2Function_CurrentTable[2];
                                        cellFunc.Style.Font = Global.myFontCHT_9_75;
                                        cellFunc.Style.NullValue = FunctionCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];


                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                    }
                                }
                                #endregion
                                break;
                            // DAQM911 layout runs over a fixed 32 rows rather than
                            // Global.ScanSlot2TotalChannel[2]. The grid must therefore hold at
                            // least 32 rows for this model, or indexing Rows throws.
                            case (int)CardModel.DAQM911:
                                #region
                                ScanSlot2FunctionTable[2] = GetFunctionTable((int)CardModel.DAQM911, 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable((int)CardModel.DAQM911, 0, 0, lang);
                                ScanSlot2Function_CurrentTable[2] = GetFunctionTable((int)CardModel.DAQM911, 1, 0, lang);


                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                // A fixed count of 32. Channels 0 to 31 at index 2 are also read
                                // from Global.ScanSlot2ChannelParameter, so its second dimension
                                // needs at least 32 entries.
                                for (int iCnt = 0; iCnt < 32; iCnt++)
                                {
                                    DataGridViewComboBoxCell cellFunc = (DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[iCnt].Cells[3];
                                    DataGridViewComboBoxCell cellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[11];
                                    DataGridViewComboBoxCell cellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[14];

                                    // All 32 rows take the (0, 1) table, with no split by row.
                                    cellFunc.DataSource = ScanSlot2FunctionTable[2];
                                    cellFunc.Style.Font = Global.myFontCHT_9_75;
                                    // The function placeholder comes from MatrixFunctionCHTString
                                    // instead of FunctionCHTString. That array's bounds must cover
                                    // the function values stored for this card.
                                    cellFunc.Style.NullValue = MatrixFunctionCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];
                                    //Alarm Mode
                                    cellAlarmMode.DataSource = ScanAlarmModeTable;
                                    cellAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                    cellAlarmMode.Style.NullValue = AlarmModeCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];
                                    //Alarm out
                                    cellAlarmOut.DataSource = ScanAlarmOutTable;
                                    cellAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                    cellAlarmOut.Style.NullValue = AlarmOutCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                }
                                #endregion
                                break;
                            // DAQM912 layout: the same shape as DAQM911, but with 20 fixed rows
                            // instead of 32.
                            case (int)CardModel.DAQM912:
                                #region
                                ScanSlot2FunctionTable[2] = GetFunctionTable((int)CardModel.DAQM912, 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable((int)CardModel.DAQM912, 0, 0, lang);
                                ScanSlot2Function_CurrentTable[2] = GetFunctionTable((int)CardModel.DAQM912, 1, 0, lang);


                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                // A fixed 20, independent of the stored channel count. Rows past
                                // index 19 are not touched by this case.
                                for (int iCnt = 0; iCnt < 20; iCnt++)
                                {
                                    DataGridViewComboBoxCell cellFunc = (DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[iCnt].Cells[3];
                                    DataGridViewComboBoxCell cellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[11];
                                    DataGridViewComboBoxCell cellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[14];

                                    cellFunc.DataSource = ScanSlot2FunctionTable[2];
                                    cellFunc.Style.Font = Global.myFontCHT_9_75;
                                    // Uses the matrix placeholder array, as in the DAQM911 case.
                                    cellFunc.Style.NullValue = MatrixFunctionCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];
                                    //Alarm Mode
                                    cellAlarmMode.DataSource = ScanAlarmModeTable;
                                    cellAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                    cellAlarmMode.Style.NullValue = AlarmModeCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];
                                    //Alarm out
                                    cellAlarmOut.DataSource = ScanAlarmOutTable;
                                    cellAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                    cellAlarmOut.Style.NullValue = AlarmOutCHTString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                }
                                #endregion
                                break;
                        }
                        // Ends the Traditional Chinese branch. The cells stay as set here, since
                        // the restore lines only move tab selections.
                        break;
                    // Simplified Chinese branch. It has the same seven model cases and row splits
                    // as the branch above, but uses Global.myFontCHS_9_75 and the CHS string
                    // arrays.
                    case Language.CHS://簡體
                        // Model selection from the same index 2 entry. An unlisted model again
                        // leaves the tables and grid unchanged.
                        switch (Global.ScanSlot2CardModel[2])
                        {
                            // DAQM904 again splits at 10 and 20. For example, iCnt 15 gets the
                            // NoOHM4 table and iCnt 20 the (1, 0) table.
                            case (int)CardModel.DAQM904:

                                // lang is passed to each build as well as choosing this branch, so
                                // the tables are built for the same language code that picks the
                                // placeholders below.
                                ScanSlot2FunctionTable[2] = GetFunctionTable((int)CardModel.DAQM904, 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable((int)CardModel.DAQM904, 0, 0, lang);
                                ScanSlot2Function_CurrentTable[2] = GetFunctionTable((int)CardModel.DAQM904, 1, 0, lang);


                                // The shared alarm fields are rebuilt with this lang too,
                                // replacing the versions left by any earlier call.
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                // Bounded by the stored channel count, as in the Traditional
                                // Chinese DAQM904 case.
                                for (int iCnt = 0; iCnt < Global.ScanSlot2TotalChannel[2]; iCnt++)
                                {
                                    DataGridViewComboBoxCell cellFunc = (DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[iCnt].Cells[3];
                                    DataGridViewComboBoxCell cellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[11];
                                    DataGridViewComboBoxCell cellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[14];

                                    // Rows 0 to 19 take this branch; every higher row goes to the
                                    // else branch with the (1, 0) table.
                                    if (iCnt >= 0 && iCnt < 20)
                                    {
                                        // iCnt 0 to 9 are channels 1 to 10 and get the full table;
                                        // iCnt 10 to 19 get the NoOHM4 table.
                                        if (iCnt < 10) //1~10
                                            cellFunc.DataSource = ScanSlot2FunctionTable[2];
                                        else //最後10個
                                            cellFunc.DataSource = ScanSlot2FunctionNoOHM4Table[2];

                                        // The Simplified Chinese font is set on the cell style, so
                                        // it overrides the column's or grid's default font for
                                        // this cell.
                                        cellFunc.Style.Font = Global.myFontCHS_9_75;
                                        // FunctionCHSString is indexed by the same stored value
                                        // that indexes FunctionCHTString in the other branch. A
                                        // value valid for one array must also fit the other when
                                        // the language changes.
                                        cellFunc.Style.NullValue = FunctionCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];
                                        //Alarm Mode
                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                        // Alarm-mode placeholder from AlarmModeCHSString, indexed
                                        // by the stored AlarmMode.
                                        cellAlarmMode.Style.NullValue = AlarmModeCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];
                                        //Alarm out
                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                        // Alarm-out placeholder from AlarmOutCHSString, indexed by
                                        // the stored AlarmOut.
                                        cellAlarmOut.Style.NullValue = AlarmOutCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                    }
                                    else
                                    {
                                        // Rows 20 and up take the (1, 0) table; their alarm cells
                                        // are filled exactly as in the first group.
                                        cellFunc.DataSource = ScanSlot2Function_CurrentTable[2];
                                        cellFunc.Style.Font = Global.myFontCHS_9_75;
                                        cellFunc.Style.NullValue = FunctionCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];


                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                    }
                                }

                                break;
                            // DAQM905 in Simplified Chinese: a 10/rest split with no third group.
                            case (int)CardModel.DAQM905:

                                ScanSlot2FunctionTable[2] = GetFunctionTable((int)CardModel.DAQM905, 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable((int)CardModel.DAQM905, 0, 0, lang);
                                ScanSlot2Function_CurrentTable[2] = GetFunctionTable((int)CardModel.DAQM905, 1, 0, lang);


                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                // With 20 channels, for example, ten rows fall on each side of the
                                // split below.
                                for (int iCnt = 0; iCnt < Global.ScanSlot2TotalChannel[2]; iCnt++)
                                {
                                    DataGridViewComboBoxCell cellFunc = (DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[iCnt].Cells[3];
                                    DataGridViewComboBoxCell cellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[11];
                                    DataGridViewComboBoxCell cellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[14];
                                    // True for every row the loop visits, so the NoOHM4 split
                                    // below is the only thing that varies.
                                    if (iCnt >= 0 && iCnt < Global.ScanSlot2TotalChannel[2])
                                    {
                                        if (iCnt < 10) //1~10
                                            cellFunc.DataSource = ScanSlot2FunctionTable[2];
                                        else //最後10個
                                            cellFunc.DataSource = ScanSlot2FunctionNoOHM4Table[2];

                                        cellFunc.Style.Font = Global.myFontCHS_9_75;
                                        cellFunc.Style.NullValue = FunctionCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];
                                        //Alarm Mode
                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];
                                        //Alarm out
                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                    }
                                }
                                break;
                            // DAQM906 in Simplified Chinese: one table for every row.
                            case (int)CardModel.DAQM906:
                                ScanSlot2FunctionTable[2] = GetFunctionTable((int)CardModel.DAQM906, 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable((int)CardModel.DAQM906, 0, 0, lang);
                                ScanSlot2Function_CurrentTable[2] = GetFunctionTable((int)CardModel.DAQM906, 1, 0, lang);


                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                // The stored channel count alone bounds the rows changed.
                                for (int iCnt = 0; iCnt < Global.ScanSlot2TotalChannel[2]; iCnt++)
                                {
                                    DataGridViewComboBoxCell cellFunc = (DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[iCnt].Cells[3];
                                    DataGridViewComboBoxCell cellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[11];
                                    DataGridViewComboBoxCell cellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[14];

                                    if (iCnt >= 0 && iCnt < Global.ScanSlot2TotalChannel[2])
                                    {
                                        // Same full table on each row; no per-row choice is made
                                        // for this card.
                                        cellFunc.DataSource = ScanSlot2FunctionTable[2];
                                        cellFunc.Style.Font = Global.myFontCHS_9_75;
                                        cellFunc.Style.NullValue = FunctionCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];
                                        //Alarm Mode
                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];
                                        //Alarm out
                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                    }
                                }
                                break;
                            // DAQM909 in Simplified Chinese: the split sits at eight.
                            case (int)CardModel.DAQM909:
                                ScanSlot2FunctionTable[2] = GetFunctionTable((int)CardModel.DAQM909, 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable((int)CardModel.DAQM909, 0, 0, lang);
                                ScanSlot2Function_CurrentTable[2] = GetFunctionTable((int)CardModel.DAQM909, 1, 0, lang);


                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                for (int iCnt = 0; iCnt < Global.ScanSlot2TotalChannel[2]; iCnt++)
                                {
                                    DataGridViewComboBoxCell cellFunc = (DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[iCnt].Cells[3];
                                    DataGridViewComboBoxCell cellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[11];
                                    DataGridViewComboBoxCell cellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[14];

                                    if (iCnt >= 0 && iCnt < Global.ScanSlot2TotalChannel[2])
                                    {
                                        // iCnt 7 is the last row given the full table; iCnt 8 and
                                        // later get the NoOHM4 table.
                                        if (iCnt < 8) //1~8
                                            cellFunc.DataSource = ScanSlot2FunctionTable[2];
                                        else //最後8個
                                            cellFunc.DataSource = ScanSlot2FunctionNoOHM4Table[2];

                                        cellFunc.Style.Font = Global.myFontCHS_9_75;
                                        cellFunc.Style.NullValue = FunctionCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];
                                        //Alarm Mode
                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];
                                        //Alarm out
                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                    }
                                }

                                break;
                            // DAQM910 in Simplified Chinese: groups of four, four, and the rest.
                            case (int)CardModel.DAQM910:
                                ScanSlot2FunctionTable[2] = GetFunctionTable((int)CardModel.DAQM910, 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable((int)CardModel.DAQM910, 0, 0, lang);
                                ScanSlot2Function_CurrentTable[2] = GetFunctionTable((int)CardModel.DAQM910, 1, 0, lang);


                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                for (int iCnt = 0; iCnt < Global.ScanSlot2TotalChannel[2]; iCnt++)
                                {
                                    DataGridViewComboBoxCell cellFunc = (DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[iCnt].Cells[3];
                                    DataGridViewComboBoxCell cellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[11];
                                    DataGridViewComboBoxCell cellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[14];

                                    // Rows 8 and up skip this branch and get the (1, 0) table in
                                    // the else below.
                                    if (iCnt >= 0 && iCnt < 8)
                                    {
                                        // iCnt 0 to 3 get the full table, and iCnt 4 to 7 the
                                        // NoOHM4 table.
                                        if (iCnt < 4) //1~4
                                            cellFunc.DataSource = ScanSlot2FunctionTable[2];
                                        else //最後4個
                                            cellFunc.DataSource = ScanSlot2FunctionNoOHM4Table[2];

                                        cellFunc.Style.Font = Global.myFontCHS_9_75;
                                        cellFunc.Style.NullValue = FunctionCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];
                                        //Alarm Mode
                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];
                                        //Alarm out
                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                    }
                                    else
                                    {
                                        // With a channel count of 12, for example, rows 8 to 11
                                        // reach this branch.
                                        cellFunc.DataSource = ScanSlot2Function_CurrentTable[2];
                                        cellFunc.Style.Font = Global.myFontCHS_9_75;
                                        cellFunc.Style.NullValue = FunctionCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];


                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                    }
                                }
                                break;
                            // DAQM911 in Simplified Chinese: 32 fixed rows, all with the (0, 1)
                            // table.
                            case (int)CardModel.DAQM911:

                                ScanSlot2FunctionTable[2] = GetFunctionTable((int)CardModel.DAQM911, 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable((int)CardModel.DAQM911, 0, 0, lang);
                                ScanSlot2Function_CurrentTable[2] = GetFunctionTable((int)CardModel.DAQM911, 1, 0, lang);


                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                // A fixed 32 again, so the grid and the parameter array must both
                                // reach index 31.
                                for (int iCnt = 0; iCnt < 32; iCnt++)
                                {
                                    DataGridViewComboBoxCell cellFunc = (DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[iCnt].Cells[3];
                                    DataGridViewComboBoxCell cellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[11];
                                    DataGridViewComboBoxCell cellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[14];

                                    cellFunc.DataSource = ScanSlot2FunctionTable[2];
                                    cellFunc.Style.Font = Global.myFontCHS_9_75;
                                    // The matrix placeholder array, MatrixFunctionCHSString,
                                    // replaces FunctionCHSString for this card.
                                    cellFunc.Style.NullValue = MatrixFunctionCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];
                                    //Alarm Mode
                                    cellAlarmMode.DataSource = ScanAlarmModeTable;
                                    cellAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                    cellAlarmMode.Style.NullValue = AlarmModeCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];
                                    //Alarm out
                                    cellAlarmOut.DataSource = ScanAlarmOutTable;
                                    cellAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                    cellAlarmOut.Style.NullValue = AlarmOutCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                }
                                break;
                            // DAQM912 in Simplified Chinese: 20 fixed rows, with the same handling
                            // as DAQM911.
                            case (int)CardModel.DAQM912:
                                ScanSlot2FunctionTable[2] = GetFunctionTable((int)CardModel.DAQM912, 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable((int)CardModel.DAQM912, 0, 0, lang);
                                ScanSlot2Function_CurrentTable[2] = GetFunctionTable((int)CardModel.DAQM912, 1, 0, lang);


                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                // Independent of Global.ScanSlot2TotalChannel[2]; indices 0 to 19
                                // only.
                                for (int iCnt = 0; iCnt < 20; iCnt++)
                                {
                                    DataGridViewComboBoxCell cellFunc = (DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[iCnt].Cells[3];
                                    DataGridViewComboBoxCell cellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[11];
                                    DataGridViewComboBoxCell cellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[14];

                                    cellFunc.DataSource = ScanSlot2FunctionTable[2];
                                    cellFunc.Style.Font = Global.myFontCHS_9_75;
                                    // Matrix placeholder text for this card as well.
                                    cellFunc.Style.NullValue = MatrixFunctionCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];
                                    //Alarm Mode
                                    cellAlarmMode.DataSource = ScanAlarmModeTable;
                                    cellAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                    cellAlarmMode.Style.NullValue = AlarmModeCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];
                                    //Alarm out
                                    cellAlarmOut.DataSource = ScanAlarmOutTable;
                                    cellAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                    cellAlarmOut.Style.NullValue = AlarmOutCHSString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                }
                                break;
                        }
                        // Ends the Simplified Chinese branch.
                        break;
                    // English branch: Global.myFontArialN_9_75 with FunctionString,
                    // MatrixFunctionString, AlarmModeString and AlarmOutString.
                    case Language.ENG: //英文
                    // Also taken by every lang value other than CHT and CHS, so an unexpected code
                    // still gets English text instead of leaving the grid unchanged.
                    default://2018/6/7 Add，當Global.Languare為-1時
                        // Same model cases and row splits as the two Chinese branches.
                        switch (Global.ScanSlot2CardModel[2])
                        {
                            // DAQM904 in English: full table for rows 0 to 9, NoOHM4 for 10 to 19,
                            // and the (1, 0) table from 20 up.
                            case (int)CardModel.DAQM904:

                                // The three index 2 entries are replaced with tables built for
                                // this lang value.
                                ScanSlot2FunctionTable[2] = GetFunctionTable((int)CardModel.DAQM904, 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable((int)CardModel.DAQM904, 0, 0, lang);
                                ScanSlot2Function_CurrentTable[2] = GetFunctionTable((int)CardModel.DAQM904, 1, 0, lang);


                                // The shared alarm fields are rebuilt for this lang value as well.
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                for (int iCnt = 0; iCnt < Global.ScanSlot2TotalChannel[2]; iCnt++)
                                {
                                    DataGridViewComboBoxCell cellFunc = (DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[iCnt].Cells[3];
                                    DataGridViewComboBoxCell cellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[11];
                                    DataGridViewComboBoxCell cellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[14];
                                    // The if's lower bound is always met, so this test reduces to
                                    // iCnt < 20.
                                    if (iCnt >= 0 && iCnt < 20)
                                    {
                                        // iCnt 10 is channel 11, the first row given the NoOHM4
                                        // table.
                                        if (iCnt < 10) //1~10
                                            cellFunc.DataSource = ScanSlot2FunctionTable[2];
                                        else //最後10個
                                            cellFunc.DataSource = ScanSlot2FunctionNoOHM4Table[2];

                                        // Placeholder text in this branch is drawn with
                                        // Global.myFontArialN_9_75.
                                        cellFunc.Style.Font = Global.myFontArialN_9_75;
                                        // FunctionString is indexed by the stored function value,
                                        // the same index rule as the Chinese arrays.
                                        cellFunc.Style.NullValue = FunctionString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];
                                        //Alarm Mode
                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];
                                        //Alarm out
                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                    }
                                    else
                                    {
                                        // Rows 20 and up take the (1, 0) table, with English
                                        // placeholders.
                                        cellFunc.DataSource = ScanSlot2Function_CurrentTable[2];
                                        cellFunc.Style.Font = Global.myFontArialN_9_75;
                                        cellFunc.Style.NullValue = FunctionString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];


                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                    }
                                }

                                break;
                            // DAQM905 in English: split at ten, no third group.
                            case (int)CardModel.DAQM905:

                                ScanSlot2FunctionTable[2] = GetFunctionTable((int)CardModel.DAQM905, 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable((int)CardModel.DAQM905, 0, 0, lang);
                                ScanSlot2Function_CurrentTable[2] = GetFunctionTable((int)CardModel.DAQM905, 1, 0, lang);


                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                // The stored channel count bounds the loop; for 16 channels, rows
                                // 10 to 15 get the NoOHM4 table.
                                for (int iCnt = 0; iCnt < Global.ScanSlot2TotalChannel[2]; iCnt++)
                                {
                                    DataGridViewComboBoxCell cellFunc = (DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[iCnt].Cells[3];
                                    DataGridViewComboBoxCell cellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[11];
                                    DataGridViewComboBoxCell cellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[14];

                                    // Always true inside this loop.
                                    if (iCnt >= 0 && iCnt < Global.ScanSlot2TotalChannel[2])
                                    {
                                        if (iCnt < 10) //1~10
                                            cellFunc.DataSource = ScanSlot2FunctionTable[2];
                                        else //最後10個
                                            cellFunc.DataSource = ScanSlot2FunctionNoOHM4Table[2];

                                        cellFunc.Style.Font = Global.myFontArialN_9_75;
                                        cellFunc.Style.NullValue = FunctionString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];
                                        //Alarm Mode
                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];
                                        //Alarm out
                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                    }
                                }

                                break;
                            // DAQM906 in English: one table for every row.
                            case (int)CardModel.DAQM906:

                                ScanSlot2FunctionTable[2] = GetFunctionTable((int)CardModel.DAQM906, 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable((int)CardModel.DAQM906, 0, 0, lang);
                                ScanSlot2Function_CurrentTable[2] = GetFunctionTable((int)CardModel.DAQM906, 1, 0, lang);


                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                for (int iCnt = 0; iCnt < Global.ScanSlot2TotalChannel[2]; iCnt++)
                                {
                                    DataGridViewComboBoxCell cellFunc = (DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[iCnt].Cells[3];
                                    DataGridViewComboBoxCell cellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[11];
                                    DataGridViewComboBoxCell cellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[14];

                                    if (iCnt >= 0 && iCnt < Global.ScanSlot2TotalChannel[2])
                                    {
                                        // Every visited row gets the same full table.
                                        cellFunc.DataSource = ScanSlot2FunctionTable[2];
                                        cellFunc.Style.Font = Global.myFontArialN_9_75;
                                        cellFunc.Style.NullValue = FunctionString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];
                                        //Alarm Mode
                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];
                                        //Alarm out
                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                    }
                                }

                                break;
                            // DAQM909 in English: split at eight.
                            case (int)CardModel.DAQM909:
                                ScanSlot2FunctionTable[2] = GetFunctionTable((int)CardModel.DAQM909, 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable((int)CardModel.DAQM909, 0, 0, lang);
                                ScanSlot2Function_CurrentTable[2] = GetFunctionTable((int)CardModel.DAQM909, 1, 0, lang);


                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                for (int iCnt = 0; iCnt < Global.ScanSlot2TotalChannel[2]; iCnt++)
                                {
                                    DataGridViewComboBoxCell cellFunc = (DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[iCnt].Cells[3];
                                    DataGridViewComboBoxCell cellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[11];
                                    DataGridViewComboBoxCell cellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[14];
                                    if (iCnt >= 0 && iCnt < Global.ScanSlot2TotalChannel[2])
                                    {
                                        // iCnt 8 is channel 9, the first row given the NoOHM4
                                        // table.
                                        if (iCnt < 8) //1~8
                                            cellFunc.DataSource = ScanSlot2FunctionTable[2];
                                        else //最後8個
                                            cellFunc.DataSource = ScanSlot2FunctionNoOHM4Table[2];

                                        cellFunc.Style.Font = Global.myFontArialN_9_75;
                                        cellFunc.Style.NullValue = FunctionString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];
                                        //Alarm Mode
                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];
                                        //Alarm out
                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                    }
                                }

                                break;
                            // DAQM910 in English: four, four, then the rest.
                            case (int)CardModel.DAQM910:
                                ScanSlot2FunctionTable[2] = GetFunctionTable((int)CardModel.DAQM910, 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable((int)CardModel.DAQM910, 0, 0, lang);
                                ScanSlot2Function_CurrentTable[2] = GetFunctionTable((int)CardModel.DAQM910, 1, 0, lang);


                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                for (int iCnt = 0; iCnt < Global.ScanSlot2TotalChannel[2]; iCnt++)
                                {
                                    DataGridViewComboBoxCell cellFunc = (DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[iCnt].Cells[3];
                                    DataGridViewComboBoxCell cellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[11];
                                    DataGridViewComboBoxCell cellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[14];

                                    // The fixed 8 separates the first two groups from the (1, 0)
                                    // rows.
                                    if (iCnt >= 0 && iCnt < 8)
                                    {
                                        // iCnt 4 is channel 5, the first row given the NoOHM4
                                        // table.
                                        if (iCnt < 4) //1~4
                                            cellFunc.DataSource = ScanSlot2FunctionTable[2];
                                        else //最後4個
                                            cellFunc.DataSource = ScanSlot2FunctionNoOHM4Table[2];

                                        cellFunc.Style.Font = Global.myFontArialN_9_75;
                                        cellFunc.Style.NullValue = FunctionString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];
                                        //Alarm Mode
                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];
                                        //Alarm out
                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                    }
                                    else
                                    {
                                        // Rows 8 and up get the (1, 0) table, with FunctionString
                                        // placeholders.
                                        cellFunc.DataSource = ScanSlot2Function_CurrentTable[2];
                                        cellFunc.Style.Font = Global.myFontArialN_9_75;
                                        cellFunc.Style.NullValue = FunctionString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];


                                        cellAlarmMode.DataSource = ScanAlarmModeTable;
                                        cellAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmMode.Style.NullValue = AlarmModeString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];

                                        cellAlarmOut.DataSource = ScanAlarmOutTable;
                                        cellAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                        cellAlarmOut.Style.NullValue = AlarmOutString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                    }
                                }
                                break;
                            // DAQM911 in English: 32 fixed rows, with matrix placeholder text.
                            case (int)CardModel.DAQM911:

                                ScanSlot2FunctionTable[2] = GetFunctionTable((int)CardModel.DAQM911, 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable((int)CardModel.DAQM911, 0, 0, lang);
                                ScanSlot2Function_CurrentTable[2] = GetFunctionTable((int)CardModel.DAQM911, 1, 0, lang);


                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                // A fixed 32 rows, as in the other two languages.
                                for (int iCnt = 0; iCnt < 32; iCnt++)
                                {
                                    DataGridViewComboBoxCell cellFunc = (DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[iCnt].Cells[3];
                                    DataGridViewComboBoxCell cellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[11];
                                    DataGridViewComboBoxCell cellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[14];

                                    cellFunc.DataSource = ScanSlot2FunctionTable[2];
                                    cellFunc.Style.Font = Global.myFontArialN_9_75;
                                    // MatrixFunctionString is indexed by the stored function value
                                    // for each of the 32 channels.
                                    cellFunc.Style.NullValue = MatrixFunctionString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];
                                    //Alarm Mode
                                    cellAlarmMode.DataSource = ScanAlarmModeTable;
                                    cellAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                    cellAlarmMode.Style.NullValue = AlarmModeString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];
                                    //Alarm out
                                    cellAlarmOut.DataSource = ScanAlarmOutTable;
                                    cellAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                    cellAlarmOut.Style.NullValue = AlarmOutString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                }
                                break;
                            // DAQM912 in English: 20 fixed rows, with matrix placeholder text.
                            case (int)CardModel.DAQM912:

                                ScanSlot2FunctionTable[2] = GetFunctionTable((int)CardModel.DAQM912, 0, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[2] = GetFunctionTable((int)CardModel.DAQM912, 0, 0, lang);
                                ScanSlot2Function_CurrentTable[2] = GetFunctionTable((int)CardModel.DAQM912, 1, 0, lang);


                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                // Indices 0 to 19 only, whatever the stored channel count is.
                                for (int iCnt = 0; iCnt < 20; iCnt++)
                                {
                                    DataGridViewComboBoxCell cellFunc = (DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[iCnt].Cells[3];
                                    DataGridViewComboBoxCell cellAlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[11];
                                    DataGridViewComboBoxCell cellAlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[iCnt].Cells[14];

                                    cellFunc.DataSource = ScanSlot2FunctionTable[2];
                                    cellFunc.Style.Font = Global.myFontArialN_9_75;
                                    // The matrix array supplies the function placeholder here too.
                                    cellFunc.Style.NullValue = MatrixFunctionString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].Function];
                                    //Alarm Mode
                                    cellAlarmMode.DataSource = ScanAlarmModeTable;
                                    cellAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                    cellAlarmMode.Style.NullValue = AlarmModeString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmMode];
                                    //Alarm out
                                    cellAlarmOut.DataSource = ScanAlarmOutTable;
                                    cellAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                    cellAlarmOut.Style.NullValue = AlarmOutString[(int)Global.ScanSlot2ChannelParameter[2, iCnt].AlarmOut];
                                }
                                break;
                        }
                        // Ends the English and fallback branch.
                        break;
                }

            }
            catch (Exception error)
            {
                // The message title follows Global.Languare rather than the lang argument, and any
                // value other than CHT and CHS falls back to the English title. Tables and rows
                // already changed before the exception keep their new state.
                switch (Global.Languare)
                {
                    case Language.CHT://中文  
                        // error.Message is shown unchanged, under a Traditional Chinese title,
                        // with the Hand icon and a single OK button; the call returns once the box
                        // is closed.
                        MessageBox.Show(error.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case Language.CHS://簡體
                        // Same message under the Simplified Chinese title.
                        MessageBox.Show(error.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case Language.ENG://英文
                    default: //2018/6/7 Add，當Global.Languare為-1時
                        // Same message under the English title, also used when Global.Languare
                        // holds an unlisted value.
                        MessageBox.Show(error.Message, "ERROR", MessageBoxButtons.OK,MessageBoxIcon.Hand);
                        break;
                }
                // Control.Invoke runs the FormTopMostHandler delegate for FormTopMost on the
                // form's UI thread and waits for it to finish; this first call passes true.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                // Called with false right after the call with true, so false is the last value
                // handed to FormTopMost.
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
            // Reached after the try block completes or after the catch block has shown its
            // message, so the outer tab returns to its saved page either way. A reattached
            // Instrument3TabPage stays attached.
            InstrumentTabControl.SelectedIndex = intTabIndex; //最後回復設定
            // Restored after the outer tab. Nothing here undoes cell changes, so rows updated
            // before any exception keep their new sources and placeholders.
            SlotConfigure3.SelectedIndex = tabSlotSelectedIndex; //最後回復設定
        }
        #endregion
    }
}
