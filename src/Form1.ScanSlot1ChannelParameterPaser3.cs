/*
 * Copies the per-channel settings shown in Slot1dataGridView3 into
 * Global.ScanSlot1ChannelParameter[2, *]. The text in each combo cell becomes a list index for
 * function, range, speed, alarm mode and alarm output. Global.ScanSlot1CardModel[2] picks the
 * path. One path parses every listed channel, counts the enabled ones and then switches off and
 * locks partner channels. The other two run over a fixed 32 rows (model 2) or 20 rows (model 7):
 * they clear channel, scale and alarm settings, and they pass any changed function to
 * ThreadWorker3 through SetupFlag, waiting for it to finish. Afterwards the channel list is
 * refreshed and Slot4dataGridView3 is enabled only when some slot of instrument 3 counts an
 * enabled channel. An exception is shown in a message box, and the tab that was selected on entry
 * is selected again.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;

using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;

using NationalInstruments.VisaNS;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using System.Drawing.Drawing2D;

using NationalInstruments.Analysis.Math;

using System.Data.SqlClient;

using NPOI.SS.Util;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;


namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// With en true the grid is parsed into the instrument-3 slot-1 parameters. With en false
        /// the parse is skipped, and the method only switches tabs and back, refreshes the channel
        /// list and sets Slot4dataGridView3's enabled state. Global.ScanSlot1ChParaPaserOkFlag[2]
        /// is set only when the en branch finishes without an exception, so a failed parse leaves
        /// the flag at its earlier value.
        /// </summary>
        private void ScanSlot1ChannelParameterPaser3(bool en)
        {
            // Used as the "list entry matched" flag for the function, range and speed lookups in
            // turn. Each lookup clears it first, and a fallback index is used when it is still
            // false afterwards.
            bool needchangefunctionflag;
            // Holds a checkbox value before it is stored: CH_On from column 0 and ScaleEnable from
            // column 7. The model 2 and model 7 paths set it to false instead of reading a cell.
            bool tempchflag;
            // The Function index before the grid text is applied. The model 2 and model 7 paths
            // compare it with the new index to decide whether ThreadWorker3 must be told about a
            // change.
            int lastfunction = 0;
            // The tab selected on entry. The last statement of the method selects it again, on
            // both the normal and the caught-exception path, so the user's view is unchanged once
            // parsing ends.
            int InstrumentIndexFlag = InstrumentTabControl.SelectedIndex;
            try
            {
                // Re-attaches the instrument-3 page when it has been detached from the tab
                // control, so the page exists in the control before index 2 is selected.
                if (Instrument3TabPage.Parent == null)
                {
                    Instrument3TabPage.Parent = InstrumentTabControl;
                }
                // Index 2 stands for instrument 3 throughout this method: the grid, the first
                // index of the parameter array, and every per-instrument Global array used below.
                InstrumentTabControl.SelectedIndex = 2; // instrument 3 selected

                if (en == true)
                {
                    // The full parse runs for any card model other than 0, 2 and 7, and only when
                    // the slot reports at least one channel. With model 0, or a channel count of
                    // zero, none of the three branches runs, nothing is parsed, and the OK flag is
                    // still set below.
                    if (Global.ScanSlot1CardModel[2] != 0 && Global.ScanSlot1CardModel[2] != 2 && Global.ScanSlot1CardModel[2] != 7 && Global.ScanSlot1TotalChannel[2] > 0)
                    {
                        // Recounted from scratch. Each row whose column-0 box is ticked adds one,
                        // and the partner-channel pass further down may subtract partners again.
                        Global.ScanSlot1EnableTotalChannel[2] = 0;
                        // Rows 0 to ScanSlot1TotalChannel[2]-1 are read, so the grid must have at
                        // least that many rows. The row number is also the second index into the
                        // parameter array.
                        for (int j = 0; j < Global.ScanSlot1TotalChannel[2]; j++)
                        {
                            {
                                DataGridViewCheckBoxCell tempyte = (DataGridViewCheckBoxCell)Slot1dataGridView3.Rows[j].Cells[0];
                                // EditedFormattedValue returns the checkbox state including an
                                // edit the user has not yet committed, so a box being clicked
                                // right now counts with its current state.
                                tempchflag = Convert.ToBoolean(tempyte.EditedFormattedValue);
                            }
                            Global.ScanSlot1ChannelParameter[2, j].CH_On = tempchflag;
                            // The count only covers rows handled by this loop. Channels beyond
                            // ScanSlot1TotalChannel[2] are neither read nor counted.
                            if (Global.ScanSlot1ChannelParameter[2, j].CH_On == true)
                            {
                                Global.ScanSlot1EnableTotalChannel[2]++;
                            }

                            // A null cell Value makes ToString throw, here and in every other cell
                            // read. int.Parse on the next line throws on a non-numeric card
                            // number. In either case the catch block shows the error, rows parsed
                            // before the failure keep their new values, and later rows keep their
                            // old ones.
                            Global.ScanSlot1ChannelParameter[2, j].CardNumberStr = Slot1dataGridView3.Rows[j].Cells[1].Value.ToString();
                            Global.ScanSlot1ChannelParameter[2, j].CardNumber = int.Parse(Global.ScanSlot1ChannelParameter[2, j].CardNumberStr);
                            Global.ScanSlot1ChannelParameter[2, j].Label = Slot1dataGridView3.Rows[j].Cells[2].Value.ToString();
                            DataGridViewComboBoxCell tempfunction = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[j].Cells[3];
                            // The function text comes from the combo cell's Style.NullValue (the
                            // text shown while the cell has no value), not from its Value. The
                            // partner pass below writes this same property when it changes a
                            // partner's function.
                            Global.ScanSlot1ChannelParameter[2, j].FunctionStr = (string)tempfunction.Style.NullValue;
                            string[] functype = null;
                            // Global.Languare 0x01 selects the CHT list, 0x02 the CHS list, and
                            // any other value the default list. The matched position becomes the
                            // stored Function number, so the three lists have to keep the same
                            // order for a channel to mean the same thing in every language.
                            switch (Global.Languare)
                            {
                                case 0x01:
                                    functype = FunctionCHTString;
                                    break;
                                case 0x02:
                                    functype = FunctionCHSString;
                                    break;
                                default:
                                    functype = FunctionString;
                                    break;
                            }

                            needchangefunctionflag = false; int k;
                            for (k = 0; k < functype.Length; k++)
                            {
                                // A case-insensitive, culture-aware comparison in which the first
                                // matching entry wins. For example, text equal to functype[3] in
                                // any letter case sets Function to 3. A null FunctionStr makes
                                // Equals throw and ends up in the catch block.
                                if (Global.ScanSlot1ChannelParameter[2, j].FunctionStr.Equals(functype[k], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot1ChannelParameter[2, j].Function = k;
                                    needchangefunctionflag = true;
                                    break;
                                }
                            }
                            // When no list entry matched, the default depends on card model and
                            // row. Model 1 gives 3 for rows 20 and up and 1 below that. Model 4
                            // gives 3 for rows 8 and up and 1 below that. Any other model gives 1.
                            // For example, row 9 of a model 4 card becomes 3 and row 7 becomes 1.
                            if (needchangefunctionflag != true)
                            {
                                switch (Global.ScanSlot1CardModel[2])
                                {
                                    case 1:
                                        if (j >= 20)
                                        {
                                            Global.ScanSlot1ChannelParameter[2, j].Function = 3;
                                        }
                                        else
                                        {
                                            Global.ScanSlot1ChannelParameter[2, j].Function = 1;
                                        }
                                        break;
                                    case 4:
                                        if (j >= 8)
                                        {
                                            Global.ScanSlot1ChannelParameter[2, j].Function = 3;
                                        }
                                        else
                                        {
                                            Global.ScanSlot1ChannelParameter[2, j].Function = 1;
                                        }
                                        break;
                                    default:
                                        Global.ScanSlot1ChannelParameter[2, j].Function = 1;
                                        break;
                                }
                            }

                            DataGridViewComboBoxCell temprange = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[j].Cells[4];
                            // Read only after Function is settled, because the Function just
                            // chosen decides which range table this text is matched against.
                            Global.ScanSlot1ChannelParameter[2, j].RangeStr = (string)temprange.Style.NullValue;
                            needchangefunctionflag = false;
                            // The range table depends on Function: 1 uses DCV; 2, 7 and 8 use ACV;
                            // 5 and 6 use OHM; 3 uses DCI; 4 uses ACI; 11 uses CAP. For a Function
                            // outside these cases, such as 0, 9, 10 or 12, no table is searched,
                            // the flag stays false and Range becomes 0.
                            switch (Global.ScanSlot1ChannelParameter[2, j].Function)
                            {
                                case 1:
                                    {
                                        int i;
                                        for (i = 0; i < DCVRangeString.Length; i++)
                                        {
                                            // Same case-insensitive, first-match rule as the
                                            // function lookup. The table position is stored as
                                            // Range, so text equal to DCVRangeString[2] gives
                                            // Range 2.
                                            if (Global.ScanSlot1ChannelParameter[2, j].RangeStr.Equals(DCVRangeString[i], StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                Global.ScanSlot1ChannelParameter[2, j].Range = i;
                                                needchangefunctionflag = true;
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                case 2:
                                case 7:
                                case 8:
                                    {
                                        int i;
                                        for (i = 0; i < ACVRangeString.Length; i++)
                                        {
                                            if (Global.ScanSlot1ChannelParameter[2, j].RangeStr.Equals(ACVRangeString[i], StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                Global.ScanSlot1ChannelParameter[2, j].Range = i;
                                                needchangefunctionflag = true;
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                case 5:
                                case 6:
                                    {
                                        int i;
                                        for (i = 0; i < OHMRangeString.Length; i++)
                                        {
                                            if (Global.ScanSlot1ChannelParameter[2, j].RangeStr.Equals(OHMRangeString[i], StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                Global.ScanSlot1ChannelParameter[2, j].Range = i;
                                                needchangefunctionflag = true;
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                case 3:
                                    {
                                        int i;
                                        for (i = 0; i < DCIRangeString.Length; i++)
                                        {
                                            if (Global.ScanSlot1ChannelParameter[2, j].RangeStr.Equals(DCIRangeString[i], StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                Global.ScanSlot1ChannelParameter[2, j].Range = i;
                                                needchangefunctionflag = true;
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                case 4:
                                    {
                                        int i;
                                        for (i = 0; i < ACIRangeString.Length; i++)
                                        {
                                            if (Global.ScanSlot1ChannelParameter[2, j].RangeStr.Equals(ACIRangeString[i], StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                Global.ScanSlot1ChannelParameter[2, j].Range = i;
                                                needchangefunctionflag = true;
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                case 11:
                                    {
                                        int i;
                                        for (i = 0; i < CAPRangeString.Length; i++)
                                        {
                                            if (Global.ScanSlot1ChannelParameter[2, j].RangeStr.Equals(CAPRangeString[i], StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                Global.ScanSlot1ChannelParameter[2, j].Range = i;
                                                needchangefunctionflag = true;
                                                break;
                                            }
                                        }
                                    }
                                    break;
                            }
                            if (needchangefunctionflag != true)
                            {
                                // Index 0 is the fallback for unmatched text and for functions
                                // that have no range table.
                                Global.ScanSlot1ChannelParameter[2, j].Range = 0;
                            }

                            DataGridViewComboBoxCell tempspeed = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[j].Cells[5];
                            // As with the function, the speed text is the combo cell's
                            // Style.NullValue.
                            Global.ScanSlot1ChannelParameter[2, j].SpeedStr = (string)tempspeed.Style.NullValue;
                            needchangefunctionflag = false;
                            // Speed groups functions differently from range. DC speeds cover
                            // functions 1, 3, 5, 6, 10 and 12, AC speeds cover 2 and 4, and
                            // frequency speeds cover 7 and 8. Function 11 has a range table but no
                            // speed case, so its Speed is always 0, as it is for any other
                            // unlisted function or for unmatched text.
                            switch (Global.ScanSlot1ChannelParameter[2, j].Function)
                            {
                                case 1:
                                case 3:
                                case 5:
                                case 6:
                                case 10:
                                case 12:
                                    {
                                        int i;
                                        for (i = 0; i < DCSpeedString.Length; i++)
                                        {
                                            if (Global.ScanSlot1ChannelParameter[2, j].SpeedStr.Equals(DCSpeedString[i], StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                Global.ScanSlot1ChannelParameter[2, j].Speed = i;
                                                needchangefunctionflag = true;
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                case 2:
                                case 4:
                                    {
                                        int i;
                                        for (i = 0; i < ACSpeedString.Length; i++)
                                        {
                                            if (Global.ScanSlot1ChannelParameter[2, j].SpeedStr.Equals(ACSpeedString[i], StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                Global.ScanSlot1ChannelParameter[2, j].Speed = i;
                                                needchangefunctionflag = true;
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                case 7:
                                case 8:
                                    {
                                        int i;
                                        for (i = 0; i < FREQSpeedString.Length; i++)
                                        {
                                            if (Global.ScanSlot1ChannelParameter[2, j].SpeedStr.Equals(FREQSpeedString[i], StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                Global.ScanSlot1ChannelParameter[2, j].Speed = i;
                                                needchangefunctionflag = true;
                                                break;
                                            }
                                        }
                                    }
                                    break;
                            }
                            if (needchangefunctionflag != true)
                            {
                                Global.ScanSlot1ChannelParameter[2, j].Speed = 0;
                            }

                            {
                                DataGridViewCheckBoxCell tempyte = (DataGridViewCheckBoxCell)Slot1dataGridView3.Rows[j].Cells[7];
                                tempchflag = Convert.ToBoolean(tempyte.EditedFormattedValue);
                            }
                            // Column 7 holds the scale checkbox. The M and B values and the unit
                            // in columns 8 to 10 are stored as raw text, with no numeric check at
                            // this point.
                            Global.ScanSlot1ChannelParameter[2, j].ScaleEnable = tempchflag;
                            Global.ScanSlot1ChannelParameter[2, j].MathMValue = Slot1dataGridView3.Rows[j].Cells[8].Value.ToString();
                            Global.ScanSlot1ChannelParameter[2, j].MathBValue = Slot1dataGridView3.Rows[j].Cells[9].Value.ToString();
                            Global.ScanSlot1ChannelParameter[2, j].MathUnit = Slot1dataGridView3.Rows[j].Cells[10].Value.ToString();
                            DataGridViewComboBoxCell tempalarmm = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[j].Cells[11];
                            Global.ScanSlot1ChannelParameter[2, j].AlarmModeStr = (string)tempalarmm.Style.NullValue;
                            // Alarm mode is matched with exact, case-sensitive string equality
                            // against entries 0 to 3 of the list for the current language, unlike
                            // the case-insensitive function, range and speed lookups. Text that
                            // equals none of the four, including a null NullValue, gives mode 0
                            // without throwing.
                            switch (Global.Languare)
                            {
                                case 0x01:
                                    if ((Global.ScanSlot1ChannelParameter[2, j].AlarmModeStr == AlarmModeCHTString[0]))
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmMode = 0;
                                    }
                                    else if ((Global.ScanSlot1ChannelParameter[2, j].AlarmModeStr == AlarmModeCHTString[1]))
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmMode = 1;
                                    }
                                    else if ((Global.ScanSlot1ChannelParameter[2, j].AlarmModeStr == AlarmModeCHTString[2]))
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmMode = 2;
                                    }
                                    else if ((Global.ScanSlot1ChannelParameter[2, j].AlarmModeStr == AlarmModeCHTString[3]))
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmMode = 3;
                                    }
                                    else
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmMode = 0;
                                    }
                                    break;
                                case 0x02:
                                    if ((Global.ScanSlot1ChannelParameter[2, j].AlarmModeStr == AlarmModeCHSString[0]))
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmMode = 0;
                                    }
                                    else if ((Global.ScanSlot1ChannelParameter[2, j].AlarmModeStr == AlarmModeCHSString[1]))
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmMode = 1;
                                    }
                                    else if ((Global.ScanSlot1ChannelParameter[2, j].AlarmModeStr == AlarmModeCHSString[2]))
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmMode = 2;
                                    }
                                    else if ((Global.ScanSlot1ChannelParameter[2, j].AlarmModeStr == AlarmModeCHSString[3]))
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmMode = 3;
                                    }
                                    else
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmMode = 0;
                                    }
                                    break;
                                default:
                                    if ((Global.ScanSlot1ChannelParameter[2, j].AlarmModeStr == AlarmModeString[0]))
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmMode = 0;
                                    }
                                    else if ((Global.ScanSlot1ChannelParameter[2, j].AlarmModeStr == AlarmModeString[1]))
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmMode = 1;
                                    }
                                    else if ((Global.ScanSlot1ChannelParameter[2, j].AlarmModeStr == AlarmModeString[2]))
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmMode = 2;
                                    }
                                    else if ((Global.ScanSlot1ChannelParameter[2, j].AlarmModeStr == AlarmModeString[3]))
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmMode = 3;
                                    }
                                    else
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmMode = 0;
                                    }
                                    break;
                            }
                            // The alarm limits in columns 12 and 13 are stored as cell text,
                            // unchecked, like the scale values.
                            Global.ScanSlot1ChannelParameter[2, j].AlarmLowValue = Slot1dataGridView3.Rows[j].Cells[12].Value.ToString();
                            Global.ScanSlot1ChannelParameter[2, j].AlarmHighValue = Slot1dataGridView3.Rows[j].Cells[13].Value.ToString();
                            DataGridViewComboBoxCell tempalarmo = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[j].Cells[14];
                            Global.ScanSlot1ChannelParameter[2, j].AlarmOutStr = (string)tempalarmo.Style.NullValue;
                            // Alarm output uses the same scheme as alarm mode: an exact match on
                            // entries 0 to 3 of the list for the language, with anything else,
                            // including null, mapping to 0.
                            switch (Global.Languare)
                            {
                                case 0x01:
                                    if ((Global.ScanSlot1ChannelParameter[2, j].AlarmOutStr == AlarmOutCHTString[0]))
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmOut = 0;
                                    }
                                    else if ((Global.ScanSlot1ChannelParameter[2, j].AlarmOutStr == AlarmOutCHTString[1]))
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmOut = 1;
                                    }
                                    else if ((Global.ScanSlot1ChannelParameter[2, j].AlarmOutStr == AlarmOutCHTString[2]))
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmOut = 2;
                                    }
                                    else if ((Global.ScanSlot1ChannelParameter[2, j].AlarmOutStr == AlarmOutCHTString[3]))
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmOut = 3;
                                    }
                                    else
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmOut = 0;
                                    }
                                    break;
                                case 0x02:
                                    if ((Global.ScanSlot1ChannelParameter[2, j].AlarmOutStr == AlarmOutCHSString[0]))
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmOut = 0;
                                    }
                                    else if ((Global.ScanSlot1ChannelParameter[2, j].AlarmOutStr == AlarmOutCHSString[1]))
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmOut = 1;
                                    }
                                    else if ((Global.ScanSlot1ChannelParameter[2, j].AlarmOutStr == AlarmOutCHSString[2]))
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmOut = 2;
                                    }
                                    else if ((Global.ScanSlot1ChannelParameter[2, j].AlarmOutStr == AlarmOutCHSString[3]))
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmOut = 3;
                                    }
                                    else
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmOut = 0;
                                    }
                                    break;
                                default:
                                    if ((Global.ScanSlot1ChannelParameter[2, j].AlarmOutStr == AlarmOutString[0]))
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmOut = 0;
                                    }
                                    else if ((Global.ScanSlot1ChannelParameter[2, j].AlarmOutStr == AlarmOutString[1]))
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmOut = 1;
                                    }
                                    else if ((Global.ScanSlot1ChannelParameter[2, j].AlarmOutStr == AlarmOutString[2]))
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmOut = 2;
                                    }
                                    else if ((Global.ScanSlot1ChannelParameter[2, j].AlarmOutStr == AlarmOutString[3]))
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmOut = 3;
                                    }
                                    else
                                    {
                                        Global.ScanSlot1ChannelParameter[2, j].AlarmOut = 0;
                                    }
                                    break;
                            }
                            // Column 16 holds the note. Columns 6 and 15 are not read by this
                            // parse.
                            Global.ScanSlot1ChannelParameter[2, j].Note = Slot1dataGridView3.Rows[j].Cells[16].Value.ToString();
                        }

                        #region{------------- For Thermocouple Reference Junction Temperature parameter -------------} 
                        // Cards of model 1, 3, 6 and 4 pair channel j with channel j+n, where n is
                        // 10, 10, 8 and 4 respectively. A channel set to function 6, to function
                        // 10 with TempType 2 or 4, or to function 12 with StrainSenseMethod 1 and
                        // StrainSenseConfig 1 switches its partner off, overrides its partner's
                        // settings and disables the partner row while the channel itself is on.
                        if (Global.ScanSlot1CardModel[2] == 0x01 || Global.ScanSlot1CardModel[2] == 0x03 || Global.ScanSlot1CardModel[2] == 0x06 || Global.ScanSlot1CardModel[2] == 0x04)
                        {
                            // For example, a model 6 card gives n = 8, so channels 0 to 7 are
                            // checked and rows 8 to 15 are their partners. The pass relies on
                            // those partner rows having been parsed in the loop above.
                            int current_card_channel_num = 0;
                            switch (Global.ScanSlot1CardModel[2])
                            {
                                case 0x01:
                                    current_card_channel_num = 10;
                                    break;
                                case 0x03:
                                    current_card_channel_num = 10;
                                    break;
                                case 0x06:
                                    current_card_channel_num = 8;
                                    break;
                                case 0x04:
                                    current_card_channel_num = 4;
                                    break;
                            }

                            // Fetched again because the partner's function cell receives display
                            // text, which has to be in the current language for the next parse to
                            // match it.
                            string[] functype = null; 
                            switch (Global.Languare)
                            {
                                case 0x01:
                                    functype = FunctionCHTString;
                                    break;
                                case 0x02:
                                    functype = FunctionCHSString;
                                    break;
                                default:
                                    functype = FunctionString;
                                    break;
                            }

                            // Runs after every row has been parsed, so each partner's CH_On and
                            // Function already hold this call's values, and anything written to
                            // the partner here overrides what the grid said.
                            for (int j = 0; j < current_card_channel_num; j++)
                            {

                                // The three setups that claim the partner. Any other function, or
                                // function 10 or 12 without the listed sub-settings, falls to the
                                // else branch and frees the partner row.
                                if (Global.ScanSlot1ChannelParameter[2, j].Function == 0x06 || (Global.ScanSlot1ChannelParameter[2, j].Function == 0x0A && (Global.ScanSlot1ChannelParameter[2, j].TempType == 0x02 || Global.ScanSlot1ChannelParameter[2, j].TempType == 0x04)) || (Global.ScanSlot1ChannelParameter[2, j].Function == 0x0C && (Global.ScanSlot1ChannelParameter[2, j].StrainSenseMethod == 1 && Global.ScanSlot1ChannelParameter[2, j].StrainSenseConfig == 1)))
                                {
                                    // The partner is forced and locked only while the driving
                                    // channel is ticked. An unticked driving channel gets its
                                    // partner row re-enabled instead.
                                    if (Global.ScanSlot1ChannelParameter[2, j].CH_On == true)
                                    {
                                        // This happens after the main loop has already counted the
                                        // partner, so a ticked partner is taken off
                                        // ScanSlot1EnableTotalChannel[2] here.
                                        if (Global.ScanSlot1ChannelParameter[2, j + current_card_channel_num].CH_On) Global.ScanSlot1EnableTotalChannel[2]--;
                                        // CH_On is cleared in the parameter array only. This
                                        // method does not write the partner's column-0 checkbox
                                        // cell.
                                        Global.ScanSlot1ChannelParameter[2, j + current_card_channel_num].CH_On = false;

                                        DataGridViewComboBoxCell tempfunction = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[j + current_card_channel_num].Cells[3];
                                        // Function 6 sets the partner to function 5 and writes
                                        // functype[5] into the partner cell's NullValue, so a
                                        // later parse in the same language reads function 5 back
                                        // from that cell. For example, channel 2 of a model 6 card
                                        // at function 6 sets channel 10 to function 5.
                                        if (Global.ScanSlot1ChannelParameter[2, j].Function == 0x06)
                                        {
                                            Global.ScanSlot1ChannelParameter[2, j + current_card_channel_num].Function = 0x05;
                                            tempfunction.Style.NullValue = functype[0x05];
                                        }
                                        else if (Global.ScanSlot1ChannelParameter[2, j].Function == 0x0A && Global.ScanSlot1ChannelParameter[2, j].TempType == 0x02)
                                        {
                                            // TempType 2 sets the partner's TempType to 1, and
                                            // TempType 4 sets it to 3. Only the parameter array
                                            // changes; no grid cell is written for these.
                                            Global.ScanSlot1ChannelParameter[2, j + current_card_channel_num].TempType = 0x01;
                                        }
                                        else if (Global.ScanSlot1ChannelParameter[2, j].Function == 0x0A && Global.ScanSlot1ChannelParameter[2, j].TempType == 0x04)
                                        {
                                            Global.ScanSlot1ChannelParameter[2, j + current_card_channel_num].TempType = 0x03;
                                        }
                                        else if (Global.ScanSlot1ChannelParameter[2, j].Function == 0x0C && Global.ScanSlot1ChannelParameter[2, j].StrainSenseMethod == 1 && Global.ScanSlot1ChannelParameter[2, j].StrainSenseConfig == 1)
                                        {
                                            // The strain case sets the partner's StrainSenseConfig
                                            // to 0, again in the parameter array only.
                                            Global.ScanSlot1ChannelParameter[2, j + current_card_channel_num].StrainSenseConfig = 0;
                                        }
                                        // Invoke runs the row update on the form's UI thread and
                                        // waits for it to return. The argument is the partner's
                                        // row index.
                                        this.Invoke(new Slot1DataGridViewDisableHandler(Slot1DataGridViewDisable3), new object[] { j + current_card_channel_num });
                                    }
                                    else
                                    {
                                        this.Invoke(new Slot1DataGridViewEnableHandler(Slot1DataGridViewEnable3), new object[] { j + current_card_channel_num });
                                    }
                                }
                                else
                                {
                                    // A channel that is not in one of the three partner-claiming
                                    // setups also re-enables its partner row, so moving a channel
                                    // away from those setups unlocks the partner on the next
                                    // parse.
                                    this.Invoke(new Slot1DataGridViewEnableHandler(Slot1DataGridViewEnable3), new object[] { j + current_card_channel_num });
                                }
                            }

                        }
                        #endregion--------- For Thermocouple Reference Junction Temperature parameter -----------{}
                    }
                    else if (Global.ScanSlot1CardModel[2] == 0x02)
                    {
                        // The model 2 path covers a fixed 32 rows, whatever
                        // ScanSlot1TotalChannel[2] says. Every channel is left off and the enabled
                        // count stays 0, so this slot contributes nothing to the
                        // Slot4dataGridView3 check below.
                        Global.ScanSlot1EnableTotalChannel[2] = 0;
                        for (int j = 0; j < 32; j++)
                        {
                            tempchflag = false;
                            Global.ScanSlot1ChannelParameter[2, j].CH_On = tempchflag;

                            // The card number, label, function and text fields are still read from
                            // the grid, with the same null and parse failures as in the full path.
                            Global.ScanSlot1ChannelParameter[2, j].CardNumberStr = Slot1dataGridView3.Rows[j].Cells[1].Value.ToString();
                            Global.ScanSlot1ChannelParameter[2, j].CardNumber = int.Parse(Global.ScanSlot1ChannelParameter[2, j].CardNumberStr);
                            Global.ScanSlot1ChannelParameter[2, j].Label = Slot1dataGridView3.Rows[j].Cells[2].Value.ToString();
                            DataGridViewComboBoxCell tempfunction = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[j].Cells[3];
                            Global.ScanSlot1ChannelParameter[2, j].FunctionStr = (string)tempfunction.Style.NullValue;
                            string[] functype = null;
                            // Text that is exactly "ON" or "OFF" (case-sensitive) selects the
                            // default MatrixFunctionString list whatever the language. Any other
                            // text uses the list for Global.Languare, with 0x01 and 0x02 picking
                            // the CHT and CHS lists.
                            if ((string)tempfunction.Style.NullValue == "ON" || (string)tempfunction.Style.NullValue == "OFF")
                            {
                                {
                                    functype = MatrixFunctionString;
                                }
                            }
                            else
                            {
                                switch (Global.Languare)
                                {
                                    case 0x01:
                                        functype = MatrixFunctionCHTString;
                                        break;
                                    case 0x02:
                                        functype = MatrixFunctionCHSString;
                                        break;
                                    default:
                                        functype = MatrixFunctionString;
                                        break;
                                }
                            }

                            needchangefunctionflag = false;
                            // Saved before the lookup overwrites Function, so the test below can
                            // tell whether this parse changed it.
                            lastfunction = Global.ScanSlot1ChannelParameter[2, j].Function;
                            int k;
                            for (k = 0; k < functype.Length; k++)
                            {
                                if (Global.ScanSlot1ChannelParameter[2, j].FunctionStr.Equals(functype[k], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot1ChannelParameter[2, j].Function = k;
                                    needchangefunctionflag = true;
                                    break;
                                }
                            }
                            if (needchangefunctionflag != true)
                            {
                                // In this branch the card model is always 2, so only the default
                                // case can be reached, and unmatched text sets Function to 1.
                                switch (Global.ScanSlot1CardModel[2])
                                {
                                    case 1:
                                        if (j >= 20)
                                        {
                                            Global.ScanSlot1ChannelParameter[2, j].Function = 3;
                                        }
                                        else
                                        {
                                            Global.ScanSlot1ChannelParameter[2, j].Function = 1;
                                        }
                                        break;
                                    case 4:
                                        if (j >= 8)
                                        {
                                            Global.ScanSlot1ChannelParameter[2, j].Function = 3;
                                        }
                                        else
                                        {
                                            Global.ScanSlot1ChannelParameter[2, j].Function = 1;
                                        }
                                        break;
                                    default:
                                        Global.ScanSlot1ChannelParameter[2, j].Function = 1;
                                        break;
                                }
                            }

                            // A changed function is sent to the worker immediately, but only while
                            // instrument 3 is not scanning and Global.DemoTest is off. Function 1
                            // sets ScanSwitchOnOff[2] to true and any other value sets it to
                            // false. The row's label and card number are put into the ScanSwitch*
                            // fields before the request is raised.
                            if (Global.ScanStartFlag[2] == false && (!Global.DemoTest) && lastfunction != Global.ScanSlot1ChannelParameter[2, j].Function)
                            {
                                if (Global.ScanSlot1ChannelParameter[2, j].Function == 1) Global.ScanSwitchOnOff[2] = true;
                                else Global.ScanSwitchOnOff[2] = false;
                                Global.ScanSwitchChannelLabelString[2] = Global.ScanSlot1ChannelParameter[2, j].Label;
                                Global.ScanSwitchChannelString[2] = Global.ScanSlot1ChannelParameter[2, j].CardNumberStr;
                                Global.ScanSwitchChannel[2] = Global.ScanSlot1ChannelParameter[2, j].CardNumber;

                                // Setting SetupFlag to 4 raises the request. Global.wk3 is resumed
                                // first when ThreadWorker3.PauseFlag is set. Each changed row
                                // raises its own request and waits for it in turn, in row order,
                                // overwriting the ScanSwitch* fields each time.
                                ThreadWorker3.SetupFlag = 4;
                                if (ThreadWorker3.PauseFlag == true)
                                {
                                    Global.wk3.Resume();
                                }
                                // The wait ends only when SetupFlag holds a value other than 4.
                                // Application.DoEvents keeps processing queued window messages
                                // during the wait, so other UI event handlers can run before this
                                // method continues.
                                while (ThreadWorker3.SetupFlag == 4)
                                {
                                    Application.DoEvents();
                                }
                            }

                            // Range and speed are fixed at index 0 with "NONE" text. The flag is
                            // cleared just before each test, so the fallback assignment always
                            // runs.
                            Global.ScanSlot1ChannelParameter[2, j].RangeStr = "NONE";
                            needchangefunctionflag = false;
                            if (needchangefunctionflag != true)
                            {
                                Global.ScanSlot1ChannelParameter[2, j].Range = 0;
                            }

                            Global.ScanSlot1ChannelParameter[2, j].SpeedStr = "NONE";
                            needchangefunctionflag = false;
                            if (needchangefunctionflag != true)
                            {
                                Global.ScanSlot1ChannelParameter[2, j].Speed = 0;
                            }

                            // Scaling and alarms are switched off for these cards: ScaleEnable is
                            // false, alarm mode is 0 with text "OFF", and alarm output is 0 with
                            // text "Alarm1". The math and alarm-limit cells are still copied as
                            // text.
                            tempchflag = false;
                            Global.ScanSlot1ChannelParameter[2, j].ScaleEnable = tempchflag;
                            Global.ScanSlot1ChannelParameter[2, j].MathMValue = Slot1dataGridView3.Rows[j].Cells[8].Value.ToString();
                            Global.ScanSlot1ChannelParameter[2, j].MathBValue = Slot1dataGridView3.Rows[j].Cells[9].Value.ToString();
                            Global.ScanSlot1ChannelParameter[2, j].MathUnit = Slot1dataGridView3.Rows[j].Cells[10].Value.ToString();
                            DataGridViewComboBoxCell tempalarmm = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[j].Cells[11];
                            Global.ScanSlot1ChannelParameter[2, j].AlarmModeStr = "OFF";
                            Global.ScanSlot1ChannelParameter[2, j].AlarmMode = 0;
                            Global.ScanSlot1ChannelParameter[2, j].AlarmLowValue = Slot1dataGridView3.Rows[j].Cells[12].Value.ToString();
                            Global.ScanSlot1ChannelParameter[2, j].AlarmHighValue = Slot1dataGridView3.Rows[j].Cells[13].Value.ToString();
                            DataGridViewComboBoxCell tempalarmo = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[j].Cells[14];
                            Global.ScanSlot1ChannelParameter[2, j].AlarmOutStr = "Alarm1";
                            Global.ScanSlot1ChannelParameter[2, j].AlarmOut = 0;
                            Global.ScanSlot1ChannelParameter[2, j].Note = Slot1dataGridView3.Rows[j].Cells[16].Value.ToString();
                        }
                    }
                    else if (Global.ScanSlot1CardModel[2] == 0x07)
                    {
                        // The model 7 path follows the model 2 path step for step, but over a
                        // fixed 20 rows. It also leaves every channel off and the enabled count at
                        // 0.
                        Global.ScanSlot1EnableTotalChannel[2] = 0;
                        for (int j = 0; j < 20; j++)
                        {
                            tempchflag = false;
                            Global.ScanSlot1ChannelParameter[2, j].CH_On = tempchflag;

                            Global.ScanSlot1ChannelParameter[2, j].CardNumberStr = Slot1dataGridView3.Rows[j].Cells[1].Value.ToString();
                            Global.ScanSlot1ChannelParameter[2, j].CardNumber = int.Parse(Global.ScanSlot1ChannelParameter[2, j].CardNumberStr);
                            Global.ScanSlot1ChannelParameter[2, j].Label = Slot1dataGridView3.Rows[j].Cells[2].Value.ToString();
                            DataGridViewComboBoxCell tempfunction = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[j].Cells[3];
                            Global.ScanSlot1ChannelParameter[2, j].FunctionStr = (string)tempfunction.Style.NullValue;
                            string[] functype = null;
                            // The same "ON"/"OFF" rule as in the model 2 path picks the default
                            // list regardless of language.
                            if ((string)tempfunction.Style.NullValue == "ON" || (string)tempfunction.Style.NullValue == "OFF")
                            {
                                {
                                    functype = MatrixFunctionString;
                                }
                            }
                            else
                            {
                                switch (Global.Languare)
                                {
                                    case 0x01:
                                        functype = MatrixFunctionCHTString;
                                        break;
                                    case 0x02:
                                        functype = MatrixFunctionCHSString;
                                        break;
                                    default:
                                        functype = MatrixFunctionString;
                                        break;
                                }
                            }

                            needchangefunctionflag = false;
                            // Recorded before the lookup so that a change made in this parse can
                            // be detected.
                            lastfunction = Global.ScanSlot1ChannelParameter[2, j].Function;
                            int k;
                            for (k = 0; k < functype.Length; k++)
                            {
                                if (Global.ScanSlot1ChannelParameter[2, j].FunctionStr.Equals(functype[k], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot1ChannelParameter[2, j].Function = k;
                                    needchangefunctionflag = true;
                                    break;
                                }
                            }
                            if (needchangefunctionflag != true)
                            {
                                // Here the card model is always 7, so unmatched text again reaches
                                // only the default case and sets Function to 1.
                                switch (Global.ScanSlot1CardModel[2])
                                {
                                    case 1:
                                        if (j >= 20)
                                        {
                                            Global.ScanSlot1ChannelParameter[2, j].Function = 3;
                                        }
                                        else
                                        {
                                            Global.ScanSlot1ChannelParameter[2, j].Function = 1;
                                        }
                                        break;
                                    case 4:
                                        if (j >= 8)
                                        {
                                            Global.ScanSlot1ChannelParameter[2, j].Function = 3;
                                        }
                                        else
                                        {
                                            Global.ScanSlot1ChannelParameter[2, j].Function = 1;
                                        }
                                        break;
                                    default:
                                        Global.ScanSlot1ChannelParameter[2, j].Function = 1;
                                        break;
                                }
                            }

                            // The same hand-off to ThreadWorker3 as in the model 2 path: one
                            // request per changed row, with a DoEvents wait until SetupFlag leaves
                            // 4.
                            if (Global.ScanStartFlag[2] == false && (!Global.DemoTest) && lastfunction != Global.ScanSlot1ChannelParameter[2, j].Function)
                            {
                                if (Global.ScanSlot1ChannelParameter[2, j].Function == 1) Global.ScanSwitchOnOff[2] = true;
                                else Global.ScanSwitchOnOff[2] = false;
                                Global.ScanSwitchChannelLabelString[2] = Global.ScanSlot1ChannelParameter[2, j].Label;
                                Global.ScanSwitchChannelString[2] = Global.ScanSlot1ChannelParameter[2, j].CardNumberStr;
                                Global.ScanSwitchChannel[2] = Global.ScanSlot1ChannelParameter[2, j].CardNumber;

                                ThreadWorker3.SetupFlag = 4;
                                if (ThreadWorker3.PauseFlag == true)
                                {
                                    Global.wk3.Resume();
                                }
                                while (ThreadWorker3.SetupFlag == 4)
                                {
                                    Application.DoEvents();
                                }
                            }

                            // As in the model 2 path, range and speed are always reset to index 0
                            // with "NONE" text.
                            Global.ScanSlot1ChannelParameter[2, j].RangeStr = "NONE";
                            needchangefunctionflag = false;
                            if (needchangefunctionflag != true)
                            {
                                Global.ScanSlot1ChannelParameter[2, j].Range = 0;
                            }

                            Global.ScanSlot1ChannelParameter[2, j].SpeedStr = "NONE";
                            needchangefunctionflag = false;
                            if (needchangefunctionflag != true)
                            {
                                Global.ScanSlot1ChannelParameter[2, j].Speed = 0;
                            }

                            tempchflag = false;
                            Global.ScanSlot1ChannelParameter[2, j].ScaleEnable = tempchflag;
                            Global.ScanSlot1ChannelParameter[2, j].MathMValue = Slot1dataGridView3.Rows[j].Cells[8].Value.ToString();
                            Global.ScanSlot1ChannelParameter[2, j].MathBValue = Slot1dataGridView3.Rows[j].Cells[9].Value.ToString();
                            Global.ScanSlot1ChannelParameter[2, j].MathUnit = Slot1dataGridView3.Rows[j].Cells[10].Value.ToString();
                            DataGridViewComboBoxCell tempalarmm = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[j].Cells[11];
                            Global.ScanSlot1ChannelParameter[2, j].AlarmModeStr = "OFF";
                            Global.ScanSlot1ChannelParameter[2, j].AlarmMode = 0;
                            Global.ScanSlot1ChannelParameter[2, j].AlarmLowValue = Slot1dataGridView3.Rows[j].Cells[12].Value.ToString();
                            Global.ScanSlot1ChannelParameter[2, j].AlarmHighValue = Slot1dataGridView3.Rows[j].Cells[13].Value.ToString();
                            DataGridViewComboBoxCell tempalarmo = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[j].Cells[14];
                            Global.ScanSlot1ChannelParameter[2, j].AlarmOutStr = "Alarm1";
                            Global.ScanSlot1ChannelParameter[2, j].AlarmOut = 0;
                            Global.ScanSlot1ChannelParameter[2, j].Note = Slot1dataGridView3.Rows[j].Cells[16].Value.ToString();
                        }
                    }
                    // Set after whichever branch ran, and also when none did (model 0, or no
                    // channels). It is skipped when any parse step throws, because control then
                    // jumps to the catch block.
                    Global.ScanSlot1ChParaPaserOkFlag[2] = true;

                }
                // Runs for both values of en. The channel list refresh is invoked on the UI thread
                // with true and waited for.
                this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString3), new object[] { true });

                // Slot4dataGridView3 is usable only when slot 1, 2 or 3 of instrument 3 counts at
                // least one enabled channel. The model 2 and model 7 paths always leave slot 1's
                // count at 0.
                if (Global.ScanSlot1EnableTotalChannel[2] == 0 && Global.ScanSlot2EnableTotalChannel[2] == 0 && Global.ScanSlot3EnableTotalChannel[2] == 0)
                {
                    Slot4dataGridView3.Enabled = false;
                }
                else
                {
                    Slot4dataGridView3.Enabled = true;
                }
            }
            catch (Exception e)
            {
                // Any failure in the parse (a null cell value, a non-numeric card number, a cell
                // of an unexpected type or a row index past the grid's end) is shown with the
                // exception's message and a caption chosen by Global.Languare. Execution then
                // continues to the tab restore.
                switch (Global.Languare)
                {
                    case 0x01:
                        {
                            MessageBox.Show(e.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    case 0x02:
                        {
                            MessageBox.Show(e.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    default:
                        {
                            MessageBox.Show(e.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                }

                // Runs after the modal message box has been closed. FormTopMost is invoked with
                // true and then with false, in that order, so the second call decides the final
                // state.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
            // Placed after the try/catch, so it runs on both the normal path and the
            // caught-exception path and brings back the tab saved on entry.
            InstrumentTabControl.SelectedIndex = InstrumentIndexFlag; // instrument m selected
        }
    }
}
