/*
 * Copies the channel settings for slot 2 of the scan set at index 3 out of the grid
 * Slot2dataGridView4 and into Global.ScanSlot2ChannelParameter[3, i], turning displayed texts into
 * numeric codes. The work depends on the card model in Global.ScanSlot2CardModel[3]. Measurement
 * cards are parsed row by row, and then their paired channels are reconciled. Models 2 and 7 get
 * fixed defaults, and a changed switch state is handed to ThreadWorker4 one row at a time, with
 * each handoff waiting for the worker. Afterwards the channel-enable list is refreshed and
 * Slot4dataGridView4 is enabled or disabled from the three slot enable counts.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using NationalInstruments.VisaNS;
using NationalInstruments.UI;
using DAQ_Data_Logger.Properties;
using NationalInstruments.Analysis.Math;

using NPOI.HSSF.UserModel;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// When en is false, no rows are parsed and ScanSlot2ChParaPaserOkFlag[3] is not set, but
        /// the enable list refresh and the Slot4dataGridView4 enable check still run. Any exception
        /// thrown while reading the grid stops parsing at that row, so rows already written keep
        /// their new values and later rows keep their old ones. The tab selection is restored after
        /// the try block, so it comes back even when parsing fails.
        /// </summary>
        private void ScanSlot2ChannelParameterPaser4(Boolean en)
        {
            // Boolen holds the checkbox state of the row being read. Boolen1 records whether a
            // text lookup found a match, and the fallback code after each lookup reads it.
            Boolean Boolen;
            Boolean Boolen1;
            // Holds a row's Function code from before the lookup in the model 2 and model 7
            // branches. Comparing it with the new code shows whether the switch state changed.
            int tmp = 0;
            // Stores the tab the user had selected so that the last line can put it back after the
            // method has forced index 3.
            int idx4 = InstrumentTabControl.SelectedIndex;

            try
            {
                // A tab page with no parent is not shown in the tab control. Attaching it first
                // means that selecting index 3 next reaches a page that exists.
                if (Instrument4TabPage.Parent == null)
                {
                    Instrument4TabPage.Parent = InstrumentTabControl;
                }
                // Index 3 stays selected while the rows are read. The value saved in idx4 is
                // restored at the end.
                InstrumentTabControl.SelectedIndex = 3;

                // The else-if chain below selects exactly one branch by card model, or none for
                // model 0 or an empty card. In every case except an exception,
                // ScanSlot2ChParaPaserOkFlag[3] is then set. So for model 0 the flag becomes true
                // even though no row was read.
                if (en)
                {
                    // Every card model except 0, 2 and 7 takes the general path, but only when it
                    // reports at least one channel. The loop bound comes from
                    // ScanSlot2TotalChannel[3], so the grid must hold at least that many rows, or
                    // the row indexer throws and the catch block reports it.
                    if ((Global.ScanSlot2CardModel[3] != 0) && (Global.ScanSlot2CardModel[3] != 2) && (Global.ScanSlot2CardModel[3] != 7) && (Global.ScanSlot2TotalChannel[3] > 0))
                    {
                        // The enable count is rebuilt from zero on each parse and incremented once
                        // for every ticked row. The paired-channel pass below can lower it again.
                        Global.ScanSlot2EnableTotalChannel[3] = 0;
                        for (int i = 0; i < Global.ScanSlot2TotalChannel[3]; i++)
                        {
                            // EditedFormattedValue returns the checkbox state including an edit
                            // that has not been committed yet. A tick the user just clicked is
                            // therefore counted even though the cell still has focus.
                            DataGridViewCheckBoxCell chk4 = (DataGridViewCheckBoxCell)Slot2dataGridView4.Rows[i].Cells[0];
                            Boolen = Convert.ToBoolean(chk4.EditedFormattedValue);
                            Global.ScanSlot2ChannelParameter[3, i].CH_On = Boolen;
                            if (Global.ScanSlot2ChannelParameter[3, i].CH_On == true)
                            {
                                Global.ScanSlot2EnableTotalChannel[3]++;
                            }

                            // The card number is kept both as text and as an int. If the cell is
                            // empty or not numeric, int.Parse throws, and the catch block shows
                            // the message and stops the parse.
                            Global.ScanSlot2ChannelParameter[3, i].CardNumberStr = Slot2dataGridView4.Rows[i].Cells[1].Value.ToString();
                            Global.ScanSlot2ChannelParameter[3, i].CardNumber = int.Parse(Global.ScanSlot2ChannelParameter[3, i].CardNumberStr);
                            Global.ScanSlot2ChannelParameter[3, i].Label = Slot2dataGridView4.Rows[i].Cells[2].Value.ToString();

                            DataGridViewComboBoxCell FunctionCb4 = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[3];
                            // The chosen function text is read from the combo cell's
                            // Style.NullValue, not from its Value. Any code that changes a row's
                            // function must therefore write it there, and the partner update
                            // further down does exactly that.
                            Global.ScanSlot2ChannelParameter[3, i].FunctionStr = (string)FunctionCb4.Style.NullValue;
                            string[] FunctionStrings;
                            // The list of function names is chosen by Global.Languare: the CHT
                            // table for 1, the CHS table for 2, and the default table for 0 or any
                            // other value. A code's number is its index in that table, so all
                            // three tables must list the functions in the same order.
                            switch (Global.Languare)
                            {
                                case 1:
                                    FunctionStrings = FunctionCHTString;
                                    break;
                                case 2:
                                    FunctionStrings = FunctionCHSString;
                                    break;
                                case 0:
                                default:
                                    FunctionStrings = FunctionString;
                                    break;
                            }

                            Boolen1 = false;
                            // Compares the text case-insensitively under the current culture and
                            // stores the index of the first match as Function. For example, a text
                            // equal to FunctionStrings[3] in any letter case gives Function 3.
                            for (int j = 0; j < FunctionStrings.Length; j++)
                            {
                                if (Global.ScanSlot2ChannelParameter[3, i].FunctionStr.Equals(FunctionStrings[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot2ChannelParameter[3, i].Function = j;
                                    Boolen1 = true;
                                    break;
                                }
                            }
                            // An unmatched text falls back to a code chosen by model and row. On
                            // model 1, rows 20 and above get 3 and lower rows get 1. On model 4,
                            // the split is at row 8. All other models get 1. So on model 4, an
                            // unknown text in row 9 gives Function 3.
                            if (Boolen1 == false)
                            {
                                switch (Global.ScanSlot2CardModel[3])
                                {
                                    case 0x01:
                                        if (i >= 20)
                                        {
                                            Global.ScanSlot2ChannelParameter[3, i].Function = 3;
                                        }
                                        else
                                        {
                                            Global.ScanSlot2ChannelParameter[3, i].Function = 1;
                                        }
                                        break;

                                    case 0x04:
                                        if (i >= 8)
                                        {
                                            Global.ScanSlot2ChannelParameter[3, i].Function = 3;
                                        }
                                        else
                                        {
                                            Global.ScanSlot2ChannelParameter[3, i].Function = 1;
                                        }
                                        break;

                                    default:
                                        Global.ScanSlot2ChannelParameter[3, i].Function = 1;
                                        break;
                                }
                            }

                            DataGridViewComboBoxCell RangeCb4 = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[4];
                            // The range text is matched against a table picked by the Function
                            // just resolved, so the function lookup must run first. The range
                            // tables are not chosen by language, which means the grid must show
                            // range texts exactly as these tables hold them.
                            Global.ScanSlot2ChannelParameter[3, i].RangeStr = (string)RangeCb4.Style.NullValue;
                            Boolen1 = false;
                            // Function 1 uses the DCV table, 2, 7 and 8 use ACV, 5 and 6 use OHM,
                            // 3 uses DCI, 4 uses ACI and 11 uses CAP. Any other code, such as 9,
                            // 10 or 12, has no range table here, so its Range ends up 0.
                            switch (Global.ScanSlot2ChannelParameter[3, i].Function)
                            {
                                case 1:
                                    for (int j = 0; j < DCVRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[3, i].RangeStr.Equals(DCVRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[3, i].Range = j;
                                            Boolen1 = true;
                                            break;
                                        }
                                    }
                                    break;

                                case 2:
                                case 7:
                                case 8:
                                    for (int j = 0; j < ACVRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[3, i].RangeStr.Equals(ACVRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[3, i].Range = j;
                                            Boolen1 = true;
                                            break;
                                        }
                                    }
                                    break;

                                case 5:
                                case 6:
                                    for (int j = 0; j < OHMRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[3, i].RangeStr.Equals(OHMRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[3, i].Range = j;
                                            Boolen1 = true;
                                            break;
                                        }
                                    }
                                    break;

                                case 3:
                                    for (int j = 0; j < DCIRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[3, i].RangeStr.Equals(DCIRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[3, i].Range = j;
                                            Boolen1 = true;
                                            break;
                                        }
                                    }
                                    break;

                                case 4:
                                    for (int j = 0; j < ACIRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[3, i].RangeStr.Equals(ACIRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[3, i].Range = j;
                                            Boolen1 = true;
                                            break;
                                        }
                                    }
                                    break;

                                case 11:
                                    for (int j = 0; j < CAPRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[3, i].RangeStr.Equals(CAPRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[3, i].Range = j;
                                            Boolen1 = true;
                                            break;
                                        }
                                    }
                                    break;
                            }
                            // A range text that is missing from its table, or a function with no
                            // table, leaves Range at index 0 instead of keeping an old value.
                            if (Boolen1 == false)
                            {
                                Global.ScanSlot2ChannelParameter[3, i].Range = 0;
                            }

                            DataGridViewComboBoxCell SpeedCb4 = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[5];
                            // The speed lookup also depends on Function. Codes 1, 3, 5, 6, 10 and
                            // 12 use the DC speed table, 2 and 4 use AC, and 7 and 8 use FREQ. For
                            // example, Function 11 has a range table but no speed table, so its
                            // Speed is always 0.
                            Global.ScanSlot2ChannelParameter[3, i].SpeedStr = (string)SpeedCb4.Style.NullValue;
                            Boolen1 = false;
                            switch (Global.ScanSlot2ChannelParameter[3, i].Function)
                            {
                                case 1:
                                case 3:
                                case 5:
                                case 6:
                                case 10:
                                case 12:
                                    for (int j = 0; j < DCSpeedString.Length; j++)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[3, i].SpeedStr.Equals(DCSpeedString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[3, i].Speed = j;
                                            Boolen1 = true;
                                            break;
                                        }
                                    }
                                    break;

                                case 2:
                                case 4:
                                    for (int j = 0; j < ACSpeedString.Length; j++)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[3, i].SpeedStr.Equals(ACSpeedString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[3, i].Speed = j;
                                            Boolen1 = true;
                                            break;
                                        }
                                    }
                                    break;

                                case 7:
                                case 8:
                                    for (int j = 0; j < FREQSpeedString.Length; j++)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[3, i].SpeedStr.Equals(FREQSpeedString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[3, i].Speed = j;
                                            Boolen1 = true;
                                            break;
                                        }
                                    }
                                    break;
                            }
                            // If no speed text matched, or the function has no speed table, Speed
                            // is set to 0.
                            if (Boolen1 == false)
                            {
                                Global.ScanSlot2ChannelParameter[3, i].Speed = 0;
                            }

                            DataGridViewCheckBoxCell MathScaleChk4 = (DataGridViewCheckBoxCell)Slot2dataGridView4.Rows[i].Cells[7];
                            // The scale checkbox is also read through EditedFormattedValue, so a
                            // pending tick counts. The M, B and unit cells are stored as raw text
                            // with no number check here.
                            Boolen = Convert.ToBoolean(MathScaleChk4.EditedFormattedValue);
                            Global.ScanSlot2ChannelParameter[3, i].ScaleEnable = Boolen;
                            Global.ScanSlot2ChannelParameter[3, i].MathMValue = Slot2dataGridView4.Rows[i].Cells[8].Value.ToString();
                            Global.ScanSlot2ChannelParameter[3, i].MathBValue = Slot2dataGridView4.Rows[i].Cells[9].Value.ToString();
                            Global.ScanSlot2ChannelParameter[3, i].MathUnit = Slot2dataGridView4.Rows[i].Cells[10].Value.ToString();

                            DataGridViewComboBoxCell AlarmModeCb4 = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[11];
                            // The alarm mode text is compared with == against entries 0 to 3 of
                            // the language table chosen by Global.Languare. This is an exact,
                            // case-sensitive match, unlike the function and range lookups, and
                            // each table needs at least four entries. Any other text gives
                            // AlarmMode 0.
                            Global.ScanSlot2ChannelParameter[3, i].AlarmModeStr = (string)AlarmModeCb4.Style.NullValue;
                            switch (Global.Languare)
                            {
                                case 1:
                                    if (Global.ScanSlot2ChannelParameter[3, i].AlarmModeStr == AlarmModeCHTString[0])
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmMode = 0;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[3, i].AlarmModeStr == AlarmModeCHTString[1])
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmMode = 1;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[3, i].AlarmModeStr == AlarmModeCHTString[2])
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmMode = 2;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[3, i].AlarmModeStr == AlarmModeCHTString[3])
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmMode = 3;
                                    }
                                    else
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmMode = 0;
                                    }
                                    break;

                                case 2:
                                    if (Global.ScanSlot2ChannelParameter[3, i].AlarmModeStr == AlarmModeCHSString[0])
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmMode = 0;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[3, i].AlarmModeStr == AlarmModeCHSString[1])
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmMode = 1;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[3, i].AlarmModeStr == AlarmModeCHSString[2])
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmMode = 2;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[3, i].AlarmModeStr == AlarmModeCHSString[3])
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmMode = 3;
                                    }
                                    else
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmMode = 0;
                                    }
                                    break;

                                default:
                                    if (Global.ScanSlot2ChannelParameter[3, i].AlarmModeStr == AlarmModeString[0])
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmMode = 0;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[3, i].AlarmModeStr == AlarmModeString[1])
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmMode = 1;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[3, i].AlarmModeStr == AlarmModeString[2])
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmMode = 2;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[3, i].AlarmModeStr == AlarmModeString[3])
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmMode = 3;
                                    }
                                    else
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmMode = 0;
                                    }
                                    break;
                            }

                            // The alarm limits are kept as text. A null cell Value makes ToString
                            // throw, which ends the parse through the catch block.
                            Global.ScanSlot2ChannelParameter[3, i].AlarmLowValue = Slot2dataGridView4.Rows[i].Cells[12].Value.ToString();
                            Global.ScanSlot2ChannelParameter[3, i].AlarmHighValue = Slot2dataGridView4.Rows[i].Cells[13].Value.ToString();

                            DataGridViewComboBoxCell AlarmOutCb4 = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[14];
                            // The alarm output text is mapped the same way as the alarm mode: an
                            // exact match against entries 0 to 3 of the language table, with 0
                            // when nothing matches.
                            Global.ScanSlot2ChannelParameter[3, i].AlarmOutStr = (string)AlarmOutCb4.Style.NullValue;
                            switch (Global.Languare)
                            {
                                case 1:
                                    if (Global.ScanSlot2ChannelParameter[3, i].AlarmOutStr == AlarmOutCHTString[0])
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmOut = 0;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[3, i].AlarmOutStr == AlarmOutCHTString[1])
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmOut = 1;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[3, i].AlarmOutStr == AlarmOutCHTString[2])
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmOut = 2;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[3, i].AlarmOutStr == AlarmOutCHTString[3])
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmOut = 3;
                                    }
                                    else
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmOut = 0;
                                    }
                                    break;

                                case 2:
                                    if (Global.ScanSlot2ChannelParameter[3, i].AlarmOutStr == AlarmOutCHSString[0])
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmOut = 0;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[3, i].AlarmOutStr == AlarmOutCHSString[1])
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmOut = 1;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[3, i].AlarmOutStr == AlarmOutCHSString[2])
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmOut = 2;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[3, i].AlarmOutStr == AlarmOutCHSString[3])
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmOut = 3;
                                    }
                                    else
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmOut = 0;
                                    }
                                    break;

                                default:
                                    if (Global.ScanSlot2ChannelParameter[3, i].AlarmOutStr == AlarmOutString[0])
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmOut = 0;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[3, i].AlarmOutStr == AlarmOutString[1])
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmOut = 1;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[3, i].AlarmOutStr == AlarmOutString[2])
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmOut = 2;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[3, i].AlarmOutStr == AlarmOutString[3])
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmOut = 3;
                                    }
                                    else
                                    {
                                        Global.ScanSlot2ChannelParameter[3, i].AlarmOut = 0;
                                    }
                                    break;
                            }
                            // Column 16 supplies the note. Column 6 and column 15 are not read
                            // anywhere in this method.
                            Global.ScanSlot2ChannelParameter[3, i].Note = Slot2dataGridView4.Rows[i].Cells[16].Value.ToString();
                        }

                        // Only models 1, 3, 6 and 4 pair channels. Row i is linked to row i +
                        // TWOCHMaxChannel. This pass runs after every row has been parsed, because
                        // it overrides the partner's CH_On and function fields. If it ran inside
                        // the first loop, parsing a later partner row would overwrite those
                        // changes with the grid's values.
                        if ((Global.ScanSlot2CardModel[3] == 1) || (Global.ScanSlot2CardModel[3] == 3) || (Global.ScanSlot2CardModel[3] == 6) || (Global.ScanSlot2CardModel[3] == 4))
                        {
                            int TWOCHMaxChannel = 0;
                            // The pair offset is 10 for models 1 and 3, 8 for model 6 and 4 for
                            // model 4. On model 1, for example, rows 0 to 9 pair with rows 10 to
                            // 19, and on model 4, rows 0 to 3 pair with rows 4 to 7.
                            switch (Global.ScanSlot2CardModel[3])
                            {
                                case 1:
                                    TWOCHMaxChannel = 10;
                                    break;

                                case 3:
                                    TWOCHMaxChannel = 10;
                                    break;

                                case 6:
                                    TWOCHMaxChannel = 8;
                                    break;

                                case 4:
                                    TWOCHMaxChannel = 4;
                                    break;
                            }
                            string[] FunctionStrings;
                            // The function table is chosen again by language so that a partner
                            // forced to function 5 shows the name that the next parse will map
                            // back to code 5.
                            switch (Global.Languare)
                            {
                                case 1:
                                    FunctionStrings = FunctionCHTString;
                                    break;
                                case 2:
                                    FunctionStrings = FunctionCHSString;
                                    break;
                                case 0:
                                default:
                                    FunctionStrings = FunctionString;
                                    break;
                            }
                            for (int i = 0; i < TWOCHMaxChannel; i++)
                            {
                                // A channel claims its partner when its Function is 6, when its
                                // Function is 10 with TempType 2 or 4, or when its Function is 12
                                // with StrainSenseMethod 1 and StrainSenseConfig 1. TempType and
                                // the strain fields are not read from the grid in this method, so
                                // they must already be set in the shared settings.
                                if ((Global.ScanSlot2ChannelParameter[3, i].Function == 6) ||
                                    ((Global.ScanSlot2ChannelParameter[3, i].Function == 10) && ((Global.ScanSlot2ChannelParameter[3, i].TempType == 2) || (Global.ScanSlot2ChannelParameter[3, i].TempType == 4))) || ((Global.ScanSlot2ChannelParameter[3, i].Function == 12) && (Global.ScanSlot2ChannelParameter[3, i].StrainSenseMethod == 1) && (Global.ScanSlot2ChannelParameter[3, i].StrainSenseConfig == 1)))
                                {
                                    // A claimed partner is changed only while the owning channel
                                    // is ticked. An unticked owner releases its partner row below,
                                    // so the user can set that row up on its own.
                                    if (Global.ScanSlot2ChannelParameter[3, i].CH_On == true)
                                    {
                                        // The partner is turned off in the shared settings. Its
                                        // row was already counted in ScanSlot2EnableTotalChannel
                                        // during the earlier loop, so a ticked partner is taken
                                        // off that count here.
                                        if (Global.ScanSlot2ChannelParameter[3, i + TWOCHMaxChannel].CH_On) Global.ScanSlot2EnableTotalChannel[3]--;
                                        // Clearing the partner's CH_On here overrides the tick
                                        // read from its grid row earlier in this parse.
                                        Global.ScanSlot2ChannelParameter[3, i + TWOCHMaxChannel].CH_On = false;

                                        // The partner's function combo is fetched from row i +
                                        // TWOCHMaxChannel, the partner's own row, not the owner's.
                                        DataGridViewComboBoxCell FunctionCb4 = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i + TWOCHMaxChannel].Cells[3];

                                        // When the owner has Function 6, the partner gets code 5.
                                        // Its combo NullValue is set to the matching name so that
                                        // the grid and the shared settings agree on the next
                                        // parse.
                                        if (Global.ScanSlot2ChannelParameter[3, i].Function == 6)
                                        {
                                            Global.ScanSlot2ChannelParameter[3, i + TWOCHMaxChannel].Function = 5;
                                            FunctionCb4.Style.NullValue = FunctionStrings[5];
                                        }
                                        else if ((Global.ScanSlot2ChannelParameter[3, i].Function == 10) && (Global.ScanSlot2ChannelParameter[3, i].TempType == 2))
                                        {
                                            // When the owner has Function 10 and TempType 2, the
                                            // partner's TempType is set to 1. Only the shared
                                            // value changes, and the grid is not updated for it.
                                            Global.ScanSlot2ChannelParameter[3, i + TWOCHMaxChannel].TempType = 1;
                                        }
                                        else if ((Global.ScanSlot2ChannelParameter[3, i].Function == 10) && (Global.ScanSlot2ChannelParameter[3, i].TempType == 4))
                                        {
                                            // Likewise, TempType 4 on the owner sets the partner's
                                            // TempType to 3.
                                            Global.ScanSlot2ChannelParameter[3, i + TWOCHMaxChannel].TempType = 3;
                                        }
                                        else if ((Global.ScanSlot2ChannelParameter[3, i].Function == 12) && (Global.ScanSlot2ChannelParameter[3, i].StrainSenseMethod == 1) && (Global.ScanSlot2ChannelParameter[3, i].StrainSenseConfig == 1))
                                        {
                                            // A Function 12 owner with method 1 and config 1 sets
                                            // the partner's StrainSenseConfig to 0.
                                            Global.ScanSlot2ChannelParameter[3, i + TWOCHMaxChannel].StrainSenseConfig = 0;
                                        }

                                        // The partner row is disabled through Invoke, which runs
                                        // the handler on the form's UI thread. This happens after
                                        // the partner's fields have been changed.
                                        this.Invoke(new Slot2DataGridViewDisableHandler(Slot2DataGridViewDisable4), new Object[] { i + TWOCHMaxChannel });
                                    }
                                    else
                                    {
                                        // The owner's function claims the partner, but the owner
                                        // is unticked, so the partner row is made editable again.
                                        this.Invoke(new Slot2DataGridViewEnableHandler(Slot2DataGridViewEnable4), new Object[] { i + TWOCHMaxChannel });
                                    }
                                }
                                else
                                {
                                    // The owner does not claim its partner, so the partner row is
                                    // re-enabled. This undoes a disable left over from an earlier
                                    // parse.
                                    this.Invoke(new Slot2DataGridViewEnableHandler(Slot2DataGridViewEnable4), new Object[] { i + TWOCHMaxChannel });
                                }
                            }
                        }
                    }
                    else if (Global.ScanSlot2CardModel[3] == 2)
                    {
                        // On model 2, the enable count stays 0 because every row below is forced
                        // off. Rows on this card are never counted as measurement channels.
                        Global.ScanSlot2EnableTotalChannel[3] = 0;
                        // Model 2 always reads exactly 32 rows, whatever ScanSlot2TotalChannel[3]
                        // holds. The grid must therefore have at least 32 rows.
                        for (int i = 0; i < 32; i++)
                        {
                            Boolen = false;
                            Global.ScanSlot2ChannelParameter[3, i].CH_On = Boolen;

                            Global.ScanSlot2ChannelParameter[3, i].CardNumberStr = Slot2dataGridView4.Rows[i].Cells[1].Value.ToString();
                            Global.ScanSlot2ChannelParameter[3, i].CardNumber = int.Parse(Global.ScanSlot2ChannelParameter[3, i].CardNumberStr);
                            Global.ScanSlot2ChannelParameter[3, i].Label = Slot2dataGridView4.Rows[i].Cells[2].Value.ToString();

                            DataGridViewComboBoxCell FunctionCb4 = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[3];
                            Global.ScanSlot2ChannelParameter[3, i].FunctionStr = (string)FunctionCb4.Style.NullValue;
                            string[] FunctionStrings;
                            // The literal texts ON and OFF are always looked up in the default
                            // MatrixFunctionString table, whatever the language. Any other text is
                            // looked up in the table chosen by Global.Languare.
                            switch (Global.ScanSlot2ChannelParameter[3, i].FunctionStr)
                            {
                                case "ON":
                                case "OFF":
                                    FunctionStrings = MatrixFunctionString;
                                    break;

                                default:
                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            FunctionStrings = MatrixFunctionCHTString;
                                            break;
                                        case 2:
                                            FunctionStrings = MatrixFunctionCHSString;
                                            break;
                                        case 0:
                                        default:
                                            FunctionStrings = MatrixFunctionString;
                                            break;
                                    }
                                    break;
                            }
                            Boolen1 = false;
                            // The Function stored by the previous parse is kept here, before the
                            // lookup overwrites it, so that a changed switch state can be detected
                            // afterwards.
                            tmp = Global.ScanSlot2ChannelParameter[3, i].Function;
                            for (int j = 0; j < FunctionStrings.Length; j++)
                            {
                                if (Global.ScanSlot2ChannelParameter[3, i].FunctionStr.Equals(FunctionStrings[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot2ChannelParameter[3, i].Function = j;
                                    Boolen1 = true;
                                    break;
                                }
                            }
                            // The card model is 2 in this branch, so the default case applies, and
                            // a text with no match gives Function 1.
                            if (Boolen1 == false)
                            {
                                switch (Global.ScanSlot2CardModel[3])
                                {
                                    case 0x01:
                                        if (i >= 20)
                                        {
                                            Global.ScanSlot2ChannelParameter[3, i].Function = 3;
                                        }
                                        else
                                        {
                                            Global.ScanSlot2ChannelParameter[3, i].Function = 1;
                                        }
                                        break;

                                    case 0x04:
                                        if (i >= 8)
                                        {
                                            Global.ScanSlot2ChannelParameter[3, i].Function = 3;
                                        }
                                        else
                                        {
                                            Global.ScanSlot2ChannelParameter[3, i].Function = 1;
                                        }
                                        break;

                                    default:
                                        Global.ScanSlot2ChannelParameter[3, i].Function = 1;
                                        break;
                                }
                            }
                            // A switch command is sent only when no scan is running for index 3,
                            // demo mode is off, and the row's Function code differs from its
                            // previous value. A parse that changes nothing sends nothing.
                            if (!Global.ScanStartFlag[3])
                                if (!Global.DemoTest)
                                    if (((tmp != Global.ScanSlot2ChannelParameter[3, i].Function) && (Global.ScanStartFlag[3] == false)))
                                    {
                                        // Function 1 is sent as ScanSwitchOnOff true, and every
                                        // other code as false.
                                        if (Global.ScanSlot2ChannelParameter[3, i].Function == 1)
                                        {
                                            Global.ScanSwitchOnOff[3] = true;
                                        }
                                        else
                                        {
                                            Global.ScanSwitchOnOff[3] = false;
                                        }
                                        // The label, channel text and card number of this row are
                                        // written to single per-instrument slots. That is why each
                                        // command must be finished before the next row can
                                        // overwrite them.
                                        Global.ScanSwitchChannelLabelString[3] = Global.ScanSlot2ChannelParameter[3, i].Label;
                                        Global.ScanSwitchChannelString[3] = Global.ScanSlot2ChannelParameter[3, i].CardNumberStr;
                                        Global.ScanSwitchChannel[3] = Global.ScanSlot2ChannelParameter[3, i].CardNumber;
                                        // Setting SetupFlag to 4 is the request that ThreadWorker4
                                        // is expected to take up. A worker paused through
                                        // PauseFlag is resumed first so that it can act on the
                                        // request.
                                        ThreadWorker4.SetupFlag = 4;
                                        if (ThreadWorker4.PauseFlag == true)
                                            Global.wk4.Resume();
                                        // This loop runs on the calling thread and pumps window
                                        // messages until SetupFlag is no longer 4. The form
                                        // therefore keeps repainting while the rows are handed
                                        // over one at a time, in order.
                                        while (ThreadWorker4.SetupFlag == 4)
                                        {
                                            Application.DoEvents();
                                        }
                                    }

                            // Matrix rows have no range or speed. Both texts are set to NONE, and
                            // both indexes are always 0, because Boolen1 was just cleared.
                            Global.ScanSlot2ChannelParameter[3, i].RangeStr = "NONE";
                            Boolen1 = false;
                            if (Boolen1 == false)
                            {
                                Global.ScanSlot2ChannelParameter[3, i].Range = 0;
                            }

                            Global.ScanSlot2ChannelParameter[3, i].SpeedStr = "NONE";
                            Boolen1 = false;
                            if (Boolen1 == false)
                            {
                                Global.ScanSlot2ChannelParameter[3, i].Speed = 0;
                            }

                            // Scaling is always off for these rows. The M, B and unit cells are
                            // still copied as text, so their values are kept.
                            Boolen = false;
                            Global.ScanSlot2ChannelParameter[3, i].ScaleEnable = Boolen;
                            Global.ScanSlot2ChannelParameter[3, i].MathMValue = Slot2dataGridView4.Rows[i].Cells[8].Value.ToString();
                            Global.ScanSlot2ChannelParameter[3, i].MathBValue = Slot2dataGridView4.Rows[i].Cells[9].Value.ToString();
                            Global.ScanSlot2ChannelParameter[3, i].MathUnit = Slot2dataGridView4.Rows[i].Cells[10].Value.ToString();

                            DataGridViewComboBoxCell AlarmModeCb4 = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[11];
                            // The alarm mode is fixed to OFF with code 0, and the output to Alarm1
                            // with code 0. The combo cells fetched here are not read. Only the
                            // limits and the note are taken from the grid.
                            Global.ScanSlot2ChannelParameter[3, i].AlarmModeStr = "OFF";
                            Global.ScanSlot2ChannelParameter[3, i].AlarmMode = 0;
                            Global.ScanSlot2ChannelParameter[3, i].AlarmLowValue = Slot2dataGridView4.Rows[i].Cells[12].Value.ToString();
                            Global.ScanSlot2ChannelParameter[3, i].AlarmHighValue = Slot2dataGridView4.Rows[i].Cells[13].Value.ToString();

                            DataGridViewComboBoxCell AlarmOutCb4 = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[14];
                            Global.ScanSlot2ChannelParameter[3, i].AlarmOutStr = "Alarm1";
                            Global.ScanSlot2ChannelParameter[3, i].AlarmOut = 0;
                            Global.ScanSlot2ChannelParameter[3, i].Note = Slot2dataGridView4.Rows[i].Cells[16].Value.ToString();
                        }
                    }
                    else if (Global.ScanSlot2CardModel[3] == 7)
                    {
                        // Model 7 follows the same steps as model 2, with 20 rows instead of 32.
                        // Each row is forced off and keeps an enable count of 0, so the grid needs
                        // at least 20 rows.
                        Global.ScanSlot2EnableTotalChannel[3] = 0;
                        for (int i = 0; i < 20; i++)
                        {
                            Boolen = false;
                            Global.ScanSlot2ChannelParameter[3, i].CH_On = Boolen;

                            Global.ScanSlot2ChannelParameter[3, i].CardNumberStr = Slot2dataGridView4.Rows[i].Cells[1].Value.ToString();
                            Global.ScanSlot2ChannelParameter[3, i].CardNumber = int.Parse(Global.ScanSlot2ChannelParameter[3, i].CardNumberStr);
                            Global.ScanSlot2ChannelParameter[3, i].Label = Slot2dataGridView4.Rows[i].Cells[2].Value.ToString();

                            DataGridViewComboBoxCell FunctionCb4 = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[3];
                            Global.ScanSlot2ChannelParameter[3, i].FunctionStr = (string)FunctionCb4.Style.NullValue;
                            string[] FunctionStrings;
                            // As in the 32-row branch, ON and OFF always use the default matrix
                            // table, and other texts use the table chosen by language.
                            switch (Global.ScanSlot2ChannelParameter[3, i].FunctionStr)
                            {
                                case "ON":
                                case "OFF":
                                    FunctionStrings = MatrixFunctionString;
                                    break;

                                default:
                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            FunctionStrings = MatrixFunctionCHTString;
                                            break;
                                        case 2:
                                            FunctionStrings = MatrixFunctionCHSString;
                                            break;
                                        case 0:
                                        default:
                                            FunctionStrings = MatrixFunctionString;
                                            break;
                                    }
                                    break;
                            }
                            Boolen1 = false;
                            // The previous Function is kept so that only a changed row sends a
                            // switch command to the worker.
                            tmp = Global.ScanSlot2ChannelParameter[3, i].Function;
                            for (int j = 0; j < FunctionStrings.Length; j++)
                            {
                                if (Global.ScanSlot2ChannelParameter[3, i].FunctionStr.Equals(FunctionStrings[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot2ChannelParameter[3, i].Function = j;
                                    Boolen1 = true;
                                    break;
                                }
                            }
                            // The card model is 7 in this branch, so the default case applies, and
                            // an unmatched text gives Function 1.
                            if (Boolen1 == false)
                            {
                                switch (Global.ScanSlot2CardModel[3])
                                {
                                    case 0x01:
                                        if (i >= 20)
                                        {
                                            Global.ScanSlot2ChannelParameter[3, i].Function = 3;
                                        }
                                        else
                                        {
                                            Global.ScanSlot2ChannelParameter[3, i].Function = 1;
                                        }
                                        break;

                                    case 0x04:
                                        if (i >= 8)
                                        {
                                            Global.ScanSlot2ChannelParameter[3, i].Function = 3;
                                        }
                                        else
                                        {
                                            Global.ScanSlot2ChannelParameter[3, i].Function = 1;
                                        }
                                        break;

                                    default:
                                        Global.ScanSlot2ChannelParameter[3, i].Function = 1;
                                        break;
                                }
                            }
                            // This is the same handoff as in the model 2 branch. Each changed row
                            // publishes its switch state, channel and label, sets SetupFlag to 4,
                            // resumes a paused worker, and waits for the flag to change before the
                            // next row is read.
                            if (!Global.ScanStartFlag[3])
                                if (!Global.DemoTest)
                                    if (((tmp != Global.ScanSlot2ChannelParameter[3, i].Function) && (Global.ScanStartFlag[3] == false)))
                                    {
                                        if (Global.ScanSlot2ChannelParameter[3, i].Function == 1)
                                        {
                                            Global.ScanSwitchOnOff[3] = true;
                                        }
                                        else
                                        {
                                            Global.ScanSwitchOnOff[3] = false;
                                        }
                                        Global.ScanSwitchChannelLabelString[3] = Global.ScanSlot2ChannelParameter[3, i].Label;
                                        Global.ScanSwitchChannelString[3] = Global.ScanSlot2ChannelParameter[3, i].CardNumberStr;
                                        Global.ScanSwitchChannel[3] = Global.ScanSlot2ChannelParameter[3, i].CardNumber;
                                        ThreadWorker4.SetupFlag = 4;
                                        if (ThreadWorker4.PauseFlag == true)
                                            Global.wk4.Resume();
                                        while (ThreadWorker4.SetupFlag == 4)
                                        {
                                            Application.DoEvents();
                                        }
                                    }

                            // Range, speed, scaling and alarm settings get the same fixed defaults
                            // as in the model 2 branch. Only the text cells are copied from the
                            // grid.
                            Global.ScanSlot2ChannelParameter[3, i].RangeStr = "NONE";
                            Boolen1 = false;
                            if (Boolen1 == false)
                            {
                                Global.ScanSlot2ChannelParameter[3, i].Range = 0;
                            }

                            Global.ScanSlot2ChannelParameter[3, i].SpeedStr = "NONE";
                            Boolen1 = false;
                            if (Boolen1 == false)
                            {
                                Global.ScanSlot2ChannelParameter[3, i].Speed = 0;
                            }

                            Boolen = false;
                            Global.ScanSlot2ChannelParameter[3, i].ScaleEnable = Boolen;
                            Global.ScanSlot2ChannelParameter[3, i].MathMValue = Slot2dataGridView4.Rows[i].Cells[8].Value.ToString();
                            Global.ScanSlot2ChannelParameter[3, i].MathBValue = Slot2dataGridView4.Rows[i].Cells[9].Value.ToString();
                            Global.ScanSlot2ChannelParameter[3, i].MathUnit = Slot2dataGridView4.Rows[i].Cells[10].Value.ToString();

                            DataGridViewComboBoxCell AlarmModeCb4 = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[11];
                            Global.ScanSlot2ChannelParameter[3, i].AlarmModeStr = "OFF";
                            Global.ScanSlot2ChannelParameter[3, i].AlarmMode = 0;
                            Global.ScanSlot2ChannelParameter[3, i].AlarmLowValue = Slot2dataGridView4.Rows[i].Cells[12].Value.ToString();
                            Global.ScanSlot2ChannelParameter[3, i].AlarmHighValue = Slot2dataGridView4.Rows[i].Cells[13].Value.ToString();

                            DataGridViewComboBoxCell AlarmOutCb4 = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[14];
                            Global.ScanSlot2ChannelParameter[3, i].AlarmOutStr = "Alarm1";
                            Global.ScanSlot2ChannelParameter[3, i].AlarmOut = 0;
                            Global.ScanSlot2ChannelParameter[3, i].Note = Slot2dataGridView4.Rows[i].Cells[16].Value.ToString();
                        }
                    }
                    // The flag is set only when the branch above finishes without an exception. An
                    // exception in any row jumps to the catch block, and the flag is left as it
                    // was.
                    Global.ScanSlot2ChParaPaserOkFlag[3] = true;
                }

                // The enable list is rebuilt whether or not en is set, so it reflects the current
                // shared settings.
                this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString4), new Object[] { true });
                // Slot4dataGridView4 stays usable while any of slots 1, 2 or 3 at index 3 has an
                // enabled channel. For example, counts of 0, 3 and 0 keep it enabled, and three
                // zeros disable it.
                if ((Global.ScanSlot1EnableTotalChannel[3] == 0) && (Global.ScanSlot2EnableTotalChannel[3] == 0) && (Global.ScanSlot3EnableTotalChannel[3] == 0))
                {
                    this.Slot4dataGridView4.Enabled = false;
                }
                else
                {
                    this.Slot4dataGridView4.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // The message box caption follows Global.Languare, using the same 1, 2 and default
                // split as the table lookups. Only the exception text is shown, not the row where
                // it happened.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                }
                // FormTopMost is called through Invoke with true and then with false, in that
                // order, once the message box has closed.
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
            // The saved tab index is restored outside the try block, so it runs after both a
            // normal parse and a caught exception.
            InstrumentTabControl.SelectedIndex = idx4;
        }
    }
}
