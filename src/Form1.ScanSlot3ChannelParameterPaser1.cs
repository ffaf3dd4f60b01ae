/*
 * Copies the slot-3 channel table shown in Slot3dataGridView1 into
 * Global.ScanSlot3ChannelParameter[0, i], turning each row's displayed text into numeric codes by
 * matching it against per-language string tables. Ordinary measurement cards get every row parsed,
 * and on four models the upper-half partner rows are then locked or unlocked to match the
 * lower-half rows. The USB4751 and USB465x switch cards get their rows reset to fixed defaults,
 * and a changed switch row can hand a request to the ThreadWorker1 worker through Global fields
 * and SetupFlag. Parsing happens only when en is true; the channel list refresh and the Slot4 grid
 * enable state follow whenever no exception occurs. The original tab selection is restored at the
 * end in both cases, and any exception stops the work at the failing row and shows a localized
 * message box.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using System.Threading;

using System.Runtime.InteropServices;


using NationalInstruments.VisaNS;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;


using NPOI.SS.UserModel;//2014/11/23-add Save Daq Data to Excel (2007+)
using NPOI.XSSF.UserModel;//2014/11/23-add Save Daq Data to Excel (2007+)
using NPOI.HSSF.Util;
using NPOI.SS.Util;
using NPOI.HSSF.UserModel;

using NationalInstruments.Analysis.Math;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// With en true, reads the grid rows into Global.ScanSlot3ChannelParameter and then sets
        /// ScanSlot3ChParaPaserOkFlag[0]. The flag is also set when the model matches none of the
        /// three branches, for example NONE or a measurement card with zero channels, because no
        /// branch is taken and nothing throws. With en false, no row is read: only the enabled
        /// channel list string and the Slot4 grid enable state are refreshed, using the
        /// enabled-channel counts already stored for slots 1 to 3.
        /// </summary>
        private void ScanSlot3ChannelParameterPaser1(bool en)
        {
            // cbt is a scratch value for checkbox reads. en1 is a found flag that is reset before
            // each table lookup and tells whether a fallback value is needed.
            bool cbt;
            bool en1;
            // In the switch-card branches this holds a row's Function before the text is matched
            // again, so a change can be detected and passed to the worker thread.
            int oldf = 0; //2014/7/11 
            // The tab index is restored after the try/catch, so the user's tab selection comes
            // back whether parsing succeeds or fails.
            int iTabPageIndex = InstrumentTabControl.SelectedIndex;//2014/7/6 add
            try
            {
                if (Instrument1TabPage.Parent == null) { Instrument1TabPage.Parent = InstrumentTabControl; }//2013/8/8 (Because in Invoke maybe called again when the sleep is not back yet, so add the condition that if Parent is NULL) add
                // The first tab page stays selected while the rows are read; the saved index is
                // put back at the end.
                InstrumentTabControl.SelectedIndex = 0;
                //
                if (en)
                {
                    // The measurement branch needs all three: a model that is not NONE, a model
                    // that is not one of the two switch cards, and at least one channel. A
                    // measurement card with ScanSlot3TotalChannel[0] equal to 0 takes no branch at
                    // all, so the enabled count is left as it was.
                    if ((Global.ScanSlot3CardModel[0] != (int)Global.CardModelNo.NONE) &&
                        (Global.ScanSlot3CardModel[0] != (int)Global.CardModelNo.USB4751 &&
                        (Global.ScanSlot3CardModel[0] != (int)Global.CardModelNo.USB465x) &&
                        (Global.ScanSlot3TotalChannel[0] > 0)))
                    {
                        //2012/6/4 modify
                        Global.ScanSlot3EnableTotalChannel[0] = 0;
                        // Rows 0 to ScanSlot3TotalChannel[0]-1 are read, so the grid must hold at
                        // least that many rows. A missing row throws and ends up in the catch
                        // block, with the earlier rows already written.
                        for (int i = 0; i < Global.ScanSlot3TotalChannel[0]; i++)
                        {
                            // EditedFormattedValue also reports a tick that is still being edited
                            // and not yet committed, so a box the user has just clicked counts
                            // here.
                            DataGridViewCheckBoxCell Cell0 = (DataGridViewCheckBoxCell)Slot3dataGridView1.Rows[i].Cells[0];
                            cbt = Convert.ToBoolean(Cell0.EditedFormattedValue);
                            Global.ScanSlot3ChannelParameter[0, i].CH_On = cbt;
                            if (Global.ScanSlot3ChannelParameter[0, i].CH_On) {
                                Global.ScanSlot3EnableTotalChannel[0]++;
                            }
                            // ToString on a null cell Value throws, and int.Parse throws on text
                            // that is not an integer, such as "3a". Either exception skips all
                            // later rows.
                            Global.ScanSlot3ChannelParameter[0, i].CardNumberStr = Slot3dataGridView1.Rows[i].Cells[1].Value.ToString();
                            Global.ScanSlot3ChannelParameter[0, i].CardNumber = int.Parse(Global.ScanSlot3ChannelParameter[0, i].CardNumberStr);
                            Global.ScanSlot3ChannelParameter[0, i].Label = Slot3dataGridView1.Rows[i].Cells[2].Value.ToString();
                            // The selected function text is read from the cell's Style.NullValue,
                            // the text a cell shows when it holds no value, and not from Value.
                            // The whole method reads combo choices this way.
                            DataGridViewComboBoxCell Cell3 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[3];
                            Global.ScanSlot3ChannelParameter[0, i].FunctionStr = (String)Cell3.Style.NullValue;
                            // Picks the function name table for the current language; any language
                            // value outside the three packs falls back to the English table.
                            String[] BFunctionString = null;
                            switch (Global.Languare)
                            {
                                case (int)Global.LanguarePack.English: 
                                    BFunctionString = FunctionString;
                                    break;
                                case (int)Global.LanguarePack.CHT: 
                                    BFunctionString = FunctionCHTString;
                                    break;
                                case (int)Global.LanguarePack.CHS: 
                                    BFunctionString = FunctionCHSString;
                                    break;
                                default:
                                    BFunctionString = FunctionString;
                                    break;
                            }
                            //
                            en1 = false;
                            // Linear, case-insensitive match under the current culture. The index
                            // j of the first matching entry becomes Function, so the order of the
                            // table defines the numeric codes. A null FunctionStr throws here.
                            for (int j = 0; j < BFunctionString.Length; j++)
                            {
                                if (Global.ScanSlot3ChannelParameter[0, i].FunctionStr.Equals(BFunctionString[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot3ChannelParameter[0, i].Function = j;
                                    en1 = true;
                                    break;
                                }
                            }
                            // Fallback when no table entry matches. For example, an unmatched row
                            // 25 on a USB4065_6digit gets Function 3, while on a USB505x row 5
                            // gets 1 and row 8 gets 3. Every other model gets 1.
                            if (!en1)
                            {
                                switch (Global.ScanSlot3CardModel[0])
                                {
                                    case (int)Global.CardModelNo.USB4065_6digit: 
                                        if (i < 20)
                                        {
                                            Global.ScanSlot3ChannelParameter[0, i].Function = 1; //2011/7/7 Accord with (Function) string[] = FunctionString (v0.1.20.04)
                                        }
                                        else
                                        {
                                            Global.ScanSlot3ChannelParameter[0, i].Function = 3; //2011/7/7 Accord with (Function) string[] = FunctionString (v0.1.20.04)
                                        }
                                        break;
                                    case (int)Global.CardModelNo.USB505x:
                                        if (i < 8)
                                        {
                                            Global.ScanSlot3ChannelParameter[0, i].Function = 1;
                                        }
                                        else
                                        {
                                            Global.ScanSlot3ChannelParameter[0, i].Function = 3;
                                        }
                                        break;
                                    default:
                                        Global.ScanSlot3ChannelParameter[0, i].Function = 1; //2011/7/7 Accord with (Function) string[] = FunctionString (v0.1.20.04)
                                        break;
                                }
                            }
                            // The range text comes from column 4, again through Style.NullValue.
                            DataGridViewComboBoxCell Cell4 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[4];
                            Global.ScanSlot3ChannelParameter[0, i].RangeStr = (String)Cell4.Style.NullValue;
                            en1 = false;
                            // The range table depends on the Function code just set. For example,
                            // Function 7 or 8 is searched in ACVRangeString, like 2. Codes with no
                            // case here, such as 10 and 12, skip the search entirely.
                            switch (Global.ScanSlot3ChannelParameter[0, i].Function)
                            {
                                case 1:
                                    for (int j = 0; j < DCVRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[0, i].RangeStr.Equals(DCVRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[0, i].Range = j;
                                            en1 = true;
                                            break;
                                        }
                                    }
                                    break;
                                case 2:
                                case 7: //2014/7/11 add
                                case 8: //2014/7/11 add
                                    for (int j = 0; j < ACVRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[0, i].RangeStr.Equals(ACVRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[0, i].Range = j;
                                            en1 = true;
                                            break;
                                        }
                                    }
                                    break;
                                case 5:
                                case 6:
                                    for (int j = 0; j < OHMRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[0, i].RangeStr.Equals(OHMRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[0, i].Range = j;
                                            en1 = true;
                                            break;
                                        }
                                    }
                                    break;
                                case 3:
                                    for (int j = 0; j < DCIRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[0, i].RangeStr.Equals(DCIRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[0, i].Range = j;
                                            en1 = true;
                                            break;
                                        }
                                    }
                                    break;
                                case 4:
                                    for (int j = 0; j < ACIRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[0, i].RangeStr.Equals(ACIRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[0, i].Range = j;
                                            en1 = true;
                                            break;
                                        }
                                    }
                                    break;
                                case 11:
                                    for (int j = 0; j < CAPRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[0, i].RangeStr.Equals(CAPRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[0, i].Range = j;
                                            en1 = true;
                                            break;
                                        }
                                    }
                                    break;
                            }
                            // Both an unmatched range text and a Function with no range table
                            // leave the row at Range 0.
                            if (!en1)
                            {
                                Global.ScanSlot3ChannelParameter[0, i].Range = 0; //2011/7/7 Accord with (Range Value) - DCVRangeString[] ACVRangeString[] OHMRangeString[] DCIRangeString[] (v0.1.20.04)
                            }
                            // The speed text comes from column 5. Column 6 is not read by this
                            // method.
                            DataGridViewComboBoxCell Cell5 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[5];
                            Global.ScanSlot3ChannelParameter[0, i].SpeedStr = (String)Cell5.Style.NullValue;
                            en1 = false;
                            // The speed table also depends on Function. Code 11 has a range table
                            // but no speed table, so its Speed always ends up 0, and the same
                            // holds for code 9 or any other code not listed.
                            switch (Global.ScanSlot3ChannelParameter[0, i].Function)
                            {
                                case 1:
                                case 3:
                                case 5:
                                case 6:
                                case 10: 
                                case 12: //2014/6/28 add
                                    for (int j = 0; j < DCSpeedString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[0, i].SpeedStr.Equals(DCSpeedString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[0, i].Speed = j;
                                            en1 = true;
                                            break;
                                        }
                                    }
                                    break;
                                case 2:
                                case 4:
                                    for (int j = 0; j < ACSpeedString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[0, i].SpeedStr.Equals(ACSpeedString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[0, i].Speed = j;
                                            en1 = true;
                                            break;
                                        }
                                    }
                                    break;
                                case 7: //2014/7/11 add
                                case 8: //2014/7/11 add
                                    for (int j = 0; j < FREQSpeedString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[0, i].SpeedStr.Equals(FREQSpeedString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[0, i].Speed = j;
                                            en1 = true;
                                            break;
                                        }
                                    }
                                    break;
                            }
                            // Both unmatched text and a Function with no speed table give Speed 0.
                            if (!en1)
                            {
                                Global.ScanSlot3ChannelParameter[0, i].Speed = 0;
                            }
                            // Column 7 is the scale checkbox. It is read through
                            // EditedFormattedValue, like the channel-on box, so uncommitted ticks
                            // count.
                            DataGridViewCheckBoxCell Cell7 = (DataGridViewCheckBoxCell)Slot3dataGridView1.Rows[i].Cells[7];
                            cbt = Convert.ToBoolean(Cell7.EditedFormattedValue);
                            Global.ScanSlot3ChannelParameter[0, i].ScaleEnable = cbt;
                            // The scale factors and unit in columns 8 to 10 are stored as raw
                            // strings. Nothing here parses or checks them as numbers.
                            Global.ScanSlot3ChannelParameter[0, i].MathMValue = Slot3dataGridView1.Rows[i].Cells[8].Value.ToString();
                            Global.ScanSlot3ChannelParameter[0, i].MathBValue = Slot3dataGridView1.Rows[i].Cells[9].Value.ToString();
                            Global.ScanSlot3ChannelParameter[0, i].MathUnit = Slot3dataGridView1.Rows[i].Cells[10].Value.ToString();
                            // The alarm mode text comes from column 11 through Style.NullValue.
                            DataGridViewComboBoxCell Cell11 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[11];
                            Global.ScanSlot3ChannelParameter[0, i].AlarmModeStr = (String)Cell11.Style.NullValue;
                            // Alarm mode matching uses == and so is exact and case-sensitive,
                            // unlike the function, range and speed lookups. Only the first four
                            // entries of each table are compared. Any other text, or a null, gives
                            // mode 0. The English case shares the default branch with unknown
                            // language values.
                            switch (Global.Languare)
                            {
                                case (int)Global.LanguarePack.CHT:
                                    if (Global.ScanSlot3ChannelParameter[0, i].AlarmModeStr == AlarmModeCHTString[0]) { Global.ScanSlot3ChannelParameter[0, i].AlarmMode = 0; }
                                    else if (Global.ScanSlot3ChannelParameter[0, i].AlarmModeStr == AlarmModeCHTString[1]) { Global.ScanSlot3ChannelParameter[0, i].AlarmMode = 1; }
                                    else if (Global.ScanSlot3ChannelParameter[0, i].AlarmModeStr == AlarmModeCHTString[2]) { Global.ScanSlot3ChannelParameter[0, i].AlarmMode = 2; }
                                    else if (Global.ScanSlot3ChannelParameter[0, i].AlarmModeStr == AlarmModeCHTString[3]) { Global.ScanSlot3ChannelParameter[0, i].AlarmMode = 3; }
                                    else { Global.ScanSlot3ChannelParameter[0, i].AlarmMode = 0; } //2011/7/7 Accord with Alarm Mode string[] AlarmModeString (v0.1.20.04)
                                    break;
                                case (int)Global.LanguarePack.CHS:
                                    if (Global.ScanSlot3ChannelParameter[0, i].AlarmModeStr == AlarmModeCHSString[0]) { Global.ScanSlot3ChannelParameter[0, i].AlarmMode = 0; }
                                    else if (Global.ScanSlot3ChannelParameter[0, i].AlarmModeStr == AlarmModeCHSString[1]) { Global.ScanSlot3ChannelParameter[0, i].AlarmMode = 1; }
                                    else if (Global.ScanSlot3ChannelParameter[0, i].AlarmModeStr == AlarmModeCHSString[2]) { Global.ScanSlot3ChannelParameter[0, i].AlarmMode = 2; }
                                    else if (Global.ScanSlot3ChannelParameter[0, i].AlarmModeStr == AlarmModeCHSString[3]) { Global.ScanSlot3ChannelParameter[0, i].AlarmMode = 3; }
                                    else { Global.ScanSlot3ChannelParameter[0, i].AlarmMode = 0; } //2011/7/7 Accord with Alarm Mode string[] AlarmModeString (v0.1.20.04)
                                    break;

                                case (int)Global.LanguarePack.English:
                                default:
                                    if (Global.ScanSlot3ChannelParameter[0, i].AlarmModeStr == AlarmModeString[0]) { Global.ScanSlot3ChannelParameter[0, i].AlarmMode = 0; }
                                    else if (Global.ScanSlot3ChannelParameter[0, i].AlarmModeStr == AlarmModeString[1]) { Global.ScanSlot3ChannelParameter[0, i].AlarmMode = 1; }
                                    else if (Global.ScanSlot3ChannelParameter[0, i].AlarmModeStr == AlarmModeString[2]) { Global.ScanSlot3ChannelParameter[0, i].AlarmMode = 2; }
                                    else if (Global.ScanSlot3ChannelParameter[0, i].AlarmModeStr == AlarmModeString[3]) { Global.ScanSlot3ChannelParameter[0, i].AlarmMode = 3; }
                                    else { Global.ScanSlot3ChannelParameter[0, i].AlarmMode = 0; } //2011/7/7 Accord with Alarm Mode string[] AlarmModeString (v0.1.20.04)
                                    break;
                            }
                            // The alarm limits in columns 12 and 13 are kept as strings, exactly
                            // as entered.
                            Global.ScanSlot3ChannelParameter[0, i].AlarmLowValue = Slot3dataGridView1.Rows[i].Cells[12].Value.ToString();
                            Global.ScanSlot3ChannelParameter[0, i].AlarmHighValue = Slot3dataGridView1.Rows[i].Cells[13].Value.ToString();
                            // The alarm output text in column 14 is matched the same way as the
                            // alarm mode, exactly and against four entries, with output 0 as the
                            // fallback.
                            DataGridViewComboBoxCell Cell14 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[14];
                            Global.ScanSlot3ChannelParameter[0, i].AlarmOutStr = (String)Cell14.Style.NullValue;
                            switch (Global.Languare)
                            {
                                case (int)Global.LanguarePack.CHT:
                                    if (Global.ScanSlot3ChannelParameter[0, i].AlarmOutStr == AlarmOutCHTString[0]) { Global.ScanSlot3ChannelParameter[0, i].AlarmOut = 0; }
                                    else if (Global.ScanSlot3ChannelParameter[0, i].AlarmOutStr == AlarmOutCHTString[1]) { Global.ScanSlot3ChannelParameter[0, i].AlarmOut = 1; }
                                    else if (Global.ScanSlot3ChannelParameter[0, i].AlarmOutStr == AlarmOutCHTString[2]) { Global.ScanSlot3ChannelParameter[0, i].AlarmOut = 2; }
                                    else if (Global.ScanSlot3ChannelParameter[0, i].AlarmOutStr == AlarmOutCHTString[3]) { Global.ScanSlot3ChannelParameter[0, i].AlarmOut = 3; }
                                    else { Global.ScanSlot3ChannelParameter[0, i].AlarmOut = 0; } //2011/7/7 Accord with Alarm Out string[] AlarmOutString (v0.1.20.04)
                                    break;
                                case (int)Global.LanguarePack.CHS:
                                    if (Global.ScanSlot3ChannelParameter[0, i].AlarmOutStr == AlarmOutCHSString[0]) { Global.ScanSlot3ChannelParameter[0, i].AlarmOut = 0; }
                                    else if (Global.ScanSlot3ChannelParameter[0, i].AlarmOutStr == AlarmOutCHSString[1]) { Global.ScanSlot3ChannelParameter[0, i].AlarmOut = 1; }
                                    else if (Global.ScanSlot3ChannelParameter[0, i].AlarmOutStr == AlarmOutCHSString[2]) { Global.ScanSlot3ChannelParameter[0, i].AlarmOut = 2; }
                                    else if (Global.ScanSlot3ChannelParameter[0, i].AlarmOutStr == AlarmOutCHSString[3]) { Global.ScanSlot3ChannelParameter[0, i].AlarmOut = 3; }
                                    else { Global.ScanSlot3ChannelParameter[0, i].AlarmOut = 0; } //2011/7/7 Accord with Alarm Out string[] AlarmOutString (v0.1.20.04)
                                    break;

                                case (int)Global.LanguarePack.English: 
                                default:
                                    if (Global.ScanSlot3ChannelParameter[0, i].AlarmOutStr == AlarmOutString[0]) { Global.ScanSlot3ChannelParameter[0, i].AlarmOut = 0; }
                                    else if (Global.ScanSlot3ChannelParameter[0, i].AlarmOutStr == AlarmOutString[1]) { Global.ScanSlot3ChannelParameter[0, i].AlarmOut = 1; }
                                    else if (Global.ScanSlot3ChannelParameter[0, i].AlarmOutStr == AlarmOutString[2]) { Global.ScanSlot3ChannelParameter[0, i].AlarmOut = 2; }
                                    else if (Global.ScanSlot3ChannelParameter[0, i].AlarmOutStr == AlarmOutString[3]) { Global.ScanSlot3ChannelParameter[0, i].AlarmOut = 3; }
                                    else { Global.ScanSlot3ChannelParameter[0, i].AlarmOut = 0; } //2011/7/7 Accord with Alarm Out string[] AlarmOutString (v0.1.20.04)
                                    break;
                            }
                            // Column 16 holds the note. Column 15 is not read by this method.
                            Global.ScanSlot3ChannelParameter[0, i].Note = Slot3dataGridView1.Rows[i].Cells[16].Value.ToString(); //2014/9/25 Note mofify
                        }
                        //20110707 add
                        if ((Global.ScanSlot3CardModel[0] == (int)Global.CardModelNo.USB4065_6digit) || (Global.ScanSlot3CardModel[0] == (int)Global.CardModelNo.USB4065_5digit) ||
                            (Global.ScanSlot3CardModel[0] == (int)Global.CardModelNo.USB4016) || (Global.ScanSlot3CardModel[0] == (int)Global.CardModelNo.USB505x))
                        {
                            // TDCVChannel is the offset between a lower channel and its partner:
                            // channel i pairs with channel i+TDCVChannel. For example, on a
                            // USB4016, channels 0 to 7 pair with 8 to 15, and on a USB505x, 0 to 3
                            // pair with 4 to 7.
                            int TDCVChannel = 0;
                            switch (Global.ScanSlot3CardModel[0])
                            {
                                case (int)Global.CardModelNo.USB4065_6digit: 
                                    TDCVChannel = 10;
                                    break;
                                case (int)Global.CardModelNo.USB4065_5digit:
                                    TDCVChannel = 10;
                                    break;
                                case (int)Global.CardModelNo.USB4016:
                                    TDCVChannel = 8;
                                    break;
                                case (int)Global.CardModelNo.USB505x:
                                    TDCVChannel = 4;
                                    break;
                            }
                            // Uses the same language table as the row loop, so the text written
                            // into a partner's function cell is one the next parse will match
                            // again.
                            String[] BFunctionString = null;
                            switch (Global.Languare)
                            {
                                case (int)Global.LanguarePack.English:
                                    BFunctionString = FunctionString;
                                    break;
                                case (int)Global.LanguarePack.CHT:
                                    BFunctionString = FunctionCHTString;
                                    break;
                                case (int)Global.LanguarePack.CHS:
                                    BFunctionString = FunctionCHSString;
                                    break;
                                default:
                                    BFunctionString = FunctionString;
                                    break;
                            }
                            //
                            for (int i = 0; i < TDCVChannel; i++)
                            { //2014/6/28 add Strain 
                                // A lower channel locks its partner when it has Function 6, or
                                // Function 10 with TempType 2 or 4, or Function 12 with
                                // StrainSenseMethod 1 and StrainSenseConfig 1. TempType,
                                // StrainSenseMethod and StrainSenseConfig are read from the stored
                                // parameters; this method never sets them from the grid.
                                if ((Global.ScanSlot3ChannelParameter[0, i].Function == 6) || 
                                    ((Global.ScanSlot3ChannelParameter[0, i].Function == 10) && ((Global.ScanSlot3ChannelParameter[0, i].TempType == 2) || (Global.ScanSlot3ChannelParameter[0, i].TempType == 4))) ||
                                    ((Global.ScanSlot3ChannelParameter[0, i].Function == 12) && (Global.ScanSlot3ChannelParameter[0, i].StrainSenseMethod == 1) && (Global.ScanSlot3ChannelParameter[0, i].StrainSenseConfig == 1)))
                                {

                                    // Only a ticked lower channel locks its partner. The Invoke
                                    // calls here run the grid handlers on the form's UI thread and
                                    // wait for them to finish before the loop moves on.
                                    if (Global.ScanSlot3ChannelParameter[0, i].CH_On)//Other Disable Lock
                                    {
                                        // CH_On is cleared after ScanSlot3EnableTotalChannel was
                                        // counted in the first loop, so a partner that was ticked
                                        // is taken off that count here.
                                        if (Global.ScanSlot3ChannelParameter[0, i + TDCVChannel].CH_On) Global.ScanSlot3EnableTotalChannel[0]--;
                                        Global.ScanSlot3ChannelParameter[0, i + TDCVChannel].CH_On = false;
                                        //
                                        //(Lock) = (OHM2W)(OHM4W)(TEMPTC)(TEMPRTD2W)(TEMPRTD4W)
                                        DataGridViewComboBoxCell Cell3 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i + TDCVChannel].Cells[3];
                                        // The partner's settings are pushed to fixed values so
                                        // they stay consistent with the lock. For example, on a
                                        // USB505x, channel 1 ticked with Function 6 sets channel 5
                                        // to Function 5 and changes its displayed text to
                                        // BFunctionString[5], so the next parse also reads
                                        // Function 5 for that row.
                                        if (Global.ScanSlot3ChannelParameter[0, i].Function == 6)
                                        {
                                            Global.ScanSlot3ChannelParameter[0, i + TDCVChannel].Function = 5; //20110707 Accord with (Function) string[] = FunctionString (v0.1.20.04)
                                            Cell3.Style.NullValue = BFunctionString[5];
                                        }
                                        else if ((Global.ScanSlot3ChannelParameter[0, i].Function == 10) && (Global.ScanSlot3ChannelParameter[0, i].TempType == 2))
                                        {
                                            // TempType 2 on the lower channel sets the partner to
                                            // TempType 1, and TempType 4 sets it to 3. The
                                            // partner's Function is not changed in these two
                                            // cases.
                                            Global.ScanSlot3ChannelParameter[0, i + TDCVChannel].TempType = 1;
                                        }
                                        else if ((Global.ScanSlot3ChannelParameter[0, i].Function == 10) && (Global.ScanSlot3ChannelParameter[0, i].TempType == 4))
                                        {
                                            Global.ScanSlot3ChannelParameter[0, i + TDCVChannel].TempType = 3;
                                        } //2014/6/28 add Strain
                                        else if ((Global.ScanSlot3ChannelParameter[0, i].Function == 12) && (Global.ScanSlot3ChannelParameter[0, i].StrainSenseMethod == 1) && (Global.ScanSlot3ChannelParameter[0, i].StrainSenseConfig == 1))
                                        {
                                            Global.ScanSlot3ChannelParameter[0, i + TDCVChannel].StrainSenseConfig = 0; //Quarter Bridge 120 Ω
                                        }
                                        //
                                        this.Invoke(new Slot3DataGridViewDisableHandler(Slot3DataGridViewDisable1), new object[] { i + TDCVChannel });
                                    }
                                    else
                                    {
                                        // The lower channel has a locking setup but is not ticked,
                                        // so the partner row is made editable again.
                                        this.Invoke(new Slot3DataGridViewEnableHandler(Slot3DataGridViewEnable1), new object[] { i + TDCVChannel });
                                    }
                                }
                                else
                                {
                                    // Any lower channel without a locking setup re-enables its
                                    // partner row. Moving a channel away from a paired function
                                    // therefore unlocks the partner the next time this method
                                    // runs.
                                    this.Invoke(new Slot3DataGridViewEnableHandler(Slot3DataGridViewEnable1), new object[] { i + TDCVChannel });
                                }
                            }
                        }
                        //
                    }
                    else if (Global.ScanSlot3CardModel[0] == (int)Global.CardModelNo.USB4751)
                    {
                        //2012/6/4 modify
                        Global.ScanSlot3EnableTotalChannel[0] = 0;
                        // The USB4751 is always read as exactly 32 rows, whatever
                        // ScanSlot3TotalChannel[0] holds. Every row gets CH_On false, so the
                        // enabled count for this slot stays 0.
                        for (int i = 0; i < 32; i++)
                        {
                            cbt = false; //2014/6/27 Modify - Matrix/Mux
                            Global.ScanSlot3ChannelParameter[0, i].CH_On = cbt;
                            Global.ScanSlot3ChannelParameter[0, i].CardNumberStr = Slot3dataGridView1.Rows[i].Cells[1].Value.ToString();
                            Global.ScanSlot3ChannelParameter[0, i].CardNumber = int.Parse(Global.ScanSlot3ChannelParameter[0, i].CardNumberStr);
                            Global.ScanSlot3ChannelParameter[0, i].Label = Slot3dataGridView1.Rows[i].Cells[2].Value.ToString();
                            DataGridViewComboBoxCell Cell3 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[3];
                            Global.ScanSlot3ChannelParameter[0, i].FunctionStr = (String)Cell3.Style.NullValue;
                            String[] BMatrixFunctionString;
                            // When the shown text is "ON" or "OFF", the English matrix table is
                            // used whatever the language; any other text is matched against the
                            // table for the current language.
                            if (Cell3.Style.NullValue == "ON" || Cell3.Style.NullValue == "OFF") //-1 = Display"ON" || "OFF"
                            {
                                BMatrixFunctionString = MatrixFunctionString;
                            }
                            else
                            {
                                switch (Global.Languare)
                                {
                                    case (int)Global.LanguarePack.CHT: 
                                        BMatrixFunctionString = MatrixFunctionCHTString;
                                        break;
                                    case (int)Global.LanguarePack.CHS: 
                                        BMatrixFunctionString = MatrixFunctionCHSString;
                                        break;
                                    case (int)Global.LanguarePack.English:
                                    default:
                                        BMatrixFunctionString = MatrixFunctionString;
                                        break;
                                }
                            }
                            //
                            en1 = false;
                            // Saves the Function from before this parse, so only an actual change
                            // of a row's switch choice leads to a request to the worker.
                            oldf = Global.ScanSlot3ChannelParameter[0, i].Function;
                            for (int j = 0; j < BMatrixFunctionString.Length; j++)
                            {
                                if (Global.ScanSlot3ChannelParameter[0, i].FunctionStr.Equals(BMatrixFunctionString[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot3ChannelParameter[0, i].Function = j;
                                    en1 = true;
                                    break;
                                }
                            }
                            // Because the model in this branch is USB4751, an unmatched text falls
                            // to the default case and the row gets Function 1.
                            if (!en1)
                            {
                                switch (Global.ScanSlot3CardModel[0])
                                {
                                    case (int)Global.CardModelNo.USB4065_6digit:
                                        if (i < 20)
                                        {
                                            Global.ScanSlot3ChannelParameter[0, i].Function = 1; //2011/7/7 Accord with (Function) string[] = FunctionString (v0.1.20.04)
                                        }
                                        else
                                        {
                                            Global.ScanSlot3ChannelParameter[0, i].Function = 3; //2011/7/7 Accord with (Function) string[] = FunctionString (v0.1.20.04)
                                        }
                                        break;
                                    case (int)Global.CardModelNo.USB505x:
                                        if (i < 8)
                                        {
                                            Global.ScanSlot3ChannelParameter[0, i].Function = 1;
                                        }
                                        else
                                        {
                                            Global.ScanSlot3ChannelParameter[0, i].Function = 3;
                                        }
                                        break;
                                    default:
                                        Global.ScanSlot3ChannelParameter[0, i].Function = 1; //2011/7/7 Accord with (Function) string[] = FunctionString (v0.1.20.04)
                                        break;
                                }
                            }
                            //
                            if (!Global.ScanStartFlag[0] && !Global.DemoTest && (oldf != Global.ScanSlot3ChannelParameter[0, i].Function))
                            {
                                if (Global.ScanSlot3ChannelParameter[0, i].Function == 1)
                                {
                                    Global.ScanSwitchOnOff[0] = true; //2011/7/7 Accord with (Function) MatrixOnOffFunctionString = {"ScanFunction","ON","OFF"} (v0.1.20.04)
                                }
                                else
                                {
                                    Global.ScanSwitchOnOff[0] = false; //2011/7/7 Accord with (Function) MatrixOnOffFunctionString = {"ScanFunction","ON","OFF"} (v0.1.20.04)
                                }
                                // The label, card number text and card number are copied into
                                // single-slot Global fields, so the worker can serve only one
                                // switch request at a time.
                                Global.ScanSwitchChannelLabelString[0] = Global.ScanSlot3ChannelParameter[0, i].Label;  //2012/3/13 add
                                Global.ScanSwitchChannelString[0] = Global.ScanSlot3ChannelParameter[0, i].CardNumberStr;  //2012/3/13 add
                                Global.ScanSwitchChannel[0] = Global.ScanSlot3ChannelParameter[0, i].CardNumber;  //2012/3/13 add
                                // SetupFlag 4 signals the worker, and a paused worker is resumed
                                // so it can act. The following loop keeps pumping UI messages
                                // until the worker changes SetupFlag away from 4; if it never
                                // does, the loop never ends. Each changed row waits its turn in
                                // row order.
                                ThreadWorker1.SetupFlag = 4; //2012/3/13 add
                                if (ThreadWorker1.PauseFlag) Global.wk1.Resume();  //20120313 add - If is wait for Wait Time, then jump.
                                while (ThreadWorker1.SetupFlag == 4) Application.DoEvents();  //2012/3/13 add
                            }
                            //
                            Global.ScanSlot3ChannelParameter[0, i].RangeStr = "NONE";
                            // Switch rows carry no measurement range or speed, so both are fixed
                            // to "NONE" and 0 whatever the grid shows.
                            en1 = false;
                            if (!en1)
                            {
                                Global.ScanSlot3ChannelParameter[0, i].Range = 0;
                            }
                            Global.ScanSlot3ChannelParameter[0, i].SpeedStr = "NONE";
                            en1 = false;
                            if (!en1)
                            {
                                Global.ScanSlot3ChannelParameter[0, i].Speed = 0;
                            }
                            // Scaling is always off for switch rows, but the scale text in columns
                            // 8 to 10 is still copied so it is kept.
                            cbt = false;
                            Global.ScanSlot3ChannelParameter[0, i].ScaleEnable = cbt;
                            Global.ScanSlot3ChannelParameter[0, i].MathMValue = Slot3dataGridView1.Rows[i].Cells[8].Value.ToString();
                            Global.ScanSlot3ChannelParameter[0, i].MathBValue = Slot3dataGridView1.Rows[i].Cells[9].Value.ToString();
                            Global.ScanSlot3ChannelParameter[0, i].MathUnit = Slot3dataGridView1.Rows[i].Cells[10].Value.ToString();
                            DataGridViewComboBoxCell Cell11 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[11];
                            // Alarm mode and output are fixed to "OFF"/0 and "Alarm1"/0; the alarm
                            // limits and the note are still taken from the grid.
                            Global.ScanSlot3ChannelParameter[0, i].AlarmModeStr = "OFF";
                            Global.ScanSlot3ChannelParameter[0, i].AlarmMode = 0;
                            Global.ScanSlot3ChannelParameter[0, i].AlarmLowValue = Slot3dataGridView1.Rows[i].Cells[12].Value.ToString();
                            Global.ScanSlot3ChannelParameter[0, i].AlarmHighValue = Slot3dataGridView1.Rows[i].Cells[13].Value.ToString();
                            DataGridViewComboBoxCell Cell14 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[14];
                            Global.ScanSlot3ChannelParameter[0, i].AlarmOutStr = "Alarm1";
                            Global.ScanSlot3ChannelParameter[0, i].AlarmOut = 0;
                            Global.ScanSlot3ChannelParameter[0, i].Note = Slot3dataGridView1.Rows[i].Cells[16].Value.ToString();
                        }
                    }
                    else if (Global.ScanSlot3CardModel[0] == (int)Global.CardModelNo.USB465x)
                    {
                        //2012/6/4 modify
                        Global.ScanSlot3EnableTotalChannel[0] = 0;
                        // The USB465x works exactly like the USB4751 branch above, but reads
                        // exactly 20 rows. CH_On is again forced false on every row, so the
                        // enabled count stays 0.
                        for (int i = 0; i < 20; i++)
                        {
                            cbt = false; //2014/6/27 Modify - Matrix/Mux
                            Global.ScanSlot3ChannelParameter[0, i].CH_On = cbt;
                            Global.ScanSlot3ChannelParameter[0, i].CardNumberStr = Slot3dataGridView1.Rows[i].Cells[1].Value.ToString();
                            Global.ScanSlot3ChannelParameter[0, i].CardNumber = int.Parse(Global.ScanSlot3ChannelParameter[0, i].CardNumberStr);
                            Global.ScanSlot3ChannelParameter[0, i].Label = Slot3dataGridView1.Rows[i].Cells[2].Value.ToString();
                            DataGridViewComboBoxCell Cell3 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[3];
                            Global.ScanSlot3ChannelParameter[0, i].FunctionStr = (String)Cell3.Style.NullValue;
                            String[] BMatrixFunctionString;
                            // As in the USB4751 branch, the text "ON" or "OFF" selects the English
                            // matrix table; any other text uses the table for the current
                            // language.
                            if (Cell3.Style.NullValue == "ON" || Cell3.Style.NullValue == "OFF") //-1 = Display"ON" || "OFF"
                            {
                                BMatrixFunctionString = MatrixFunctionString;
                            }
                            else
                            {
                                switch (Global.Languare)
                                {
                                    case (int)Global.LanguarePack.CHT: 
                                        BMatrixFunctionString = MatrixFunctionCHTString;
                                        break;
                                    case (int)Global.LanguarePack.CHS: 
                                        BMatrixFunctionString = MatrixFunctionCHSString;
                                        break;
                                    case (int)Global.LanguarePack.English:
                                    default:
                                        BMatrixFunctionString = MatrixFunctionString;
                                        break;
                                }
                            }
                            //
                            en1 = false;
                            // Holds the previous Function so the worker is only signalled when
                            // this row's choice actually changes.
                            oldf = Global.ScanSlot3ChannelParameter[0, i].Function;
                            for (int j = 0; j < BMatrixFunctionString.Length; j++)
                            {
                                if (Global.ScanSlot3ChannelParameter[0, i].FunctionStr.Equals(BMatrixFunctionString[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot3ChannelParameter[0, i].Function = j;
                                    en1 = true;
                                    break;
                                }
                            }
                            // With the model fixed to USB465x, an unmatched text reaches the
                            // default case and the row gets Function 1.
                            if (!en1)
                            {
                                switch (Global.ScanSlot3CardModel[0])
                                {
                                    case (int)Global.CardModelNo.USB4065_6digit:
                                        if (i < 20)
                                        {
                                            Global.ScanSlot3ChannelParameter[0, i].Function = 1; //2011/7/7 Accord with (Function) string[] = FunctionString (v0.1.20.04)
                                        }
                                        else
                                        {
                                            Global.ScanSlot3ChannelParameter[0, i].Function = 3; //2011/7/7 Accord with (Function) string[] = FunctionString (v0.1.20.04)
                                        }
                                        break;
                                    case (int)Global.CardModelNo.USB505x:
                                        if (i < 8)
                                        {
                                            Global.ScanSlot3ChannelParameter[0, i].Function = 1;
                                        }
                                        else
                                        {
                                            Global.ScanSlot3ChannelParameter[0, i].Function = 3;
                                        }
                                        break;
                                    default:
                                        Global.ScanSlot3ChannelParameter[0, i].Function = 1; //2011/7/7 Accord with (Function) string[] = FunctionString (v0.1.20.04)
                                        break;
                                }
                            }
                            //
                            if (!Global.ScanStartFlag[0] && !Global.DemoTest && (oldf != Global.ScanSlot3ChannelParameter[0, i].Function))
                            {
                                if (Global.ScanSlot3ChannelParameter[0, i].Function == 1)
                                {
                                    Global.ScanSwitchOnOff[0] = true; //2011/7/7 Accord with (Function) MatrixOnOffFunctionString = {"ScanFunction","ON","OFF"} (v0.1.20.04)
                                }
                                else
                                {
                                    Global.ScanSwitchOnOff[0] = false; //2011/7/7 Accord with (Function) MatrixOnOffFunctionString = {"ScanFunction","ON","OFF"} (v0.1.20.04)
                                }
                                Global.ScanSwitchChannelLabelString[0] = Global.ScanSlot3ChannelParameter[0, i].Label;  //2012/3/13 add
                                Global.ScanSwitchChannelString[0] = Global.ScanSlot3ChannelParameter[0, i].CardNumberStr;  //2012/3/13 add
                                Global.ScanSwitchChannel[0] = Global.ScanSlot3ChannelParameter[0, i].CardNumber;  //2012/3/13 add
                                // The worker is signalled through SetupFlag 4, and the following
                                // loop blocks, while still pumping messages, until the worker
                                // moves the flag off 4.
                                ThreadWorker1.SetupFlag = 4; //2012/3/13 add
                                if (ThreadWorker1.PauseFlag) Global.wk1.Resume();  //20120313 add - If is wait for Wait Time, then jump.
                                while (ThreadWorker1.SetupFlag == 4) Application.DoEvents();  //2012/3/13 add
                            }
                            //
                            Global.ScanSlot3ChannelParameter[0, i].RangeStr = "NONE";
                            en1 = false;
                            if (!en1)
                            {
                                Global.ScanSlot3ChannelParameter[0, i].Range = 0;
                            }
                            Global.ScanSlot3ChannelParameter[0, i].SpeedStr = "NONE";
                            en1 = false;
                            if (!en1)
                            {
                                Global.ScanSlot3ChannelParameter[0, i].Speed = 0;
                            }
                            // Scaling is forced off, while the grid's scale text is still copied
                            // unchanged.
                            cbt = false;
                            Global.ScanSlot3ChannelParameter[0, i].ScaleEnable = cbt;
                            Global.ScanSlot3ChannelParameter[0, i].MathMValue = Slot3dataGridView1.Rows[i].Cells[8].Value.ToString();
                            Global.ScanSlot3ChannelParameter[0, i].MathBValue = Slot3dataGridView1.Rows[i].Cells[9].Value.ToString();
                            Global.ScanSlot3ChannelParameter[0, i].MathUnit = Slot3dataGridView1.Rows[i].Cells[10].Value.ToString();
                            DataGridViewComboBoxCell Cell11 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[11];
                            // The alarm settings are fixed to "OFF" and "Alarm1" with code 0; the
                            // limits and the note still come from grid columns 12, 13 and 16.
                            Global.ScanSlot3ChannelParameter[0, i].AlarmModeStr = "OFF";
                            Global.ScanSlot3ChannelParameter[0, i].AlarmMode = 0;
                            Global.ScanSlot3ChannelParameter[0, i].AlarmLowValue = Slot3dataGridView1.Rows[i].Cells[12].Value.ToString();
                            Global.ScanSlot3ChannelParameter[0, i].AlarmHighValue = Slot3dataGridView1.Rows[i].Cells[13].Value.ToString();
                            DataGridViewComboBoxCell Cell14 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[14];
                            Global.ScanSlot3ChannelParameter[0, i].AlarmOutStr = "Alarm1";
                            Global.ScanSlot3ChannelParameter[0, i].AlarmOut = 0;
                            Global.ScanSlot3ChannelParameter[0, i].Note = Slot3dataGridView1.Rows[i].Cells[16].Value.ToString();
                        }
                    }
                    //
                    Global.ScanSlot3ChParaPaserOkFlag[0] = true; //2012/6/4 modify
                }//Enable
                // Runs whether en is true or false, once parsing has finished without an
                // exception. Invoke makes it run on the UI thread and waits for it to return.
                this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString1), new object[] { true }); //2015/4/9 While ( Save Data Format include waveform, then .Lvm file save waveform data) modify
                // The Slot4 grid is usable only when at least one of slots 1 to 3 has an enabled
                // channel. A slot-3 switch card always adds 0 to that test.
                if (Global.ScanSlot1EnableTotalChannel[0] == 0 && Global.ScanSlot2EnableTotalChannel[0] == 0 && Global.ScanSlot3EnableTotalChannel[0] == 0)
                {
                    Slot4dataGridView1.Enabled = false; //2011/9/24 add
                }
                else
                {
                    Slot4dataGridView1.Enabled = true; //2011/9/24 add
                }
            }
            catch (Exception Err)
            {
                // On an exception, the rows before the failing one are already written, the
                // enabled count may be partial, ScanSlot3ChParaPaserOkFlag[0] is not set, and the
                // list refresh and the Slot4 update are skipped. The message box caption follows
                // the current language, and English is the fallback.
                switch (Global.Languare)
                {
                    case (int)Global.LanguarePack.CHT:
                        MessageBox.Show(Err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguarePack.CHS:
                        MessageBox.Show(Err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguarePack.English:
                    default:
                        MessageBox.Show(Err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // Setting the form top-most and then clearing it brings the window to the front
                // once without leaving it pinned above other windows.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false }); //2012/12/6 Modify (Hide Scan Window) - Bring the message window to the top of all the windows.
            }//2012/11/19 If Error, then use main from to show message.
            // Restores the tab that was selected on entry, undoing the switch to tab 0. This also
            // runs after an exception has been handled.
            InstrumentTabControl.SelectedIndex = iTabPageIndex;//2014/7/6 add
        }
    }
}
