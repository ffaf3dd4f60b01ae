/*
 * Copies the per-channel settings shown in Slot3dataGridView2 into
 * Global.ScanSlot3ChannelParameter at first index 1, and turns the combo-box texts into numeric
 * indexes by looking them up in the string tables for the current language. Card models other than
 * 0, 2 and 7 go through a full parse. After that, models 1, 3, 4 and 6 run a pairing pass that
 * switches off, and disables in the grid, the partner row of any lower channel that needs one.
 * Card models 2 and 7 force every channel off and reset range, speed, scaling and alarms. When a
 * matrix function changes while no scan runs, they hand that change to the ThreadWorker2 worker
 * through shared Global fields and wait for it to finish. Parsing only happens when en is true,
 * but both values of en refresh the enable list and Slot4dataGridView2. The selected instrument
 * tab is restored at the end, and any exception is shown in a message box instead of being
 * rethrown.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using NationalInstruments.VisaNS;
using NationalInstruments.UI;
using System.Security.Cryptography;
using System.Data.SqlClient;
using NPOI.HSSF.Util;
using NationalInstruments.Analysis.Math;


namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Fills Global.ScanSlot3ChannelParameter[1, i] from grid row i, and recounts
        /// Global.ScanSlot3EnableTotalChannel[1] for the general path. On success it sets
        /// Global.ScanSlot3ChParaPaserOkFlag[1]. The grid must hold at least
        /// ScanSlot3TotalChannel[1] rows, 32 rows for model 2 or 20 rows for model 7, and the cells
        /// read through Value must be non-null. Otherwise the exception ends the parse at that row
        /// and leaves the later rows with their previous values. Passing en = false skips all
        /// parsing and only refreshes the channel list and the Slot4 grid state.
        /// </summary>
        private void ScanSlot3ChannelParameterPaser2(bool en)
        {
            bool tmpBool;
            // Reused as "a table match was found" for the function, range and speed lookups in
            // turn. It is reset to false before each lookup, so a match from an earlier lookup
            // never carries over.
            bool functionOK;

            // Saved so the last line of the method can return to the tab the user had open,
            // including after a caught exception.
            int oldIndex = InstrumentTabControl.SelectedIndex;
            try
            {
                // A page whose Parent is null is not in the tab control; attaching it here lets
                // the next line select index 1. TabControl throws ArgumentOutOfRangeException if
                // the control holds fewer than two pages.
                if (Instrument2TabPage.Parent == null) Instrument2TabPage.Parent = InstrumentTabControl;
                InstrumentTabControl.SelectedIndex = 1;

                if (en)
                {
                    // Models 0, 2 and 7 and a zero channel count skip the general parse. Models 2
                    // and 7 have their own branches below. Model 0, or a count of 0, parses
                    // nothing, yet still reaches the OK flag after the branches.
                    if (Global.ScanSlot3CardModel[1] != 0 && Global.ScanSlot3CardModel[1] != 2 && Global.ScanSlot3CardModel[1] != 7 && Global.ScanSlot3TotalChannel[1] > 0)
                    {
                        // The count is rebuilt from the check boxes on every call, so it always
                        // reflects the grid rather than a running total.
                        Global.ScanSlot3EnableTotalChannel[1] = 0;
                        #region
                        for (int i = 0; i < Global.ScanSlot3TotalChannel[1]; i++)
                        {
                            DataGridViewCheckBoxCell ch = (DataGridViewCheckBoxCell)Slot3dataGridView2.Rows[i].Cells[0];
                            // EditedFormattedValue also returns a check state the user has changed
                            // but not yet committed, which Value would not yet hold.
                            tmpBool = Convert.ToBoolean(ch.EditedFormattedValue);
                            Global.ScanSlot3ChannelParameter[1, i].CH_On = tmpBool;
                            if (Global.ScanSlot3ChannelParameter[1, i].CH_On) Global.ScanSlot3EnableTotalChannel[1]++;
                            Global.ScanSlot3ChannelParameter[1, i].CardNumberStr = Slot3dataGridView2.Rows[i].Cells[1].Value.ToString();
                            // int.Parse throws FormatException on non-numeric text. The catch
                            // block then reports it, and rows after this one keep their old
                            // parameters.
                            Global.ScanSlot3ChannelParameter[1, i].CardNumber = int.Parse(Global.ScanSlot3ChannelParameter[1, i].CardNumberStr);
                            Global.ScanSlot3ChannelParameter[1, i].Label = Slot3dataGridView2.Rows[i].Cells[2].Value.ToString();
                            DataGridViewComboBoxCell cbf = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[3];
                            // The combo cell's Style.NullValue holds the text it shows, and the
                            // parser reads that text rather than Value. The cast throws
                            // InvalidCastException if NullValue holds something other than a
                            // string.
                            Global.ScanSlot3ChannelParameter[1, i].FunctionStr = (string)cbf.Style.NullValue;

                            string[] ScanFunctionStr = null;
                            // The three language tables must list functions in the same order,
                            // because the matched position j, not the text, becomes Function and
                            // is compared with the FUNC_ constants.
                            switch (Global.Languare)
                            {
                                case LanguageCHT:
                                    ScanFunctionStr = FunctionCHTString;
                                    break;
                                case LanguageCHS:
                                    ScanFunctionStr = FunctionCHSString;
                                    break;
                                default:
                                    ScanFunctionStr = FunctionString;
                                    break;
                            }
                           
                            functionOK = false;
                            // Culture-aware, case-insensitive comparison; the first matching entry
                            // wins. For example, text equal to ScanFunctionStr[3] stores Function
                            // = 3. A FunctionStr that is null throws NullReferenceException here.
                            for (int j = 0; j < ScanFunctionStr.Length; j++)
                            {
                                if (Global.ScanSlot3ChannelParameter[1, i].FunctionStr.Equals(ScanFunctionStr[j], System.StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot3ChannelParameter[1, i].Function = j;
                                    functionOK = true;
                                    break;
                                }
                            }
                            if (!functionOK)
                            {
                                // Fallback when the text matches no table entry. Model 1 gives
                                // rows 20 and up FUNC_DCI and model 4 gives rows 8 and up
                                // FUNC_DCI; every other row and model gets FUNC_DCV. Example:
                                // model 4, row 9, unknown text gives FUNC_DCI.
                                switch (Global.ScanSlot3CardModel[1])
                                {
                                    case 1:
                                        if (i >= 20) Global.ScanSlot3ChannelParameter[1, i].Function = FUNC_DCI;
                                        else Global.ScanSlot3ChannelParameter[1, i].Function = FUNC_DCV;
                                        break;
                                    case 4:
                                        if (i >= 8) Global.ScanSlot3ChannelParameter[1, i].Function = FUNC_DCI;
                                        else Global.ScanSlot3ChannelParameter[1, i].Function = FUNC_DCV;
                                        break;
                                    default:
                                        Global.ScanSlot3ChannelParameter[1, i].Function = FUNC_DCV;
                                        break;
                                }
                            }
#region TemperatureScanTypeMode

                            DataGridViewComboBoxCell ScanTempCell = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[4];

                            // Range is read from cell 4 and resolved against a table that depends
                            // on the Function just set, so it must run after the function lookup.
                            Global.ScanSlot3ChannelParameter[1, i].RangeStr = (string)ScanTempCell.Style.NullValue;

                            functionOK = false;
                            // ACV, FREQ and PERIOD share ACVRangeString, and RES and 4RES share
                            // OHMRangeString. Any function without a case here, such as FUNC_TEMP
                            // or FUNC_STRAIN, finds no match, so its Range becomes 0 below.
                            switch (Global.ScanSlot3ChannelParameter[1, i].Function)
                            {
                                case FUNC_DCV:
                                    for (int j = 0; j < DCVRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[1, i].RangeStr.Equals(DCVRangeString[j], System.StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[1, i].Range = j;
                                            functionOK = true;
                                            break;
                                        }
                                    }
                                    break;
                                case FUNC_ACV:
                                case FUNC_FREQ:
                                case FUNC_PERIOD:
                                    for (int j = 0; j < ACVRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[1, i].RangeStr.Equals(ACVRangeString[j], System.StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[1, i].Range = j;
                                            functionOK = true;
                                            break;
                                        }
                                    }
                                    break;
                                case FUNC_RES:
                                case FUNC_4RES:
                                    for (int j = 0; j < OHMRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[1, i].RangeStr.Equals(OHMRangeString[j], System.StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[1, i].Range = j;
                                            functionOK = true;
                                            break;
                                        }
                                    }
                                    break;
                                case FUNC_DCI:
                                    for (int j = 0; j < DCIRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[1, i].RangeStr.Equals(DCIRangeString[j], System.StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[1, i].Range = j;
                                            functionOK = true;
                                            break;
                                        }
                                    }
                                    break;
                                case FUNC_ACI:
                                    for (int j = 0; j < ACIRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[1, i].RangeStr.Equals(ACIRangeString[j], System.StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[1, i].Range = j;
                                            functionOK = true;
                                            break;
                                        }
                                    }
                                    break;
                                case FUNC_CAP:
                                    for (int j = 0; j < CAPRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[1, i].RangeStr.Equals(CAPRangeString[j], System.StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[1, i].Range = j;
                                            functionOK = true;
                                            break;
                                        }
                                    }
                                    break;
                            }
                            // An unmatched or unsupported range text falls back to index 0 of
                            // whichever table applies.
                            if (!functionOK) Global.ScanSlot3ChannelParameter[1, i].Range = 0;

                            DataGridViewComboBoxCell ScanSeepdCell = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[5];
                            // Speed comes from cell 5 and, like the range, is looked up in a table
                            // chosen by Function.
                            Global.ScanSlot3ChannelParameter[1, i].SpeedStr = (string)ScanSeepdCell.Style.NullValue;

                            functionOK = false;
                            // TEMP and STRAIN share the DC speed table. FUNC_CAP has no case, so
                            // capacitance channels always end with Speed 0.
                            switch (Global.ScanSlot3ChannelParameter[1, i].Function)
                            {
                                case FUNC_DCV:
                                case FUNC_DCI:
                                case FUNC_RES:
                                case FUNC_4RES:
                                case FUNC_TEMP:
                                case FUNC_STRAIN:
                                    for (int j = 0; j < DCSpeedString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[1, i].SpeedStr.Equals(DCSpeedString[j], System.StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[1, i].Speed = j;
                                            functionOK = true;
                                            break;
                                        }
                                    }
                                    break;
                                case FUNC_ACV:
                                case FUNC_ACI:
                                    for (int j = 0; j < ACSpeedString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[1, i].SpeedStr.Equals(ACSpeedString[j], System.StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[1, i].Speed = j;
                                            functionOK = true;
                                            break;
                                        }
                                    }
                                    break;
                                case FUNC_FREQ:
                                case FUNC_PERIOD:
                                    for (int j = 0; j < FREQSpeedString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[1, i].SpeedStr.Equals(FREQSpeedString[j], System.StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[1, i].Speed = j;
                                            functionOK = true;
                                            break;
                                        }
                                    }
                                    break;
                            }
                            if (!functionOK) Global.ScanSlot3ChannelParameter[1, i].Speed = 0;
#endregion
                            // Cell 6 is not read; scaling settings begin at cell 7.
                            DataGridViewCheckBoxCell ScaleEnablech = (DataGridViewCheckBoxCell)Slot3dataGridView2.Rows[i].Cells[7];
                            tmpBool = Convert.ToBoolean(ScaleEnablech.EditedFormattedValue);
                            Global.ScanSlot3ChannelParameter[1, i].ScaleEnable = tmpBool;
                            // The M and B values and the unit are stored as the raw cell text;
                            // nothing here checks that M and B are numbers.
                            Global.ScanSlot3ChannelParameter[1, i].MathMValue = Slot3dataGridView2.Rows[i].Cells[8].Value.ToString();
                            Global.ScanSlot3ChannelParameter[1, i].MathBValue = Slot3dataGridView2.Rows[i].Cells[9].Value.ToString();
                            Global.ScanSlot3ChannelParameter[1, i].MathUnit = Slot3dataGridView2.Rows[i].Cells[10].Value.ToString();

                            DataGridViewComboBoxCell AlarmModecbf = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[11];
                            Global.ScanSlot3ChannelParameter[1, i].AlarmModeStr = (string)AlarmModecbf.Style.NullValue;
                            // Unlike the function, range and speed lookups, this uses ordinal,
                            // case-sensitive == and checks only the first four table entries. Any
                            // other text gives AlarmMode 0, the same value as entry 0.
                            switch (Global.Languare)
                            {
                                case LanguageCHT:
                                    if (Global.ScanSlot3ChannelParameter[1, i].AlarmModeStr == AlarmModeCHTString[0]) Global.ScanSlot3ChannelParameter[1, i].AlarmMode = 0;
                                    else if (Global.ScanSlot3ChannelParameter[1, i].AlarmModeStr == AlarmModeCHTString[1]) Global.ScanSlot3ChannelParameter[1, i].AlarmMode = 1;
                                    else if (Global.ScanSlot3ChannelParameter[1, i].AlarmModeStr == AlarmModeCHTString[2]) Global.ScanSlot3ChannelParameter[1, i].AlarmMode = 2;
                                    else if (Global.ScanSlot3ChannelParameter[1, i].AlarmModeStr == AlarmModeCHTString[3]) Global.ScanSlot3ChannelParameter[1, i].AlarmMode = 3;
                                    else Global.ScanSlot3ChannelParameter[1, i].AlarmMode = 0;
                                    break;
                                case LanguageCHS:
                                    if (Global.ScanSlot3ChannelParameter[1, i].AlarmModeStr == AlarmModeCHSString[0]) Global.ScanSlot3ChannelParameter[1, i].AlarmMode = 0;
                                    else if (Global.ScanSlot3ChannelParameter[1, i].AlarmModeStr == AlarmModeCHSString[1]) Global.ScanSlot3ChannelParameter[1, i].AlarmMode = 1;
                                    else if (Global.ScanSlot3ChannelParameter[1, i].AlarmModeStr == AlarmModeCHSString[2]) Global.ScanSlot3ChannelParameter[1, i].AlarmMode = 2;
                                    else if (Global.ScanSlot3ChannelParameter[1, i].AlarmModeStr == AlarmModeCHSString[3]) Global.ScanSlot3ChannelParameter[1, i].AlarmMode = 3;
                                    else Global.ScanSlot3ChannelParameter[1, i].AlarmMode = 0;
                                    break;
                                default:
                                    if (Global.ScanSlot3ChannelParameter[1, i].AlarmModeStr == AlarmModeString[0]) Global.ScanSlot3ChannelParameter[1, i].AlarmMode = 0;
                                    else if (Global.ScanSlot3ChannelParameter[1, i].AlarmModeStr == AlarmModeString[1]) Global.ScanSlot3ChannelParameter[1, i].AlarmMode = 1;
                                    else if (Global.ScanSlot3ChannelParameter[1, i].AlarmModeStr == AlarmModeString[2]) Global.ScanSlot3ChannelParameter[1, i].AlarmMode = 2;
                                    else if (Global.ScanSlot3ChannelParameter[1, i].AlarmModeStr == AlarmModeString[3]) Global.ScanSlot3ChannelParameter[1, i].AlarmMode = 3;
                                    else Global.ScanSlot3ChannelParameter[1, i].AlarmMode = 0;
                                    break;
                            }
                            // The limits are kept as text, just like the scaling values.
                            Global.ScanSlot3ChannelParameter[1, i].AlarmLowValue = Slot3dataGridView2.Rows[i].Cells[12].Value.ToString();
                            Global.ScanSlot3ChannelParameter[1, i].AlarmHighValue = Slot3dataGridView2.Rows[i].Cells[13].Value.ToString();
                            DataGridViewComboBoxCell AlarmOutcbf = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[14];
                            Global.ScanSlot3ChannelParameter[1, i].AlarmOutStr = (string)AlarmOutcbf.Style.NullValue;

                            // Same exact-text, four-entry lookup as the alarm mode; unmatched text
                            // gives AlarmOut 0.
                            switch (Global.Languare)
                            {
                                case LanguageCHT:
                                    if (Global.ScanSlot3ChannelParameter[1, i].AlarmOutStr == AlarmOutCHTString[0]) Global.ScanSlot3ChannelParameter[1, i].AlarmOut = 0;
                                    else if (Global.ScanSlot3ChannelParameter[1, i].AlarmOutStr == AlarmOutCHTString[1]) Global.ScanSlot3ChannelParameter[1, i].AlarmOut = 1;
                                    else if (Global.ScanSlot3ChannelParameter[1, i].AlarmOutStr == AlarmOutCHTString[2]) Global.ScanSlot3ChannelParameter[1, i].AlarmOut = 2;
                                    else if (Global.ScanSlot3ChannelParameter[1, i].AlarmOutStr == AlarmOutCHTString[3]) Global.ScanSlot3ChannelParameter[1, i].AlarmOut = 3;
                                    else Global.ScanSlot3ChannelParameter[1, i].AlarmOut = 0;
                                    break;
                                case LanguageCHS:
                                    if (Global.ScanSlot3ChannelParameter[1, i].AlarmOutStr == AlarmOutCHSString[0]) Global.ScanSlot3ChannelParameter[1, i].AlarmOut = 0;
                                    else if (Global.ScanSlot3ChannelParameter[1, i].AlarmOutStr == AlarmOutCHSString[1]) Global.ScanSlot3ChannelParameter[1, i].AlarmOut = 1;
                                    else if (Global.ScanSlot3ChannelParameter[1, i].AlarmOutStr == AlarmOutCHSString[2]) Global.ScanSlot3ChannelParameter[1, i].AlarmOut = 2;
                                    else if (Global.ScanSlot3ChannelParameter[1, i].AlarmOutStr == AlarmOutCHSString[3]) Global.ScanSlot3ChannelParameter[1, i].AlarmOut = 3;
                                    else Global.ScanSlot3ChannelParameter[1, i].AlarmOut = 0;
                                    break;
                                default:
                                    if (Global.ScanSlot3ChannelParameter[1, i].AlarmOutStr == AlarmOutString[0]) Global.ScanSlot3ChannelParameter[1, i].AlarmOut = 0;
                                    else if (Global.ScanSlot3ChannelParameter[1, i].AlarmOutStr == AlarmOutString[1]) Global.ScanSlot3ChannelParameter[1, i].AlarmOut = 1;
                                    else if (Global.ScanSlot3ChannelParameter[1, i].AlarmOutStr == AlarmOutString[2]) Global.ScanSlot3ChannelParameter[1, i].AlarmOut = 2;
                                    else if (Global.ScanSlot3ChannelParameter[1, i].AlarmOutStr == AlarmOutString[3]) Global.ScanSlot3ChannelParameter[1, i].AlarmOut = 3;
                                    else Global.ScanSlot3ChannelParameter[1, i].AlarmOut = 0;
                                    break;
                            }
                            // Cell 15 is skipped; the note is in cell 16.
                            Global.ScanSlot3ChannelParameter[1, i].Note = Slot3dataGridView2.Rows[i].Cells[16].Value.ToString();
                        }

                        // The pairing pass runs only after every row is parsed, because it reads
                        // the lower channels' final Function, TempType and Strain fields. It
                        // writes the partner rows, which the loop above has already handled.
                        if (Global.ScanSlot3CardModel[1] == 1 || Global.ScanSlot3CardModel[1] == 3 || Global.ScanSlot3CardModel[1] == 6 || Global.ScanSlot3CardModel[1] == 4)
                        {
                            // mReadResetMode is both the number of lower channels checked and the
                            // offset to each one's partner. Example: model 6 gives 8, so channel 2
                            // pairs with row 10. Models 1 and 3 need rows 0 to 19 to exist in the
                            // grid and the parameter array.
                            int mReadResetMode = 0;
                            switch (Global.ScanSlot3CardModel[1])
                            {
                                case 1:
                                    mReadResetMode = 10;
                                    break;
                                case 3:
                                    mReadResetMode = 10;
                                    break;
                                case 6:
                                    mReadResetMode = 8;
                                    break;
                                case 4:
                                    mReadResetMode = 4;
                                    break;
                            }

                            // This table supplies the text written into a partner's function cell
                            // when its function is changed below.
                            string[] ScanFunctionStr = null;
                            switch (Global.Languare)
                            {
                                case LanguageCHT:
                                    ScanFunctionStr = FunctionCHTString;
                                    break;
                                case LanguageCHS:
                                    ScanFunctionStr = FunctionCHSString;
                                    break;
                                default:
                                    ScanFunctionStr = FunctionString;
                                    break;
                            }

                            // Every partner row ends either disabled with continue, or re-enabled
                            // at the bottom of the loop. A partner disabled on an earlier call
                            // therefore comes back as soon as its lower channel no longer needs
                            // it.
                            for (int j = 0; j < mReadResetMode; j++)
                            {
                                // A partner is claimed for FUNC_4RES, for FUNC_TEMP with TempType
                                // 2 or 4, and for FUNC_STRAIN with StrainSenseMethod 1 and
                                // StrainSenseConfig 1. These values are tested here, not
                                // interpreted.
                                if (Global.ScanSlot3ChannelParameter[1, j].Function == FUNC_4RES || (Global.ScanSlot3ChannelParameter[1, j].Function == FUNC_TEMP && (Global.ScanSlot3ChannelParameter[1, j].TempType == 2 || Global.ScanSlot3ChannelParameter[1, j].TempType == 4)) || (Global.ScanSlot3ChannelParameter[1, j].Function == FUNC_STRAIN && Global.ScanSlot3ChannelParameter[1, j].StrainSenseMethod == 1 && Global.ScanSlot3ChannelParameter[1, j].StrainSenseConfig == 1))
                                {
                                    // A lower channel that is switched off does not claim its
                                    // partner, even with a pairing function, so control drops to
                                    // the enable call.
                                    if (Global.ScanSlot3ChannelParameter[1, j].CH_On)
                                    {
                                        // The partner is switched off in the parameters after it
                                        // was counted in ScanSlot3EnableTotalChannel above, so a
                                        // ticked partner is taken off that count here.
                                        if (Global.ScanSlot3ChannelParameter[1, j + mReadResetMode].CH_On) Global.ScanSlot3EnableTotalChannel[1]--;
                                        // Set after the count above is adjusted, so the check
                                        // there still sees the partner's ticked state.
                                        Global.ScanSlot3ChannelParameter[1, j + mReadResetMode].CH_On = false;

                                        DataGridViewComboBoxCell mcbf = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[j + mReadResetMode].Cells[3];
                                        if (Global.ScanSlot3ChannelParameter[1, j].Function == FUNC_4RES)
                                        {
                                            Global.ScanSlot3ChannelParameter[1, j + mReadResetMode].Function = FUNC_RES;
                                            // The partner's stored function and the text its cell
                                            // shows are changed together. The code takes entry 5
                                            // of the language table as the text to show for this
                                            // case.
                                            mcbf.Style.NullValue = ScanFunctionStr[5];
                                        }
                                        else if (Global.ScanSlot3ChannelParameter[1, j].Function == FUNC_TEMP && Global.ScanSlot3ChannelParameter[1, j].TempType == 2)
                                        {
                                            // TempType 2 on the lower channel sets the partner to
                                            // TempType 1.
                                            Global.ScanSlot3ChannelParameter[1, j + mReadResetMode].TempType = 1;
                                        }
                                        else if (Global.ScanSlot3ChannelParameter[1, j].Function == FUNC_TEMP && Global.ScanSlot3ChannelParameter[1, j].TempType == 4)
                                        {
                                            // TempType 4 on the lower channel sets the partner to
                                            // TempType 3.
                                            Global.ScanSlot3ChannelParameter[1, j + mReadResetMode].TempType = 3;
                                        }
                                        else if (Global.ScanSlot3ChannelParameter[1, j].Function == FUNC_STRAIN && Global.ScanSlot3ChannelParameter[1, j].StrainSenseMethod == 1 && Global.ScanSlot3ChannelParameter[1, j].StrainSenseConfig == 1)
                                        {
                                            // Only the partner's StrainSenseConfig is changed; its
                                            // Function and StrainSenseMethod stay as parsed.
                                            Global.ScanSlot3ChannelParameter[1, j + mReadResetMode].StrainSenseConfig = 0;
                                        }

                                        // Invoke runs the disable handler synchronously on the
                                        // form's UI thread for the partner row. The continue then
                                        // skips the enable call below.
                                        this.Invoke(new Slot3DataGridViewDisableHandler(Slot3DataGridViewDisable2), j + mReadResetMode);
                                        continue;
                                    }
                                }
                                // Reached when the lower channel is off or uses no pairing
                                // function. The partner row is then made editable again.
                                this.Invoke(new Slot3DataGridViewEnableHandler(Slot3DataGridViewEnable2), j + mReadResetMode);
                            }
                        }
#endregion   

                    }
                    else if (Global.ScanSlot3CardModel[1] == 2)
                    {
                        // Model 2 walks a fixed 32 rows and forces every channel off. Its enable
                        // count therefore stays 0 and does not count toward enabling
                        // Slot4dataGridView2.
                        Global.ScanSlot3EnableTotalChannel[1] = 0;
                        for (int i = 0; i < 32; i++)
                        {
                            tmpBool = false;
                            Global.ScanSlot3ChannelParameter[1, i].CH_On = tmpBool;

                            Global.ScanSlot3ChannelParameter[1, i].CardNumberStr = Slot3dataGridView2.Rows[i].Cells[1].Value.ToString();
                            Global.ScanSlot3ChannelParameter[1, i].CardNumber = int.Parse(Global.ScanSlot3ChannelParameter[1, i].CardNumberStr);
                            Global.ScanSlot3ChannelParameter[1, i].Label = Slot3dataGridView2.Rows[i].Cells[2].Value.ToString();
                            DataGridViewComboBoxCell cbf = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[3];
                            Global.ScanSlot3ChannelParameter[1, i].FunctionStr = (string)cbf.Style.NullValue;

                            string[] ScanFunctionStr = null;
                            // The strings "ON" and "OFF" select the untranslated
                            // MatrixFunctionString whatever the language; other texts use the
                            // matrix table for the current language.
                            if (cbf.Style.NullValue == "ON" || cbf.Style.NullValue == "OFF") ScanFunctionStr = MatrixFunctionString;
                            else
                            {
                                switch (Global.Languare)
                                {
                                    case LanguageCHT:
                                        ScanFunctionStr = MatrixFunctionCHTString;
                                        break;
                                    case LanguageCHS:
                                        ScanFunctionStr = MatrixFunctionCHSString;
                                        break;
                                    default:
                                        ScanFunctionStr = MatrixFunctionString;
                                        break;
                                }
                            }

                            functionOK = false;
#region ScanFunctionSwitch
                            // The previous Function is kept so that the worker is only asked to
                            // act when the parsed value differs from it.
                            int oldFunction = Global.ScanSlot3ChannelParameter[1, i].Function;
                            for (int j = 0; j < ScanFunctionStr.Length; j++)
                            {
                                if (Global.ScanSlot3ChannelParameter[1, i].FunctionStr.Equals(ScanFunctionStr[j], System.StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot3ChannelParameter[1, i].Function = j;
                                    functionOK = true;
                                    break;
                                }
                            }

                            // Inside this branch the card model is always 2, so the switch always
                            // reaches default and unmatched text becomes FUNC_DCV.
                            if (!functionOK)
                            {
                                switch (Global.ScanSlot3CardModel[1])
                                {
                                    case 1:
                                        if (i >= 20) Global.ScanSlot3ChannelParameter[1, i].Function = FUNC_DCI;
                                        else Global.ScanSlot3ChannelParameter[1, i].Function = FUNC_DCV;
                                        break;
                                    case 4:
                                        if (i >= 8) Global.ScanSlot3ChannelParameter[1, i].Function = FUNC_DCI;
                                        else Global.ScanSlot3ChannelParameter[1, i].Function = FUNC_DCV;
                                        break;
                                    default:
                                        Global.ScanSlot3ChannelParameter[1, i].Function = FUNC_DCV;
                                        break;
                                }
                            }

                            // Switch commands are only sent while no scan is running for index 1
                            // and demo mode is off. Otherwise the new Function is stored without
                            // any hardware action.
                            if (!Global.ScanStartFlag[1] && !Global.DemoTest)
                            {
                                if (oldFunction != Global.ScanSlot3ChannelParameter[1, i].Function)
                                {
                                    // A Function equal to FUNC_DCV sets the on/off flag to true;
                                    // any other matched or fallback value sets it to false.
                                    if (Global.ScanSlot3ChannelParameter[1, i].Function == FUNC_DCV) Global.ScanSwitchOnOff[1] = true;
                                    else Global.ScanSwitchOnOff[1] = false;
                                    // The label, channel text and channel number are handed to the
                                    // worker through these shared Global fields. They must be
                                    // written before SetupFlag is set, because the worker reads
                                    // them once it sees the flag.
                                    Global.ScanSwitchChannelLabelString[1] = Global.ScanSlot3ChannelParameter[1, i].Label;
                                    Global.ScanSwitchChannelString[1] = Global.ScanSlot3ChannelParameter[1, i].CardNumberStr;
                                    Global.ScanSwitchChannel[1] = Global.ScanSlot3ChannelParameter[1, i].CardNumber;

                                    // Setting SetupFlag to 4 is the request; a paused worker is
                                    // resumed so it can see it. The UI thread then pumps messages
                                    // until the worker changes SetupFlag, so each changed row is
                                    // handled one at a time, in row order, and the call returns
                                    // only after the worker has acted.
                                    ThreadWorker2.SetupFlag = 4;
                                    if (ThreadWorker2.PauseFlag == true) Global.wk2.Resume();
                                    while (ThreadWorker2.SetupFlag == 4) Application.DoEvents();
                                }
                            }
#endregion
                            // Range and speed have no meaning for this model. functionOK is set
                            // false just before the test, so Range and Speed always end up 0.
                            Global.ScanSlot3ChannelParameter[1, i].RangeStr = "NONE";
                            functionOK = false;
                            if (!functionOK) Global.ScanSlot3ChannelParameter[1, i].Range = 0;

                            Global.ScanSlot3ChannelParameter[1, i].SpeedStr = "NONE";
                            functionOK = false;
                            if (!functionOK) Global.ScanSlot3ChannelParameter[1, i].Speed = 0;

                            // Scaling is always disabled here, whatever the check box shows; the
                            // M, B and unit texts are still copied so they survive.
                            tmpBool = false;
                            Global.ScanSlot3ChannelParameter[1, i].ScaleEnable = tmpBool;
                            Global.ScanSlot3ChannelParameter[1, i].MathMValue = Slot3dataGridView2.Rows[i].Cells[8].Value.ToString();
                            Global.ScanSlot3ChannelParameter[1, i].MathBValue = Slot3dataGridView2.Rows[i].Cells[9].Value.ToString();
                            Global.ScanSlot3ChannelParameter[1, i].MathUnit = Slot3dataGridView2.Rows[i].Cells[10].Value.ToString();

                            DataGridViewComboBoxCell AlarmModecbf = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[11];
                            // The alarm mode and output are forced to "OFF"/0 and "Alarm1"/0
                            // regardless of what the combo cells show, while the limit texts are
                            // still copied from the grid.
                            Global.ScanSlot3ChannelParameter[1, i].AlarmModeStr = "OFF";
                            Global.ScanSlot3ChannelParameter[1, i].AlarmMode = 0;
                            Global.ScanSlot3ChannelParameter[1, i].AlarmLowValue = Slot3dataGridView2.Rows[i].Cells[12].Value.ToString();
                            Global.ScanSlot3ChannelParameter[1, i].AlarmHighValue = Slot3dataGridView2.Rows[i].Cells[13].Value.ToString();
                            DataGridViewComboBoxCell AlarmOutcbf = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[14];
                            Global.ScanSlot3ChannelParameter[1, i].AlarmOutStr = "Alarm1";
                            Global.ScanSlot3ChannelParameter[1, i].AlarmOut = 0;
                            Global.ScanSlot3ChannelParameter[1, i].Note = Slot3dataGridView2.Rows[i].Cells[16].Value.ToString();
                        }
                    }
                    else if (Global.ScanSlot3CardModel[1] == 7)
                    {
                        // Model 7 follows the model 2 path over a fixed 20 rows: every channel
                        // off, count 0, fixed range, speed, scale and alarm values.
                        Global.ScanSlot3EnableTotalChannel[1] = 0;
                        for (int i = 0; i < 20; i++)
                        {
                            tmpBool = false;
                            Global.ScanSlot3ChannelParameter[1, i].CH_On = tmpBool;
                            Global.ScanSlot3ChannelParameter[1, i].CardNumberStr = Slot3dataGridView2.Rows[i].Cells[1].Value.ToString();
                            Global.ScanSlot3ChannelParameter[1, i].CardNumber = int.Parse(Global.ScanSlot3ChannelParameter[1, i].CardNumberStr);
                            Global.ScanSlot3ChannelParameter[1, i].Label = Slot3dataGridView2.Rows[i].Cells[2].Value.ToString();
                            DataGridViewComboBoxCell cbf = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[3];
                            Global.ScanSlot3ChannelParameter[1, i].FunctionStr = (string)cbf.Style.NullValue;

                            string[] ScanFunctionStr = null;
                            if (cbf.Style.NullValue == "ON" || cbf.Style.NullValue == "OFF") ScanFunctionStr = MatrixFunctionString;
                            else
                            {
                                switch (Global.Languare)
                                {
                                    case LanguageCHT:
                                        ScanFunctionStr = MatrixFunctionCHTString;
                                        break;
                                    case LanguageCHS:
                                        ScanFunctionStr = MatrixFunctionCHSString;
                                        break;
                                    default:
                                        ScanFunctionStr = MatrixFunctionString;
                                        break;
                                }
                            }

                            functionOK = false;

#region ScanFunctionSwitch
                            // Captured before matching so that only a real change of Function
                            // triggers the worker request below.
                            int oldFunction = Global.ScanSlot3ChannelParameter[1, i].Function;

                            for (int j = 0; j < ScanFunctionStr.Length; j++)
                            {
                                if (Global.ScanSlot3ChannelParameter[1, i].FunctionStr.Equals(ScanFunctionStr[j], System.StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot3ChannelParameter[1, i].Function = j;
                                    functionOK = true;
                                    break;
                                }
                            }
                            // The card model is always 7 here, so the switch always reaches
                            // default and unmatched text becomes FUNC_DCV.
                            if (!functionOK)
                            {
                                switch (Global.ScanSlot3CardModel[1])
                                {
                                    case 1:
                                        if (i >= 20) Global.ScanSlot3ChannelParameter[1, i].Function = FUNC_DCI;
                                        else Global.ScanSlot3ChannelParameter[1, i].Function = FUNC_DCV;
                                        break;
                                    case 4:
                                        if (i >= 8) Global.ScanSlot3ChannelParameter[1, i].Function = FUNC_DCI;
                                        else Global.ScanSlot3ChannelParameter[1, i].Function = FUNC_DCV;
                                        break;
                                    default:
                                        Global.ScanSlot3ChannelParameter[1, i].Function = FUNC_DCV;
                                        break;
                                }
                            }

                            // Same guard as the model 2 branch: a change is sent only while no
                            // scan runs for index 1 and demo mode is off.
                            if (!Global.ScanStartFlag[1] && !Global.DemoTest)
                            {
                                if (oldFunction != Global.ScanSlot3ChannelParameter[1, i].Function)
                                {
                                    if (Global.ScanSlot3ChannelParameter[1, i].Function == FUNC_DCV) Global.ScanSwitchOnOff[1] = true;
                                    else Global.ScanSwitchOnOff[1] = false;
                                    Global.ScanSwitchChannelLabelString[1] = Global.ScanSlot3ChannelParameter[1, i].Label;
                                    Global.ScanSwitchChannelString[1] = Global.ScanSlot3ChannelParameter[1, i].CardNumberStr;
                                    Global.ScanSwitchChannel[1] = Global.ScanSlot3ChannelParameter[1, i].CardNumber;
                                    // The same handshake as in the model 2 branch: request with
                                    // SetupFlag 4, resume a paused worker, then pump messages
                                    // until the worker changes the flag.
                                    ThreadWorker2.SetupFlag = 4;
                                    if (ThreadWorker2.PauseFlag == true) Global.wk2.Resume();
                                    while (ThreadWorker2.SetupFlag == 4) Application.DoEvents();
                                }
                            }
#endregion
                            // As with model 2, Range and Speed are always 0 and their texts are
                            // "NONE".
                            Global.ScanSlot3ChannelParameter[1, i].RangeStr = "NONE";
                            functionOK = false;
                            if (!functionOK) Global.ScanSlot3ChannelParameter[1, i].Range = 0;

                            Global.ScanSlot3ChannelParameter[1, i].SpeedStr = "NONE";
                            functionOK = false;
                            if (!functionOK) Global.ScanSlot3ChannelParameter[1, i].Speed = 0;

                            tmpBool = false;
                            Global.ScanSlot3ChannelParameter[1, i].ScaleEnable = tmpBool;
                            Global.ScanSlot3ChannelParameter[1, i].MathMValue = Slot3dataGridView2.Rows[i].Cells[8].Value.ToString();
                            Global.ScanSlot3ChannelParameter[1, i].MathBValue = Slot3dataGridView2.Rows[i].Cells[9].Value.ToString();
                            Global.ScanSlot3ChannelParameter[1, i].MathUnit = Slot3dataGridView2.Rows[i].Cells[10].Value.ToString();

                            DataGridViewComboBoxCell AlarmModecbf = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[11];
                            // Alarm settings are forced to "OFF"/0 and "Alarm1"/0; only the limit
                            // and note texts come from the grid.
                            Global.ScanSlot3ChannelParameter[1, i].AlarmModeStr = "OFF";
                            Global.ScanSlot3ChannelParameter[1, i].AlarmMode = 0;
                            Global.ScanSlot3ChannelParameter[1, i].AlarmLowValue = Slot3dataGridView2.Rows[i].Cells[12].Value.ToString();
                            Global.ScanSlot3ChannelParameter[1, i].AlarmHighValue = Slot3dataGridView2.Rows[i].Cells[13].Value.ToString();
                            DataGridViewComboBoxCell AlarmOutcbf = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[14];
                            Global.ScanSlot3ChannelParameter[1, i].AlarmOutStr = "Alarm1";
                            Global.ScanSlot3ChannelParameter[1, i].AlarmOut = 0;
                            Global.ScanSlot3ChannelParameter[1, i].Note = Slot3dataGridView2.Rows[i].Cells[16].Value.ToString();
                        }
                    }
                    // Set after any branch finishes without an exception, including model 0 or a
                    // zero channel count where nothing is parsed. A thrown exception skips this
                    // line, so this call does not set the flag.
                    Global.ScanSlot3ChParaPaserOkFlag[1] = true;
                }
                // Runs for both values of en, so the enable list is rebuilt even when no parsing
                // took place.
                this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString2), true);

                // The Slot4 grid is enabled only while at least one channel is enabled in slot 1,
                // 2 or 3 for index 1. Slots 1 and 2 keep the counts they already hold, and the
                // slot 3 count comes from this call when en is true.
                if (Global.ScanSlot1EnableTotalChannel[1] == 0 && Global.ScanSlot2EnableTotalChannel[1] == 0 && Global.ScanSlot3EnableTotalChannel[1] == 0)
                {
                    Slot4dataGridView2.Enabled = false;
                }
                else
                {
                    Slot4dataGridView2.Enabled = true;
                }
            }
            catch (Exception er)
            {
                // The message box caption follows the selected language, with the English caption
                // for any other value.
                switch (Global.Languare)
                {
                    case LanguageCHT:
                        MessageBox.Show(er.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case LanguageCHS:
                        MessageBox.Show(er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(er.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost is called on the UI thread with true and then false, once the
                // message box has been closed.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }

            // Runs after both a normal finish and a caught exception, since the catch block does
            // not rethrow.
            InstrumentTabControl.SelectedIndex = oldIndex;
        }
    }
}
