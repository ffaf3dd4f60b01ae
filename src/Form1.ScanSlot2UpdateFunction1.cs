/*
 * Rebuilds the drop-down lists and displayed text of the function, alarm-mode and alarm-output
 * columns in Slot2dataGridView1 to match the card model held in Global.ScanSlot2CardModel[0] and
 * the requested language. It first records the current instrument tab and slot selection, brings
 * Instrument1TabPage forward and forces SlotConfigure1 onto index 1, then takes one branch per
 * language and, inside it, one branch per card model. Each card branch refreshes the shared fields
 * ScanSlot2FunctionTable[0], ScanSlot2FunctionNoOHM4Table[0], ScanSlot2Function_CurrentTable[0],
 * ScanAlarmModeTable and ScanAlarmOutTable, and then walks the grid rows, assigning each combo
 * cell its list, font and null-display text taken from Global.ScanSlot2ChannelParameter. Any
 * exception is reported in a message box, and the saved tab and slot selections are put back on
 * the way out.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Refreshes the slot-2 grid for the given language code. The lang argument picks the fonts
        /// and string arrays and is passed on to the table builders, while the error caption in the
        /// catch block follows Global.Languare instead. A card model that matches none of the cases
        /// leaves every row untouched, but the tab and slot selection are still switched and then
        /// restored.
        /// </summary>
        private void ScanSlot2UpdateFunction1(int lang)               //20140414 new added
        {
            // Loop counter reused by every row loop in the branches below, so its value after one
            // loop carries no meaning for the next.
            int i;
            // Holds the instrument tab index seen on entry, so the final lines can give the user
            // back the tab they were on.
            int Pre_InstrumentTab;
            // Holds SlotConfigure1's index seen on entry; it is written back last, after the grid
            // work, because the method itself moves that control to index 1.
            int Pre_InstrumentSlotUD1;
            // Both selections are captured before the try block so they are known even when the
            // grid update throws, and the restore at the end runs in both outcomes.
            Pre_InstrumentSlotUD1 = SlotConfigure1.SelectedIndex;
            // Saved before InstrumentTabControl.SelectedIndex is set to 0 below; reading it later
            // would only return the forced value.
            Pre_InstrumentTab = InstrumentTabControl.SelectedIndex;
            // Everything that touches the grid sits inside this try, so a missing row, a cell that
            // is not a combo cell, or a stored code outside a string array ends in the message box
            // instead of escaping to the caller.
            try
            {
                // A null Parent means the page is currently detached from the tab control; it is
                // reattached first so the grid it hosts can be reached through the tab control.
                if (Instrument1TabPage.Parent == null)
                {
                    Instrument1TabPage.Parent = InstrumentTabControl;
                }
                // Brings the first instrument tab forward before the slot selector is changed.
                InstrumentTabControl.SelectedIndex = 0;
                // If the slot selector already shows index 1, it is moved to 0 first, so the
                // assignment of 1 on the next statement is always a move from another value and
                // counts as a selection change.
                if (SlotConfigure1.SelectedIndex == 1)
                {
                    SlotConfigure1.SelectedIndex = 0;
                }
                // Forces slot index 1, which is the selection under which the slot-2 grid is
                // edited; the caller's original choice comes back at the end of the method.
                SlotConfigure1.SelectedIndex = 1;
                
                // Chooses the language branch; each branch repeats the same card-model logic but
                // uses its own font and its own family of display string arrays.
                switch (lang)
                {
                    // Traditional-script branch: every cell styled here gets Global.myFontCHT_9_75
                    // and its null text from the arrays whose names end in CHTString.
                    case CommonDefine.LANG_CHT:
                        // Only element 0 of the card model array is consulted, and the same
                        // element 0 is used for the channel count, the function table slots and
                        // the channel parameter rows throughout.
                        switch (Global.ScanSlot2CardModel[0])
                        {
                            // AC card: rows fall into three bands by row index, with the first
                            // twenty rows using the two resistance-mode tables and every row from
                            // 20 upward using the current-mode table.
                            case CommonDefine.SCANCARD_ID_AC:
                                // The call with a last-but-one argument of 1 fills the table given
                                // to the lowest-numbered rows; the same card and mode with 0 fills
                                // the table on the next line, and what differs between them is
                                // decided inside GetFunctionTable.
                                ScanSlot2FunctionTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_AC, CommonDefine.MEASMODE_RESISTANCE, 1, lang);
                                // Second resistance-mode table, used by the middle band of rows in
                                // this branch.
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_AC, CommonDefine.MEASMODE_RESISTANCE, 0, lang);
                                // Current-mode table, handed to rows at index 20 and above in this
                                // branch.
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_AC, CommonDefine.MEASMODE_CURRENT, 0, lang);
                                // The alarm-mode and alarm-output tables are rebuilt with the same
                                // first argument of 0 for every card model and are shared by all
                                // rows of the grid.
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // Loops over the channel count reported for the card; the grid
                                // must already hold at least that many rows, or Rows[i] throws and
                                // the catch block takes over with the earlier rows already
                                // updated.
                                for (i = 0; i < Global.ScanSlot2TotalChannel[0]; i++)
                                {
                                    // Column 3 holds the measurement function; the cast throws if
                                    // that column is not a combo-box column.
                                    DataGridViewComboBoxCell cbo_function = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    // Column 11 holds the alarm mode and column 14, on the next
                                    // line, the alarm output; both are cast to combo cells in the
                                    // same way.
                                    DataGridViewComboBoxCell cbo_alarmmode = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cbo_alarmout = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    // Worked example with a channel count of 24: rows 0 to 9 take
                                    // the first table, rows 10 to 19 the second one, and rows 20
                                    // to 23 fall to the else part and get the current-mode table.
                                    if (i >= 0 && i < 20)                                       
                                    {
                                        // Only the first ten rows of the AC card are offered the
                                        // table built with argument 1.
                                        if (i < 10)
                                        {
                                            cbo_function.DataSource = ScanSlot2FunctionTable[0];
                                        }
                                        else
                                        {
                                            cbo_function.DataSource = ScanSlot2FunctionNoOHM4Table[0];
                                        }
                                        // The font is set on the cell's own style, so it applies
                                        // to this cell only and not to the whole column.
                                        cbo_function.Style.Font = Global.myFontCHT_9_75;
                                        // NullValue is the text a cell shows while its Value is
                                        // null, so the stored function code of channel i is
                                        // displayed by indexing the string array with it; a code
                                        // beyond the array's end throws IndexOutOfRangeException.
                                        cbo_function.Style.NullValue = FunctionCHTString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                        // All rows share the single alarm-mode list object rather
                                        // than a per-row copy.
                                        cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                        cbo_alarmmode.Style.Font = Global.myFontCHT_9_75;
                                        // The stored alarm-mode code picks the displayed text in
                                        // the same way as the function code above.
                                        cbo_alarmmode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                        cbo_alarmout.DataSource = ScanAlarmOutTable;
                                        cbo_alarmout.Style.Font = Global.myFontCHT_9_75;
                                        // The stored alarm-output code is turned into its
                                        // displayed text the same way, using this language's
                                        // alarm-output strings.
                                        cbo_alarmout.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                    }
                                    else
                                    {
                                        // Rows from index 20 up on the AC card are offered the
                                        // current-mode function list; the display text still comes
                                        // from the same FunctionCHTString array as the lower rows.
                                        cbo_function.DataSource = ScanSlot2Function_CurrentTable[0];
                                        cbo_function.Style.Font = Global.myFontCHT_9_75;
                                        cbo_function.Style.NullValue = FunctionCHTString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                        cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                        cbo_alarmmode.Style.Font = Global.myFontCHT_9_75;
                                        cbo_alarmmode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                        cbo_alarmout.DataSource = ScanAlarmOutTable;
                                        cbo_alarmout.Style.Font = Global.myFontCHT_9_75;
                                        cbo_alarmout.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // DC card: two bands only, split at row 10, both built from the
                            // resistance-mode tables.
                            case CommonDefine.SCANCARD_ID_DC:
                                ScanSlot2FunctionTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_DC, CommonDefine.MEASMODE_RESISTANCE, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_DC, CommonDefine.MEASMODE_RESISTANCE, 0, lang);
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_DC, CommonDefine.MEASMODE_CURRENT, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // Again bounded by the card's reported channel count, so the grid
                                // needs at least that many rows.
                                for (i = 0; i < Global.ScanSlot2TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell cbo_function = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cbo_alarmmode = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cbo_alarmout = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    // This test uses the loop's own bound, so every row of the
                                    // loop enters the block.
                                    if (i >= 0 && i < Global.ScanSlot2TotalChannel[0])
                                    {
                                        // Worked example with 16 channels: rows 0 to 9 get the
                                        // table built with argument 1, rows 10 to 15 the one built
                                        // with 0.
                                        if (i < 10)
                                        {
                                            cbo_function.DataSource = ScanSlot2FunctionTable[0];
                                        }
                                        else
                                        {
                                            cbo_function.DataSource = ScanSlot2FunctionNoOHM4Table[0];
                                        }
                                        cbo_function.Style.Font = Global.myFontCHT_9_75;
                                        cbo_function.Style.NullValue = FunctionCHTString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                        cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                        cbo_alarmmode.Style.Font = Global.myFontCHT_9_75;
                                        cbo_alarmmode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                        cbo_alarmout.DataSource = ScanAlarmOutTable;
                                        cbo_alarmout.Style.Font = Global.myFontCHT_9_75;
                                        cbo_alarmout.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // TC card: every row gets the same function table, with no split by
                            // row index.
                            case CommonDefine.SCANCARD_ID_TC:
                                ScanSlot2FunctionTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_TC, CommonDefine.MEASMODE_RESISTANCE, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_TC, CommonDefine.MEASMODE_RESISTANCE, 0, lang);
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_TC, CommonDefine.MEASMODE_CURRENT, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // The row count again follows Global.ScanSlot2TotalChannel[0].
                                for (i = 0; i < Global.ScanSlot2TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell cbo_function = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cbo_alarmmode = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cbo_alarmout = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    // As in the DC branch, the test repeats the loop bound, so
                                    // each row in the loop is styled.
                                    if (i >= 0 && i < Global.ScanSlot2TotalChannel[0]) 
                                    {
                                        // All TC rows are bound to the list built with argument 1,
                                        // whatever their index.
                                        cbo_function.DataSource = ScanSlot2FunctionTable[0];
                                        cbo_function.Style.Font = Global.myFontCHT_9_75;
                                        cbo_function.Style.NullValue = FunctionCHTString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                        cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                        cbo_alarmmode.Style.Font = Global.myFontCHT_9_75;
                                        cbo_alarmmode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                        cbo_alarmout.DataSource = ScanAlarmOutTable;
                                        cbo_alarmout.Style.Font = Global.myFontCHT_9_75;
                                        cbo_alarmout.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // RTD card: same shape as the DC branch, but the split between the two
                            // resistance-mode tables comes at row 8 instead of row 10.
                            case CommonDefine.SCANCARD_ID_RTD:
                                ScanSlot2FunctionTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_RTD, CommonDefine.MEASMODE_RESISTANCE, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_RTD, CommonDefine.MEASMODE_RESISTANCE, 0, lang);
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_RTD, CommonDefine.MEASMODE_CURRENT, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // Covers every channel the card reports.
                                for (i = 0; i < Global.ScanSlot2TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell cbo_function = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cbo_alarmmode = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cbo_alarmout = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot2TotalChannel[0])
                                    {
                                        // Worked example with 12 channels: rows 0 to 7 take the
                                        // first table and rows 8 to 11 the second.
                                        if (i < 8)
                                        {
                                            cbo_function.DataSource = ScanSlot2FunctionTable[0];
                                        }
                                        else
                                        {
                                            cbo_function.DataSource = ScanSlot2FunctionNoOHM4Table[0];
                                        }
                                        cbo_function.Style.Font = Global.myFontCHT_9_75;
                                        cbo_function.Style.NullValue = FunctionCHTString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                        cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                        cbo_alarmmode.Style.Font = Global.myFontCHT_9_75;
                                        cbo_alarmmode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                        cbo_alarmout.DataSource = ScanAlarmOutTable;
                                        cbo_alarmout.Style.Font = Global.myFontCHT_9_75;
                                        cbo_alarmout.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // RTD4W card: three bands, split at rows 4 and 8; rows at 8 and above
                            // use the current-mode table.
                            case CommonDefine.SCANCARD_ID_RTD4W:
                                ScanSlot2FunctionTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_RTD4W, CommonDefine.MEASMODE_RESISTANCE, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_RTD4W, CommonDefine.MEASMODE_RESISTANCE, 0, lang);
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_RTD4W, CommonDefine.MEASMODE_CURRENT, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // The loop still runs to the reported channel count, so rows past
                                // index 7 reach the else part below.
                                for (i = 0; i < Global.ScanSlot2TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell cbo_function = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cbo_alarmmode = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cbo_alarmout = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    // Rows 0 to 7 stay with the resistance-mode tables; any row
                                    // from 8 upward goes to the current-mode list.
                                    if (i >= 0 && i < 8)                        
                                    {
                                        // Worked example with 10 channels: rows 0 to 3 get the
                                        // first table, rows 4 to 7 the second, and rows 8 and 9
                                        // the current-mode table.
                                        if (i < 4)
                                        {
                                            cbo_function.DataSource = ScanSlot2FunctionTable[0];
                                        }
                                        else
                                        {
                                            cbo_function.DataSource = ScanSlot2FunctionNoOHM4Table[0];
                                        }
                                        cbo_function.Style.Font = Global.myFontCHT_9_75;
                                        cbo_function.Style.NullValue = FunctionCHTString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                        cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                        cbo_alarmmode.Style.Font = Global.myFontCHT_9_75;
                                        cbo_alarmmode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                        cbo_alarmout.DataSource = ScanAlarmOutTable;
                                        cbo_alarmout.Style.Font = Global.myFontCHT_9_75;
                                        cbo_alarmout.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                    }
                                    else
                                    {
                                        // Current-mode rows of the RTD4W card; their alarm columns
                                        // are set up exactly like the resistance rows.
                                        cbo_function.DataSource = ScanSlot2Function_CurrentTable[0];
                                        cbo_function.Style.Font = Global.myFontCHT_9_75;
                                        cbo_function.Style.NullValue = FunctionCHTString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                        cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                        cbo_alarmmode.Style.Font = Global.myFontCHT_9_75;
                                        cbo_alarmmode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                        cbo_alarmout.DataSource = ScanAlarmOutTable;
                                        cbo_alarmout.Style.Font = Global.myFontCHT_9_75;
                                        cbo_alarmout.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // MIX card: every row uses the table built with argument 1, and the
                            // function text comes from the MatrixFunction string array instead of
                            // the plain function array.
                            case CommonDefine.SCANCARD_ID_MIX:
                                ScanSlot2FunctionTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_MIX, CommonDefine.MEASMODE_RESISTANCE, 1, lang);        //20131115 add resistor
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_MIX, CommonDefine.MEASMODE_RESISTANCE, 0, lang);        
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_MIX, CommonDefine.MEASMODE_CURRENT, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // The loop is fixed at 32 rows regardless of
                                // Global.ScanSlot2TotalChannel[0], so the grid must hold at least
                                // 32 rows and the parameter array must have at least 32 entries in
                                // its second dimension.
                                for (i = 0; i < 32; i++)                                        //modify_0808
                                {                                           
                                    DataGridViewComboBoxCell cbo_function = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cbo_alarmmode = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cbo_alarmout = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    cbo_function.DataSource = ScanSlot2FunctionTable[0];
                                    cbo_function.Style.Font = Global.myFontCHT_9_75;
                                    // The stored function code is looked up in
                                    // MatrixFunctionCHTString, a separate array, so its valid
                                    // range is set by that array's length and not by
                                    // FunctionCHTString.
                                    cbo_function.Style.NullValue = MatrixFunctionCHTString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                    cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                    cbo_alarmmode.Style.Font = Global.myFontCHT_9_75;
                                    cbo_alarmmode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                    cbo_alarmout.DataSource = ScanAlarmOutTable;
                                    cbo_alarmout.Style.Font = Global.myFontCHT_9_75;
                                    cbo_alarmout.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                }
                                break;
                            // 8VM1 card: handled like MIX, with a single function table and the
                            // MatrixFunction text array, but over a fixed 20 rows.
                            case CommonDefine.SCANCARD_ID_8VM1:
                                ScanSlot2FunctionTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_8VM1, CommonDefine.MEASMODE_RESISTANCE, 1, lang);		//20131115 add present R,don't use System.Array.Copy
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_8VM1, CommonDefine.MEASMODE_RESISTANCE, 0, lang);
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_8VM1, CommonDefine.MEASMODE_CURRENT, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // Fixed at 20 rows independent of the reported channel count; a
                                // grid with fewer rows raises an exception that the catch block
                                // reports.
                                for (i = 0; i < 20; i++)                                                                                              //Modify_0808
                                {                                             
                                    DataGridViewComboBoxCell cbo_function = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cbo_alarmmode = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cbo_alarmout = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    cbo_function.DataSource = ScanSlot2FunctionTable[0];
                                    cbo_function.Style.Font = Global.myFontCHT_9_75;
                                    // Function text for this card also comes from the matrix
                                    // array, so a code is valid only within
                                    // MatrixFunctionCHTString's length.
                                    cbo_function.Style.NullValue = MatrixFunctionCHTString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                    cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                    cbo_alarmmode.Style.Font = Global.myFontCHT_9_75;
                                    cbo_alarmmode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                    cbo_alarmout.DataSource = ScanAlarmOutTable;
                                    cbo_alarmout.Style.Font = Global.myFontCHT_9_75;
                                    cbo_alarmout.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                }
                                break;
                        }
                        // Leaves the language switch once the card branch has finished; a card
                        // model with no case arrives here having changed nothing in the grid.
                        break;
                    // Simplified-script branch: the card cases and row bands match the branch
                    // above, but cells get Global.myFontCHS_9_75 and text from the arrays whose
                    // names end in CHSString.
                    case CommonDefine.LANG_CHS:
                        // Same card model selector as the other language branches, so a given card
                        // always produces the same row bands whatever the language.
                        switch (Global.ScanSlot2CardModel[0])
                        {
                            // AC card in this language: bands split at rows 10 and 20, as in the
                            // branch above.
                            case CommonDefine.SCANCARD_ID_AC:
                                ScanSlot2FunctionTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_AC, CommonDefine.MEASMODE_RESISTANCE, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_AC, CommonDefine.MEASMODE_RESISTANCE, 0, lang);
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_AC, CommonDefine.MEASMODE_CURRENT, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // Runs to the channel count the card reports.
                                for (i = 0; i < Global.ScanSlot2TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell cbo_function = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cbo_alarmmode = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cbo_alarmout = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    // Worked example with 22 channels: rows 0 to 9 take the first
                                    // table, 10 to 19 the second, and 20 and 21 the current-mode
                                    // list.
                                    if (i >= 0 && i < 20)                                        
                                    {
                                        if (i < 10)
                                        {
                                            cbo_function.DataSource = ScanSlot2FunctionTable[0];
                                        }
                                        else
                                        {
                                            cbo_function.DataSource = ScanSlot2FunctionNoOHM4Table[0];
                                        }
                                        // Simplified-script font applied to this cell's own style.
                                        cbo_function.Style.Font = Global.myFontCHS_9_75;
                                        // Null text indexes the simplified-script function array
                                        // with the stored code; that array must be at least as
                                        // long as the largest stored code.
                                        cbo_function.Style.NullValue = FunctionCHSString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                        cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                        cbo_alarmmode.Style.Font = Global.myFontCHS_9_75;
                                        cbo_alarmmode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                        cbo_alarmout.DataSource = ScanAlarmOutTable;
                                        cbo_alarmout.Style.Font = Global.myFontCHS_9_75;
                                        cbo_alarmout.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                    }
                                    else
                                    {
                                        // Current-mode rows for the AC card, from index 20 upward.
                                        cbo_function.DataSource = ScanSlot2Function_CurrentTable[0];
                                        cbo_function.Style.Font = Global.myFontCHS_9_75;
                                        cbo_function.Style.NullValue = FunctionCHSString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                        cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                        cbo_alarmmode.Style.Font = Global.myFontCHS_9_75;
                                        cbo_alarmmode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                        cbo_alarmout.DataSource = ScanAlarmOutTable;
                                        cbo_alarmout.Style.Font = Global.myFontCHS_9_75;
                                        cbo_alarmout.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // DC card: split at row 10 between the two resistance-mode tables.
                            case CommonDefine.SCANCARD_ID_DC:
                                ScanSlot2FunctionTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_DC, CommonDefine.MEASMODE_RESISTANCE, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_DC, CommonDefine.MEASMODE_RESISTANCE, 0, lang);
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_DC, CommonDefine.MEASMODE_CURRENT, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (i = 0; i < Global.ScanSlot2TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell cbo_function = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cbo_alarmmode = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cbo_alarmout = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    // The guard equals the loop bound, so every iterated row is
                                    // styled.
                                    if (i >= 0 && i < Global.ScanSlot2TotalChannel[0])
                                    {
                                        // With 20 channels, rows 0 to 9 get the first table and 10
                                        // to 19 the second.
                                        if (i < 10)
                                        {
                                            cbo_function.DataSource = ScanSlot2FunctionTable[0];
                                        }
                                        else
                                        {
                                            cbo_function.DataSource = ScanSlot2FunctionNoOHM4Table[0];
                                        }
                                        cbo_function.Style.Font = Global.myFontCHS_9_75;
                                        cbo_function.Style.NullValue = FunctionCHSString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                        cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                        cbo_alarmmode.Style.Font = Global.myFontCHS_9_75;
                                        cbo_alarmmode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                        cbo_alarmout.DataSource = ScanAlarmOutTable;
                                        cbo_alarmout.Style.Font = Global.myFontCHS_9_75;
                                        cbo_alarmout.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // TC card: one function table for all rows.
                            case CommonDefine.SCANCARD_ID_TC:
                                ScanSlot2FunctionTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_TC, CommonDefine.MEASMODE_RESISTANCE, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_TC, CommonDefine.MEASMODE_RESISTANCE, 0, lang);
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_TC, CommonDefine.MEASMODE_CURRENT, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (i = 0; i < Global.ScanSlot2TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell cbo_function = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cbo_alarmmode = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cbo_alarmout = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot2TotalChannel[0])
                                    {
                                        // Every TC row, whatever its index, is bound to the table
                                        // built with argument 1.
                                        cbo_function.DataSource = ScanSlot2FunctionTable[0];
                                        cbo_function.Style.Font = Global.myFontCHS_9_75;
                                        cbo_function.Style.NullValue = FunctionCHSString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                        cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                        cbo_alarmmode.Style.Font = Global.myFontCHS_9_75;
                                        cbo_alarmmode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                        cbo_alarmout.DataSource = ScanAlarmOutTable;
                                        cbo_alarmout.Style.Font = Global.myFontCHS_9_75;
                                        cbo_alarmout.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // RTD card: split at row 8.
                            case CommonDefine.SCANCARD_ID_RTD:
                                ScanSlot2FunctionTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_RTD, CommonDefine.MEASMODE_RESISTANCE, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_RTD, CommonDefine.MEASMODE_RESISTANCE, 0, lang);
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_RTD, CommonDefine.MEASMODE_CURRENT, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (i = 0; i < Global.ScanSlot2TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell cbo_function = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cbo_alarmmode = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cbo_alarmout = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot2TotalChannel[0])
                                    {
                                        // Rows below 8 use the first table; for 16 channels, rows
                                        // 8 to 15 get the second.
                                        if (i < 8)
                                        {
                                            cbo_function.DataSource = ScanSlot2FunctionTable[0];
                                        }
                                        else
                                        {
                                            cbo_function.DataSource = ScanSlot2FunctionNoOHM4Table[0];
                                        }
                                        cbo_function.Style.Font = Global.myFontCHS_9_75;
                                        cbo_function.Style.NullValue = FunctionCHSString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                        cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                        cbo_alarmmode.Style.Font = Global.myFontCHS_9_75;
                                        cbo_alarmmode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                        cbo_alarmout.DataSource = ScanAlarmOutTable;
                                        cbo_alarmout.Style.Font = Global.myFontCHS_9_75;    
                                        cbo_alarmout.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // RTD4W card: bands at rows 0 to 3, 4 to 7 and 8 upward.
                            case CommonDefine.SCANCARD_ID_RTD4W:
                                ScanSlot2FunctionTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_RTD4W, CommonDefine.MEASMODE_RESISTANCE, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_RTD4W, CommonDefine.MEASMODE_RESISTANCE, 0, lang);
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_RTD4W, CommonDefine.MEASMODE_CURRENT, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (i = 0; i < Global.ScanSlot2TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell cbo_function = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cbo_alarmmode = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cbo_alarmout = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    // Rows 8 and above skip to the current-mode list in the else
                                    // part.
                                    if (i >= 0 && i < 8)                   
                                    {
                                        // Within the first eight rows, rows 0 to 3 take the first
                                        // table and rows 4 to 7 the second.
                                        if (i < 4)
                                        {
                                            cbo_function.DataSource = ScanSlot2FunctionTable[0];
                                        }
                                        else
                                        {
                                            cbo_function.DataSource = ScanSlot2FunctionNoOHM4Table[0];
                                        }
                                        cbo_function.Style.Font = Global.myFontCHS_9_75;
                                        cbo_function.Style.NullValue = FunctionCHSString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                        cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                        cbo_alarmmode.Style.Font = Global.myFontCHS_9_75;
                                        cbo_alarmmode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                        cbo_alarmout.DataSource = ScanAlarmOutTable;
                                        cbo_alarmout.Style.Font = Global.myFontCHS_9_75;
                                        cbo_alarmout.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                    }
                                    else
                                    {
                                        // Current-mode rows of the RTD4W card, using the same
                                        // simplified-script text arrays as the other rows.
                                        cbo_function.DataSource = ScanSlot2Function_CurrentTable[0];
                                        cbo_function.Style.Font = Global.myFontCHS_9_75;
                                        cbo_function.Style.NullValue = FunctionCHSString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                        cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                        cbo_alarmmode.Style.Font = Global.myFontCHS_9_75;
                                        cbo_alarmmode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                        cbo_alarmout.DataSource = ScanAlarmOutTable;
                                        cbo_alarmout.Style.Font = Global.myFontCHS_9_75;    
                                        cbo_alarmout.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // MIX card: single table for every row and matrix function text.
                            case CommonDefine.SCANCARD_ID_MIX:
                                ScanSlot2FunctionTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_MIX, CommonDefine.MEASMODE_RESISTANCE, 1, lang);        //20131115 add resistor
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_MIX, CommonDefine.MEASMODE_RESISTANCE, 0, lang);        
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_MIX, CommonDefine.MEASMODE_CURRENT, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // Fixed 32-row loop, so the grid and the parameter array must both
                                // cover 32 channels.
                                for (i = 0; i < 32; i++)                                          //modify_0808
                                {            
                                    DataGridViewComboBoxCell cbo_function = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cbo_alarmmode = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cbo_alarmout = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    cbo_function.DataSource = ScanSlot2FunctionTable[0];
                                    cbo_function.Style.Font = Global.myFontCHS_9_75;
                                    // Function text comes from MatrixFunctionCHSString, the
                                    // simplified-script matrix array.
                                    cbo_function.Style.NullValue = MatrixFunctionCHSString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                    cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                    cbo_alarmmode.Style.Font = Global.myFontCHS_9_75;
                                    cbo_alarmmode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                    cbo_alarmout.DataSource = ScanAlarmOutTable;
                                    cbo_alarmout.Style.Font = Global.myFontCHS_9_75;    
                                    cbo_alarmout.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                }
                                break;
                            // 8VM1 card: single table over a fixed 20 rows.
                            case CommonDefine.SCANCARD_ID_8VM1:
                                ScanSlot2FunctionTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_8VM1, CommonDefine.MEASMODE_RESISTANCE, 1, lang);		//20131115 add present R,don't use System.Array.Copy
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_8VM1, CommonDefine.MEASMODE_RESISTANCE, 0, lang);
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_8VM1, CommonDefine.MEASMODE_CURRENT, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // Independent of the reported channel count; with fewer than 20
                                // grid rows the loop throws at the first missing row.
                                for (i = 0; i < 20; i++)                                                                                        //Modify_0808
                                {        
                                    DataGridViewComboBoxCell cbo_function = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cbo_alarmmode = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cbo_alarmout = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    cbo_function.DataSource = ScanSlot2FunctionTable[0];
                                    cbo_function.Style.Font = Global.myFontCHS_9_75;
                                    // Matrix function text in simplified script, indexed by the
                                    // stored function code.
                                    cbo_function.Style.NullValue = MatrixFunctionCHSString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                    cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                    cbo_alarmmode.Style.Font = Global.myFontCHS_9_75;
                                    cbo_alarmmode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                    cbo_alarmout.DataSource = ScanAlarmOutTable;
                                    cbo_alarmout.Style.Font = Global.myFontCHS_9_75;    
                                    cbo_alarmout.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                }
                                break;
                        }
                        // Leaves the language switch after the simplified-script card branch.
                        break;
                    // Explicit English case.
                    case CommonDefine.LANG_EN:
                    // Any language code other than the two handled above also lands here, so an
                    // unknown code yields English text with the Arial-based font rather than no
                    // update.
                    default:
                        // Same card selector as in the other two branches.
                        switch (Global.ScanSlot2CardModel[0])
                        {
                            // AC card in English: bands at rows 0 to 9, 10 to 19 and 20 upward.
                            case CommonDefine.SCANCARD_ID_AC:
                                ScanSlot2FunctionTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_AC, CommonDefine.MEASMODE_RESISTANCE, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_AC, CommonDefine.MEASMODE_RESISTANCE, 0, lang);
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_AC, CommonDefine.MEASMODE_CURRENT, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // Bounded by the card's reported channel count.
                                for (i = 0; i < Global.ScanSlot2TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell cbo_function = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cbo_alarmmode = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cbo_alarmout = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    // A 30-channel card would give rows 20 to 29 the current-mode
                                    // list in the else part.
                                    if (i >= 0 && i < 20)                                      
                                    {
                                        if (i < 10)
                                        {
                                            cbo_function.DataSource = ScanSlot2FunctionTable[0];
                                        }
                                        else
                                        {
                                            cbo_function.DataSource = ScanSlot2FunctionNoOHM4Table[0];
                                        }
                                        // English cells use Global.myFontArialN_9_75 in place of
                                        // the script-specific fonts.
                                        cbo_function.Style.Font = Global.myFontArialN_9_75;
                                        // English function text comes from FunctionString, indexed
                                        // by the stored code as in the other languages.
                                        cbo_function.Style.NullValue = FunctionString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                        cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                        cbo_alarmmode.Style.Font = Global.myFontArialN_9_75;
                                        cbo_alarmmode.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                        cbo_alarmout.DataSource = ScanAlarmOutTable;
                                        cbo_alarmout.Style.Font = Global.myFontArialN_9_75;
                                        cbo_alarmout.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                    }
                                    else
                                    {
                                        // Current-mode rows of the AC card, shown with the English
                                        // function text.
                                        cbo_function.DataSource = ScanSlot2Function_CurrentTable[0];
                                        cbo_function.Style.Font = Global.myFontArialN_9_75;
                                        cbo_function.Style.NullValue = FunctionString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                        cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                        cbo_alarmmode.Style.Font = Global.myFontArialN_9_75;
                                        cbo_alarmmode.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                        cbo_alarmout.DataSource = ScanAlarmOutTable;
                                        cbo_alarmout.Style.Font = Global.myFontArialN_9_75;
                                        cbo_alarmout.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // DC card in English: split at row 10.
                            case CommonDefine.SCANCARD_ID_DC:
                                ScanSlot2FunctionTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_DC, CommonDefine.MEASMODE_RESISTANCE, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_DC, CommonDefine.MEASMODE_RESISTANCE, 0, lang);
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_DC, CommonDefine.MEASMODE_CURRENT, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (i = 0; i < Global.ScanSlot2TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell cbo_function = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cbo_alarmmode = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cbo_alarmout = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    // The guard matches the loop bound, so all iterated rows are
                                    // styled.
                                    if (i >= 0 && i < Global.ScanSlot2TotalChannel[0])
                                    {
                                        if (i < 10)
                                        {
                                            cbo_function.DataSource = ScanSlot2FunctionTable[0];
                                        }
                                        else
                                        {
                                            cbo_function.DataSource = ScanSlot2FunctionNoOHM4Table[0];
                                        }
                                        cbo_function.Style.Font = Global.myFontArialN_9_75;
                                        cbo_function.Style.NullValue = FunctionString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                        cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                        cbo_alarmmode.Style.Font = Global.myFontArialN_9_75;
                                        cbo_alarmmode.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                        cbo_alarmout.DataSource = ScanAlarmOutTable;
                                        cbo_alarmout.Style.Font = Global.myFontArialN_9_75;
                                        cbo_alarmout.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // TC card in English: one table for all rows.
                            case CommonDefine.SCANCARD_ID_TC:
                                ScanSlot2FunctionTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_TC, CommonDefine.MEASMODE_RESISTANCE, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_TC, CommonDefine.MEASMODE_RESISTANCE, 0, lang);
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_TC, CommonDefine.MEASMODE_CURRENT, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (i = 0; i < Global.ScanSlot2TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell cbo_function = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cbo_alarmmode = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cbo_alarmout = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot2TotalChannel[0])
                                    {
                                        // Every TC row is bound to the list built with argument 1.
                                        cbo_function.DataSource = ScanSlot2FunctionTable[0];
                                        cbo_function.Style.Font = Global.myFontArialN_9_75;
                                        cbo_function.Style.NullValue = FunctionString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                        cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                        cbo_alarmmode.Style.Font = Global.myFontArialN_9_75;
                                        cbo_alarmmode.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                        cbo_alarmout.DataSource = ScanAlarmOutTable;
                                        cbo_alarmout.Style.Font = Global.myFontArialN_9_75;
                                        cbo_alarmout.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // RTD card in English: split at row 8.
                            case CommonDefine.SCANCARD_ID_RTD:
                                ScanSlot2FunctionTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_RTD, CommonDefine.MEASMODE_RESISTANCE, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_RTD, CommonDefine.MEASMODE_RESISTANCE, 0, lang);
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_RTD, CommonDefine.MEASMODE_CURRENT, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (i = 0; i < Global.ScanSlot2TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell cbo_function = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cbo_alarmmode = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cbo_alarmout = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot2TotalChannel[0])
                                    {
                                        // For 12 channels, rows 0 to 7 take the first table and 8
                                        // to 11 the second.
                                        if (i < 8)
                                        {
                                            cbo_function.DataSource = ScanSlot2FunctionTable[0];
                                        }
                                        else
                                        {
                                            cbo_function.DataSource = ScanSlot2FunctionNoOHM4Table[0];
                                        }
                                        cbo_function.Style.Font = Global.myFontArialN_9_75;
                                        cbo_function.Style.NullValue = FunctionString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                        cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                        cbo_alarmmode.Style.Font = Global.myFontArialN_9_75;
                                        cbo_alarmmode.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                        cbo_alarmout.DataSource = ScanAlarmOutTable;
                                        cbo_alarmout.Style.Font = Global.myFontArialN_9_75;
                                        cbo_alarmout.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // RTD4W card in English: three bands split at rows 4 and 8.
                            case CommonDefine.SCANCARD_ID_RTD4W:
                                ScanSlot2FunctionTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_RTD4W, CommonDefine.MEASMODE_RESISTANCE, 1, lang);
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_RTD4W, CommonDefine.MEASMODE_RESISTANCE, 0, lang);
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_RTD4W, CommonDefine.MEASMODE_CURRENT, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (i = 0; i < Global.ScanSlot2TotalChannel[0]; i++)
                                {
                                    DataGridViewComboBoxCell cbo_function = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cbo_alarmmode = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cbo_alarmout = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    // Rows below 8 use the resistance-mode tables; from row 8 the
                                    // current-mode list applies.
                                    if (i >= 0 && i < 8)                   
                                    {
                                        if (i < 4)
                                        {
                                            cbo_function.DataSource = ScanSlot2FunctionTable[0];
                                        }
                                        else
                                        {
                                            cbo_function.DataSource = ScanSlot2FunctionNoOHM4Table[0];
                                        }
                                        cbo_function.Style.Font = Global.myFontArialN_9_75;
                                        cbo_function.Style.NullValue = FunctionString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                        cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                        cbo_alarmmode.Style.Font = Global.myFontArialN_9_75;
                                        cbo_alarmmode.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                        cbo_alarmout.DataSource = ScanAlarmOutTable;
                                        cbo_alarmout.Style.Font = Global.myFontArialN_9_75;    
                                        cbo_alarmout.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                    }
                                    else
                                    {
                                        // Current-mode rows of the RTD4W card in English.
                                        cbo_function.DataSource = ScanSlot2Function_CurrentTable[0];
                                        cbo_function.Style.Font = Global.myFontArialN_9_75;
                                        cbo_function.Style.NullValue = FunctionString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                        cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                        cbo_alarmmode.Style.Font = Global.myFontArialN_9_75;
                                        cbo_alarmmode.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                        cbo_alarmout.DataSource = ScanAlarmOutTable;
                                        cbo_alarmout.Style.Font = Global.myFontArialN_9_75;    
                                        cbo_alarmout.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                    }
                                }
                                break;
                            // MIX card in English: single table, matrix function text.
                            case CommonDefine.SCANCARD_ID_MIX:
                                ScanSlot2FunctionTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_MIX, CommonDefine.MEASMODE_RESISTANCE, 1, lang);        //20131115 add resistor
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_MIX, CommonDefine.MEASMODE_RESISTANCE, 0, lang);        
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_MIX, CommonDefine.MEASMODE_CURRENT, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // Fixed 32-row loop, as in the other languages.
                                for (i = 0; i < 32; i++)                                   
                                {         
                                    DataGridViewComboBoxCell cbo_function = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cbo_alarmmode = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cbo_alarmout = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    cbo_function.DataSource = ScanSlot2FunctionTable[0];
                                    cbo_function.Style.Font = Global.myFontArialN_9_75;
                                    // English matrix text array, indexed by the stored function
                                    // code.
                                    cbo_function.Style.NullValue = MatrixFunctionString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                    cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                    cbo_alarmmode.Style.Font = Global.myFontArialN_9_75;
                                    cbo_alarmmode.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                    cbo_alarmout.DataSource = ScanAlarmOutTable;
                                    cbo_alarmout.Style.Font = Global.myFontArialN_9_75;    
                                    cbo_alarmout.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                }
                                break;
                            // 8VM1 card in English: single table over a fixed 20 rows.
                            case CommonDefine.SCANCARD_ID_8VM1:
                                ScanSlot2FunctionTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_8VM1, CommonDefine.MEASMODE_RESISTANCE, 1, lang);		//20131115 add present R,don't use System.Array.Copy
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_8VM1, CommonDefine.MEASMODE_RESISTANCE, 0, lang);
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable(CommonDefine.SCANCARD_ID_8VM1, CommonDefine.MEASMODE_CURRENT, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // Fixed at 20 rows, as in the other languages.
                                for (i = 0; i < 20; i++)                                                                         
                                {        
                                    DataGridViewComboBoxCell cbo_function = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cbo_alarmmode = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cbo_alarmout = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    cbo_function.DataSource = ScanSlot2FunctionTable[0];
                                    cbo_function.Style.Font = Global.myFontArialN_9_75;
                                    // English matrix function text for the 8VM1 rows.
                                    cbo_function.Style.NullValue = MatrixFunctionString[Global.ScanSlot2ChannelParameter[0, i].Function];
                                    cbo_alarmmode.DataSource = ScanAlarmModeTable;
                                    cbo_alarmmode.Style.Font = Global.myFontArialN_9_75;
                                    cbo_alarmmode.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[0, i].AlarmMode];
                                    cbo_alarmout.DataSource = ScanAlarmOutTable;
                                    cbo_alarmout.Style.Font = Global.myFontArialN_9_75;    
                                    cbo_alarmout.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[0, i].AlarmOut];
                                }
                                break;
                        }
                        // Ends the English branch; control then skips the catch block and goes to
                        // the selection restore.
                        break;
                }   
            }           
            catch (Exception ex)
            {
                // The caption language follows the global setting Global.Languare, not the lang
                // argument, so the two can differ when the method is called for another language.
                switch (Global.Languare)
                {
                    case CommonDefine.LANG_CHT:
                        // Shows the exception text with a traditional-script caption and an error
                        // icon; rows updated before the failure keep their new lists and text.
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case CommonDefine.LANG_CHS:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case CommonDefine.LANG_EN:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // Passes true and then false to FormTopMost through Invoke, which runs the
                // delegate on the thread that owns the form; the two calls run in this order.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                // Second call of the pair, passing false after the true above.
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
            // Restores the tab shown on entry; this runs after both a normal finish and a caught
            // exception.
            InstrumentTabControl.SelectedIndex = Pre_InstrumentTab;
            // Restores the slot selection last, after the tab, undoing the forced index 1 set
            // before the grid work.
            SlotConfigure1.SelectedIndex = Pre_InstrumentSlotUD1;
        }
    }
}
