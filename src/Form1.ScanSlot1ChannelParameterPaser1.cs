using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace DAQ_Data_Logger
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Copies the Slot1dataGridView1 rows into Global.ScanSlot1ChannelParameter[0, i], turning
        /// each localized cell text into an index, then refreshes the enable list and the
        /// Slot4dataGridView1 state. With en false only that refresh runs, using whatever
        /// enabled-channel counts earlier calls left. Any exception is shown in a message box and
        /// swallowed. Rows read before the failing one keep their new values, and this call does
        /// not set ScanSlot1ChParaPaserOkFlag[0].
        /// </summary>
        private void ScanSlot1ChannelParameterPaser1(bool en)
        {
            bool tempBool;
            bool findStringFlag;
            // The user's current tab is restored at the end, after both the normal path and the
            // catch. The forced switch to tab 0 is therefore not left visible.
            int oldTabIndex = InstrumentTabControl.SelectedIndex;

            // Nothing inside this block rethrows. Any failure in parsing, in the switch handshake
            // or in the Invoke calls ends up in the message box below.
            try
            {
                // 如果「Instrument 1」沒有父親，將其指定為「InstrumentTabControl」
                if (Instrument1TabPage.Parent == null)
                {
                    // A tab page without a parent is not shown. It is reattached before its tab is
                    // selected so that the grid on it can be reached.
                    Instrument1TabPage.Parent = InstrumentTabControl;
                }

                // 選擇控制頁籤為「Instrument 1」
                InstrumentTabControl.SelectedIndex = 0;

                // 如果en為TRUE
                if (en == true)
                {
                    // 如果 ScanSlot1CardModel[0] 不等於 "NONE"、"S02"、"S07" 且 ScanSlot1TotalChannel[0] 大於 0
                    if (Global.ScanSlot1CardModel[0] != (int)Global.CardModelConst.NONE &&
                        Global.ScanSlot1CardModel[0] != (int)Global.CardModelConst.S02 &&
                        Global.ScanSlot1CardModel[0] != (int)Global.CardModelConst.S07 &&
                        Global.ScanSlot1TotalChannel[0] > 0)
                    {
                        // The count is rebuilt from zero on every parse. It is incremented per
                        // checked row below, then reduced by the pairing step.
                        Global.ScanSlot1EnableTotalChannel[0] = 0; // 可致能總通道數

                        #region 設定 ScanSlot1ChannelParameter[0, i]

                        // The loop covers ScanSlot1TotalChannel[0] rows, so the grid must hold at
                        // least that many. A shorter grid throws on Rows[i] and the rest of the
                        // parse is skipped.
                        for (int i = 0; i < Global.ScanSlot1TotalChannel[0]; i++)
                        {
                            // 取得 "Slot1dataGridView1"的開關是否為 TRUE
                            // 是為 TRUE，否為 FALSE
                            DataGridViewCheckBoxCell cellCh = (DataGridViewCheckBoxCell)Slot1dataGridView1.Rows[i].Cells[0];
                            // EditedFormattedValue includes an edit still in progress in the cell.
                            // A checkbox the user has just clicked but not committed is therefore
                            // already counted.
                            tempBool = Convert.ToBoolean(cellCh.EditedFormattedValue);
                            Global.ScanSlot1ChannelParameter[0, i].CH_On = tempBool;
                            if (Global.ScanSlot1ChannelParameter[0, i].CH_On == true)
                            {
                                Global.ScanSlot1EnableTotalChannel[0]++;
                            }

                            // 設定 "Slot1dataGridView1" 的 CH., Label 與 Function
                            Global.ScanSlot1ChannelParameter[0, i].CardNumberStr = Slot1dataGridView1.Rows[i].Cells[1].Value.ToString();
                            // int.Parse throws on empty or non-numeric CH text. The catch below
                            // then stops the parse at this row. A null cell Value throws at
                            // ToString before that.
                            Global.ScanSlot1ChannelParameter[0, i].CardNumber = (int.Parse(Global.ScanSlot1ChannelParameter[0, i].CardNumberStr));
                            Global.ScanSlot1ChannelParameter[0, i].Label = Slot1dataGridView1.Rows[i].Cells[2].Value.ToString();
                            DataGridViewComboBoxCell cellF = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[3];
                            
                            // The shown combo selection is read from Style.NullValue, not from the
                            // cell's Value. If NullValue is null, the Equals call in the lookup
                            // below throws NullReferenceException, and the outer catch ends the
                            // whole parse.
                            Global.ScanSlot1ChannelParameter[0, i].FunctionStr = (string)cellF.Style.NullValue;

                            string[] tempFunctionString = null;
                            // 設定功能模式
                            switch (Global.Languare)
                            {
                                case (int)Global.LanguareCode.EN: // English
                                    tempFunctionString = FunctionString;
                                    break;
                                case (int)Global.LanguareCode.TC: // Chinese (Traditional)
                                    tempFunctionString = FunctionCHTString;
                                    break;
                                case (int)Global.LanguareCode.CS: //  Chinese (Simplified)
                                    tempFunctionString = FunctionCHSString;
                                    break;
                                default:
                                    tempFunctionString = FunctionString;
                                    break;
                            }
                            findStringFlag = false;
                            // The first case-insensitive match wins, and its position j becomes
                            // Function. Each localized function list must therefore follow the
                            // FunctionModeConst numbering. The pairing block below relies on this
                            // when it indexes the list with FunctionModeConst.RES2.
                            for (int j = 0; j < tempFunctionString.Length; j++)
                            {
                                if (Global.ScanSlot1ChannelParameter[0, i].FunctionStr.Equals(tempFunctionString[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot1ChannelParameter[0, i].Function = j;
                                    findStringFlag = true;
                                    break;
                                }
                            }
                            // An unmatched function label gets a card default. On S01, rows 20 and
                            // above become DCI and lower rows become DCV; for example, row index
                            // 20 becomes DCI and 19 becomes DCV. On S04 the split is at row 8.
                            // Every other card gets DCV.
                            if (findStringFlag == false) // 沒有找到值則指定預設值
                            {
                                // 當 ScanSlot1CardModel[0] 等於 "S01"
                                // 當 ScanSlot1CardModel[0] 等於 "S04"
                                // 當 ScanSlot1CardModel[0] 為預設值
                                switch (Global.ScanSlot1CardModel[0])
                                {
                                    case (int)Global.CardModelConst.S01: // measureSystem.S01.DCV
                                        if (i >= 20)
                                        {
                                            Global.ScanSlot1ChannelParameter[0, i].Function = (int)Global.FunctionModeConst.DCI;
                                        }
                                        else
                                        {
                                            Global.ScanSlot1ChannelParameter[0, i].Function = (int)Global.FunctionModeConst.DCV;
                                        }
                                        break;
                                    // S04 splits the defaults at row 8: rows 8 and above become
                                    // DCI.
                                    case (int)Global.CardModelConst.S04: // measureSystem.S04.DCV
                                        if (i >= 8)
                                        {
                                            Global.ScanSlot1ChannelParameter[0, i].Function = (int)Global.FunctionModeConst.DCI;
                                        }
                                        else
                                        {
                                            Global.ScanSlot1ChannelParameter[0, i].Function = (int)Global.FunctionModeConst.DCV;
                                        }
                                        break;
                                    default: // measureSystem.DCV
                                        Global.ScanSlot1ChannelParameter[0, i].Function = (int)Global.FunctionModeConst.DCV;
                                        break;
                                }
                            }

                            // 設定 "Slot1dataGridView1" 的 "Range"
                            DataGridViewComboBoxCell cellR = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[4];
                            Global.ScanSlot1ChannelParameter[0, i].RangeStr = (string)cellR.Style.NullValue;
                            findStringFlag = false;
                            // The range list depends on the function just resolved. ACV, PER and
                            // FREQ share the ACV list, and RES2 and RES4 share the ohm list. TEMP
                            // and STRAIN have no list here, so their Range always ends up AUTO.
                            switch (Global.ScanSlot1ChannelParameter[0, i].Function)
                            {
                                case (int)Global.FunctionModeConst.DCV: // DCV
                                    for (int j = 0; j < DCVRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[0, i].RangeStr.Equals(DCVRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[0, i].Range = j;
                                            findStringFlag = true;
                                            break;
                                        }
                                    }
                                    break;

                                case (int)Global.FunctionModeConst.ACV: // ACV
                                case (int)Global.FunctionModeConst.PER: // PER
                                case (int)Global.FunctionModeConst.FREQ: // FREQ
                                    for (int j = 0; j < ACVRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[0, i].RangeStr.Equals(ACVRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[0, i].Range = j;
                                            findStringFlag = true;
                                            break;
                                        }
                                    }
                                    break;

                                case (int)Global.FunctionModeConst.RES2: // RES2
                                case (int)Global.FunctionModeConst.RES4: // RES4
                                    for (int j = 0; j < OHMRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[0, i].RangeStr.Equals(OHMRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[0, i].Range = j;
                                            findStringFlag = true;
                                            break;
                                        }
                                    }
                                    break;

                                case (int)Global.FunctionModeConst.DCI: // DCI
                                    for (int j = 0; j < DCIRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[0, i].RangeStr.Equals(DCIRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[0, i].Range = j;
                                            findStringFlag = true;
                                            break;
                                        }
                                    }
                                    break;

                                case (int)Global.FunctionModeConst.ACI: // ACI
                                    for (int j = 0; j < ACIRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[0, i].RangeStr.Equals(ACIRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[0, i].Range = j;
                                            findStringFlag = true;
                                            break;
                                        }
                                    }
                                    break;

                                case (int)Global.FunctionModeConst.CAP: // CAP
                                    for (int j = 0; j < CAPRangeString.Length; j++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[0, i].RangeStr.Equals(CAPRangeString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[0, i].Range = j;
                                            findStringFlag = true;
                                            break;
                                        }
                                    }
                                    break;
                            }
                            // An empty, unknown or list-less range text becomes AUTO. Range is
                            // therefore always set, even when RangeStr matches nothing.
                            if (findStringFlag == false) // 沒有找到值則指定預設值
                            {
                                Global.ScanSlot1ChannelParameter[0, i].Range = (int)Global.RangeModeConst.AUTO;
                            }

                            // 設定 "Slot1dataGridView1" 的 "Speed"
                            DataGridViewComboBoxCell cellS = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[5];
                            Global.ScanSlot1ChannelParameter[0, i].SpeedStr = (string)cellS.Style.NullValue;
                            findStringFlag = false;
                            // The speed list also depends on the function. CAP has no case here,
                            // so a CAP channel always gets Speed AUTO whatever the cell shows.
                            switch (Global.ScanSlot1ChannelParameter[0, i].Function)
                            {
                                //AUTO, SLOW, MED, FAST, F1, F2
                                case (int)Global.FunctionModeConst.DCV: // DCV
                                case (int)Global.FunctionModeConst.DCI: // DCI
                                case (int)Global.FunctionModeConst.RES2: // RES2
                                case (int)Global.FunctionModeConst.RES4: // RES4
                                case (int)Global.FunctionModeConst.TEMP: // TEMP
                                case (int)Global.FunctionModeConst.STRAIN: // STRAIN
                                    for (int j = 0; j < DCSpeedString.Length; j++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[0, i].SpeedStr.Equals(DCSpeedString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[0, i].Speed = j;
                                            findStringFlag = true;
                                            break;
                                        }
                                    }
                                    break;

                                // AUTO, 3, 20
                                case (int)Global.FunctionModeConst.ACV: // ACV
                                case (int)Global.FunctionModeConst.ACI: // ACI
                                    for (int j = 0; j < ACSpeedString.Length; j++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[0, i].SpeedStr.Equals(ACSpeedString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[0, i].Speed = j;
                                            findStringFlag = true;
                                            break;
                                        }
                                    }
                                    break;

                                // 0.10/0.01/0.02/0.06/1/2/5/10/30SEC
                                case (int)Global.FunctionModeConst.PER: // PER
                                case (int)Global.FunctionModeConst.FREQ: // FREQ
                                    for (int j = 0; j < FREQSpeedString.Length; j++)
                                    {
                                        if (Global.ScanSlot1ChannelParameter[0, i].SpeedStr.Equals(FREQSpeedString[j], StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            Global.ScanSlot1ChannelParameter[0, i].Speed = j;
                                            findStringFlag = true;
                                            break;
                                        }
                                    }
                                    break;
                            }
                            if (findStringFlag == false) // 沒有找到值則指定預設值
                            {
                                Global.ScanSlot1ChannelParameter[0, i].Speed = (int)Global.SpeedModeConst.AUTO;
                            }

                            // 設定 "Slot1dataGridView1" 的 "SCALE" 與 "M", "B", "Unit"
                            DataGridViewCheckBoxCell cellM = (DataGridViewCheckBoxCell)Slot1dataGridView1.Rows[i].Cells[7];
                            // The SCALE checkbox is in cell 7. Cell 6 and cell 15 are not read by
                            // this parse.
                            tempBool = Convert.ToBoolean(cellM.EditedFormattedValue);
                            Global.ScanSlot1ChannelParameter[0, i].ScaleEnable = tempBool;
                            // The M, B and unit cells are stored as text without parsing. A
                            // malformed number is not caught here, and only a null cell Value
                            // throws.
                            Global.ScanSlot1ChannelParameter[0, i].MathMValue = Slot1dataGridView1.Rows[i].Cells[8].Value.ToString();
                            Global.ScanSlot1ChannelParameter[0, i].MathBValue = Slot1dataGridView1.Rows[i].Cells[9].Value.ToString();
                            Global.ScanSlot1ChannelParameter[0, i].MathUnit = Slot1dataGridView1.Rows[i].Cells[10].Value.ToString();

                            // 設定 "Slot1dataGridView1" 的 "Alarm Mode"
                            DataGridViewComboBoxCell cellAL = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[11];
                            Global.ScanSlot1ChannelParameter[0, i].AlarmModeStr = (string)cellAL.Style.NullValue;
                            
                            switch (Global.Languare)
                            {
                                case (int)Global.LanguareCode.EN: // English
                                    // Alarm text is compared with ==, which is exact and
                                    // case-sensitive, unlike the case-insensitive function, range
                                    // and speed lookups. A label that differs only in case falls
                                    // to OFF.
                                    if (Global.ScanSlot1ChannelParameter[0, i].AlarmModeStr == (string)AlarmModeString[0])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmMode = (int)Global.AlarmModeConst.OFF; // OFF
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[0, i].AlarmModeStr == (string)AlarmModeString[1])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmMode = (int)Global.AlarmModeConst.HI; // HI LIMIT
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[0, i].AlarmModeStr == (string)AlarmModeString[2])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmMode = (int)Global.AlarmModeConst.LO; // LO LIMIT
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[0, i].AlarmModeStr == (string)AlarmModeString[3])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmMode = (int)Global.AlarmModeConst.INOUT; // IN/OUT LIMIT
                                    }
                                    else
                                    {
                                        // Any alarm text not in the list, including null, becomes
                                        // OFF.
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmMode = (int)Global.AlarmModeConst.OFF; // OFF
                                    }
                                    break;
                                case (int)Global.LanguareCode.TC: // Chinese (Traditional)
                                    if (Global.ScanSlot1ChannelParameter[0, i].AlarmModeStr == (string)AlarmModeCHTString[0])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmMode = (int)Global.AlarmModeConst.OFF; // OFF
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[0, i].AlarmModeStr == (string)AlarmModeCHTString[1])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmMode = (int)Global.AlarmModeConst.HI; // HI LIMIT
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[0, i].AlarmModeStr == (string)AlarmModeCHTString[2])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmMode = (int)Global.AlarmModeConst.LO; // LO LIMIT
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[0, i].AlarmModeStr == (string)AlarmModeCHTString[3])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmMode = (int)Global.AlarmModeConst.INOUT; // IN/OUT LIMIT
                                    }
                                    else
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmMode = (int)Global.AlarmModeConst.OFF; // OFF
                                    }
                                    break;
                                case (int)Global.LanguareCode.CS: // Chinese (Simplified)
                                    if (Global.ScanSlot1ChannelParameter[0, i].AlarmModeStr == (string)AlarmModeCHSString[0])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmMode = (int)Global.AlarmModeConst.OFF; // OFF
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[0, i].AlarmModeStr == (string)AlarmModeCHSString[1])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmMode = (int)Global.AlarmModeConst.HI; // HI LIMIT
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[0, i].AlarmModeStr == (string)AlarmModeCHSString[2])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmMode = (int)Global.AlarmModeConst.LO; // LO LIMIT
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[0, i].AlarmModeStr == (string)AlarmModeCHSString[3])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmMode = (int)Global.AlarmModeConst.INOUT; // IN/OUT LIMIT
                                    }
                                    else
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmMode = (int)Global.AlarmModeConst.OFF; // OFF
                                    }
                                    break;
                                default:
                                    if (Global.ScanSlot1ChannelParameter[0, i].AlarmModeStr == (string)AlarmModeString[0])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmMode = (int)Global.AlarmModeConst.OFF; // OFF
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[0, i].AlarmModeStr == (string)AlarmModeString[1])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmMode = (int)Global.AlarmModeConst.HI; // HI LIMIT
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[0, i].AlarmModeStr == (string)AlarmModeString[2])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmMode = (int)Global.AlarmModeConst.LO; // LO LIMIT
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[0, i].AlarmModeStr == (string)AlarmModeString[3])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmMode = (int)Global.AlarmModeConst.INOUT; // IN/OUT LIMIT
                                    }
                                    else
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmMode = (int)Global.AlarmModeConst.OFF; // OFF
                                    }
                                    break;
                            }

                            // 設定 "Slot1dataGridView1" 的 "Low Limit" 與 "High Limit"
                            Global.ScanSlot1ChannelParameter[0, i].AlarmLowValue = Slot1dataGridView1.Rows[i].Cells[12].Value.ToString();
                            // The limits are stored as text. No check is made here that the low
                            // limit is below the high limit.
                            Global.ScanSlot1ChannelParameter[0, i].AlarmHighValue = Slot1dataGridView1.Rows[i].Cells[13].Value.ToString();
                            
                            // 設定 "Slot1dataGridView1" 的 "Alarm Out"
                            DataGridViewComboBoxCell cellAO = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[14];
                            Global.ScanSlot1ChannelParameter[0, i].AlarmOutStr = (string)cellAO.Style.NullValue;

                            switch (Global.Languare)
                            {
                                case (int)Global.LanguareCode.EN: // English
                                    // The list position maps to an output as follows: 0, 1 and 2
                                    // select ALARM_OUT1 to ALARM_OUT3, and 3 selects NONE. Text
                                    // that matches none of them becomes ALARM_OUT1, not NONE.
                                    if (Global.ScanSlot1ChannelParameter[0, i].AlarmOutStr == (string)AlarmOutString[0])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmOut = (int)Global.AlarmOutConst.ALARM_OUT1;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[0, i].AlarmOutStr == (string)AlarmOutString[1])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmOut = (int)Global.AlarmOutConst.ALARM_OUT2;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[0, i].AlarmOutStr == (string)AlarmOutString[2])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmOut = (int)Global.AlarmOutConst.ALARM_OUT3;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[0, i].AlarmOutStr == (string)AlarmOutString[3])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmOut = (int)Global.AlarmOutConst.NONE;
                                    }
                                    else
                                    {
                                        // An unmatched alarm-out label defaults to output 1, so a
                                        // channel always has an output unless the text matches
                                        // entry 3 exactly.
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmOut = (int)Global.AlarmOutConst.ALARM_OUT1;
                                    }
                                    break;
                                case (int)Global.LanguareCode.TC: // Chinese (Traditional)
                                    if (Global.ScanSlot1ChannelParameter[0, i].AlarmOutStr == (string)AlarmOutCHTString[0])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmOut = (int)Global.AlarmOutConst.ALARM_OUT1;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[0, i].AlarmOutStr == (string)AlarmOutCHTString[1])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmOut = (int)Global.AlarmOutConst.ALARM_OUT2;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[0, i].AlarmOutStr == (string)AlarmOutCHTString[2])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmOut = (int)Global.AlarmOutConst.ALARM_OUT3;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[0, i].AlarmOutStr == (string)AlarmOutCHTString[3])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmOut = (int)Global.AlarmOutConst.NONE;
                                    }
                                    else
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmOut = (int)Global.AlarmOutConst.ALARM_OUT1;
                                    }
                                    break;
                                case (int)Global.LanguareCode.CS: // Chinese (Simplified)
                                    if (Global.ScanSlot1ChannelParameter[0, i].AlarmOutStr == (string)AlarmOutCHSString[0])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmOut = (int)Global.AlarmOutConst.ALARM_OUT1;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[0, i].AlarmOutStr == (string)AlarmOutCHSString[1])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmOut = (int)Global.AlarmOutConst.ALARM_OUT2;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[0, i].AlarmOutStr == (string)AlarmOutCHSString[2])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmOut = (int)Global.AlarmOutConst.ALARM_OUT3;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[0, i].AlarmOutStr == (string)AlarmOutCHSString[3])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmOut = (int)Global.AlarmOutConst.NONE;
                                    }
                                    else
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmOut = (int)Global.AlarmOutConst.ALARM_OUT1;
                                    }
                                    break;
                                default:
                                    if (Global.ScanSlot1ChannelParameter[0, i].AlarmOutStr == (string)AlarmOutString[0])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmOut = (int)Global.AlarmOutConst.ALARM_OUT1;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[0, i].AlarmOutStr == (string)AlarmOutString[1])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmOut = (int)Global.AlarmOutConst.ALARM_OUT2;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[0, i].AlarmOutStr == (string)AlarmOutString[2])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmOut = (int)Global.AlarmOutConst.ALARM_OUT3;
                                    }
                                    else if (Global.ScanSlot1ChannelParameter[0, i].AlarmOutStr == (string)AlarmOutString[3])
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmOut = (int)Global.AlarmOutConst.NONE;
                                    }
                                    else
                                    {
                                        Global.ScanSlot1ChannelParameter[0, i].AlarmOut = (int)Global.AlarmOutConst.ALARM_OUT1;
                                    }
                                    break;
                            }

                            // 設定 "Slot1dataGridView1" 的 "Note"
                            Global.ScanSlot1ChannelParameter[0, i].Note = Slot1dataGridView1.Rows[i].Cells[16].Value.ToString();
                        }
                        #endregion

                        #region Prevent the TEMP、STRAIN and RES4 functions from being in different blocks

                        // 如果 ScanSlot1CardModel[0] 等於 "S01" 、"S03"、"S06" 或 "S04"
                        if (Global.ScanSlot1CardModel[0] == (int)Global.CardModelConst.S01 ||
                            Global.ScanSlot1CardModel[0] == (int)Global.CardModelConst.S03 ||
                            Global.ScanSlot1CardModel[0] == (int)Global.CardModelConst.S06 ||
                            Global.ScanSlot1CardModel[0] == (int)Global.CardModelConst.S04)
                        {
                            // onCard is the distance between paired channels. Channel i (0-based)
                            // is paired with channel i + onCard. For example, S01 and S03 pair 0
                            // with 10 and 9 with 19, S06 pairs 0 with 8, and S04 pairs 0 with 4.
                            // The loop below reads parameter and grid rows up to 2 * onCard - 1,
                            // so at least that many must exist.
                            int onCard = 0;

                            switch (Global.ScanSlot1CardModel[0])
                            {
                                case (int)Global.CardModelConst.S01: // measureSystem.S01.DCV
                                    onCard = 10;
                                    break;
                                case (int)Global.CardModelConst.S03: // measureSystem.S03.DCV
                                    onCard = 10;
                                    break;
                                case (int)Global.CardModelConst.S06: // measureSystem.S06.DCV
                                    onCard = 8;
                                    break;
                                case (int)Global.CardModelConst.S04: // measureSystem.S04.DCV
                                    onCard = 4;
                                    break;
                            }

                            // The language list is picked again here because the pairing step
                            // writes display text into partner rows. That text must be in the
                            // language the grid currently shows.
                            string[] tempFunctionString = null;
                            switch (Global.Languare)
                            {
                                case (int)Global.LanguareCode.EN: // English
                                    tempFunctionString = FunctionString;
                                    break;
                                case (int)Global.LanguareCode.TC: // Chinese (Traditional)
                                    tempFunctionString = FunctionCHTString;
                                    break;
                                case (int)Global.LanguareCode.CS: //  Chinese (Simplified)
                                    tempFunctionString = FunctionCHSString;
                                    break;
                                default:
                                    tempFunctionString = FunctionString;
                                    break;
                            }

                            // Only the first onCard channels act as primaries. A partner's own
                            // function never affects its primary, so the pairing runs one way.
                            for (int i = 0; i < onCard; i++)
                            {
                                // A primary channel claims its partner when it uses RES4, TEMP
                                // with TempType Two or Ch4, or STRAIN as a HalfBridge with Quarter
                                // config. TempType and the strain settings are not read from the
                                // grid in this method, so the test uses whatever values the
                                // parameter array already holds.
                                if ((Global.ScanSlot1ChannelParameter[0, i].Function == (int)Global.FunctionModeConst.RES4) ||
                                    ((Global.ScanSlot1ChannelParameter[0, i].Function == (int)Global.FunctionModeConst.TEMP) && ((Global.ScanSlot1ChannelParameter[0, i].TempType == (int)Global.TempAlarmPointConst.Two) || (Global.ScanSlot1ChannelParameter[0, i].TempType == (int)Global.TempAlarmPointConst.Ch4))) ||
                                    ((Global.ScanSlot1ChannelParameter[0, i].Function == (int)Global.FunctionModeConst.STRAIN) && (Global.ScanSlot1ChannelParameter[0, i].StrainSenseMethod == (int)Global.StrainSenseMethodConst.HalfBridge) && (Global.ScanSlot1ChannelParameter[0, i].StrainSenseConfig == (int)Global.StrainSenseConfigConst.Quarter))
                                    )
                                {
                                    // Partner rows are changed only when the primary is checked.
                                    // An unchecked primary leaves the partner's parameters as
                                    // parsed.
                                    if (Global.ScanSlot1ChannelParameter[0, i].CH_On)
                                    {
                                        // The partner is decremented only if it was counted as on.
                                        // This keeps ScanSlot1EnableTotalChannel[0] equal to the
                                        // number of CH_On entries. Decrementing unconditionally
                                        // would undercount when the partner was already off.
                                        if (Global.ScanSlot1ChannelParameter[0, i + onCard].CH_On) Global.ScanSlot1EnableTotalChannel[0]--;
                                        Global.ScanSlot1ChannelParameter[0, i + onCard].CH_On = false; // Checked = false

                                        DataGridViewComboBoxCell cellF16 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i + onCard].Cells[3];
                                        if (Global.ScanSlot1ChannelParameter[0, i].Function == (int)Global.FunctionModeConst.RES4)
                                        {
                                            // A RES4 primary takes its partner's input, so the
                                            // partner is set to RES2.
                                            Global.ScanSlot1ChannelParameter[0, i + onCard].Function = (int)Global.FunctionModeConst.RES2;
                                            // The partner row's displayed function text comes from
                                            // the same language list and is written into the
                                            // style's NullValue. That is where the parse above
                                            // reads function text, so a later parse reads RES2
                                            // back for this row.
                                            cellF16.Style.NullValue = tempFunctionString[(int)Global.FunctionModeConst.RES2];
                                        }
                                        else if (Global.ScanSlot1ChannelParameter[0, i].Function == (int)Global.FunctionModeConst.TEMP && Global.ScanSlot1ChannelParameter[0, i].TempType == (int)Global.TempAlarmPointConst.Two)
                                        {
                                            // A TEMP primary using Two takes the partner as well,
                                            // so the partner is set to One.
                                            Global.ScanSlot1ChannelParameter[0, i + onCard].TempType = (int)Global.TempAlarmPointConst.One;
                                        }
                                        else if (Global.ScanSlot1ChannelParameter[0, i].Function == (int)Global.FunctionModeConst.TEMP && Global.ScanSlot1ChannelParameter[0, i].TempType == (int)Global.TempAlarmPointConst.Ch4)
                                        {
                                            // A TEMP primary using Ch4 pairs with a partner set to
                                            // Ch3.
                                            Global.ScanSlot1ChannelParameter[0, i + onCard].TempType = (int)Global.TempAlarmPointConst.Ch3;
                                        }
                                        else if (Global.ScanSlot1ChannelParameter[0, i].Function == (int)Global.FunctionModeConst.STRAIN && Global.ScanSlot1ChannelParameter[0, i].StrainSenseMethod == (int)Global.StrainSenseMethodConst.HalfBridge && Global.ScanSlot1ChannelParameter[0, i].StrainSenseConfig == (int)Global.StrainSenseConfigConst.Quarter)
                                        {
                                            // The strain partner of a half-bridge quarter primary
                                            // is set to RC.
                                            Global.ScanSlot1ChannelParameter[0, i + onCard].StrainSenseConfig = (int)Global.StrainSenseConfigConst.RC; // RC(Quarter)
                                        }
                                        // Invoke runs the delegate on the form's thread and blocks
                                        // until it returns. The partner row is disabled only after
                                        // its parameters have been rewritten above.
                                        this.Invoke(new Slot1DataGridViewDisableHandler(Slot1DataGridViewDisable1), new Object[] { i + onCard });
                                    }
                                    else
                                    {
                                        // The primary qualifies but is switched off, so the
                                        // partner row is made editable again. A row disabled by an
                                        // earlier parse is released once its primary no longer
                                        // holds it.
                                        this.Invoke(new Slot1DataGridViewEnableHandler(Slot1DataGridViewEnable1), new Object[] { i + onCard });
                                    }

                                }
                                else
                                {
                                    // The primary does not use a paired function, so the partner
                                    // row is always re-enabled. This undoes a disable left by an
                                    // earlier parse.
                                    this.Invoke(new Slot1DataGridViewEnableHandler(Slot1DataGridViewEnable1), new Object[] { i + onCard });
                                }
                            }
                        }
                        #endregion
                    }
                    else if (Global.ScanSlot1CardModel[0] == (int)Global.CardModelConst.S02) // Matrix (Mechanical)
                    {
                        Global.ScanSlot1EnableTotalChannel[0] = 0; // 可致能總通道數
                        // The mechanical matrix always parses 32 rows, independent of
                        // ScanSlot1TotalChannel[0], so the grid must hold at least 32 rows.
                        for (int i = 0; i < 32; i++)
                        {
                            // CH
                            tempBool = false;
                            // Matrix rows are never counted as enabled.
                            // ScanSlot1EnableTotalChannel[0] stays 0 for S02 and S07, so only
                            // slots 2 and 3 can keep Slot4dataGridView1 enabled.
                            Global.ScanSlot1ChannelParameter[0, i].CH_On = tempBool;
                            Global.ScanSlot1ChannelParameter[0, i].CardNumberStr = Slot1dataGridView1.Rows[i].Cells[1].Value.ToString();
                            Global.ScanSlot1ChannelParameter[0, i].CardNumber = (int.Parse(Global.ScanSlot1ChannelParameter[0, i].CardNumberStr));

                            // Label
                            Global.ScanSlot1ChannelParameter[0, i].Label = Slot1dataGridView1.Rows[i].Cells[2].Value.ToString();

                            // Function
                            DataGridViewComboBoxCell cellF = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[3];
                            Global.ScanSlot1ChannelParameter[0, i].FunctionStr = (string)cellF.Style.NullValue;
                            
                            string[] tempFunctionString = null;
                            // A cell showing exactly "ON" or "OFF" is looked up in the English
                            // matrix list whatever the UI language. Other text uses the list for
                            // the current language.
                            if ((string)cellF.Style.NullValue == "ON" || (string)cellF.Style.NullValue == "OFF")
                            {
                                tempFunctionString = MatrixFunctionString;
                            }
                            else
                            {
                                switch (Global.Languare)
                                {
                                    case (int)Global.LanguareCode.EN: // English
                                        tempFunctionString = MatrixFunctionString;
                                        break;
                                    case (int)Global.LanguareCode.TC: // Chinese (Traditional)
                                        tempFunctionString = MatrixFunctionCHTString;
                                        break;
                                    case (int)Global.LanguareCode.CS: //  Chinese (Simplified)
                                        tempFunctionString = MatrixFunctionCHSString;
                                        break;
                                    default:
                                        tempFunctionString = MatrixFunctionString;
                                        break;
                                }
                            }


                            findStringFlag = false;

                            // Read this before the lookup below overwrites Function. It holds the
                            // value left by the previous parse, and the comparison further down
                            // uses it to decide whether the switch must change state.
                            int tmpStatus = Global.ScanSlot1ChannelParameter[0, i].Function;  // 舊的Scan功能
                            for (int j = 0; j < tempFunctionString.Length; j++)
                            {
                                if (Global.ScanSlot1ChannelParameter[0, i].FunctionStr.Equals(tempFunctionString[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot1ChannelParameter[0, i].Function = j;
                                    findStringFlag = true;
                                    break;
                                }
                            }
                            if (findStringFlag == false) // 沒有找到值則指定預設值
                            {
                                // 當 ScanSlot1CardModel[0] 等於 "S01"
                                // 當 ScanSlot1CardModel[0] 等於 "S04"
                                // 當 ScanSlot1CardModel[0] 為預設值
                                switch (Global.ScanSlot1CardModel[0])
                                {
                                    case (int)Global.CardModelConst.S01: // measureSystem.S01.DCV
                                        if (i >= 20)
                                        {
                                            Global.ScanSlot1ChannelParameter[0, i].Function = (int)Global.FunctionModeConst.DCI;
                                        }
                                        else
                                        {
                                            Global.ScanSlot1ChannelParameter[0, i].Function = (int)Global.FunctionModeConst.DCV;
                                        }
                                        break;
                                    case (int)Global.CardModelConst.S04: // measureSystem.S04.DCV
                                        if (i >= 8)
                                        {
                                            Global.ScanSlot1ChannelParameter[0, i].Function = (int)Global.FunctionModeConst.DCI;
                                        }
                                        else
                                        {
                                            Global.ScanSlot1ChannelParameter[0, i].Function = (int)Global.FunctionModeConst.DCV;
                                        }
                                        break;
                                    default: // measureSystem.DCV
                                        Global.ScanSlot1ChannelParameter[0, i].Function = (int)Global.FunctionModeConst.DCV;
                                        break;
                                }
                            }

                            // 對於 Matrix 控制卡在Scan時才動作
                            // 不Scan時，不用設定
                            if (Global.ScanStartFlag[0] == false && Global.DemoTest == false)
                            {
                                // The switch is driven only when this row's function index differs
                                // from the one stored before the lookup, and only while no scan
                                // runs and demo mode is off. An unchanged row sends nothing. For
                                // example, a row that stays at the same entry in the matrix list
                                // produces no command.
                                if (tmpStatus != Global.ScanSlot1ChannelParameter[0, i].Function)  // 不相等
                                {
                                    // The index equal to FunctionModeConst.DCV means closed here,
                                    // and any other index means open. An unmatched label falls
                                    // back to DCV, which this step then treats as closed.
                                    if (Global.ScanSlot1ChannelParameter[0, i].Function == (int)Global.FunctionModeConst.DCV)  // Closed
                                    {
                                        Global.ScanSwitchOnOff[0] = true;
                                    }
                                    else  // Open
                                    {
                                        Global.ScanSwitchOnOff[0] = false;
                                    }
                                    Global.ScanSwitchChannelLabelString[0] = Global.ScanSlot1ChannelParameter[0, i].Label;
                                    Global.ScanSwitchChannelString[0] = Global.ScanSlot1ChannelParameter[0, i].CardNumberStr;
                                    Global.ScanSwitchChannel[0] = Global.ScanSlot1ChannelParameter[0, i].CardNumber;
                                    // This is a handshake with the worker thread. The ScanSwitch*
                                    // fields at index 0 hold a single request, so each changed row
                                    // is written, sent and acknowledged here before the next row
                                    // overwrites those fields.
                                    ThreadWorker1.SetupFlag = Global.SetupFlagConst.SwchClosedOrOpened;
                                    if (ThreadWorker1.PauseFlag == true)
                                    {
                                        // A paused worker would never act on the new SetupFlag, so
                                        // it is resumed first. Without that, the wait below would
                                        // not end.
                                        Global.wk1.Resume();
                                    }
                                    // Only a change to SetupFlag by the worker thread ends this
                                    // loop. DoEvents keeps the window painting and handling input
                                    // meanwhile, so other UI events, including ones that reach
                                    // this form again, can run before the loop exits.
                                    while (ThreadWorker1.SetupFlag == Global.SetupFlagConst.SwchClosedOrOpened)
                                    {
                                        System.Windows.Forms.Application.DoEvents();
                                    }
                                }
                            } 


                            // Range
                            Global.ScanSlot1ChannelParameter[0, i].RangeStr = "NONE";
                            // Matrix rows carry no range. The text is fixed to "NONE" and the
                            // index to AUTO whatever the grid shows.
                            findStringFlag = false;
                            if (findStringFlag == false) // 沒有找到值則指定預設值
                            {
                                Global.ScanSlot1ChannelParameter[0, i].Range = (int)Global.RangeModeConst.AUTO;
                            }

                            // Speed
                            Global.ScanSlot1ChannelParameter[0, i].SpeedStr = "NONE";
                            // Matrix rows carry no speed. The text is fixed to "NONE" and the
                            // index to AUTO.
                            findStringFlag = false;
                            if (findStringFlag == false) // 沒有找到值則指定預設值
                            {
                                Global.ScanSlot1ChannelParameter[0, i].Speed = (int)Global.SpeedModeConst.AUTO;
                            }

                            // SCALE
                            tempBool = false;
                            Global.ScanSlot1ChannelParameter[0, i].ScaleEnable = tempBool;
                            Global.ScanSlot1ChannelParameter[0, i].MathMValue = Slot1dataGridView1.Rows[i].Cells[8].Value.ToString();
                            Global.ScanSlot1ChannelParameter[0, i].MathBValue = Slot1dataGridView1.Rows[i].Cells[9].Value.ToString();
                            Global.ScanSlot1ChannelParameter[0, i].MathUnit = Slot1dataGridView1.Rows[i].Cells[10].Value.ToString();

                            // Alarm Mode
                            DataGridViewComboBoxCell cellAL = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[11];
                            // Matrix rows never alarm. The mode is fixed to OFF and the grid's
                            // alarm cell is not read.
                            Global.ScanSlot1ChannelParameter[0, i].AlarmModeStr = "OFF";
                            Global.ScanSlot1ChannelParameter[0, i].AlarmMode = (int)Global.AlarmModeConst.OFF; // OFF

                            // Low Limit
                            Global.ScanSlot1ChannelParameter[0, i].AlarmLowValue = Slot1dataGridView1.Rows[i].Cells[12].Value.ToString();
                            // High Limit
                            Global.ScanSlot1ChannelParameter[0, i].AlarmHighValue = Slot1dataGridView1.Rows[i].Cells[13].Value.ToString();

                            // Alarm Out
                            DataGridViewComboBoxCell cellAO = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[14];
                            // The alarm output is fixed to output 1 for matrix rows, matching the
                            // default used for unmatched text on measurement cards.
                            Global.ScanSlot1ChannelParameter[0, i].AlarmOutStr = "Alarm1";
                            Global.ScanSlot1ChannelParameter[0, i].AlarmOut = (int)Global.AlarmOutConst.ALARM_OUT1;

                            // Note
                            Global.ScanSlot1ChannelParameter[0, i].Note = Slot1dataGridView1.Rows[i].Cells[16].Value.ToString();
                        }
                    }
                    else if (Global.ScanSlot1CardModel[0] == (int)Global.CardModelConst.S07) // Matrix (Solid State)
                    {
                        Global.ScanSlot1EnableTotalChannel[0] = 0; // 可致能總通道數
                        // The solid-state matrix always parses 20 rows, independent of
                        // ScanSlot1TotalChannel[0], so the grid must hold at least 20 rows.
                        for (int i = 0; i < 20; i++)
                        {
                            // CH
                            tempBool = false;
                            Global.ScanSlot1ChannelParameter[0, i].CH_On = tempBool;
                            Global.ScanSlot1ChannelParameter[0, i].CardNumberStr = Slot1dataGridView1.Rows[i].Cells[1].Value.ToString();
                            Global.ScanSlot1ChannelParameter[0, i].CardNumber = (int.Parse(Global.ScanSlot1ChannelParameter[0, i].CardNumberStr));

                            // Label
                            Global.ScanSlot1ChannelParameter[0, i].Label = Slot1dataGridView1.Rows[i].Cells[2].Value.ToString();

                            // Function
                            DataGridViewComboBoxCell cellF = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[3];
                            Global.ScanSlot1ChannelParameter[0, i].FunctionStr = (string)cellF.Style.NullValue;

                            string[] tempFunctionString = null;
                            if ((string)cellF.Style.NullValue == "ON" || (string)cellF.Style.NullValue == "OFF")
                            {
                                tempFunctionString = MatrixFunctionString;
                            }
                            else
                            {
                                switch (Global.Languare)
                                {
                                    case (int)Global.LanguareCode.EN: // English
                                        tempFunctionString = MatrixFunctionString;
                                        break;
                                    case (int)Global.LanguareCode.TC: // Chinese (Traditional)
                                        tempFunctionString = MatrixFunctionCHTString;
                                        break;
                                    case (int)Global.LanguareCode.CS: //  Chinese (Simplified)
                                        tempFunctionString = MatrixFunctionCHSString;
                                        break;
                                    default:
                                        tempFunctionString = MatrixFunctionString;
                                        break;
                                }
                            }

                            findStringFlag = false;

                            int tmpStatus = Global.ScanSlot1ChannelParameter[0, i].Function;  // 舊的Scan功能
                            for (int j = 0; j < tempFunctionString.Length; j++)
                            {
                                if (Global.ScanSlot1ChannelParameter[0, i].FunctionStr.Equals(tempFunctionString[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot1ChannelParameter[0, i].Function = j;
                                    findStringFlag = true;
                                    break;
                                }
                            }
                            if (findStringFlag == false) // 沒有找到值則指定預設值
                            {
                                // 當 ScanSlot1CardModel[0] 等於 "S01"
                                // 當 ScanSlot1CardModel[0] 等於 "S04"
                                // 當 ScanSlot1CardModel[0] 為預設值
                                switch (Global.ScanSlot1CardModel[0])
                                {
                                    case (int)Global.CardModelConst.S01: // measureSystem.S01.DCV
                                        if (i >= 20)
                                        {
                                            Global.ScanSlot1ChannelParameter[0, i].Function = (int)Global.FunctionModeConst.DCI;
                                        }
                                        else
                                        {
                                            Global.ScanSlot1ChannelParameter[0, i].Function = (int)Global.FunctionModeConst.DCV;
                                        }
                                        break;
                                    case (int)Global.CardModelConst.S04: // measureSystem.S04.DCV
                                        if (i >= 8)
                                        {
                                            Global.ScanSlot1ChannelParameter[0, i].Function = (int)Global.FunctionModeConst.DCI;
                                        }
                                        else
                                        {
                                            Global.ScanSlot1ChannelParameter[0, i].Function = (int)Global.FunctionModeConst.DCV;
                                        }
                                        break;
                                    default: // measureSystem.DCV
                                        Global.ScanSlot1ChannelParameter[0, i].Function = (int)Global.FunctionModeConst.DCV;
                                        break;
                                }
                            }

                            // 對於 Matrix 控制卡在Scan時才動作
                            // 不Scan時，不用設定
                            if (Global.ScanStartFlag[0] == false && Global.DemoTest == false)
                            {
                                if (tmpStatus != Global.ScanSlot1ChannelParameter[0, i].Function)  // 不相等
                                {
                                    if (Global.ScanSlot1ChannelParameter[0, i].Function == (int)Global.FunctionModeConst.DCV)  // Closed
                                    {
                                        Global.ScanSwitchOnOff[0] = true;
                                    }
                                    else  // Open
                                    {
                                        Global.ScanSwitchOnOff[0] = false;
                                    }
                                    Global.ScanSwitchChannelLabelString[0] = Global.ScanSlot1ChannelParameter[0, i].Label;
                                    Global.ScanSwitchChannelString[0] = Global.ScanSlot1ChannelParameter[0, i].CardNumberStr;
                                    Global.ScanSwitchChannel[0] = Global.ScanSlot1ChannelParameter[0, i].CardNumber;
                                    ThreadWorker1.SetupFlag = Global.SetupFlagConst.SwchClosedOrOpened;
                                    if (ThreadWorker1.PauseFlag == true)
                                    {
                                        Global.wk1.Resume();
                                    }
                                    while (ThreadWorker1.SetupFlag == Global.SetupFlagConst.SwchClosedOrOpened)
                                    {
                                        System.Windows.Forms.Application.DoEvents();
                                    }
                                }
                            }

                            // Range
                            Global.ScanSlot1ChannelParameter[0, i].RangeStr = "NONE";
                            findStringFlag = false;
                            if (findStringFlag == false) // 沒有找到值則指定預設值
                            {
                                Global.ScanSlot1ChannelParameter[0, i].Range = (int)Global.RangeModeConst.AUTO;
                            }

                            // Speed
                            Global.ScanSlot1ChannelParameter[0, i].SpeedStr = "NONE";
                            findStringFlag = false;
                            if (findStringFlag == false) // 沒有找到值則指定預設值
                            {
                                Global.ScanSlot1ChannelParameter[0, i].Speed = (int)Global.SpeedModeConst.AUTO;
                            }

                            // SCALE
                            tempBool = false;
                            Global.ScanSlot1ChannelParameter[0, i].ScaleEnable = tempBool;
                            Global.ScanSlot1ChannelParameter[0, i].MathMValue = Slot1dataGridView1.Rows[i].Cells[8].Value.ToString();
                            Global.ScanSlot1ChannelParameter[0, i].MathBValue = Slot1dataGridView1.Rows[i].Cells[9].Value.ToString();
                            Global.ScanSlot1ChannelParameter[0, i].MathUnit = Slot1dataGridView1.Rows[i].Cells[10].Value.ToString();

                            // Alarm Mode
                            DataGridViewComboBoxCell cellAL = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[11];
                            Global.ScanSlot1ChannelParameter[0, i].AlarmModeStr = "OFF";
                            Global.ScanSlot1ChannelParameter[0, i].AlarmMode = (int)Global.AlarmModeConst.OFF; // OFF

                            // Low Limit
                            Global.ScanSlot1ChannelParameter[0, i].AlarmLowValue = Slot1dataGridView1.Rows[i].Cells[12].Value.ToString();
                            // High Limit
                            Global.ScanSlot1ChannelParameter[0, i].AlarmHighValue = Slot1dataGridView1.Rows[i].Cells[13].Value.ToString();

                            // Alarm Out
                            DataGridViewComboBoxCell cellAO = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[14];
                            Global.ScanSlot1ChannelParameter[0, i].AlarmOutStr = "Alarm1";
                            Global.ScanSlot1ChannelParameter[0, i].AlarmOut = (int)Global.AlarmOutConst.ALARM_OUT1;

                            // Note
                            Global.ScanSlot1ChannelParameter[0, i].Note = Slot1dataGridView1.Rows[i].Cells[16].Value.ToString();
                        }
                    }

                    // This is reached only when every row parsed without an exception. A card
                    // model outside the three branches above also reaches it without parsing any
                    // row.
                    Global.ScanSlot1ChParaPaserOkFlag[0] = true; // Scan Ch.1的通道設定完成
                }
                
                // 啟用或關閉"Slot4dataGridView1"顯示
                this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString1), new Object[] {true});

                // Slot4dataGridView1 stays editable only while at least one of slots 1 to 3 has an
                // enabled channel. When en is false, slot 1's count is the one left by an earlier
                // parse.
                if ((Global.ScanSlot1EnableTotalChannel[0] == 0) && (Global.ScanSlot2EnableTotalChannel[0] == 0) && (Global.ScanSlot3EnableTotalChannel[0] == 0))
                {
                    Slot4dataGridView1.Enabled = false;
                }
                else
                {
                    Slot4dataGridView1.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // MessageBoxIcon.Error and MessageBoxIcon.Hand have the same value, so all
                // languages show the same icon. Only the caption changes.
                switch (Global.Languare)
                {
                    case (int)Global.LanguareCode.EN: // English
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguareCode.TC: // Chinese (Traditional)
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case (int)Global.LanguareCode.CS: //  Chinese (Simplified)
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }
                // 讓錯誤訊息視窗一直保持在最上層
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }

            // This runs after the catch as well, because the catch does not rethrow.
            InstrumentTabControl.SelectedIndex = oldTabIndex;
        }
    }
}
