/*
 * Rebuilds the drop-down choices and fallback texts of three combo-box columns in
 * Slot1dataGridView3. It uses slot index 2 of the shared Global arrays for the card model, the
 * channel count and the per-channel parameters. The method first brings the grid's tab page into
 * view, then branches on the language code and, inside each language, on
 * Global.ScanSlot1CardModel[2]. Each branch refills the per-slot function tables and the shared
 * alarm tables through GetFunctionTable, GetAlarmModeTable and GetAlarmOutTable, then walks the
 * grid rows and binds every visited cell. An exception is shown in a message box, and the two
 * selection indices saved at entry are written back at the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {        
        /// <summary>
        /// lang picks the font and the text arrays: CHT and CHS each have their own, and every
        /// other value falls to the default branch. The card model, channel count and stored
        /// channel settings come from Global rather than from parameters, so callers must fill
        /// Global.ScanSlot1CardModel[2], Global.ScanSlot1TotalChannel[2] and
        /// Global.ScanSlot1ChannelParameter before calling. Nothing is returned. The effects are
        /// the rebound grid cells and the table fields of this form.
        /// </summary>
        private void ScanSlot1UpdateFunction3(Int32 lang)
        {
            //暫存 Function
            Int32 Arg_i;

            //暫存當前控制項選取的Index
            Int32 InstrumentTabControl_i;
            // Holds the SlotConfigure3 index from entry, so that it can be written back after the
            // temporary reselection below.
            Int32 SlotConfigure_i;

            // Both indices are read before the try block. That way the selections changed inside
            // it can be put back at the end, whether the body finishes or throws into the catch.
            InstrumentTabControl_i = InstrumentTabControl.SelectedIndex;
            SlotConfigure_i = SlotConfigure3.SelectedIndex;

            // Everything that can fail sits inside this try: row lookups, cell casts, and array
            // indexing by stored parameter values. A failure stops the update at that row. Rows
            // before it keep their new binding, and rows after it keep whatever binding they had.
            try
            {
                // A page whose Parent is null is not in the tab control. Giving it
                // InstrumentTabControl as Parent adds it back. It stays attached after the method
                // returns, because only the selected indices are restored later.
                if (Instrument3TabPage.Parent == null)
                    Instrument3TabPage.Parent = InstrumentTabControl;

                // Tab index 2 is selected for the length of the update. The index saved at entry
                // is written back at the end, so the user returns to the page they were viewing.
                InstrumentTabControl.SelectedIndex = 2;
                // This makes the following assignment to 0 always a move from a different index. A
                // saved index of 0 goes 0 to 1 to 0; a saved index of 2 goes straight from 2 to 0.
                if (SlotConfigure3.SelectedIndex == 0)
                    SlotConfigure3.SelectedIndex = 1;
                SlotConfigure3.SelectedIndex = 0;

                // The three language branches run the same card-model logic with the same tables,
                // bounds and row bands. They differ only in the font given to each cell style and
                // in the text arrays that supply the NullValue strings, for example
                // FunctionCHTString, FunctionCHSString or FunctionString.
                switch (lang)
                {                        
                    case ((Int32)CONST_Language.CHT): // 繁中
                        // A card model that matches none of the seven cases leaves the tables and
                        // the grid as they were. Control still reaches the selection restore after
                        // the try block.
                        switch (Global.ScanSlot1CardModel[2])
                        {
                            // For HL, ScanSlot1TotalChannel[2] only sets how many rows are
                            // visited. The split into three bands uses the fixed bounds 10 and 20
                            // instead.
                            case ((Int32)Global.CONST_SlotIndex.HL):
                                // The first argument of GetFunctionTable changes with the card
                                // model: 1 here, 3 for HR, 5 for ANALOG, 6 for SWITCH_128, 4 for
                                // SWITCH_2A, 2 for MATRIX and 7 for SWITCH_64. The argument pairs
                                // (0,1), (0,0) and (1,0) match the three per-slot tables they
                                // fill. Each call replaces the object stored at index 2, and cells
                                // still bound to the old object keep it until they are rebound in
                                // the loop.
                                ScanSlot1FunctionTable[2] = GetFunctionTable(1, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(1, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[2] = GetFunctionTable(1, 1, 0, lang);
                                // The alarm tables are single fields shared by all slots, not
                                // per-slot arrays. Every branch rebuilds them with the same
                                // argument 0, so only lang changes their content. Any other code
                                // that reads ScanAlarmModeTable or ScanAlarmOutTable sees the
                                // newly built objects from here on.
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                // The loop visits rows 0 through ScanSlot1TotalChannel[2] minus 1.
                                // A count of zero or less skips the loop entirely. A count above
                                // the grid's row count makes Rows[Arg_i] throw, and the catch
                                // reports it.
                                for (Arg_i = 0; Arg_i < Global.ScanSlot1TotalChannel[2]; Arg_i++)
                                {
                                    // Columns 3, 11 and 14 must hold DataGridViewComboBoxCell
                                    // instances, or the casts throw InvalidCastException. Judging
                                    // by the table and text array each receives below, they are
                                    // the function, alarm mode and alarm output cells of the
                                    // channel row.
                                    DataGridViewComboBoxCell cbxFun = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[3];
                                    DataGridViewComboBoxCell cbxLmtA = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[11];
                                    DataGridViewComboBoxCell cbxLmtTyp = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[14];

                                    // Rows 0 to 19 take ScanSlot1FunctionTable or
                                    // ScanSlot1FunctionNoOHM4Table. A row from 20 up is reached
                                    // only when the channel count exceeds 20; it falls to the else
                                    // branch and gets the current table.
                                    if ((Arg_i >= 0) && (Arg_i < 20))
                                    {
                                        // Worked case with ScanSlot1TotalChannel[2] = 22: rows 0
                                        // to 9 bind ScanSlot1FunctionTable[2]. Rows 10 to 19 bind
                                        // ScanSlot1FunctionNoOHM4Table[2]. Rows 20 and 21 bind
                                        // ScanSlot1Function_CurrentTable[2] in the else branch.
                                        if (Arg_i < 10)
                                            cbxFun.DataSource = ScanSlot1FunctionTable[2];
                                        else
                                            cbxFun.DataSource = ScanSlot1FunctionNoOHM4Table[2];
                                        // The font is set on the cell's own Style, so it applies
                                        // to this cell alone and takes precedence over column or
                                        // grid defaults. In the CHT branch, all three cells of
                                        // every visited row get Global.myFontCHT_9_75.
                                        cbxFun.Style.Font = Global.myFontCHT_9_75;
                                        // NullValue is what a cell shows while its Value is null.
                                        // The stored Function code, used as an index into
                                        // FunctionCHTString, therefore decides the text the user
                                        // sees before picking anything. A code outside the array's
                                        // bounds throws IndexOutOfRangeException and ends the loop
                                        // at this row.
                                        cbxFun.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                        // Every visited row's alarm mode cell gets the same table
                                        // object, so all of them share its entries.
                                        cbxLmtA.DataSource = ScanAlarmModeTable;
                                        cbxLmtA.Style.Font = Global.myFontCHT_9_75;
                                        // The stored AlarmMode value indexes AlarmModeCHTString
                                        // the same way Function indexes the function texts. An
                                        // out-of-range value throws in the same way.
                                        cbxLmtA.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                        // Like the alarm mode cell, the output cell shares one
                                        // table across all rows. It takes its fallback text from
                                        // AlarmOutCHTString, using the stored AlarmOut value as
                                        // the index.
                                        cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                        cbxLmtTyp.Style.Font = Global.myFontCHT_9_75;
                                        cbxLmtTyp.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                    }
                                    else
                                    {
                                        // This arm differs from the one above only in its function
                                        // table: rows 20 and up use
                                        // ScanSlot1Function_CurrentTable[2]. The two alarm cells
                                        // are set exactly as for the lower rows.
                                        cbxFun.DataSource = ScanSlot1Function_CurrentTable[2];
                                        cbxFun.Style.Font = Global.myFontCHT_9_75;
                                        cbxFun.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                        cbxLmtA.DataSource = ScanAlarmModeTable;
                                        cbxLmtA.Style.Font = Global.myFontCHT_9_75;
                                        cbxLmtA.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                        cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                        cbxLmtTyp.Style.Font = Global.myFontCHT_9_75;
                                        cbxLmtTyp.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                    }
                                }
                                break;
                            // HR uses first argument 3 and splits its rows into two bands at 10.
                            // There is no third band.
                            case ((Int32)Global.CONST_SlotIndex.HR):
                                ScanSlot1FunctionTable[2] = GetFunctionTable(3, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(3, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[2] = GetFunctionTable(3, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                for (Arg_i = 0; Arg_i < Global.ScanSlot1TotalChannel[2]; Arg_i++)
                                {
                                    DataGridViewComboBoxCell cbxFun = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[3];
                                    DataGridViewComboBoxCell cbxLmtA = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[11];
                                    DataGridViewComboBoxCell cbxLmtTyp = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[14];

                                    // The loop bound already keeps Arg_i between 0 and the channel
                                    // count, so every visited row enters this block.
                                    if ((Arg_i >= 0) && (Arg_i < Global.ScanSlot1TotalChannel[2]))
                                    {
                                        // Example with ScanSlot1TotalChannel[2] = 12: rows 0 to 9
                                        // bind ScanSlot1FunctionTable[2], and rows 10 and 11 bind
                                        // ScanSlot1FunctionNoOHM4Table[2].
                                        if (Arg_i < 10)
                                            cbxFun.DataSource = ScanSlot1FunctionTable[2];
                                        else
                                            cbxFun.DataSource = ScanSlot1FunctionNoOHM4Table[2];
                                        cbxFun.Style.Font = Global.myFontCHT_9_75;
                                        cbxFun.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                        cbxLmtA.DataSource = ScanAlarmModeTable;
                                        cbxLmtA.Style.Font = Global.myFontCHT_9_75;
                                        cbxLmtA.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                        cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                        cbxLmtTyp.Style.Font = Global.myFontCHT_9_75;
                                        cbxLmtTyp.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                    }
                                }
                                break;
                            // ANALOG uses first argument 5. Every visited row binds the same
                            // function table, with no split by row number.
                            case ((Int32)Global.CONST_SlotIndex.ANALOG):
                                ScanSlot1FunctionTable[2] = GetFunctionTable(5, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(5, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[2] = GetFunctionTable(5, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                for (Arg_i = 0; Arg_i < Global.ScanSlot1TotalChannel[2]; Arg_i++)
                                {
                                    DataGridViewComboBoxCell cbxFun = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[3];
                                    DataGridViewComboBoxCell cbxLmtA = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[11];
                                    DataGridViewComboBoxCell cbxLmtTyp = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[14];

                                    if ((Arg_i >= 0) && (Arg_i < Global.ScanSlot1TotalChannel[2]))
                                    {
                                        // With no row test, a channel count of 8 binds rows 0
                                        // through 7 alike to ScanSlot1FunctionTable[2].
                                        cbxFun.DataSource = ScanSlot1FunctionTable[2];
                                        cbxFun.Style.Font = Global.myFontCHT_9_75;
                                        cbxFun.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                        cbxLmtA.DataSource = ScanAlarmModeTable;
                                        cbxLmtA.Style.Font = Global.myFontCHT_9_75;
                                        cbxLmtA.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                        cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                        cbxLmtTyp.Style.Font = Global.myFontCHT_9_75;
                                        cbxLmtTyp.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                    }
                                }
                                break;
                            // SWITCH_128 uses first argument 6 and splits its rows at 8 instead of
                            // 10.
                            case ((Int32)Global.CONST_SlotIndex.SWITCH_128):
                                ScanSlot1FunctionTable[2] = GetFunctionTable(6, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(6, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[2] = GetFunctionTable(6, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                for (Arg_i = 0; Arg_i < Global.ScanSlot1TotalChannel[2]; Arg_i++)
                                {
                                    DataGridViewComboBoxCell cbxFun = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[3];
                                    DataGridViewComboBoxCell cbxLmtA = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[11];
                                    DataGridViewComboBoxCell cbxLmtTyp = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[14];

                                    if ((Arg_i >= 0) && (Arg_i < Global.ScanSlot1TotalChannel[2]))
                                    {
                                        // Example with ScanSlot1TotalChannel[2] = 16: rows 0 to 7
                                        // bind ScanSlot1FunctionTable[2], and rows 8 to 15 bind
                                        // ScanSlot1FunctionNoOHM4Table[2].
                                        if (Arg_i < 8)
                                            cbxFun.DataSource = ScanSlot1FunctionTable[2];
                                        else
                                            cbxFun.DataSource = ScanSlot1FunctionNoOHM4Table[2];
                                        cbxFun.Style.Font = Global.myFontCHT_9_75;
                                        cbxFun.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                        cbxLmtA.DataSource = ScanAlarmModeTable;
                                        cbxLmtA.Style.Font = Global.myFontCHT_9_75;
                                        cbxLmtA.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                        cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                        cbxLmtTyp.Style.Font = Global.myFontCHT_9_75;
                                        cbxLmtTyp.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                    }
                                }
                                break;
                            // SWITCH_2A uses first argument 4. It splits rows into three bands,
                            // bounded at 4 and 8.
                            case ((Int32)Global.CONST_SlotIndex.SWITCH_2A):
                                ScanSlot1FunctionTable[2] = GetFunctionTable(4, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(4, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[2] = GetFunctionTable(4, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                for (Arg_i = 0; Arg_i < Global.ScanSlot1TotalChannel[2]; Arg_i++)
                                {
                                    DataGridViewComboBoxCell cbxFun = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[3];
                                    DataGridViewComboBoxCell cbxLmtA = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[11];
                                    DataGridViewComboBoxCell cbxLmtTyp = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[14];

                                    // Rows 0 to 7 get one of the first two function tables. Every
                                    // row from 8 up to the channel count minus 1 goes to the else
                                    // branch.
                                    if ((Arg_i >= 0) && (Arg_i < 8))
                                    {
                                        // Example with ScanSlot1TotalChannel[2] = 10: rows 0 to 3
                                        // bind ScanSlot1FunctionTable[2], rows 4 to 7 bind
                                        // ScanSlot1FunctionNoOHM4Table[2], and rows 8 and 9 bind
                                        // ScanSlot1Function_CurrentTable[2].
                                        if (Arg_i < 4)
                                            cbxFun.DataSource = ScanSlot1FunctionTable[2];
                                        else
                                            cbxFun.DataSource = ScanSlot1FunctionNoOHM4Table[2];
                                        cbxFun.Style.Font = Global.myFontCHT_9_75;
                                        cbxFun.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                        cbxLmtA.DataSource = ScanAlarmModeTable;
                                        cbxLmtA.Style.Font = Global.myFontCHT_9_75;
                                        cbxLmtA.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                        cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                        cbxLmtTyp.Style.Font = Global.myFontCHT_9_75;
                                        cbxLmtTyp.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                    }
                                    else
                                    {
                                        // Rows 8 and up take ScanSlot1Function_CurrentTable[2].
                                        // Their alarm cells are set just as for rows 0 to 7.
                                        cbxFun.DataSource = ScanSlot1Function_CurrentTable[2];
                                        cbxFun.Style.Font = Global.myFontCHT_9_75;
                                        cbxFun.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                        cbxLmtA.DataSource = ScanAlarmModeTable;
                                        cbxLmtA.Style.Font = Global.myFontCHT_9_75;
                                        cbxLmtA.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                        cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                        cbxLmtTyp.Style.Font = Global.myFontCHT_9_75;
                                        cbxLmtTyp.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                    }
                                }
                                break;
                            // MATRIX uses first argument 2 and never reads
                            // ScanSlot1TotalChannel[2].
                            case ((Int32)Global.CONST_SlotIndex.MATRIX):
                                ScanSlot1FunctionTable[2] = GetFunctionTable(2, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(2, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[2] = GetFunctionTable(2, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                // The bound is the constant 32, whatever the stored channel count
                                // is. The grid therefore needs at least 32 rows, and
                                // ScanSlot1ChannelParameter needs at least 32 entries at slot 2. A
                                // shorter grid throws at Rows[Arg_i], and the catch reports it
                                // after the earlier rows have already been rebound.
                                for (Arg_i = 0; Arg_i < 32; Arg_i++)
                                {
                                    DataGridViewComboBoxCell cbxFun = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[3];
                                    DataGridViewComboBoxCell cbxLmtA = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[11];
                                    DataGridViewComboBoxCell cbxLmtTyp = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[14];

                                    cbxFun.DataSource = ScanSlot1FunctionTable[2];
                                    cbxFun.Style.Font = Global.myFontCHT_9_75;
                                    // The fallback text comes from MatrixFunctionCHTString rather
                                    // than FunctionCHTString. The stored Function code is read
                                    // against the matrix text array, and that array's bounds
                                    // apply.
                                    cbxFun.Style.NullValue = MatrixFunctionCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                    cbxLmtA.DataSource = ScanAlarmModeTable;
                                    cbxLmtA.Style.Font = Global.myFontCHT_9_75;
                                    cbxLmtA.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                    cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                    cbxLmtTyp.Style.Font = Global.myFontCHT_9_75;
                                    cbxLmtTyp.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                }
                                break;
                            // SWITCH_64 uses first argument 7. Like MATRIX, it binds every visited
                            // row to one function table and uses the matrix fallback texts.
                            case ((Int32)Global.CONST_SlotIndex.SWITCH_64):
                                ScanSlot1FunctionTable[2] = GetFunctionTable(7, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(7, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[2] = GetFunctionTable(7, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                // The bound is the constant 20, independent of
                                // ScanSlot1TotalChannel[2]. Rows from 20 on are not touched by
                                // this case.
                                for (Arg_i = 0; Arg_i < 20; Arg_i++)
                                {
                                    DataGridViewComboBoxCell cbxFun = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[3];
                                    DataGridViewComboBoxCell cbxLmtA = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[11];
                                    DataGridViewComboBoxCell cbxLmtTyp = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[14];

                                    cbxFun.DataSource = ScanSlot1FunctionTable[2];
                                    cbxFun.Style.Font = Global.myFontCHT_9_75;
                                    // This model shares the matrix text array with MATRIX, so its
                                    // stored Function codes must be valid indexes into
                                    // MatrixFunctionCHTString.
                                    cbxFun.Style.NullValue = MatrixFunctionCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                    cbxLmtA.DataSource = ScanAlarmModeTable;
                                    cbxLmtA.Style.Font = Global.myFontCHT_9_75;
                                    cbxLmtA.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                    cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                    cbxLmtTyp.Style.Font = Global.myFontCHT_9_75;
                                    cbxLmtTyp.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                }
                                break;
                        }
                        break;
                    // The CHS branch repeats the CHT branch case for case, with the same table
                    // arguments, row bands and bounds. It swaps in Global.myFontCHS_9_75 and the
                    // CHS text arrays.
                    case ((Int32)CONST_Language.CHS): // 簡中
                        // The table builders receive lang here as in every branch. Table contents
                        // therefore follow the language, while the arguments that choose each
                        // table stay as in CHT.
                        switch (Global.ScanSlot1CardModel[2])
                        {
                            case ((Int32)Global.CONST_SlotIndex.HL):
                                // HL again builds its three function tables with first argument 1.
                                // The CHS lang passed in is the only difference from the CHT call.
                                ScanSlot1FunctionTable[2] = GetFunctionTable(1, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(1, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[2] = GetFunctionTable(1, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                for (Arg_i = 0; Arg_i < Global.ScanSlot1TotalChannel[2]; Arg_i++)
                                {
                                    DataGridViewComboBoxCell cbxFun = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[3];
                                    DataGridViewComboBoxCell cbxLmtA = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[11];
                                    DataGridViewComboBoxCell cbxLmtTyp = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[14];

                                    // Same fixed bounds as the CHT HL case: rows 0 to 19 go to the
                                    // first arm, and rows 20 and up go to the else arm.
                                    if ((Arg_i >= 0) && (Arg_i < 20))
                                    {
                                        if (Arg_i < 10)
                                            cbxFun.DataSource = ScanSlot1FunctionTable[2];
                                        else
                                            cbxFun.DataSource = ScanSlot1FunctionNoOHM4Table[2];
                                        // Simplified-Chinese cells use Global.myFontCHS_9_75 in
                                        // place of the CHT font.
                                        cbxFun.Style.Font = Global.myFontCHS_9_75;
                                        // FunctionCHSString must have an entry for every Function
                                        // code stored at slot 2. Otherwise this line throws, and
                                        // the remaining rows keep their previous binding.
                                        cbxFun.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                        cbxLmtA.DataSource = ScanAlarmModeTable;
                                        cbxLmtA.Style.Font = Global.myFontCHS_9_75;
                                        cbxLmtA.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                        cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                        cbxLmtTyp.Style.Font = Global.myFontCHS_9_75;
                                        cbxLmtTyp.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                    }
                                    else
                                    {
                                        // As in CHT, rows 20 and up of an HL card bind
                                        // ScanSlot1Function_CurrentTable[2]. They keep the CHS
                                        // font and CHS texts.
                                        cbxFun.DataSource = ScanSlot1Function_CurrentTable[2];
                                        cbxFun.Style.Font = Global.myFontCHS_9_75;
                                        cbxFun.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                        cbxLmtA.DataSource = ScanAlarmModeTable;
                                        cbxLmtA.Style.Font = Global.myFontCHS_9_75;
                                        cbxLmtA.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                        cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                        cbxLmtTyp.Style.Font = Global.myFontCHS_9_75;
                                        cbxLmtTyp.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                    }
                                }
                                break;
                            case ((Int32)Global.CONST_SlotIndex.HR):
                                // HR in CHS builds its tables with first argument 3, matching the
                                // CHT case.
                                ScanSlot1FunctionTable[2] = GetFunctionTable(3, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(3, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[2] = GetFunctionTable(3, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                for (Arg_i = 0; Arg_i < Global.ScanSlot1TotalChannel[2]; Arg_i++)
                                {
                                    DataGridViewComboBoxCell cbxFun = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[3];
                                    DataGridViewComboBoxCell cbxLmtA = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[11];
                                    DataGridViewComboBoxCell cbxLmtTyp = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[14];

                                    if ((Arg_i >= 0) && (Arg_i < Global.ScanSlot1TotalChannel[2]))
                                    {
                                        // Same split at 10 as the CHT HR case. A channel count of
                                        // 15 gives rows 0 to 9 on ScanSlot1FunctionTable[2] and
                                        // rows 10 to 14 on ScanSlot1FunctionNoOHM4Table[2].
                                        if (Arg_i < 10)
                                            cbxFun.DataSource = ScanSlot1FunctionTable[2];
                                        else
                                            cbxFun.DataSource = ScanSlot1FunctionNoOHM4Table[2];
                                        cbxFun.Style.Font = Global.myFontCHS_9_75;
                                        cbxFun.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                        cbxLmtA.DataSource = ScanAlarmModeTable;
                                        cbxLmtA.Style.Font = Global.myFontCHS_9_75;
                                        cbxLmtA.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                        cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                        cbxLmtTyp.Style.Font = Global.myFontCHS_9_75;
                                        cbxLmtTyp.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                    }
                                }
                                break;
                            case ((Int32)Global.CONST_SlotIndex.ANALOG):
                                // ANALOG in CHS builds its tables with first argument 5, matching
                                // the CHT case.
                                ScanSlot1FunctionTable[2] = GetFunctionTable(5, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(5, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[2] = GetFunctionTable(5, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                for (Arg_i = 0; Arg_i < Global.ScanSlot1TotalChannel[2]; Arg_i++)
                                {
                                    DataGridViewComboBoxCell cbxFun = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[3];
                                    DataGridViewComboBoxCell cbxLmtA = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[11];
                                    DataGridViewComboBoxCell cbxLmtTyp = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[14];

                                    if ((Arg_i >= 0) && (Arg_i < Global.ScanSlot1TotalChannel[2]))
                                    {
                                        // Every visited ANALOG row binds
                                        // ScanSlot1FunctionTable[2], as in the CHT branch.
                                        cbxFun.DataSource = ScanSlot1FunctionTable[2];
                                        cbxFun.Style.Font = Global.myFontCHS_9_75;
                                        cbxFun.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                        cbxLmtA.DataSource = ScanAlarmModeTable;
                                        cbxLmtA.Style.Font = Global.myFontCHS_9_75;
                                        cbxLmtA.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                        cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                        cbxLmtTyp.Style.Font = Global.myFontCHS_9_75;
                                        cbxLmtTyp.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                    }
                                }
                                break;
                            case ((Int32)Global.CONST_SlotIndex.SWITCH_128):
                                // SWITCH_128 in CHS builds its tables with first argument 6,
                                // matching the CHT case.
                                ScanSlot1FunctionTable[2] = GetFunctionTable(6, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(6, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[2] = GetFunctionTable(6, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                for (Arg_i = 0; Arg_i < Global.ScanSlot1TotalChannel[2]; Arg_i++)
                                {
                                    DataGridViewComboBoxCell cbxFun = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[3];
                                    DataGridViewComboBoxCell cbxLmtA = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[11];
                                    DataGridViewComboBoxCell cbxLmtTyp = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[14];

                                    if ((Arg_i >= 0) && (Arg_i < Global.ScanSlot1TotalChannel[2]))
                                    {
                                        // Same split at 8 as the CHT SWITCH_128 case: rows 0 to 7
                                        // go to the first table and later rows to the second.
                                        if (Arg_i < 8)
                                            cbxFun.DataSource = ScanSlot1FunctionTable[2];
                                        else
                                            cbxFun.DataSource = ScanSlot1FunctionNoOHM4Table[2];
                                        cbxFun.Style.Font = Global.myFontCHS_9_75;
                                        cbxFun.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                        cbxLmtA.DataSource = ScanAlarmModeTable;
                                        cbxLmtA.Style.Font = Global.myFontCHS_9_75;
                                        cbxLmtA.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                        cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                        cbxLmtTyp.Style.Font = Global.myFontCHS_9_75;
                                        cbxLmtTyp.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                    }
                                }
                                break;
                            case ((Int32)Global.CONST_SlotIndex.SWITCH_2A):
                                // SWITCH_2A in CHS builds its tables with first argument 4,
                                // matching the CHT case.
                                ScanSlot1FunctionTable[2] = GetFunctionTable(4, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(4, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[2] = GetFunctionTable(4, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                for (Arg_i = 0; Arg_i < Global.ScanSlot1TotalChannel[2]; Arg_i++)
                                {
                                    DataGridViewComboBoxCell cbxFun = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[3];
                                    DataGridViewComboBoxCell cbxLmtA = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[11];
                                    DataGridViewComboBoxCell cbxLmtTyp = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[14];

                                    if ((Arg_i >= 0) && (Arg_i < 8))
                                    {
                                        // Same bands as the CHT SWITCH_2A case: rows 0 to 3 and
                                        // rows 4 to 7 are split here, and rows 8 and up use the
                                        // else arm.
                                        if (Arg_i < 4)
                                            cbxFun.DataSource = ScanSlot1FunctionTable[2];
                                        else
                                            cbxFun.DataSource = ScanSlot1FunctionNoOHM4Table[2];
                                        cbxFun.Style.Font = Global.myFontCHS_9_75;
                                        cbxFun.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                        cbxLmtA.DataSource = ScanAlarmModeTable;
                                        cbxLmtA.Style.Font = Global.myFontCHS_9_75;
                                        cbxLmtA.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                        cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                        cbxLmtTyp.Style.Font = Global.myFontCHS_9_75;
                                        cbxLmtTyp.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                    }
                                    else
                                    {
                                        // Reached only for rows 8 and up, which means
                                        // ScanSlot1TotalChannel[2] is at least 9.
                                        cbxFun.DataSource = ScanSlot1Function_CurrentTable[2];
                                        cbxFun.Style.Font = Global.myFontCHS_9_75;
                                        cbxFun.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                        cbxLmtA.DataSource = ScanAlarmModeTable;
                                        cbxLmtA.Style.Font = Global.myFontCHS_9_75;
                                        cbxLmtA.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                        cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                        cbxLmtTyp.Style.Font = Global.myFontCHS_9_75;
                                        cbxLmtTyp.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                    }
                                }
                                break;
                            case ((Int32)Global.CONST_SlotIndex.MATRIX):
                                // MATRIX in CHS builds its tables with first argument 2, matching
                                // the CHT case.
                                ScanSlot1FunctionTable[2] = GetFunctionTable(2, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(2, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[2] = GetFunctionTable(2, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                // The fixed 32-row bound holds here too. The CHS MATRIX case needs
                                // the same grid row count as the CHT one.
                                for (Arg_i = 0; Arg_i < 32; Arg_i++)
                                {
                                    DataGridViewComboBoxCell cbxFun = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[3];
                                    DataGridViewComboBoxCell cbxLmtA = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[11];
                                    DataGridViewComboBoxCell cbxLmtTyp = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[14];

                                    cbxFun.DataSource = ScanSlot1FunctionTable[2];
                                    cbxFun.Style.Font = Global.myFontCHS_9_75;
                                    // Matrix rows read MatrixFunctionCHSString for their fallback
                                    // text.
                                    cbxFun.Style.NullValue = MatrixFunctionCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                    cbxLmtA.DataSource = ScanAlarmModeTable;
                                    cbxLmtA.Style.Font = Global.myFontCHS_9_75;
                                    cbxLmtA.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                    cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                    cbxLmtTyp.Style.Font = Global.myFontCHS_9_75;
                                    cbxLmtTyp.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                }
                                break;
                            case ((Int32)Global.CONST_SlotIndex.SWITCH_64):
                                // SWITCH_64 in CHS builds its tables with first argument 7,
                                // matching the CHT case.
                                ScanSlot1FunctionTable[2] = GetFunctionTable(7, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(7, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[2] = GetFunctionTable(7, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                // Twenty fixed rows, as in the CHT SWITCH_64 case.
                                for (Arg_i = 0; Arg_i < 20; Arg_i++)
                                {
                                    DataGridViewComboBoxCell cbxFun = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[3];
                                    DataGridViewComboBoxCell cbxLmtA = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[11];
                                    DataGridViewComboBoxCell cbxLmtTyp = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[14];

                                    cbxFun.DataSource = ScanSlot1FunctionTable[2];
                                    cbxFun.Style.Font = Global.myFontCHS_9_75;
                                    // SWITCH_64 again uses the matrix text array, here the CHS
                                    // one.
                                    cbxFun.Style.NullValue = MatrixFunctionCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                    cbxLmtA.DataSource = ScanAlarmModeTable;
                                    cbxLmtA.Style.Font = Global.myFontCHS_9_75;
                                    cbxLmtA.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                    cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                    cbxLmtTyp.Style.Font = Global.myFontCHS_9_75;
                                    cbxLmtTyp.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                }
                                break;
                        }
                        break;
                    // Every lang other than CHT and CHS lands here, including values with no named
                    // constant. It gets Global.myFontArialN_9_75 and the unsuffixed text arrays
                    // such as FunctionString.
                    default:
                        // The card cases here mirror the two branches above in table arguments,
                        // bounds and row bands.
                        switch (Global.ScanSlot1CardModel[2])
                        {
                            case ((Int32)Global.CONST_SlotIndex.HL):
                                ScanSlot1FunctionTable[2] = GetFunctionTable(1, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(1, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[2] = GetFunctionTable(1, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                for (Arg_i = 0; Arg_i < Global.ScanSlot1TotalChannel[2]; Arg_i++)
                                {
                                    DataGridViewComboBoxCell cbxFun = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[3];
                                    DataGridViewComboBoxCell cbxLmtA = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[11];
                                    DataGridViewComboBoxCell cbxLmtTyp = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[14];

                                    // Same fixed bounds 10 and 20 as the other HL cases.
                                    if ((Arg_i >= 0) && (Arg_i < 20))
                                    {
                                        if (Arg_i < 10)
                                            cbxFun.DataSource = ScanSlot1FunctionTable[2];
                                        else
                                            cbxFun.DataSource = ScanSlot1FunctionNoOHM4Table[2];
                                        // The default font is set per cell. Switching back from a
                                        // Chinese language therefore replaces the CHT or CHS font
                                        // on every visited row, but not on rows outside the loop
                                        // bound.
                                        cbxFun.Style.Font = Global.myFontArialN_9_75;
                                        // FunctionString is indexed by the same stored Function
                                        // code as the CHT and CHS arrays. For a code to show
                                        // matching text in each language, all three arrays must
                                        // keep one index order.
                                        cbxFun.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                        cbxLmtA.DataSource = ScanAlarmModeTable;
                                        cbxLmtA.Style.Font = Global.myFontArialN_9_75;
                                        cbxLmtA.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                        cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                        cbxLmtTyp.Style.Font = Global.myFontArialN_9_75;
                                        cbxLmtTyp.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                    }
                                    else
                                    {
                                        // Rows 20 and up of an HL card take
                                        // ScanSlot1Function_CurrentTable[2] with the
                                        // default-language texts.
                                        cbxFun.DataSource = ScanSlot1Function_CurrentTable[2];
                                        cbxFun.Style.Font = Global.myFontArialN_9_75;
                                        cbxFun.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                        cbxLmtA.DataSource = ScanAlarmModeTable;
                                        cbxLmtA.Style.Font = Global.myFontArialN_9_75;
                                        cbxLmtA.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                        cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                        cbxLmtTyp.Style.Font = Global.myFontArialN_9_75;
                                        cbxLmtTyp.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                    }
                                }
                                break;
                            case ((Int32)Global.CONST_SlotIndex.HR):
                                ScanSlot1FunctionTable[2] = GetFunctionTable(3, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(3, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[2] = GetFunctionTable(3, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                for (Arg_i = 0; Arg_i < Global.ScanSlot1TotalChannel[2]; Arg_i++)
                                {
                                    DataGridViewComboBoxCell cbxFun = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[3];
                                    DataGridViewComboBoxCell cbxLmtA = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[11];
                                    DataGridViewComboBoxCell cbxLmtTyp = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[14];

                                    if ((Arg_i >= 0) && (Arg_i < Global.ScanSlot1TotalChannel[2]))
                                    {
                                        // Example with ScanSlot1TotalChannel[2] = 10: rows 0 to 9
                                        // all bind ScanSlot1FunctionTable[2], and the second table
                                        // is never chosen.
                                        if (Arg_i < 10)
                                            cbxFun.DataSource = ScanSlot1FunctionTable[2];
                                        else
                                            cbxFun.DataSource = ScanSlot1FunctionNoOHM4Table[2];
                                        cbxFun.Style.Font = Global.myFontArialN_9_75;
                                        cbxFun.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                        cbxLmtA.DataSource = ScanAlarmModeTable;
                                        cbxLmtA.Style.Font = Global.myFontArialN_9_75;
                                        cbxLmtA.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                        cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                        cbxLmtTyp.Style.Font = Global.myFontArialN_9_75;
                                        cbxLmtTyp.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                    }
                                }
                                break;
                            case ((Int32)Global.CONST_SlotIndex.ANALOG):
                                ScanSlot1FunctionTable[2] = GetFunctionTable(5, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(5, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[2] = GetFunctionTable(5, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                for (Arg_i = 0; Arg_i < Global.ScanSlot1TotalChannel[2]; Arg_i++)
                                {
                                    DataGridViewComboBoxCell cbxFun = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[3];
                                    DataGridViewComboBoxCell cbxLmtA = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[11];
                                    DataGridViewComboBoxCell cbxLmtTyp = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[14];

                                    if ((Arg_i >= 0) && (Arg_i < Global.ScanSlot1TotalChannel[2]))
                                    {
                                        // Every visited ANALOG row binds ScanSlot1FunctionTable[2]
                                        // with default-language fallback texts.
                                        cbxFun.DataSource = ScanSlot1FunctionTable[2];
                                        cbxFun.Style.Font = Global.myFontArialN_9_75;
                                        cbxFun.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                        cbxLmtA.DataSource = ScanAlarmModeTable;
                                        cbxLmtA.Style.Font = Global.myFontArialN_9_75;
                                        cbxLmtA.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                        cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                        cbxLmtTyp.Style.Font = Global.myFontArialN_9_75;
                                        cbxLmtTyp.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                    }
                                }
                                break;
                            case ((Int32)Global.CONST_SlotIndex.SWITCH_128):
                                ScanSlot1FunctionTable[2] = GetFunctionTable(6, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(6, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[2] = GetFunctionTable(6, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                for (Arg_i = 0; Arg_i < Global.ScanSlot1TotalChannel[2]; Arg_i++)
                                {
                                    DataGridViewComboBoxCell cbxFun = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[3];
                                    DataGridViewComboBoxCell cbxLmtA = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[11];
                                    DataGridViewComboBoxCell cbxLmtTyp = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[14];

                                    if ((Arg_i >= 0) && (Arg_i < Global.ScanSlot1TotalChannel[2]))
                                    {
                                        // Example with a channel count of 8: rows 0 to 7 all bind
                                        // ScanSlot1FunctionTable[2]. The split at 8 needs at least
                                        // 9 channels before the second table is used.
                                        if (Arg_i < 8)
                                            cbxFun.DataSource = ScanSlot1FunctionTable[2];
                                        else
                                            cbxFun.DataSource = ScanSlot1FunctionNoOHM4Table[2];
                                        cbxFun.Style.Font = Global.myFontArialN_9_75;
                                        cbxFun.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                        cbxLmtA.DataSource = ScanAlarmModeTable;
                                        cbxLmtA.Style.Font = Global.myFontArialN_9_75;
                                        cbxLmtA.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                        cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                        cbxLmtTyp.Style.Font = Global.myFontArialN_9_75;
                                        cbxLmtTyp.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                    }
                                }
                                break;
                            case ((Int32)Global.CONST_SlotIndex.SWITCH_2A):
                                ScanSlot1FunctionTable[2] = GetFunctionTable(4, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(4, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[2] = GetFunctionTable(4, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                for (Arg_i = 0; Arg_i < Global.ScanSlot1TotalChannel[2]; Arg_i++)
                                {
                                    DataGridViewComboBoxCell cbxFun = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[3];
                                    DataGridViewComboBoxCell cbxLmtA = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[11];
                                    DataGridViewComboBoxCell cbxLmtTyp = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[14];

                                    if ((Arg_i >= 0) && (Arg_i < 8))
                                    {
                                        // Example with a count of 6: rows 0 to 3 bind
                                        // ScanSlot1FunctionTable[2], rows 4 and 5 bind
                                        // ScanSlot1FunctionNoOHM4Table[2], and the else arm is not
                                        // reached.
                                        if (Arg_i < 4)
                                            cbxFun.DataSource = ScanSlot1FunctionTable[2];
                                        else
                                            cbxFun.DataSource = ScanSlot1FunctionNoOHM4Table[2];
                                        cbxFun.Style.Font = Global.myFontArialN_9_75;
                                        cbxFun.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                        cbxLmtA.DataSource = ScanAlarmModeTable;
                                        cbxLmtA.Style.Font = Global.myFontArialN_9_75;
                                        cbxLmtA.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                        cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                        cbxLmtTyp.Style.Font = Global.myFontArialN_9_75;
                                        cbxLmtTyp.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                    }
                                    else
                                    {
                                        // Reached only for rows 8 and up, which means
                                        // ScanSlot1TotalChannel[2] is at least 9.
                                        cbxFun.DataSource = ScanSlot1Function_CurrentTable[2];
                                        cbxFun.Style.Font = Global.myFontArialN_9_75;
                                        cbxFun.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                        cbxLmtA.DataSource = ScanAlarmModeTable;
                                        cbxLmtA.Style.Font = Global.myFontArialN_9_75;
                                        cbxLmtA.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                        cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                        cbxLmtTyp.Style.Font = Global.myFontArialN_9_75;
                                        cbxLmtTyp.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                    }
                                }
                                break;
                            case ((Int32)Global.CONST_SlotIndex.MATRIX):
                                ScanSlot1FunctionTable[2] = GetFunctionTable(2, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(2, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[2] = GetFunctionTable(2, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                // The constant bound of 32 applies again; the stored channel count
                                // plays no part.
                                for (Arg_i = 0; Arg_i < 32; Arg_i++)
                                {
                                    DataGridViewComboBoxCell cbxFun = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[3];
                                    DataGridViewComboBoxCell cbxLmtA = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[11];
                                    DataGridViewComboBoxCell cbxLmtTyp = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[14];

                                    cbxFun.DataSource = ScanSlot1FunctionTable[2];
                                    cbxFun.Style.Font = Global.myFontArialN_9_75;
                                    // MatrixFunctionString supplies the default-language fallback
                                    // for matrix rows.
                                    cbxFun.Style.NullValue = MatrixFunctionString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                    cbxLmtA.DataSource = ScanAlarmModeTable;
                                    cbxLmtA.Style.Font = Global.myFontArialN_9_75;
                                    cbxLmtA.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                    cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                    cbxLmtTyp.Style.Font = Global.myFontArialN_9_75;
                                    cbxLmtTyp.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                }
                                break;
                            case ((Int32)Global.CONST_SlotIndex.SWITCH_64):
                                ScanSlot1FunctionTable[2] = GetFunctionTable(7, 0, 1, lang);
                                ScanSlot1FunctionNoOHM4Table[2] = GetFunctionTable(7, 0, 0, lang);
                                ScanSlot1Function_CurrentTable[2] = GetFunctionTable(7, 1, 0, lang);
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                // Twenty fixed rows, as in the other SWITCH_64 cases.
                                for (Arg_i = 0; Arg_i < 20; Arg_i++)
                                {
                                    DataGridViewComboBoxCell cbxFun = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[3];
                                    DataGridViewComboBoxCell cbxLmtA = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[11];
                                    DataGridViewComboBoxCell cbxLmtTyp = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[Arg_i].Cells[14];

                                    cbxFun.DataSource = ScanSlot1FunctionTable[2];
                                    cbxFun.Style.Font = Global.myFontArialN_9_75;
                                    // SWITCH_64 reads MatrixFunctionString, like MATRIX.
                                    cbxFun.Style.NullValue = MatrixFunctionString[Global.ScanSlot1ChannelParameter[2, Arg_i].Function];

                                    cbxLmtA.DataSource = ScanAlarmModeTable;
                                    cbxLmtA.Style.Font = Global.myFontArialN_9_75;
                                    cbxLmtA.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmMode];

                                    cbxLmtTyp.DataSource = ScanAlarmOutTable;
                                    cbxLmtTyp.Style.Font = Global.myFontArialN_9_75;
                                    cbxLmtTyp.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[2, Arg_i].AlarmOut];
                                }
                                break;
                        }                        
                        break;
                }               
            }
            catch (Exception ex)
            {
                // The caption language follows Global.Languare, not the lang argument. A call made
                // with one language while Global.Languare holds another shows the error under the
                // global setting's caption. The message body is the exception's own Message text.
                switch (Global.Languare)
                {                    
                    case ((Int32)CONST_Language.CHT): // 繁中
                        // The message box is modal and blocks until OK is pressed, so the
                        // selection restore after the catch waits for the user.
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;                    
                    case ((Int32)CONST_Language.CHS): // 簡中
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }
                // FormTopMost is called twice through Control.Invoke, first with true and then
                // with false. Invoke runs the delegate on the thread that owns the form's handle
                // and waits for it to return, so the two calls finish in that order before
                // execution moves on.
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }

            // Writes back the tab and slot selections saved at entry. This runs after a normal
            // finish and after a handled exception, because the catch does not rethrow.
            InstrumentTabControl.SelectedIndex = InstrumentTabControl_i;
            // When the saved slot index was 0, SlotConfigure3 ends on 0 again after the 0, 1, 0
            // sequence at the start. Any other saved value is simply written back over the 0.
            SlotConfigure3.SelectedIndex = SlotConfigure_i; 
        }
    }
}
