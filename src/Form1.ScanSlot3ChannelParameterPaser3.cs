/*
 * Copies the channel settings of this instrument's slot 3 card from Slot3dataGridView3 into the
 * shared Global.ScanSlot3ChannelParameter[2, n] records. Each combo cell's displayed text is
 * turned back into a numeric index by looking it up in the string table for the current language.
 * Global.ScanSlot3CardModel[2] decides the path: measurement cards get a full parse followed by a
 * pass that claims and disables partner rows. Models 2 and 7 are read as switch cards, and each
 * changed row is handed to ThreadWorker3 one at a time. It then rebuilds the enabled-channel list,
 * sets the Slot4 grid's enable state, and restores the selected tab.
 */
using System;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : System.Windows.Forms.Form
    {

        /// <summary>
        /// When en is false nothing is parsed, but the tab is still switched and restored, the
        /// enabled-channel list is still rebuilt and the Slot4 grid's enable state is still
        /// recomputed from the existing counts. The calls through Invoke need the form's handle to
        /// exist. The switch-card paths can block inside an Application.DoEvents loop, so callers
        /// must tolerate re-entrant UI events while this runs.
        /// </summary>
        void ScanSlot3ChannelParameterPaser3(bool en)
        {
            // Temp records whether the latest table lookup found a match. Every lookup that leaves
            // it false falls back to a default index instead of keeping the old one.
            bool TempBool, Temp;
            // Count walks grid rows, while j and j1 are positions in the lookup tables. j5 holds a
            // row's Function from before this call's lookup, so the switch-card paths can tell
            // whether the row changed.
            int Count, j, j1, j5;
            // Saved so the user's tab selection can be put back at the end, both after success and
            // after a caught exception.
            int TabIndex = InstrumentTabControl.SelectedIndex;
            try
            {
                // A detached page is attached to the tab control again before index 2 is selected.
                // It is left attached afterwards.
                if (Instrument3TabPage.Parent == null) Instrument3TabPage.Parent = InstrumentTabControl;
                InstrumentTabControl.SelectedIndex = 2;
                if (en)
                {
                    // Full parse path: any model other than 0, 2 and 7, and only when the card
                    // reports at least one channel. Model 0, or a channel count of 0, parses
                    // nothing in any branch yet still reaches the OK flag below.
                    if (Global.ScanSlot3CardModel[2] != 0 && Global.ScanSlot3CardModel[2] != 2 && Global.ScanSlot3CardModel[2] != 7 && Global.ScanSlot3TotalChannel[2] > 0)
                    {
                        // Recounted from zero on each call, so afterwards it equals the rows
                        // ticked in this pass, minus any partners the pairing pass switches off.
                        Global.ScanSlot3EnableTotalChannel[2] = 0;
                        // Reads rows 0 to TotalChannel-1. The grid must have at least that many
                        // rows, or Rows[Count] throws and every later row keeps its old values.
                        for (Count = 0; Count < Global.ScanSlot3TotalChannel[2]; Count++)
                        {
                            // Ch On/Off
                            DataGridViewCheckBoxCell cell11 = (DataGridViewCheckBoxCell)Slot3dataGridView3.Rows[Count].Cells[0];
                            // EditedFormattedValue gives the state the user sees, including a tick
                            // that is still being edited and not yet committed to the cell value.
                            TempBool = Convert.ToBoolean(cell11.EditedFormattedValue);
                            Global.ScanSlot3ChannelParameter[2, Count].CH_On = TempBool;
                            // Only rows ticked now are counted. The pairing pass below may later
                            // subtract partners.
                            if (Global.ScanSlot3ChannelParameter[2, Count].CH_On) Global.ScanSlot3EnableTotalChannel[2]++;

                            // Card
                            Global.ScanSlot3ChannelParameter[2, Count].CardNumberStr = Slot3dataGridView3.Rows[Count].Cells[1].Value.ToString();
                            // Int32.Parse throws on empty or non-numeric text, and a null cell
                            // Value makes ToString throw. Either one aborts the whole parse into
                            // the catch block.
                            Global.ScanSlot3ChannelParameter[2, Count].CardNumber = Int32.Parse(Global.ScanSlot3ChannelParameter[2, Count].CardNumberStr);
                            // Label
                            Global.ScanSlot3ChannelParameter[2, Count].Label = Slot3dataGridView3.Rows[Count].Cells[2].Value.ToString();

                            // Function
                            DataGridViewComboBoxCell cell21 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[Count].Cells[3];
                            // The function name comes from the cell style's NullValue, the text
                            // shown when the cell holds no value, and not from the cell's Value.
                            Global.ScanSlot3ChannelParameter[2, Count].FunctionStr = (string)cell21.Style.NullValue;
                            string[] fun;
                            // Picks the name table for the UI language, so the index found means
                            // the same function whichever language is shown. Language 1 selects
                            // the CHT table, 2 selects the CHS table, and any other value uses the
                            // default table.
                            switch (Global.Languare)
                            {
                                case 1:
                                    fun = FunctionCHTString;
                                    break;
                                case 2:
                                    fun = FunctionCHSString;
                                    break;
                                default:
                                    fun = FunctionString;
                                    break;
                            }
                            Temp = false;
                            // Case-insensitive, culture-aware match where the first equal entry
                            // wins. A null FunctionStr throws here and ends the parse.
                            for (j = 0; j < fun.Length; j++)
                            {
                                if (Global.ScanSlot3ChannelParameter[2, Count].FunctionStr.Equals(fun[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    // The position j becomes the function code. For example, text
                                    // equal to fun[3] gives Function 3 in every language.
                                    Global.ScanSlot3ChannelParameter[2, Count].Function = j;
                                    Temp = true;
                                    break;
                                }
                            }

                            // Fallback when the text matched no entry. Example: with model 4, row
                            // 9 gets 3 and row 5 gets 1. With model 1, row 25 gets 3 and row 19
                            // gets 1. Any other model always gets 1.
                            if (!Temp)
                            {

                                switch (Global.ScanSlot3CardModel[2])
                                {
                                    case 1:
                                        if (Count >= 20) Global.ScanSlot3ChannelParameter[2, Count].Function = 3;
                                        else Global.ScanSlot3ChannelParameter[2, Count].Function = 1;
                                        break;
                                    case 4:
                                        if (Count >= 8) Global.ScanSlot3ChannelParameter[2, Count].Function = 3;
                                        else Global.ScanSlot3ChannelParameter[2, Count].Function = 1;
                                        break;
                                    default:
                                        Global.ScanSlot3ChannelParameter[2, Count].Function = 1;
                                        break;
                                }
                            }
                            // Range
                            DataGridViewComboBoxCell cell31 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[Count].Cells[4];
                            // The range index is looked up in the table belonging to the function
                            // just resolved. The same text can therefore give different indexes
                            // under different functions.
                            Global.ScanSlot3ChannelParameter[2, Count].RangeStr = (string)cell31.Style.NullValue;
                            Temp = false;
                            // Function 1 uses the DCV table, 2, 7 and 8 use ACV, 5 and 6 use OHM,
                            // 3 uses DCI, 4 uses ACI, and 11 uses CAP. Any other function, such as
                            // 10 or 12, has no table here and ends at Range 0.
                            switch (Global.ScanSlot3ChannelParameter[2, Count].Function)
                            {
                                case 1:
                                    for (j1 = 0; j1 < DCVRangeString.Length; j1++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[2, Count].RangeStr.Equals(DCVRangeString[j1], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            // Example: under function 1, text equal to
                                            // DCVRangeString[2] gives Range 2.
                                            Global.ScanSlot3ChannelParameter[2, Count].Range = j1;
                                            Temp = true;
                                            break;
                                        }
                                    }
                                    break;
                                case 2:
                                case 7:
                                case 8:
                                    for (j1 = 0; j1 < ACVRangeString.Length; j1++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[2, Count].RangeStr.Equals(ACVRangeString[j1], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[2, Count].Range = j1;
                                            Temp = true;
                                            break;
                                        }
                                    }
                                    break;
                                case 5:
                                case 6:
                                    for (j1 = 0; j1 < OHMRangeString.Length; j1++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[2, Count].RangeStr.Equals(OHMRangeString[j1], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[2, Count].Range = j1;
                                            Temp = true;
                                            break;
                                        }
                                    }
                                    break;
                                case 3:
                                    for (j1 = 0; j1 < DCIRangeString.Length; j1++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[2, Count].RangeStr.Equals(DCIRangeString[j1], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[2, Count].Range = j1;
                                            Temp = true;
                                            break;
                                        }
                                    }
                                    break;
                                case 4:
                                    for (j1 = 0; j1 < ACIRangeString.Length; j1++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[2, Count].RangeStr.Equals(ACIRangeString[j1], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[2, Count].Range = j1;
                                            Temp = true;
                                            break;
                                        }
                                    }
                                    break;
                                case 11:
                                    for (j1 = 0; j1 < CAPRangeString.Length; j1++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[2, Count].RangeStr.Equals(CAPRangeString[j1], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[2, Count].Range = j1;
                                            Temp = true;
                                            break;
                                        }
                                    }
                                    break;
                            }
                            // Unmatched text and a function without a range table both give Range
                            // 0, whatever the record held before.
                            if (!Temp)
                            {
                                Global.ScanSlot3ChannelParameter[2, Count].Range = 0;
                            }
                            // Speed
                            DataGridViewComboBoxCell cell41 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[Count].Cells[5];
                            // Speed text is read from cell 5 the same way, through NullValue.
                            Global.ScanSlot3ChannelParameter[2, Count].SpeedStr = (string)cell41.Style.NullValue;
                            Temp = false;
                            // Functions 1, 3, 5, 6, 10 and 12 use DCSpeedString, 2 and 4 use
                            // ACSpeedString, and 7 and 8 use FREQSpeedString. Functions without a
                            // speed table, such as 11, end at Speed 0.
                            switch (Global.ScanSlot3ChannelParameter[2, Count].Function)
                            {
                                case 1:
                                case 3:
                                case 5:
                                case 6:
                                case 10:
                                case 12:
                                    for (j1 = 0; j1 < DCSpeedString.Length; j1++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[2, Count].SpeedStr.Equals(DCSpeedString[j1], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[2, Count].Speed = j1;
                                            Temp = true;
                                            break;
                                        }
                                    }
                                    break;
                                case 2:
                                case 4:
                                    for (j1 = 0; j1 < ACSpeedString.Length; j1++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[2, Count].SpeedStr.Equals(ACSpeedString[j1], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[2, Count].Speed = j1;
                                            Temp = true;
                                            break;
                                        }
                                    }
                                    break;
                                case 7:
                                case 8:
                                    for (j1 = 0; j1 < FREQSpeedString.Length; j1++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[2, Count].SpeedStr.Equals(FREQSpeedString[j1], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[2, Count].Speed = j1;
                                            Temp = true;
                                            break;
                                        }
                                    }
                                    break;
                            }

                            // Speed becomes 0 when no table applies or nothing matched.
                            if (!Temp)
                            {
                                Global.ScanSlot3ChannelParameter[2, Count].Speed = 0;
                            }

                            // enable scaler
                            DataGridViewCheckBoxCell cell211 = (DataGridViewCheckBoxCell)Slot3dataGridView3.Rows[Count].Cells[7];
                            // Cell 7 holds the scale switch. Cell 6 is not read by this method.
                            TempBool = Convert.ToBoolean(cell211.EditedFormattedValue);
                            Global.ScanSlot3ChannelParameter[2, Count].ScaleEnable = TempBool;
                            // math m value
                            Global.ScanSlot3ChannelParameter[2, Count].MathMValue = Slot3dataGridView3.Rows[Count].Cells[8].Value.ToString();
                            // math b value
                            Global.ScanSlot3ChannelParameter[2, Count].MathBValue = Slot3dataGridView3.Rows[Count].Cells[9].Value.ToString();
                            // math unit
                            Global.ScanSlot3ChannelParameter[2, Count].MathUnit = Slot3dataGridView3.Rows[Count].Cells[10].Value.ToString();
                            // alarm mode
                            DataGridViewComboBoxCell cell231 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[Count].Cells[11];
                            // Alarm mode text is compared with == against the first four entries
                            // of the language's table. Unlike the function lookup, this match is
                            // exact and case-sensitive. Text matching none of them gives mode 0,
                            // the same result as entry 0.
                            Global.ScanSlot3ChannelParameter[2, Count].AlarmModeStr = (string)cell231.Style.NullValue;
                            switch (Global.Languare)
                            {
                                case 1:
                                    if (Global.ScanSlot3ChannelParameter[2, Count].AlarmModeStr == AlarmModeCHTString[0]) Global.ScanSlot3ChannelParameter[2, Count].AlarmMode = 0;
                                    else if (Global.ScanSlot3ChannelParameter[2, Count].AlarmModeStr == AlarmModeCHTString[1]) Global.ScanSlot3ChannelParameter[2, Count].AlarmMode = 1;
                                    else if (Global.ScanSlot3ChannelParameter[2, Count].AlarmModeStr == AlarmModeCHTString[2]) Global.ScanSlot3ChannelParameter[2, Count].AlarmMode = 2;
                                    else if (Global.ScanSlot3ChannelParameter[2, Count].AlarmModeStr == AlarmModeCHTString[3]) Global.ScanSlot3ChannelParameter[2, Count].AlarmMode = 3;
                                    else Global.ScanSlot3ChannelParameter[2, Count].AlarmMode = 0;
                                    break;
                                case 2:
                                    if (Global.ScanSlot3ChannelParameter[2, Count].AlarmModeStr == AlarmModeCHSString[0]) Global.ScanSlot3ChannelParameter[2, Count].AlarmMode = 0;
                                    else if (Global.ScanSlot3ChannelParameter[2, Count].AlarmModeStr == AlarmModeCHSString[1]) Global.ScanSlot3ChannelParameter[2, Count].AlarmMode = 1;
                                    else if (Global.ScanSlot3ChannelParameter[2, Count].AlarmModeStr == AlarmModeCHSString[2]) Global.ScanSlot3ChannelParameter[2, Count].AlarmMode = 2;
                                    else if (Global.ScanSlot3ChannelParameter[2, Count].AlarmModeStr == AlarmModeCHSString[3]) Global.ScanSlot3ChannelParameter[2, Count].AlarmMode = 3;
                                    else Global.ScanSlot3ChannelParameter[2, Count].AlarmMode = 0;
                                    break;
                                default:
                                    if (Global.ScanSlot3ChannelParameter[2, Count].AlarmModeStr == AlarmModeString[0]) Global.ScanSlot3ChannelParameter[2, Count].AlarmMode = 0;
                                    else if (Global.ScanSlot3ChannelParameter[2, Count].AlarmModeStr == AlarmModeString[1]) Global.ScanSlot3ChannelParameter[2, Count].AlarmMode = 1;
                                    else if (Global.ScanSlot3ChannelParameter[2, Count].AlarmModeStr == AlarmModeString[2]) Global.ScanSlot3ChannelParameter[2, Count].AlarmMode = 2;
                                    else if (Global.ScanSlot3ChannelParameter[2, Count].AlarmModeStr == AlarmModeString[3]) Global.ScanSlot3ChannelParameter[2, Count].AlarmMode = 3;
                                    else Global.ScanSlot3ChannelParameter[2, Count].AlarmMode = 0;
                                    break;
                            }
                            // Low
                            Global.ScanSlot3ChannelParameter[2, Count].AlarmLowValue = Slot3dataGridView3.Rows[Count].Cells[12].Value.ToString();
                            // Hi
                            Global.ScanSlot3ChannelParameter[2, Count].AlarmHighValue = Slot3dataGridView3.Rows[Count].Cells[13].Value.ToString();
                            // alarm output
                            DataGridViewComboBoxCell cell251 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[Count].Cells[14];
                            // Alarm output follows the same pattern: entries 0 to 3 give 0 to 3,
                            // and any other text gives 0.
                            Global.ScanSlot3ChannelParameter[2, Count].AlarmOutStr = (string)cell251.Style.NullValue;        
                            // Only the note in cell 16 is read after this; cell 15 is skipped.
                            switch (Global.Languare)
                            {
                                case 1:
                                    if (Global.ScanSlot3ChannelParameter[2, Count].AlarmOutStr == AlarmOutCHTString[0]) Global.ScanSlot3ChannelParameter[2, Count].AlarmOut = 0;
                                    else if (Global.ScanSlot3ChannelParameter[2, Count].AlarmOutStr == AlarmOutCHTString[1]) Global.ScanSlot3ChannelParameter[2, Count].AlarmOut = 1;
                                    else if (Global.ScanSlot3ChannelParameter[2, Count].AlarmOutStr == AlarmOutCHTString[2]) Global.ScanSlot3ChannelParameter[2, Count].AlarmOut = 2;
                                    else if (Global.ScanSlot3ChannelParameter[2, Count].AlarmOutStr == AlarmOutCHTString[3]) Global.ScanSlot3ChannelParameter[2, Count].AlarmOut = 3;
                                    else Global.ScanSlot3ChannelParameter[2, Count].AlarmOut = 0;
                                    break;
                                case 2:
                                    if (Global.ScanSlot3ChannelParameter[2, Count].AlarmOutStr == AlarmOutCHSString[0]) Global.ScanSlot3ChannelParameter[2, Count].AlarmOut = 0;
                                    else if (Global.ScanSlot3ChannelParameter[2, Count].AlarmOutStr == AlarmOutCHSString[1]) Global.ScanSlot3ChannelParameter[2, Count].AlarmOut = 1;
                                    else if (Global.ScanSlot3ChannelParameter[2, Count].AlarmOutStr == AlarmOutCHSString[2]) Global.ScanSlot3ChannelParameter[2, Count].AlarmOut = 2;
                                    else if (Global.ScanSlot3ChannelParameter[2, Count].AlarmOutStr == AlarmOutCHSString[3]) Global.ScanSlot3ChannelParameter[2, Count].AlarmOut = 3;
                                    else Global.ScanSlot3ChannelParameter[2, Count].AlarmOut = 0;
                                    break;
                                default:
                                    if (Global.ScanSlot3ChannelParameter[2, Count].AlarmOutStr == AlarmOutString[0]) Global.ScanSlot3ChannelParameter[2, Count].AlarmOut = 0;
                                    else if (Global.ScanSlot3ChannelParameter[2, Count].AlarmOutStr == AlarmOutString[1]) Global.ScanSlot3ChannelParameter[2, Count].AlarmOut = 1;
                                    else if (Global.ScanSlot3ChannelParameter[2, Count].AlarmOutStr == AlarmOutString[2]) Global.ScanSlot3ChannelParameter[2, Count].AlarmOut = 2;
                                    else if (Global.ScanSlot3ChannelParameter[2, Count].AlarmOutStr == AlarmOutString[3]) Global.ScanSlot3ChannelParameter[2, Count].AlarmOut = 3;
                                    else Global.ScanSlot3ChannelParameter[2, Count].AlarmOut = 0;
                                    break;
                            }
                            // Note
                            Global.ScanSlot3ChannelParameter[2, Count].Note = Slot3dataGridView3.Rows[Count].Cells[16].Value.ToString();
                        }

                        // Pairing pass, only for models 1, 3, 6 and 4. It runs after every row has
                        // been read, so it can override settings the first loop just stored for
                        // partner rows.
                        if (Global.ScanSlot3CardModel[2] == 1 || Global.ScanSlot3CardModel[2] == 3 || Global.ScanSlot3CardModel[2] == 6 || Global.ScanSlot3CardModel[2] == 4)
                        {
                            // ChMax is the offset from a channel to its partner, so rows 0 to
                            // ChMax-1 pair with rows ChMax to 2*ChMax-1. Example: model 6 pairs
                            // row 2 with row 10, and model 4 pairs row 1 with row 5.
                            int ChMax = 0;
                            switch (Global.ScanSlot3CardModel[2])
                            {
                                case 1:
                                    ChMax = 10;
                                    break;
                                case 3:
                                    ChMax = 10;
                                    break;
                                case 6:
                                    ChMax = 8;
                                    break;
                                case 4:
                                    ChMax = 4;
                                    break;
                            }
                            // Same language table as the first loop, used here to write the
                            // partner's new function name into its grid cell.
                            string[] fun;
                            switch (Global.Languare)
                            {
                                case 1:
                                    fun = FunctionCHTString;
                                    break;
                                case 2:
                                    fun = FunctionCHSString;
                                    break;
                                default:
                                    fun = FunctionString;
                                    break;
                            }
                            // Needs at least 2*ChMax rows in both the grid and the parameter
                            // array.
                            for (Count = 0; Count < ChMax; Count++)
                            {
                                // A row claims its partner when it uses function 6, function 10
                                // with TempType 2 or 4, or function 12 with StrainSenseMethod 1
                                // and StrainSenseConfig 1. TempType and the strain fields are not
                                // read from the grid in this method; their current values in the
                                // shared record decide.
                                if (Global.ScanSlot3ChannelParameter[2, Count].Function == 6 || (Global.ScanSlot3ChannelParameter[2, Count].Function == 10 && (Global.ScanSlot3ChannelParameter[2, Count].TempType == 2 || Global.ScanSlot3ChannelParameter[2, Count].TempType == 4)) || (Global.ScanSlot3ChannelParameter[2, Count].Function == 12 && Global.ScanSlot3ChannelParameter[2, Count].StrainSenseMethod == 1 && Global.ScanSlot3ChannelParameter[2, Count].StrainSenseConfig == 1))
                                {
                                    // Only a ticked row claims its partner. An unticked claiming
                                    // row releases it in the else branch.
                                    if (Global.ScanSlot3ChannelParameter[2, Count].CH_On)
                                    {
                                        // The partner is switched off and given the matching
                                        // setting: function 5 (its grid cell shows fun[5]),
                                        // TempType 1 for 2, TempType 3 for 4, or StrainSenseConfig
                                        // 0. Its grid row is then disabled so it cannot be edited
                                        // on its own. A ticked partner is taken off the enabled
                                        // count from the first loop.
                                        if (Global.ScanSlot3ChannelParameter[2, Count + ChMax].CH_On) Global.ScanSlot3EnableTotalChannel[2]--;
                                        Global.ScanSlot3ChannelParameter[2, Count + ChMax].CH_On = false;
                                        DataGridViewComboBoxCell cell21 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[Count + ChMax].Cells[3];
                                        if (Global.ScanSlot3ChannelParameter[2, Count].Function == 6)
                                        {
                                            // The partner's Range and Speed were set by the first
                                            // loop for its old function and are not recomputed
                                            // here. Example: model 1, row 3 ticked with function 6
                                            // sets row 13 to function 5, and the count drops from
                                            // 12 to 11 if row 13 was ticked.
                                            Global.ScanSlot3ChannelParameter[2, Count + ChMax].Function = 5;
                                            cell21.Style.NullValue = fun[5];
                                        }
                                        else if (Global.ScanSlot3ChannelParameter[2, Count].Function == 10 && Global.ScanSlot3ChannelParameter[2, Count].TempType == 2)
                                        {
                                            Global.ScanSlot3ChannelParameter[2, Count + ChMax].TempType = 1;
                                        }
                                        else if (Global.ScanSlot3ChannelParameter[2, Count].Function == 10 && Global.ScanSlot3ChannelParameter[2, Count].TempType == 4)
                                        {
                                            Global.ScanSlot3ChannelParameter[2, Count + ChMax].TempType = 3;
                                        }
                                        else if (Global.ScanSlot3ChannelParameter[2, Count].Function == 12 && Global.ScanSlot3ChannelParameter[2, Count].StrainSenseMethod == 1 && Global.ScanSlot3ChannelParameter[2, Count].StrainSenseConfig == 1)
                                        {
                                            Global.ScanSlot3ChannelParameter[2, Count + ChMax].StrainSenseConfig = 0;
                                        }
                                        // Invoke runs the disable on the UI thread and waits for
                                        // it before the next row is checked.
                                        Invoke(new Slot3DataGridViewDisableHandler(Slot3DataGridViewDisable3), new object[] { Count + ChMax });
                                    }
                                    else
                                    {
                                        // An unticked row with a claiming setting re-enables its
                                        // partner, so the partner can be edited on its own again.
                                        Invoke(new Slot3DataGridViewEnableHandler(Slot3DataGridViewEnable3), new object[] { Count + ChMax });
                                    }
                                }
                                else
                                {
                                    // A row that claims nothing re-enables its partner, undoing a
                                    // disable left from an earlier call.
                                    Invoke(new Slot3DataGridViewEnableHandler(Slot3DataGridViewEnable3), new object[] { Count + ChMax }); 
                                }
                            }
                        }
                    }
                    else if (Global.ScanSlot3CardModel[2] == 2)
                    {
                        // Switch-card path for model 2, over a fixed 32 rows. CH_On is forced
                        // false on every row, so the count stays 0 and this slot adds nothing to
                        // the enabled total.
                        Global.ScanSlot3EnableTotalChannel[2] = 0;
                        for (Count = 0; Count < 32; Count++)
                        {
                            TempBool = false;
                            Global.ScanSlot3ChannelParameter[2, Count].CH_On = TempBool;
                            // Card
                            Global.ScanSlot3ChannelParameter[2, Count].CardNumberStr = Slot3dataGridView3.Rows[Count].Cells[1].Value.ToString();
                            // Card number and label are read as in the full path. They identify
                            // the row handed to the worker if its function changes.
                            Global.ScanSlot3ChannelParameter[2, Count].CardNumber = Int32.Parse(Global.ScanSlot3ChannelParameter[2, Count].CardNumberStr);
                            // Label
                            Global.ScanSlot3ChannelParameter[2, Count].Label = Slot3dataGridView3.Rows[Count].Cells[2].Value.ToString();

                            // Function
                            DataGridViewComboBoxCell cell21 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[Count].Cells[3];
                            // FunctionStr again comes from the displayed NullValue text.
                            Global.ScanSlot3ChannelParameter[2, Count].FunctionStr = (string)cell21.Style.NullValue;
                            string[] fun;
                            // Text ON or OFF selects the untranslated matrix table, and any other
                            // text uses the matrix table for the UI language.
                            if (cell21.Style.NullValue == "ON" || cell21.Style.NullValue == "OFF")
                            {
                                fun = MatrixFunctionString;
                            }
                            else
                            {
                                switch (Global.Languare)
                                {
                                    case 1:
                                        fun = MatrixFunctionCHTString;
                                        break;
                                    case 2:
                                        fun = MatrixFunctionCHSString;
                                        break;
                                    default:
                                        fun = MatrixFunctionString;
                                        break;
                                }
                            }
                            Temp = false;
                            // Function from before this lookup, compared below to decide whether
                            // the row must be sent.
                            j5 = Global.ScanSlot3ChannelParameter[2, Count].Function;
                            // Same case-insensitive, first-match lookup as in the full path, run
                            // against the chosen matrix table.
                            for (j = 0; j < fun.Length; j++)
                            {
                                if (Global.ScanSlot3ChannelParameter[2, Count].FunctionStr.Equals(fun[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot3ChannelParameter[2, Count].Function = j;
                                    Temp = true;
                                    break;
                                }
                            }
                            if (!Temp)
                            {


                                // The model is 2 in this branch, so the default case applies and
                                // an unmatched name gives Function 1. If the old value differed,
                                // that row is then sent with ScanSwitchOnOff true.
                                switch (Global.ScanSlot3CardModel[2])
                                {
                                    case 1:
                                        if (Count >= 20) Global.ScanSlot3ChannelParameter[2, Count].Function = 3;
                                        else Global.ScanSlot3ChannelParameter[2, Count].Function = 1;
                                        break;
                                    case 4:
                                        if (Count >= 8) Global.ScanSlot3ChannelParameter[2, Count].Function = 3;
                                        else Global.ScanSlot3ChannelParameter[2, Count].Function = 1;
                                        break;
                                    default:
                                        Global.ScanSlot3ChannelParameter[2, Count].Function = 1;
                                        break;
                                }
                            }
                            // A changed function is sent only when no scan is running on this
                            // instrument and demo mode is off. Function 1 gives ScanSwitchOnOff
                            // true and any other value false. The row's label, card text and card
                            // number go through the ScanSwitch globals of index 2.
                            if ((!Global.ScanStartFlag[2]) && (!Global.DemoTest) && (j5 != Global.ScanSlot3ChannelParameter[2, Count].Function))
                            {
                                if (Global.ScanSlot3ChannelParameter[2, Count].Function == 1)
                                    Global.ScanSwitchOnOff[2] = true;
                                else
                                    Global.ScanSwitchOnOff[2] = false;
                                Global.ScanSwitchChannelLabelString[2] = Global.ScanSlot3ChannelParameter[2, Count].Label;
                                Global.ScanSwitchChannelString[2] = Global.ScanSlot3ChannelParameter[2, Count].CardNumberStr;
                                Global.ScanSwitchChannel[2] = Global.ScanSlot3ChannelParameter[2, Count].CardNumber;
                                // SetupFlag is set to 4 on ThreadWorker3, and Global.wk3 is
                                // resumed when PauseFlag is set so the request is not left waiting
                                // behind a pause.
                                ThreadWorker3.SetupFlag = 4;
                                if (ThreadWorker3.PauseFlag) Global.wk3.Resume();
                                // The UI thread pumps messages until SetupFlag is no longer 4, so
                                // changed rows go out one at a time in row order. The shared
                                // ScanSwitch globals are not overwritten while a request is
                                // pending. The loop returns only when other code changes the flag.
                                while (ThreadWorker3.SetupFlag == 4)
                                    Application.DoEvents();
                            }
                            // Range
                            Global.ScanSlot3ChannelParameter[2, Count].RangeStr = "NONE";
                            // Switch rows have no range or speed: RangeStr and SpeedStr are NONE
                            // and both indexes are 0.
                            Temp = false;
                            if (!Temp)
                            {
                                Global.ScanSlot3ChannelParameter[2, Count].Range = 0;
                            }
                            // Speed
                            Global.ScanSlot3ChannelParameter[2, Count].SpeedStr = "NONE";
                            Temp = false;

                            if (!Temp)
                            {
                                Global.ScanSlot3ChannelParameter[2, Count].Speed = 0;
                            }

                            // enable scaler
                            TempBool = false;
                            // Scaling is off for switch rows, but the m, b and unit texts are
                            // still copied, so cells 8 to 10 must hold values or ToString throws.
                            Global.ScanSlot3ChannelParameter[2, Count].ScaleEnable = TempBool;
                            // math m value
                            Global.ScanSlot3ChannelParameter[2, Count].MathMValue = Slot3dataGridView3.Rows[Count].Cells[8].Value.ToString();
                            // math b value
                            Global.ScanSlot3ChannelParameter[2, Count].MathBValue = Slot3dataGridView3.Rows[Count].Cells[9].Value.ToString();
                            // math unit
                            Global.ScanSlot3ChannelParameter[2, Count].MathUnit = Slot3dataGridView3.Rows[Count].Cells[10].Value.ToString();
                            // alarm mode
                            DataGridViewComboBoxCell cell231 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[Count].Cells[11];
                            // Alarm mode and output are fixed to OFF with 0 and Alarm1 with 0.
                            // Cells 11 and 14 are cast, but their text is not used, so only a
                            // wrong cell type there can fail.
                            Global.ScanSlot3ChannelParameter[2, Count].AlarmModeStr = "OFF";
                            Global.ScanSlot3ChannelParameter[2, Count].AlarmMode = 0;
                            // Low
                            Global.ScanSlot3ChannelParameter[2, Count].AlarmLowValue = Slot3dataGridView3.Rows[Count].Cells[12].Value.ToString();
                            // Hi
                            Global.ScanSlot3ChannelParameter[2, Count].AlarmHighValue = Slot3dataGridView3.Rows[Count].Cells[13].Value.ToString();
                            // alarm output
                            DataGridViewComboBoxCell cell251 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[Count].Cells[14];
                            Global.ScanSlot3ChannelParameter[2, Count].AlarmOutStr = "Alarm1";
                            Global.ScanSlot3ChannelParameter[2, Count].AlarmOut = 0;
                            // Note
                            Global.ScanSlot3ChannelParameter[2, Count].Note = Slot3dataGridView3.Rows[Count].Cells[16].Value.ToString();
                        }
                    }
                    else if (Global.ScanSlot3CardModel[2] == 7)
                    {
                        // Switch-card path for model 7, the same as the model 2 path but over a
                        // fixed 20 rows.
                        Global.ScanSlot3EnableTotalChannel[2] = 0;
                        for (Count = 0; Count < 20; Count++)
                        {
                            TempBool = false;
                            Global.ScanSlot3ChannelParameter[2, Count].CH_On = TempBool;
                            // Card
                            Global.ScanSlot3ChannelParameter[2, Count].CardNumberStr = Slot3dataGridView3.Rows[Count].Cells[1].Value.ToString();
                            Global.ScanSlot3ChannelParameter[2, Count].CardNumber = Int32.Parse(Global.ScanSlot3ChannelParameter[2, Count].CardNumberStr);
                            // Label
                            Global.ScanSlot3ChannelParameter[2, Count].Label = Slot3dataGridView3.Rows[Count].Cells[2].Value.ToString();

                            // Function
                            DataGridViewComboBoxCell cell21 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[Count].Cells[3];
                            // Function text again comes from NullValue, and ON or OFF picks the
                            // untranslated matrix table.
                            Global.ScanSlot3ChannelParameter[2, Count].FunctionStr = (string)cell21.Style.NullValue;
                            string[] fun;
                            if (cell21.Style.NullValue == "ON" || cell21.Style.NullValue == "OFF")
                            {
                                fun = MatrixFunctionString;
                            }
                            else
                            {
                                switch (Global.Languare)
                                {
                                    case 1:
                                        fun = MatrixFunctionCHTString;
                                        break;
                                    case 2:
                                        fun = MatrixFunctionCHSString;
                                        break;
                                    default:
                                        fun = MatrixFunctionString;
                                        break;
                                }
                            }
                            Temp = false;
                            // Function from before this lookup, used below to detect a change.
                            j5 = Global.ScanSlot3ChannelParameter[2, Count].Function;
                            for (j = 0; j < fun.Length; j++)
                            {
                                if (Global.ScanSlot3ChannelParameter[2, Count].FunctionStr.Equals(fun[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot3ChannelParameter[2, Count].Function = j;
                                    Temp = true;
                                    break;
                                }
                            }
                            if (!Temp)
                            {


                                // The model is 7 in this branch, so the default case gives
                                // Function 1 for any unmatched name.
                                switch (Global.ScanSlot3CardModel[2])
                                {
                                    case 1:
                                        if (Count >= 20) Global.ScanSlot3ChannelParameter[2, Count].Function = 3;
                                        else Global.ScanSlot3ChannelParameter[2, Count].Function = 1;
                                        break;
                                    case 4:
                                        if (Count >= 8) Global.ScanSlot3ChannelParameter[2, Count].Function = 3;
                                        else Global.ScanSlot3ChannelParameter[2, Count].Function = 1;
                                        break;
                                    default:
                                        Global.ScanSlot3ChannelParameter[2, Count].Function = 1;
                                        break;
                                }
                            }
                            // Same change test and blocking hand-off to ThreadWorker3 as in the
                            // model 2 path. Each changed row waits for SetupFlag to leave 4 before
                            // the next row is read.
                            if ((!Global.ScanStartFlag[2]) && (!Global.DemoTest) && (j5 != Global.ScanSlot3ChannelParameter[2, Count].Function))
                            {
                                if (Global.ScanSlot3ChannelParameter[2, Count].Function == 1)
                                    Global.ScanSwitchOnOff[2] = true;
                                else
                                    Global.ScanSwitchOnOff[2] = false;
                                Global.ScanSwitchChannelLabelString[2] = Global.ScanSlot3ChannelParameter[2, Count].Label;
                                Global.ScanSwitchChannelString[2] = Global.ScanSlot3ChannelParameter[2, Count].CardNumberStr;
                                Global.ScanSwitchChannel[2] = Global.ScanSlot3ChannelParameter[2, Count].CardNumber;
                                ThreadWorker3.SetupFlag = 4;
                                if (ThreadWorker3.PauseFlag) Global.wk3.Resume();
                                while (ThreadWorker3.SetupFlag == 4)
                                    Application.DoEvents();
                            }
                            // Range
                            Global.ScanSlot3ChannelParameter[2, Count].RangeStr = "NONE";
                            // Range and speed are fixed to NONE and 0, as for model 2.
                            Temp = false;

                            if (!Temp)
                            {
                                Global.ScanSlot3ChannelParameter[2, Count].Range = 0;
                            }
                            // Speed
                            Global.ScanSlot3ChannelParameter[2, Count].SpeedStr = "NONE";
                            Temp = false;
                            if (!Temp)
                            {
                                Global.ScanSlot3ChannelParameter[2, Count].Speed = 0;
                            }
                            // enable scaler
                            TempBool = false;
                            // Scaling is off, while the math and alarm-limit texts are still
                            // copied from the grid.
                            Global.ScanSlot3ChannelParameter[2, Count].ScaleEnable = TempBool;
                            // math m value
                            Global.ScanSlot3ChannelParameter[2, Count].MathMValue = Slot3dataGridView3.Rows[Count].Cells[8].Value.ToString();
                            // math b value
                            Global.ScanSlot3ChannelParameter[2, Count].MathBValue = Slot3dataGridView3.Rows[Count].Cells[9].Value.ToString();
                            // math unit
                            Global.ScanSlot3ChannelParameter[2, Count].MathUnit = Slot3dataGridView3.Rows[Count].Cells[10].Value.ToString();
                            // alarm mode
                            DataGridViewComboBoxCell cell231 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[Count].Cells[11];
                            // Alarm settings are fixed to OFF with 0 and Alarm1 with 0, regardless
                            // of the grid.
                            Global.ScanSlot3ChannelParameter[2, Count].AlarmModeStr = "OFF";
                            Global.ScanSlot3ChannelParameter[2, Count].AlarmMode = 0;
                            // Low
                            Global.ScanSlot3ChannelParameter[2, Count].AlarmLowValue = Slot3dataGridView3.Rows[Count].Cells[12].Value.ToString();
                            // Hi
                            Global.ScanSlot3ChannelParameter[2, Count].AlarmHighValue = Slot3dataGridView3.Rows[Count].Cells[13].Value.ToString();
                            // alarm output
                            DataGridViewComboBoxCell cell251 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[Count].Cells[14];
                            Global.ScanSlot3ChannelParameter[2, Count].AlarmOutStr = "Alarm1";
                            Global.ScanSlot3ChannelParameter[2, Count].AlarmOut = 0;
                            // Note
                            Global.ScanSlot3ChannelParameter[2, Count].Note = Slot3dataGridView3.Rows[Count].Cells[16].Value.ToString();

                        }

                    }
                    // Set by any en pass that reaches this point, including model 0 and cards with
                    // no channels. An exception thrown earlier skips it.
                    Global.ScanSlot3ChParaPaserOkFlag[2] = true;
                }
                // Rebuilds the enabled-channel list on the UI thread whether or not en was set,
                // using the counts as they stand after this call.
                Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString3), new object[] { true });
                // The Slot4 grid stays usable only when slot 1, 2 or 3 of this instrument has at
                // least one enabled channel. When all three counts are 0 it is disabled.
                if ((Global.ScanSlot1EnableTotalChannel[2] == 0) && (Global.ScanSlot2EnableTotalChannel[2] == 0) && (Global.ScanSlot3EnableTotalChannel[2] == 0))
                    Slot4dataGridView3.Enabled = false;
                else
                    Slot4dataGridView3.Enabled = true;
                
            }
            catch (Exception e)
            {
                // The exception text is shown under an error title in the UI language. Rows
                // handled before the failure keep their new values, later rows keep old ones, and
                // the enabled count is partial.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(e.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(e.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(e.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost is invoked with true and then with false, in that order, after the
                // message box closes.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
            // This lies outside the try, so it runs after success and after a caught exception,
            // returning the user to the tab that was selected on entry.
            InstrumentTabControl.SelectedIndex = TabIndex;
        }
    }
}
