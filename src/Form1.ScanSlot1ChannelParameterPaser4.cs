/*
 * Copies the channel settings shown in Slot1dataGridView4 into Global.ScanSlot1ChannelParameter[3,
 * row] and turns each localized cell text into the numeric codes used by the rest of the program.
 * It shows the fourth instrument tab, reads the grid only when en is true, and picks one of three
 * branches by card model: a general branch, and two matrix-card branches that force every channel
 * off. The general branch then pairs rows for some card models, so a 4-wire measurement on one row
 * turns off and disables its partner row. Every call, whether en is true or false, then refreshes
 * the enabled-channel list and the enabled state of Slot4dataGridView4. Any exception stops the
 * parsing, shows a localized error box and still puts back the tab the user had selected.
 */
using System;
using System.Windows.Forms;
using NationalInstruments.VisaNS;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        # region Slot channel parameter paser.
        /// <summary>
        /// Parses the slot-1 channel grid of instrument index 3. With en false no grid cell is read
        /// and no parameter or count changes, but the tab is still shown, the enabled-channel list
        /// is rebuilt and Slot4dataGridView4 is enabled or disabled. The handlers called through
        /// this.Invoke run on the thread that owns the form, so the method can be called from
        /// another thread as long as the form exists.
        /// </summary>
        private void ScanSlot1ChannelParameterPaser4(bool en)
        {
            // bool_temp holds each checkbox value as it is read; tempflag records whether the
            // current text lookup found a match, and each lookup that reads it clears it to false
            // first.
            bool bool_temp = false, tempflag;
            // selectpage keeps the tab the user had open so the last line can select it again, on
            // success and after a caught exception alike; tempInt is reused as the lookup index
            // and, in the matrix branches, as the function code held before the lookup.
            int tempInt = 0, selectpage = InstrumentTabControl.SelectedIndex;
            try
            {
                // A tab page with no Parent is not in the tab control; it is put back here so that
                // selecting index 3 on the next line has a page to select.
                if (Instrument4TabPage.Parent == null)
                {
                    Instrument4TabPage.Parent = InstrumentTabControl;
                }
                // Index 3 matches the instrument index used in every Global array below. The
                // original selection is put back at the end of the method.
                InstrumentTabControl.SelectedIndex = 3;     // Force to channel item
                if (en)
                {
                    // The general branch runs for any card model other than 0, 2 and 7 that has at
                    // least one channel. The two matrix-card branches below are reached only when
                    // this test fails.
                    if ((Global.ScanSlot1CardModel[3] != 0) && (Global.ScanSlot1CardModel[3] != 2) && (Global.ScanSlot1CardModel[3] != 7) && (Global.ScanSlot1TotalChannel[3] > 0))
                    {
                        // The count of enabled channels is rebuilt from zero by the checkbox loop
                        // below. The 4-wire pass further down may then lower it again.
                        Global.ScanSlot1EnableTotalChannel[3] = 0;
                        // One grid row per channel: row index maps directly to
                        // ScanSlot1ChannelParameter[3, index], so the grid must have at least
                        // ScanSlot1TotalChannel[3] rows or Rows[index] throws and the catch block
                        // ends the parse.
                        for (int index = 0; index < Global.ScanSlot1TotalChannel[3]; index++)
                        {
                            // EditedFormattedValue also returns a value the user has clicked but
                            // not yet committed, so a checkbox still in edit mode counts with its
                            // new state.
                            DataGridViewCheckBoxCell checkbox = (DataGridViewCheckBoxCell)Slot1dataGridView4.Rows[index].Cells[0];
                            bool_temp = Convert.ToBoolean(checkbox.EditedFormattedValue);
                            // Column 0 is the channel on/off box. A channel that is on adds one to
                            // the enabled count for this instrument.
                            Global.ScanSlot1ChannelParameter[3, index].CH_On = bool_temp;
                            if (Global.ScanSlot1ChannelParameter[3, index].CH_On)
                            {
                                Global.ScanSlot1EnableTotalChannel[3]++;
                            }
                            // Column 1 is the card channel number. A null cell makes ToString
                            // throw and a non-numeric text makes int.Parse throw a
                            // FormatException; either way the catch block runs, the remaining rows
                            // are skipped and the parse-OK flag is not set.
                            Global.ScanSlot1ChannelParameter[3, index].CardNumberStr = Slot1dataGridView4.Rows[index].Cells[1].Value.ToString();
                            Global.ScanSlot1ChannelParameter[3, index].CardNumber = int.Parse(Global.ScanSlot1ChannelParameter[3, index].CardNumberStr);
                            Global.ScanSlot1ChannelParameter[3, index].Label = Slot1dataGridView4.Rows[index].Cells[2].Value.ToString();
                            DataGridViewComboBoxCell combo = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[index].Cells[3];
                            // The function combo is read from Style.NullValue, the text the cell
                            // shows when it has no value, not from the cell Value. A null
                            // NullValue makes the Equals call in the lookup below throw.
                            Global.ScanSlot1ChannelParameter[3, index].FunctionStr = (String)combo.Style.NullValue;
                            string[] functiontable = null;
                            // Language codes other than the three named here fall to the default
                            // arm and use the English table, so the lookup always has a table.
                            switch (Global.Languare)
                            {
                                case (int)Global.File_Language.English:
                                default:
                                    functiontable = FunctionString;
                                    break;
                                case (int)Global.File_Language.HanyuPinyin:
                                    functiontable = FunctionCHTString;
                                    break;
                                case (int)Global.File_Language.SimpleChinese:
                                    functiontable = FunctionCHSString;
                                    break;
                            }
                            tempflag = false;
                            // The position of the first matching entry becomes the Function code.
                            // This works only if every language table lists its names in the same
                            // order as INST_MESAURE_FUNCTION, since the switches below compare
                            // Function with those enum values. For example, the entry at index
                            // (int)RESISTANCE is expected to name resistance, which the 4-wire
                            // pass relies on when it writes functiontable[(int)RESISTANCE] back to
                            // the grid.
                            for (tempInt = 0; tempInt < functiontable.Length; tempInt++)
                            {
                                // The match uses the current culture and ignores case, so "dcv"
                                // and "DCV" give the same code. The alarm lookups further down use
                                // == and need an exact match.
                                if (Global.ScanSlot1ChannelParameter[3, index].FunctionStr.Equals(functiontable[tempInt], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot1ChannelParameter[3, index].Function = tempInt;
                                    tempflag = true;
                                    break;
                                }
                            }
                            // When the text is unrecognised, a card-specific default is used.
                            // Model 1 uses DC volts for the first 20 rows and DC current after
                            // them. Model 4 uses DC volts for the first 8 rows and DC current
                            // after them.
                            if (!tempflag)
                            {
                                // Worked example for model 4: row 5 with unknown text becomes
                                // VOLT_DC and row 9 becomes CURR_DC. Any other model gets VOLT_DC
                                // on every row.
                                switch (Global.ScanSlot1CardModel[3])
                                {
                                    case 1:
                                        if (index < 20)
                                        {
                                            Global.ScanSlot1ChannelParameter[3, index].Function = (int)Global.INST_MESAURE_FUNCTION.VOLT_DC;
                                        }
                                        else
                                        {
                                            Global.ScanSlot1ChannelParameter[3, index].Function = (int)Global.INST_MESAURE_FUNCTION.CURR_DC;
                                        }
                                        break;
                                    case 4:
                                        if (index >= 8)
                                        {
                                            Global.ScanSlot1ChannelParameter[3, index].Function = (int)Global.INST_MESAURE_FUNCTION.CURR_DC;
                                        }
                                        else
                                        {
                                            Global.ScanSlot1ChannelParameter[3, index].Function = (int)Global.INST_MESAURE_FUNCTION.VOLT_DC;
                                        }
                                        break;
                                    default:
                                        Global.ScanSlot1ChannelParameter[3, index].Function = (int)Global.INST_MESAURE_FUNCTION.VOLT_DC;
                                        break;

                                }
                            }
                            // Column 4 holds the range text. It is matched against a table chosen
                            // by the function found above, so the same text can map to a different
                            // index under a different function.
                            combo = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[index].Cells[4];
                            Global.ScanSlot1ChannelParameter[3, index].RangeStr = (String)combo.Style.NullValue;

                            tempflag = false;
                            // FREQ and PERIOD share the AC-volts range table. TEMPERATURE, SENSOR
                            // and any other function without an arm here skip the lookup and leave
                            // tempflag false, so their Range becomes 0 below.
                            switch (Global.ScanSlot1ChannelParameter[3, index].Function)
                            {
                                case (int)Global.INST_MESAURE_FUNCTION.VOLT_DC:
                                    for (tempInt = 0; tempInt < DCVRangeString.Length; tempInt++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[3, index].RangeStr.Equals(DCVRangeString[tempInt], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[3, index].Range = tempInt;
                                            tempflag = true;
                                            break;
                                        }
                                    }
                                    break;
                                case (int)Global.INST_MESAURE_FUNCTION.VOLT_AC:
                                case (int)Global.INST_MESAURE_FUNCTION.FREQ:
                                case (int)Global.INST_MESAURE_FUNCTION.PERIOD:
                                    for (tempInt = 0; tempInt < ACVRangeString.Length; tempInt++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[3, index].RangeStr.Equals(ACVRangeString[tempInt], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[3, index].Range = tempInt;
                                            tempflag = true;
                                            break;
                                        }
                                    }
                                    break;
                                case (int)Global.INST_MESAURE_FUNCTION.RESISTANCE:
                                case (int)Global.INST_MESAURE_FUNCTION.RESISTANCE_4W:
                                    for (tempInt = 0; tempInt < OHMRangeString.Length; tempInt++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[3, index].RangeStr.Equals(OHMRangeString[tempInt], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[3, index].Range = tempInt;
                                            tempflag = true;
                                            break;
                                        }
                                    }
                                    break;
                                case (int)Global.INST_MESAURE_FUNCTION.CURR_DC:
                                    for (tempInt = 0; tempInt < DCIRangeString.Length; tempInt++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[3, index].RangeStr.Equals(DCIRangeString[tempInt], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[3, index].Range = tempInt;
                                            tempflag = true;
                                            break;
                                        }
                                    }
                                    break;
                                case (int)Global.INST_MESAURE_FUNCTION.CURR_AC:
                                    for (tempInt = 0; tempInt < ACIRangeString.Length; tempInt++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[3, index].RangeStr.Equals(ACIRangeString[tempInt], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[3, index].Range = tempInt;
                                            tempflag = true;
                                            break;
                                        }
                                    }
                                    break;
                                case (int)Global.INST_MESAURE_FUNCTION.CAPACITANCE:
                                    for (tempInt = 0; tempInt < CAPRangeString.Length; tempInt++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[3, index].RangeStr.Equals(CAPRangeString[tempInt], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[3, index].Range = tempInt;
                                            tempflag = true;
                                            break;
                                        }
                                    }
                                    break;
                            }
                            // An unmatched or unsupported range text gives Range 0, the first
                            // entry of whichever table applies.
                            if (!tempflag)
                            {
                                Global.ScanSlot1ChannelParameter[3, index].Range = 0;
                            }
                            // Column 5 holds the speed text. Like the range, it is looked up in a
                            // table chosen by the function.
                            combo = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[index].Cells[5];
                            Global.ScanSlot1ChannelParameter[3, index].SpeedStr = (String)combo.Style.NullValue;

                            tempflag = false;
                            // Six DC-type functions, including TEMPERATURE and SENSOR, share the
                            // DC speed table, the two AC functions share the AC table, and FREQ
                            // and PERIOD use their own. CAPACITANCE and any other function have no
                            // arm, so their Speed falls to 0.
                            switch (Global.ScanSlot1ChannelParameter[3, index].Function)
                            {
                                case (int)Global.INST_MESAURE_FUNCTION.VOLT_DC:
                                case (int)Global.INST_MESAURE_FUNCTION.CURR_DC:
                                case (int)Global.INST_MESAURE_FUNCTION.RESISTANCE:
                                case (int)Global.INST_MESAURE_FUNCTION.RESISTANCE_4W:
                                case (int)Global.INST_MESAURE_FUNCTION.TEMPERATURE:
                                case (int)Global.INST_MESAURE_FUNCTION.SENSOR:
                                    for (tempInt = 0; tempInt < DCSpeedString.Length; tempInt++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[3, index].SpeedStr.Equals(DCSpeedString[tempInt], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[3, index].Speed = tempInt;
                                            tempflag = true;
                                            break;
                                        }
                                    }
                                    break;
                                case (int)Global.INST_MESAURE_FUNCTION.VOLT_AC:
                                case (int)Global.INST_MESAURE_FUNCTION.CURR_AC:
                                    for (tempInt = 0; tempInt < ACSpeedString.Length; tempInt++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[3, index].SpeedStr.Equals(ACSpeedString[tempInt], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[3, index].Speed = tempInt;
                                            tempflag = true;
                                            break;
                                        }
                                    }
                                    break;
                                case (int)Global.INST_MESAURE_FUNCTION.FREQ:
                                case (int)Global.INST_MESAURE_FUNCTION.PERIOD:
                                    for (tempInt = 0; tempInt < FREQSpeedString.Length; tempInt++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[3, index].SpeedStr.Equals(FREQSpeedString[tempInt], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[3, index].Speed = tempInt;
                                            tempflag = true;
                                            break;
                                        }
                                    }
                                    break;
                            }
                            if (!tempflag)
                            {
                                Global.ScanSlot1ChannelParameter[3, index].Speed = 0;
                            }
                            // Column 7 is the scale checkbox and is read the same way as column 0,
                            // so an uncommitted click counts. Columns 6 and 15 are not read by
                            // this method.
                            DataGridViewCheckBoxCell checkbox2 = (DataGridViewCheckBoxCell)Slot1dataGridView4.Rows[index].Cells[7];
                            bool_temp = Convert.ToBoolean(checkbox2.EditedFormattedValue);
                            Global.ScanSlot1ChannelParameter[3, index].ScaleEnable = bool_temp;
                            // Columns 8 to 10 are copied as text without any numeric check. A null
                            // cell throws here and ends the parse through the catch block.
                            Global.ScanSlot1ChannelParameter[3, index].MathMValue = Slot1dataGridView4.Rows[index].Cells[8].Value.ToString();
                            Global.ScanSlot1ChannelParameter[3, index].MathBValue = Slot1dataGridView4.Rows[index].Cells[9].Value.ToString();
                            Global.ScanSlot1ChannelParameter[3, index].MathUnit = Slot1dataGridView4.Rows[index].Cells[10].Value.ToString();
                            combo = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[index].Cells[11];
                            Global.ScanSlot1ChannelParameter[3, index].AlarmModeStr = (String)combo.Style.NullValue;

                            // Alarm mode table entries 0 to 3 map in order to NEVER, IN, OUT and
                            // ALL. The comparison is exact and case-sensitive, and any text that
                            // matches none of the four, including null, gives ALARM_NEVER.
                            switch (Global.Languare)
                            {
                                case (int)Global.File_Language.English:
                                default:
                                    if (Global.ScanSlot1ChannelParameter[3, index].AlarmModeStr == AlarmModeString[0])
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmMode = (int)Global.CH_OUT_ALARM.ALARM_NEVER;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[3, index].AlarmModeStr == AlarmModeString[1])
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmMode = (int)Global.CH_OUT_ALARM.ALARM_IN;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[3, index].AlarmModeStr == AlarmModeString[2])
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmMode = (int)Global.CH_OUT_ALARM.ALARM_OUT;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[3, index].AlarmModeStr == AlarmModeString[3])
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmMode = (int)Global.CH_OUT_ALARM.ALARM_ALL;
                                    }
                                    else
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmMode = (int)Global.CH_OUT_ALARM.ALARM_NEVER;
                                    }
                                    break;
                                case (int)Global.File_Language.HanyuPinyin:
                                    if (Global.ScanSlot1ChannelParameter[3, index].AlarmModeStr == AlarmModeCHTString[0])
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmMode = (int)Global.CH_OUT_ALARM.ALARM_NEVER;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[3, index].AlarmModeStr == AlarmModeCHTString[1])
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmMode = (int)Global.CH_OUT_ALARM.ALARM_IN;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[3, index].AlarmModeStr == AlarmModeCHTString[2])
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmMode = (int)Global.CH_OUT_ALARM.ALARM_OUT;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[3, index].AlarmModeStr == AlarmModeCHTString[3])
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmMode = (int)Global.CH_OUT_ALARM.ALARM_ALL;
                                    }
                                    else
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmMode = (int)Global.CH_OUT_ALARM.ALARM_NEVER;
                                    }
                                    break;
                                case (int)Global.File_Language.SimpleChinese:
                                    if (Global.ScanSlot1ChannelParameter[3, index].AlarmModeStr == AlarmModeCHSString[0])
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmMode = (int)Global.CH_OUT_ALARM.ALARM_NEVER;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[3, index].AlarmModeStr == AlarmModeCHSString[1])
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmMode = (int)Global.CH_OUT_ALARM.ALARM_IN;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[3, index].AlarmModeStr == AlarmModeCHSString[2])
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmMode = (int)Global.CH_OUT_ALARM.ALARM_OUT;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[3, index].AlarmModeStr == AlarmModeCHSString[3])
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmMode = (int)Global.CH_OUT_ALARM.ALARM_ALL;
                                    }
                                    else
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmMode = (int)Global.CH_OUT_ALARM.ALARM_NEVER;
                                    }
                                    break;
                            }

                            // The low and high alarm limits (columns 12 and 13) are kept as text.
                            // Nothing here checks that low is below high.
                            Global.ScanSlot1ChannelParameter[3, index].AlarmLowValue = Slot1dataGridView4.Rows[index].Cells[12].Value.ToString();
                            Global.ScanSlot1ChannelParameter[3, index].AlarmHighValue = Slot1dataGridView4.Rows[index].Cells[13].Value.ToString();
                            combo = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[index].Cells[14];
                            Global.ScanSlot1ChannelParameter[3, index].AlarmOutStr = (String)combo.Style.NullValue;

                            // Alarm output entries 0 to 3 map in order to ALARM1 to ALARM4.
                            // Unmatched text falls back to ALARM1, so every channel always has an
                            // output assigned.
                            switch (Global.Languare)
                            {
                                case (int)Global.File_Language.English:
                                default:
                                    if (Global.ScanSlot1ChannelParameter[3, index].AlarmOutStr == AlarmOutString[0])
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmOut = (int)Global.CH_DO_OUT.ALARM1;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[3, index].AlarmOutStr == AlarmOutString[1])
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmOut = (int)Global.CH_DO_OUT.ALARM2;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[3, index].AlarmOutStr == AlarmOutString[2])
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmOut = (int)Global.CH_DO_OUT.ALARM3;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[3, index].AlarmOutStr == AlarmOutString[3])
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmOut = (int)Global.CH_DO_OUT.ALARM4;
                                    }
                                    else
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmOut = (int)Global.CH_DO_OUT.ALARM1;
                                    }
                                    break;
                                case (int)Global.File_Language.HanyuPinyin:
                                    if (Global.ScanSlot1ChannelParameter[3, index].AlarmOutStr == AlarmOutCHTString[0])
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmOut = (int)Global.CH_DO_OUT.ALARM1;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[3, index].AlarmOutStr == AlarmOutCHTString[1])
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmOut = (int)Global.CH_DO_OUT.ALARM2;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[3, index].AlarmOutStr == AlarmOutCHTString[2])
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmOut = (int)Global.CH_DO_OUT.ALARM3;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[3, index].AlarmOutStr == AlarmOutCHTString[3])
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmOut = (int)Global.CH_DO_OUT.ALARM4;
                                    }
                                    else
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmOut = (int)Global.CH_DO_OUT.ALARM1;
                                    }
                                    break;
                                case (int)Global.File_Language.SimpleChinese:
                                    if (Global.ScanSlot1ChannelParameter[3, index].AlarmOutStr == AlarmOutCHSString[0])
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmOut = (int)Global.CH_DO_OUT.ALARM1;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[3, index].AlarmOutStr == AlarmOutCHSString[1])
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmOut = (int)Global.CH_DO_OUT.ALARM2;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[3, index].AlarmOutStr == AlarmOutCHSString[2])
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmOut = (int)Global.CH_DO_OUT.ALARM3;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[3, index].AlarmOutStr == AlarmOutCHSString[3])
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmOut = (int)Global.CH_DO_OUT.ALARM4;
                                    }
                                    else
                                    {
                                        Global.ScanSlot1ChannelParameter[3, index].AlarmOut = (int)Global.CH_DO_OUT.ALARM1;
                                    }
                                    break;
                            }

                            // Column 16 is the free-text note; it is the last column read for each
                            // row.
                            Global.ScanSlot1ChannelParameter[3, index].Note = Slot1dataGridView4.Rows[index].Cells[16].Value.ToString();
                        }


                        // For these four card models the channels form pairs, row i with row i +
                        // total, and a 4-wire measurement on row i uses its partner row as well.
                        // This pass runs after every row has been parsed, so it sees the final
                        // Function of both rows.
                        if ((Global.ScanSlot1CardModel[3] == (int)Global.SCAN_CARD_MODLE.CARD_2000_ST_20ACV)
                        || (Global.ScanSlot1CardModel[3] == (int)Global.SCAN_CARD_MODLE.CARD_2010_EX_WITHOUT_6WIRE)
                        || (Global.ScanSlot1CardModel[3] == (int)Global.SCAN_CARD_MODLE.CARD_2040_WITHOUT_6WIRE)
                        || (Global.ScanSlot1CardModel[3] == (int)Global.SCAN_CARD_MODLE.CARD_2004_ST_60DCV))
                        {
                            // total is the offset between a row and its partner. For
                            // CARD_2040_WITHOUT_6WIRE total is 8, so row 3 pairs with row 11, and
                            // rows 0 to 15 are read. The grid and parameter array must hold at
                            // least 2 * total rows.
                            int total = 0;
                            switch (Global.ScanSlot1CardModel[3])
                            {
                                case (int)Global.SCAN_CARD_MODLE.CARD_2000_ST_20ACV:
                                    total = 10;
                                    break;
                                case (int)Global.SCAN_CARD_MODLE.CARD_2010_EX_WITHOUT_6WIRE:
                                    total = 10;
                                    break;
                                case (int)Global.SCAN_CARD_MODLE.CARD_2040_WITHOUT_6WIRE:
                                    total = 8;
                                    break;
                                case (int)Global.SCAN_CARD_MODLE.CARD_2004_ST_60DCV:
                                    total = 4;
                                    break;
                            }

                            // The same language choice as in the row loop. Here the table is used
                            // to write a function name back into the partner row's combo.
                            string[] functiontable = null;
                            switch (Global.Languare)
                            {
                                case (int)Global.File_Language.English:
                                default:
                                    functiontable = FunctionString;
                                    break;
                                case (int)Global.File_Language.HanyuPinyin:
                                    functiontable = FunctionCHTString;
                                    break;
                                case (int)Global.File_Language.SimpleChinese:
                                    functiontable = FunctionCHSString;
                                    break;
                            }
                            {
                                // Only the first total rows are checked, because only they can act
                                // as the 4-wire row of a pair. The partner rows themselves are not
                                // checked as primaries.
                                for (int index = 0; index < total; index++)
                                {
                                    // A row needs its partner when it measures 4-wire resistance,
                                    // a temperature with TempType T4W_THERMISTOR or T4W_2252, or a
                                    // sensor with StrainSenseMethod 1 and StrainSenseConfig 1.
                                    // TempType and the strain fields are not read from the grid in
                                    // this method, so their values come from elsewhere.
                                    if ((Global.ScanSlot1ChannelParameter[3, index].Function == (int)Global.INST_MESAURE_FUNCTION.RESISTANCE_4W)
                                        || ((Global.ScanSlot1ChannelParameter[3, index].Function == (int)Global.INST_MESAURE_FUNCTION.TEMPERATURE) && ((Global.ScanSlot1ChannelParameter[3, index].TempType == (int)Global.INST_MESAURE_TEMPERATURE.T4W_THERMISTOR) || (Global.ScanSlot1ChannelParameter[3, index].TempType == (int)Global.INST_MESAURE_TEMPERATURE.T4W_2252))) 
                                        || ((Global.ScanSlot1ChannelParameter[3, index].Function == (int)Global.INST_MESAURE_FUNCTION.SENSOR) && (Global.ScanSlot1ChannelParameter[3, index].StrainSenseMethod == 1) && (Global.ScanSlot1ChannelParameter[3, index].StrainSenseConfig == 1)))
                                    {
                                        // Only a 4-wire row that is switched on takes over its
                                        // partner. If it is off, the partner is enabled again
                                        // below so that it can be used alone.
                                        if (Global.ScanSlot1ChannelParameter[3, index].CH_On)
                                        {
                                            // The count is lowered before CH_On is cleared. In the
                                            // other order the check would always see false and the
                                            // count would stay too high. For example, with rows 3
                                            // and 11 both on and 2 channels counted, forcing row
                                            // 11 off leaves 1.
                                            if (Global.ScanSlot1ChannelParameter[3, index + total].CH_On) Global.ScanSlot1EnableTotalChannel[3]--;
                                            Global.ScanSlot1ChannelParameter[3, index + total].CH_On = false;
                                            // The partner row's function cell is fetched so that
                                            // its shown text can follow the Function change made
                                            // just below. Only the resistance case uses it.
                                            DataGridViewComboBoxCell combo = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[index + total].Cells[3];
                                            if (Global.ScanSlot1ChannelParameter[3, index].Function == (int)Global.INST_MESAURE_FUNCTION.RESISTANCE_4W)
                                            {
                                                // The partner row's function drops to 2-wire
                                                // RESISTANCE, and its combo shows the matching name
                                                // from the current language table. The temperature
                                                // and sensor cases change only the stored TempType
                                                // or StrainSenseConfig and leave the combo text as
                                                // it is.
                                                Global.ScanSlot1ChannelParameter[3, index + total].Function = (int)Global.INST_MESAURE_FUNCTION.RESISTANCE;
                                                combo.Style.NullValue = functiontable[(int)Global.INST_MESAURE_FUNCTION.RESISTANCE];
                                            }
                                            else if ((Global.ScanSlot1ChannelParameter[3, index].Function == (int)Global.INST_MESAURE_FUNCTION.TEMPERATURE) && (Global.ScanSlot1ChannelParameter[3, index].TempType == (int)Global.INST_MESAURE_TEMPERATURE.T4W_THERMISTOR))
                                            {
                                                // The two temperature cases map a 4-wire type on the
                                                // primary row to the matching 2-wire type on the
                                                // partner row: thermistor to thermistor, 2252 to
                                                // 2252.
                                                Global.ScanSlot1ChannelParameter[3, index + total].TempType = (int)Global.INST_MESAURE_TEMPERATURE.T2W_THERMISTOR;
                                            }
                                            else if ((Global.ScanSlot1ChannelParameter[3, index].Function == (int)Global.INST_MESAURE_FUNCTION.TEMPERATURE) && (Global.ScanSlot1ChannelParameter[3, index].TempType == (int)Global.INST_MESAURE_TEMPERATURE.T4W_2252))
                                            {
                                                Global.ScanSlot1ChannelParameter[3, index + total].TempType = (int)Global.INST_MESAURE_TEMPERATURE.T2W_2252;
                                            }
                                            else if ((Global.ScanSlot1ChannelParameter[3, index].Function == (int)Global.INST_MESAURE_FUNCTION.SENSOR) && (Global.ScanSlot1ChannelParameter[3, index].StrainSenseMethod == 1) && (Global.ScanSlot1ChannelParameter[3, index].StrainSenseConfig == 1))
                                            {
                                                // For the strain sensor case, setting the partner's
                                                // StrainSenseConfig to 0 means the partner no longer
                                                // matches the 4-wire sensor test if it is ever
                                                // checked as a primary row.
                                                Global.ScanSlot1ChannelParameter[3, index + total].StrainSenseConfig = 0;
                                            }

                                            // The partner row's grid cells are disabled on the
                                            // form's UI thread. Invoke blocks until
                                            // Slot1DataGridViewDisable4 returns, so the next pair
                                            // is handled only after that.
                                            this.Invoke(new Slot1DataGridViewDisableHandler(Slot1DataGridViewDisable4), new object[] { index + total });
                                        }
                                        else
                                        {
                                            // The primary row is 4-wire but off, so its partner is
                                            // enabled again. CH_On and the settings parsed for the
                                            // partner are left as they are.
                                            this.Invoke(new Slot1DataGridViewEnableHandler(Slot1DataGridViewEnable4), new object[] { index + total });
                                        }
                                    }
                                    else
                                    {
                                        // A row that is not 4-wire releases its partner, so a row
                                        // freed by a function change becomes editable again the
                                        // next time this runs.
                                        this.Invoke(new Slot1DataGridViewEnableHandler(Slot1DataGridViewEnable4), new object[] { index + total });
                                    }
                                }
                            }
                        }

                    }
                    else if (Global.ScanSlot1CardModel[3] == (int)Global.SCAN_CARD_MODLE.CARD_2012B_MIX_16_WIRE)
                    {
                        // The 2012B matrix card has 32 rows, and every one is forced off, so the
                        // enabled count for this slot stays 0 for this card.
                        Global.ScanSlot1EnableTotalChannel[3] = 0;
                        for (int index = 0; index < 32; index++)
                        {
                            bool_temp = false;
                            Global.ScanSlot1ChannelParameter[3, index].CH_On = bool_temp;
                            // Card number, label, math and note columns are still copied from the
                            // grid. The measurement settings are replaced by fixed values further
                            // down.
                            Global.ScanSlot1ChannelParameter[3, index].CardNumberStr = Slot1dataGridView4.Rows[index].Cells[1].Value.ToString();
                            Global.ScanSlot1ChannelParameter[3, index].CardNumber = int.Parse(Global.ScanSlot1ChannelParameter[3, index].CardNumberStr);
                            Global.ScanSlot1ChannelParameter[3, index].Label = Slot1dataGridView4.Rows[index].Cells[2].Value.ToString();
                            DataGridViewComboBoxCell combo = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[index].Cells[3];
                            Global.ScanSlot1ChannelParameter[3, index].FunctionStr = (String)combo.Style.NullValue;
                            string[] functiontable = null;
                            // NullValue is compared with "ON" and "OFF" as an object, so the
                            // English matrix table is chosen here only when that check is true.
                            // Otherwise the table follows the current language, with English as
                            // the default.
                            if (combo.Style.NullValue == "ON" || combo.Style.NullValue == "OFF")
                            {
                                functiontable = MatrixFunctionString;
                            }
                            else
                            {
                                switch (Global.Languare)
                                {
                                    case (int)Global.File_Language.English:
                                    default:
                                        functiontable = MatrixFunctionString;
                                        break;
                                    case (int)Global.File_Language.HanyuPinyin:
                                        functiontable = MatrixFunctionCHTString;
                                        break;
                                    case (int)Global.File_Language.SimpleChinese:
                                        functiontable = MatrixFunctionCHSString;
                                        break;
                                }
                            }

                            tempflag = false;
                            // The Function held before this call is kept in tempInt, so the code
                            // can tell below whether the grid text changed it.
                            tempInt = Global.ScanSlot1ChannelParameter[3, index].Function;
                            for (int temp1Int = 0; temp1Int < functiontable.Length; temp1Int++)
                            {
                                // The index of the first case-insensitive match becomes the
                                // Function code. When no entry matches, the card-model switch
                                // below sets a default code.
                                if (Global.ScanSlot1ChannelParameter[3, index].FunctionStr.Equals(functiontable[temp1Int], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot1ChannelParameter[3, index].Function = temp1Int;
                                    tempflag = true;
                                    break;
                                }
                            }
                            // This switch tests the same model numbers 1 and 4 as the general
                            // branch; here the card model is the 2012B, so those arms apply only
                            // if that enum member has one of those values.
                            if (!tempflag)
                            {
                                switch (Global.ScanSlot1CardModel[3])
                                {
                                    case 1:
                                        if (index < 20)
                                        {
                                            Global.ScanSlot1ChannelParameter[3, index].Function = (int)Global.INST_MESAURE_FUNCTION.VOLT_DC;
                                        }
                                        else
                                        {
                                            Global.ScanSlot1ChannelParameter[3, index].Function = (int)Global.INST_MESAURE_FUNCTION.CURR_DC;
                                        }
                                        break;
                                    case 4:
                                        if (index >= 8)
                                        {
                                            Global.ScanSlot1ChannelParameter[3, index].Function = (int)Global.INST_MESAURE_FUNCTION.CURR_DC;
                                        }
                                        else
                                        {
                                            Global.ScanSlot1ChannelParameter[3, index].Function = (int)Global.INST_MESAURE_FUNCTION.VOLT_DC;
                                        }
                                        break;
                                    default:
                                        Global.ScanSlot1ChannelParameter[3, index].Function = (int)Global.INST_MESAURE_FUNCTION.VOLT_DC;
                                        break;

                                }
                            }
                            // A switch request goes to worker 4 only when no scan is running for
                            // this instrument, demo mode is off and the Function actually changed.
                            // Rows whose code stayed the same send nothing.
                            if (!Global.ScanStartFlag[3] && !Global.DemoTest && (tempInt != Global.ScanSlot1ChannelParameter[3, index].Function))
                            {
                                // Function code 1 asks for the switch to be closed and any other
                                // code asks for it to be opened. The code is the position in the
                                // matrix function table, so that table's order decides which text
                                // means on.
                                if (Global.ScanSlot1ChannelParameter[3, index].Function == 1)
                                {
                                    Global.ScanSwitchOnOff[3] = true;
                                }
                                else
                                {
                                    Global.ScanSwitchOnOff[3] = false;
                                }
                                // The request is passed through the per-instrument ScanSwitch
                                // slots at index 3, which the worker reads. They are all written
                                // before SetupFlag changes, so the worker never sees a half-filled
                                // request.
                                Global.ScanSwitchChannelLabelString[3] = Global.ScanSlot1ChannelParameter[3, index].Label;
                                Global.ScanSwitchChannelString[3] = Global.ScanSlot1ChannelParameter[3, index].CardNumberStr;
                                Global.ScanSwitchChannel[3] = Global.ScanSlot1ChannelParameter[3, index].CardNumber;
                                // Setting SetupFlag to THREAD_SWITCH queues the request. A paused
                                // worker is resumed so that it can pick the request up.
                                ThreadWorker4.SetupFlag = (int)Global.THREAD.THREAD_SWITCH;
                                if (ThreadWorker4.PauseFlag)
                                {
                                    Global.wk4.Resume();
                                }
                                // The UI thread waits here until the worker changes SetupFlag, and
                                // Application.DoEvents keeps window messages flowing meanwhile.
                                // Other UI event handlers can run during this wait. The loop ends
                                // only when the worker writes another value to SetupFlag, and
                                // requests for later rows go out one at a time, in row order.
                                while (ThreadWorker4.SetupFlag == (int)Global.THREAD.THREAD_SWITCH)
                                {
                                    Application.DoEvents();
                                }
                            }

                            // Matrix channels have no measuring range or speed, so both are stored
                            // as "NONE" with index 0, whatever the grid shows.
                            Global.ScanSlot1ChannelParameter[3, index].RangeStr = "NONE";
                            tempflag = false;
                            if (!tempflag)
                            {
                                Global.ScanSlot1ChannelParameter[3, index].Range = 0;
                            }
                            Global.ScanSlot1ChannelParameter[3, index].SpeedStr = "NONE";
                            tempflag = false;
                            if (!tempflag)
                            {
                                Global.ScanSlot1ChannelParameter[3, index].Speed = 0;
                            }
                            bool_temp = false;
                            // Scaling is forced off for matrix channels. The M, B and unit texts
                            // are still copied so that they are kept with the channel.
                            Global.ScanSlot1ChannelParameter[3, index].ScaleEnable = bool_temp;
                            Global.ScanSlot1ChannelParameter[3, index].MathMValue = Slot1dataGridView4.Rows[index].Cells[8].Value.ToString();
                            Global.ScanSlot1ChannelParameter[3, index].MathBValue = Slot1dataGridView4.Rows[index].Cells[9].Value.ToString();
                            Global.ScanSlot1ChannelParameter[3, index].MathUnit = Slot1dataGridView4.Rows[index].Cells[10].Value.ToString();
                            combo = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[index].Cells[11];
                            // The alarm mode is fixed to "OFF" with ALARM_NEVER. The alarm limits
                            // are still copied from columns 12 and 13.
                            Global.ScanSlot1ChannelParameter[3, index].AlarmModeStr = "OFF";
                            Global.ScanSlot1ChannelParameter[3, index].AlarmMode = (int)Global.CH_OUT_ALARM.ALARM_NEVER;
                            Global.ScanSlot1ChannelParameter[3, index].AlarmLowValue = Slot1dataGridView4.Rows[index].Cells[12].Value.ToString();
                            Global.ScanSlot1ChannelParameter[3, index].AlarmHighValue = Slot1dataGridView4.Rows[index].Cells[13].Value.ToString();
                            combo = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[index].Cells[14];
                            // The alarm output is fixed to the first output, stored as the English
                            // text "Alarm1" whatever the interface language.
                            Global.ScanSlot1ChannelParameter[3, index].AlarmOutStr = "Alarm1";
                            Global.ScanSlot1ChannelParameter[3, index].AlarmOut = (int)Global.CH_DO_OUT.ALARM1;
                            Global.ScanSlot1ChannelParameter[3, index].Note = Slot1dataGridView4.Rows[index].Cells[16].Value.ToString();
                        }
                    }
                    else if (Global.ScanSlot1CardModel[3] == (int)Global.SCAN_CARD_MODLE.CARD_2070_MIX_GEN3)
                    {
                        // The 2070 card is handled the same way as the 2012B but over 20 rows.
                        // Every channel is forced off and the enabled count stays 0.
                        Global.ScanSlot1EnableTotalChannel[3] = 0;
                        for (int index = 0; index < 20; index++)
                        {
                            bool_temp = false;
                            Global.ScanSlot1ChannelParameter[3, index].CH_On = bool_temp;
                            Global.ScanSlot1ChannelParameter[3, index].CardNumberStr = Slot1dataGridView4.Rows[index].Cells[1].Value.ToString();
                            Global.ScanSlot1ChannelParameter[3, index].CardNumber = int.Parse(Global.ScanSlot1ChannelParameter[3, index].CardNumberStr);
                            Global.ScanSlot1ChannelParameter[3, index].Label = Slot1dataGridView4.Rows[index].Cells[2].Value.ToString();
                            DataGridViewComboBoxCell combo = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[index].Cells[3];
                            Global.ScanSlot1ChannelParameter[3, index].FunctionStr = (String)combo.Style.NullValue;
                            string[] functiontable = null;
                            // The same table choice as in the 2012B branch: "ON"/"OFF" in
                            // NullValue selects the English matrix table, otherwise the current
                            // language decides.
                            if (combo.Style.NullValue == "ON" || combo.Style.NullValue == "OFF")
                            {
                                functiontable = MatrixFunctionString;
                            }
                            else
                            {
                                switch (Global.Languare)
                                {
                                    case (int)Global.File_Language.English:
                                    default:
                                        functiontable = MatrixFunctionString;
                                        break;
                                    case (int)Global.File_Language.HanyuPinyin:
                                        functiontable = MatrixFunctionCHTString;
                                        break;
                                    case (int)Global.File_Language.SimpleChinese:
                                        functiontable = MatrixFunctionCHSString;
                                        break;
                                }
                            }

                            tempflag = false;
                            // The earlier Function is saved before the lookup so that only a real
                            // change sends a switch request to the worker.
                            tempInt = Global.ScanSlot1ChannelParameter[3, index].Function;
                            for (int temp1Int = 0; temp1Int < functiontable.Length; temp1Int++)
                            {
                                if (Global.ScanSlot1ChannelParameter[3, index].FunctionStr.Equals(functiontable[temp1Int], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot1ChannelParameter[3, index].Function = temp1Int;
                                    tempflag = true;
                                    break;
                                }
                            }
                            // The card-model fallback is the same as in the other branches. Here
                            // the model is CARD_2070_MIX_GEN3, so the model 1 and 4 arms apply
                            // only if that enum member has one of those values.
                            if (!tempflag)
                            {
                                switch (Global.ScanSlot1CardModel[3])
                                {
                                    case 1:
                                        if (index < 20)
                                        {
                                            Global.ScanSlot1ChannelParameter[3, index].Function = (int)Global.INST_MESAURE_FUNCTION.VOLT_DC;
                                        }
                                        else
                                        {
                                            Global.ScanSlot1ChannelParameter[3, index].Function = (int)Global.INST_MESAURE_FUNCTION.CURR_DC;
                                        }
                                        break;
                                    case 4:
                                        if (index >= 8)
                                        {
                                            Global.ScanSlot1ChannelParameter[3, index].Function = (int)Global.INST_MESAURE_FUNCTION.CURR_DC;
                                        }
                                        else
                                        {
                                            Global.ScanSlot1ChannelParameter[3, index].Function = (int)Global.INST_MESAURE_FUNCTION.VOLT_DC;
                                        }
                                        break;
                                    default:
                                        Global.ScanSlot1ChannelParameter[3, index].Function = (int)Global.INST_MESAURE_FUNCTION.VOLT_DC;
                                        break;

                                }
                            }
                            // The same guard as the 2012B branch: no running scan on instrument 3,
                            // no demo mode, and a changed Function.
                            if (!Global.ScanStartFlag[3] && !Global.DemoTest && (tempInt != Global.ScanSlot1ChannelParameter[3, index].Function))
                            {
                                if (Global.ScanSlot1ChannelParameter[3, index].Function == 1)
                                {
                                    Global.ScanSwitchOnOff[3] = true;
                                }
                                else
                                {
                                    Global.ScanSwitchOnOff[3] = false;
                                }
                                Global.ScanSwitchChannelLabelString[3] = Global.ScanSlot1ChannelParameter[3, index].Label;
                                Global.ScanSwitchChannelString[3] = Global.ScanSlot1ChannelParameter[3, index].CardNumberStr;
                                Global.ScanSwitchChannel[3] = Global.ScanSlot1ChannelParameter[3, index].CardNumber;
                                // The request is handed to worker 4 and the UI thread waits, still
                                // pumping messages, until the worker moves SetupFlag off
                                // THREAD_SWITCH.
                                ThreadWorker4.SetupFlag = (int)Global.THREAD.THREAD_SWITCH;
                                if (ThreadWorker4.PauseFlag)
                                {
                                    Global.wk4.Resume();
                                }
                                while (ThreadWorker4.SetupFlag == (int)Global.THREAD.THREAD_SWITCH)
                                {
                                    Application.DoEvents();
                                }
                            }

                            // Range, speed and scaling are fixed for this card as they are for the
                            // 2012B: "NONE" with index 0, and scaling off.
                            Global.ScanSlot1ChannelParameter[3, index].RangeStr = "NONE";
                            tempflag = false;
                            if (!tempflag)
                            {
                                Global.ScanSlot1ChannelParameter[3, index].Range = 0;
                            }
                            Global.ScanSlot1ChannelParameter[3, index].SpeedStr = "NONE";
                            tempflag = false;
                            if (!tempflag)
                            {
                                Global.ScanSlot1ChannelParameter[3, index].Speed = 0;
                            }
                            bool_temp = false;
                            Global.ScanSlot1ChannelParameter[3, index].ScaleEnable = bool_temp;
                            Global.ScanSlot1ChannelParameter[3, index].MathMValue = Slot1dataGridView4.Rows[index].Cells[8].Value.ToString();
                            Global.ScanSlot1ChannelParameter[3, index].MathBValue = Slot1dataGridView4.Rows[index].Cells[9].Value.ToString();
                            Global.ScanSlot1ChannelParameter[3, index].MathUnit = Slot1dataGridView4.Rows[index].Cells[10].Value.ToString();
                            combo = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[index].Cells[11];
                            // Alarm mode and output are fixed to off and the first output, while
                            // the limit, math and note texts are still copied from the grid.
                            Global.ScanSlot1ChannelParameter[3, index].AlarmModeStr = "OFF";
                            Global.ScanSlot1ChannelParameter[3, index].AlarmMode = (int)Global.CH_OUT_ALARM.ALARM_NEVER;
                            Global.ScanSlot1ChannelParameter[3, index].AlarmLowValue = Slot1dataGridView4.Rows[index].Cells[12].Value.ToString();
                            Global.ScanSlot1ChannelParameter[3, index].AlarmHighValue = Slot1dataGridView4.Rows[index].Cells[13].Value.ToString();
                            combo = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[index].Cells[14];
                            Global.ScanSlot1ChannelParameter[3, index].AlarmOutStr = "Alarm1";
                            Global.ScanSlot1ChannelParameter[3, index].AlarmOut = (int)Global.CH_DO_OUT.ALARM1;
                            Global.ScanSlot1ChannelParameter[3, index].Note = Slot1dataGridView4.Rows[index].Cells[16].Value.ToString();
                        }
                    }
                    // The flag is set whenever en is true and parsing reached this point, even
                    // when no branch matched the card model. An exception skips it, so the flag
                    // stays as it was after a failed parse.
                    Global.ScanSlot1ChParaPaserOkFlag[3] = true;
                }
                // The enabled-channel list is rebuilt on the UI thread on every call, including en
                // false, from whatever is now in the global parameters.
                this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString4), new object[] { true });

                // Slot4dataGridView4 is enabled only when at least one of slots 1, 2 and 3 of
                // instrument 3 has an enabled channel. Slot 1's count was rebuilt above, and the
                // counts of slots 2 and 3 are read as they stand.
                if (Global.ScanSlot1EnableTotalChannel[3] == 0 && Global.ScanSlot2EnableTotalChannel[3] == 0 && Global.ScanSlot3EnableTotalChannel[3] == 0)
                {
                    Slot4dataGridView4.Enabled = false;
                }
                else
                {
                    Slot4dataGridView4.Enabled = true;
                }
            }
            catch (Exception err)
            {
                // The error text is shown with a title in the current language, and unknown
                // language codes fall back to English like everywhere else. The exception is not
                // rethrown, so the caller sees a normal return.
                switch (Global.Languare)
                {
                    case (int)Global.File_Language.English:
                    default:
                        MessageBox.Show(err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.File_Language.HanyuPinyin:
                        MessageBox.Show(err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.File_Language.SimpleChinese:
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // TopMost is set and then cleared at once, through the UI thread, to bring the
                // form to the front after the message box without leaving it always on top.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
            // This also runs after a caught exception, so the tab the user had open is always
            // selected again, even though index 3 was forced at the start.
            InstrumentTabControl.SelectedIndex = selectpage;
        }
        #endregion
    }
}
