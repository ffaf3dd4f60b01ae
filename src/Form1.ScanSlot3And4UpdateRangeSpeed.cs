/*
 * Keeps the range and speed drop-downs of the scan-channel grids in line with each channel's
 * measurement function. It covers grids 2 to 4 of slot 3 and grids 1 to 4 of slot 4. Each method
 * reads the text shown in column 3 of one row and matches it, ignoring case, against the
 * function-name table for the current Global.Languare. It stores the text and the matched position
 * in the shared Global channel-parameter array for that slot and grid. Text with no match falls
 * back to a code chosen from the slot 3 card model, or to NONE for slot 4. Slot 3 methods then
 * bind columns 4 and 5 to tables chosen by that code, while slot 4 methods always bind the NONE
 * tables; any exception is shown in a message box, followed by two FormTopMost calls through
 * Invoke.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Resolves the function of row index in Slot3dataGridView2 into
        /// Global.ScanSlot3ChannelParameter[1, index], then rebinds that row's range and speed
        /// combo cells to match. The first subscript 1 means grid 2, so grid number minus one
        /// selects the parameter row. index must be a valid row of the grid and a valid second
        /// subscript of the array. Otherwise Rows[index] or the array access throws, and the catch
        /// block reports the error instead of letting it escape to the caller.
        /// </summary>
        private void ScanSlot3UpdateRangeSpeed2(int index)
        {
            try
            {
                // The same variable Range is used twice: first for the function cell in column 3,
                // then for the range cell in column 4.
                DataGridViewComboBoxCell Range;
                DataGridViewComboBoxCell Speed;
                String[] tableName = null;
                // The cast throws InvalidCastException if column 3 is not a combo-box column, and
                // the catch below handles it.
                Range = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[index].Cells[3];
                // The function comes from the cell style's NullValue, the text the grid shows when
                // the cell value is null, not from the cell's Value. If NullValue holds a
                // non-string, the cast throws. If it is null, the Equals call in the loop below
                // throws NullReferenceException. Both cases end in the error message box.
                Global.ScanSlot3ChannelParameter[1, index].FunctionStr = (String)Range.Style.NullValue;
                // Picks the table whose entries are in the same language as the displayed function
                // text. TW uses FunctionCHTString, CN uses FunctionCHSString, and EN or any
                // unknown value uses FunctionString.
                switch (Global.Languare)
                {
                    case (Int32)Global.eLanguareIndex.TW:
                        tableName = FunctionCHTString;
                        break;
                    case (Int32)Global.eLanguareIndex.CN:
                        tableName = FunctionCHSString;
                        break;
                    case (Int32)Global.eLanguareIndex.EN:
                    default:
                        tableName = FunctionString;
                        break;
                }
                // find records whether the loop matched, so a stale Function value is never kept
                // when the text matches nothing.
                Boolean find = false;
                // The loop stores the position i as the function code. This relies on each
                // language table listing its names in the eFunctionIndex order that the switch
                // below tests. The first equal entry wins, so a duplicate name later in a table is
                // never reached.
                for (int i = 0; i < tableName.Length; i++)
                {
                    // CurrentCultureIgnoreCase lets text that differs from a table entry only in
                    // letter case still match, under the rules of the current culture.
                    if (Global.ScanSlot3ChannelParameter[1, index].FunctionStr.Equals(tableName[i], StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanSlot3ChannelParameter[1, index].Function = i;
                        find = true;
                        break;
                    }
                }
                // Fallback when the shown text names no known function; the default code depends
                // on the card model recorded for this grid, Global.ScanSlot3CardModel[1].
                if (find == false)
                {
                    switch (Global.ScanSlot3CardModel[1])
                    {
                        // Card model 1 puts rows 0 to 19 on DCV and rows 20 and above on DCI. For
                        // example, index 5 gives DCV and index 21 gives DCI.
                        case 1:
                            Global.ScanSlot3ChannelParameter[1, index].Function = ((index >= 20) ? ((Int32)Global.eFunctionIndex.DCI) : ((Int32)Global.eFunctionIndex.DCV));
                            break;
                        // Card model 4 switches at row 8 instead. Index 7 gives DCV and index 8
                        // gives DCI.
                        case 4:
                            Global.ScanSlot3ChannelParameter[1, index].Function = ((index >= 8) ? ((Int32)Global.eFunctionIndex.DCI) : ((Int32)Global.eFunctionIndex.DCV));
                            break;
                        // Any other model value, including 0, makes every unmatched row DCV.
                        default:
                            Global.ScanSlot3ChannelParameter[1, index].Function = ((Int32)Global.eFunctionIndex.DCV);
                            break;
                    }
                }
                // Columns 4 and 5 hold range and speed. Each branch below changes both their list
                // source and the text they show when empty, so the two always come from the same
                // function.
                Range = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[index].Cells[4];
                Speed = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[index].Cells[5];
                // Each branch assigns a DataSource and a matching NullValue together. A cell with
                // no selected value then shows the branch's default, such as "Auto" or "60/s",
                // instead of text left over from a previous function.
                switch (Global.ScanSlot3ChannelParameter[1, index].Function)
                {
                    // DCV gets the DC voltage ranges and the DC speed list, with Auto range and
                    // 60/s as the shown defaults.
                    case (Int32)Global.eFunctionIndex.DCV:
                        Range.DataSource = ScanDCVRangeTable;
                        Range.Style.NullValue = "Auto";
                        Speed.DataSource = ScanDCSpeedTable;
                        Speed.Style.NullValue = "60/s";
                        break;
                    // ACV uses the AC speed list, whose shown default is "5/s(>20Hz)" rather than
                    // the DC list's "60/s".
                    case (Int32)Global.eFunctionIndex.ACV:
                        Range.DataSource = ScanACVRangeTable;
                        Range.Style.NullValue = "Auto";
                        Speed.DataSource = ScanACSpeedTable;
                        Speed.Style.NullValue = "5/s(>20Hz)";
                        break;
                    // OHM and OHM2 fall through to the same branch, so both get the OHM range
                    // table and the DC speed list.
                    case (Int32)Global.eFunctionIndex.OHM:
                    case (Int32)Global.eFunctionIndex.OHM2:
                        Range.DataSource = ScanOHMRangeTable;
                        Range.Style.NullValue = "Auto";
                        Speed.DataSource = ScanDCSpeedTable;
                        Speed.Style.NullValue = "60/s";
                        break;
                    case (Int32)Global.eFunctionIndex.DCI:
                        Range.DataSource = ScanDCIRangeTable;
                        Range.Style.NullValue = "Auto";
                        Speed.DataSource = ScanDCSpeedTable;
                        Speed.Style.NullValue = "60/s";
                        break;
                    case (Int32)Global.eFunctionIndex.ACI:
                        Range.DataSource = ScanACIRangeTable;
                        Range.Style.NullValue = "Auto";
                        Speed.DataSource = ScanACSpeedTable;
                        Speed.Style.NullValue = "5/s(>20Hz)";
                        break;
                    // FREQ reuses the ACV range table but takes its speed list from
                    // ScanFREQSpeedTable, with "100ms" shown by default.
                    case (Int32)Global.eFunctionIndex.FREQ:
                        Range.DataSource = ScanACVRangeTable;
                        Range.Style.NullValue = "Auto";
                        Speed.DataSource = ScanFREQSpeedTable;
                        Speed.Style.NullValue = "100ms";
                        break;
                    // PERIOD is bound exactly like FREQ: ACV ranges, FREQ speeds, Auto and 100ms.
                    case (Int32)Global.eFunctionIndex.PERIOD:
                        Range.DataSource = ScanACVRangeTable;
                        Range.Style.NullValue = "Auto";
                        Speed.DataSource = ScanFREQSpeedTable;
                        Speed.Style.NullValue = "100ms";
                        break;
                    // DIODE has only a NONE range, but it still offers the DC speed list.
                    case (Int32)Global.eFunctionIndex.DIODE:
                        Range.DataSource = ScanNONERangeTable;
                        Range.Style.NullValue = "NONE";
                        Speed.DataSource = ScanDCSpeedTable;
                        Speed.Style.NullValue = "60/s";
                        break;
                    // TCCouple offers neither a range nor a speed choice; both cells show NONE.
                    case (Int32)Global.eFunctionIndex.TCCouple:
                        Range.DataSource = ScanNONERangeTable;
                        Range.Style.NullValue = "NONE";
                        Speed.DataSource = ScanNONESpeedTable;
                        Speed.Style.NullValue = "NONE";
                        break;
                    // For StrainDCV the range table depends on the channel's StrainSenseMethod.
                    // The DCV method gets voltage ranges and any other value gets OHM ranges, and
                    // the speed is DC in both cases.
                    case (Int32)Global.eFunctionIndex.StrainDCV:
                        if (Global.ScanSlot3ChannelParameter[1, index].StrainSenseMethod == (Int32)Global.eStrainSenseIndex.DCV)
                        {
                            Range.DataSource = ScanDCVRangeTable;
                            Range.Style.NullValue = "Auto";
                            Speed.DataSource = ScanDCSpeedTable;
                            Speed.Style.NullValue = "60/s";
                        }
                        else
                        {
                            Range.DataSource = ScanOHMRangeTable;
                            Range.Style.NullValue = "Auto";
                            Speed.DataSource = ScanDCSpeedTable;
                            Speed.Style.NullValue = "60/s";
                        }
                        break;
                    // CAP gets its own range table with Auto shown, but no speed choice.
                    case (Int32)Global.eFunctionIndex.CAP:
                        Range.DataSource = ScanCAPRangeTable;
                        Range.Style.NullValue = "Auto";
                        Speed.DataSource = ScanNONESpeedTable;
                        Speed.Style.NullValue = "NONE";
                        break;
                    // Any code not listed above, including NONE or a position beyond the known
                    // functions, shows NONE in both cells.
                    default:
                        Range.DataSource = ScanNONERangeTable;
                        Range.Style.NullValue = "NONE";
                        Speed.DataSource = ScanNONESpeedTable;
                        Speed.Style.NullValue = "NONE";
                        break;
                }
            }
            catch (Exception ex)
            {
                // The message box caption follows the same language choice as the function table.
                // TW and CN get their own captions, and EN or any other value gets ERROR.
                switch (Global.Languare)
                {
                    case (Int32)Global.eLanguareIndex.TW:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (Int32)Global.eLanguareIndex.CN:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (Int32)Global.eLanguareIndex.EN:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // Invoke runs FormTopMost on the thread that owns the form and waits for it to
                // return. The true call runs first and the false call runs last, so the form ends
                // with FormTopMost(false).
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        /// <summary>
        /// Same steps as the grid 2 method, for Slot3dataGridView3. It stores into
        /// Global.ScanSlot3ChannelParameter[2, index] and takes its fallback from
        /// Global.ScanSlot3CardModel[2]. A change to the lookup or to the function-to-table mapping
        /// has to be repeated in each of these near-identical methods.
        /// </summary>
        private void ScanSlot3UpdateRangeSpeed3(int index)
        {
            try
            {
                DataGridViewComboBoxCell Range;
                DataGridViewComboBoxCell Speed;
                String[] tableName = null;
                // Column 3 of the grid 3 row holds the function; its shown NullValue text is what
                // gets matched.
                Range = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[index].Cells[3];
                // A null or non-string NullValue ends in the catch block before any parameter
                // field besides this one changes.
                Global.ScanSlot3ChannelParameter[2, index].FunctionStr = (String)Range.Style.NullValue;
                switch (Global.Languare)
                {
                    case (Int32)Global.eLanguareIndex.TW:
                        tableName = FunctionCHTString;
                        break;
                    case (Int32)Global.eLanguareIndex.CN:
                        tableName = FunctionCHSString;
                        break;
                    case (Int32)Global.eLanguareIndex.EN:
                    default:
                        tableName = FunctionString;
                        break;
                }
                Boolean find = false;
                // A match stores the position in the language table as the code. With
                // FunctionString as the table, text equal to the entry at position 2 sets Function
                // to 2.
                for (int i = 0; i < tableName.Length; i++)
                {
                    if (Global.ScanSlot3ChannelParameter[2, index].FunctionStr.Equals(tableName[i], StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanSlot3ChannelParameter[2, index].Function = i;
                        find = true;
                        break;
                    }
                }
                if (find == false)
                {
                    // The fallback reads the card model from entry 2, the same grid subscript used
                    // for the parameter array.
                    switch (Global.ScanSlot3CardModel[2])
                    {
                        // Model 1: index 19 gives DCV and index 20 gives DCI.
                        case 1:
                            Global.ScanSlot3ChannelParameter[2, index].Function = ((index >= 20) ? ((Int32)Global.eFunctionIndex.DCI) : ((Int32)Global.eFunctionIndex.DCV));
                            break;
                        // Model 4: index 0 to 7 give DCV, and 8 upward give DCI.
                        case 4:
                            Global.ScanSlot3ChannelParameter[2, index].Function = ((index >= 8) ? ((Int32)Global.eFunctionIndex.DCI) : ((Int32)Global.eFunctionIndex.DCV));
                            break;
                        default:
                            Global.ScanSlot3ChannelParameter[2, index].Function = ((Int32)Global.eFunctionIndex.DCV);
                            break;
                    }
                }
                Range = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[index].Cells[4];
                Speed = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[index].Cells[5];
                // The mapping from code to range and speed tables is identical to the grid 2
                // method, so both grids offer the same choices for the same function.
                switch (Global.ScanSlot3ChannelParameter[2, index].Function)
                {
                    case (Int32)Global.eFunctionIndex.DCV:
                        Range.DataSource = ScanDCVRangeTable;
                        Range.Style.NullValue = "Auto";
                        Speed.DataSource = ScanDCSpeedTable;
                        Speed.Style.NullValue = "60/s";
                        break;
                    case (Int32)Global.eFunctionIndex.ACV:
                        Range.DataSource = ScanACVRangeTable;
                        Range.Style.NullValue = "Auto";
                        Speed.DataSource = ScanACSpeedTable;
                        Speed.Style.NullValue = "5/s(>20Hz)";
                        break;
                    case (Int32)Global.eFunctionIndex.OHM:
                    case (Int32)Global.eFunctionIndex.OHM2:
                        Range.DataSource = ScanOHMRangeTable;
                        Range.Style.NullValue = "Auto";
                        Speed.DataSource = ScanDCSpeedTable;
                        Speed.Style.NullValue = "60/s";
                        break;
                    case (Int32)Global.eFunctionIndex.DCI:
                        Range.DataSource = ScanDCIRangeTable;
                        Range.Style.NullValue = "Auto";
                        Speed.DataSource = ScanDCSpeedTable;
                        Speed.Style.NullValue = "60/s";
                        break;
                    case (Int32)Global.eFunctionIndex.ACI:
                        Range.DataSource = ScanACIRangeTable;
                        Range.Style.NullValue = "Auto";
                        Speed.DataSource = ScanACSpeedTable;
                        Speed.Style.NullValue = "5/s(>20Hz)";
                        break;
                    case (Int32)Global.eFunctionIndex.FREQ:
                        Range.DataSource = ScanACVRangeTable;
                        Range.Style.NullValue = "Auto";
                        Speed.DataSource = ScanFREQSpeedTable;
                        Speed.Style.NullValue = "100ms";
                        break;
                    case (Int32)Global.eFunctionIndex.PERIOD:
                        Range.DataSource = ScanACVRangeTable;
                        Range.Style.NullValue = "Auto";
                        Speed.DataSource = ScanFREQSpeedTable;
                        Speed.Style.NullValue = "100ms";
                        break;
                    case (Int32)Global.eFunctionIndex.DIODE:
                        Range.DataSource = ScanNONERangeTable;
                        Range.Style.NullValue = "NONE";
                        Speed.DataSource = ScanDCSpeedTable;
                        Speed.Style.NullValue = "60/s";
                        break;
                    case (Int32)Global.eFunctionIndex.TCCouple:
                        Range.DataSource = ScanNONERangeTable;
                        Range.Style.NullValue = "NONE";
                        Speed.DataSource = ScanNONESpeedTable;
                        Speed.Style.NullValue = "NONE";
                        break;
                    // StrainDCV again checks StrainSenseMethod, here on the grid 3 parameter
                    // entry. Its value must already be set before this runs, or the OHM ranges are
                    // chosen by default.
                    case (Int32)Global.eFunctionIndex.StrainDCV:
                        if (Global.ScanSlot3ChannelParameter[2, index].StrainSenseMethod == (Int32)Global.eStrainSenseIndex.DCV)
                        {
                            Range.DataSource = ScanDCVRangeTable;
                            Range.Style.NullValue = "Auto";
                            Speed.DataSource = ScanDCSpeedTable;
                            Speed.Style.NullValue = "60/s";
                        }
                        else
                        {
                            Range.DataSource = ScanOHMRangeTable;
                            Range.Style.NullValue = "Auto";
                            Speed.DataSource = ScanDCSpeedTable;
                            Speed.Style.NullValue = "60/s";
                        }
                        break;
                    case (Int32)Global.eFunctionIndex.CAP:
                        Range.DataSource = ScanCAPRangeTable;
                        Range.Style.NullValue = "Auto";
                        Speed.DataSource = ScanNONESpeedTable;
                        Speed.Style.NullValue = "NONE";
                        break;
                    default:
                        Range.DataSource = ScanNONERangeTable;
                        Range.Style.NullValue = "NONE";
                        Speed.DataSource = ScanNONESpeedTable;
                        Speed.Style.NullValue = "NONE";
                        break;
                }
            }
            catch (Exception ex)
            {
                // Caption choice and the FormTopMost pair match the other methods; only the
                // exception text varies.
                switch (Global.Languare)
                {
                    case (Int32)Global.eLanguareIndex.TW:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (Int32)Global.eLanguareIndex.CN:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (Int32)Global.eLanguareIndex.EN:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // The two Invoke calls block in order, so FormTopMost(true) has returned before
                // FormTopMost(false) starts.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        /// <summary>
        /// Grid 4 of slot 3: uses Slot3dataGridView4, Global.ScanSlot3ChannelParameter[3, index]
        /// and Global.ScanSlot3CardModel[3]. Otherwise it follows the grid 2 method step by step.
        /// </summary>
        private void ScanSlot3UpdateRangeSpeed4(int index)
        {
            try
            {
                DataGridViewComboBoxCell Range;
                DataGridViewComboBoxCell Speed;
                String[] tableName = null;
                // Reads the function cell of row index. An index equal to the row count or higher
                // throws, and the catch block reports it.
                Range = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[index].Cells[3];
                Global.ScanSlot3ChannelParameter[3, index].FunctionStr = (String)Range.Style.NullValue;
                switch (Global.Languare)
                {
                    case (Int32)Global.eLanguareIndex.TW:
                        tableName = FunctionCHTString;
                        break;
                    case (Int32)Global.eLanguareIndex.CN:
                        tableName = FunctionCHSString;
                        break;
                    case (Int32)Global.eLanguareIndex.EN:
                    default:
                        tableName = FunctionString;
                        break;
                }
                Boolean find = false;
                // Scans the chosen language table from position 0. The code stored is the first
                // position whose text equals the shown function text, ignoring case.
                for (int i = 0; i < tableName.Length; i++)
                {
                    if (Global.ScanSlot3ChannelParameter[3, index].FunctionStr.Equals(tableName[i], StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanSlot3ChannelParameter[3, index].Function = i;
                        find = true;
                        break;
                    }
                }
                if (find == false)
                {
                    // For unmatched text, card model 1 switches at row 20 and model 4 at row 8.
                    // All other models get DCV.
                    switch (Global.ScanSlot3CardModel[3])
                    {
                        case 1:
                            Global.ScanSlot3ChannelParameter[3, index].Function = ((index >= 20) ? ((Int32)Global.eFunctionIndex.DCI) : ((Int32)Global.eFunctionIndex.DCV));
                            break;
                        case 4:
                            Global.ScanSlot3ChannelParameter[3, index].Function = ((index >= 8) ? ((Int32)Global.eFunctionIndex.DCI) : ((Int32)Global.eFunctionIndex.DCV));
                            break;
                        default:
                            Global.ScanSlot3ChannelParameter[3, index].Function = ((Int32)Global.eFunctionIndex.DCV);
                            break;
                    }
                }
                Range = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[index].Cells[4];
                Speed = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[index].Cells[5];
                // Both cells are rebound even when the function is unchanged, so repeated calls
                // for the same row leave the same result.
                switch (Global.ScanSlot3ChannelParameter[3, index].Function)
                {
                    case (Int32)Global.eFunctionIndex.DCV:
                        Range.DataSource = ScanDCVRangeTable;
                        Range.Style.NullValue = "Auto";
                        Speed.DataSource = ScanDCSpeedTable;
                        Speed.Style.NullValue = "60/s";
                        break;
                    case (Int32)Global.eFunctionIndex.ACV:
                        Range.DataSource = ScanACVRangeTable;
                        Range.Style.NullValue = "Auto";
                        Speed.DataSource = ScanACSpeedTable;
                        Speed.Style.NullValue = "5/s(>20Hz)";
                        break;
                    case (Int32)Global.eFunctionIndex.OHM:
                    case (Int32)Global.eFunctionIndex.OHM2:
                        Range.DataSource = ScanOHMRangeTable;
                        Range.Style.NullValue = "Auto";
                        Speed.DataSource = ScanDCSpeedTable;
                        Speed.Style.NullValue = "60/s";
                        break;
                    case (Int32)Global.eFunctionIndex.DCI:
                        Range.DataSource = ScanDCIRangeTable;
                        Range.Style.NullValue = "Auto";
                        Speed.DataSource = ScanDCSpeedTable;
                        Speed.Style.NullValue = "60/s";
                        break;
                    case (Int32)Global.eFunctionIndex.ACI:
                        Range.DataSource = ScanACIRangeTable;
                        Range.Style.NullValue = "Auto";
                        Speed.DataSource = ScanACSpeedTable;
                        Speed.Style.NullValue = "5/s(>20Hz)";
                        break;
                    case (Int32)Global.eFunctionIndex.FREQ:
                        Range.DataSource = ScanACVRangeTable;
                        Range.Style.NullValue = "Auto";
                        Speed.DataSource = ScanFREQSpeedTable;
                        Speed.Style.NullValue = "100ms";
                        break;
                    case (Int32)Global.eFunctionIndex.PERIOD:
                        Range.DataSource = ScanACVRangeTable;
                        Range.Style.NullValue = "Auto";
                        Speed.DataSource = ScanFREQSpeedTable;
                        Speed.Style.NullValue = "100ms";
                        break;
                    case (Int32)Global.eFunctionIndex.DIODE:
                        Range.DataSource = ScanNONERangeTable;
                        Range.Style.NullValue = "NONE";
                        Speed.DataSource = ScanDCSpeedTable;
                        Speed.Style.NullValue = "60/s";
                        break;
                    case (Int32)Global.eFunctionIndex.TCCouple:
                        Range.DataSource = ScanNONERangeTable;
                        Range.Style.NullValue = "NONE";
                        Speed.DataSource = ScanNONESpeedTable;
                        Speed.Style.NullValue = "NONE";
                        break;
                    // Strain channels measured as DCV use voltage ranges; every other
                    // StrainSenseMethod value uses OHM ranges.
                    case (Int32)Global.eFunctionIndex.StrainDCV:
                        if (Global.ScanSlot3ChannelParameter[3, index].StrainSenseMethod == (Int32)Global.eStrainSenseIndex.DCV)
                        {
                            Range.DataSource = ScanDCVRangeTable;
                            Range.Style.NullValue = "Auto";
                            Speed.DataSource = ScanDCSpeedTable;
                            Speed.Style.NullValue = "60/s";
                        }
                        else
                        {
                            Range.DataSource = ScanOHMRangeTable;
                            Range.Style.NullValue = "Auto";
                            Speed.DataSource = ScanDCSpeedTable;
                            Speed.Style.NullValue = "60/s";
                        }
                        break;
                    case (Int32)Global.eFunctionIndex.CAP:
                        Range.DataSource = ScanCAPRangeTable;
                        Range.Style.NullValue = "Auto";
                        Speed.DataSource = ScanNONESpeedTable;
                        Speed.Style.NullValue = "NONE";
                        break;
                    default:
                        Range.DataSource = ScanNONERangeTable;
                        Range.Style.NullValue = "NONE";
                        Speed.DataSource = ScanNONESpeedTable;
                        Speed.Style.NullValue = "NONE";
                        break;
                }
            }
            catch (Exception ex)
            {
                // Reports the failure with a caption in the current language.
                switch (Global.Languare)
                {
                    case (Int32)Global.eLanguareIndex.TW:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (Int32)Global.eLanguareIndex.CN:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (Int32)Global.eLanguareIndex.EN:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // Runs FormTopMost(true) and then FormTopMost(false) through Invoke, both after
                // the message box has been closed.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        /// <summary>
        /// Slot 4 variant for Slot4dataGridView1 and Global.ScanSlot4ChannelParameter[0, index]. It
        /// resolves the function the same way, but any unmatched text becomes NONE instead of a
        /// card-model default. The range and speed cells then always get the NONE tables, whatever
        /// function was found.
        /// </summary>
        private void ScanSlot4UpdateRangeSpeed1(int index)
        {
            try
            {
                DataGridViewComboBoxCell Range;
                DataGridViewComboBoxCell Speed;
                String[] tableName = null;
                // Grid 1 maps to parameter subscript 0, one below the grid number, as in every
                // method here.
                Range = (DataGridViewComboBoxCell)Slot4dataGridView1.Rows[index].Cells[3];
                // The shown text is stored even when it matches nothing, so FunctionStr can hold
                // text that the Function code does not stand for.
                Global.ScanSlot4ChannelParameter[0, index].FunctionStr = (String)Range.Style.NullValue;
                switch (Global.Languare)
                {
                    case (Int32)Global.eLanguareIndex.TW:
                        tableName = FunctionCHTString;
                        break;
                    case (Int32)Global.eLanguareIndex.CN:
                        tableName = FunctionCHSString;
                        break;
                    case (Int32)Global.eLanguareIndex.EN:
                    default:
                        tableName = FunctionString;
                        break;
                }
                Boolean find = false;
                // Same language-table scan as in slot 3. The position of the first
                // case-insensitive match becomes the Function code.
                for (int i = 0; i < tableName.Length; i++)
                {
                    if (Global.ScanSlot4ChannelParameter[0, index].FunctionStr.Equals(tableName[i], StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanSlot4ChannelParameter[0, index].Function = i;
                        find = true;
                        break;
                    }
                }
                // Slot 4 has no card-model fallback. Any text missing from the table, such as one
                // from a different language, sets the code to NONE.
                if (find == false)
                {
                    Global.ScanSlot4ChannelParameter[0, index].Function = ((Int32)Global.eFunctionIndex.NONE);
                }
                // Columns 4 and 5 are rebound without looking at Function, so a found function
                // still gets no range or speed choices here.
                Range = (DataGridViewComboBoxCell)Slot4dataGridView1.Rows[index].Cells[4];
                Speed = (DataGridViewComboBoxCell)Slot4dataGridView1.Rows[index].Cells[5];
                // Both cells show NONE and list only the NONE tables. Changing the function in a
                // slot 4 row therefore never offers other ranges or speeds.
                Range.DataSource = ScanNONERangeTable;
                Range.Style.NullValue = "NONE";
                Speed.DataSource = ScanNONESpeedTable;
                Speed.Style.NullValue = "NONE";
            }
            catch (Exception ex)
            {
                // Errors such as a bad row index or a non-combo cell are shown in a message box
                // titled in the current language.
                switch (Global.Languare)
                {
                    case (Int32)Global.eLanguareIndex.TW:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (Int32)Global.eLanguareIndex.CN:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (Int32)Global.eLanguareIndex.EN:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // Invoke blocks until FormTopMost returns, so the true call finishes before the
                // false call starts.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        /// <summary>
        /// Slot 4, grid 2: same steps as the grid 1 method, using Slot4dataGridView2 and
        /// Global.ScanSlot4ChannelParameter[1, index].
        /// </summary>
        private void ScanSlot4UpdateRangeSpeed2(int index)
        {
            try
            {
                DataGridViewComboBoxCell Range;
                DataGridViewComboBoxCell Speed;
                String[] tableName = null;
                // The function text again comes from column 3's NullValue, so a null there makes
                // the Equals below throw.
                Range = (DataGridViewComboBoxCell)Slot4dataGridView2.Rows[index].Cells[3];
                Global.ScanSlot4ChannelParameter[1, index].FunctionStr = (String)Range.Style.NullValue;
                switch (Global.Languare)
                {
                    case (Int32)Global.eLanguareIndex.TW:
                        tableName = FunctionCHTString;
                        break;
                    case (Int32)Global.eLanguareIndex.CN:
                        tableName = FunctionCHSString;
                        break;
                    case (Int32)Global.eLanguareIndex.EN:
                    default:
                        tableName = FunctionString;
                        break;
                }
                Boolean find = false;
                // A match keeps its table position as the code. For example, text equal to entry 0
                // of the active table sets Function to 0.
                for (int i = 0; i < tableName.Length; i++)
                {
                    if (Global.ScanSlot4ChannelParameter[1, index].FunctionStr.Equals(tableName[i], StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanSlot4ChannelParameter[1, index].Function = i;
                        find = true;
                        break;
                    }
                }
                // No match means the code is NONE, whatever the row index.
                if (find == false)
                {
                    Global.ScanSlot4ChannelParameter[1, index].Function = ((Int32)Global.eFunctionIndex.NONE);
                }
                Range = (DataGridViewComboBoxCell)Slot4dataGridView2.Rows[index].Cells[4];
                Speed = (DataGridViewComboBoxCell)Slot4dataGridView2.Rows[index].Cells[5];
                // The NONE tables are bound whatever Function now holds.
                Range.DataSource = ScanNONERangeTable;
                Range.Style.NullValue = "NONE";
                Speed.DataSource = ScanNONESpeedTable;
                Speed.Style.NullValue = "NONE";
            }
            catch (Exception ex)
            {
                // Same language-dependent caption and FormTopMost pair as the other methods.
                switch (Global.Languare)
                {
                    case (Int32)Global.eLanguareIndex.TW:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (Int32)Global.eLanguareIndex.CN:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (Int32)Global.eLanguareIndex.EN:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        /// <summary>
        /// Slot 4, grid 3: uses Slot4dataGridView3 and Global.ScanSlot4ChannelParameter[2, index],
        /// with the same NONE fallback and NONE bindings.
        /// </summary>
        private void ScanSlot4UpdateRangeSpeed3(int index)
        {
            try
            {
                DataGridViewComboBoxCell Range;
                DataGridViewComboBoxCell Speed;
                String[] tableName = null;
                // Column 3 is cast to a combo cell. A different cell type throws and ends in the
                // message box with no parameter changed.
                Range = (DataGridViewComboBoxCell)Slot4dataGridView3.Rows[index].Cells[3];
                Global.ScanSlot4ChannelParameter[2, index].FunctionStr = (String)Range.Style.NullValue;
                switch (Global.Languare)
                {
                    case (Int32)Global.eLanguareIndex.TW:
                        tableName = FunctionCHTString;
                        break;
                    case (Int32)Global.eLanguareIndex.CN:
                        tableName = FunctionCHSString;
                        break;
                    case (Int32)Global.eLanguareIndex.EN:
                    default:
                        tableName = FunctionString;
                        break;
                }
                Boolean find = false;
                // Only the first equal entry counts, so the order of names in each language table
                // decides which code a duplicate maps to.
                for (int i = 0; i < tableName.Length; i++)
                {
                    if (Global.ScanSlot4ChannelParameter[2, index].FunctionStr.Equals(tableName[i], StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanSlot4ChannelParameter[2, index].Function = i;
                        find = true;
                        break;
                    }
                }
                // Unmatched text sets the code to NONE; there is no index-based DCV or DCI choice
                // for slot 4.
                if (find == false)
                {
                    Global.ScanSlot4ChannelParameter[2, index].Function = ((Int32)Global.eFunctionIndex.NONE);
                }
                Range = (DataGridViewComboBoxCell)Slot4dataGridView3.Rows[index].Cells[4];
                Speed = (DataGridViewComboBoxCell)Slot4dataGridView3.Rows[index].Cells[5];
                // Range and speed become NONE in both list and shown text, the same as for every
                // slot 4 row.
                Range.DataSource = ScanNONERangeTable;
                Range.Style.NullValue = "NONE";
                Speed.DataSource = ScanNONESpeedTable;
                Speed.Style.NullValue = "NONE";
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case (Int32)Global.eLanguareIndex.TW:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (Int32)Global.eLanguareIndex.CN:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (Int32)Global.eLanguareIndex.EN:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        /// <summary>
        /// Slot 4, grid 4: uses Slot4dataGridView4 and Global.ScanSlot4ChannelParameter[3, index].
        /// The steps match the other slot 4 methods.
        /// </summary>
        private void ScanSlot4UpdateRangeSpeed4(int index)
        {
            try
            {
                DataGridViewComboBoxCell Range;
                DataGridViewComboBoxCell Speed;
                String[] tableName = null;
                // Reads the function cell of row index; an out-of-range index throws and goes to
                // the catch block.
                Range = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[index].Cells[3];
                Global.ScanSlot4ChannelParameter[3, index].FunctionStr = (String)Range.Style.NullValue;
                switch (Global.Languare)
                {
                    case (Int32)Global.eLanguareIndex.TW:
                        tableName = FunctionCHTString;
                        break;
                    case (Int32)Global.eLanguareIndex.CN:
                        tableName = FunctionCHSString;
                        break;
                    case (Int32)Global.eLanguareIndex.EN:
                    default:
                        tableName = FunctionString;
                        break;
                }
                Boolean find = false;
                // Looks up the shown text in the table for the current language. The match
                // position becomes the stored Function code.
                for (int i = 0; i < tableName.Length; i++)
                {
                    if (Global.ScanSlot4ChannelParameter[3, index].FunctionStr.Equals(tableName[i], StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanSlot4ChannelParameter[3, index].Function = i;
                        find = true;
                        break;
                    }
                }
                // Falls back to NONE when no entry matches.
                if (find == false)
                {
                    Global.ScanSlot4ChannelParameter[3, index].Function = ((Int32)Global.eFunctionIndex.NONE);
                }
                Range = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[index].Cells[4];
                Speed = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[index].Cells[5];
                // The NONE tables are bound whatever function was found, so this row offers no
                // range or speed choice.
                Range.DataSource = ScanNONERangeTable;
                Range.Style.NullValue = "NONE";
                Speed.DataSource = ScanNONESpeedTable;
                Speed.Style.NullValue = "NONE";
            }
            catch (Exception ex)
            {
                // Caption language follows Global.Languare; EN and any unknown value use ERROR.
                switch (Global.Languare)
                {
                    case (Int32)Global.eLanguareIndex.TW:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (Int32)Global.eLanguareIndex.CN:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (Int32)Global.eLanguareIndex.EN:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost runs with true and then with false, each through a blocking Invoke
                // on the form's thread.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
    }
}
