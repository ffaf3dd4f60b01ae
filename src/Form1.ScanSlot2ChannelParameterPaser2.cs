/*
 * Copies the per-channel settings shown in the second instrument's slot-2 grid into
 * Global.ScanSlot2ChannelParameter[1, ...], turning each displayed combo text back into an index
 * into a lookup table. For cards that pass the first model test, every column is read row by row,
 * and then a second pass forces off and disables the partner row of each channel that uses one of
 * the paired measurement modes. The U3251A and U3531A cards instead get fixed defaults, plus a
 * relay switch request that is handed to ThreadWorker2 and waited on whenever a row's function
 * changed while no scan is running. Afterwards, the enabled-channel list is rebuilt, the slot-4
 * grid is enabled only if some slot has channels on, and the tab the user had selected is put
 * back. Any exception is shown in a message box in the current language instead of being passed to
 * the caller.
 */
using System;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1
    {
        /// <summary>
        /// When en is false, no parsing happens, and only the channel-list refresh and the slot-4
        /// grid enable logic after the branches run. Every Global table is indexed with [1, ...],
        /// so this routine reads and writes only the second instrument's entries, and every grid
        /// access goes to Slot2dataGridView2. The method touches grid cells directly but reaches
        /// some UI helpers through this.Invoke, which runs the delegate on the form's thread and
        /// blocks until it returns.
        /// </summary>
        private void ScanSlot2ChannelParameterPaser2(bool en)
        {
            // Scratch flag that is reused many times: first it holds each checkbox value, then it
            // acts as the "text was found" marker for each table lookup. It is reset to false
            // before every search, so a result from one column never carries into the next.
            bool tempyearbool;
            // Holds a matrix row's Function value from before this parse, so a relay switch is
            // requested only when the newly parsed function differs from it.
            int fcse = 0;
            // Saved here so the final statement can restore the user's tab, even after an
            // exception has been caught.
            int controlIndex = InstrumentTabControl.SelectedIndex;
            try
            {
                // A null Parent means the page is not currently in the tab control. Attaching it
                // first gives the control a page that the next line can select.
                if (Instrument2TabPage.Parent == null)
                {
                    Instrument2TabPage.Parent = this.InstrumentTabControl;
                }
                // The change of selected tab lasts only for the duration of this method, because
                // the index saved above is written back at the very end.
                InstrumentTabControl.SelectedIndex = 1;
                if (en)
                {
                    // Model values 0, 2 and 7, and slots that report no channels, skip the full
                    // column parse. The U3251A and U3531A branches below are reached only when
                    // this combined test fails.
                    if ((Global.ScanSlot2CardModel[1] != 0) && (Global.ScanSlot2CardModel[1] != 2) && (Global.ScanSlot2CardModel[1] != 7) && (Global.ScanSlot2TotalChannel[1] > 0))
                    {
                        // The enabled count is rebuilt from zero on every call. It goes up once
                        // for each ticked row, and the partner pass below may lower it again.
                        Global.ScanSlot2EnableTotalChannel[1] = 0;
                        // Row i of the grid maps to channel i of the parameter table, so the grid
                        // must have at least ScanSlot2TotalChannel[1] rows for this loop to
                        // finish.
                        for (int i = 0; i < Global.ScanSlot2TotalChannel[1]; i++)
                        {
                            // Column 0 holds the channel on/off checkbox.
                            DataGridViewCheckBoxCell VCHONdataGridViewCheckBoxCell2 = (DataGridViewCheckBoxCell)Slot2dataGridView2.Rows[i].Cells[0];
                            // EditedFormattedValue includes an edit that has not yet been
                            // committed, so a box the user has just clicked is counted as it
                            // currently appears.
                            tempyearbool = Convert.ToBoolean(VCHONdataGridViewCheckBoxCell2.EditedFormattedValue);
                            Global.ScanSlot2ChannelParameter[1, i].CH_On = tempyearbool;
                            if (Global.ScanSlot2ChannelParameter[1, i].CH_On == true)
                            {
                                Global.ScanSlot2EnableTotalChannel[1]++;
                            }
                            // Column 1 is the channel number text. It is stored both as text and
                            // as a parsed integer.
                            Global.ScanSlot2ChannelParameter[1, i].CardNumberStr = Slot2dataGridView2.Rows[i].Cells[1].Value.ToString();
                            // Int32.Parse throws on text that is not a whole number. That jumps to
                            // the catch block, so the remaining rows are left unparsed and
                            // ScanSlot2ChParaPaserOkFlag is not set.
                            Global.ScanSlot2ChannelParameter[1, i].CardNumber = Int32.Parse(Global.ScanSlot2ChannelParameter[1, i].CardNumberStr);
                            // A cell whose Value is null makes ToString throw here and in the
                            // similar reads below, which also ends in the catch block.
                            Global.ScanSlot2ChannelParameter[1, i].Label = Slot2dataGridView2.Rows[i].Cells[2].Value.ToString();
                            // Column 3 is the function combo. Its text is taken from the cell
                            // style's NullValue rather than from Value, so the selection has to be
                            // kept there for this parse to see it.
                            DataGridViewComboBoxCell dataGridViewComboBoxCell17 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[3];
                            Global.ScanSlot2ChannelParameter[1, i].FunctionStr = (string)dataGridViewComboBoxCell17.Style.NullValue;
                            string[] setString = null;
                            // The function list is chosen to match the user interface language. An
                            // unknown language value falls back to the English list.
                            switch (Global.Languare)
                            {
                                case (int)ControlStatus.TRADITION_CHINESE:
                                    setString = FunctionCHTString;
                                    break;
                                case (int)ControlStatus.SIMPLE_CHINESE:
                                    setString = FunctionCHSString;
                                    break;
                                case (int)ControlStatus.ENGLISH:
                                default:
                                    setString = FunctionString;
                                    break;
                            }
                            tempyearbool = false;
                            // Function becomes the position j of the matching entry. This means
                            // every localized list must keep its entries in the same order as the
                            // FunctionType values. For example, a text that matches setString[3]
                            // gives Function 3. The match ignores case under the current culture,
                            // and the first match wins.
                            for (int j = 0; j < setString.Length; j++)
                            {
                                if (Global.ScanSlot2ChannelParameter[1, i].FunctionStr.Equals(setString[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    tempyearbool = true;
                                    Global.ScanSlot2ChannelParameter[1, i].Function = j;
                                    break;
                                }
                            }
                            // Fallback used when no entry matches: U3501A rows 0 to 19 become VOLT
                            // and later rows become CURR, U3530 rows 0 to 7 become VOLT and later
                            // rows become CURR, and every other card becomes VOLT. For example, an
                            // unmatched text on U3530 row 10 gives CURR.
                            if (!tempyearbool)
                            {
                                switch (Global.ScanSlot2CardModel[1])
                                {
                                    case (int)MultiplexerModelType.U3501A:
                                        if (i < 20)
                                        {
                                            Global.ScanSlot2ChannelParameter[1, i].Function = (int)FunctionType.VOLT;
                                        }
                                        else
                                        {
                                            Global.ScanSlot2ChannelParameter[1, i].Function = (int)FunctionType.CURR;
                                        }
                                        break;
                                    case (int)MultiplexerModelType.U3530:
                                        if (i < 8)
                                        {
                                            Global.ScanSlot2ChannelParameter[1, i].Function = (int)FunctionType.VOLT;
                                        }
                                        else
                                        {
                                            Global.ScanSlot2ChannelParameter[1, i].Function = (int)FunctionType.CURR;
                                        }
                                        break;
                                    default:
                                        Global.ScanSlot2ChannelParameter[1, i].Function = (int)FunctionType.VOLT;
                                        break;
                                }
                            }
                            // Column 4 is the range combo, which is read through NullValue in the
                            // same way as the function.
                            DataGridViewComboBoxCell VCHRnageCboxdataGridViewCellStyle2 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[4];
                            Global.ScanSlot2ChannelParameter[1, i].RangeStr = (string)VCHRnageCboxdataGridViewCellStyle2.Style.NullValue;
                            tempyearbool = false;
                            // The range table is picked by the function just parsed, and the range
                            // tables do not depend on the language. TEMP, STRAIN and any other
                            // function that is not listed skip the search entirely, so they end
                            // with Range 0.
                            switch (Global.ScanSlot2ChannelParameter[1, i].Function)
                            {
                                case (int)FunctionType.VOLT:
                                    for (int j = 0; j < DCVRangeString.Length; j++)
                                    {
                                        // The index j of the matching entry becomes Range, so each
                                        // range table's order defines the numeric code that is
                                        // stored.
                                        if (Global.ScanSlot2ChannelParameter[1, i].RangeStr.Equals(DCVRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[1, i].Range = j;
                                            tempyearbool = true;
                                            break;
                                        }
                                    }
                                    break;
                                case (int)FunctionType.AC_VOLT:
                                case (int)FunctionType.FREQ:
                                case (int)FunctionType.PERIOD:
                                    for (int j = 0; j < ACVRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[1, i].RangeStr.Equals(ACVRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[1, i].Range = j;
                                            tempyearbool = true;
                                            break;
                                        }
                                    }
                                    break;
                                case (int)FunctionType.RESI:
                                case (int)FunctionType.FRESI:
                                    for (int j = 0; j < OHMRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[1, i].RangeStr.Equals(OHMRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[1, i].Range = j;
                                            tempyearbool = true;
                                            break;
                                        }
                                    }
                                    break;
                                case (int)FunctionType.CURR:
                                    for (int j = 0; j < DCIRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[1, i].RangeStr.Equals(DCIRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[1, i].Range = j;
                                            tempyearbool = true;
                                            break;
                                        }
                                    }
                                    break;
                                case (int)FunctionType.AC_CURR:
                                    for (int j = 0; j < ACIRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[1, i].RangeStr.Equals(ACIRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[1, i].Range = j;
                                            tempyearbool = true;
                                            break;
                                        }
                                    }
                                    break;
                                case (int)FunctionType.CAP:
                                    for (int j = 0; j < CAPRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[1, i].RangeStr.Equals(CAPRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[1, i].Range = j;
                                            tempyearbool = true;
                                            break;
                                        }
                                    }
                                    break;
                            }
                            // Any range text that is not found falls back to index 0. For example,
                            // a VOLT row whose text is not in DCVRangeString gets the first DC
                            // voltage range.
                            if (!tempyearbool)
                            {
                                Global.ScanSlot2ChannelParameter[1, i].Range = 0;
                            }
                            // Column 5 is the speed combo. Column 6 is not read by this routine.
                            DataGridViewComboBoxCell VCHSPDEINTEGdataGridViewCellStyle5 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[5];
                            Global.ScanSlot2ChannelParameter[1, i].SpeedStr = (string)VCHSPDEINTEGdataGridViewCellStyle5.Style.NullValue;
                            tempyearbool = false;
                            // TEMP and STRAIN share the DC speed table with VOLT, CURR, RESI and
                            // FRESI. AC functions use the AC table, FREQ and PERIOD use the
                            // frequency table, and CAP or any other unlisted function keeps Speed
                            // 0 through the fallback below.
                            switch (Global.ScanSlot2ChannelParameter[1, i].Function)
                            {
                                case (int)FunctionType.VOLT:
                                case (int)FunctionType.CURR:
                                case (int)FunctionType.RESI:
                                case (int)FunctionType.FRESI:
                                case (int)FunctionType.TEMP:
                                case (int)FunctionType.STRAIN:
                                    for (int j = 0; j < DCSpeedString.Length; j++)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[1, i].SpeedStr.Equals(DCSpeedString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[1, i].Speed = j;
                                            tempyearbool = true;
                                            break;
                                        }
                                    }
                                    break;
                                case (int)FunctionType.AC_VOLT:
                                case (int)FunctionType.AC_CURR:
                                    for (int j = 0; j < ACSpeedString.Length; j++)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[1, i].SpeedStr.Equals(ACSpeedString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[1, i].Speed = j;
                                            tempyearbool = true;
                                            break;
                                        }
                                    }
                                    break;
                                case (int)FunctionType.FREQ:
                                case (int)FunctionType.PERIOD:
                                    for (int j = 0; j < FREQSpeedString.Length; j++)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[1, i].SpeedStr.Equals(FREQSpeedString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[1, i].Speed = j;
                                            tempyearbool = true;
                                            break;
                                        }
                                    }
                                    break;
                            }
                            if (!tempyearbool)
                            {
                                // An unmatched speed text falls back to the first entry of its
                                // table, and unlisted functions get 0 as well.
                                Global.ScanSlot2ChannelParameter[1, i].Speed = 0;
                            }
                            // Column 7 is the scaling checkbox, which is read through
                            // EditedFormattedValue so that an uncommitted tick counts.
                            DataGridViewCheckBoxCell VCHMATHQdataGridViewCheckBoxCell2 = (DataGridViewCheckBoxCell)Slot2dataGridView2.Rows[i].Cells[7];
                            tempyearbool = Convert.ToBoolean(VCHMATHQdataGridViewCheckBoxCell2.EditedFormattedValue);
                            Global.ScanSlot2ChannelParameter[1, i].ScaleEnable = tempyearbool;
                            // Columns 8, 9 and 10 hold the scaling factor, the offset and the
                            // unit. They are stored as raw text and are not parsed here, so a
                            // malformed number passes through unchecked.
                            Global.ScanSlot2ChannelParameter[1, i].MathMValue = Slot2dataGridView2.Rows[i].Cells[8].Value.ToString();
                            Global.ScanSlot2ChannelParameter[1, i].MathBValue = Slot2dataGridView2.Rows[i].Cells[9].Value.ToString();
                            Global.ScanSlot2ChannelParameter[1, i].MathUnit = Slot2dataGridView2.Rows[i].Cells[10].Value.ToString();
                            // Column 11 is the alarm mode combo, which is read through NullValue.
                            DataGridViewComboBoxCell dataGridViewComboBoxCell21 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[11];
                            Global.ScanSlot2ChannelParameter[1, i].AlarmModeStr = (string)dataGridViewComboBoxCell21.Style.NullValue;
                            // Here the text is compared with == against a localized table, which
                            // is an exact, case-sensitive match, unlike the case-insensitive
                            // Equals used for the function, range and speed. Each table is indexed
                            // by an AlarmType value, so entry order must follow that enum. Text
                            // that matches nothing becomes OFF.
                            switch (Global.Languare)
                            {
                                case (int)ControlStatus.ENGLISH:
                                default:
                                    if (Global.ScanSlot2ChannelParameter[1, i].AlarmModeStr == AlarmModeString[(int)AlarmType.OFF])
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmMode = (int)AlarmType.OFF;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[1, i].AlarmModeStr == AlarmModeString[(int)AlarmType.LOW])
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmMode = (int)AlarmType.LOW;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[1, i].AlarmModeStr == AlarmModeString[(int)AlarmType.HIGH])
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmMode = (int)AlarmType.HIGH;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[1, i].AlarmModeStr == AlarmModeString[(int)AlarmType.HIGH_AND_LOW])
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmMode = (int)AlarmType.HIGH_AND_LOW;
                                    }
                                    else
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmMode = (int)AlarmType.OFF;
                                    }
                                    break;
                                case (int)ControlStatus.TRADITION_CHINESE:
                                    if (Global.ScanSlot2ChannelParameter[1, i].AlarmModeStr == AlarmModeCHTString[(int)AlarmType.OFF])
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmMode = (int)AlarmType.OFF;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[1, i].AlarmModeStr == AlarmModeCHTString[(int)AlarmType.LOW])
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmMode = (int)AlarmType.LOW;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[1, i].AlarmModeStr == AlarmModeCHTString[(int)AlarmType.HIGH])
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmMode = (int)AlarmType.HIGH;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[1, i].AlarmModeStr == AlarmModeCHTString[(int)AlarmType.HIGH_AND_LOW])
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmMode = (int)AlarmType.HIGH_AND_LOW;
                                    }
                                    else
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmMode = (int)AlarmType.OFF;
                                    }
                                    break;
                                case (int)ControlStatus.SIMPLE_CHINESE:
                                    if (Global.ScanSlot2ChannelParameter[1, i].AlarmModeStr == AlarmModeCHSString[(int)AlarmType.OFF])
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmMode = (int)AlarmType.OFF;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[1, i].AlarmModeStr == AlarmModeCHSString[(int)AlarmType.LOW])
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmMode = (int)AlarmType.LOW;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[1, i].AlarmModeStr == AlarmModeCHSString[(int)AlarmType.HIGH])
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmMode = (int)AlarmType.HIGH;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[1, i].AlarmModeStr == AlarmModeCHSString[(int)AlarmType.HIGH_AND_LOW])
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmMode = (int)AlarmType.HIGH_AND_LOW;
                                    }
                                    else
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmMode = (int)AlarmType.OFF;
                                    }
                                    break;
                            }
                            // Columns 12 and 13 are the low and high alarm limits, which are kept
                            // as raw text.
                            Global.ScanSlot2ChannelParameter[1, i].AlarmLowValue = Slot2dataGridView2.Rows[i].Cells[12].Value.ToString();
                            Global.ScanSlot2ChannelParameter[1, i].AlarmHighValue = Slot2dataGridView2.Rows[i].Cells[13].Value.ToString();
                            // Column 14 is the alarm output combo.
                            DataGridViewComboBoxCell dataGridViewComboBoxCell35 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[14];
                            Global.ScanSlot2ChannelParameter[1, i].AlarmOutStr = (string)dataGridViewComboBoxCell35.Style.NullValue;
                            // The alarm output is matched with exact == comparison against the
                            // table for the current language, which is indexed by AlarmOutType.
                            // Unmatched text falls back to ALARM1.
                            switch (Global.Languare)
                            {
                                case (int)ControlStatus.ENGLISH:
                                default:
                                    if (Global.ScanSlot2ChannelParameter[1, i].AlarmOutStr == AlarmOutString[(int)AlarmOutType.ALARM1])
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmOut = (int)AlarmOutType.ALARM1;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[1, i].AlarmOutStr == AlarmOutString[(int)AlarmOutType.ALARM2])
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmOut = (int)AlarmOutType.ALARM2;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[1, i].AlarmOutStr == AlarmOutString[(int)AlarmOutType.ALARM3])
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmOut = (int)AlarmOutType.ALARM3;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[1, i].AlarmOutStr == AlarmOutString[(int)AlarmOutType.ALARM4])
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmOut = (int)AlarmOutType.ALARM4;
                                    }
                                    else
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmOut = (int)AlarmOutType.ALARM1;
                                    }
                                    break;
                                case (int)ControlStatus.TRADITION_CHINESE:
                                    if (Global.ScanSlot2ChannelParameter[1, i].AlarmOutStr == AlarmOutCHTString[(int)AlarmOutType.ALARM1])
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmOut = (int)AlarmOutType.ALARM1;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[1, i].AlarmOutStr == AlarmOutCHTString[(int)AlarmOutType.ALARM2])
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmOut = (int)AlarmOutType.ALARM2;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[1, i].AlarmOutStr == AlarmOutCHTString[(int)AlarmOutType.ALARM3])
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmOut = (int)AlarmOutType.ALARM3;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[1, i].AlarmOutStr == AlarmOutCHTString[(int)AlarmOutType.ALARM4])
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmOut = (int)AlarmOutType.ALARM4;
                                    }
                                    else
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmOut = (int)AlarmOutType.ALARM1;
                                    }
                                    break;
                                case (int)ControlStatus.SIMPLE_CHINESE:
                                    if (Global.ScanSlot2ChannelParameter[1, i].AlarmOutStr == AlarmOutCHSString[(int)AlarmOutType.ALARM1])
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmOut = (int)AlarmOutType.ALARM1;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[1, i].AlarmOutStr == AlarmOutCHSString[(int)AlarmOutType.ALARM2])
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmOut = (int)AlarmOutType.ALARM2;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[1, i].AlarmOutStr == AlarmOutCHSString[(int)AlarmOutType.ALARM3])
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmOut = (int)AlarmOutType.ALARM3;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[1, i].AlarmOutStr == AlarmOutCHSString[(int)AlarmOutType.ALARM4])
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmOut = (int)AlarmOutType.ALARM4;
                                    }
                                    else
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i].AlarmOut = (int)AlarmOutType.ALARM1;
                                    }
                                    break;
                            }
                            // Column 16 is the note text. Column 15 is not read by this routine.
                            Global.ScanSlot2ChannelParameter[1, i].Note = Slot2dataGridView2.Rows[i].Cells[16].Value.ToString();
                        }
                        // Partner pass, run only for these four card models. Each of the first
                        // tempL channels is paired with channel i + tempL, and both the data and
                        // the grid row of that partner depend on the primary channel's settings.
                        if ((Global.ScanSlot2CardModel[1] == (int)MultiplexerModelType.U3501A) ||
                            (Global.ScanSlot2CardModel[1] == (int)MultiplexerModelType.U3503A) ||
                                (Global.ScanSlot2CardModel[1] == (int)MultiplexerModelType.U3520) ||
                                    (Global.ScanSlot2CardModel[1] == (int)MultiplexerModelType.U3530))
                        {
                            // Offset between a primary channel and its partner. For example, on
                            // U3520 tempL is 8, so channel 2 is paired with channel 10. On U3530
                            // tempL is 4, so channel 1 is paired with channel 5. The switch covers
                            // the same four models as the if, so tempL is never 0 here.
                            int tempL = 0;
                            switch (Global.ScanSlot2CardModel[1])
                            {
                                case (int)MultiplexerModelType.U3501A:
                                    tempL = 10;
                                    break;
                                case (int)MultiplexerModelType.U3503A:
                                    tempL = 10;
                                    break;
                                case (int)MultiplexerModelType.U3520:
                                    tempL = 8;
                                    break;
                                case (int)MultiplexerModelType.U3530:
                                    tempL = 4;
                                    break;
                            }
                            // This local is separate from the one inside the row loop. It is
                            // needed so the partner's function cell can be given text in the
                            // current language.
                            string[] setString = null;
                            switch (Global.Languare)
                            {
                                case (int)ControlStatus.ENGLISH:
                                    setString = FunctionString;
                                    break;
                                case (int)ControlStatus.TRADITION_CHINESE:
                                    setString = FunctionCHTString;
                                    break;
                                case (int)ControlStatus.SIMPLE_CHINESE:
                                    setString = FunctionCHSString;
                                    break;
                                default:
                                    setString = FunctionString;
                                    break;
                            }
                            // Only rows 0 to tempL - 1 are examined, and they affect rows tempL to
                            // 2 * tempL - 1. Both the parameter table and the grid must therefore
                            // have at least 2 * tempL channels. Rows from 2 * tempL onward are not
                            // touched.
                            for (int i = 0; i < tempL; i++)
                            {
                                // The partner is claimed when the primary channel is on and uses
                                // FRESI, or TEMP with an FTHER or FRTD sensor, or STRAIN with
                                // sense method 1 and sense config 1. A primary channel that is off
                                // never claims its partner, even if its mode matches.
                                if (((Global.ScanSlot2ChannelParameter[1, i].Function == (int)FunctionType.FRESI) ||
                                        ((Global.ScanSlot2ChannelParameter[1, i].Function == (int)FunctionType.TEMP) && ((Global.ScanSlot2ChannelParameter[1, i].TempType == (int)SEN_TYPE.FTHER) || (Global.ScanSlot2ChannelParameter[1, i].TempType == (int)SEN_TYPE.FRTD))) ||
                                            ((Global.ScanSlot2ChannelParameter[1, i].Function == (int)FunctionType.STRAIN) && (Global.ScanSlot2ChannelParameter[1, i].StrainSenseMethod == 1) && (Global.ScanSlot2ChannelParameter[1, i].StrainSenseConfig == 1)))
                                                && (Global.ScanSlot2ChannelParameter[1, i].CH_On == true))
                                {
                                    // The partner's on state is checked before it is cleared, so
                                    // the enabled count drops only for a partner that was actually
                                    // counted in the row loop. This keeps the count equal to the
                                    // number of rows left on.
                                    if (Global.ScanSlot2ChannelParameter[1, i + tempL].CH_On) Global.ScanSlot2EnableTotalChannel[1]--;
                                    // The partner is forced off in the data regardless of what its
                                    // checkbox showed in the row loop above.
                                    Global.ScanSlot2ChannelParameter[1, i + tempL].CH_On = false;
                                    // Column 3 of the partner row is the function combo, which is
                                    // updated only in the FRESI case below.
                                    DataGridViewComboBoxCell VCHFUNCdataGridViewCellStyle1 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i + tempL].Cells[3];
                                    // The partner's function or sensor setting is rewritten to the
                                    // plain counterpart of the primary's mode. Only one of these
                                    // cases applies, in the same order as the claim test above.
                                    if (Global.ScanSlot2ChannelParameter[1, i].Function == (int)FunctionType.FRESI)
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i + tempL].Function = (int)FunctionType.RESI;
                                        // Writing the combo text as well as the data means the
                                        // next call to this parser reads RESI back from the grid
                                        // for that partner row.
                                        VCHFUNCdataGridViewCellStyle1.Style.NullValue = setString[(int)FunctionType.RESI];
                                    }
                                    else if ((Global.ScanSlot2ChannelParameter[1, i].Function == (int)FunctionType.TEMP) && (Global.ScanSlot2ChannelParameter[1, i].TempType == (int)SEN_TYPE.FTHER))
                                    {
                                        // Only the stored sensor type changes for a temperature
                                        // partner, and no grid cell is written in this case.
                                        Global.ScanSlot2ChannelParameter[1, i + tempL].TempType = (int)SEN_TYPE.THER;
                                    }
                                    else if ((Global.ScanSlot2ChannelParameter[1, i].Function == (int)FunctionType.TEMP) && (Global.ScanSlot2ChannelParameter[1, i].TempType == (int)SEN_TYPE.FRTD))
                                    {
                                        Global.ScanSlot2ChannelParameter[1, i + tempL].TempType = (int)SEN_TYPE.RTD;
                                    }
                                    else if ((Global.ScanSlot2ChannelParameter[1, i].Function == (int)FunctionType.STRAIN) && (Global.ScanSlot2ChannelParameter[1, i].StrainSenseMethod == 1) &&
                                                (Global.ScanSlot2ChannelParameter[1, i].StrainSenseConfig == 1))
                                    {
                                        // For strain, the partner's sense config is reset to 0 so
                                        // it no longer matches the config-1 claim test.
                                        Global.ScanSlot2ChannelParameter[1, i + tempL].StrainSenseConfig = 0;
                                    }
                                    // The partner row is disabled on the form's thread, and the
                                    // call waits until that is done.
                                    this.Invoke(new Slot2DataGridViewDisableHandler(Slot2DataGridViewDisable2), new object[] { i + tempL });
                                }
                                else
                                {
                                    // A primary channel that does not claim its partner re-enables
                                    // the partner row. The partner's CH_On keeps the value that
                                    // was read from its checkbox in the row loop.
                                    this.Invoke(new Slot2DataGridViewEnableHandler(Slot2DataGridViewEnable2), new object[] { i + tempL });
                                }
                            }
                        }
                    }
                    else if (Global.ScanSlot2CardModel[1] == (int)MultiplexerModelType.U3251A)
                    {
                        // For U3251A, the count is set to 0 and every row's CH_On is forced false,
                        // so these rows never add to the enabled count. Whether the slot-4 grid is
                        // enabled then depends on slots 1 and 3.
                        Global.ScanSlot2EnableTotalChannel[1] = 0;
                        // A fixed 32 rows are read here, independent of ScanSlot2TotalChannel[1],
                        // so the grid must have at least 32 rows.
                        for (int i = 0; i < 32; i++)
                        {
                            tempyearbool = false;
                            Global.ScanSlot2ChannelParameter[1, i].CH_On = tempyearbool;
                            Global.ScanSlot2ChannelParameter[1, i].CardNumberStr = Slot2dataGridView2.Rows[i].Cells[1].Value.ToString();
                            Global.ScanSlot2ChannelParameter[1, i].CardNumber = Int32.Parse(Global.ScanSlot2ChannelParameter[1, i].CardNumberStr);
                            Global.ScanSlot2ChannelParameter[1, i].Label = Slot2dataGridView2.Rows[i].Cells[2].Value.ToString();
                            DataGridViewComboBoxCell dataGridViewComboBoxCell50 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[3];
                            Global.ScanSlot2ChannelParameter[1, i].FunctionStr = (string)dataGridViewComboBoxCell50.Style.NullValue;
                            string[] setString;
                            // The texts "ON" and "OFF" select the English matrix list whatever the
                            // language is. Any other text is looked up in the list for the current
                            // language.
                            if ((dataGridViewComboBoxCell50.Style.NullValue == "ON") || (dataGridViewComboBoxCell50.Style.NullValue == "OFF"))
                            {
                                setString = MatrixFunctionString;
                            }
                            else
                            {
                                switch (Global.Languare)
                                {
                                    case (int)ControlStatus.TRADITION_CHINESE:
                                        setString = MatrixFunctionCHTString;
                                        break;
                                    case (int)ControlStatus.SIMPLE_CHINESE:
                                        setString = MatrixFunctionCHSString;
                                        break;
                                    case (int)ControlStatus.ENGLISH:
                                    default:
                                        setString = MatrixFunctionString;
                                        break;
                                }
                            }
                            tempyearbool = false;
                            // The previous function is captured before the lookup overwrites it,
                            // because the relay request below fires only on a change.
                            fcse = Global.ScanSlot2ChannelParameter[1, i].Function;
                            for (int j = 0; j < setString.Length; j++)
                            {
                                if (Global.ScanSlot2ChannelParameter[1, i].FunctionStr.Equals(setString[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    tempyearbool = true;
                                    Global.ScanSlot2ChannelParameter[1, i].Function = j;
                                    break;
                                }
                            }
                            // Because this branch handles only U3251A, an unmatched text reaches
                            // the default case of the switch and becomes VOLT.
                            if (!tempyearbool)
                            {
                                switch (Global.ScanSlot2CardModel[1])
                                {
                                    case (int)MultiplexerModelType.U3501A:
                                        if (i < 20)
                                        {
                                            Global.ScanSlot2ChannelParameter[1, i].Function = (int)FunctionType.VOLT;
                                        }
                                        else
                                        {
                                            Global.ScanSlot2ChannelParameter[1, i].Function = (int)FunctionType.CURR;
                                        }
                                        break;
                                    case (int)MultiplexerModelType.U3530:
                                        if (i < 8)
                                        {
                                            Global.ScanSlot2ChannelParameter[1, i].Function = (int)FunctionType.VOLT;
                                        }
                                        else
                                        {
                                            Global.ScanSlot2ChannelParameter[1, i].Function = (int)FunctionType.CURR;
                                        }
                                        break;
                                    default:
                                        Global.ScanSlot2ChannelParameter[1, i].Function = (int)FunctionType.VOLT;
                                        break;
                                }
                            }
                            // A relay switch is requested only when instrument index 1 is not
                            // scanning, demo mode is off, and the row's function actually changed.
                            // For example, a row parsed as VOLT that was something else before
                            // gives ScanSwitchOnOff true, and every other new value gives false.
                            if ((!Global.ScanStartFlag[1]) && (!Global.DemoTest) && (fcse != Global.ScanSlot2ChannelParameter[1, i].Function))
                            {
                                if (Global.ScanSlot2ChannelParameter[1, i].Function == (int)FunctionType.VOLT)
                                {
                                    Global.ScanSwitchOnOff[1] = true;
                                }
                                else
                                {
                                    Global.ScanSwitchOnOff[1] = false;
                                }
                                // The label, channel text and channel number of this row describe
                                // the request. They are filled in before SetupFlag is raised, so
                                // the request is complete by the time the flag is seen.
                                Global.ScanSwitchChannelLabelString[1] = Global.ScanSlot2ChannelParameter[1, i].Label;
                                Global.ScanSwitchChannelString[1] = Global.ScanSlot2ChannelParameter[1, i].CardNumberStr;
                                Global.ScanSwitchChannel[1] = Global.ScanSlot2ChannelParameter[1, i].CardNumber;
                                // Handshake with ThreadWorker2: the flag is raised, the worker is
                                // resumed if it is paused, and then this thread waits.
                                ThreadWorker2.SetupFlag = (int)SetupType.SWITCH_RELAY;
                                if (ThreadWorker2.PauseFlag)
                                {
                                    Global.wk2.Resume();
                                }
                                // The wait spins until ThreadWorker2 changes SetupFlag away from
                                // SWITCH_RELAY, calling DoEvents so the window keeps handling
                                // messages in the meantime. If the flag never changes, this loop
                                // does not return. Rows are switched one at a time, because the
                                // next row is parsed only after the wait ends.
                                while (ThreadWorker2.SetupFlag == (int)SetupType.SWITCH_RELAY)
                                {
                                    System.Windows.Forms.Application.DoEvents();
                                }
                            }
                            // Matrix rows carry no range or speed, so both are stored as "NONE"
                            // with index 0.
                            Global.ScanSlot2ChannelParameter[1, i].RangeStr = "NONE";
                            tempyearbool = false;
                            if (!tempyearbool)
                            {
                                Global.ScanSlot2ChannelParameter[1, i].Range = 0;
                            }
                            Global.ScanSlot2ChannelParameter[1, i].SpeedStr = "NONE";
                            tempyearbool = false;
                            if (!tempyearbool)
                            {
                                Global.ScanSlot2ChannelParameter[1, i].Speed = 0;
                            }
                            // Scaling is always off for matrix rows, but the math texts are still
                            // copied so they are preserved in the parameter table.
                            tempyearbool = false;
                            Global.ScanSlot2ChannelParameter[1, i].ScaleEnable = tempyearbool;
                            Global.ScanSlot2ChannelParameter[1, i].MathMValue = Slot2dataGridView2.Rows[i].Cells[8].Value.ToString();
                            Global.ScanSlot2ChannelParameter[1, i].MathBValue = Slot2dataGridView2.Rows[i].Cells[9].Value.ToString();
                            Global.ScanSlot2ChannelParameter[1, i].MathUnit = Slot2dataGridView2.Rows[i].Cells[10].Value.ToString();
                            DataGridViewComboBoxCell dataGridViewComboBoxCell72 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[11];
                            // The alarm mode and alarm output are fixed to OFF and Alarm1. The
                            // alarm combos in columns 11 and 14 are not read for this card, while
                            // the limit texts in columns 12 and 13 are still copied.
                            Global.ScanSlot2ChannelParameter[1, i].AlarmModeStr = "OFF";
                            Global.ScanSlot2ChannelParameter[1, i].AlarmMode = 0;
                            Global.ScanSlot2ChannelParameter[1, i].AlarmLowValue = Slot2dataGridView2.Rows[i].Cells[12].Value.ToString();
                            Global.ScanSlot2ChannelParameter[1, i].AlarmHighValue = Slot2dataGridView2.Rows[i].Cells[13].Value.ToString();
                            DataGridViewComboBoxCell dataGridViewComboBoxCell39 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[14];
                            Global.ScanSlot2ChannelParameter[1, i].AlarmOutStr = "Alarm1";
                            Global.ScanSlot2ChannelParameter[1, i].AlarmOut = (int)AlarmOutType.ALARM1;
                            Global.ScanSlot2ChannelParameter[1, i].Note = Slot2dataGridView2.Rows[i].Cells[16].Value.ToString();
                        }
                    }
                    else if (Global.ScanSlot2CardModel[1] == (int)MultiplexerModelType.U3531A)
                    {
                        // U3531A is handled like U3251A but over a fixed 20 rows. All rows are
                        // forced off, the enabled count stays 0, and each row whose function
                        // changed while no scan is running goes through the same relay handshake
                        // with ThreadWorker2.
                        Global.ScanSlot2EnableTotalChannel[1] = 0;
                        for (int i = 0; i < 20; i++)
                        {
                            tempyearbool = false;
                            Global.ScanSlot2ChannelParameter[1, i].CH_On = tempyearbool;
                            Global.ScanSlot2ChannelParameter[1, i].CardNumberStr = Slot2dataGridView2.Rows[i].Cells[1].Value.ToString();
                            Global.ScanSlot2ChannelParameter[1, i].CardNumber = Int32.Parse(Global.ScanSlot2ChannelParameter[1, i].CardNumberStr);
                            Global.ScanSlot2ChannelParameter[1, i].Label = Slot2dataGridView2.Rows[i].Cells[2].Value.ToString();
                            DataGridViewComboBoxCell dataGridViewComboBoxCell55 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[3];
                            Global.ScanSlot2ChannelParameter[1, i].FunctionStr = (string)dataGridViewComboBoxCell55.Style.NullValue;
                            string[] setString;
                            // As in the 32-row branch, "ON" or "OFF" text picks the English matrix
                            // list and any other text uses the list for the current language.
                            if ((dataGridViewComboBoxCell55.Style.NullValue == "ON") || (dataGridViewComboBoxCell55.Style.NullValue == "OFF"))
                            {
                                setString = MatrixFunctionString;
                            }
                            else
                            {
                                switch (Global.Languare)
                                {
                                    case (int)ControlStatus.TRADITION_CHINESE:
                                        setString = MatrixFunctionCHTString;
                                        break;
                                    case (int)ControlStatus.SIMPLE_CHINESE:
                                        setString = MatrixFunctionCHSString;
                                        break;
                                    case (int)ControlStatus.ENGLISH:
                                    default:
                                        setString = MatrixFunctionString;
                                        break;
                                }
                            }
                            tempyearbool = false;
                            // The old function is kept so that only a changed row triggers a relay
                            // switch.
                            fcse = Global.ScanSlot2ChannelParameter[1, i].Function;
                            for (int j = 0; j < setString.Length; j++)
                            {
                                if (Global.ScanSlot2ChannelParameter[1, i].FunctionStr.Equals(setString[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    tempyearbool = true;
                                    Global.ScanSlot2ChannelParameter[1, i].Function = j;
                                    break;
                                }
                            }
                            // This branch handles only U3531A, so unmatched text falls to the
                            // default case and becomes VOLT.
                            if (!tempyearbool)
                            {
                                switch (Global.ScanSlot2CardModel[1])
                                {
                                    case (int)MultiplexerModelType.U3501A:
                                        if (i < 20)
                                        {
                                            Global.ScanSlot2ChannelParameter[1, i].Function = (int)FunctionType.VOLT;
                                        }
                                        else
                                        {
                                            Global.ScanSlot2ChannelParameter[1, i].Function = (int)FunctionType.CURR;
                                        }
                                        break;
                                    case (int)MultiplexerModelType.U3530:
                                        if (i < 8)
                                        {
                                            Global.ScanSlot2ChannelParameter[1, i].Function = (int)FunctionType.VOLT;
                                        }
                                        else
                                        {
                                            Global.ScanSlot2ChannelParameter[1, i].Function = (int)FunctionType.CURR;
                                        }
                                        break;
                                    default:
                                        Global.ScanSlot2ChannelParameter[1, i].Function = (int)FunctionType.VOLT;
                                        break;
                                }
                            }
                            // The conditions are the same as in the U3251A branch: no scan running
                            // on instrument index 1, not in demo mode, and the function changed.
                            if ((!Global.ScanStartFlag[1]) && (!Global.DemoTest) && (fcse != Global.ScanSlot2ChannelParameter[1, i].Function))
                            {
                                if (Global.ScanSlot2ChannelParameter[1, i].Function == (int)FunctionType.VOLT)
                                {
                                    Global.ScanSwitchOnOff[1] = true;
                                }
                                else
                                {
                                    Global.ScanSwitchOnOff[1] = false;
                                }
                                Global.ScanSwitchChannelLabelString[1] = Global.ScanSlot2ChannelParameter[1, i].Label;
                                Global.ScanSwitchChannelString[1] = Global.ScanSlot2ChannelParameter[1, i].CardNumberStr;
                                Global.ScanSwitchChannel[1] = Global.ScanSlot2ChannelParameter[1, i].CardNumber;
                                // Same request and wait cycle as above. The worker must clear
                                // SWITCH_RELAY for this row before the next row is parsed.
                                ThreadWorker2.SetupFlag = (int)SetupType.SWITCH_RELAY;
                                if (ThreadWorker2.PauseFlag)
                                {
                                    Global.wk2.Resume();
                                }
                                while (ThreadWorker2.SetupFlag == (int)SetupType.SWITCH_RELAY)
                                {
                                    System.Windows.Forms.Application.DoEvents();
                                }
                            }
                            // Range and speed are stored as "NONE" with index 0, scaling is off,
                            // and alarm settings are fixed to OFF and Alarm1 for every row of this
                            // card.
                            Global.ScanSlot2ChannelParameter[1, i].RangeStr = "NONE";
                            tempyearbool = false;
                            if (!tempyearbool)
                            {
                                Global.ScanSlot2ChannelParameter[1, i].Range = 0;
                            }
                            Global.ScanSlot2ChannelParameter[1, i].SpeedStr = "NONE";
                            tempyearbool = false;
                            if (!tempyearbool)
                            {
                                Global.ScanSlot2ChannelParameter[1, i].Speed = 0;
                            }
                            tempyearbool = false;
                            Global.ScanSlot2ChannelParameter[1, i].ScaleEnable = tempyearbool;
                            Global.ScanSlot2ChannelParameter[1, i].MathMValue = Slot2dataGridView2.Rows[i].Cells[8].Value.ToString();
                            Global.ScanSlot2ChannelParameter[1, i].MathBValue = Slot2dataGridView2.Rows[i].Cells[9].Value.ToString();
                            Global.ScanSlot2ChannelParameter[1, i].MathUnit = Slot2dataGridView2.Rows[i].Cells[10].Value.ToString();
                            DataGridViewComboBoxCell dataGridViewComboBoxCell73 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[11];
                            Global.ScanSlot2ChannelParameter[1, i].AlarmModeStr = "OFF";
                            Global.ScanSlot2ChannelParameter[1, i].AlarmMode = 0;
                            Global.ScanSlot2ChannelParameter[1, i].AlarmLowValue = Slot2dataGridView2.Rows[i].Cells[12].Value.ToString();
                            Global.ScanSlot2ChannelParameter[1, i].AlarmHighValue = Slot2dataGridView2.Rows[i].Cells[13].Value.ToString();
                            DataGridViewComboBoxCell dataGridViewComboBoxCell41 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[14];
                            Global.ScanSlot2ChannelParameter[1, i].AlarmOutStr = "Alarm1";
                            Global.ScanSlot2ChannelParameter[1, i].AlarmOut = (int)AlarmOutType.ALARM1;
                            Global.ScanSlot2ChannelParameter[1, i].Note = Slot2dataGridView2.Rows[i].Cells[16].Value.ToString();
                        }
                    }
                    // The flag is set after whichever branch ran, and also when no branch matched
                    // the card model. It is not reached when an exception was thrown during
                    // parsing.
                    Global.ScanSlot2ChParaPaserOkFlag[1] = true;
                }
                // The enabled-channel list is rebuilt on the form's thread. This also runs when en
                // is false, so the list reflects whatever the parameter tables currently hold.
                this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString2), new object[] { true });
                // The slot-4 grid is enabled only when at least one of slots 1, 2 and 3 has an
                // enabled channel for instrument index 1. For example, counts of 0, 0 and 0
                // disable it, while 0, 3 and 0 enable it.
                if ((Global.ScanSlot1EnableTotalChannel[1] == 0) && (Global.ScanSlot2EnableTotalChannel[1] == 0) && (Global.ScanSlot3EnableTotalChannel[1] == 0))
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
                // The exception text is shown as it is, with only the title localized. The English
                // title is also used for any unknown language value.
                switch (Global.Languare)
                {
                    case (int)ControlStatus.ENGLISH:
                    default:
                        System.Windows.Forms.MessageBox.Show(er.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    case (int)ControlStatus.TRADITION_CHINESE:
                        System.Windows.Forms.MessageBox.Show(er.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    case (int)ControlStatus.SIMPLE_CHINESE:
                        System.Windows.Forms.MessageBox.Show(er.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                }
                // FormTopMost is invoked with true and then with false, one after the other, on
                // the form's thread.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
            // This line is outside the try block, so the saved tab selection is restored both
            // after a normal run and after a caught exception.
            InstrumentTabControl.SelectedIndex = controlIndex;
        }
    }
}
