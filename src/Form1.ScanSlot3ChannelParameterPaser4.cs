/*
 * Reads each row of Slot3dataGridView4 and copies its settings into
 * Global.ScanSlot3ChannelParameter[3, row]. Each displayed text (function, range, speed, alarm
 * mode, alarm output) becomes an index: its position in the matching string table. The code picks
 * one of three paths from Global.ScanSlot3CardModel[3]. Most card models get a full parse, and
 * some of them also get channel pairing. The 34901A and 34908A matrix cards get fixed defaults,
 * and each function change is handed to ThreadWorker4, with the UI thread pumping messages until
 * the worker acts on it. After parsing, the channel enable list is refreshed and
 * Slot4dataGridView4 is enabled or disabled, and the tab that was selected before the call is
 * selected again.
 */
using System;
using System.Media;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO.Ports;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;


using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// When en is false, no channel is parsed. The tab switch and restore, the
        /// ScanChannelEnableListString4 refresh and the Slot4dataGridView4 enable check still run.
        /// An exception anywhere in the try block is shown in a message box and is not rethrown.
        /// Rows already written keep their new values, and later rows keep their old ones.
        /// </summary>
        private void ScanSlot3ChannelParameterPaser4(bool en)
        {
            // Reused in turn as the checkbox value and as the found flag of each lookup loop;
            // every loop resets it before searching.
            bool ret;
            int i; 
            int Select;
            // Holds a matrix row's Function from before this parse, so a change of function can be
            // detected and sent to the worker.
            int Card4FunSelect = 0;

            // Saved so the user's tab selection is restored at the end, after both a normal run
            // and a caught exception.
            Select = InstrumentTabControl.SelectedIndex;

            try
            {
                // A tab page whose Parent is null is not in InstrumentTabControl; attaching it
                // again lets index 3 be selected below.
                if (Instrument4TabPage.Parent == null)
                {
                    Instrument4TabPage.Parent = InstrumentTabControl;
                }
                
                // Tab index 3 stays selected while the grid is read, matching the index 3 used in
                // every Global array here.
                InstrumentTabControl.SelectedIndex = 3;

                if (en)
                {
                    // The full parse covers every card model except the 34903A, 34901A and 34908A,
                    // and only when the slot reports at least one channel. A 34903A card, or a
                    // slot with zero channels, skips all parsing but still sets the parse-ok flag
                    // below.
                    if ((Global.ScanSlot3CardModel[3] != (int)Global.CardFunType.type_34903A)
                      && (Global.ScanSlot3CardModel[3] != (int)Global.CardFunType.type_34901A)
                      && (Global.ScanSlot3CardModel[3] != (int)Global.CardFunType.type_34908A)
                      && (Global.ScanSlot3TotalChannel[3] > 0))
                    {
                        // The count is rebuilt from zero. It rises by one for each checked row and
                        // can fall again during channel pairing. For example, 5 checked rows give
                        // 5, and one forced-off partner brings it to 4.
                        Global.ScanSlot3EnableTotalChannel[3] = 0;
                        // The loop runs to ScanSlot3TotalChannel[3], not to the grid's row count.
                        // A grid with fewer rows throws when indexed, and the error ends up in the
                        // catch block.
                        for (i = 0; i < Global.ScanSlot3TotalChannel[3]; i++)
                        {
                            // EditedFormattedValue is used so that a tick the user has not yet
                            // committed still counts.
                            DataGridViewCheckBoxCell checkCell = (DataGridViewCheckBoxCell)Slot3dataGridView4.Rows[i].Cells[0];
                            ret = Convert.ToBoolean(checkCell.EditedFormattedValue);
                            Global.ScanSlot3ChannelParameter[3, i].CH_On = ret;
                        
                            if (Global.ScanSlot3ChannelParameter[3, i].CH_On == true)
                                Global.ScanSlot3EnableTotalChannel[3]++;

                            // Column 1 holds the channel number as text, and it is kept both as
                            // text and as a number. Non-numeric text makes int.Parse throw, and a
                            // null cell Value throws on ToString. Either one stops the loop at
                            // that row and leaves later rows unchanged.
                            Global.ScanSlot3ChannelParameter[3, i].CardNumberStr = Slot3dataGridView4.Rows[i].Cells[1].Value.ToString();
                            Global.ScanSlot3ChannelParameter[3, i].CardNumber = int.Parse(Global.ScanSlot3ChannelParameter[3, i].CardNumberStr);
                            // Column 2 is the user's label, copied verbatim.
                            Global.ScanSlot3ChannelParameter[3, i].Label = Slot3dataGridView4.Rows[i].Cells[2].Value.ToString();

                            DataGridViewComboBoxCell FunctionCell = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[3];
                            // The chosen function text is stored in the combo cell's
                            // Style.NullValue, not in its Value, so it is read from there. The
                            // same holds for columns 4, 5, 11 and 14.
                            Global.ScanSlot3ChannelParameter[3, i].FunctionStr = FunctionCell.Style.NullValue as string;

                            // The function table must match the display language, because the
                            // stored text is compared with the localized entries.
                            string[] FunctionList = null;
                            switch (Global.Languare)
                            {
                                case 1: 
                                    FunctionList = FunctionCHTString;
                                    break; //Chinese Traditional
                                case 2:  
                                    FunctionList = FunctionCHSString;
                                    break; //Chinese Simplified
                                case 0: 
                                default:
                                    FunctionList = FunctionString;
                                    break; //English
                            }
                            // The position in FunctionList becomes Function, so each table's order
                            // must match the Global.FunType values. Later code also indexes
                            // FunctionList by (int)Global.FunType.Resist.
                            ret = false;
                           
                            // The search is a linear, case-insensitive, current-culture
                            // comparison, and it stops at the first equal entry. A null
                            // FunctionStr throws here and is reported by the catch block.
                            for (int j = 0; j < FunctionList.Length; j++)
                            {
                                if (Global.ScanSlot3ChannelParameter[3, i].FunctionStr.Equals(FunctionList[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot3ChannelParameter[3, i].Function = j;
                                    ret = true;
                                    break;
                                }
                            }

                            // Text that matches no entry gets a default based on the card and the
                            // row. On a 34904A, row 22 becomes DCI and row 5 becomes DCV. On a
                            // 34905A the cut is row 8. Every other model becomes DCV.
                            if (ret == false)
                            {
                                if (Global.ScanSlot3CardModel[3] == (int)Global.CardFunType.type_34904A)
                                {
                                    if (i >= 20) Global.ScanSlot3ChannelParameter[3, i].Function = (int)Global.FunType.DCI;
                                    else Global.ScanSlot3ChannelParameter[3, i].Function = (int)Global.FunType.DCV;
                                }
                                else if (Global.ScanSlot3CardModel[3] == (int)Global.CardFunType.type_34905A)
                                {
                                    if (i >= 8) Global.ScanSlot3ChannelParameter[3, i].Function = (int)Global.FunType.DCI;
                                    else Global.ScanSlot3ChannelParameter[3, i].Function = (int)Global.FunType.DCV;
                                }
                                else Global.ScanSlot3ChannelParameter[3, i].Function = (int)Global.FunType.DCV;
                            }
                            
                            
                            DataGridViewComboBoxCell RangeCell = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[4];
                            // Range is read after Function because the range table to search
                            // depends on the function just resolved.
                            Global.ScanSlot3ChannelParameter[3, i].RangeStr = RangeCell.Style.NullValue as string;
                            ret = false;
                            // FREQ and PERIOD share the ACV range table, and Resist and Resist4
                            // share the OHM table. TEMP, Strain and any other function have no
                            // case, so they fall to default with nothing found.
                            switch (Global.ScanSlot3ChannelParameter[3, i].Function)
                            {
                                case (int)Global.FunType.DCV:
                                    for (int j = 0; j < DCVRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[3, i].RangeStr.Equals(DCVRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[3, i].Range = j;
                                            ret = true;
                                            break;
                                        }                               
                                    }
                                    break;

                                case (int)Global.FunType.ACV:
                                case (int)Global.FunType.FREQ:
                                case (int)Global.FunType.PERIOD:
                                    for (int j = 0; j < ACVRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[3, i].RangeStr.Equals(ACVRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[3, i].Range = j;
                                            ret = true;
                                            break;
                                        }
                                    }
                                    break;

                                case (int)Global.FunType.Resist:
                                case (int)Global.FunType.Resist4:
                                    for (int j = 0; j < OHMRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[3, i].RangeStr.Equals(OHMRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[3, i].Range = j;
                                            ret = true;
                                            break;
                                        }
                                    }
                                    break;

                                case (int)Global.FunType.DCI:
                                    for (int j = 0; j < DCIRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[3, i].RangeStr.Equals(DCIRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[3, i].Range = j;
                                            ret = true;
                                            break;
                                        }
                                    }
                                    break;

                                case (int)Global.FunType.ACI:
                                    for (int j = 0; j < ACIRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[3, i].RangeStr.Equals(ACIRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[3, i].Range = j;
                                            ret = true;
                                            break;
                                        }
                                    }
                                    break;

                                case (int)Global.FunType.CAP:
                                    for (int j = 0; j < CAPRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[3, i].RangeStr.Equals(CAPRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[3, i].Range = j;
                                            ret = true;
                                            break;
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }

                            // An unmatched or inapplicable range text stores 0, the first entry of
                            // whatever table applies.
                            if (ret == false)
                            {
                                Global.ScanSlot3ChannelParameter[3, i].Range = 0;
                            }
                            
                            DataGridViewComboBoxCell SpeedCell = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[5];
                            // Speed is resolved the same way as range: first pick the table for
                            // the function, then find the text's position in it.
                            Global.ScanSlot3ChannelParameter[3, i].SpeedStr = SpeedCell.Style.NullValue as string;
                            ret = false;
                            // DC-type functions, including TEMP and Strain, share DCSpeedString;
                            // ACV and ACI share ACSpeedString; FREQ and PERIOD share
                            // FREQSpeedString. CAP has no case and always ends with Speed 0.
                            switch (Global.ScanSlot3ChannelParameter[3, i].Function)
                            {
                                case (int)Global.FunType.DCV:
                                case (int)Global.FunType.DCI:
                                case (int)Global.FunType.Resist:
                                case (int)Global.FunType.Resist4:
                                case (int)Global.FunType.TEMP:
                                case (int)Global.FunType.Strain:
                                    for (int j = 0; j < DCSpeedString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[3, i].SpeedStr.Equals(DCSpeedString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[3, i].Speed = j;
                                            ret = true;
                                            break;
                                        }
                                    }
                                    break;

                                case (int)Global.FunType.ACV:
                                case (int)Global.FunType.ACI:
                                    for (int j = 0; j < ACSpeedString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[3, i].SpeedStr.Equals(ACSpeedString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[3, i].Speed = j;
                                            ret = true;
                                            break;
                                        }
                                    }
                                    break; 

                                case (int)Global.FunType.FREQ:
                                case (int)Global.FunType.PERIOD:
                                    for (int j = 0; j < FREQSpeedString.Length; j++)
                                    {
                                        if (Global.ScanSlot3ChannelParameter[3, i].SpeedStr.Equals(FREQSpeedString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot3ChannelParameter[3, i].Speed = j;
                                            ret = true;
                                            break;
                                        }
                                    }
                                    break;

                                default:                                
                                    break;
                            }

                            // Any failed or skipped speed lookup stores index 0 rather than
                            // leaving the earlier value.
                            if (ret == false)
                            {
                                Global.ScanSlot3ChannelParameter[3, i].Speed = 0;
                            }

                            // Column 7 is the scaling checkbox, again read through
                            // EditedFormattedValue. Column 6 is not read by this method.
                            DataGridViewCheckBoxCell mathEnableCell = (DataGridViewCheckBoxCell)Slot3dataGridView4.Rows[i].Cells[7];
                            ret = Convert.ToBoolean(mathEnableCell.EditedFormattedValue);
                            Global.ScanSlot3ChannelParameter[3, i].ScaleEnable = ret;

                            // The scaling factors and the unit are kept as raw strings. Nothing
                            // here checks that M and B are numbers.
                            Global.ScanSlot3ChannelParameter[3, i].MathMValue = Slot3dataGridView4.Rows[i].Cells[8].Value.ToString();
                            Global.ScanSlot3ChannelParameter[3, i].MathBValue = Slot3dataGridView4.Rows[i].Cells[9].Value.ToString();
                            Global.ScanSlot3ChannelParameter[3, i].MathUnit = Slot3dataGridView4.Rows[i].Cells[10].Value.ToString();



                            DataGridViewComboBoxCell AlarmModeCell = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[11];
                            // The alarm mode text is compared below with ==, which is ordinal and
                            // case-sensitive, unlike the function, range and speed lookups.
                            Global.ScanSlot3ChannelParameter[3, i].AlarmModeStr = AlarmModeCell.Style.NullValue as string;

                            // Only the first four entries of the language's alarm-mode table are
                            // checked, giving 0 to 3. Any other text, or a null text, gives mode
                            // 0.
                            switch (Global.Languare)
                            {
                                case 1:
                                    if (Global.ScanSlot3ChannelParameter[3, i].AlarmModeStr == AlarmModeCHTString[0]) Global.ScanSlot3ChannelParameter[3, i].AlarmMode = 0;
                                    else if (Global.ScanSlot3ChannelParameter[3, i].AlarmModeStr == AlarmModeCHTString[1]) Global.ScanSlot3ChannelParameter[3, i].AlarmMode = 1;
                                    else if (Global.ScanSlot3ChannelParameter[3, i].AlarmModeStr == AlarmModeCHTString[2]) Global.ScanSlot3ChannelParameter[3, i].AlarmMode = 2;
                                    else if (Global.ScanSlot3ChannelParameter[3, i].AlarmModeStr == AlarmModeCHTString[3]) Global.ScanSlot3ChannelParameter[3, i].AlarmMode = 3;
                                    else Global.ScanSlot3ChannelParameter[3, i].AlarmMode = 0;

                                    break;

                                case 2:
                                    if (Global.ScanSlot3ChannelParameter[3, i].AlarmModeStr == AlarmModeCHSString[0]) Global.ScanSlot3ChannelParameter[3, i].AlarmMode = 0;
                                    else if (Global.ScanSlot3ChannelParameter[3, i].AlarmModeStr == AlarmModeCHSString[1]) Global.ScanSlot3ChannelParameter[3, i].AlarmMode = 1;
                                    else if (Global.ScanSlot3ChannelParameter[3, i].AlarmModeStr == AlarmModeCHSString[2]) Global.ScanSlot3ChannelParameter[3, i].AlarmMode = 2;
                                    else if (Global.ScanSlot3ChannelParameter[3, i].AlarmModeStr == AlarmModeCHSString[3]) Global.ScanSlot3ChannelParameter[3, i].AlarmMode = 3;
                                    else Global.ScanSlot3ChannelParameter[3, i].AlarmMode = 0;

                                    break;

                                case 0:
                                default:
                                    if (Global.ScanSlot3ChannelParameter[3, i].AlarmModeStr == AlarmModeString[0]) Global.ScanSlot3ChannelParameter[3, i].AlarmMode = 0;
                                    else if (Global.ScanSlot3ChannelParameter[3, i].AlarmModeStr == AlarmModeString[1]) Global.ScanSlot3ChannelParameter[3, i].AlarmMode = 1;
                                    else if (Global.ScanSlot3ChannelParameter[3, i].AlarmModeStr == AlarmModeString[2]) Global.ScanSlot3ChannelParameter[3, i].AlarmMode = 2;
                                    else if (Global.ScanSlot3ChannelParameter[3, i].AlarmModeStr == AlarmModeString[3]) Global.ScanSlot3ChannelParameter[3, i].AlarmMode = 3;
                                    else Global.ScanSlot3ChannelParameter[3, i].AlarmMode = 0;

                                    break;
                            }



                            // Alarm limits are stored as strings, just as the scaling values are.
                            Global.ScanSlot3ChannelParameter[3, i].AlarmLowValue = Slot3dataGridView4.Rows[i].Cells[12].Value.ToString();
                            Global.ScanSlot3ChannelParameter[3, i].AlarmHighValue = Slot3dataGridView4.Rows[i].Cells[13].Value.ToString();
                            DataGridViewComboBoxCell AlarmOutCell = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[14];
                            // The alarm output uses the same exact four-entry mapping as the alarm
                            // mode. An unknown text falls back to 0.
                            Global.ScanSlot3ChannelParameter[3, i].AlarmOutStr = AlarmOutCell.Style.NullValue as string;

                            switch (Global.Languare)
                            {
                                case 1:
                                    if (Global.ScanSlot3ChannelParameter[3, i].AlarmOutStr == AlarmOutCHTString[0]) Global.ScanSlot3ChannelParameter[3, i].AlarmOut = 0;
                                    else if (Global.ScanSlot3ChannelParameter[3, i].AlarmOutStr == AlarmOutCHTString[1]) Global.ScanSlot3ChannelParameter[3, i].AlarmOut = 1;
                                    else if (Global.ScanSlot3ChannelParameter[3, i].AlarmOutStr == AlarmOutCHTString[2]) Global.ScanSlot3ChannelParameter[3, i].AlarmOut = 2;
                                    else if (Global.ScanSlot3ChannelParameter[3, i].AlarmOutStr == AlarmOutCHTString[3]) Global.ScanSlot3ChannelParameter[3, i].AlarmOut = 3;
                                    else Global.ScanSlot3ChannelParameter[3, i].AlarmOut = 0;

                                    break;

                                case 2:
                                    if (Global.ScanSlot3ChannelParameter[3, i].AlarmOutStr == AlarmOutCHSString[0]) Global.ScanSlot3ChannelParameter[3, i].AlarmOut = 0;
                                    else if (Global.ScanSlot3ChannelParameter[3, i].AlarmOutStr == AlarmOutCHSString[1]) Global.ScanSlot3ChannelParameter[3, i].AlarmOut = 1;
                                    else if (Global.ScanSlot3ChannelParameter[3, i].AlarmOutStr == AlarmOutCHSString[2]) Global.ScanSlot3ChannelParameter[3, i].AlarmOut = 2;
                                    else if (Global.ScanSlot3ChannelParameter[3, i].AlarmOutStr == AlarmOutCHSString[3]) Global.ScanSlot3ChannelParameter[3, i].AlarmOut = 3;
                                    else Global.ScanSlot3ChannelParameter[3, i].AlarmOut = 0;

                                    break;

                                case 0:
                                default:
                                    if (Global.ScanSlot3ChannelParameter[3, i].AlarmOutStr == AlarmOutString[0]) Global.ScanSlot3ChannelParameter[3, i].AlarmOut = 0;
                                    else if (Global.ScanSlot3ChannelParameter[3, i].AlarmOutStr == AlarmOutString[1]) Global.ScanSlot3ChannelParameter[3, i].AlarmOut = 1;
                                    else if (Global.ScanSlot3ChannelParameter[3, i].AlarmOutStr == AlarmOutString[2]) Global.ScanSlot3ChannelParameter[3, i].AlarmOut = 2;
                                    else if (Global.ScanSlot3ChannelParameter[3, i].AlarmOutStr == AlarmOutString[3]) Global.ScanSlot3ChannelParameter[3, i].AlarmOut = 3;
                                    else Global.ScanSlot3ChannelParameter[3, i].AlarmOut = 0;

                                    break;
                            }

                            // Column 16 is the note. Column 15 is not read by this method.
                            Global.ScanSlot3ChannelParameter[3, i].Note = Slot3dataGridView4.Rows[i].Cells[16].Value.ToString();
                        }
                        
                        // Pairing runs only after every row has been parsed, because it overwrites
                        // settings that the row loop just wrote for the partner rows.
                        if ((Global.ScanSlot3CardModel[3] == (int)Global.CardFunType.type_34904A)
                         || (Global.ScanSlot3CardModel[3] == (int)Global.CardFunType.type_34907A)
                         || (Global.ScanSlot3CardModel[3] == (int)Global.CardFunType.type_34905A)
                         || (Global.ScanSlot3CardModel[3] == (int)Global.CardFunType.type_34902A))
                        {
                            int firstCH = 0;
                            string[] FunctionList = null;

                            // firstCH is both the number of rows checked and the offset to each
                            // row's partner. With 8, row 3 pairs with row 11.
                            switch (Global.ScanSlot3CardModel[3])
                            {
                                case (int)Global.CardFunType.type_34904A: firstCH = 10; break;
                                case (int)Global.CardFunType.type_34907A: firstCH = 10; break;
                                case (int)Global.CardFunType.type_34905A: firstCH = 4; break;
                                case (int)Global.CardFunType.type_34902A: firstCH = 8; break;
                                default: break;
                            }

                            // This table is used to write display text back into a partner's
                            // function cell, so it follows the current language.
                            switch (Global.Languare)
                            {
                                case 1: FunctionList = FunctionCHTString; break; //Chinese Traditional
                                case 2: FunctionList = FunctionCHSString; break; //Chinese Simplified
                                case 0:
                                default: FunctionList = FunctionString; break; //English
                            }
                                                        

                            // Each row below firstCH decides whether its partner is locked or
                            // enabled. With a 34904A, rows 0 to 9 are checked, and their partners
                            // are rows 10 to 19.
                            for (i = 0; i < firstCH; i++)
                            {
                                // Four settings claim the partner: Resist4; TEMP with RTD4WIRE or
                                // Thermistor4wire; and Strain with HalfBridge plus
                                // Quarter4WireConfig. TempType, StrainSenseMethod and
                                // StrainSenseConfig are not read from the grid here, so the values
                                // already in Global.ScanSlot3ChannelParameter decide these checks.
                                if ((Global.ScanSlot3ChannelParameter[3, i].Function == (int)Global.FunType.Resist4)
                                 || ((Global.ScanSlot3ChannelParameter[3, i].Function == (int)Global.FunType.TEMP) && (Global.ScanSlot3ChannelParameter[3, i].TempType == (int)Global.TempType.RTD4WIRE) )
                                  || ((Global.ScanSlot3ChannelParameter[3, i].Function == (int)Global.FunType.TEMP) && (Global.ScanSlot3ChannelParameter[3, i].TempType == (int)Global.TempType.Thermistor4wire))
                                    || ((Global.ScanSlot3ChannelParameter[3, i].Function == (int)Global.FunType.Strain) && (Global.ScanSlot3ChannelParameter[3, i].StrainSenseMethod == (int)Global.StrainSenseMethodType.HalfBridge) && (Global.ScanSlot3ChannelParameter[3, i].StrainSenseConfig == (int)Global.StrainSenseConfigType.Quarter4WireConfig))
                                    )
                                {
                                    // The partner is locked only while the claiming row is on. A
                                    // claiming row that is unchecked falls through to the enable
                                    // call, so its partner stays usable.
                                    if (Global.ScanSlot3ChannelParameter[3, i].CH_On == true)
                                    {
                                        // The partner was counted during the row loop if it was
                                        // ticked, so the count is lowered to keep it equal to the
                                        // number of rows still on.
                                        if (Global.ScanSlot3ChannelParameter[3, i + firstCH].CH_On == true)
                                            Global.ScanSlot3EnableTotalChannel[3]--;
                                        // The partner is forced off whatever the user ticked, so
                                        // it is never scanned while row i claims it.
                                        Global.ScanSlot3ChannelParameter[3, i + firstCH].CH_On = false;
                                        DataGridViewComboBoxCell FunctionCell = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i + firstCH].Cells[3];

                                        if (Global.ScanSlot3ChannelParameter[3, i].Function == (int)Global.FunType.Resist4)
                                        {
                                            Global.ScanSlot3ChannelParameter[3, i + firstCH].Function = (int)Global.FunType.Resist;
                                            // Writing the Resist text into the partner's NullValue
                                            // makes the next parse read Resist back for that row,
                                            // instead of the text the user had chosen.
                                            FunctionCell.Style.NullValue = FunctionList[(int)Global.FunType.Resist];
                                        }
                                        else if ((Global.ScanSlot3ChannelParameter[3, i].Function == (int)Global.FunType.TEMP) && (Global.ScanSlot3ChannelParameter[3, i].TempType == (int)Global.TempType.RTD4WIRE))
                                        {
                                             // For temperature, only the partner's TempType drops
                                             // to the matching non-4-wire kind; its Function and
                                             // function cell text are left as parsed.
                                             Global.ScanSlot3ChannelParameter[3, i + firstCH].TempType = (int)Global.TempType.RTD;
                                        }
                                        else if ((Global.ScanSlot3ChannelParameter[3, i].Function == (int)Global.FunType.TEMP) && (Global.ScanSlot3ChannelParameter[3, i].TempType == (int)Global.TempType.Thermistor4wire))
                                        {
                                             Global.ScanSlot3ChannelParameter[3, i + firstCH].TempType = (int)Global.TempType.Thermistor;
                                        }
                                        else if ((Global.ScanSlot3ChannelParameter[3, i].Function == (int)Global.FunType.Strain) && (Global.ScanSlot3ChannelParameter[3, i].StrainSenseMethod == (int)Global.StrainSenseMethodType.HalfBridge) && (Global.ScanSlot3ChannelParameter[3, i].StrainSenseConfig == (int)Global.StrainSenseConfigType.Quarter4WireConfig))
                                        {
                                             // For strain, the partner's sense configuration drops
                                             // from the 4-wire to the 3-wire quarter setting.
                                             Global.ScanSlot3ChannelParameter[3, i + firstCH].StrainSenseConfig = (int)Global.StrainSenseConfigType.Quarter3WireConfig;
                                        }
                                        // The continue skips the enable call below, so a locked
                                        // partner row stays disabled.
                                        this.Invoke(new Slot3DataGridViewDisableHandler(Slot3DataGridViewDisable4), new Object[] { i + firstCH });
                                        continue;
                                    }
                                }

                                // Every partner that is not claimed by an active row is enabled
                                // again, which undoes a lock from an earlier call.
                                this.Invoke(new Slot3DataGridViewEnableHandler(Slot3DataGridViewEnable4), new Object[] { i + firstCH });
                            }
                        }
                        
                    }
                    else if (Global.ScanSlot3CardModel[3] == (int)Global.CardFunType.type_34901A)
                    {
                        // Matrix rows are never counted as scan channels; every row is set off
                        // below, so the count stays 0.
                        Global.ScanSlot3EnableTotalChannel[3] = 0;

                        // The 34901A path always reads exactly 32 rows, whatever
                        // ScanSlot3TotalChannel[3] says.
                        for (i = 0; i < 32; i++)
                        {
                            ret = false;
                            Global.ScanSlot3ChannelParameter[3, i].CH_On = ret;

                            // Card number, label, scaling values, alarm limits and note are still
                            // copied from the grid, as in the full parse.
                            Global.ScanSlot3ChannelParameter[3, i].CardNumberStr = Slot3dataGridView4.Rows[i].Cells[1].Value.ToString();
                            Global.ScanSlot3ChannelParameter[3, i].CardNumber = int.Parse(Global.ScanSlot3ChannelParameter[3, i].CardNumberStr);
                            Global.ScanSlot3ChannelParameter[3, i].Label = Slot3dataGridView4.Rows[i].Cells[2].Value.ToString();


                            DataGridViewComboBoxCell FunctionCell = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[3];
                            Global.ScanSlot3ChannelParameter[3, i].FunctionStr = FunctionCell.Style.NullValue as string;

                            string[] FunctionList = null;
                            // A NullValue that is the "ON" or "OFF" literal selects the English
                            // matrix table in any language. Otherwise the table follows
                            // Global.Languare.
                            if ((FunctionCell.Style.NullValue == "ON") || ( FunctionCell.Style.NullValue == "OFF")) 
                            {
                                FunctionList = MatrixFunctionString;
                            }
                            else
                            {
                                switch (Global.Languare)
                                {
                                    case 1: FunctionList = MatrixFunctionCHTString; break; //Chinese Traditional
                                    case 2: FunctionList = MatrixFunctionCHSString; break; //Chinese Simplified
                                    case 0:
                                    default: FunctionList = MatrixFunctionString; break; //English
                                }
                            }

                            ret = false;
                            // The function is captured before the lookup overwrites it, so the
                            // check below compares the old value with the new one.
                            Card4FunSelect = Global.ScanSlot3ChannelParameter[3, i].Function;

                            for (int j = 0; j < FunctionList.Length; j++)
                            {
                                if (Global.ScanSlot3ChannelParameter[3, i].FunctionStr.Equals(FunctionList[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot3ChannelParameter[3, i].Function = j;
                                    ret = true;
                                    break;
                                }
                            }


                            // On this path the card model is 34901A, so text that matches no entry
                            // falls through to DCV.
                            if (ret == false)
                            {
                                if (Global.ScanSlot3CardModel[3] == (int)Global.CardFunType.type_34904A)
                                {
                                    if (i >= 20) Global.ScanSlot3ChannelParameter[3, i].Function = (int)Global.FunType.DCI;
                                    else Global.ScanSlot3ChannelParameter[3, i].Function = (int)Global.FunType.DCV;
                                }
                                else if (Global.ScanSlot3CardModel[3] == (int)Global.CardFunType.type_34905A)
                                {
                                    if (i >= 8) Global.ScanSlot3ChannelParameter[3, i].Function = (int)Global.FunType.DCI;
                                    else Global.ScanSlot3ChannelParameter[3, i].Function = (int)Global.FunType.DCV;
                                }
                                else Global.ScanSlot3ChannelParameter[3, i].Function = (int)Global.FunType.DCV;
                            }
                            
                            // A switch command goes out only when the function changed, no scan is
                            // running on this instrument, and demo mode is off. Re-parsing an
                            // unchanged grid therefore sends nothing to the hardware.
                            if (!Global.ScanStartFlag[3] && !Global.DemoTest && (Card4FunSelect != Global.ScanSlot3ChannelParameter[3, i].Function))
                            {
                                // ScanSwitchOnOff is true only when the new function index equals
                                // the DCV value.
                                if (Global.ScanSlot3ChannelParameter[3, i].Function == (int)Global.FunType.DCV) Global.ScanSwitchOnOff[3] = true;
                                else Global.ScanSwitchOnOff[3] = false;

                                // These are single slots shared with the worker, not per-row
                                // arrays, so each row's command must be taken up before the next
                                // row overwrites them.
                                Global.ScanSwitchChannelLabelString[3] = Global.ScanSlot3ChannelParameter[3, i].Label;
                                Global.ScanSwitchChannelString[3] = Global.ScanSlot3ChannelParameter[3, i].CardNumberStr;
                                Global.ScanSwitchChannel[3] = Global.ScanSlot3ChannelParameter[3, i].CardNumber;

                                // Setting SetupFlag is the request itself; it is done after the
                                // slots are filled so they are in place when the flag is seen.
                                ThreadWorker4.SetupFlag = (int)Global.SETUP_MATRIX_SCANCARD;

                                // A paused worker is resumed; otherwise the flag would stay set
                                // and the wait below would not end.
                                if (ThreadWorker4.PauseFlag == true)
                                {
                                    Global.wk4.Resume();
                                }


                                // The UI thread spins with Application.DoEvents until SetupFlag
                                // changes. Nothing in this method changes it, so each changed row
                                // blocks this method until something else does.
                                while (ThreadWorker4.SetupFlag == (int)Global.SETUP_MATRIX_SCANCARD)
                                {
                                    Application.DoEvents();
                                };                              
                            }

                            
                            // Matrix channels have no range or speed, so the texts are fixed to
                            // "NONE" and both indices to 0.
                            Global.ScanSlot3ChannelParameter[3, i].RangeStr = "NONE";
                            ret = false;
                            if (ret == false)
                            {
                                Global.ScanSlot3ChannelParameter[3, i].Range = 0;
                            }

                            Global.ScanSlot3ChannelParameter[3, i].SpeedStr = "NONE";
                            ret = false;
                            
                            if (ret == false)
                            {
                                Global.ScanSlot3ChannelParameter[3, i].Speed = 0;
                            }

                            ret = false;
                            // Scaling is always off for matrix rows, even though the M, B and unit
                            // strings are still copied from the grid.
                            Global.ScanSlot3ChannelParameter[3, i].ScaleEnable = ret;

                            Global.ScanSlot3ChannelParameter[3, i].MathMValue = Slot3dataGridView4.Rows[i].Cells[8].Value.ToString();
                            Global.ScanSlot3ChannelParameter[3, i].MathBValue = Slot3dataGridView4.Rows[i].Cells[9].Value.ToString();
                            Global.ScanSlot3ChannelParameter[3, i].MathUnit = Slot3dataGridView4.Rows[i].Cells[10].Value.ToString();
                            DataGridViewComboBoxCell AlarmModeCell = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[11];
                            // The alarm mode and output are fixed to OFF/0 and Alarm1/0; the
                            // grid's alarm columns are ignored on this path.
                            Global.ScanSlot3ChannelParameter[3, i].AlarmModeStr = "OFF";
                            Global.ScanSlot3ChannelParameter[3, i].AlarmMode =0;
                            Global.ScanSlot3ChannelParameter[3, i].AlarmLowValue = Slot3dataGridView4.Rows[i].Cells[12].Value.ToString();
                            Global.ScanSlot3ChannelParameter[3, i].AlarmHighValue = Slot3dataGridView4.Rows[i].Cells[13].Value.ToString();
                            DataGridViewComboBoxCell AlarmOutCell = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[14];
                            Global.ScanSlot3ChannelParameter[3, i].AlarmOutStr = "Alarm1";
                            Global.ScanSlot3ChannelParameter[3, i].AlarmOut =0;

                            // The note is the only free-text setting besides the label that keeps
                            // the grid's value for matrix rows.
                            Global.ScanSlot3ChannelParameter[3, i].Note = Slot3dataGridView4.Rows[i].Cells[16].Value.ToString();
                        }
                    }
                    else if (Global.ScanSlot3CardModel[3] == (int)Global.CardFunType.type_34908A)
                    {
                        // The 34908A path matches the 34901A path step for step, but over a fixed
                        // 20 rows.
                        Global.ScanSlot3EnableTotalChannel[3] = 0;

                        for (i = 0; i < 20; i++)
                        {
                            ret = false;
                            Global.ScanSlot3ChannelParameter[3, i].CH_On = ret;

                            Global.ScanSlot3ChannelParameter[3, i].CardNumberStr = Slot3dataGridView4.Rows[i].Cells[1].Value.ToString();
                            Global.ScanSlot3ChannelParameter[3, i].CardNumber = int.Parse(Global.ScanSlot3ChannelParameter[3, i].CardNumberStr);
                            Global.ScanSlot3ChannelParameter[3, i].Label = Slot3dataGridView4.Rows[i].Cells[2].Value.ToString();
                            

                            DataGridViewComboBoxCell FunctionCell = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[3];
                            Global.ScanSlot3ChannelParameter[3, i].FunctionStr = FunctionCell.Style.NullValue as string;

                            string[] FunctionList = null;
                            if ((FunctionCell.Style.NullValue == "ON") || (FunctionCell.Style.NullValue == "OFF"))
                            {
                                FunctionList = MatrixFunctionString;
                            }
                            else
                            {
                                switch (Global.Languare)
                                {
                                    case 1: FunctionList = MatrixFunctionCHTString; break; //Chinese Traditional
                                    case 2: FunctionList = MatrixFunctionCHSString; break; //Chinese Simplified
                                    case 0:
                                    default: FunctionList = MatrixFunctionString; break; //English
                                }
                            }
                            
                            ret = false;
                            // The function from before this parse is captured before the lookup,
                            // so a change can be detected.
                            Card4FunSelect = Global.ScanSlot3ChannelParameter[3, i].Function;
                            for (int j = 0; j < FunctionList.Length; j++)
                            {
                                if (Global.ScanSlot3ChannelParameter[3, i].FunctionStr.Equals(FunctionList[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot3ChannelParameter[3, i].Function = j;
                                    ret = true;
                                    break;
                                }
                            }

                            // The card here is a 34908A, so text that matches no entry gives DCV.
                            if (ret == false)
                            {
                                if (Global.ScanSlot3CardModel[3] == (int)Global.CardFunType.type_34904A)
                                {
                                    if (i >= 20) Global.ScanSlot3ChannelParameter[3, i].Function = (int)Global.FunType.DCI;
                                    else Global.ScanSlot3ChannelParameter[3, i].Function = (int)Global.FunType.DCV;
                                }
                                else if (Global.ScanSlot3CardModel[3] == (int)Global.CardFunType.type_34905A)
                                {
                                    if (i >= 8) Global.ScanSlot3ChannelParameter[3, i].Function = (int)Global.FunType.DCI;
                                    else Global.ScanSlot3ChannelParameter[3, i].Function = (int)Global.FunType.DCV;
                                }
                                else Global.ScanSlot3ChannelParameter[3, i].Function = (int)Global.FunType.DCV;
                            }
                            
                            // As with the 34901A, a changed function sends one switch command and
                            // waits before the next row.
                            if (!Global.ScanStartFlag[3] && !Global.DemoTest && (Card4FunSelect != Global.ScanSlot3ChannelParameter[3, i].Function))
                            {
                                if (Global.ScanSlot3ChannelParameter[3, i].Function == (int)Global.FunType.DCV) Global.ScanSwitchOnOff[3] = true;
                                else Global.ScanSwitchOnOff[3] = false;
                                Global.ScanSwitchChannelLabelString[3] = Global.ScanSlot3ChannelParameter[3, i].Label;
                                Global.ScanSwitchChannelString[3] = Global.ScanSlot3ChannelParameter[3, i].CardNumberStr;
                                Global.ScanSwitchChannel[3] = Global.ScanSlot3ChannelParameter[3, i].CardNumber;

                                // The request is raised only after all the shared switch slots are
                                // filled.
                                ThreadWorker4.SetupFlag = (int)Global.SETUP_MATRIX_SCANCARD;

                                if (ThreadWorker4.PauseFlag == true)
                                {
                                    Global.wk4.Resume();
                                }


                                // The UI thread pumps messages until SetupFlag no longer holds the
                                // matrix setup request.
                                while (ThreadWorker4.SetupFlag == (int)Global.SETUP_MATRIX_SCANCARD)
                                {
                                    Application.DoEvents();
                                };                              
                            }

                            // The range and speed texts are fixed to "NONE" and both indices to 0,
                            // as on the 34901A path.
                            Global.ScanSlot3ChannelParameter[3, i].RangeStr = "NONE";
                            ret = false;
                            if (ret == false)
                            {
                                Global.ScanSlot3ChannelParameter[3, i].Range = 0;
                            }

                            Global.ScanSlot3ChannelParameter[3, i].SpeedStr = "NONE";
                            ret = false;
                            
                            if (ret == false)
                            {
                                Global.ScanSlot3ChannelParameter[3, i].Speed = 0;
                            }

                            ret = false;
                            Global.ScanSlot3ChannelParameter[3, i].ScaleEnable = ret;

                            Global.ScanSlot3ChannelParameter[3, i].MathMValue = Slot3dataGridView4.Rows[i].Cells[8].Value.ToString();
                            Global.ScanSlot3ChannelParameter[3, i].MathBValue = Slot3dataGridView4.Rows[i].Cells[9].Value.ToString();
                            Global.ScanSlot3ChannelParameter[3, i].MathUnit = Slot3dataGridView4.Rows[i].Cells[10].Value.ToString();
                            DataGridViewComboBoxCell AlarmModeCell = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[11];
                            // The alarm settings are forced to OFF/0 and Alarm1/0 regardless of
                            // the grid.
                            Global.ScanSlot3ChannelParameter[3, i].AlarmModeStr = "OFF";
                            Global.ScanSlot3ChannelParameter[3, i].AlarmMode = 0;
                            Global.ScanSlot3ChannelParameter[3, i].AlarmLowValue = Slot3dataGridView4.Rows[i].Cells[12].Value.ToString();
                            Global.ScanSlot3ChannelParameter[3, i].AlarmHighValue = Slot3dataGridView4.Rows[i].Cells[13].Value.ToString();
                            DataGridViewComboBoxCell AlarmOutCell = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[14];
                            Global.ScanSlot3ChannelParameter[3, i].AlarmOutStr = "Alarm1";
                            Global.ScanSlot3ChannelParameter[3, i].AlarmOut = 0;

                            // The note is copied from column 16, as on the other paths.
                            Global.ScanSlot3ChannelParameter[3, i].Note = Slot3dataGridView4.Rows[i].Cells[16].Value.ToString();
                        }
                    }
                    // The flag is set after any path inside en, including the 34903A and
                    // zero-channel cases that parse nothing. An exception jumps past it, so a
                    // failed call never sets it.
                    Global.ScanSlot3ChParaPaserOkFlag[3] = true;
                }
                    
                // The enable-list refresh runs whether or not en was true, so the list reflects
                // the counts as they stand now.
                this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString4), new object[] { true });

                // Slot4dataGridView4 is usable only when at least one of the three slot counts for
                // index 3 is above zero; all three at zero disables it.
                if ((Global.ScanSlot1EnableTotalChannel[3] == 0) && (Global.ScanSlot2EnableTotalChannel[3] == 0) && (Global.ScanSlot3EnableTotalChannel[3] == 0))
                    Slot4dataGridView4.Enabled = false;
                else Slot4dataGridView4.Enabled = true;
            }
            catch (Exception ex)
            {
                // The exception message is shown with a caption chosen by Global.Languare: 1 and 2
                // each have their own caption, and any other value gets "ERROR".
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;

                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;

                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }

                // FormTopMost is called with true and then with false, in that order, after the
                // message box is closed.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }

            // The saved tab index is restored after both the normal path and a caught exception.
            InstrumentTabControl.SelectedIndex = Select;
        }
        
    }
}
