/*
 * Copies the per-channel settings of slot 2 of instrument index 2 from the rows of
 * Slot2dataGridView3 into Global.ScanSlot2ChannelParameter[2, ch]. Combo box text is turned into
 * table indexes, and the checked channels are counted into Global.ScanSlot2EnableTotalChannel[2].
 * Global.ScanSlot2CardModel[2] picks the path: models 2 and 7 take fixed-size rows whose function
 * changes are handed to ThreadWorker3 one channel at a time, while other nonzero models parse
 * function, range, speed, scaling and alarm columns and then pair channels for models 1, 3, 4 and
 * 6. The tab control is moved to index 2 during the work and restored afterwards, and the channel
 * enable list and the Slot4dataGridView3 enable state are refreshed at the end. An exception stops
 * parsing at the failing row and is shown in a message box.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.VisaNS;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// With en false no row is read and no parameter changes, but the tab switch, the
        /// ScanChannelEnableListString3 refresh, the Slot4dataGridView3 enable check and the tab
        /// restore still run. With en true the grid rows are parsed as described per branch.
        /// </summary>
        private void ScanSlot2ChannelParameterPaser3(bool en)
        {
            // Holds each checkbox result before it is stored; the matrix branches set it to false
            // before use.
            bool rt;
            // Reused as the "match found" flag for the function, range and speed lookups in turn,
            // so it is reset to false before each lookup.
            bool FuctionPaserOk;
            // Used only by the model 2 and model 7 branches to keep a channel's Function from
            // before parsing, so a change can be detected and sent to the worker.
            int tmpFunction = 0;
            // Saved before the try block, and the restore sits after the catch, so the user's tab
            // comes back whether parsing succeeds or an exception is caught.
            int TabPageBackup = InstrumentTabControl.SelectedIndex;

            try
            {
                // A tab page with no parent is attached to InstrumentTabControl before index 2 is
                // selected on the next line.
                if (Instrument3TabPage.Parent == null)
                    Instrument3TabPage.Parent = InstrumentTabControl;
                InstrumentTabControl.SelectedIndex = 2;

                switch (en)
                {
                    case true:
                        // Models 0, 2 and 7 are excluded, and so is a card reporting zero
                        // channels. With model 0, or with zero channels, no branch runs at all,
                        // yet ScanSlot2ChParaPaserOkFlag[2] is still set further down.
                        if (Global.ScanSlot2CardModel[2] != 0 && Global.ScanSlot2CardModel[2] != 2 && Global.ScanSlot2CardModel[2] != 7 && Global.ScanSlot2TotalChannel[2] > 0)
                        {
                            // The count is rebuilt from scratch: one is added for each checked
                            // row, and the pairing step below takes one off for each partner it
                            // switches off.
                            Global.ScanSlot2EnableTotalChannel[2] = 0;
                            for (int ch = 0; ch < Global.ScanSlot2TotalChannel[2]; ch++)
                            {
                                DataGridViewCheckBoxCell CHOn = (DataGridViewCheckBoxCell)Slot2dataGridView3.Rows[ch].Cells[0];
                                // EditedFormattedValue gives the checkbox state including an edit
                                // in progress that the grid has not committed yet, so a box just
                                // clicked counts.
                                rt = Convert.ToBoolean(CHOn.EditedFormattedValue);
                                Global.ScanSlot2ChannelParameter[2, ch].CH_On = rt;
                                if (Global.ScanSlot2ChannelParameter[2, ch].CH_On == true)
                                    Global.ScanSlot2EnableTotalChannel[2]++;
                                // A null cell Value makes ToString throw, and int.Parse throws on
                                // text that is not an integer; either ends the whole parse in the
                                // catch block with the rows before this one already updated.
                                Global.ScanSlot2ChannelParameter[2, ch].CardNumberStr = Slot2dataGridView3.Rows[ch].Cells[1].Value.ToString();
                                Global.ScanSlot2ChannelParameter[2, ch].CardNumber = int.Parse(Global.ScanSlot2ChannelParameter[2, ch].CardNumberStr);
                                Global.ScanSlot2ChannelParameter[2, ch].Label = Slot2dataGridView3.Rows[ch].Cells[2].Value.ToString();
                                DataGridViewComboBoxCell Function = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[ch].Cells[3];
                                // The combo box text is taken from the cell style's NullValue, not
                                // from the cell's Value, and the cast needs that object to be a
                                // string or it throws InvalidCastException.
                                Global.ScanSlot2ChannelParameter[2, ch].FunctionStr = (string)Function.Style.NullValue;
                                string[] FunctionChk = null;
                                // Chooses the set of function names to match against. A selector
                                // of 0, or any value other than 1 or 2, uses the default
                                // FunctionString table.
                                switch (Global.Languare)
                                {
                                    case 0:
                                    default:
                                        FunctionChk = FunctionString;
                                        break;
                                    case 1:
                                        FunctionChk = FunctionCHTString;
                                        break;
                                    case 2:
                                        FunctionChk = FunctionCHSString;
                                        break;
                                }
                                FuctionPaserOk = false;
                                // Function becomes the position of the first table entry equal to
                                // the cell text under a case-insensitive current-culture
                                // comparison. For example, text matching FunctionChk[3] gives
                                // Function 3. A null FunctionStr throws here and is caught below.
                                for (int i = 0; i < FunctionChk.Length; i++)
                                {
                                    if (Global.ScanSlot2ChannelParameter[2, ch].FunctionStr.Equals(FunctionChk[i], StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        Global.ScanSlot2ChannelParameter[2, ch].Function = i;
                                        FuctionPaserOk = true;
                                        break;
                                    }
                                }
                                // The fallback depends on card model and row. For model 1, row 5
                                // gets Function 1 and row 25 gets Function 3. For model 4, row 7
                                // gets 1 and row 8 gets 3. Every other model in this branch gets
                                // 1.
                                if (FuctionPaserOk == false)
                                {
                                    switch (Global.ScanSlot2CardModel[2])
                                    {
                                        case 1:
                                            if (ch < 20)
                                                Global.ScanSlot2ChannelParameter[2, ch].Function = 1;
                                            else
                                                Global.ScanSlot2ChannelParameter[2, ch].Function = 3;
                                            break;
                                        case 4:
                                            if (ch < 8)
                                                Global.ScanSlot2ChannelParameter[2, ch].Function = 1;
                                            else
                                                Global.ScanSlot2ChannelParameter[2, ch].Function = 3;
                                            break;
                                        default:
                                            Global.ScanSlot2ChannelParameter[2, ch].Function = 1;
                                            break;
                                    }
                                }
                                // The range text is read from the style's NullValue in the same
                                // way as the function text, so Function must already be settled
                                // before the matching range table can be chosen.
                                DataGridViewComboBoxCell Range = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[ch].Cells[4];
                                Global.ScanSlot2ChannelParameter[2, ch].RangeStr = (string)Range.Style.NullValue;
                                FuctionPaserOk = false;
                                // Function picks the range table: 1 uses DCVRangeString, 2, 7 and
                                // 8 use ACVRangeString, 5 and 6 use OHMRangeString, 3 uses
                                // DCIRangeString, 4 uses ACIRangeString, and 11 uses
                                // CAPRangeString. For example, Function 7 with text equal to
                                // ACVRangeString[2] gives Range 2.
                                switch (Global.ScanSlot2ChannelParameter[2, ch].Function)
                                {
                                    case 1:
                                        for (int i = 0; i < DCVRangeString.Length; i++)
                                        {
                                            if (Global.ScanSlot2ChannelParameter[2, ch].RangeStr.Equals(DCVRangeString[i], StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                Global.ScanSlot2ChannelParameter[2, ch].Range = i;
                                                FuctionPaserOk = true;
                                                break;
                                            }
                                        }
                                        break;
                                    case 2:
                                    case 7:
                                    case 8:
                                        for (int i = 0; i < ACVRangeString.Length; i++)
                                        {
                                            if (Global.ScanSlot2ChannelParameter[2, ch].RangeStr.Equals(ACVRangeString[i], StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                Global.ScanSlot2ChannelParameter[2, ch].Range = i;
                                                FuctionPaserOk = true;
                                                break;
                                            }
                                        }
                                        break;
                                    case 5:
                                    case 6:
                                        for (int i = 0; i < OHMRangeString.Length; i++)
                                        {
                                            if (Global.ScanSlot2ChannelParameter[2, ch].RangeStr.Equals(OHMRangeString[i], StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                Global.ScanSlot2ChannelParameter[2, ch].Range = i;
                                                FuctionPaserOk = true;
                                                break;
                                            }
                                        }
                                        break;
                                    case 3:
                                        for (int i = 0; i < DCIRangeString.Length; i++)
                                        {
                                            if (Global.ScanSlot2ChannelParameter[2, ch].RangeStr.Equals(DCIRangeString[i], StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                Global.ScanSlot2ChannelParameter[2, ch].Range = i;
                                                FuctionPaserOk = true;
                                                break;
                                            }
                                        }
                                        break;
                                    case 4:
                                        for (int i = 0; i < ACIRangeString.Length; i++)
                                        {
                                            if (Global.ScanSlot2ChannelParameter[2, ch].RangeStr.Equals(ACIRangeString[i], StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                Global.ScanSlot2ChannelParameter[2, ch].Range = i;
                                                FuctionPaserOk = true;
                                                break;
                                            }
                                        }
                                        break;
                                    case 11:
                                        for (int i = 0; i < CAPRangeString.Length; i++)
                                        {
                                            if (Global.ScanSlot2ChannelParameter[2, ch].RangeStr.Equals(CAPRangeString[i], StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                Global.ScanSlot2ChannelParameter[2, ch].Range = i;
                                                FuctionPaserOk = true;
                                                break;
                                            }
                                        }
                                        break;
                                }
                                // Range falls back to 0 when the text matched nothing, and also
                                // for any Function without a range table, such as 0, 9, 10 or 12.
                                if (FuctionPaserOk == false)
                                {
                                    Global.ScanSlot2ChannelParameter[2, ch].Range = 0;
                                }
                                DataGridViewComboBoxCell Speed = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[ch].Cells[5];
                                Global.ScanSlot2ChannelParameter[2, ch].SpeedStr = (string)Speed.Style.NullValue;
                                FuctionPaserOk = false;
                                // Function picks the speed table: 1, 3, 5, 6, 10 and 12 use
                                // DCSpeedString, 2 and 4 use ACSpeedString, and 7 and 8 use
                                // FREQSpeedString. Any other Function, such as 11, matches nothing
                                // and ends with Speed 0.
                                switch (Global.ScanSlot2ChannelParameter[2, ch].Function)
                                {
                                    case 1:
                                    case 3:
                                    case 5:
                                    case 6:
                                    case 10:
                                    case 12:
                                        for (int i = 0; i < DCSpeedString.Length; i++)
                                        {
                                            if (Global.ScanSlot2ChannelParameter[2, ch].SpeedStr.Equals(DCSpeedString[i], StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                Global.ScanSlot2ChannelParameter[2, ch].Speed = i;
                                                FuctionPaserOk = true;
                                                break;
                                            }
                                        }
                                        break;
                                    case 2:
                                    case 4:
                                        for (int i = 0; i < ACSpeedString.Length; i++)
                                        {
                                            if (Global.ScanSlot2ChannelParameter[2, ch].SpeedStr.Equals(ACSpeedString[i], StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                Global.ScanSlot2ChannelParameter[2, ch].Speed = i;
                                                FuctionPaserOk = true;
                                                break;
                                            }
                                        }
                                        break;
                                    case 7:
                                    case 8:
                                        for (int i = 0; i < FREQSpeedString.Length; i++)
                                        {
                                            if (Global.ScanSlot2ChannelParameter[2, ch].SpeedStr.Equals(FREQSpeedString[i], StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                Global.ScanSlot2ChannelParameter[2, ch].Speed = i;
                                                FuctionPaserOk = true;
                                                break;
                                            }
                                        }
                                        break;
                                }
                                // Speed 0 is the fallback for unmatched text and for functions
                                // with no speed table.
                                if (FuctionPaserOk == false)
                                {
                                    Global.ScanSlot2ChannelParameter[2, ch].Speed = 0;
                                }
                                DataGridViewCheckBoxCell Scale_En = (DataGridViewCheckBoxCell)Slot2dataGridView3.Rows[ch].Cells[7];
                                // EditedFormattedValue again, so an uncommitted checkbox edit in
                                // column 7 sets ScaleEnable.
                                rt = Convert.ToBoolean(Scale_En.EditedFormattedValue);
                                Global.ScanSlot2ChannelParameter[2, ch].ScaleEnable = rt;
                                // The scaling factors and unit are stored as raw cell text; no
                                // number is parsed here, so a non-numeric entry is not caught at
                                // this point.
                                Global.ScanSlot2ChannelParameter[2, ch].MathMValue = Slot2dataGridView3.Rows[ch].Cells[8].Value.ToString();
                                Global.ScanSlot2ChannelParameter[2, ch].MathBValue = Slot2dataGridView3.Rows[ch].Cells[9].Value.ToString();
                                Global.ScanSlot2ChannelParameter[2, ch].MathUnit = Slot2dataGridView3.Rows[ch].Cells[10].Value.ToString();
                                DataGridViewComboBoxCell AlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[ch].Cells[11];
                                // The alarm mode text comes from the style's NullValue like the
                                // other combo boxes.
                                Global.ScanSlot2ChannelParameter[2, ch].AlarmModeStr = (string)AlarmMode.Style.NullValue;
                                // Unlike the function, range and speed lookups, the alarm tables
                                // are compared with the string == operator, which is exact and
                                // case-sensitive. Only the first four entries of the selected
                                // table are checked, so AlarmMode is 0 to 3, and 0 also when
                                // nothing matches.
                                switch (Global.Languare)
                                {
                                    case 0:
                                    default:
                                        if (Global.ScanSlot2ChannelParameter[2, ch].AlarmModeStr == AlarmModeString[0])
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmMode = 0;
                                        else if (Global.ScanSlot2ChannelParameter[2, ch].AlarmModeStr == AlarmModeString[1])
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmMode = 1;
                                        else if (Global.ScanSlot2ChannelParameter[2, ch].AlarmModeStr == AlarmModeString[2])
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmMode = 2;
                                        else if (Global.ScanSlot2ChannelParameter[2, ch].AlarmModeStr == AlarmModeString[3])
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmMode = 3;
                                        else
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmMode = 0;
                                        break;
                                    case 1:
                                        if (Global.ScanSlot2ChannelParameter[2, ch].AlarmModeStr == AlarmModeCHTString[0])
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmMode = 0;
                                        else if (Global.ScanSlot2ChannelParameter[2, ch].AlarmModeStr == AlarmModeCHTString[1])
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmMode = 1;
                                        else if (Global.ScanSlot2ChannelParameter[2, ch].AlarmModeStr == AlarmModeCHTString[2])
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmMode = 2;
                                        else if (Global.ScanSlot2ChannelParameter[2, ch].AlarmModeStr == AlarmModeCHTString[3])
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmMode = 3;
                                        else
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmMode = 0;
                                        break;
                                    case 2:
                                        if (Global.ScanSlot2ChannelParameter[2, ch].AlarmModeStr == AlarmModeCHSString[0])
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmMode = 0;
                                        else if (Global.ScanSlot2ChannelParameter[2, ch].AlarmModeStr == AlarmModeCHSString[1])
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmMode = 1;
                                        else if (Global.ScanSlot2ChannelParameter[2, ch].AlarmModeStr == AlarmModeCHSString[2])
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmMode = 2;
                                        else if (Global.ScanSlot2ChannelParameter[2, ch].AlarmModeStr == AlarmModeCHSString[3])
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmMode = 3;
                                        else
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmMode = 0;
                                        break;
                                }
                                // Alarm limits are kept as raw text, just like the scaling values.
                                Global.ScanSlot2ChannelParameter[2, ch].AlarmLowValue = Slot2dataGridView3.Rows[ch].Cells[12].Value.ToString();
                                Global.ScanSlot2ChannelParameter[2, ch].AlarmHighValue = Slot2dataGridView3.Rows[ch].Cells[13].Value.ToString();
                                DataGridViewComboBoxCell AlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[ch].Cells[14];
                                Global.ScanSlot2ChannelParameter[2, ch].AlarmOutStr = (string)AlarmOut.Style.NullValue;
                                // Alarm output is mapped the same way as alarm mode: an exact
                                // match against entries 0 to 3 of the selected table, with 0 when
                                // nothing matches.
                                switch (Global.Languare)
                                {
                                    case 0:
                                    default:
                                        if (Global.ScanSlot2ChannelParameter[2, ch].AlarmOutStr == AlarmOutString[0])
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmOut = 0;
                                        else if (Global.ScanSlot2ChannelParameter[2, ch].AlarmOutStr == AlarmOutString[1])
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmOut = 1;
                                        else if (Global.ScanSlot2ChannelParameter[2, ch].AlarmOutStr == AlarmOutString[2])
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmOut = 2;
                                        else if (Global.ScanSlot2ChannelParameter[2, ch].AlarmOutStr == AlarmOutString[3])
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmOut = 3;
                                        else
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmOut = 0;
                                        break;
                                    case 1:
                                        if (Global.ScanSlot2ChannelParameter[2, ch].AlarmOutStr == AlarmOutCHTString[0])
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmOut = 0;
                                        else if (Global.ScanSlot2ChannelParameter[2, ch].AlarmOutStr == AlarmOutCHTString[1])
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmOut = 1;
                                        else if (Global.ScanSlot2ChannelParameter[2, ch].AlarmOutStr == AlarmOutCHTString[2])
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmOut = 2;
                                        else if (Global.ScanSlot2ChannelParameter[2, ch].AlarmOutStr == AlarmOutCHTString[3])
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmOut = 3;
                                        else
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmOut = 0;
                                        break;
                                    case 2:
                                        if (Global.ScanSlot2ChannelParameter[2, ch].AlarmOutStr == AlarmOutCHSString[0])
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmOut = 0;
                                        else if (Global.ScanSlot2ChannelParameter[2, ch].AlarmOutStr == AlarmOutCHSString[1])
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmOut = 1;
                                        else if (Global.ScanSlot2ChannelParameter[2, ch].AlarmOutStr == AlarmOutCHSString[2])
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmOut = 2;
                                        else if (Global.ScanSlot2ChannelParameter[2, ch].AlarmOutStr == AlarmOutCHSString[3])
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmOut = 3;
                                        else
                                            Global.ScanSlot2ChannelParameter[2, ch].AlarmOut = 0;
                                        break;
                                }
                                // A null Value in the note column throws and ends parsing like any
                                // other cell read above.
                                Global.ScanSlot2ChannelParameter[2, ch].Note = Slot2dataGridView3.Rows[ch].Cells[16].Value.ToString();
                            }
                            // Pairing runs only after every row has been parsed, because it reads
                            // each primary channel's final Function, TempType and strain settings
                            // and then overwrites the partner row's values.
                            if ((Global.ScanSlot2CardModel[2] == 1) || (Global.ScanSlot2CardModel[2] == 3) || (Global.ScanSlot2CardModel[2] == 6) || (Global.ScanSlot2CardModel[2] == 4))
                            {
                                // This is the offset from a primary channel to its partner: 10 for
                                // models 1 and 3, 8 for model 6 and 4 for model 4. With model 1,
                                // channels 0 to 9 are primaries and channels 10 to 19 are their
                                // partners.
                                int channel = 0;
                                switch (Global.ScanSlot2CardModel[2])
                                {
                                    case 1:
                                        channel = 10;
                                        break;
                                    case 3:
                                        channel = 10;
                                        break;
                                    case 6:
                                        channel = 8;
                                        break;
                                    case 4:
                                        channel = 4;
                                        break;
                                }
                                // Picked with the same selector as the parsing loop, so the
                                // partner's displayed function name comes from the same table the
                                // row was parsed with.
                                string[] FunctionChk = null;
                                switch (Global.Languare)
                                {
                                    case 0:
                                    default:
                                        FunctionChk = FunctionString;
                                        break;
                                    case 1:
                                        FunctionChk = FunctionCHTString;
                                        break;
                                    case 2:
                                        FunctionChk = FunctionCHSString;
                                        break;
                                }
                                for (int ch = 0; ch < channel; ch++)
                                {
                                    // A channel claims its partner when its Function is 6, when
                                    // Function is 10 with TempType 2 or 4, or when Function is 12
                                    // with StrainSenseMethod 1 and StrainSenseConfig 1.
                                    if (Global.ScanSlot2ChannelParameter[2, ch].Function == 6 || (Global.ScanSlot2ChannelParameter[2, ch].Function == 10 && (Global.ScanSlot2ChannelParameter[2, ch].TempType == 2 || Global.ScanSlot2ChannelParameter[2, ch].TempType == 4))
                                                                                              || (Global.ScanSlot2ChannelParameter[2, ch].Function == 12 && Global.ScanSlot2ChannelParameter[2, ch].StrainSenseMethod == 1 && Global.ScanSlot2ChannelParameter[2, ch].StrainSenseConfig == 1))
                                    {
                                        // The partner is taken over only while the primary is
                                        // switched on. An off primary leaves the partner's
                                        // parameters untouched and just enables its row again.
                                        if (Global.ScanSlot2ChannelParameter[2, ch].CH_On == true)
                                        {
                                            // The decrement happens only when the partner was
                                            // counted as on during parsing, so the total ends
                                            // equal to the number of channels still on. For
                                            // example, with 5 checked rows where partner row 13 is
                                            // one of them, the total becomes 4.
                                            if (Global.ScanSlot2ChannelParameter[2, ch + channel].CH_On) Global.ScanSlot2EnableTotalChannel[2]--;
                                            Global.ScanSlot2ChannelParameter[2, ch + channel].CH_On = false;
                                            DataGridViewComboBoxCell Function = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[ch + channel].Cells[3];
                                            // Only a Function 6 primary changes the partner's
                                            // function: the partner is set to 5 and its combo box
                                            // shows FunctionChk[5], so the grid agrees with the
                                            // stored value.
                                            if (Global.ScanSlot2ChannelParameter[2, ch].Function == 6)
                                            {
                                                Global.ScanSlot2ChannelParameter[2, ch + channel].Function = 5;
                                                Function.Style.NullValue = FunctionChk[5];
                                            }
                                            else if (Global.ScanSlot2ChannelParameter[2, ch].Function == 10 && Global.ScanSlot2ChannelParameter[2, ch].TempType == 2)
                                            {
                                                // A TempType 2 primary sets the partner's TempType
                                                // to 1 and leaves its Function as parsed.
                                                Global.ScanSlot2ChannelParameter[2, ch + channel].TempType = 1;
                                            }
                                            else if (Global.ScanSlot2ChannelParameter[2, ch].Function == 10 && Global.ScanSlot2ChannelParameter[2, ch].TempType == 4)
                                            {
                                                // Similarly, a TempType 4 primary sets the partner
                                                // to 3.
                                                Global.ScanSlot2ChannelParameter[2, ch + channel].TempType = 3;
                                            }
                                            else if (Global.ScanSlot2ChannelParameter[2, ch].Function == 12 && Global.ScanSlot2ChannelParameter[2, ch].StrainSenseMethod == 1 && Global.ScanSlot2ChannelParameter[2, ch].StrainSenseConfig == 1)
                                            {
                                                // A strain primary using method 1 and config 1 sets
                                                // the partner's StrainSenseConfig to 0.
                                                Global.ScanSlot2ChannelParameter[2, ch + channel].StrainSenseConfig = 0;
                                            }
                                            // Greys out the partner row, given by its absolute row
                                            // index ch + channel, through Invoke so the grid is
                                            // changed on its owning thread.
                                            Invoke(new Slot2DataGridViewDisableHandler(Slot2DataGridViewDisable3), new object[] { ch + channel });
                                        }
                                        else
                                        {
                                            // Re-enables a partner row that an earlier pass may
                                            // have disabled, now that its primary is off.
                                            Invoke(new Slot2DataGridViewEnableHandler(Slot2DataGridViewEnable3), new object[] { ch + channel });
                                        }
                                    }
                                    else
                                    {
                                        // Rows whose primary does not need a partner are enabled,
                                        // so the disabling from a previous pairing is undone after
                                        // a function change.
                                        Invoke(new Slot2DataGridViewEnableHandler(Slot2DataGridViewEnable3), new object[] { ch + channel });
                                    }
                                }
                            }
                        }
                        else if (Global.ScanSlot2CardModel[2] == 2)
                        {
                            // Model 2 always walks 32 rows no matter what ScanSlot2TotalChannel[2]
                            // holds, and no channel is switched on, so the enabled total stays 0.
                            Global.ScanSlot2EnableTotalChannel[2] = 0;
                            for (int ch = 0; ch < 32; ch++)
                            {
                                // Every channel of this card is stored as off, regardless of the
                                // grid's checkbox.
                                rt = false;
                                Global.ScanSlot2ChannelParameter[2, ch].CH_On = rt;
                                Global.ScanSlot2ChannelParameter[2, ch].CardNumberStr = Slot2dataGridView3.Rows[ch].Cells[1].Value.ToString();
                                Global.ScanSlot2ChannelParameter[2, ch].CardNumber = int.Parse(Global.ScanSlot2ChannelParameter[2, ch].CardNumberStr);
                                Global.ScanSlot2ChannelParameter[2, ch].Label = Slot2dataGridView3.Rows[ch].Cells[2].Value.ToString();
                                DataGridViewComboBoxCell Function = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[ch].Cells[3];
                                Global.ScanSlot2ChannelParameter[2, ch].FunctionStr = (string)Function.Style.NullValue;
                                string[] FunctionChk = null;
                                // Cell text of "ON" or "OFF" is always matched against the default
                                // MatrixFunctionString table; any other text uses the table chosen
                                // by the selector.
                                if (Function.Style.NullValue == "ON" || Function.Style.NullValue == "OFF")
                                    FunctionChk = MatrixFunctionString;
                                else
                                {
                                    switch (Global.Languare)
                                    {
                                        case 0:
                                        default:
                                            FunctionChk = MatrixFunctionString;
                                            break;
                                        case 1:
                                            FunctionChk = MatrixFunctionCHTString;
                                            break;
                                        case 2:
                                            FunctionChk = MatrixFunctionCHSString;
                                            break;
                                    }
                                }
                                FuctionPaserOk = false;
                                // Keeps the Function value from before this parse, so the block
                                // below can tell whether the user changed this channel.
                                tmpFunction = Global.ScanSlot2ChannelParameter[2, ch].Function;
                                for (int i = 0; i < FunctionChk.Length; i++)
                                {
                                    if (Global.ScanSlot2ChannelParameter[2, ch].FunctionStr.Equals(FunctionChk[i], StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        Global.ScanSlot2ChannelParameter[2, ch].Function = i;
                                        FuctionPaserOk = true;
                                        break;
                                    }
                                }
                                // ScanSlot2CardModel[2] is 2 in this branch, so an unmatched name
                                // always falls to the default case and becomes Function 1.
                                if (FuctionPaserOk == false)
                                {
                                    switch (Global.ScanSlot2CardModel[2])
                                    {
                                        case 1:
                                            if (ch < 20)
                                                Global.ScanSlot2ChannelParameter[2, ch].Function = 1;
                                            else
                                                Global.ScanSlot2ChannelParameter[2, ch].Function = 3;
                                            break;
                                        case 4:
                                            if (ch < 8)
                                                Global.ScanSlot2ChannelParameter[2, ch].Function = 1;
                                            else
                                                Global.ScanSlot2ChannelParameter[2, ch].Function = 3;
                                            break;
                                        default:
                                            Global.ScanSlot2ChannelParameter[2, ch].Function = 1;
                                            break;
                                    }
                                }
                                // Function changes are pushed to the hardware only while no scan
                                // is running; during a scan the parameters are updated in memory
                                // only.
                                if (Global.ScanStartFlag[2] == false)
                                {
                                    // Demo mode and an unchanged function skip the worker hand-off
                                    // entirely, so re-parsing an unchanged grid sends nothing.
                                    if (Global.DemoTest == false && tmpFunction != Global.ScanSlot2ChannelParameter[2, ch].Function)
                                    {
                                        // Function index 1 maps to ScanSwitchOnOff true; every
                                        // other index maps to false.
                                        if (Global.ScanSlot2ChannelParameter[2, ch].Function == 1)
                                            Global.ScanSwitchOnOff[2] = true;
                                        else
                                            Global.ScanSwitchOnOff[2] = false;
                                        // These shared fields describe the single channel being
                                        // handed off, and the next changed channel overwrites
                                        // them. This is why the loop waits below before moving on.
                                        Global.ScanSwitchChannelLabelString[2] = Global.ScanSlot2ChannelParameter[2, ch].Label;
                                        Global.ScanSwitchChannelString[2] = Global.ScanSlot2ChannelParameter[2, ch].CardNumberStr;
                                        Global.ScanSwitchChannel[2] = Global.ScanSlot2ChannelParameter[2, ch].CardNumber;
                                        // Setting SetupFlag to 4 is the request; the wait loop
                                        // below runs until other code changes the flag to a
                                        // different value.
                                        ThreadWorker3.SetupFlag = 4;

                                        // A paused worker is resumed so that it can pick up the
                                        // request.
                                        if (ThreadWorker3.PauseFlag == true)
                                            Global.wk3.Resume();

                                        // Application.DoEvents keeps the window processing
                                        // messages while this loop blocks, so other event handlers
                                        // can run before this method continues.
                                        while (ThreadWorker3.SetupFlag == 4)
                                        {
                                            Application.DoEvents();
                                        }
                                    }
                                }
                                // Range and speed do not come from the grid for this card; they
                                // are fixed at the text "NONE" and index 0.
                                Global.ScanSlot2ChannelParameter[2, ch].RangeStr = "NONE";
                                FuctionPaserOk = false;
                                if (FuctionPaserOk == false)
                                {
                                    Global.ScanSlot2ChannelParameter[2, ch].Range = 0;
                                }
                                Global.ScanSlot2ChannelParameter[2, ch].SpeedStr = "NONE";
                                FuctionPaserOk = false;
                                if (FuctionPaserOk == false)
                                {
                                    Global.ScanSlot2ChannelParameter[2, ch].Speed = 0;
                                }
                                rt = false;
                                // Scaling is always off for this card, though the M, B and unit
                                // text is still copied from the grid.
                                Global.ScanSlot2ChannelParameter[2, ch].ScaleEnable = rt;
                                Global.ScanSlot2ChannelParameter[2, ch].MathMValue = Slot2dataGridView3.Rows[ch].Cells[8].Value.ToString();
                                Global.ScanSlot2ChannelParameter[2, ch].MathBValue = Slot2dataGridView3.Rows[ch].Cells[9].Value.ToString();
                                Global.ScanSlot2ChannelParameter[2, ch].MathUnit = Slot2dataGridView3.Rows[ch].Cells[10].Value.ToString();
                                DataGridViewComboBoxCell AlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[ch].Cells[11];
                                // Alarm mode is fixed to "OFF" with index 0 and alarm output to
                                // "Alarm1" with index 0; the grid's alarm combo boxes are not
                                // read.
                                Global.ScanSlot2ChannelParameter[2, ch].AlarmModeStr = "OFF";
                                Global.ScanSlot2ChannelParameter[2, ch].AlarmMode = 0;
                                Global.ScanSlot2ChannelParameter[2, ch].AlarmLowValue = Slot2dataGridView3.Rows[ch].Cells[12].Value.ToString();
                                Global.ScanSlot2ChannelParameter[2, ch].AlarmHighValue = Slot2dataGridView3.Rows[ch].Cells[13].Value.ToString();
                                DataGridViewComboBoxCell AlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[ch].Cells[14];
                                Global.ScanSlot2ChannelParameter[2, ch].AlarmOutStr = "Alarm1";
                                Global.ScanSlot2ChannelParameter[2, ch].AlarmOut = 0;
                                // The note column is read from the grid as in the other branch.
                                Global.ScanSlot2ChannelParameter[2, ch].Note = Slot2dataGridView3.Rows[ch].Cells[16].Value.ToString();
                            }
                        }
                        else if (Global.ScanSlot2CardModel[2] == 7)
                        {
                            // Model 7 follows the same steps as model 2 but over a fixed 20 rows,
                            // and it too leaves the enabled total at 0.
                            Global.ScanSlot2EnableTotalChannel[2] = 0;
                            for (int ch = 0; ch < 20; ch++)
                            {
                                rt = false;
                                Global.ScanSlot2ChannelParameter[2, ch].CH_On = rt;
                                Global.ScanSlot2ChannelParameter[2, ch].CardNumberStr = Slot2dataGridView3.Rows[ch].Cells[1].Value.ToString();
                                Global.ScanSlot2ChannelParameter[2, ch].CardNumber = int.Parse(Global.ScanSlot2ChannelParameter[2, ch].CardNumberStr);
                                Global.ScanSlot2ChannelParameter[2, ch].Label = Slot2dataGridView3.Rows[ch].Cells[2].Value.ToString();
                                DataGridViewComboBoxCell Function = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[ch].Cells[3];
                                Global.ScanSlot2ChannelParameter[2, ch].FunctionStr = (string)Function.Style.NullValue;
                                string[] FunctionChk = null;
                                // As in the model 2 branch, "ON" or "OFF" text always uses the
                                // default matrix table.
                                if (Function.Style.NullValue == "ON" || Function.Style.NullValue == "OFF")
                                    FunctionChk = MatrixFunctionString;
                                else
                                {
                                    switch (Global.Languare)
                                    {
                                        case 0:
                                        default:
                                            FunctionChk = MatrixFunctionString;
                                            break;
                                        case 1:
                                            FunctionChk = MatrixFunctionCHTString;
                                            break;
                                        case 2:
                                            FunctionChk = MatrixFunctionCHSString;
                                            break;
                                    }
                                }
                                FuctionPaserOk = false;
                                // Keeps the Function value from before this parse, so only a real
                                // change is sent to the worker.
                                tmpFunction = Global.ScanSlot2ChannelParameter[2, ch].Function;
                                for (int i = 0; i < FunctionChk.Length; i++)
                                {
                                    if (Global.ScanSlot2ChannelParameter[2, ch].FunctionStr.Equals(FunctionChk[i], StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        Global.ScanSlot2ChannelParameter[2, ch].Function = i;
                                        FuctionPaserOk = true;
                                        break;
                                    }
                                }
                                // ScanSlot2CardModel[2] is 7 here, so the default case applies and
                                // an unmatched name becomes Function 1.
                                if (FuctionPaserOk == false)
                                {
                                    switch (Global.ScanSlot2CardModel[2])
                                    {
                                        case 1:
                                            if (ch < 20)
                                                Global.ScanSlot2ChannelParameter[2, ch].Function = 1;
                                            else
                                                Global.ScanSlot2ChannelParameter[2, ch].Function = 3;
                                            break;
                                        case 4:
                                            if (ch < 8)
                                                Global.ScanSlot2ChannelParameter[2, ch].Function = 1;
                                            else
                                                Global.ScanSlot2ChannelParameter[2, ch].Function = 3;
                                            break;
                                        default:
                                            Global.ScanSlot2ChannelParameter[2, ch].Function = 1;
                                            break;
                                    }
                                }

                                // Uses the same one-channel-at-a-time hand-off as the model 2
                                // branch: the shared switch fields are filled, SetupFlag is set to
                                // 4, a paused worker is resumed, and the loop waits until the flag
                                // changes.
                                if (Global.ScanStartFlag[2] == false)
                                {
                                    if (Global.DemoTest == false && tmpFunction != Global.ScanSlot2ChannelParameter[2, ch].Function)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[2, ch].Function == 1)
                                            Global.ScanSwitchOnOff[2] = true;
                                        else
                                            Global.ScanSwitchOnOff[2] = false;
                                        Global.ScanSwitchChannelLabelString[2] = Global.ScanSlot2ChannelParameter[2, ch].Label;
                                        Global.ScanSwitchChannelString[2] = Global.ScanSlot2ChannelParameter[2, ch].CardNumberStr;
                                        Global.ScanSwitchChannel[2] = Global.ScanSlot2ChannelParameter[2, ch].CardNumber;
                                        ThreadWorker3.SetupFlag = 4;

                                        if (ThreadWorker3.PauseFlag == true)
                                            Global.wk3.Resume();

                                        while (ThreadWorker3.SetupFlag == 4)
                                        {
                                            Application.DoEvents();
                                        }
                                    }
                                }
                                // The same fixed range, speed, scaling and alarm values as the
                                // model 2 branch follow.
                                Global.ScanSlot2ChannelParameter[2, ch].RangeStr = "NONE";
                                FuctionPaserOk = false;
                                if (FuctionPaserOk == false)
                                {
                                    Global.ScanSlot2ChannelParameter[2, ch].Range = 0;
                                }
                                Global.ScanSlot2ChannelParameter[2, ch].SpeedStr = "NONE";
                                FuctionPaserOk = false;
                                if (FuctionPaserOk == false)
                                {
                                    Global.ScanSlot2ChannelParameter[2, ch].Speed = 0;
                                }
                                rt = false;
                                Global.ScanSlot2ChannelParameter[2, ch].ScaleEnable = rt;
                                Global.ScanSlot2ChannelParameter[2, ch].MathMValue = Slot2dataGridView3.Rows[ch].Cells[8].Value.ToString();
                                Global.ScanSlot2ChannelParameter[2, ch].MathBValue = Slot2dataGridView3.Rows[ch].Cells[9].Value.ToString();
                                Global.ScanSlot2ChannelParameter[2, ch].MathUnit = Slot2dataGridView3.Rows[ch].Cells[10].Value.ToString();
                                DataGridViewComboBoxCell AlarmMode = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[ch].Cells[11];
                                Global.ScanSlot2ChannelParameter[2, ch].AlarmModeStr = "OFF";
                                Global.ScanSlot2ChannelParameter[2, ch].AlarmMode = 0;
                                Global.ScanSlot2ChannelParameter[2, ch].AlarmLowValue = Slot2dataGridView3.Rows[ch].Cells[12].Value.ToString();
                                Global.ScanSlot2ChannelParameter[2, ch].AlarmHighValue = Slot2dataGridView3.Rows[ch].Cells[13].Value.ToString();
                                DataGridViewComboBoxCell AlarmOut = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[ch].Cells[14];
                                Global.ScanSlot2ChannelParameter[2, ch].AlarmOutStr = "Alarm1";
                                Global.ScanSlot2ChannelParameter[2, ch].AlarmOut = 0;
                                Global.ScanSlot2ChannelParameter[2, ch].Note = Slot2dataGridView3.Rows[ch].Cells[16].Value.ToString();
                            }
                        }

                        // Set after any en true pass that gets here without an exception,
                        // including model 0 or a card with zero channels where nothing was parsed.
                        // An exception skips this line.
                        Global.ScanSlot2ChParaPaserOkFlag[2] = true;
                        break;

                    // Nothing is parsed or flagged; the refresh and restore steps after the switch
                    // still run.
                    case false:
                        break;
                }
                // Rebuilds the enabled channel list only after the enabled totals and CH_On values
                // above are final.
                Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString3), new object[] { true });
                // Slot4dataGridView3 is usable only if at least one of slots 1, 2 or 3 of
                // instrument index 2 has an enabled channel. For example, totals of 0, 0 and 0
                // disable it, while 0, 3 and 0 enable it.
                if ((Global.ScanSlot1EnableTotalChannel[2] == 0) && (Global.ScanSlot2EnableTotalChannel[2] == 0) && (Global.ScanSlot3EnableTotalChannel[2] == 0))
                    Slot4dataGridView3.Enabled = false;
                else
                    Slot4dataGridView3.Enabled = true;
            }
            catch (Exception ex)
            {
                // The exception message is shown with a title taken from the same selector used
                // for the tables, and any value other than 1 or 2 gets the "ERROR" title.
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost is called with true and then false, both through Invoke; the second
                // call always runs after the first.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }

            // Runs after both the normal path and the catch block, putting the tab control back on
            // the index saved at entry.
            InstrumentTabControl.SelectedIndex = TabPageBackup;
        }
    }
}
