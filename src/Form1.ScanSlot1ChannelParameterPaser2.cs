/*
 * Copies the per-channel settings shown in Slot1dataGridView2 into
 * Global.ScanSlot1ChannelParameter at index 1. It turns the displayed combo-box texts into list
 * positions for function, range, speed, alarm mode and alarm out, and counts the channels that are
 * switched on. Card codes other than 0, 2 and 7 are read row by row from the grid, then get a pass
 * that ties each low row to a partner row max_ch rows higher. Codes 2 and 7 are read as fixed 32-
 * or 20-row tables with every channel forced off, and a changed row may hand a switch request to
 * ThreadWorker2 and wait for it before the next row is read. The instrument tab control is held on
 * index 1 while this runs and put back at the end, and any exception is shown in a message box in
 * the current language instead of being thrown.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NationalInstruments.VisaNS;
using NationalInstruments.Analysis.Math;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// When en is false nothing is parsed; only the tab switch, the channel-list refresh and
        /// the Slot4dataGridView2 enable check run. When en is true the rows are parsed by the
        /// branch chosen from Global.ScanSlot1CardModel[1], and
        /// Global.ScanSlot1ChParaPaserOkFlag[1] is set only if that work ends without an exception.
        /// </summary>
        private void ScanSlot1ChannelParameterPaser2(bool en)
        {
            // Reused for every checkbox read and for every forced-off value below.
            bool on_off;
            // Set to true as soon as a lookup finds the cell text in its list, and reset before
            // each lookup, so false afterwards means "no match, use the fallback value".
            bool nullOK;
            // Used only by the card code 2 and 7 branches, to hold a row's function code from
            // before the re-parse so that a switch request is sent only when it changed.
            int old_function1 = 0;
            // Saved so the caller's tab selection can be put back at the end; because the catch
            // block does not rethrow, that restore also runs after an error.
            int tab_index = InstrumentTabControl.SelectedIndex;

            try
            {
                // Assigning Parent adds the page to InstrumentTabControl's pages, so the page is
                // in the control before index 1 is selected; an attached page is left as it is.
                if (Instrument2TabPage.Parent == null)
                    Instrument2TabPage.Parent = InstrumentTabControl;

                // The control stays on index 1 while the grid is read, and the saved index is put
                // back after the try/catch.
                InstrumentTabControl.SelectedIndex = 1;

                if (en)
                {
                    // Grid-driven branch: any card code except 0, 2 and 7, and only when the card
                    // reports at least one channel. A code 0 card, or a card with 0 channels,
                    // changes no parameters here but still reaches the flag set at the end.
                    if ((Global.ScanSlot1CardModel[1] != 0) && (Global.ScanSlot1CardModel[1] != 2) && (Global.ScanSlot1CardModel[1] != 7) && (Global.ScanSlot1TotalChannel[1] > 0))
                    {
                        // The count is rebuilt from scratch by the increments below; without this
                        // reset it would add onto the value left by the last call.
                        Global.ScanSlot1EnableTotalChannel[1] = 0;

                        // Reads exactly ScanSlot1TotalChannel[1] rows, so the grid must hold at
                        // least that many rows; a shorter grid throws and the catch block ends the
                        // parse with the earlier rows already written.
                        for (int i = 0; i < Global.ScanSlot1TotalChannel[1]; i++)
                        {
                            DataGridViewCheckBoxCell cell0 = (DataGridViewCheckBoxCell)Slot1dataGridView2.Rows[i].Cells[0];//ch_on
                            // EditedFormattedValue includes a check that is still being edited and
                            // not yet committed, so a box the user just clicked is counted.
                            on_off = Convert.ToBoolean(cell0.EditedFormattedValue);
                            Global.ScanSlot1ChannelParameter[1, i].CH_On = on_off;
                            if (Global.ScanSlot1ChannelParameter[1, i].CH_On == true)
                                Global.ScanSlot1EnableTotalChannel[1]++;

                            // A cell whose Value is null, or a card number text that is not a
                            // whole number, throws here or in Int32.Parse; the catch block then
                            // stops the loop, leaving earlier rows updated and later rows as they
                            // were.
                            Global.ScanSlot1ChannelParameter[1, i].CardNumberStr = Slot1dataGridView2.Rows[i].Cells[1].Value.ToString();
                            Global.ScanSlot1ChannelParameter[1, i].CardNumber = Int32.Parse(Global.ScanSlot1ChannelParameter[1, i].CardNumberStr);

                            Global.ScanSlot1ChannelParameter[1, i].Label = Slot1dataGridView2.Rows[i].Cells[2].Value.ToString();

                            // The function combo's shown text is taken from Style.NullValue and
                            // cast to string, so that text, not the cell's Value, decides the
                            // function.
                            DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];//Function
                            Global.ScanSlot1ChannelParameter[1, i].FunctionStr = (string)cell.Style.NullValue;
                            // The stored text is in the UI language, so it has to be matched
                            // against the name list of that same language; an unknown language
                            // code uses the English list.
                            string[] FunctionL = null;
                            switch (Global.Languare)
                            {
                                case Global.TAIWAN:
                                    FunctionL = FunctionCHTString;
                                    break;
                                case Global.CHINA:
                                    FunctionL = FunctionCHSString;
                                    break;
                                case Global.ENGLISH:
                                default:
                                    FunctionL = FunctionString;
                                    break;
                            }
                            nullOK = false;
                            // Case-insensitive, current-culture match; the matching position j
                            // becomes the function code, and the pairing pass below indexes the
                            // same list with Global.OHM, so list order and the Global function
                            // constants are treated as the same numbering.
                            for (int j = 0; j < FunctionL.Length; j++)
                            {
                                if (Global.ScanSlot1ChannelParameter[1, i].FunctionStr.Equals(FunctionL[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot1ChannelParameter[1, i].Function = j;
                                    nullOK = true;
                                    break;
                                }
                            }
                            // Fallback when the text matches no name. On MODEL34901A, rows 20 and
                            // above get DCI and lower rows get DCV, e.g. unmatched row 22 gives
                            // DCI and row 5 gives DCV; on MODEL34907A the cut is row 8; any other
                            // card gets DCV.
                            if (nullOK == false)
                            {
                                switch (Global.ScanSlot1CardModel[1])
                                {
                                    case Global.MODEL34901A:
                                        if (i >= 20)
                                            Global.ScanSlot1ChannelParameter[1, i].Function = Global.DCI;
                                        else
                                            Global.ScanSlot1ChannelParameter[1, i].Function = Global.DCV;
                                        break;
                                    case Global.MODEL34907A:
                                        if (i >= 8)
                                            Global.ScanSlot1ChannelParameter[1, i].Function = Global.DCI;
                                        else
                                            Global.ScanSlot1ChannelParameter[1, i].Function = Global.DCV;
                                        break;
                                    default:
                                        Global.ScanSlot1ChannelParameter[1, i].Function = Global.DCV;
                                        break;
                                }
                            }
                            // Range is looked up in the list for the function just parsed, so this
                            // step has to come after the function lookup; e.g. a range text equal
                            // to DCVRangeString[3] on a DCV row gives Range 3.
                            cell = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[4];//Range
                            Global.ScanSlot1ChannelParameter[1, i].RangeStr = (string)cell.Style.NullValue;
                            nullOK = false;
                            switch (Global.ScanSlot1ChannelParameter[1, i].Function)
                            {
                                case Global.DCV:
                                    for (int j = 0; j < DCVRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[1, i].RangeStr.Equals(DCVRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[1, i].Range = j;
                                            nullOK = true;
                                            break;
                                        }
                                    }
                                    break;
                                // ACV, FREQ and PER share one range list, and OHM and FourW share
                                // another, so their positions mean the same range in each group.
                                case Global.ACV:
                                case Global.FREQ:
                                case Global.PER:
                                    for (int j = 0; j < ACVRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[1, i].RangeStr.Equals(ACVRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[1, i].Range = j;
                                            nullOK = true;
                                            break;
                                        }
                                    }
                                    break;
                                case Global.OHM:
                                case Global.FourW:
                                    for (int j = 0; j < OHMRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[1, i].RangeStr.Equals(OHMRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[1, i].Range = j;
                                            nullOK = true;
                                            break;
                                        }
                                    }
                                    break;
                                case Global.DCI:
                                    for (int j = 0; j < DCIRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[1, i].RangeStr.Equals(DCIRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[1, i].Range = j;
                                            nullOK = true;
                                            break;
                                        }
                                    }
                                    break;
                                case Global.ACI:
                                    for (int j = 0; j < ACIRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[1, i].RangeStr.Equals(ACIRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[1, i].Range = j;
                                            nullOK = true;
                                            break;
                                        }
                                    }
                                    break;
                                case Global.CAP:
                                    for (int j = 0; j < CAPRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[1, i].RangeStr.Equals(CAPRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[1, i].Range = j;
                                            nullOK = true;
                                            break;
                                        }
                                    }
                                    break;
                            }
                            // Covers an unmatched range text and also any function with no case
                            // above, such as TEMP or STRAIN, both of which end with Range 0.
                            if (nullOK == false)
                            {
                                Global.ScanSlot1ChannelParameter[1, i].Range = 0;
                            }
                            // Speed uses the same pattern as range, choosing the speed list by the
                            // parsed function, so it too depends on the function lookup having run
                            // first.
                            cell = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[5];//Speed
                            Global.ScanSlot1ChannelParameter[1, i].SpeedStr = (string)cell.Style.NullValue;
                            nullOK = false;
                            switch (Global.ScanSlot1ChannelParameter[1, i].Function)
                            {
                                // TEMP and STRAIN use the DC speed list here even though they had
                                // no range list above.
                                case Global.DCV:
                                case Global.DCI:
                                case Global.OHM:
                                case Global.FourW:
                                case Global.TEMP:
                                case Global.STRAIN:
                                    for (int j = 0; j < DCSpeedString.Length; j++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[1, i].SpeedStr.Equals(DCSpeedString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[1, i].Speed = j;
                                            nullOK = true;
                                            break;
                                        }
                                    }
                                    break;
                                case Global.ACV:
                                case Global.ACI:
                                    for (int j = 0; j < ACSpeedString.Length; j++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[1, i].SpeedStr.Equals(ACSpeedString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[1, i].Speed = j;
                                            nullOK = true;
                                            break;
                                        }
                                    }
                                    break;
                                case Global.FREQ:
                                case Global.PER:
                                    for (int j = 0; j < FREQSpeedString.Length; j++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[1, i].SpeedStr.Equals(FREQSpeedString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[1, i].Speed = j;
                                            nullOK = true;
                                            break;
                                        }
                                    }
                                    break;
                            }
                            // Unmatched text, and any function without a speed case such as CAP,
                            // falls back to Speed 0.
                            if (nullOK == false)
                            {
                                Global.ScanSlot1ChannelParameter[1, i].Speed = 0;
                            }
                            // The scale checkbox is read the same way as the channel checkbox,
                            // through EditedFormattedValue, so an uncommitted edit counts.
                            DataGridViewCheckBoxCell cell1 = (DataGridViewCheckBoxCell)Slot1dataGridView2.Rows[i].Cells[7];//Scale Enable
                            on_off = Convert.ToBoolean(cell1.EditedFormattedValue);
                            Global.ScanSlot1ChannelParameter[1, i].ScaleEnable = on_off;
                            // Scale factors and unit are stored as raw text; nothing here checks
                            // that they are numbers, so any text passes through unchanged.
                            Global.ScanSlot1ChannelParameter[1, i].MathMValue = Slot1dataGridView2.Rows[i].Cells[8].Value.ToString();
                            Global.ScanSlot1ChannelParameter[1, i].MathBValue = Slot1dataGridView2.Rows[i].Cells[9].Value.ToString();
                            Global.ScanSlot1ChannelParameter[1, i].MathUnit = Slot1dataGridView2.Rows[i].Cells[10].Value.ToString();

                            // Alarm mode is stored both as the shown text and as a position from 0
                            // to 3 in the language's alarm mode list.
                            cell = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];//Alarm Mode
                            Global.ScanSlot1ChannelParameter[1, i].AlarmModeStr = (string)cell.Style.NullValue;
                            switch (Global.Languare)
                            {
                                case Global.TAIWAN:
                                    // String == is an exact, case-sensitive ordinal match, unlike
                                    // the function lookup; only the first four list entries are
                                    // checked and any other text gives 0, e.g. text equal to
                                    // AlarmModeString[2] in English gives 2.
                                    if (Global.ScanSlot1ChannelParameter[1, i].AlarmModeStr == AlarmModeCHTString[0])
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmMode = 0;
                                    else if (Global.ScanSlot1ChannelParameter[1, i].AlarmModeStr == AlarmModeCHTString[1])
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmMode = 1;
                                    else if (Global.ScanSlot1ChannelParameter[1, i].AlarmModeStr == AlarmModeCHTString[2])
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmMode = 2;
                                    else if (Global.ScanSlot1ChannelParameter[1, i].AlarmModeStr == AlarmModeCHTString[3])
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmMode = 3;
                                    else
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmMode = 0;
                                    break;
                                case Global.CHINA:
                                    if (Global.ScanSlot1ChannelParameter[1, i].AlarmModeStr == AlarmModeCHSString[0])
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmMode = 0;
                                    else if (Global.ScanSlot1ChannelParameter[1, i].AlarmModeStr == AlarmModeCHSString[1])
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmMode = 1;
                                    else if (Global.ScanSlot1ChannelParameter[1, i].AlarmModeStr == AlarmModeCHSString[2])
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmMode = 2;
                                    else if (Global.ScanSlot1ChannelParameter[1, i].AlarmModeStr == AlarmModeCHSString[3])
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmMode = 3;
                                    else
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmMode = 0;
                                    break;
                                case Global.ENGLISH:
                                default:
                                    if (Global.ScanSlot1ChannelParameter[1, i].AlarmModeStr == AlarmModeString[0])
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmMode = 0;
                                    else if (Global.ScanSlot1ChannelParameter[1, i].AlarmModeStr == AlarmModeString[1])
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmMode = 1;
                                    else if (Global.ScanSlot1ChannelParameter[1, i].AlarmModeStr == AlarmModeString[2])
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmMode = 2;
                                    else if (Global.ScanSlot1ChannelParameter[1, i].AlarmModeStr == AlarmModeString[3])
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmMode = 3;
                                    else
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmMode = 0;
                                    break;
                            }

                            // Alarm limits are kept as text with no number check, like the scale
                            // values.
                            Global.ScanSlot1ChannelParameter[1, i].AlarmLowValue = Slot1dataGridView2.Rows[i].Cells[12].Value.ToString();
                            Global.ScanSlot1ChannelParameter[1, i].AlarmHighValue = Slot1dataGridView2.Rows[i].Cells[13].Value.ToString();

                            // Alarm out uses the same four-entry exact-match scheme as alarm mode,
                            // with 0 for any text that is not among the first four entries.
                            cell = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];//Alarm out
                            Global.ScanSlot1ChannelParameter[1, i].AlarmOutStr = (string)cell.Style.NullValue;
                            switch (Global.Languare)
                            {
                                case Global.TAIWAN:
                                    if (Global.ScanSlot1ChannelParameter[1, i].AlarmOutStr == AlarmOutCHTString[0])
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmOut = 0;
                                    else if (Global.ScanSlot1ChannelParameter[1, i].AlarmOutStr == AlarmOutCHTString[1])
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmOut = 1;
                                    else if (Global.ScanSlot1ChannelParameter[1, i].AlarmOutStr == AlarmOutCHTString[2])
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmOut = 2;
                                    else if (Global.ScanSlot1ChannelParameter[1, i].AlarmOutStr == AlarmOutCHTString[3])
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmOut = 3;
                                    else
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmOut = 0;
                                    break;
                                case Global.CHINA:
                                    if (Global.ScanSlot1ChannelParameter[1, i].AlarmOutStr == AlarmOutCHSString[0])
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmOut = 0;
                                    else if (Global.ScanSlot1ChannelParameter[1, i].AlarmOutStr == AlarmOutCHSString[1])
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmOut = 1;
                                    else if (Global.ScanSlot1ChannelParameter[1, i].AlarmOutStr == AlarmOutCHSString[2])
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmOut = 2;
                                    else if (Global.ScanSlot1ChannelParameter[1, i].AlarmOutStr == AlarmOutCHSString[3])
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmOut = 3;
                                    else
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmOut = 0;
                                    break;
                                case Global.ENGLISH:
                                default:
                                    if (Global.ScanSlot1ChannelParameter[1, i].AlarmOutStr == AlarmOutString[0])
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmOut = 0;
                                    else if (Global.ScanSlot1ChannelParameter[1, i].AlarmOutStr == AlarmOutString[1])
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmOut = 1;
                                    else if (Global.ScanSlot1ChannelParameter[1, i].AlarmOutStr == AlarmOutString[2])
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmOut = 2;
                                    else if (Global.ScanSlot1ChannelParameter[1, i].AlarmOutStr == AlarmOutString[3])
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmOut = 3;
                                    else
                                        Global.ScanSlot1ChannelParameter[1, i].AlarmOut = 0;
                                    break;
                            }

                            // The grid's note column is copied as text.
                            Global.ScanSlot1ChannelParameter[1, i].Note = Slot1dataGridView2.Rows[i].Cells[16].Value.ToString();

                        }
                        // Pairing pass, only for these four card models, run after every row has
                        // been read because it compares a low row's parsed settings and then
                        // overwrites its partner row.
                        if (Global.ScanSlot1CardModel[1] == Global.MODEL34901A || Global.ScanSlot1CardModel[1] == Global.MODEL34903A || Global.ScanSlot1CardModel[1] == Global.MODEL34908A || Global.ScanSlot1CardModel[1] == Global.MODEL34907A)
                        {
                            // Distance from a low row to its partner: e.g. on MODEL34901A row 3
                            // pairs with row 13, and on MODEL34907A row 1 pairs with row 5. The
                            // parameter array and the grid must hold at least twice max_ch rows.
                            // The outer condition admits only these four models, so max_ch is
                            // never left at 0 here.
                            int max_ch = 0;
                            switch (Global.ScanSlot1CardModel[1])
                            {
                                case Global.MODEL34901A:
                                    max_ch = 10;
                                    break;
                                case Global.MODEL34903A:
                                    max_ch = 10;
                                    break;
                                case Global.MODEL34908A:
                                    max_ch = 8;
                                    break;
                                case Global.MODEL34907A:
                                    max_ch = 4;
                                    break;
                            }
                            // Needed only to write the shown OHM text into a partner row's
                            // function cell in the current language.
                            string[] FunctionL = null;
                            switch (Global.Languare)
                            {
                                case Global.TAIWAN:
                                    FunctionL = FunctionCHTString;
                                    break;
                                case Global.CHINA:
                                    FunctionL = FunctionCHSString;
                                    break;
                                case Global.ENGLISH:
                                default:
                                    FunctionL = FunctionString;
                                    break;
                            }
                            for (int i = 0; i < max_ch; i++)
                            {
                                // A low row claims its partner when its function is FourW, or TEMP
                                // with FRTD2W or FRTD4W, or STRAIN with Quarter_Bridge sensing and
                                // Poisson_Comp config. TempType and the strain fields are not read
                                // from the grid in this method; they are used as they already
                                // stand in the parameter store.
                                if ((Global.ScanSlot1ChannelParameter[1, i].Function == Global.FourW) || ((Global.ScanSlot1ChannelParameter[1, i].Function == Global.TEMP) && ((Global.ScanSlot1ChannelParameter[1, i].TempType == Global.FRTD2W) || (Global.ScanSlot1ChannelParameter[1, i].TempType == Global.FRTD4W))) || ((Global.ScanSlot1ChannelParameter[1, i].Function == Global.STRAIN) && ((Global.ScanSlot1ChannelParameter[1, i].StrainSenseMethod == Global.Quarter_Bridge) && (Global.ScanSlot1ChannelParameter[1, i].StrainSenseConfig == Global.Poisson_Comp))))
                                {
                                    // Only a low row that is switched on takes over its partner;
                                    // otherwise the partner is made editable again.
                                    if (Global.ScanSlot1ChannelParameter[1, i].CH_On == true)
                                    {
                                        // Decrementing before forcing the partner off keeps the
                                        // count equal to the rows with CH_On set; e.g. on
                                        // MODEL34901A with rows 0 and 10 both on and row 0 set to
                                        // FourW, the count goes from 2 to 1 and row 10 ends off.
                                        if (Global.ScanSlot1ChannelParameter[1, i + max_ch].CH_On) Global.ScanSlot1EnableTotalChannel[1]--;
                                        Global.ScanSlot1ChannelParameter[1, i + max_ch].CH_On = false;
                                        DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i + max_ch].Cells[3];//Function
                                        // The partner gets the setting that matches the low row:
                                        // FourW gives OHM, FRTD2W gives RTD2W, FRTD4W gives RTD4W,
                                        // and the Poisson-compensated quarter bridge gives
                                        // Half_Bridge_1_ramda. Only the OHM case also rewrites the
                                        // grid cell's shown text; the other cases change the
                                        // stored value alone.
                                        if (Global.ScanSlot1ChannelParameter[1, i].Function == Global.FourW)
                                        {
                                            Global.ScanSlot1ChannelParameter[1, i + max_ch].Function = Global.OHM;
                                            cell.Style.NullValue = FunctionL[Global.OHM];
                                        }
                                        else if ((Global.ScanSlot1ChannelParameter[1, i].Function == Global.TEMP) && (Global.ScanSlot1ChannelParameter[1, i].TempType == Global.FRTD2W))
                                        {
                                            Global.ScanSlot1ChannelParameter[1, i + max_ch].TempType = Global.RTD2W;
                                        }
                                        else if ((Global.ScanSlot1ChannelParameter[1, i].Function == Global.TEMP) && (Global.ScanSlot1ChannelParameter[1, i].TempType == Global.FRTD4W))
                                        {
                                            Global.ScanSlot1ChannelParameter[1, i + max_ch].TempType = Global.RTD4W;
                                        }
                                        else if ((Global.ScanSlot1ChannelParameter[1, i].Function == Global.STRAIN) && (Global.ScanSlot1ChannelParameter[1, i].StrainSenseMethod == Global.Quarter_Bridge) && (Global.ScanSlot1ChannelParameter[1, i].StrainSenseConfig == Global.Poisson_Comp))
                                        {
                                            Global.ScanSlot1ChannelParameter[1, i + max_ch].StrainSenseConfig = Global.Half_Bridge_1_ramda;
                                        }
                                        // Invoke runs Slot1DataGridViewDisable2 for the partner
                                        // row on the thread that owns the form and waits for it to
                                        // return before the loop goes on.
                                        this.Invoke(new Slot1DataGridViewDisableHandler(Slot1DataGridViewDisable2), new Object[] { (i + max_ch) }); //i+max_ch
                                    }
                                    else
                                    {
                                        // A low row that is off releases its partner, so a row
                                        // disabled on an earlier call becomes editable once the
                                        // pairing no longer applies.
                                        this.Invoke(new Slot1DataGridViewEnableHandler(Slot1DataGridViewEnable2), new Object[] { (i + max_ch) }); //i+max_ch
                                    }
                                }
                                else
                                {
                                    // Rows whose function needs no partner also re-enable the
                                    // partner row, which undoes a disable left from an earlier
                                    // call.
                                    this.Invoke(new Slot1DataGridViewEnableHandler(Slot1DataGridViewEnable2), new Object[] { (i + max_ch) }); //i+max_ch
                                }
                            }
                        }
                    }
                    else if (Global.ScanSlot1CardModel[1] == 2)
                    {
                        // Card code 2 branch: every channel is forced off below, so the count
                        // stays at 0.
                        Global.ScanSlot1EnableTotalChannel[1] = 0;

                        // Always 32 rows, whatever ScanSlot1TotalChannel[1] says, so the grid must
                        // hold at least 32 rows.
                        for (int i = 0; i < 32; i++)
                        {
                            on_off = false;
                            Global.ScanSlot1ChannelParameter[1, i].CH_On = on_off;

                            Global.ScanSlot1ChannelParameter[1, i].CardNumberStr = Slot1dataGridView2.Rows[i].Cells[1].Value.ToString();
                            Global.ScanSlot1ChannelParameter[1, i].CardNumber = Int32.Parse(Global.ScanSlot1ChannelParameter[1, i].CardNumberStr);

                            Global.ScanSlot1ChannelParameter[1, i].Label = Slot1dataGridView2.Rows[i].Cells[2].Value.ToString();

                            DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];//Function
                            // As in the branch above, the function text comes from the combo
                            // cell's Style.NullValue.
                            Global.ScanSlot1ChannelParameter[1, i].FunctionStr = (string)cell.Style.NullValue;
                            string[] FunctionL = null;
                            // Shown text "ON" or "OFF" is looked up in the English matrix list
                            // whatever the UI language; any other text is looked up in the list
                            // for the current language.
                            if (cell.Style.NullValue == "ON" || cell.Style.NullValue == "OFF")
                                FunctionL = MatrixFunctionString;
                            else
                            {
                                switch (Global.Languare)
                                {
                                    case Global.TAIWAN:
                                        FunctionL = MatrixFunctionCHTString;
                                        break;
                                    case Global.CHINA:
                                        FunctionL = MatrixFunctionCHSString;
                                        break;
                                    case Global.ENGLISH:
                                    default:
                                        FunctionL = MatrixFunctionString;
                                        break;
                                }
                            }
                            nullOK = false;
                            // Captured before the lookup overwrites Function, so the switch
                            // request below goes out only for rows whose function code really
                            // changes.
                            old_function1 = Global.ScanSlot1ChannelParameter[1, i].Function;
                            for (int j = 0; j < FunctionL.Length; j++)
                            {
                                if (Global.ScanSlot1ChannelParameter[1, i].FunctionStr.Equals(FunctionL[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot1ChannelParameter[1, i].Function = j;
                                    nullOK = true;
                                    break;
                                }
                            }
                            // Same fallback as the branch above; e.g. on MODEL34901A an unmatched
                            // row 22 gives DCI and row 5 gives DCV.
                            if (nullOK == false)
                            {
                                switch (Global.ScanSlot1CardModel[1])
                                {
                                    case Global.MODEL34901A:
                                        if (i >= 20)
                                            Global.ScanSlot1ChannelParameter[1, i].Function = Global.DCI;
                                        else
                                            Global.ScanSlot1ChannelParameter[1, i].Function = Global.DCV;
                                        break;
                                    case Global.MODEL34907A:
                                        if (i >= 8)
                                            Global.ScanSlot1ChannelParameter[1, i].Function = Global.DCI;
                                        else
                                            Global.ScanSlot1ChannelParameter[1, i].Function = Global.DCV;
                                        break;
                                    default:
                                        Global.ScanSlot1ChannelParameter[1, i].Function = Global.DCV;
                                        break;
                                }
                            }

                            // Switch requests are sent only while no scan is running on index 1
                            // and the demo mode flag is off; otherwise only the stored parameters
                            // change.
                            if (!Global.ScanStartFlag[1] && !Global.DemoTest)
                            {
                                if (old_function1 != Global.ScanSlot1ChannelParameter[1, i].Function) //No duplicate
                                {
                                    // The request is passed through shared Global slots:
                                    // ScanSwitchOnOff is true only when the parsed function equals
                                    // Global.DCV, and the row's label, card number text and card
                                    // number go with it.
                                    if (Global.ScanSlot1ChannelParameter[1, i].Function == Global.DCV)
                                        Global.ScanSwitchOnOff[1] = true;
                                    else
                                        Global.ScanSwitchOnOff[1] = false;
                                    Global.ScanSwitchChannelLabelString[1] = Global.ScanSlot1ChannelParameter[1, i].Label;
                                    Global.ScanSwitchChannelString[1] = Global.ScanSlot1ChannelParameter[1, i].CardNumberStr;
                                    Global.ScanSwitchChannel[1] = Global.ScanSlot1ChannelParameter[1, i].CardNumber;
                                    // Posts the request by setting SetupFlag, resumes Global.wk2
                                    // if ThreadWorker2 is paused, then waits. The wait ends only
                                    // when something else moves SetupFlag off
                                    // SetupDispSwitchControl; if that never happens the loop does
                                    // not end. Application.DoEvents keeps the form handling
                                    // messages meanwhile, so other event handlers can run during
                                    // the wait. Rows are handled one request at a time in row
                                    // order.
                                    ThreadWorker2.SetupFlag = Global.SetupDispSwitchControl;
                                    if (ThreadWorker2.PauseFlag == true)
                                        Global.wk2.Resume();
                                    while (ThreadWorker2.SetupFlag == Global.SetupDispSwitchControl)
                                        Application.DoEvents();
                                }
                            }

                            // Range and speed are fixed to the text "NONE" with index 0 for these
                            // rows; the nullOK test that follows always takes the assignment.
                            Global.ScanSlot1ChannelParameter[1, i].RangeStr = "NONE";
                            nullOK = false;
                            if (nullOK == false)
                            {
                                Global.ScanSlot1ChannelParameter[1, i].Range = 0;
                            }

                            Global.ScanSlot1ChannelParameter[1, i].SpeedStr = "NONE";
                            nullOK = false;
                            if (nullOK == false)
                            {
                                Global.ScanSlot1ChannelParameter[1, i].Speed = 0;
                            }
                            // Scaling is forced off, but the scale factor, unit and alarm limit
                            // texts are still copied from the grid.
                            on_off = false;
                            Global.ScanSlot1ChannelParameter[1, i].ScaleEnable = on_off;
                            Global.ScanSlot1ChannelParameter[1, i].MathMValue = Slot1dataGridView2.Rows[i].Cells[8].Value.ToString();
                            Global.ScanSlot1ChannelParameter[1, i].MathBValue = Slot1dataGridView2.Rows[i].Cells[9].Value.ToString();
                            Global.ScanSlot1ChannelParameter[1, i].MathUnit = Slot1dataGridView2.Rows[i].Cells[10].Value.ToString();

                            cell = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];//Alarm Mode
                            // Alarm mode and alarm out are set to fixed values ("OFF" with 0 and
                            // "Alarm1" with 0) whatever the grid shows.
                            Global.ScanSlot1ChannelParameter[1, i].AlarmModeStr = "OFF";
                            Global.ScanSlot1ChannelParameter[1, i].AlarmMode = 0;
                            Global.ScanSlot1ChannelParameter[1, i].AlarmLowValue = Slot1dataGridView2.Rows[i].Cells[12].Value.ToString();
                            Global.ScanSlot1ChannelParameter[1, i].AlarmHighValue = Slot1dataGridView2.Rows[i].Cells[13].Value.ToString();

                            cell = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];//Alarm out
                            Global.ScanSlot1ChannelParameter[1, i].AlarmOutStr = "Alarm1";
                            Global.ScanSlot1ChannelParameter[1, i].AlarmOut = 0;

                            // The note is the last field copied for each row in this branch, as in
                            // the grid-driven branch.
                            Global.ScanSlot1ChannelParameter[1, i].Note = Slot1dataGridView2.Rows[i].Cells[16].Value.ToString();

                        }
                    }
                    else if (Global.ScanSlot1CardModel[1] == 7)
                    {
                        // Card code 7 branch: same steps as the code 2 branch, but over a fixed 20
                        // rows, so the grid must hold at least 20 rows.
                        Global.ScanSlot1EnableTotalChannel[1] = 0;

                        for (int i = 0; i < 20; i++)
                        {
                            on_off = false;
                            Global.ScanSlot1ChannelParameter[1, i].CH_On = on_off;

                            Global.ScanSlot1ChannelParameter[1, i].CardNumberStr = Slot1dataGridView2.Rows[i].Cells[1].Value.ToString();
                            Global.ScanSlot1ChannelParameter[1, i].CardNumber = Int32.Parse(Global.ScanSlot1ChannelParameter[1, i].CardNumberStr);

                            Global.ScanSlot1ChannelParameter[1, i].Label = Slot1dataGridView2.Rows[i].Cells[2].Value.ToString();

                            DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3];//Function
                            // The function text is read from the combo cell's Style.NullValue here
                            // as well.
                            Global.ScanSlot1ChannelParameter[1, i].FunctionStr = (string)cell.Style.NullValue;
                            string[] FunctionL = null;
                            // "ON" or "OFF" uses the English matrix list; other text uses the list
                            // for the current language.
                            if (cell.Style.NullValue == "ON" || cell.Style.NullValue == "OFF")
                                FunctionL = MatrixFunctionString;
                            else
                            {
                                switch (Global.Languare)
                                {
                                    case Global.TAIWAN:
                                        FunctionL = MatrixFunctionCHTString;
                                        break;
                                    case Global.CHINA:
                                        FunctionL = MatrixFunctionCHSString;
                                        break;
                                    case Global.ENGLISH:
                                    default:
                                        FunctionL = MatrixFunctionString;
                                        break;
                                }
                            }
                            nullOK = false;
                            // Kept so that a row whose parsed function matches its stored one
                            // sends no switch request.
                            old_function1 = Global.ScanSlot1ChannelParameter[1, i].Function;
                            for (int j = 0; j < FunctionL.Length; j++)
                            {
                                if (Global.ScanSlot1ChannelParameter[1, i].FunctionStr.Equals(FunctionL[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot1ChannelParameter[1, i].Function = j;
                                    nullOK = true;
                                    break;
                                }
                            }
                            // Same fallback as in the other branches.
                            if (nullOK == false)
                            {
                                switch (Global.ScanSlot1CardModel[1])
                                {
                                    case Global.MODEL34901A:
                                        if (i >= 20)
                                            Global.ScanSlot1ChannelParameter[1, i].Function = Global.DCI;
                                        else
                                            Global.ScanSlot1ChannelParameter[1, i].Function = Global.DCV;
                                        break;
                                    case Global.MODEL34907A:
                                        if (i >= 8)
                                            Global.ScanSlot1ChannelParameter[1, i].Function = Global.DCI;
                                        else
                                            Global.ScanSlot1ChannelParameter[1, i].Function = Global.DCV;
                                        break;
                                    default:
                                        Global.ScanSlot1ChannelParameter[1, i].Function = Global.DCV;
                                        break;
                                }
                            }

                            // Same request and wait as in the code 2 branch, and it also runs only
                            // while no scan is running on index 1 and the demo mode flag is off.
                            if (!Global.ScanStartFlag[1] && !Global.DemoTest)
                            {
                                if (old_function1 != Global.ScanSlot1ChannelParameter[1, i].Function) //No duplicate
                                {
                                    if (Global.ScanSlot1ChannelParameter[1, i].Function == Global.DCV)
                                        Global.ScanSwitchOnOff[1] = true;
                                    else
                                        Global.ScanSwitchOnOff[1] = false;
                                    Global.ScanSwitchChannelLabelString[1] = Global.ScanSlot1ChannelParameter[1, i].Label;
                                    Global.ScanSwitchChannelString[1] = Global.ScanSlot1ChannelParameter[1, i].CardNumberStr;
                                    Global.ScanSwitchChannel[1] = Global.ScanSlot1ChannelParameter[1, i].CardNumber;
                                    ThreadWorker2.SetupFlag = Global.SetupDispSwitchControl;
                                    if (ThreadWorker2.PauseFlag == true)
                                        Global.wk2.Resume();
                                    while (ThreadWorker2.SetupFlag == Global.SetupDispSwitchControl)
                                        Application.DoEvents();
                                }
                            }

                            // Fixed "NONE" range and speed with index 0; the nullOK check always
                            // takes the assignment.
                            Global.ScanSlot1ChannelParameter[1, i].RangeStr = "NONE";
                            nullOK = false;
                            if (nullOK == false)
                            {
                                Global.ScanSlot1ChannelParameter[1, i].Range = 0;
                            }

                            Global.ScanSlot1ChannelParameter[1, i].SpeedStr = "NONE";
                            nullOK = false;
                            if (nullOK == false)
                            {
                                Global.ScanSlot1ChannelParameter[1, i].Speed = 0;
                            }
                            // Scaling forced off; the math and alarm limit texts are still taken
                            // from the grid.
                            on_off = false;
                            Global.ScanSlot1ChannelParameter[1, i].ScaleEnable = on_off;
                            Global.ScanSlot1ChannelParameter[1, i].MathMValue = Slot1dataGridView2.Rows[i].Cells[8].Value.ToString();
                            Global.ScanSlot1ChannelParameter[1, i].MathBValue = Slot1dataGridView2.Rows[i].Cells[9].Value.ToString();
                            Global.ScanSlot1ChannelParameter[1, i].MathUnit = Slot1dataGridView2.Rows[i].Cells[10].Value.ToString();

                            cell = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11];//Alarm Mode
                            // Fixed alarm mode and alarm out, as in the code 2 branch.
                            Global.ScanSlot1ChannelParameter[1, i].AlarmModeStr = "OFF";
                            Global.ScanSlot1ChannelParameter[1, i].AlarmMode = 0;

                            Global.ScanSlot1ChannelParameter[1, i].AlarmLowValue = Slot1dataGridView2.Rows[i].Cells[12].Value.ToString();
                            Global.ScanSlot1ChannelParameter[1, i].AlarmHighValue = Slot1dataGridView2.Rows[i].Cells[13].Value.ToString();

                            cell = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14];//Alarm out
                            Global.ScanSlot1ChannelParameter[1, i].AlarmOutStr = "Alarm1";
                            Global.ScanSlot1ChannelParameter[1, i].AlarmOut = 0;

                            Global.ScanSlot1ChannelParameter[1, i].Note = Slot1dataGridView2.Rows[i].Cells[16].Value.ToString();

                        }
                    }
                    // Set after whichever branch ran, including none of them (code 0 or zero
                    // channels). An exception in this call skips this line, so the flag is not set
                    // by a failed parse.
                    Global.ScanSlot1ChParaPaserOkFlag[1] = true;
                }
                
                // Runs for both values of en, after the counts above are final, and goes through
                // Invoke like the other grid updates.
                this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString2), new Object[] { (true) });
                // Slot4dataGridView2 is enabled only if at least one of the three counts at index
                // 1 is non-zero; e.g. counts 0, 0, 0 disable it and 0, 2, 0 enable it.
                if(Global.ScanSlot1EnableTotalChannel[1] == 0 && Global.ScanSlot2EnableTotalChannel[1] == 0 && Global.ScanSlot3EnableTotalChannel[1] == 0)
                    Slot4dataGridView2.Enabled = false;
                else
                    Slot4dataGridView2.Enabled = true;
            }
            catch (Exception ex)
            {
                
                // Every exception from the try block ends here and is not rethrown; the caller
                // sees a failed parse only through this message box and the flag not being set in
                // this call. The caption follows the UI language, with English for any unknown
                // code.
                switch (Global.Languare)
                {
                    case Global.TAIWAN:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Global.CHINA:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Global.ENGLISH:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // MessageBox.Show is modal, so these two calls run after the box is closed,
                // passing true and then false to FormTopMost through Invoke, in that order.
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { (true) });
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { (false) });
                
            }

            // Reached after both a successful parse and a caught exception, so the tab selection
            // saved at the start is always put back.
            InstrumentTabControl.SelectedIndex = tab_index;

        }
    }
}
