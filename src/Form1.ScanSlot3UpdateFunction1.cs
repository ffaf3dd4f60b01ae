/*
 * Rebuilds the drop-down choices of the slot 3 channel grid for the chosen display language and
 * the card model stored for slot 3. It first makes the instrument tab and slot index 2 current. It
 * then picks a language branch and, inside it, a card-model case that builds the function,
 * alarm-mode and alarm-output tables through GetFunctionTable, GetAlarmModeTable and
 * GetAlarmOutTable. Each visited row's three combo cells are bound to those tables and given a
 * font and a placeholder text from the stored channel parameters. An exception is reported in a
 * message box, and the tab and slot selections saved at entry are written back afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.VisaNS;

namespace DAQ_Data_Logger
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// lang chooses the branch. 1 selects the CHT branch, 2 the CHS branch, and every other
        /// value, including 0 or a negative number, falls into the English default branch. Only
        /// Global.ScanSlot3CardModel[0] values 1 to 7 have a case. For any other model the inner
        /// switch matches nothing, so no table field or cell changes and only the forced and
        /// restored selections take effect. The method returns nothing; its results are the
        /// reassigned table fields and the updated grid cells.
        /// </summary>
        private void ScanSlot3UpdateFunction1(Int32 lang)
        {
            #region "Setup"

            // Get the Index
            int TabPageIndex = InstrumentTabControl.SelectedIndex;
            // Get the Index
            int SlotIndex = SlotConfigure1.SelectedIndex;

            #endregion

            // Everything from forcing the selection to the last cell assignment runs inside this
            // try. An exception from any step ends the update at that point, for example a row
            // index past the grid's row count, or a cell in column 3, 11 or 14 that is not a combo
            // cell. Rows before the failing one keep their new settings and later rows keep
            // whatever they had before.
            try
            {
                // A TabPage whose Parent is null is not part of any tab control. Assigning the
                // parent adds the instrument page back to InstrumentTabControl before an index is
                // selected on the next line.
                if (Instrument1TabPage.Parent == null)
                    Instrument1TabPage.Parent = InstrumentTabControl;
                // Tab 0 is selected whatever was selected before. The previous value is held in
                // TabPageIndex and written back when the method ends.
                InstrumentTabControl.SelectedIndex = 0;
                // Assigning SelectedIndex its current value is not a change. So when index 2 is
                // already selected, the control is first moved to 0. The assignment of 2 that
                // follows is then a real change from another index, and code tied to index changes
                // sees it as one.
                if (SlotConfigure1.SelectedIndex == 2)
                    SlotConfigure1.SelectedIndex = 0;
                // After this line slot index 2 is selected on every path into the switch. The
                // saved SlotIndex replaces it at the end of the method.
                SlotConfigure1.SelectedIndex = 2;

                #region "Language"
                // Only lang is switched on here. The caption of the error box in the catch block
                // follows Global.Languare instead, so the two can differ if those values differ.
                switch (lang)
                {
                    // The English branch passes lang itself to the three table builders rather
                    // than a literal. An unrecognised language value therefore reaches them
                    // unchanged, while the cells in this branch use the Arial font and the English
                    // string arrays whatever that value is.
                    default:     // Eng
                        // Element 0 is used for every slot 3 array read or written in this method.
                        // This covers the card model, the channel count, the three function-table
                        // arrays and the first index of ScanSlot3ChannelParameter.
                        switch (Global.ScanSlot3CardModel[0])
                        {
                            // Model 1 has three bands, worked for 22 channels. Rows 0 to 9 get the
                            // table with the OHM_4 entry, rows 10 to 19 the table without it, and
                            // rows 20 and 21 the current table. With 20 or fewer channels no row
                            // reaches the current table.
                            case (1):
                                // Three function tables are built for each model. The second
                                // argument, 0 here and 1 for the current table, separates the two
                                // main tables from the current one. The third argument, 1 here and
                                // 0 on the next call, is the only difference between the table
                                // with OHM_4 and the one without. Each result replaces what an
                                // earlier call left in element 0 of its array.
                                ScanSlot3FunctionTable[0] = GetFunctionTable(1, 0, 1, lang);
                                // Not support OHM_4
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable(1, 0, 0, lang);
                                // The current table is built for every model, but only the model 1
                                // and model 4 cases bind any row to it.
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable(1, 1, 0, lang);
                                // The alarm-mode and alarm-output tables are single fields, not
                                // per-slot arrays, so each call here replaces the objects those
                                // fields held. A cell bound earlier keeps the object that was its
                                // DataSource when that was set, because reassigning a field does
                                // not touch the cell.
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // The row count comes from Global.ScanSlot3TotalChannel[0].
                                // Rows[i] throws once i reaches the grid's row count, which sends
                                // control to the catch block, so the grid must hold at least that
                                // many rows. A count of zero or less leaves the loop body unrun
                                // and the grid untouched.
                                for (int i = 0; i < Global.ScanSlot3TotalChannel[0]; i++)
                                {
                                    // Cells 3, 11 and 14 of the row are taken as combo cells. Each
                                    // explicit cast throws InvalidCastException if that cell is of
                                    // another type, which also ends the update in the catch block.
                                    DataGridViewComboBoxCell Slot3ScanFunction = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell Slot3ScanAlarmMode = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell Slot3ScanAlarmOut = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[14];

                                    // The i >= 0 half holds for every index the loop produces, so
                                    // the split rests on i < 20. Rows 0 to 19 take this block and
                                    // rows from 20 on take the else block.
                                    if (i >= 0 && i < 20)
                                    {
                                        // Among rows 0 to 19, only rows 0 to 9 are offered the
                                        // table that includes OHM_4. Rows 10 to 19 get the table
                                        // built without it.
                                        if (i < 10)
                                            Slot3ScanFunction.DataSource = ScanSlot3FunctionTable[0];
                                        else
                                            Slot3ScanFunction.DataSource = ScanSlot3FunctionNoOHM4Table[0];
                                        // Font and NullValue are set on the cell's own Style, so
                                        // they affect only this cell. NullValue is the text the
                                        // grid shows while the cell holds no value; here it is the
                                        // name of the channel's stored function.
                                        Slot3ScanFunction.Style.Font = Global.myFontArialN_9_75;
                                        // The stored Function code is used directly as an index
                                        // into FunctionString. A code outside that array's bounds
                                        // throws IndexOutOfRangeException and stops the update in
                                        // the catch block. AlarmMode and AlarmOut are used the
                                        // same way with their own arrays below.
                                        Slot3ScanFunction.Style.NullValue = FunctionString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                        // Every row shares the same alarm-mode table object,
                                        // whichever function table it gets. The same holds below
                                        // for the alarm-output table.
                                        Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                        Slot3ScanAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                        Slot3ScanAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                        // The alarm-output cell is set up like the alarm-mode
                                        // cell: shared table, same font, and a placeholder from
                                        // AlarmOutString indexed by the stored AlarmOut code.
                                        Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                        Slot3ScanAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                        Slot3ScanAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                    }                                        
                                    else
                                    {
                                        // Model 1 rows from 20 up are offered only the current
                                        // table. Their alarm cells are set exactly as in the block
                                        // above.
                                        Slot3ScanFunction.DataSource = ScanSlot3Function_CurrentTable[0];
                                        Slot3ScanFunction.Style.Font = Global.myFontArialN_9_75;
                                        Slot3ScanFunction.Style.NullValue = FunctionString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                        Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                        Slot3ScanAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                        Slot3ScanAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                        Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                        Slot3ScanAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                        Slot3ScanAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                // This break ends only the model switch. The break after that
                                // switch leaves the language switch, and control goes on to the
                                // selection restore after the try/catch.
                                break;
                            // Model 3 has two bands. Rows 0 to 9 get the table with OHM_4 and
                            // every later row, however many there are, the table without it. For
                            // 16 channels, rows 0 to 9 get the first table and rows 10 to 15 the
                            // second. The current table is built but bound to no cell.
                            case (3):
                                ScanSlot3FunctionTable[0] = GetFunctionTable(3, 0, 1, lang);
                                // Not support OHM_4
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable(3, 0, 0, lang);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable(3, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot3TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell Slot3ScanFunction = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell Slot3ScanAlarmMode = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell Slot3ScanAlarmOut = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[14];

                                    // This test repeats the loop bound, so every row the loop
                                    // visits passes it. The band split is made only by the i < 10
                                    // test inside.
                                    if (i >= 0 && i < Global.ScanSlot3TotalChannel[0])
                                    {
                                        if (i < 10)
                                            Slot3ScanFunction.DataSource = ScanSlot3FunctionTable[0];
                                        else
                                            Slot3ScanFunction.DataSource = ScanSlot3FunctionNoOHM4Table[0];
                                        Slot3ScanFunction.Style.Font = Global.myFontArialN_9_75;
                                        Slot3ScanFunction.Style.NullValue = FunctionString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                        Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                        Slot3ScanAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                        Slot3ScanAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                        Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                        Slot3ScanAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                        Slot3ScanAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // Model 5 gives every row the table with OHM_4. For 12 channels, rows
                            // 0 to 11 all get that one table. The table without OHM_4 and the
                            // current table are built but not bound to any cell.
                            case (5):
                                ScanSlot3FunctionTable[0] = GetFunctionTable(5, 0, 1, lang);
                                // Not support OHM_4
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable(5, 0, 0, lang);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable(5, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot3TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell Slot3ScanFunction = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell Slot3ScanAlarmMode = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell Slot3ScanAlarmOut = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[14];

                                    // As in the model 3 case, the condition repeats the loop
                                    // bound, and every row the loop visits passes it.
                                    if (i >= 0 && i < Global.ScanSlot3TotalChannel[0])
                                    {
                                        Slot3ScanFunction.DataSource = ScanSlot3FunctionTable[0];
                                        Slot3ScanFunction.Style.Font = Global.myFontArialN_9_75;
                                        Slot3ScanFunction.Style.NullValue = FunctionString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                        Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                        Slot3ScanAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                        Slot3ScanAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                        Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                        Slot3ScanAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                        Slot3ScanAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // Model 6 has two bands split at 8 rather than 10. For 16 channels,
                            // rows 0 to 7 get the table with OHM_4 and rows 8 to 15 the table
                            // without it. The current table is built but unused.
                            case (6):
                                ScanSlot3FunctionTable[0] = GetFunctionTable(6, 0, 1, lang);
                                // Not support OHM_4
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable(6, 0, 0, lang);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable(6, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot3TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell Slot3ScanFunction = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell Slot3ScanAlarmMode = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell Slot3ScanAlarmOut = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[14];

                                    if (i >= 0 && i < Global.ScanSlot3TotalChannel[0])
                                    {
                                        // Rows 0 to 7 are the only ones offered OHM_4 for this
                                        // model. Every later row gets the table built with third
                                        // argument 0.
                                        if (i < 8)
                                            Slot3ScanFunction.DataSource = ScanSlot3FunctionTable[0];
                                        else
                                            Slot3ScanFunction.DataSource = ScanSlot3FunctionNoOHM4Table[0];
                                        Slot3ScanFunction.Style.Font = Global.myFontArialN_9_75;
                                        Slot3ScanFunction.Style.NullValue = FunctionString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                        Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                        Slot3ScanAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                        Slot3ScanAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                        Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                        Slot3ScanAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                        Slot3ScanAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // Model 4 has the three-band layout of model 1, with the bands moved
                            // to 4 and 8. Worked for 10 channels: rows 0 to 3 get the table with
                            // OHM_4, rows 4 to 7 the table without it, and rows 8 and 9 the
                            // current table.
                            case (4):
                                ScanSlot3FunctionTable[0] = GetFunctionTable(4, 0, 1, lang);
                                // Not support OHM_4
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable(4, 0, 0, lang);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable(4, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (int i = 0; i < Global.ScanSlot3TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell Slot3ScanFunction = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell Slot3ScanAlarmMode = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell Slot3ScanAlarmOut = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[14];

                                    // Rows 0 to 7 enter this block, and the inner test at 4
                                    // divides them between the two main tables. Rows 8 and above
                                    // go to the else block.
                                    if (i >= 0 && i < 8)
                                    {
                                        if (i < 4)
                                            Slot3ScanFunction.DataSource = ScanSlot3FunctionTable[0];
                                        else
                                            Slot3ScanFunction.DataSource = ScanSlot3FunctionNoOHM4Table[0];
                                        Slot3ScanFunction.Style.Font = Global.myFontArialN_9_75;
                                        Slot3ScanFunction.Style.NullValue = FunctionString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                        Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                        Slot3ScanAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                        Slot3ScanAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                        Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                        Slot3ScanAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                        Slot3ScanAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                    }
                                    else
                                    {
                                        // Model 4 rows from 8 up are offered only the current
                                        // table. Their alarm cells get the same tables, font and
                                        // placeholders as the lower rows.
                                        Slot3ScanFunction.DataSource = ScanSlot3Function_CurrentTable[0];
                                        Slot3ScanFunction.Style.Font = Global.myFontArialN_9_75;
                                        Slot3ScanFunction.Style.NullValue = FunctionString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                        Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                        Slot3ScanAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                        Slot3ScanAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                        Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                        Slot3ScanAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                        Slot3ScanAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // Models 2 and 7 take a separate path. Both main tables come from
                            // identical calls with third argument 0, and every row is bound to the
                            // first of them. The placeholder text is taken from
                            // MatrixFunctionString instead of FunctionString.
                            case (2):
                                ScanSlot3FunctionTable[0] = GetFunctionTable(2, 0, 0, lang);
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable(2, 0, 0, lang);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable(2, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // The count is fixed at 32 and does not read
                                // Global.ScanSlot3TotalChannel[0]. The grid must hold at least 32
                                // rows and ScanSlot3ChannelParameter at least 32 entries in its
                                // second dimension, or the loop stops partway in the catch block.
                                for (int i = 0; i < 32; i++)
                                {
                                    DataGridViewComboBoxCell Slot3ScanFunction = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell Slot3ScanAlarmMode = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell Slot3ScanAlarmOut = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[14];

                                    Slot3ScanFunction.DataSource = ScanSlot3FunctionTable[0];
                                    Slot3ScanFunction.Style.Font = Global.myFontArialN_9_75;
                                    // Here the stored Function code indexes MatrixFunctionString,
                                    // so its valid range is set by that array's length, not by
                                    // FunctionString's.
                                    Slot3ScanFunction.Style.NullValue = MatrixFunctionString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                    Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                    Slot3ScanAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                    Slot3ScanAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                    Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                    Slot3ScanAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                    Slot3ScanAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                }
                                break;
                            // Model 7 follows the model 2 pattern with a fixed count of 20 rows
                            // instead of 32. Its tables are built from the model number 7.
                            case (7):
                                ScanSlot3FunctionTable[0] = GetFunctionTable(7, 0, 0, lang);
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable(7, 0, 0, lang);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable(7, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // Only rows 0 to 19 are touched. Any rows past 19 keep whatever
                                // DataSource, font and placeholder an earlier call gave them.
                                for (int i = 0; i < 20; i++)
                                {
                                    DataGridViewComboBoxCell Slot3ScanFunction = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell Slot3ScanAlarmMode = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell Slot3ScanAlarmOut = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[14];

                                    Slot3ScanFunction.DataSource = ScanSlot3FunctionTable[0];
                                    Slot3ScanFunction.Style.Font = Global.myFontArialN_9_75;
                                    Slot3ScanFunction.Style.NullValue = MatrixFunctionString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                    Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                    Slot3ScanAlarmMode.Style.Font = Global.myFontArialN_9_75;
                                    Slot3ScanAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                    Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                    Slot3ScanAlarmOut.Style.Font = Global.myFontArialN_9_75;
                                    Slot3ScanAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                }
                                break;
                        }
                        // Leaves the English branch. C# switch sections do not fall through, so
                        // the CHT and CHS sections below do not run after it.
                        break;
                    // The Traditional Chinese branch repeats the English model cases with three
                    // differences. The literal 1, equal to lang here, is passed as the language
                    // argument, the CHT font is used, and the placeholders come from the CHT
                    // string arrays.
                    case (1):     // CHT
                        switch (Global.ScanSlot3CardModel[0])
                        {
                            case (1):
                                // Same table layout as English model 1; only the language argument
                                // differs.
                                ScanSlot3FunctionTable[0] = GetFunctionTable(1, 0, 1, 1);
                                // Not support OHM_4
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable(1, 0, 0, 1);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable(1, 1, 0, 1);
                                ScanAlarmModeTable = GetAlarmModeTable(0, 1);
                                ScanAlarmOutTable = GetAlarmOutTable(0, 1);
                                for (int i = 0; i < Global.ScanSlot3TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell Slot3ScanFunction = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell Slot3ScanAlarmMode = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell Slot3ScanAlarmOut = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[14];

                                    // Same bands as English model 1. Worked for 22 channels: rows
                                    // 0 to 9 get the full table, 10 to 19 the table without OHM_4,
                                    // and 20 to 21 the current table.
                                    if (i >= 0 && i < 20)
                                    {
                                        if (i < 10)
                                            Slot3ScanFunction.DataSource = ScanSlot3FunctionTable[0];
                                        else
                                            Slot3ScanFunction.DataSource = ScanSlot3FunctionNoOHM4Table[0];
                                        // myFontCHT_9_75 takes the place of the Arial font on each
                                        // of the three cells in this branch.
                                        Slot3ScanFunction.Style.Font = Global.myFontCHT_9_75;
                                        // The placeholder comes from FunctionCHTString, indexed by
                                        // the same stored Function code. That array must cover
                                        // every code in use, or the lookup throws and the update
                                        // stops in the catch block.
                                        Slot3ScanFunction.Style.NullValue = FunctionCHTString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                        Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                        Slot3ScanAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                        Slot3ScanAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                        Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                        Slot3ScanAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                        Slot3ScanAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                    }                                        
                                    else
                                    {
                                        // CHT model 1 rows from 20 up get only the current table,
                                        // with CHT font and strings on all three cells.
                                        Slot3ScanFunction.DataSource = ScanSlot3Function_CurrentTable[0];
                                        Slot3ScanFunction.Style.Font = Global.myFontCHT_9_75;
                                        Slot3ScanFunction.Style.NullValue = FunctionCHTString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                        Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                        Slot3ScanAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                        Slot3ScanAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                        Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                        Slot3ScanAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                        Slot3ScanAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // CHT model 3: rows 0 to 9 are offered OHM_4 and all later rows are
                            // not. The current table is built but unused.
                            case (3):
                                ScanSlot3FunctionTable[0] = GetFunctionTable(3, 0, 1, 1);
                                // Not support OHM_4
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable(3, 0, 0, 1);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable(3, 1, 0, 1);
                                ScanAlarmModeTable = GetAlarmModeTable(0, 1);
                                ScanAlarmOutTable = GetAlarmOutTable(0, 1);
                                for (int i = 0; i < Global.ScanSlot3TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell Slot3ScanFunction = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell Slot3ScanAlarmMode = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell Slot3ScanAlarmOut = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[14];

                                    // Repeats the loop bound, so every row the loop visits enters
                                    // this block.
                                    if (i >= 0 && i < Global.ScanSlot3TotalChannel[0])
                                    {
                                        if (i < 10)
                                            Slot3ScanFunction.DataSource = ScanSlot3FunctionTable[0];
                                        else
                                            Slot3ScanFunction.DataSource = ScanSlot3FunctionNoOHM4Table[0];
                                        Slot3ScanFunction.Style.Font = Global.myFontCHT_9_75;
                                        Slot3ScanFunction.Style.NullValue = FunctionCHTString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                        Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                        Slot3ScanAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                        Slot3ScanAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                        Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                        Slot3ScanAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                        Slot3ScanAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // CHT model 5 binds every row to the table with OHM_4, as in English.
                            case (5):
                                ScanSlot3FunctionTable[0] = GetFunctionTable(5, 0, 1, 1);
                                // Not support OHM_4
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable(5, 0, 0, 1);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable(5, 1, 0, 1);
                                ScanAlarmModeTable = GetAlarmModeTable(0, 1);
                                ScanAlarmOutTable = GetAlarmOutTable(0, 1);
                                for (int i = 0; i < Global.ScanSlot3TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell Slot3ScanFunction = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell Slot3ScanAlarmMode = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell Slot3ScanAlarmOut = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[14];

                                    if (i >= 0 && i < Global.ScanSlot3TotalChannel[0])
                                    {
                                        Slot3ScanFunction.DataSource = ScanSlot3FunctionTable[0];
                                        Slot3ScanFunction.Style.Font = Global.myFontCHT_9_75;
                                        Slot3ScanFunction.Style.NullValue = FunctionCHTString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                        Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                        Slot3ScanAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                        Slot3ScanAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                        Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                        Slot3ScanAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                        Slot3ScanAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // CHT model 6: rows 0 to 7 get the table with OHM_4 and rows from 8 on
                            // the table without it.
                            case (6):
                                ScanSlot3FunctionTable[0] = GetFunctionTable(6, 0, 1, 1);
                                // Not support OHM_4
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable(6, 0, 0, 1);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable(6, 1, 0, 1);
                                ScanAlarmModeTable = GetAlarmModeTable(0, 1);
                                ScanAlarmOutTable = GetAlarmOutTable(0, 1);
                                for (int i = 0; i < Global.ScanSlot3TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell Slot3ScanFunction = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell Slot3ScanAlarmMode = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell Slot3ScanAlarmOut = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[14];

                                    if (i >= 0 && i < Global.ScanSlot3TotalChannel[0])
                                    {
                                        if (i < 8)
                                            Slot3ScanFunction.DataSource = ScanSlot3FunctionTable[0];
                                        else
                                            Slot3ScanFunction.DataSource = ScanSlot3FunctionNoOHM4Table[0];
                                        Slot3ScanFunction.Style.Font = Global.myFontCHT_9_75;
                                        Slot3ScanFunction.Style.NullValue = FunctionCHTString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                        Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                        Slot3ScanAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                        Slot3ScanAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                        Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                        Slot3ScanAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                        Slot3ScanAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // CHT model 4, worked for 10 channels: rows 0 to 3 get the full table,
                            // 4 to 7 the table without OHM_4, and 8 to 9 the current table.
                            case (4):
                                ScanSlot3FunctionTable[0] = GetFunctionTable(4, 0, 1, 1);
                                // Not support OHM_4
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable(4, 0, 0, 1);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable(4, 1, 0, 1);
                                ScanAlarmModeTable = GetAlarmModeTable(0, 1);
                                ScanAlarmOutTable = GetAlarmOutTable(0, 1);
                                for (int i = 0; i < Global.ScanSlot3TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell Slot3ScanFunction = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell Slot3ScanAlarmMode = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell Slot3ScanAlarmOut = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[14];

                                    // Rows 0 to 7 enter this block; rows from 8 on go to the
                                    // current-table block below.
                                    if (i >= 0 && i < 8)
                                    {
                                        if (i < 4)
                                            Slot3ScanFunction.DataSource = ScanSlot3FunctionTable[0];
                                        else
                                            Slot3ScanFunction.DataSource = ScanSlot3FunctionNoOHM4Table[0];
                                        Slot3ScanFunction.Style.Font = Global.myFontCHT_9_75;
                                        Slot3ScanFunction.Style.NullValue = FunctionCHTString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                        Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                        Slot3ScanAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                        Slot3ScanAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                        Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                        Slot3ScanAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                        Slot3ScanAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                    }
                                    else
                                    {
                                        Slot3ScanFunction.DataSource = ScanSlot3Function_CurrentTable[0];
                                        Slot3ScanFunction.Style.Font = Global.myFontCHT_9_75;
                                        Slot3ScanFunction.Style.NullValue = FunctionCHTString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                        Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                        Slot3ScanAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                        Slot3ScanAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                        Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                        Slot3ScanAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                        Slot3ScanAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // CHT models 2 and 7 keep the fixed counts of 32 and 20 rows. Their
                            // placeholders use MatrixFunctionCHTString.
                            case (2):
                                ScanSlot3FunctionTable[0] = GetFunctionTable(2, 0, 0, 1);
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable(2, 0, 0, 1);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable(2, 1, 0, 1);
                                ScanAlarmModeTable = GetAlarmModeTable(0, 1);
                                ScanAlarmOutTable = GetAlarmOutTable(0, 1);
                                for (int i = 0; i < 32; i++)
                                {
                                    DataGridViewComboBoxCell Slot3ScanFunction = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell Slot3ScanAlarmMode = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell Slot3ScanAlarmOut = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[14];

                                    Slot3ScanFunction.DataSource = ScanSlot3FunctionTable[0];
                                    Slot3ScanFunction.Style.Font = Global.myFontCHT_9_75;
                                    // The Function code must lie within MatrixFunctionCHTString's
                                    // bounds for each of the 32 rows.
                                    Slot3ScanFunction.Style.NullValue = MatrixFunctionCHTString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                    Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                    Slot3ScanAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                    Slot3ScanAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                    Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                    Slot3ScanAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                    Slot3ScanAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                }
                                break;
                            // CHT model 7: 20 fixed rows, every row bound to the first function
                            // table.
                            case (7):
                                ScanSlot3FunctionTable[0] = GetFunctionTable(7, 0, 0, 1);
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable(7, 0, 0, 1);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable(7, 1, 0, 1);
                                ScanAlarmModeTable = GetAlarmModeTable(0, 1);
                                ScanAlarmOutTable = GetAlarmOutTable(0, 1);
                                for (int i = 0; i < 20; i++)
                                {
                                    DataGridViewComboBoxCell Slot3ScanFunction = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell Slot3ScanAlarmMode = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell Slot3ScanAlarmOut = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[14];

                                    Slot3ScanFunction.DataSource = ScanSlot3FunctionTable[0];
                                    Slot3ScanFunction.Style.Font = Global.myFontCHT_9_75;
                                    // Same placeholder lookup as CHT model 2, over rows 0 to 19
                                    // only.
                                    Slot3ScanFunction.Style.NullValue = MatrixFunctionCHTString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                    Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                    Slot3ScanAlarmMode.Style.Font = Global.myFontCHT_9_75;
                                    Slot3ScanAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                    Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                    Slot3ScanAlarmOut.Style.Font = Global.myFontCHT_9_75;
                                    Slot3ScanAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                }
                                break;
                        }
                        // Leaves the CHT branch; control goes on to the selection restore.
                        break;
                    // The Simplified Chinese branch passes the literal 2, equal to lang here, to
                    // the builders. It uses the CHS font and the CHS string arrays with the same
                    // model layouts as the other two branches.
                    case (2):     // CHS
                        switch (Global.ScanSlot3CardModel[0])
                        {
                            case (1):
                                // Same three calls as for English model 1, built with language
                                // argument 2.
                                ScanSlot3FunctionTable[0] = GetFunctionTable(1, 0, 1, 2);
                                // Not support OHM_4
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable(1, 0, 0, 2);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable(1, 1, 0, 2);
                                ScanAlarmModeTable = GetAlarmModeTable(0, 2);
                                ScanAlarmOutTable = GetAlarmOutTable(0, 2);
                                for (int i = 0; i < Global.ScanSlot3TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell Slot3ScanFunction = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell Slot3ScanAlarmMode = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell Slot3ScanAlarmOut = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[14];

                                    // Bands as in English model 1: rows 0 to 9 get the full table,
                                    // 10 to 19 the table without OHM_4, and 20 and up the current
                                    // table.
                                    if (i >= 0 && i < 20)
                                    {
                                        if (i < 10)
                                            Slot3ScanFunction.DataSource = ScanSlot3FunctionTable[0];
                                        else
                                            Slot3ScanFunction.DataSource = ScanSlot3FunctionNoOHM4Table[0];
                                        // myFontCHS_9_75 is applied to each of the three cells in
                                        // this branch.
                                        Slot3ScanFunction.Style.Font = Global.myFontCHS_9_75;
                                        Slot3ScanFunction.Style.NullValue = FunctionCHSString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                        Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                        Slot3ScanAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                        Slot3ScanAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                        Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                        Slot3ScanAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                        Slot3ScanAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                    }
                                    else
                                    {
                                        // CHS model 1 rows from 20 up get only the current table.
                                        Slot3ScanFunction.DataSource = ScanSlot3Function_CurrentTable[0];
                                        Slot3ScanFunction.Style.Font = Global.myFontCHS_9_75;
                                        Slot3ScanFunction.Style.NullValue = FunctionCHSString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                        Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                        Slot3ScanAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                        Slot3ScanAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                        Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                        Slot3ScanAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                        Slot3ScanAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // CHS model 3: rows 0 to 9 are offered OHM_4 and all later rows are
                            // not.
                            case (3):
                                ScanSlot3FunctionTable[0] = GetFunctionTable(3, 0, 1, 2);
                                // Not support OHM_4
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable(3, 0, 0, 2);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable(3, 1, 0, 2);
                                ScanAlarmModeTable = GetAlarmModeTable(0, 2);
                                ScanAlarmOutTable = GetAlarmOutTable(0, 2);
                                for (int i = 0; i < Global.ScanSlot3TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell Slot3ScanFunction = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell Slot3ScanAlarmMode = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell Slot3ScanAlarmOut = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[14];

                                    // Repeats the loop bound, so every visited row enters this
                                    // block.
                                    if (i >= 0 && i < Global.ScanSlot3TotalChannel[0])
                                    {
                                        if (i < 10)
                                            Slot3ScanFunction.DataSource = ScanSlot3FunctionTable[0];
                                        else
                                            Slot3ScanFunction.DataSource = ScanSlot3FunctionNoOHM4Table[0];
                                        Slot3ScanFunction.Style.Font = Global.myFontCHS_9_75;
                                        Slot3ScanFunction.Style.NullValue = FunctionCHSString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                        Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                        Slot3ScanAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                        Slot3ScanAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                        Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                        Slot3ScanAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                        Slot3ScanAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // CHS model 5 binds every row to the table with OHM_4.
                            case (5):
                                ScanSlot3FunctionTable[0] = GetFunctionTable(5, 0, 1, 2);
                                // Not support OHM_4
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable(5, 0, 0, 2);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable(5, 1, 0, 2);
                                ScanAlarmModeTable = GetAlarmModeTable(0, 2);
                                ScanAlarmOutTable = GetAlarmOutTable(0, 2);
                                for (int i = 0; i < Global.ScanSlot3TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell Slot3ScanFunction = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell Slot3ScanAlarmMode = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell Slot3ScanAlarmOut = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[14];

                                    if (i >= 0 && i < Global.ScanSlot3TotalChannel[0])
                                    {
                                        Slot3ScanFunction.DataSource = ScanSlot3FunctionTable[0];
                                        Slot3ScanFunction.Style.Font = Global.myFontCHS_9_75;
                                        Slot3ScanFunction.Style.NullValue = FunctionCHSString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                        Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                        Slot3ScanAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                        Slot3ScanAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                        Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                        Slot3ScanAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                        Slot3ScanAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // CHS model 6: rows 0 to 7 get the table with OHM_4 and rows from 8 on
                            // the table without it. For 16 channels that is 8 rows each.
                            case (6):
                                ScanSlot3FunctionTable[0] = GetFunctionTable(6, 0, 1, 2);
                                // Not support OHM_4
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable(6, 0, 0, 2);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable(6, 1, 0, 2);
                                ScanAlarmModeTable = GetAlarmModeTable(0, 2);
                                ScanAlarmOutTable = GetAlarmOutTable(0, 2);
                                for (int i = 0; i < Global.ScanSlot3TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell Slot3ScanFunction = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell Slot3ScanAlarmMode = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell Slot3ScanAlarmOut = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[14];

                                    if (i >= 0 && i < Global.ScanSlot3TotalChannel[0])
                                    {
                                        if (i < 8)
                                            Slot3ScanFunction.DataSource = ScanSlot3FunctionTable[0];
                                        else
                                            Slot3ScanFunction.DataSource = ScanSlot3FunctionNoOHM4Table[0];
                                        Slot3ScanFunction.Style.Font = Global.myFontCHS_9_75;
                                        Slot3ScanFunction.Style.NullValue = FunctionCHSString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                        Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                        Slot3ScanAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                        Slot3ScanAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                        Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                        Slot3ScanAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                        Slot3ScanAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // CHS model 4 uses the bands at 4 and 8, as in the other branches.
                            case (4):
                                ScanSlot3FunctionTable[0] = GetFunctionTable(4, 0, 1, 2);
                                // Not support OHM_4
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable(4, 0, 0, 2);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable(4, 1, 0, 2);
                                ScanAlarmModeTable = GetAlarmModeTable(0, 2);
                                ScanAlarmOutTable = GetAlarmOutTable(0, 2);
                                for (int i = 0; i < Global.ScanSlot3TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell Slot3ScanFunction = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell Slot3ScanAlarmMode = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell Slot3ScanAlarmOut = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[14];

                                    // Rows 0 to 7 enter here, split at 4 between the two main
                                    // tables; rows from 8 on get the current table below.
                                    if (i >= 0 && i < 8)
                                    {
                                        if (i < 4)
                                            Slot3ScanFunction.DataSource = ScanSlot3FunctionTable[0];
                                        else
                                            Slot3ScanFunction.DataSource = ScanSlot3FunctionNoOHM4Table[0];
                                        Slot3ScanFunction.Style.Font = Global.myFontCHS_9_75;
                                        Slot3ScanFunction.Style.NullValue = FunctionCHSString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                        Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                        Slot3ScanAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                        Slot3ScanAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                        Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                        Slot3ScanAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                        Slot3ScanAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                    }
                                    else
                                    {
                                        // CHS model 4 rows from 8 up get only the current table.
                                        Slot3ScanFunction.DataSource = ScanSlot3Function_CurrentTable[0];
                                        Slot3ScanFunction.Style.Font = Global.myFontCHS_9_75;
                                        Slot3ScanFunction.Style.NullValue = FunctionCHSString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                        Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                        Slot3ScanAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                        Slot3ScanAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                        Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                        Slot3ScanAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                        Slot3ScanAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // CHS models 2 and 7 use MatrixFunctionCHSString for the placeholder
                            // and bind every row to the first function table.
                            case (2):
                                ScanSlot3FunctionTable[0] = GetFunctionTable(2, 0, 0, 2);
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable(2, 0, 0, 2);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable(2, 1, 0, 2);
                                ScanAlarmModeTable = GetAlarmModeTable(0, 2);
                                ScanAlarmOutTable = GetAlarmOutTable(0, 2);
                                // Fixed at 32 rows, independent of the stored channel count.
                                for (int i = 0; i < 32; i++)
                                {
                                    DataGridViewComboBoxCell Slot3ScanFunction = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell Slot3ScanAlarmMode = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell Slot3ScanAlarmOut = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[14];

                                    Slot3ScanFunction.DataSource = ScanSlot3FunctionTable[0];
                                    Slot3ScanFunction.Style.Font = Global.myFontCHS_9_75;
                                    // The Function code must fall within MatrixFunctionCHSString's
                                    // bounds or the lookup throws.
                                    Slot3ScanFunction.Style.NullValue = MatrixFunctionCHSString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                    Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                    Slot3ScanAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                    Slot3ScanAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                    Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                    Slot3ScanAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                    Slot3ScanAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                }
                                break;
                            // CHS model 7: same pattern as CHS model 2 over 20 fixed rows.
                            case (7):
                                ScanSlot3FunctionTable[0] = GetFunctionTable(7, 0, 0, 2);
                                ScanSlot3FunctionNoOHM4Table[0] = GetFunctionTable(7, 0, 0, 2);
                                ScanSlot3Function_CurrentTable[0] = GetFunctionTable(7, 1, 0, 2);
                                ScanAlarmModeTable = GetAlarmModeTable(0, 2);
                                ScanAlarmOutTable = GetAlarmOutTable(0, 2);
                                // Rows past 19 are left as an earlier call set them.
                                for (int i = 0; i < 20; i++)
                                {
                                    DataGridViewComboBoxCell Slot3ScanFunction = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell Slot3ScanAlarmMode = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell Slot3ScanAlarmOut = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[14];

                                    Slot3ScanFunction.DataSource = ScanSlot3FunctionTable[0];
                                    Slot3ScanFunction.Style.Font = Global.myFontCHS_9_75;
                                    Slot3ScanFunction.Style.NullValue = MatrixFunctionCHSString[Global.ScanSlot3ChannelParameter[0, i].Function];

                                    Slot3ScanAlarmMode.DataSource = ScanAlarmModeTable;
                                    Slot3ScanAlarmMode.Style.Font = Global.myFontCHS_9_75;
                                    Slot3ScanAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot3ChannelParameter[0, i].AlarmMode];

                                    Slot3ScanAlarmOut.DataSource = ScanAlarmOutTable;
                                    Slot3ScanAlarmOut.Style.Font = Global.myFontCHS_9_75;
                                    Slot3ScanAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot3ChannelParameter[0, i].AlarmOut];
                                }
                                break;
                        }
                        // Leaves the CHS branch, the last of the three language sections.
                        break;
                }
                #endregion
            }

            #region "Error Handler"
            catch (Exception err)
            {

                #region "Language"
                // The caption is chosen by Global.Languare: 1 and 2 pick the two Chinese captions,
                // and 0 or any other value the English one. The body is the exception's Message
                // text in every case.
                switch (Global.Languare)
                {
                    default:     // Eng
                        MessageBox.Show(err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (1):     // CHT
                        MessageBox.Show(err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (2):     // CHS
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                #endregion "Language"

                // Invoke runs FormTopMost through the FormTopMostHandler delegate on the thread
                // that owns the form's handle and waits for it to return. It is called with true
                // and then false, back to back. If either call throws, the exception leaves the
                // catch block and the selection restore below does not run.
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);

            }
            #endregion

            // Return the indexies
            InstrumentTabControl.SelectedIndex = TabPageIndex;
            // The tab index and then the slot index are restored, so the view returns to what it
            // was on entry. If the saved values differ from the forced 0 and 2, each assignment is
            // a real index change again.
            SlotConfigure1.SelectedIndex = SlotIndex;

        }

    }
}
