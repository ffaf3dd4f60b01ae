/*
 * Writes the header block of a comma-separated scan log. The block opens with key-value lines for
 * product, file name, software, channel count, interval, start time and the three slot cards. Then
 * come a column-title row, one settings row per scanned channel, and the title row for the
 * measurement data columns. Every value is read from index 1 of the shared Global arrays and
 * written through the writer held in Global.SaveFile[1], which must already be open. Each
 * channel's settings come from one of four per-slot parameter tables, picked by the range its card
 * number falls in. An exception stops the rest of the header and is shown in a message box.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;//使用DllImport強制叫os動作
using System.IO.Ports;//使用Port
using System.Threading; //多緒操作
//
using NationalInstruments.VisaNS;
using NationalInstruments.UI;
//
using NPOI;
using NPOI.HSSF;
using NPOI.XSSF;
using NPOI.SS;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Xml.XPath;


namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region Class(Function)
        #region Save File in Scaning

        /// <summary>
        /// Emits header lines in a fixed order, each through WriteLine on Global.SaveFile[1]: three
        /// key lines, the total channel count, interval and start time, the three slot lines, the
        /// settings title, the channel rows and the data title. If an exception is thrown partway,
        /// the lines already written stay in the file and the rest are skipped.
        /// </summary>
        private void WriteHeaderString2(int index, DateTime start)
        {
            // Holds one output line at a time and is rebuilt before each WriteLine.
            string tempString = null;
            // Zero-based position of a channel inside its slot table, worked out from its card
            // number.
            int tempCheckNumber = 0; //檢查是數據的Number

            try
            {
                #region Set Header
                // When no writer is open at index 1, the method writes nothing and returns without
                // error.
                if (Global.SaveFile[1] != null)
                {
                    // In demo mode the product line carries only the Demo marker instead of the
                    // vendor, product name, serial number and the two version strings.
                    if (Global.DemoTest) //修改表頭為Demo
                        tempString = "Product,Demo";
                    else
                        tempString = "Product," + Global.VendorName[1] + "," + Global.ProductName[1] + "," + Global.ProductSerialNumber[1] + "," + Global.MasterVersionString[1] + "," + Global.SlaveVersionString[1];
                    Global.SaveFile[1].WriteLine(tempString);

                    // The second field is built by SaveFileNameExtension2 from the current
                    // sub-file count. The third is the per-file maximum, formatted with en-US
                    // culture so its digits do not depend on the machine's regional settings.
                    tempString = "FileName," + SaveFileNameExtension2(true, true, Global.SaveFileSubCount[1]) + "," + Global.DataLogOnceFileMaxNumber[1].ToString("", new CultureInfo("en-US"));
                    Global.SaveFile[1].WriteLine(tempString);

                    // Beta builds append the beta suffix straight onto the version number, with no
                    // comma, so it stays in the same column.
                    if (Global.SoftwareBetaVersion)
                        tempString = "Software," + Global.SoftwareVersion + Global.SoftwareBetaVersionString + "," + Global.SoftwareVersionDateTime + "," + Global.WindowVersionString;
                    else
                        tempString = "Software," + Global.SoftwareVersion + "," + Global.SoftwareVersionDateTime + "," + Global.WindowVersionString;                       
                    Global.SaveFile[1].WriteLine(tempString);

                    // This count also bounds both channel loops below, so it must not exceed the
                    // filled entries of ScanChannelListParameter and of the two enable-list
                    // arrays.
                    tempString = "Total Channels," + Global.ScanChannelTotalCount[1].ToString("", new CultureInfo("en-US"));
                    Global.SaveFile[1].WriteLine(tempString);

                    // The interval is written as an already formatted string, unchanged.
                    tempString = "Interval," + Global.ScanIntervalString[1];
                    Global.SaveFile[1].WriteLine(tempString);

                    // Formatted with the DateTimeFormat pattern under en-US culture, so the text
                    // does not change with the system locale.
                    tempString = "Start Time," + Global.ScanStartTime[1].ToString(DateTimeFormat, new System.Globalization.CultureInfo("en-US"));
                    Global.SaveFile[1].WriteLine(tempString);

                    // Each slot's card model value is used as an index into ScanSlotCardLabel; a
                    // model outside that array throws and ends up in the catch block.
                    tempString = "Slot1," + ScanSlotCardLabel[Global.ScanSlot1CardModel[1]];
                    Global.SaveFile[1].WriteLine(tempString);
                    tempString = "Slot2," + ScanSlotCardLabel[Global.ScanSlot2CardModel[1]];
                    Global.SaveFile[1].WriteLine(tempString);
                    tempString = "Slot3," + ScanSlotCardLabel[Global.ScanSlot3CardModel[1]];
                    Global.SaveFile[1].WriteLine(tempString);

                    // Seventeen column titles. The channel rows below are built to these same
                    // seventeen fields, with NULL or NONE placeholders where a setting does not
                    // apply, so the columns line up.
                    tempString = "Channel,Label,Function,Range,Speed,AutoZero,Input R,Trig Delay,Scale,Gain(M),Offset(B),Unit,Alarm Mode,Low Value,High Value,Alarm Out,Note";
                    Global.SaveFile[1].WriteLine(tempString);

                    // One row per channel in scan order. The hundreds range of the card number
                    // picks the slot table: below 200 is slot 1, below 300 slot 2, below 400 slot
                    // 3 and below 500 slot 4.
                    for (int i = 0; i < Global.ScanChannelTotalCount[1]; i++)
                    {
                        // Slot 1 channels are numbered from 101, so subtracting 101 gives the
                        // table index; for example, card number 105 maps to entry 4.
                        if (Global.ScanChannelListParameter[1, i].CardNumber < 200)
                        {
                            // Concatenating onto null yields just the appended text, so setting
                            // the string to null starts a fresh row.
                            tempString = null;
                            tempCheckNumber = Global.ScanChannelListParameter[1, i].CardNumber - 101;
                            tempString += Global.ScanSlot1ChannelParameter[1, tempCheckNumber].CardNumberStr;

                            // A missing or empty label is written as NULL so the column is never
                            // blank.
                            if (string.IsNullOrEmpty(Global.ScanSlot1ChannelParameter[1, tempCheckNumber].Label))
                                tempString += ",NULL";
                            else
                                tempString = tempString + "," + Global.ScanSlot1ChannelParameter[1, tempCheckNumber].Label;

                            // The numeric Function code indexes FunctionString for the text
                            // written here. The same code is tested below to decide which later
                            // columns apply.
                            tempString = tempString + "," + FunctionString[Global.ScanSlot1ChannelParameter[1, tempCheckNumber].Function];   //第2欄(function)    

                            tempString = tempString + "," + Global.ScanSlot1ChannelParameter[1, tempCheckNumber].RangeStr;    //第3欄

                            tempString = tempString + "," + Global.ScanSlot1ChannelParameter[1, tempCheckNumber].SpeedStr; //第4欄
                            // Only the function codes listed here get an ON or OFF auto-zero
                            // value; any other code writes NONE in that column.
                            if (Global.ScanSlot1ChannelParameter[1, tempCheckNumber].Function == 1 || Global.ScanSlot1ChannelParameter[1, tempCheckNumber].Function == 3
                                || Global.ScanSlot1ChannelParameter[1, tempCheckNumber].Function == 5 || Global.ScanSlot1ChannelParameter[1, tempCheckNumber].Function == 6
                                || Global.ScanSlot1ChannelParameter[1, tempCheckNumber].Function == 9 || Global.ScanSlot1ChannelParameter[1, tempCheckNumber].Function == 12
                                || Global.ScanSlot1ChannelParameter[1, tempCheckNumber].Function == 10)//V,A,Freq,Temp,Resis,FourR,Period
                            {
                                if (Global.ScanSlot1ChannelParameter[1, tempCheckNumber].AutoZeroEnable)
                                    tempString += ",ON";
                                else
                                    tempString += ",OFF";
                            }
                            else
                                tempString += ",NONE";

                            // Input resistance applies only to function code 1, where true writes
                            // Auto and false writes 10M. Every other function writes NONE.
                            if (Global.ScanSlot1ChannelParameter[1, tempCheckNumber].Function == 1)
                            {
                                if (Global.ScanSlot1ChannelParameter[1, tempCheckNumber].InputR)//true 為auto
                                    tempString += ",Auto";
                                else
                                    tempString += ",10M";
                            }
                            else
                                tempString += ",NONE";

                            // Trigger delay is written for every function: Auto when automatic,
                            // otherwise the stored delay text.
                            if (Global.ScanSlot1ChannelParameter[1, tempCheckNumber].TrigDelayAuto)
                                tempString += ",Auto";
                            else
                                tempString = tempString + "," + Global.ScanSlot1ChannelParameter[1, tempCheckNumber].TrigDelayStr;

                            // The scale state comes first, then the gain and offset values, then
                            // the unit, matching Scale, Gain(M), Offset(B) and Unit in the title
                            // row.
                            if (Global.ScanSlot1ChannelParameter[1, tempCheckNumber].ScaleEnable)
                                tempString += ",ON";
                            else
                                tempString += ",OFF";
                            tempString = tempString + "," + Global.ScanSlot1ChannelParameter[1, tempCheckNumber].MathMValue;
                            tempString = tempString + "," + Global.ScanSlot1ChannelParameter[1, tempCheckNumber].MathBValue;
                            // An empty unit is written as NULL to keep the column filled.
                            if (string.IsNullOrEmpty(Global.ScanSlot1ChannelParameter[1, tempCheckNumber].MathUnit))
                                tempString += ",NULL";
                            else
                                tempString = tempString + "," + Global.ScanSlot1ChannelParameter[1, tempCheckNumber].MathUnit;

                            // Alarm mode and alarm output are stored as indexes into
                            // AlarmModeString and AlarmOutString. The low and high limits between
                            // them are written in their plain string form.
                            tempString = tempString + "," + AlarmModeString[Global.ScanSlot1ChannelParameter[1, tempCheckNumber].AlarmMode];
                            tempString = tempString + "," + Global.ScanSlot1ChannelParameter[1, tempCheckNumber].AlarmLowValue;
                            tempString = tempString + "," + Global.ScanSlot1ChannelParameter[1, tempCheckNumber].AlarmHighValue;
                            tempString = tempString + "," + AlarmOutString[Global.ScanSlot1ChannelParameter[1, tempCheckNumber].AlarmOut];

                            // The note is the seventeenth and last field; an empty note becomes
                            // NULL.
                            if (string.IsNullOrEmpty(Global.ScanSlot1ChannelParameter[1, tempCheckNumber].Note))
                                tempString += ",NULL";
                            else
                                tempString = tempString + "," + Global.ScanSlot1ChannelParameter[1, tempCheckNumber].Note;
                        }

                        else if (Global.ScanChannelListParameter[1, i].CardNumber < 300)
                        {
                            // Same row layout as slot 1, read from the slot 2 table.
                            tempString = null;
                            // Slot 2 channels start at 201, so for example 203 maps to entry 2.
                            tempCheckNumber = Global.ScanChannelListParameter[1, i].CardNumber - 201;
                            tempString += Global.ScanSlot2ChannelParameter[1, tempCheckNumber].CardNumberStr;

                            if (string.IsNullOrEmpty(Global.ScanSlot2ChannelParameter[1, tempCheckNumber].Label))
                                tempString += ",NULL";
                            else
                                tempString = tempString + "," + Global.ScanSlot2ChannelParameter[1, tempCheckNumber].Label;

                            tempString = tempString + "," + FunctionString[Global.ScanSlot2ChannelParameter[1, tempCheckNumber].Function];   //第2欄(function)    

                            tempString = tempString + "," + Global.ScanSlot2ChannelParameter[1, tempCheckNumber].RangeStr;    //第3欄

                            tempString = tempString + "," + Global.ScanSlot2ChannelParameter[1, tempCheckNumber].SpeedStr; //第4欄
                            // The same function code list as in slot 1 decides between ON/OFF and
                            // NONE.
                            if (Global.ScanSlot2ChannelParameter[1, tempCheckNumber].Function == 1 || Global.ScanSlot2ChannelParameter[1, tempCheckNumber].Function == 3
                                || Global.ScanSlot2ChannelParameter[1, tempCheckNumber].Function == 5 || Global.ScanSlot2ChannelParameter[1, tempCheckNumber].Function == 6
                                || Global.ScanSlot2ChannelParameter[1, tempCheckNumber].Function == 9 || Global.ScanSlot2ChannelParameter[1, tempCheckNumber].Function == 12
                                || Global.ScanSlot2ChannelParameter[1, tempCheckNumber].Function == 10) //V,A,Freq,Temp,Resis,FourR,Period
                            {
                                if (Global.ScanSlot2ChannelParameter[1, tempCheckNumber].AutoZeroEnable)
                                    tempString += ",ON";
                                else
                                    tempString += ",OFF";
                            }
                            else
                                tempString += ",NONE";

                            if (Global.ScanSlot2ChannelParameter[1, tempCheckNumber].Function == 1)
                            {
                                if (Global.ScanSlot2ChannelParameter[1, tempCheckNumber].InputR)//true 為auto
                                    tempString += ",Auto";
                                else
                                    tempString += ",10M";
                            }
                            else
                                tempString += ",NONE";

                            // Trigger delay, and the scale state after it, follow the same rules
                            // as in slot 1.
                            if (Global.ScanSlot2ChannelParameter[1, tempCheckNumber].TrigDelayAuto)
                                tempString += ",Auto";
                            else
                                tempString = tempString + "," + Global.ScanSlot2ChannelParameter[1, tempCheckNumber].TrigDelayStr;
                            if (Global.ScanSlot2ChannelParameter[1, tempCheckNumber].ScaleEnable)
                                tempString += ",ON";
                            else
                                tempString += ",OFF";
                            tempString = tempString + "," + Global.ScanSlot2ChannelParameter[1, tempCheckNumber].MathMValue;
                            tempString = tempString + "," + Global.ScanSlot2ChannelParameter[1, tempCheckNumber].MathBValue;
                            if (string.IsNullOrEmpty(Global.ScanSlot2ChannelParameter[1, tempCheckNumber].MathUnit))
                                tempString += ",NULL";
                            else
                                tempString = tempString + "," + Global.ScanSlot2ChannelParameter[1, tempCheckNumber].MathUnit;

                            // Alarm columns are looked up the same way as for slot 1.
                            tempString = tempString + "," + AlarmModeString[Global.ScanSlot2ChannelParameter[1, tempCheckNumber].AlarmMode];
                            tempString = tempString + "," + Global.ScanSlot2ChannelParameter[1, tempCheckNumber].AlarmLowValue;
                            tempString = tempString + "," + Global.ScanSlot2ChannelParameter[1, tempCheckNumber].AlarmHighValue;
                            tempString = tempString + "," + AlarmOutString[Global.ScanSlot2ChannelParameter[1, tempCheckNumber].AlarmOut];

                            if (string.IsNullOrEmpty(Global.ScanSlot2ChannelParameter[1, tempCheckNumber].Note))
                                tempString += ",NULL";
                            else
                                tempString = tempString + "," + Global.ScanSlot2ChannelParameter[1, tempCheckNumber].Note;
                        }

                        else if (Global.ScanChannelListParameter[1, i].CardNumber < 400)
                        {
                            // Same row layout, read from the slot 3 table.
                            tempString = null;
                            // Slot 3 channels start at 301, so 310 maps to entry 9.
                            tempCheckNumber = Global.ScanChannelListParameter[1, i].CardNumber - 301;
                            tempString += Global.ScanSlot3ChannelParameter[1, tempCheckNumber].CardNumberStr;

                            if (string.IsNullOrEmpty(Global.ScanSlot3ChannelParameter[1, tempCheckNumber].Label))
                                tempString += ",NULL";
                            else
                                tempString = tempString + "," + Global.ScanSlot3ChannelParameter[1, tempCheckNumber].Label;

                            tempString = tempString + "," + FunctionString[Global.ScanSlot3ChannelParameter[1, tempCheckNumber].Function];   //第2欄(function)    

                            tempString = tempString + "," + Global.ScanSlot3ChannelParameter[1, tempCheckNumber].RangeStr;    //第3欄

                            tempString = tempString + "," + Global.ScanSlot3ChannelParameter[1, tempCheckNumber].SpeedStr; //第4欄
                            // The function code check is the same as in slots 1 and 2.
                            if (Global.ScanSlot3ChannelParameter[1, tempCheckNumber].Function == 1 || Global.ScanSlot3ChannelParameter[1, tempCheckNumber].Function == 3
                                || Global.ScanSlot3ChannelParameter[1, tempCheckNumber].Function == 5 || Global.ScanSlot3ChannelParameter[1, tempCheckNumber].Function == 6
                                || Global.ScanSlot3ChannelParameter[1, tempCheckNumber].Function == 9 || Global.ScanSlot3ChannelParameter[1, tempCheckNumber].Function == 12
                                || Global.ScanSlot3ChannelParameter[1, tempCheckNumber].Function == 10) //V,A,Freq,Temp,Resis,FourR,Period
                            {
                                if (Global.ScanSlot3ChannelParameter[1, tempCheckNumber].AutoZeroEnable)
                                    tempString += ",ON";
                                else
                                    tempString += ",OFF";
                            }
                            else
                                tempString += ",NONE";

                            if (Global.ScanSlot3ChannelParameter[1, tempCheckNumber].Function == 1)
                            {
                                if (Global.ScanSlot3ChannelParameter[1, tempCheckNumber].InputR)//true 為auto
                                    tempString += ",Auto";
                                else
                                    tempString += ",10M";
                            }
                            else
                                tempString += ",NONE";

                            // The remaining columns follow the slot 1 rules.
                            if (Global.ScanSlot3ChannelParameter[1, tempCheckNumber].TrigDelayAuto)
                                tempString += ",Auto";
                            else
                                tempString = tempString + "," + Global.ScanSlot3ChannelParameter[1, tempCheckNumber].TrigDelayStr;

                            if (Global.ScanSlot3ChannelParameter[1, tempCheckNumber].ScaleEnable)
                                tempString += ",ON";
                            else
                                tempString += ",OFF";
                            tempString = tempString + "," + Global.ScanSlot3ChannelParameter[1, tempCheckNumber].MathMValue;
                            tempString = tempString + "," + Global.ScanSlot3ChannelParameter[1, tempCheckNumber].MathBValue;
                            if (string.IsNullOrEmpty(Global.ScanSlot3ChannelParameter[1, tempCheckNumber].MathUnit))
                                tempString += ",NULL";
                            else
                                tempString = tempString + "," + Global.ScanSlot3ChannelParameter[1, tempCheckNumber].MathUnit;

                            tempString = tempString + "," + AlarmModeString[Global.ScanSlot3ChannelParameter[1, tempCheckNumber].AlarmMode];
                            tempString = tempString + "," + Global.ScanSlot3ChannelParameter[1, tempCheckNumber].AlarmLowValue;
                            tempString = tempString + "," + Global.ScanSlot3ChannelParameter[1, tempCheckNumber].AlarmHighValue;
                            tempString = tempString + "," + AlarmOutString[Global.ScanSlot3ChannelParameter[1, tempCheckNumber].AlarmOut];

                            if (string.IsNullOrEmpty(Global.ScanSlot3ChannelParameter[1, tempCheckNumber].Note))
                                tempString += ",NULL";
                            else
                                tempString = tempString + "," + Global.ScanSlot3ChannelParameter[1, tempCheckNumber].Note;
                        }

                        else if (Global.ScanChannelListParameter[1, i].CardNumber < 500)
                        {
                            // Slot 4 rows keep the seventeen-column layout but put different
                            // content in some columns, depending on the ComputerCHPara settings.
                            tempString = null;
                            // Slot 4 channels are numbered from 401, so 401 maps to entry 0.
                            tempCheckNumber = Global.ScanChannelListParameter[1, i].CardNumber - 401;
                            tempString += Global.ScanSlot4ChannelParameter[1, tempCheckNumber].CardNumberStr;

                            if (string.IsNullOrEmpty(Global.ScanSlot4ChannelParameter[1, tempCheckNumber].Label))
                                tempString += ",NULL";
                            else
                                tempString = tempString + "," + Global.ScanSlot4ChannelParameter[1, tempCheckNumber].Label;

                            // Unlike slots 1 to 3, the function text is read from the channel's
                            // own FunctionStr rather than looked up in FunctionString.
                            tempString = tempString + "," + Global.ScanSlot4ChannelParameter[1, tempCheckNumber].FunctionStr;   //第2欄(function)    

                            // The columns titled Range and Speed receive two values chosen by
                            // ComputerCHPara.Type instead of a range and a speed.
                            switch (Global.ScanSlot4ChannelParameter[1, tempCheckNumber].ComputerCHPara.Type) //依不同的類別輸出CHA,CHB,limit
                            {
                                // These four types write both ChannelAStr and ChannelBStr, into
                                // the fourth and fifth columns.
                                case 0: //Limited
                                case 1: //Threshold
                                case 2: //Digital I/O
                                case 3: //Count
                                    tempString = tempString + "," + Global.ScanSlot4ChannelParameter[1, tempCheckNumber].ComputerCHPara.ChannelAStr;      //依類別列出CHA
                                    tempString = tempString + "," + Global.ScanSlot4ChannelParameter[1, tempCheckNumber].ComputerCHPara.ChannelBStr;      //依類別列出CHB
                                    break;

                                // These three types write only ChannelAStr; the fifth column is
                                // NULL.
                                case 4: //Basic Math
                                case 5: //Financial
                                case 6: //Statistic
                                    tempString = tempString + "," + Global.ScanSlot4ChannelParameter[1, tempCheckNumber].ComputerCHPara.ChannelAStr;      //依類別列出CHA
                                    tempString = tempString + ",NULL";                                                                                  //B填入Null
                                    break;

                                // The fifth column packs six strings, TH5 down to TH0, joined by
                                // semicolons so they stay inside one comma-separated field.
                                case 12: //TH5006 Thermistor use
                                    tempString = tempString + "," + Global.ScanSlot4ChannelParameter[1, tempCheckNumber].ComputerCHPara.ChannelAStr;    //依類別列出CHA
                                    tempString = tempString + "," + Global.ScanSlot4ChannelParameter[1, tempCheckNumber].ComputerCHPara.TH5ValueStr + ";" 
                                        + Global.ScanSlot4ChannelParameter[1, tempCheckNumber].ComputerCHPara.TH4ValueStr + ";"
                                        + Global.ScanSlot4ChannelParameter[1, tempCheckNumber].ComputerCHPara.TH3ValueStr + ";"
                                        + Global.ScanSlot4ChannelParameter[1, tempCheckNumber].ComputerCHPara.TH2ValueStr + ";"
                                        + Global.ScanSlot4ChannelParameter[1, tempCheckNumber].ComputerCHPara.TH1ValueStr + ";"
                                        + Global.ScanSlot4ChannelParameter[1, tempCheckNumber].ComputerCHPara.TH0ValueStr;
                                    break;

                                // For types 7 to 11, the fourth column is the text returned by
                                // ReturnSCPIComputerListString for this entry index, type and card
                                // number, and the fifth column is NULL.
                                case 7: //SCPI
                                case 8:
                                case 9:
                                case 10:
                                case 11:
                                    tempString = tempString + "," + ReturnSCPIComputerListString(tempCheckNumber, Global.ScanSlot4ChannelParameter[1, tempCheckNumber].ComputerCHPara.Type, Global.ScanSlot4ChannelParameter[1, tempCheckNumber].CardNumber, true); //CHA
                                    tempString = tempString + ",NULL";
                                    break;
                            }//switch (Global.ScanSlot4ChannelParameter[1, tempCheckNumber].ComputerCHPara.Type)

                            // The AutoZero, Input R and Trig Delay columns are filled with NULL
                            // for slot 4 rows.
                            tempString += ",NULL";
                            tempString += ",NULL";
                            tempString += ",NULL";

                            // From Scale onward, the columns follow the same rules as the other
                            // slots.
                            if (Global.ScanSlot4ChannelParameter[1, tempCheckNumber].ScaleEnable)
                                tempString += ",ON";
                            else
                                tempString += ",OFF";
                            tempString = tempString + "," + Global.ScanSlot4ChannelParameter[1, tempCheckNumber].MathMValue;
                            tempString = tempString + "," + Global.ScanSlot4ChannelParameter[1, tempCheckNumber].MathBValue;
                            if (string.IsNullOrEmpty(Global.ScanSlot4ChannelParameter[1, tempCheckNumber].MathUnit))
                                tempString += ",NULL";
                            else
                                tempString = tempString + "," + Global.ScanSlot4ChannelParameter[1, tempCheckNumber].MathUnit;

                            // Alarm columns use the same lookup tables as slots 1 to 3.
                            tempString = tempString + "," + AlarmModeString[Global.ScanSlot4ChannelParameter[1, tempCheckNumber].AlarmMode];
                            tempString = tempString + "," + Global.ScanSlot4ChannelParameter[1, tempCheckNumber].AlarmLowValue;
                            tempString = tempString + "," + Global.ScanSlot4ChannelParameter[1, tempCheckNumber].AlarmHighValue;
                            tempString = tempString + "," + AlarmOutString[Global.ScanSlot4ChannelParameter[1, tempCheckNumber].AlarmOut];

                            if (string.IsNullOrEmpty(Global.ScanSlot4ChannelParameter[1, tempCheckNumber].Note))
                                tempString += ",NULL";
                            else
                                tempString = tempString + "," + Global.ScanSlot4ChannelParameter[1, tempCheckNumber].Note;
                        }

                        // Writes the row built by the branch that matched this channel's card
                        // number.
                        Global.SaveFile[1].WriteLine(tempString);
                    }

                    //寫出每捅資料的後面
                    tempString = "Scan,Time";
                    // Each channel gets two data columns: its reading labelled with its unit, then
                    // its alarm state. For example, with 3 channels the line has 2 + 3 × 2 = 8
                    // columns, and a channel listed as 101 with unit V gives "101 (V)" and "101
                    // (Alarm)".
                    for (int i = 0; i < Global.ScanChannelTotalCount[1]; i++)
                    {
                        tempString = tempString + "," + Global.ScanChannelEnableListString[1, i] + " (" + Global.ScanChannelEnableListUnitString[1, i] + ")";
                        tempString = tempString + "," + Global.ScanChannelEnableListString[1, i] + " (Alarm)";
                    }

                    // When the slot temperature debug flag is set, nine more titles are added,
                    // three for each of slots 1 to 3.
                    if (Global.ReadSlotTemperatureDebugFlag[1])
                        tempString += ",Slot1-1,Slot1-2,Slot1-3,Slot2-1,Slot2-2,Slot2-3,Slot3-1,Slot3-2,Slot3-3";

                    // This title row closes the header block.
                    Global.SaveFile[1].WriteLine(tempString);
                }
                #endregion
            }

            catch (Exception ex)
            {
                // The message box title follows Global.Languare: 1 gives the traditional Chinese
                // word for error, 2 the simplified Chinese word, and any other value the English
                // one.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost is invoked on the form's UI thread twice, first with true and then
                // with false. Invoke waits for each call to finish, so the two run in that order.
                this.Invoke(new FormTopMostHandler(this.FormTopMost), true);
                this.Invoke(new FormTopMostHandler(this.FormTopMost), false);
            }
        }

        #endregion
        #endregion
    }
}
