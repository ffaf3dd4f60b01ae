/*
 * Copies the channel settings for the second scan slot from Slot2dataGridView1 into
 * Global.ScanSlot2ChannelParameter[0, i]. Each combo box's displayed text becomes an index: the
 * code looks the text up in a string table for the current language, and the entry's position is
 * the stored value. For ordinary cards it reads every grid column and counts the enabled channels.
 * For four models it then switches off the partner of any channel that needs a paired input. The
 * two matrix models force every channel off and, while no scan runs, pass each changed switch
 * state to the worker thread and wait for it. Afterwards the enabled-channel list is rebuilt, the
 * Slot4 grid is enabled or disabled, and the tab selection seen on entry is restored, including
 * after an exception that the catch block handles.
 */
using System;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// With en true, the grid is parsed into the globals and ScanSlot2ChParaPaserOkFlag[0] is
        /// set. With en false, parsing is skipped and only the enabled-channel list and the Slot4
        /// grid state are refreshed. The method reads and writes controls directly, so it belongs
        /// on the thread that owns them. On that thread its Invoke calls run synchronously. It can
        /// block while the worker thread handles a matrix switch request.
        /// </summary>
        private void ScanSlot2ChannelParameterPaser1(bool en)
        {
            bool bEnableTemp;
            // Holds a matrix channel's Function value from before this parse, so the code can tell
            // whether the user changed its ON/OFF state.
            int csf_old;

            // Remembered so the final statement can put the user back on the tab they were
            // viewing. The code switches to the first tab while it reads the grid.
            int its_selected = this.InstrumentTabControl.SelectedIndex; //20211103

            try
            {
                // When the instrument page has been detached from the tab control (Parent is
                // null), it is reattached before the first tab is selected. It stays attached
                // afterwards; only the selected index is restored later.
                if (Instrument1TabPage.Parent == null)
                {
                    Instrument1TabPage.Parent = (Control)InstrumentTabControl;
                }
                InstrumentTabControl.SelectedIndex = 0;

                if (en)
                {
                    // Ordinary cards take this branch. It needs at least one channel and a model
                    // other than the two matrix models and the TCP/IP card. The TCP/IP card, or a
                    // zero channel count, matches no branch, so no channel is read, yet the ok
                    // flag below is still set.
                    if ((Global.ScanSlot2CardModel[0] != (int)Global.Modle.R7700_34970A) && (Global.ScanSlot2CardModel[0] != (int)Global.Modle.R7700MTX1114) && (Global.ScanSlot2CardModel[0] != (int)Global.Modle.TCPIP_Card) && (Global.ScanSlot2TotalChannel[0] > 0))
                    {
                        // The count restarts at zero and is rebuilt only from rows whose enable
                        // box is ticked. It is later lowered again for partner channels that the
                        // pairing loop switches off.
                        Global.ScanSlot2EnableTotalChannel[0] = 0;
                        // Row i of the grid maps to element [0, i] of the parameter array. Both
                        // must have at least ScanSlot2TotalChannel[0] entries, or the indexer
                        // throws and the catch block reports the error.
                        for (int i = 0; i < Global.ScanSlot2TotalChannel[0]; i++)
                        {
                            DataGridViewCheckBoxCell cell0 = (DataGridViewCheckBoxCell)this.Slot2dataGridView1.Rows[i].Cells[0];
                            // EditedFormattedValue includes a checkbox click that has not yet been
                            // committed to the cell. A box the user just ticked therefore counts
                            // even while the cell is still in edit mode.
                            bEnableTemp = Convert.ToBoolean(cell0.EditedFormattedValue);
                            Global.ScanSlot2ChannelParameter[0, i].CH_On = bEnableTemp;
                            if (Global.ScanSlot2ChannelParameter[0, i].CH_On)
                            {
                                Global.ScanSlot2EnableTotalChannel[0]++;
                            }

                            // Column 1 holds the channel number as text. int.Parse throws on
                            // anything that is not a plain integer, which aborts the whole parse
                            // into the catch handler.
                            Global.ScanSlot2ChannelParameter[0, i].CardNumberStr = this.Slot2dataGridView1.Rows[i].Cells[1].Value.ToString();
                            Global.ScanSlot2ChannelParameter[0, i].CardNumber = int.Parse(Global.ScanSlot2ChannelParameter[0, i].CardNumberStr);

                            // A null cell Value makes ToString throw here and in the other column
                            // reads. Rows already processed keep their new values, and
                            // ScanSlot2ChParaPaserOkFlag[0] is not set.
                            Global.ScanSlot2ChannelParameter[0, i].Label = this.Slot2dataGridView1.Rows[i].Cells[2].Value.ToString();

                            DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)this.Slot2dataGridView1.Rows[i].Cells[3];
                            // The combo box's chosen text lives in its style's NullValue, not in
                            // the cell Value. The pairing loop further down writes the partner
                            // channel's function text into the same place.
                            Global.ScanSlot2ChannelParameter[0, i].FunctionStr = (string)cell3.Style.NullValue;

                            string[] strFunction_CH = null;
                            // Selects the function names for the current language; any unknown
                            // language code falls back to English. Positions in each table must
                            // follow the Global.Function order, because the matching index j is
                            // stored as the Function value and is later used to index the same
                            // tables.
                            switch (Global.Languare)
                            {
                                case 0://English
                                    strFunction_CH = FunctionString;
                                    break;
                                case 1://Chinese-Traditional
                                    strFunction_CH = FunctionCHTString;
                                    break;
                                case 2://Chinese-simple
                                    strFunction_CH = FunctionCHSString;
                                    break;
                                default:
                                    strFunction_CH = FunctionString;
                                    break;
                            }
                            bool valuefound = false;
                            for (int j = 0; j < strFunction_CH.Length; j++)
                            {
                                // The comparison ignores case under the current culture. A null
                                // FunctionStr throws a NullReferenceException here, which the
                                // catch block reports.
                                if (Global.ScanSlot2ChannelParameter[0, i].FunctionStr.Equals(strFunction_CH[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot2ChannelParameter[0, i].Function = j;
                                    valuefound = true;
                                    break;
                                }
                            }
                            // Text that matches no table entry gets a default function chosen by
                            // card model and row. For example, on the model in the first case row
                            // 25 becomes DCI and row 5 becomes DCV; on the second model the
                            // cut-off is row 8 instead of row 20; every other model gets DCV.
                            if (!valuefound)
                            {
                                //  **Note** - if unknown channel function is found, force Function to a safe value
                                switch (Global.ScanSlot2CardModel[0])
                                {
                                    case (int)Global.Modle.R7710:
                                        if (i >= 20)
                                        {
                                            Global.ScanSlot2ChannelParameter[0, i].Function = (int)Global.Function.DCI;
                                        }
                                        else
                                        {
                                            Global.ScanSlot2ChannelParameter[0, i].Function = (int)Global.Function.DCV;
                                        }
                                        break;
                                    case (int)Global.Modle.R7730:
                                        if (i >= 8)
                                        {
                                            Global.ScanSlot2ChannelParameter[0, i].Function = (int)Global.Function.DCI;
                                        }
                                        else
                                        {
                                            Global.ScanSlot2ChannelParameter[0, i].Function = (int)Global.Function.DCV;
                                        }
                                        break;
                                    default:
                                        Global.ScanSlot2ChannelParameter[0, i].Function = (int)Global.Function.DCV;
                                        break;
                                }
                            }

                            DataGridViewComboBoxCell cell4 = (DataGridViewComboBoxCell)this.Slot2dataGridView1.Rows[i].Cells[4];
                            // Range text is matched only against the range table of the function
                            // just decided, so the same text can give different indexes for
                            // different functions. For example, a DCV channel whose text equals
                            // DCVRangeString[2] gets Range 2.
                            Global.ScanSlot2ChannelParameter[0, i].RangeStr = (string)cell4.Style.NullValue;
                            valuefound = false;
                            // Functions with no case here, such as TEMP, StrainReading or the
                            // frequency-only ones, keep valuefound false and end with Range 0.
                            switch (Global.ScanSlot2ChannelParameter[0, i].Function)
                            {
                                case (int)Global.Function.DCV:
                                    for (int j = 0; j < DCVRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[0, i].RangeStr.Equals(DCVRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[0, i].Range = j;
                                            valuefound = true;
                                            break;
                                        }
                                    }
                                    break;
                                case (int)Global.Function.ACV:
                                // Frequency-to-voltage and period-to-voltage channels share the AC
                                // voltage range table.
                                case (int)Global.Function.FREQtoV:
                                case (int)Global.Function.PERtoV:
                                    for (int j = 0; j < ACVRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[0, i].RangeStr.Equals(ACVRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[0, i].Range = j;
                                            valuefound = true;
                                            break;
                                        }
                                    }
                                    break;
                                case (int)Global.Function.OHM:
                                // Two-wire and four-wire resistance share one range table, so
                                // switching a channel between them keeps the same Range index.
                                case (int)Global.Function.OHM4W:
                                    for (int j = 0; j < OHMRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[0, i].RangeStr.Equals(OHMRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[0, i].Range = j;
                                            valuefound = true;
                                            break;
                                        }
                                    }
                                    break;
                                case (int)Global.Function.DCI:
                                    for (int j = 0; j < DCIRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[0, i].RangeStr.Equals(DCIRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[0, i].Range = j;
                                            valuefound = true;
                                            break;
                                        }
                                    }
                                    break;
                                case (int)Global.Function.ACI:
                                    for (int j = 0; j < ACIRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[0, i].RangeStr.Equals(ACIRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[0, i].Range = j;
                                            valuefound = true;
                                            break;
                                        }
                                    }
                                    break;
                                case (int)Global.Function.CAP:
                                    for (int j = 0; j < CAPRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[0, i].RangeStr.Equals(CAPRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[0, i].Range = j;
                                            valuefound = true;
                                            break;
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }
                            // Unmatched or table-less range text leaves Range at index 0 rather
                            // than at a value from an earlier parse.
                            if (!valuefound)
                            {
                                Global.ScanSlot2ChannelParameter[0, i].Range = 0;
                            }

                            DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)this.Slot2dataGridView1.Rows[i].Cells[5];
                            // Speed text is matched the same way as range, but the functions are
                            // grouped differently: the DC group also covers temperature and
                            // strain, while AC current shares the AC table.
                            Global.ScanSlot2ChannelParameter[0, i].SpeedStr = (string)cell5.Style.NullValue;
                            valuefound = false;
                            // CAP has a range table above but no speed table here, so a
                            // capacitance channel always ends with Speed 0.
                            switch (Global.ScanSlot2ChannelParameter[0, i].Function)
                            {
                                case (int)Global.Function.DCV:
                                case (int)Global.Function.DCI:
                                case (int)Global.Function.OHM:
                                case (int)Global.Function.OHM4W:
                                case (int)Global.Function.TEMP:
                                case (int)Global.Function.StrainReading:
                                    for (int j = 0; j < DCSpeedString.Length; j++)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[0, i].SpeedStr.Equals(DCSpeedString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[0, i].Speed = j;
                                            valuefound = true;
                                            break;
                                        }
                                    }
                                    break;
                                case (int)Global.Function.ACV:
                                case (int)Global.Function.ACI:
                                    for (int j = 0; j < ACSpeedString.Length; j++)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[0, i].SpeedStr.Equals(ACSpeedString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[0, i].Speed = j;
                                            valuefound = true;
                                            break;
                                        }
                                    }
                                    break;
                                case (int)Global.Function.FREQtoV:
                                case (int)Global.Function.PERtoV:
                                    for (int j = 0; j < FREQSpeedString.Length; j++)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[0, i].SpeedStr.Equals(FREQSpeedString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot2ChannelParameter[0, i].Speed = j;
                                            valuefound = true;
                                            break;
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }
                            // Unmatched or table-less speed text gives Speed 0.
                            if (!valuefound)
                            {
                                Global.ScanSlot2ChannelParameter[0, i].Speed = 0;
                            }

                            DataGridViewCheckBoxCell cell7 = (DataGridViewCheckBoxCell)this.Slot2dataGridView1.Rows[i].Cells[7];
                            // Column 7 is the scaling checkbox; EditedFormattedValue again picks
                            // up a click that has not been committed yet.
                            bEnableTemp = Convert.ToBoolean(cell7.EditedFormattedValue);
                            Global.ScanSlot2ChannelParameter[0, i].ScaleEnable = bEnableTemp;
                            // The scaling factors, unit and, further down, the alarm limits are
                            // stored as raw text; nothing here checks that they are numeric.
                            Global.ScanSlot2ChannelParameter[0, i].MathMValue = this.Slot2dataGridView1.Rows[i].Cells[8].Value.ToString();
                            Global.ScanSlot2ChannelParameter[0, i].MathBValue = this.Slot2dataGridView1.Rows[i].Cells[9].Value.ToString();
                            Global.ScanSlot2ChannelParameter[0, i].MathUnit = this.Slot2dataGridView1.Rows[i].Cells[10].Value.ToString();

                            DataGridViewComboBoxCell cell11 = (DataGridViewComboBoxCell)this.Slot2dataGridView1.Rows[i].Cells[11];
                            // Alarm mode text is compared with ==, which is an exact,
                            // case-sensitive ordinal match, unlike the case-insensitive function,
                            // range and speed lookups.
                            Global.ScanSlot2ChannelParameter[0, i].AlarmModeStr = (string)cell11.Style.NullValue;
                            // Language 0 and any unknown language code share the English table
                            // through the combined case labels.
                            switch (Global.Languare)
                            {
                                case 0://English
                                default:
                                    // Table positions 0 to 3 map to OFF, HI, LO and HI_LO in that
                                    // order. Text that matches none of them turns alarms off.
                                    if (Global.ScanSlot2ChannelParameter[0, i].AlarmModeStr == AlarmModeString[0])
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmMode = (int)Global.Alarm_Mode.OFF;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[0, i].AlarmModeStr == AlarmModeString[1])
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmMode = (int)Global.Alarm_Mode.HI;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[0, i].AlarmModeStr == AlarmModeString[2])
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmMode = (int)Global.Alarm_Mode.LO;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[0, i].AlarmModeStr == AlarmModeString[3])
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmMode = (int)Global.Alarm_Mode.HI_LO;
                                    }
                                    else
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmMode = (int)Global.Alarm_Mode.OFF;
                                    }
                                    break;
                                // Same position mapping against the Traditional Chinese table;
                                // unmatched text again gives OFF.
                                case 1://Chinese-Traditional
                                    if (Global.ScanSlot2ChannelParameter[0, i].AlarmModeStr == AlarmModeCHTString[0])
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmMode = (int)Global.Alarm_Mode.OFF;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[0, i].AlarmModeStr == AlarmModeCHTString[1])
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmMode = (int)Global.Alarm_Mode.HI;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[0, i].AlarmModeStr == AlarmModeCHTString[2])
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmMode = (int)Global.Alarm_Mode.LO;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[0, i].AlarmModeStr == AlarmModeCHTString[3])
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmMode = (int)Global.Alarm_Mode.HI_LO;
                                    }
                                    else
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmMode = (int)Global.Alarm_Mode.OFF;
                                    }
                                    break;
                                // Same position mapping against the Simplified Chinese table.
                                case 2://Chinese-simple
                                    if (Global.ScanSlot2ChannelParameter[0, i].AlarmModeStr == AlarmModeCHSString[0])
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmMode = (int)Global.Alarm_Mode.OFF;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[0, i].AlarmModeStr == AlarmModeCHSString[1])
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmMode = (int)Global.Alarm_Mode.HI;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[0, i].AlarmModeStr == AlarmModeCHSString[2])
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmMode = (int)Global.Alarm_Mode.LO;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[0, i].AlarmModeStr == AlarmModeCHSString[3])
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmMode = (int)Global.Alarm_Mode.HI_LO;
                                    }
                                    else
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmMode = (int)Global.Alarm_Mode.OFF;
                                    }
                                    break;
                            }
                            // Columns 12 and 13 hold the low and high alarm limits. They are
                            // copied even when the alarm mode is OFF.
                            Global.ScanSlot2ChannelParameter[0, i].AlarmLowValue = this.Slot2dataGridView1.Rows[i].Cells[12].Value.ToString();
                            Global.ScanSlot2ChannelParameter[0, i].AlarmHighValue = this.Slot2dataGridView1.Rows[i].Cells[13].Value.ToString();

                            DataGridViewComboBoxCell cell14 = (DataGridViewComboBoxCell)this.Slot2dataGridView1.Rows[i].Cells[14];
                            // Alarm output text is mapped by its position in the language's table,
                            // stored as 0 to 3, with exact == comparison as for the alarm mode.
                            Global.ScanSlot2ChannelParameter[0, i].AlarmOutStr = (string)cell14.Style.NullValue;
                            switch (Global.Languare)
                            {
                                case 0://English
                                default:
                                    // Positions 0 to 3 give outputs 0 to 3 directly. Text that
                                    // matches none of the four falls back to Global.Alarm.Alarm1.
                                    if (Global.ScanSlot2ChannelParameter[0, i].AlarmOutStr == AlarmOutString[0])
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmOut = 0;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[0, i].AlarmOutStr == AlarmOutString[1])
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmOut = 1;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[0, i].AlarmOutStr == AlarmOutString[2])
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmOut = 2;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[0, i].AlarmOutStr == AlarmOutString[3])
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmOut = 3;
                                    }
                                    else
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmOut = (int)Global.Alarm.Alarm1;
                                    }
                                    break;
                                // Same position mapping against the Traditional Chinese output
                                // table.
                                case 1://Chinese-Traditional
                                    if (Global.ScanSlot2ChannelParameter[0, i].AlarmOutStr == AlarmOutCHTString[0])
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmOut = 0;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[0, i].AlarmOutStr == AlarmOutCHTString[1])
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmOut = 1;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[0, i].AlarmOutStr == AlarmOutCHTString[2])
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmOut = 2;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[0, i].AlarmOutStr == AlarmOutCHTString[3])
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmOut = 3;
                                    }
                                    else
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmOut = (int)Global.Alarm.Alarm1;
                                    }
                                    break;
                                // Same position mapping against the Simplified Chinese output
                                // table.
                                case 2://Chinese-simple
                                    if (Global.ScanSlot2ChannelParameter[0, i].AlarmOutStr == AlarmOutCHSString[0])
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmOut = 0;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[0, i].AlarmOutStr == AlarmOutCHSString[1])
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmOut = 1;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[0, i].AlarmOutStr == AlarmOutCHSString[2])
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmOut = 2;
                                    }
                                    else if (Global.ScanSlot2ChannelParameter[0, i].AlarmOutStr == AlarmOutCHSString[3])
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmOut = 3;
                                    }
                                    else
                                    {
                                        Global.ScanSlot2ChannelParameter[0, i].AlarmOut = (int)Global.Alarm.Alarm1;
                                    }
                                    break;
                            }
                            // Column 16 holds the note. Columns 6 and 15 are not read by this
                            // parse.
                            Global.ScanSlot2ChannelParameter[0, i].Note = this.Slot2dataGridView1.Rows[i].Cells[16].Value.ToString();
                        }

                        // These four models pair channel i with channel i plus a fixed offset.
                        // This pass runs after all rows are read, so it sees every channel's final
                        // function and temperature or strain settings.
                        if ((Global.ScanSlot2CardModel[0] == (int)Global.Modle.R7710) || (Global.ScanSlot2CardModel[0] == (int)Global.Modle.R7730) ||
                            (Global.ScanSlot2CardModel[0] == (int)Global.Modle.R7734) || (Global.ScanSlot2CardModel[0] == (int)Global.Modle.R7706))
                        {
                            // The offset is the number of leading channels that can claim a
                            // partner. For example, with an offset of 10, channel 3 pairs with
                            // channel 13, and channels 0 to 9 are checked. Rows and array entries
                            // up to twice the offset minus one must exist.
                            int TotalCH_temp = 0;
                            switch (Global.ScanSlot2CardModel[0])
                            {
                                case (int)Global.Modle.R7710:
                                    TotalCH_temp = 10;
                                    break;
                                case (int)Global.Modle.R7730:
                                    TotalCH_temp = 4;
                                    break;
                                case (int)Global.Modle.R7734:
                                    TotalCH_temp = 8;
                                    break;
                                case (int)Global.Modle.R7706:
                                    TotalCH_temp = 10;
                                    break;
                                default:
                                    break;
                            }
                            // The function names are fetched again so the partner's combo text can
                            // be rewritten in the current language.
                            string[] strFunction_CH = null;
                            switch (Global.Languare)
                            {
                                case 0://English
                                    strFunction_CH = FunctionString;
                                    break;
                                case 1://Chinese-Traditional
                                    strFunction_CH = FunctionCHTString;
                                    break;
                                case 2://Chinese-simple
                                    strFunction_CH = FunctionCHSString;
                                    break;
                                default:
                                    strFunction_CH = FunctionString;
                                    break;
                            }
                            //If a channel uses 4-wire resistance, RTD or quarter-bridge strain, switch off and adjust its paired channel
                            for (int i = 0; i < TotalCH_temp; i++)
                            {
                                // A channel claims its partner when it measures four-wire
                                // resistance, measures temperature with a two-wire or four-wire
                                // RTD, or reads strain with instrument sensing in a quarter-bridge
                                // configuration.
                                if ((Global.ScanSlot2ChannelParameter[0, i].Function == (int)Global.Function.OHM4W) ||
                                    ((Global.ScanSlot2ChannelParameter[0, i].Function == (int)Global.Function.TEMP) &&
                                    ((Global.ScanSlot2ChannelParameter[0, i].TempType == (int)Global.TempType.RTD2Wire) || (Global.ScanSlot2ChannelParameter[0, i].TempType == (int)Global.TempType.RTD4Wire))) ||
                                    ((Global.ScanSlot2ChannelParameter[0, i].Function == (int)Global.Function.StrainReading) &&
                                    (Global.ScanSlot2ChannelParameter[0, i].StrainSenseMethod == (int)Global.StrainSenseMethodType.Instrument) &&
                                    (Global.ScanSlot2ChannelParameter[0, i].StrainSenseConfig == (int)Global.StrainSenseConfigType.Quarter)))
                                {
                                    // Only an enabled channel claims its partner. Otherwise
                                    // control falls through to the enable call, which re-enables
                                    // the partner row.
                                    if (Global.ScanSlot2ChannelParameter[0, i].CH_On)
                                    {
                                        // The partner may already have been counted as enabled in
                                        // the first loop, so the count is lowered before it is
                                        // switched off. For example, with channels 3 and 13 both
                                        // ticked, the count drops by one here, leaving channel 3
                                        // counted but not 13.
                                        if (Global.ScanSlot2ChannelParameter[0, i + TotalCH_temp].CH_On) Global.ScanSlot2EnableTotalChannel[0]--;
                                        Global.ScanSlot2ChannelParameter[0, i + TotalCH_temp].CH_On = false;

                                        // This is the partner row's function cell, in the row
                                        // offset further down the grid.
                                        DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)this.Slot2dataGridView1.Rows[i + TotalCH_temp].Cells[3];
                                        if (Global.ScanSlot2ChannelParameter[0, i].Function == (int)Global.Function.OHM4W)
                                        {
                                            // The partner's function becomes OHM both in memory
                                            // and in the displayed combo text. The next parse of
                                            // the grid therefore reads OHM for that row.
                                            Global.ScanSlot2ChannelParameter[0, i + TotalCH_temp].Function = (int)Global.Function.OHM;
                                            cell3.Style.NullValue = strFunction_CH[(int)Global.Function.OHM];
                                        }
                                        else if ((Global.ScanSlot2ChannelParameter[0, i].Function == (int)Global.Function.TEMP) &&
                                                (Global.ScanSlot2ChannelParameter[0, i].TempType == (int)Global.TempType.RTD2Wire))
                                        {
                                            // For RTD channels the partner's temperature type
                                            // changes, but its Function and its combo text are
                                            // left as they are.
                                            Global.ScanSlot2ChannelParameter[0, i + TotalCH_temp].TempType = (int)Global.TempType.RTD2WireNonRARE;
                                        }
                                        else if ((Global.ScanSlot2ChannelParameter[0, i].Function == (int)Global.Function.TEMP) &&
                                                (Global.ScanSlot2ChannelParameter[0, i].TempType == (int)Global.TempType.RTD4Wire))
                                        {
                                            // Same pairing rule for four-wire RTD: only the
                                            // partner's temperature type changes.
                                            Global.ScanSlot2ChannelParameter[0, i + TotalCH_temp].TempType = (int)Global.TempType.RTD4WireNonRARE;
                                        }
                                        else if ((Global.ScanSlot2ChannelParameter[0, i].Function == (int)Global.Function.StrainReading) &&
                                                (Global.ScanSlot2ChannelParameter[0, i].StrainSenseMethod == (int)Global.StrainSenseMethodType.Instrument) &&
                                                (Global.ScanSlot2ChannelParameter[0, i].StrainSenseConfig == (int)Global.StrainSenseConfigType.Quarter))
                                        {
                                            // For a quarter-bridge strain channel, the partner's
                                            // bridge configuration is changed; its function stays
                                            // as parsed.
                                            Global.ScanSlot2ChannelParameter[0, i + TotalCH_temp].StrainSenseConfig = (int)Global.StrainSenseConfigType.QuarterInstr;
                                        }
                                        // Disables the partner row through the delegate. The
                                        // continue skips the enable call at the bottom of the
                                        // loop, so the row stays disabled.
                                        this.Invoke(new Slot2DataGridViewDisableHandler(Slot2DataGridViewDisable1), new object[] { i + TotalCH_temp });
                                        continue;
                                    }
                                }
                                // Reached when channel i is off or uses none of the paired
                                // measurements. The partner row is re-enabled, which undoes a
                                // disable left from an earlier parse.
                                this.Invoke(new Slot2DataGridViewEnableHandler(Slot2DataGridViewEnable1), new object[] { i + TotalCH_temp });
                            }
                        }

                    }
                    else if (Global.ScanSlot2CardModel[0] == (int)Global.Modle.R7700_34970A)
                    {
                        // This matrix model has 32 rows, and every one is forced off, so the
                        // slot's enabled count stays zero.
                        Global.ScanSlot2EnableTotalChannel[0] = 0;
                        for (int i = 0; i < 32; i++)
                        {
                            bEnableTemp = false;
                            // CH_On is always false on a matrix card, whatever the grid checkbox
                            // shows.
                            Global.ScanSlot2ChannelParameter[0, i].CH_On = bEnableTemp;
                            Global.ScanSlot2ChannelParameter[0, i].CardNumberStr = this.Slot2dataGridView1.Rows[i].Cells[1].Value.ToString();
                            Global.ScanSlot2ChannelParameter[0, i].CardNumber = int.Parse(Global.ScanSlot2ChannelParameter[0, i].CardNumberStr);

                            Global.ScanSlot2ChannelParameter[0, i].Label = this.Slot2dataGridView1.Rows[i].Cells[2].Value.ToString();

                            DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)this.Slot2dataGridView1.Rows[i].Cells[3];
                            Global.ScanSlot2ChannelParameter[0, i].FunctionStr = (string)cell3.Style.NullValue;

                            string[] strFunction_CH = null;
                            // The literal texts ON and OFF are matched against the English matrix
                            // table in every language. Any other text is looked up in the table
                            // for the current language.
                            if (((string)cell3.Style.NullValue == "ON") || ((string)cell3.Style.NullValue == "OFF"))
                            {
                                strFunction_CH = MatrixFunctionString;
                            }
                            else
                            {
                                switch (Global.Languare)
                                {
                                    case 0://English
                                        strFunction_CH = MatrixFunctionString;
                                        break;
                                    case 1://Chinese-Traditional
                                        strFunction_CH = MatrixFunctionCHTString;
                                        break;
                                    case 2://Chinese-simple
                                        strFunction_CH = MatrixFunctionCHSString;
                                        break;
                                    default:
                                        strFunction_CH = MatrixFunctionString;
                                        break;
                                }
                            }
                            bool valuefound = false;
                            // Captured before the lookup overwrites Function, so the comparison
                            // below detects whether the user changed this switch.
                            csf_old = Global.ScanSlot2ChannelParameter[0, i].Function;
                            for (int j = 0; j < strFunction_CH.Length; j++)
                            {
                                if (Global.ScanSlot2ChannelParameter[0, i].FunctionStr.Equals(strFunction_CH[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot2ChannelParameter[0, i].Function = j;
                                    valuefound = true;
                                    break;
                                }
                            }
                            // In this branch the card model is always the matrix model, so the
                            // fallback switch always reaches its default case and sets DCV.
                            if (!valuefound)
                            {
                                //  **Note** - if unknown channel function is found, force Function to a safe value
                                switch (Global.ScanSlot2CardModel[0])
                                {
                                    case (int)Global.Modle.R7710:
                                        if (i >= 20)
                                        {
                                            Global.ScanSlot2ChannelParameter[0, i].Function = (int)Global.Function.DCI;
                                        }
                                        else
                                        {
                                            Global.ScanSlot2ChannelParameter[0, i].Function = (int)Global.Function.DCV;
                                        }
                                        break;
                                    case (int)Global.Modle.R7730:
                                        if (i >= 8)
                                        {
                                            Global.ScanSlot2ChannelParameter[0, i].Function = (int)Global.Function.DCI;
                                        }
                                        else
                                        {
                                            Global.ScanSlot2ChannelParameter[0, i].Function = (int)Global.Function.DCV;
                                        }
                                        break;
                                    default:
                                        Global.ScanSlot2ChannelParameter[0, i].Function = (int)Global.Function.DCV;
                                        break;
                                }

                            }

                            // A switch command is sent only when no scan is running, demo mode is
                            // off and the function actually changed. Re-parsing an unchanged grid
                            // therefore sends nothing.
                            if (!Global.ScanStartFlag[0] && !Global.DemoTest && (csf_old != Global.ScanSlot2ChannelParameter[0, i].Function))
                            {
                                // The request carries a single flag: true for ON and false for any
                                // other matrix function.
                                if (Global.ScanSlot2ChannelParameter[0, i].Function == (int)Global.Function.ON)
                                {
                                    Global.ScanSwitchOnOff[0] = true;
                                }
                                else
                                {
                                    Global.ScanSwitchOnOff[0] = false;
                                }

                                // The label, channel text and channel number are placed in the
                                // shared slot-0 switch globals before the request flag is raised,
                                // so they are in place when the request is seen.
                                Global.ScanSwitchChannelLabelString[0] = Global.ScanSlot2ChannelParameter[0, i].Label;
                                Global.ScanSwitchChannelString[0] = Global.ScanSlot2ChannelParameter[0, i].CardNumberStr;
                                Global.ScanSwitchChannel[0] = Global.ScanSlot2ChannelParameter[0, i].CardNumber;

                                // Setting SetupFlag to this value raises the request for the
                                // worker thread.
                                ThreadWorker1.SetupFlag = (int)Global.ThrSetup.L4751ScanSwitchOnOff;

                                // A paused worker is resumed; otherwise the request would never be
                                // taken up.
                                if (ThreadWorker1.PauseFlag)
                                {
                                    Global.wk1.Resume();
                                }

                                // Waits until the worker changes SetupFlag. There is no timeout.
                                // DoEvents keeps the window responsive, but it also lets other UI
                                // events run, including ones that reach this method again. Each
                                // changed channel waits separately, one after another.
                                while (ThreadWorker1.SetupFlag == (int)Global.ThrSetup.L4751ScanSwitchOnOff)
                                {
                                    Application.DoEvents();
                                }
                            }

                            // Matrix channels have no range or speed. The text is fixed to NONE,
                            // and because valuefound stays false, Range and Speed always end at 0.
                            Global.ScanSlot2ChannelParameter[0, i].RangeStr = "NONE";
                            valuefound = false;

                            if (!valuefound)
                            {
                                Global.ScanSlot2ChannelParameter[0, i].Range = 0;
                            }

                            Global.ScanSlot2ChannelParameter[0, i].SpeedStr = "NONE";
                            valuefound = false;

                            if (!valuefound)
                            {
                                Global.ScanSlot2ChannelParameter[0, i].Speed = 0;
                            }

                            // Scaling is always off for matrix channels, although the factor,
                            // offset and unit texts are still copied from the grid.
                            bEnableTemp = false;
                            Global.ScanSlot2ChannelParameter[0, i].ScaleEnable = bEnableTemp;
                            Global.ScanSlot2ChannelParameter[0, i].MathMValue = this.Slot2dataGridView1.Rows[i].Cells[8].Value.ToString();
                            Global.ScanSlot2ChannelParameter[0, i].MathBValue = this.Slot2dataGridView1.Rows[i].Cells[9].Value.ToString();
                            Global.ScanSlot2ChannelParameter[0, i].MathUnit = this.Slot2dataGridView1.Rows[i].Cells[10].Value.ToString();

                            DataGridViewComboBoxCell cell11 = (DataGridViewComboBoxCell)this.Slot2dataGridView1.Rows[i].Cells[11];
                            // Alarms are fixed to OFF with output Alarm1, whatever the combo boxes
                            // show; only the limit texts and the note come from the grid.
                            Global.ScanSlot2ChannelParameter[0, i].AlarmModeStr = "OFF";
                            Global.ScanSlot2ChannelParameter[0, i].AlarmMode = (int)Global.Alarm_Mode.OFF;

                            Global.ScanSlot2ChannelParameter[0, i].AlarmLowValue = this.Slot2dataGridView1.Rows[i].Cells[12].Value.ToString();
                            Global.ScanSlot2ChannelParameter[0, i].AlarmHighValue = this.Slot2dataGridView1.Rows[i].Cells[13].Value.ToString();

                            DataGridViewComboBoxCell cell14 = (DataGridViewComboBoxCell)this.Slot2dataGridView1.Rows[i].Cells[14];
                            Global.ScanSlot2ChannelParameter[0, i].AlarmOutStr = "Alarm1";
                            Global.ScanSlot2ChannelParameter[0, i].AlarmOut = (int)Global.Alarm.Alarm1;

                            Global.ScanSlot2ChannelParameter[0, i].Note = this.Slot2dataGridView1.Rows[i].Cells[16].Value.ToString();
                        }
                    }
                    else if (Global.ScanSlot2CardModel[0] == (int)Global.Modle.R7700MTX1114)
                    {
                        Global.ScanSlot2EnableTotalChannel[0] = 0;
                        // The second matrix model works the same way as the 32-row branch, but
                        // with 20 rows. Every channel is again forced off, and the enabled count
                        // stays zero.
                        for (int i = 0; i < 20; i++)
                        {
                            bEnableTemp = false;
                            Global.ScanSlot2ChannelParameter[0, i].CH_On = bEnableTemp;
                            Global.ScanSlot2ChannelParameter[0, i].CardNumberStr = this.Slot2dataGridView1.Rows[i].Cells[1].Value.ToString();
                            Global.ScanSlot2ChannelParameter[0, i].CardNumber = int.Parse(Global.ScanSlot2ChannelParameter[0, i].CardNumberStr);

                            Global.ScanSlot2ChannelParameter[0, i].Label = this.Slot2dataGridView1.Rows[i].Cells[2].Value.ToString();

                            DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)this.Slot2dataGridView1.Rows[i].Cells[3];
                            Global.ScanSlot2ChannelParameter[0, i].FunctionStr = (string)cell3.Style.NullValue;

                            string[] strFunction_CH = null;
                            // As in the 32-row branch, the texts ON and OFF always use the English
                            // matrix table.
                            if (((string)cell3.Style.NullValue == "ON") || ((string)cell3.Style.NullValue == "OFF"))
                            {
                                strFunction_CH = MatrixFunctionString;
                            }
                            else
                            {
                                switch (Global.Languare)
                                {
                                    case 0://English
                                        strFunction_CH = MatrixFunctionString;
                                        break;
                                    case 1://Chinese-Traditional
                                        strFunction_CH = MatrixFunctionCHTString;
                                        break;
                                    case 2://Chinese-simple
                                        strFunction_CH = MatrixFunctionCHSString;
                                        break;
                                    default:
                                        strFunction_CH = MatrixFunctionString;
                                        break;
                                }
                            }
                            bool valuefound = false;
                            // Previous function, kept for the change check that decides whether a
                            // switch command is sent.
                            csf_old = Global.ScanSlot2ChannelParameter[0, i].Function;
                            for (int j = 0; j < strFunction_CH.Length; j++)
                            {
                                if (Global.ScanSlot2ChannelParameter[0, i].FunctionStr.Equals(strFunction_CH[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot2ChannelParameter[0, i].Function = j;
                                    valuefound = true;
                                    break;
                                }
                            }
                            // Here too the model is the matrix model, so the fallback always lands
                            // on DCV.
                            if (!valuefound)
                            {
                                //  **Note** - if unknown channel function is found, force Function to a safe value
                                switch (Global.ScanSlot2CardModel[0])
                                {
                                    case (int)Global.Modle.R7710:
                                        if (i >= 20)
                                        {
                                            Global.ScanSlot2ChannelParameter[0, i].Function = (int)Global.Function.DCI;
                                        }
                                        else
                                        {
                                            Global.ScanSlot2ChannelParameter[0, i].Function = (int)Global.Function.DCV;
                                        }
                                        break;
                                    case (int)Global.Modle.R7730:
                                        if (i >= 8)
                                        {
                                            Global.ScanSlot2ChannelParameter[0, i].Function = (int)Global.Function.DCI;
                                        }
                                        else
                                        {
                                            Global.ScanSlot2ChannelParameter[0, i].Function = (int)Global.Function.DCV;
                                        }
                                        break;
                                    default:
                                        Global.ScanSlot2ChannelParameter[0, i].Function = (int)Global.Function.DCV;
                                        break;
                                }

                            }

                            // Same conditions for sending a switch command: not scanning, not in
                            // demo mode, and the function changed.
                            if (!Global.ScanStartFlag[0] && !Global.DemoTest && (csf_old != Global.ScanSlot2ChannelParameter[0, i].Function))
                            {
                                if (Global.ScanSlot2ChannelParameter[0, i].Function == (int)Global.Function.ON)
                                {
                                    Global.ScanSwitchOnOff[0] = true;
                                }
                                else
                                {
                                    Global.ScanSwitchOnOff[0] = false;
                                }

                                Global.ScanSwitchChannelLabelString[0] = Global.ScanSlot2ChannelParameter[0, i].Label;
                                Global.ScanSwitchChannelString[0] = Global.ScanSlot2ChannelParameter[0, i].CardNumberStr;
                                Global.ScanSwitchChannel[0] = Global.ScanSlot2ChannelParameter[0, i].CardNumber;

                                // Raises the same request as the 32-row branch, after the shared
                                // switch globals have been filled.
                                ThreadWorker1.SetupFlag = (int)Global.ThrSetup.L4751ScanSwitchOnOff;

                                if (ThreadWorker1.PauseFlag)
                                {
                                    Global.wk1.Resume();
                                }

                                // Blocks with DoEvents until the worker takes the request, with no
                                // timeout, as in the 32-row branch.
                                while (ThreadWorker1.SetupFlag == (int)Global.ThrSetup.L4751ScanSwitchOnOff)
                                {
                                    Application.DoEvents();
                                }
                            }

                            // Range and Speed again always end at 0 with NONE as their text.
                            Global.ScanSlot2ChannelParameter[0, i].RangeStr = "NONE";
                            valuefound = false;

                            if (!valuefound)
                            {
                                Global.ScanSlot2ChannelParameter[0, i].Range = 0;
                            }

                            Global.ScanSlot2ChannelParameter[0, i].SpeedStr = "NONE";
                            valuefound = false;

                            if (!valuefound)
                            {
                                Global.ScanSlot2ChannelParameter[0, i].Speed = 0;
                            }

                            bEnableTemp = false;
                            Global.ScanSlot2ChannelParameter[0, i].ScaleEnable = bEnableTemp;
                            Global.ScanSlot2ChannelParameter[0, i].MathMValue = this.Slot2dataGridView1.Rows[i].Cells[8].Value.ToString();
                            Global.ScanSlot2ChannelParameter[0, i].MathBValue = this.Slot2dataGridView1.Rows[i].Cells[9].Value.ToString();
                            Global.ScanSlot2ChannelParameter[0, i].MathUnit = this.Slot2dataGridView1.Rows[i].Cells[10].Value.ToString();

                            DataGridViewComboBoxCell cell11 = (DataGridViewComboBoxCell)this.Slot2dataGridView1.Rows[i].Cells[11];
                            Global.ScanSlot2ChannelParameter[0, i].AlarmModeStr = "OFF";
                            Global.ScanSlot2ChannelParameter[0, i].AlarmMode = (int)Global.Alarm_Mode.OFF;

                            Global.ScanSlot2ChannelParameter[0, i].AlarmLowValue = this.Slot2dataGridView1.Rows[i].Cells[12].Value.ToString();
                            Global.ScanSlot2ChannelParameter[0, i].AlarmHighValue = this.Slot2dataGridView1.Rows[i].Cells[13].Value.ToString();

                            DataGridViewComboBoxCell cell14 = (DataGridViewComboBoxCell)this.Slot2dataGridView1.Rows[i].Cells[14];
                            Global.ScanSlot2ChannelParameter[0, i].AlarmOutStr = "Alarm1";
                            Global.ScanSlot2ChannelParameter[0, i].AlarmOut = (int)Global.Alarm.Alarm1;

                            Global.ScanSlot2ChannelParameter[0, i].Note = this.Slot2dataGridView1.Rows[i].Cells[16].Value.ToString();
                        }
                    }
                    // Set after any of the three branches, and also when none matched (the TCP/IP
                    // card or a zero channel count). It is not set when an exception stops the
                    // parse.
                    Global.ScanSlot2ChParaPaserOkFlag[0] = true;
                }
                // Runs whether or not parsing took place, so the enabled-channel list is refreshed
                // from whatever counts the globals now hold.
                this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString1), new object[] { true });

                // The Slot4 grid is usable only when at least one channel is enabled in slot 1, 2
                // or 3. For a matrix card in slot 2 the count here is always zero, so the other
                // slots decide.
                if (Global.ScanSlot1EnableTotalChannel[0] == 0 && Global.ScanSlot2EnableTotalChannel[0] == 0 && Global.ScanSlot3EnableTotalChannel[0] == 0)
                {
                    this.Slot4dataGridView1.Enabled = false;
                }
                else
                {
                    this.Slot4dataGridView1.Enabled = true;
                }
            }
            catch (Exception Er)
            {
                // The error text is shown as is; only the window title follows the language, and
                // an unknown language code gets the English title.
                switch (Global.Languare)
                {
                    case 0://English
                        MessageBox.Show(Er.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1://Chinese-Traditional
                        MessageBox.Show(Er.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2://Chinese-simple
                        MessageBox.Show(Er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(Er.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // After the message box closes, FormTopMost is called with true and then false.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
            // Runs after both normal completion and a handled exception, so the tab the user was
            // viewing is selected again.
            InstrumentTabControl.SelectedIndex = its_selected; //20211103
        }
    }
}
