/*
 * Writes the comma-separated header block at the top of the first log file, Global.SaveFile[0],
 * one line per WriteLine call. Every value comes from index 0 of the shared Global arrays and from
 * Form1 lookup tables, so those tables must be filled and the writer opened before the call. The
 * block starts with product, file, software, channel count, interval, start time and slot card
 * lines. It then writes a table with one settings row per scanned channel and ends with a title
 * row that names the data columns. Any exception stops the header where it is and is reported in a
 * message box titled in the current interface language.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Globalization;
using System.Resources;
using NationalInstruments.VisaNS;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.Util;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
		#region Function Subroutine
        /// <summary>
        /// Each line is built in temp and written at once, in a fixed order, so lines written
        /// before a failure stay written. The start time printed below comes from
        /// Global.ScanStartTime[0].
        /// </summary>
        private void WriteHeaderString1(int index, DateTime start)
        {
            // Holds the line being built. Starting from null works because C# string concatenation
            // treats null as empty, so null + "101" gives "101".
            string temp = null;
            // Zero-based position of a channel inside its slot's parameter array, derived from the
            // channel's three-digit card number.
            int card_index;

            // One try covers the whole header. An error in any line, such as a code outside the
            // bounds of FunctionString, AlarmModeString, AlarmOutString or ScanSlotCardLabel,
            // skips every later line.
            try
            {
                // With no writer at index 0, nothing is written and no message is shown.
                if (Global.SaveFile[0] != null)
                {

                    #region Product Information

                    // In demo mode the product line has two fields. Otherwise it has six: the
                    // label, vendor, product name, serial number and the two version strings.
                    if (Global.DemoTest)
                    {
                        temp = "Product,Demo";
                    }
                    else
                    {
                        // Values are joined as stored, with no quoting, so each must already be
                        // plain text for its column.
                        temp = "Product," + Global.VendorName[0] + "," + Global.ProductName[0] + "," + Global.ProductSerialNumber[0] + "," + Global.MasterVersionString[0] + "," + Global.SlaveVersionString[0];
                    }

                    Global.SaveFile[0].WriteLine(temp);

                    #endregion //Product Information

                    #region FileName

                    // The second field comes from SaveFileNameExtension1 with the current sub-file
                    // count. The third is the per-file maximum count, formatted with en-US culture
                    // so the text does not follow the PC's regional settings.
                    temp = "FileName," + SaveFileNameExtension1(true,true, Global.SaveFileSubCount[0]) + "," + Global.DataLogOnceFileMaxNumber[0].ToString(CultureInfo.CreateSpecificCulture("en-US"));

                    Global.SaveFile[0].WriteLine(temp);

                    #endregion //FileName

                    #region Information

                    // The beta suffix is joined to the version with no comma between them, so both
                    // forms of the software line have the same four fields: label, version, date
                    // and Windows version.
                    if (Global.SoftwareBetaVersion)
                    {
                        temp = "Software," + Global.SoftwareVersion + Global.SoftwareBetaVersionString + "," + Global.SoftwareVersionDateTime + "," + Global.WindowVersionString;
                    }
                    else
                    {
                        temp = "Software," + Global.SoftwareVersion + "," + Global.SoftwareVersionDateTime + "," + Global.WindowVersionString;
                    }

                    Global.SaveFile[0].WriteLine(temp);

                    #endregion //Information

                    #region Channels

                    // This count also bounds both per-channel loops below, so the settings table
                    // and the title row cover the same number of channels.
                    temp = "Total Channels," + Global.ScanChannelTotalCount[0].ToString(CultureInfo.CreateSpecificCulture("en-US"));

                    Global.SaveFile[0].WriteLine(temp);

                    #endregion // Channels

                    #region Interval

                    // The interval is stored ready-formatted, so it is written without any culture
                    // handling.
                    temp = "Interval," + Global.ScanIntervalString[0];

                    Global.SaveFile[0].WriteLine(temp);

                    #endregion //Interval

                    #region Start Time

                    // Formatting with DateTimeFormat under en-US culture keeps the printed start
                    // time independent of the PC's locale.
                    temp = "Start Time," + Global.ScanStartTime[0].ToString(DateTimeFormat, CultureInfo.CreateSpecificCulture("en-US"));

                    Global.SaveFile[0].WriteLine(temp);

                    #endregion //Start Time

                    #region Slot1

                    // Each slot line looks up a label in ScanSlotCardLabel by the model code
                    // stored for that slot. Only slots 1 to 3 get such a line.
                    temp = "Slot1," + ScanSlotCardLabel[Global.ScanSlot1CardModel[0]];

                    Global.SaveFile[0].WriteLine(temp);

                    #endregion //Slot1

                    #region Slot2

                    // Same lookup as slot 1, using the slot 2 model code.
                    temp = "Slot2," + ScanSlotCardLabel[Global.ScanSlot2CardModel[0]];

                    Global.SaveFile[0].WriteLine(temp);

                    #endregion //Slot2

                    #region Slot3

                    // Same lookup as slot 1, using the slot 3 model code.
                    temp = "Slot3," + ScanSlotCardLabel[Global.ScanSlot3CardModel[0]];

                    Global.SaveFile[0].WriteLine(temp);

                    #endregion //Slot3

                    #region Channel

                    // Column list for the channel table. Every row built below must supply these
                    // 17 fields in this order.
                    temp = "Channel,Label,Function,Range,Speed,AutoZero,Input R,Trig Delay,Scale,Gain(M),Offset(B),Unit,Alarm Mode,Low Value,High Value,Alarm Out,Note";

                    Global.SaveFile[0].WriteLine(temp);

                    // One row per scanned channel, in the order of ScanChannelListParameter.
                    for (int ich = 0; ich < Global.ScanChannelTotalCount[0]; ich++)
                    {

                        // The hundreds digit of CardNumber picks the slot array: below 200 is slot
                        // 1, below 300 slot 2, below 400 slot 3, below 500 slot 4. The tests run
                        // in ascending order, so each needs only an upper bound.
                        if (Global.ScanChannelListParameter[0, ich].CardNumber < 200)
                        {

                            // Reset so this row does not begin with the previous row's text.
                            temp = null;
                            // Subtracting 101 maps the first channel of slot 1 to index 0. For
                            // example, card number 112 gives index 11.
                            card_index = Global.ScanChannelListParameter[0, ich].CardNumber - 101;


                            // The first column is the channel number string held in the slot
                            // array.
                            temp += Global.ScanSlot1ChannelParameter[0, card_index].CardNumberStr;

                            // An empty or null label is written as NULL so the column is never
                            // blank. The unit and note columns below follow the same rule.
                            if (String.IsNullOrEmpty(Global.ScanSlot1ChannelParameter[0, card_index].Label))
                            {
                                temp += ",NULL";
                            }
                            else
                            {
                                temp += "," + Global.ScanSlot1ChannelParameter[0, card_index].Label;
                            }

                            // The function code is written as text through the FunctionString
                            // table. Range and speed are already stored as strings.
                            temp += "," + FunctionString[Global.ScanSlot1ChannelParameter[0, card_index].Function];
                            temp += "," + Global.ScanSlot1ChannelParameter[0, card_index].RangeStr;
                            temp += "," + Global.ScanSlot1ChannelParameter[0, card_index].SpeedStr;


                            // Auto-zero is reported only for function codes 1, 3, 5, 6, 9, 10 and
                            // 12. Any other function writes NONE, so the field count stays the
                            // same.
                            if ((Global.ScanSlot1ChannelParameter[0, card_index].Function == 1) ||
                                (Global.ScanSlot1ChannelParameter[0, card_index].Function == 3) ||
                                (Global.ScanSlot1ChannelParameter[0, card_index].Function == 5) ||
                                (Global.ScanSlot1ChannelParameter[0, card_index].Function == 6) ||
                                (Global.ScanSlot1ChannelParameter[0, card_index].Function == 9) ||
                                (Global.ScanSlot1ChannelParameter[0, card_index].Function == 12) ||
                                (Global.ScanSlot1ChannelParameter[0, card_index].Function == 10))
                            {
                                if (Global.ScanSlot1ChannelParameter[0, card_index].AutoZeroEnable)
                                {
                                    temp += ",ON";
                                }
                                else
                                {
                                    temp += ",OFF";
                                }
                            }
                            else
                            {
                                temp += ",NONE";
                            }

                            // The Input R column is filled only for function code 1: Auto when
                            // InputR is set, otherwise 10M. Every other function writes NONE.
                            if (Global.ScanSlot1ChannelParameter[0, card_index].Function == 1)
                            {
                                if (Global.ScanSlot1ChannelParameter[0, card_index].InputR)
                                {
                                    temp += ",Auto";
                                }
                                else
                                {
                                    temp += ",10M";
                                }
                            }
                            else
                            {
                                temp += ",NONE";
                            }

                            // The trigger delay is written as Auto, or otherwise as the stored
                            // delay text.
                            if (Global.ScanSlot1ChannelParameter[0, card_index].TrigDelayAuto)
                            {
                                temp += ",Auto";
                            }
                            else
                            {
                                temp += "," + Global.ScanSlot1ChannelParameter[0, card_index].TrigDelayStr;
                            }

                            // Next come the scale state and then the M and B values, which are
                            // appended as they are with no explicit culture.
                            if (Global.ScanSlot1ChannelParameter[0, card_index].ScaleEnable)
                            {
                                temp += ",ON";

                            }
                            else
                            {
                                temp += ",OFF";
                            }

                            temp += "," + Global.ScanSlot1ChannelParameter[0, card_index].MathMValue;
                            temp += "," + Global.ScanSlot1ChannelParameter[0, card_index].MathBValue;

                            // An empty unit becomes NULL, in the same way as the label column.
                            if (String.IsNullOrEmpty(Global.ScanSlot1ChannelParameter[0, card_index].MathUnit))
                            {
                                temp += ",NULL";
                            }
                            else
                            {
                                temp += "," + Global.ScanSlot1ChannelParameter[0, card_index].MathUnit;
                            }

                            // Alarm mode and alarm output are table lookups by code. The low and
                            // high limits between them are appended as stored.
                            temp += "," + AlarmModeString[Global.ScanSlot1ChannelParameter[0, card_index].AlarmMode];

                            temp += "," + Global.ScanSlot1ChannelParameter[0, card_index].AlarmLowValue;
                            temp += "," + Global.ScanSlot1ChannelParameter[0, card_index].AlarmHighValue;

                            temp += "," + AlarmOutString[Global.ScanSlot1ChannelParameter[0, card_index].AlarmOut];

                            // The note closes the row as column 17.
                            if (String.IsNullOrEmpty(Global.ScanSlot1ChannelParameter[0, card_index].Note))
                            {
                                temp += ",NULL";

                            }
                            else
                            {
                                temp += "," + Global.ScanSlot1ChannelParameter[0, card_index].Note;
                            }


                        }
                        else if (Global.ScanChannelListParameter[0, ich].CardNumber < 300)
                        {
                            // Same 17 columns as the slot 1 branch, read from
                            // ScanSlot2ChannelParameter.
                            temp = null;
                            // Subtracting 201 maps the first slot 2 channel to index 0. For
                            // example, card number 215 gives index 14.
                            card_index = Global.ScanChannelListParameter[0, ich].CardNumber - 201;

                            temp += Global.ScanSlot2ChannelParameter[0, card_index].CardNumberStr;

                            if (String.IsNullOrEmpty(Global.ScanSlot2ChannelParameter[0, card_index].Label))
                            {
                                temp += ",NULL";
                            }
                            else
                            {
                                temp += "," + Global.ScanSlot2ChannelParameter[0, card_index].Label;
                            }

                            temp += "," + FunctionString[Global.ScanSlot2ChannelParameter[0, card_index].Function];
                            temp += "," + Global.ScanSlot2ChannelParameter[0, card_index].RangeStr;
                            temp += "," + Global.ScanSlot2ChannelParameter[0, card_index].SpeedStr;


                            if ((Global.ScanSlot2ChannelParameter[0, card_index].Function == 1) ||
                                (Global.ScanSlot2ChannelParameter[0, card_index].Function == 3) ||
                                (Global.ScanSlot2ChannelParameter[0, card_index].Function == 5) ||
                                (Global.ScanSlot2ChannelParameter[0, card_index].Function == 6) ||
                                (Global.ScanSlot2ChannelParameter[0, card_index].Function == 9) ||
                                (Global.ScanSlot2ChannelParameter[0, card_index].Function == 12) ||
                                (Global.ScanSlot2ChannelParameter[0, card_index].Function == 10))
                            {
                                if (Global.ScanSlot2ChannelParameter[0, card_index].AutoZeroEnable)
                                {
                                    temp += ",ON";

                                }
                                else
                                {
                                    temp += ",OFF";
                                }
                            }
                            else
                            {
                                temp += ",NONE";
                            }

                            if (Global.ScanSlot2ChannelParameter[0, card_index].Function == 1)
                            {
                                if (Global.ScanSlot2ChannelParameter[0, card_index].InputR)
                                {
                                    temp += ",Auto";
                                }
                                else
                                {
                                    temp += ",10M";
                                }
                            }
                            else
                            {
                                temp += ",NONE";
                            }

                            if (Global.ScanSlot2ChannelParameter[0, card_index].TrigDelayAuto)
                            {
                                temp += ",Auto";
                            }
                            else
                            {
                                temp += "," + Global.ScanSlot2ChannelParameter[0, card_index].TrigDelayStr;
                            }

                            if (Global.ScanSlot2ChannelParameter[0, card_index].ScaleEnable)
                            {
                                temp += ",ON";
                            }
                            else
                            {
                                temp += ",OFF";
                            }

                            temp += "," + Global.ScanSlot2ChannelParameter[0, card_index].MathMValue;
                            temp += "," + Global.ScanSlot2ChannelParameter[0, card_index].MathBValue;

                            if (String.IsNullOrEmpty(Global.ScanSlot2ChannelParameter[0, card_index].MathUnit))
                            {
                                temp += ",NULL";
                            }
                            else
                            {
                                temp += "," + Global.ScanSlot2ChannelParameter[0, card_index].MathUnit;
                            }

                            temp += "," + AlarmModeString[Global.ScanSlot2ChannelParameter[0, card_index].AlarmMode];

                            temp += "," + Global.ScanSlot2ChannelParameter[0, card_index].AlarmLowValue;
                            temp += "," + Global.ScanSlot2ChannelParameter[0, card_index].AlarmHighValue;

                            temp += "," + AlarmOutString[Global.ScanSlot2ChannelParameter[0, card_index].AlarmOut];

                            if (String.IsNullOrEmpty(Global.ScanSlot2ChannelParameter[0, card_index].Note))
                            {
                                temp += ",NULL";

                            }
                            else
                            {
                                temp += "," + Global.ScanSlot2ChannelParameter[0, card_index].Note;
                            }

                        }
                        else if (Global.ScanChannelListParameter[0, ich].CardNumber < 400)
                        {
                            // Same 17 columns again, read from ScanSlot3ChannelParameter.
                            temp = null;
                            // Subtracting 301 maps the first slot 3 channel to index 0. For
                            // example, card number 305 gives index 4.
                            card_index = Global.ScanChannelListParameter[0, ich].CardNumber - 301;

                            temp += Global.ScanSlot3ChannelParameter[0, card_index].CardNumberStr;

                            if (String.IsNullOrEmpty(Global.ScanSlot3ChannelParameter[0, card_index].Label))
                            {
                                temp += ",NULL";
                            }
                            else
                            {
                                temp += "," + Global.ScanSlot3ChannelParameter[0, card_index].Label;
                            }

                            temp += "," + FunctionString[Global.ScanSlot3ChannelParameter[0, card_index].Function];
                            temp += "," + Global.ScanSlot3ChannelParameter[0, card_index].RangeStr;
                            temp += "," + Global.ScanSlot3ChannelParameter[0, card_index].SpeedStr;


                            if ((Global.ScanSlot3ChannelParameter[0, card_index].Function == 1) ||
                                (Global.ScanSlot3ChannelParameter[0, card_index].Function == 3) ||
                                (Global.ScanSlot3ChannelParameter[0, card_index].Function == 5) ||
                                (Global.ScanSlot3ChannelParameter[0, card_index].Function == 6) ||
                                (Global.ScanSlot3ChannelParameter[0, card_index].Function == 9) ||
                                (Global.ScanSlot3ChannelParameter[0, card_index].Function == 12) ||
                                (Global.ScanSlot3ChannelParameter[0, card_index].Function == 10))
                            {
                                if (Global.ScanSlot3ChannelParameter[0, card_index].AutoZeroEnable)
                                {
                                    temp += ",ON";

                                }
                                else
                                {
                                    temp += ",OFF";
                                }
                            }
                            else
                            {
                                temp += ",NONE";
                            }

                            if (Global.ScanSlot3ChannelParameter[0, card_index].Function == 1)
                            {
                                if (Global.ScanSlot3ChannelParameter[0, card_index].InputR)
                                {
                                    temp += ",Auto";
                                }
                                else
                                {
                                    temp += ",10M";
                                }
                            }
                            else
                            {
                                temp += ",NONE";
                            }

                            if (Global.ScanSlot3ChannelParameter[0, card_index].TrigDelayAuto)
                            {
                                temp += ",Auto";
                            }
                            else
                            {
                                temp += "," + Global.ScanSlot3ChannelParameter[0, card_index].TrigDelayStr;
                            }

                            if (Global.ScanSlot3ChannelParameter[0, card_index].ScaleEnable)
                            {
                                temp += ",ON";
                            }
                            else
                            {
                                temp += ",OFF";
                            }

                            temp += "," + Global.ScanSlot3ChannelParameter[0, card_index].MathMValue;
                            temp += "," + Global.ScanSlot3ChannelParameter[0, card_index].MathBValue;

                            if (String.IsNullOrEmpty(Global.ScanSlot3ChannelParameter[0, card_index].MathUnit))
                            {
                                temp += ",NULL";
                            }
                            else
                            {
                                temp += "," + Global.ScanSlot3ChannelParameter[0, card_index].MathUnit;
                            }

                            temp += "," + AlarmModeString[Global.ScanSlot3ChannelParameter[0, card_index].AlarmMode];

                            temp += "," + Global.ScanSlot3ChannelParameter[0, card_index].AlarmLowValue;
                            temp += "," + Global.ScanSlot3ChannelParameter[0, card_index].AlarmHighValue;

                            temp += "," + AlarmOutString[Global.ScanSlot3ChannelParameter[0, card_index].AlarmOut];

                            if (String.IsNullOrEmpty(Global.ScanSlot3ChannelParameter[0, card_index].Note))
                            {
                                temp += ",NULL";

                            }
                            else
                            {
                                temp += "," + Global.ScanSlot3ChannelParameter[0, card_index].Note;
                            }

                        }
                        else if (Global.ScanChannelListParameter[0, ich].CardNumber < 500)
                        {
                            // Slot 4 rows keep the same 17-column layout, but several columns
                            // carry computed-channel data or NULL.
                            temp = null;
                            // Subtracting 401 maps the first slot 4 channel to index 0. For
                            // example, card number 403 gives index 2.
                            card_index = Global.ScanChannelListParameter[0, ich].CardNumber - 401;

                            temp += Global.ScanSlot4ChannelParameter[0, card_index].CardNumberStr;

                            if (String.IsNullOrEmpty(Global.ScanSlot4ChannelParameter[0, card_index].Label))
                            {
                                temp += ",NULL";
                            }
                            else
                            {
                                temp += "," + Global.ScanSlot4ChannelParameter[0, card_index].Label;
                            }

                            // Slot 4 writes its stored FunctionStr directly, not a FunctionString
                            // lookup.
                            temp += "," + Global.ScanSlot4ChannelParameter[0, card_index].FunctionStr;

                            // The computed-channel Type decides what fills the Range and Speed
                            // columns. It is two operand strings, one operand plus NULL, one
                            // operand plus six threshold values, or a list string plus NULL.
                            int com_type = Global.ScanSlot4ChannelParameter[0, card_index].ComputerCHPara.Type;
                            switch (com_type)
                            {
                                // Types 0 to 3 write the channel A and channel B strings.
                                case 0:
                                case 1:
                                case 2:
                                case 3:
                                    temp += "," + Global.ScanSlot4ChannelParameter[0, card_index].ComputerCHPara.ChannelAStr + "," + Global.ScanSlot4ChannelParameter[0, card_index].ComputerCHPara.ChannelBStr;
                                    break;
                                // Types 4 to 6 use channel A only, so the second column is NULL.
                                case 4:
                                case 5:
                                case 6:
                                    temp += "," + Global.ScanSlot4ChannelParameter[0, card_index].ComputerCHPara.ChannelAStr + ",NULL";
                                    break;
                                // Type 12 writes channel A, then TH5 down to TH0 joined by
                                // semicolons, so the six values share one comma-separated column.
                                case 12:
                                    temp += "," + Global.ScanSlot4ChannelParameter[0, card_index].ComputerCHPara.ChannelAStr + "," + Global.ScanSlot4ChannelParameter[0, card_index].ComputerCHPara.TH5ValueStr + ";" + Global.ScanSlot4ChannelParameter[0, card_index].ComputerCHPara.TH4ValueStr + ";" + Global.ScanSlot4ChannelParameter[0, card_index].ComputerCHPara.TH3ValueStr + ";" + Global.ScanSlot4ChannelParameter[0, card_index].ComputerCHPara.TH2ValueStr + ";" + Global.ScanSlot4ChannelParameter[0, card_index].ComputerCHPara.TH1ValueStr + ";" + Global.ScanSlot4ChannelParameter[0, card_index].ComputerCHPara.TH0ValueStr;
                                    break;
                                // Types 7 to 11 take the first column's text from
                                // ReturnSCPIComputerListString, passing the index, type and card
                                // number, and NULL fills the second column.
                                case 7:
                                case 8:
                                case 9:
                                case 10:
                                case 11:
                                    temp += "," + ReturnSCPIComputerListString(card_index, Global.ScanSlot4ChannelParameter[0, card_index].ComputerCHPara.Type, Global.ScanSlot4ChannelParameter[0, card_index].CardNumber, true);
                                    temp += ",NULL";
                                    break;
                            }

                            // Three NULLs stand in for the AutoZero, Input R and Trig Delay
                            // columns. This keeps Scale in column 9, as in the other slots.
                            temp += ",NULL";
                            temp += ",NULL";
                            temp += ",NULL";

                            // From here the row matches slots 1 to 3: scale, M, B, unit, alarm
                            // mode, limits, alarm output and note.
                            if (Global.ScanSlot4ChannelParameter[0, card_index].ScaleEnable)
                            {
                                temp += ",ON";
                            }
                            else
                            {
                                temp += ",OFF";
                            }

                            temp += "," + Global.ScanSlot4ChannelParameter[0, card_index].MathMValue;
                            temp += "," + Global.ScanSlot4ChannelParameter[0, card_index].MathBValue;

                            if (String.IsNullOrEmpty(Global.ScanSlot4ChannelParameter[0, card_index].MathUnit))
                            {
                                temp += ",NULL";
                            }
                            else
                            {
                                temp += "," + Global.ScanSlot4ChannelParameter[0, card_index].MathUnit;
                            }

                            temp += "," + AlarmModeString[Global.ScanSlot4ChannelParameter[0, card_index].AlarmMode];

                            temp += "," + Global.ScanSlot4ChannelParameter[0, card_index].AlarmLowValue;
                            temp += "," + Global.ScanSlot4ChannelParameter[0, card_index].AlarmHighValue;

                            temp += "," + AlarmOutString[Global.ScanSlot4ChannelParameter[0, card_index].AlarmOut];

                            if (String.IsNullOrEmpty(Global.ScanSlot4ChannelParameter[0, card_index].Note))
                            {
                                temp += ",NULL";

                            }
                            else
                            {
                                temp += "," + Global.ScanSlot4ChannelParameter[0, card_index].Note;
                            }

                        }

                        // The finished row is written once per channel, after whichever branch
                        // built it.
                        Global.SaveFile[0].WriteLine(temp);
                    }

                    #endregion //Channel

                    #region Title

                    // The title row starts with Scan and Time, then adds two columns per channel.
                    temp = "Scan,Time";

                    for (int ii = 0; ii < Global.ScanChannelTotalCount[0]; ii++)
                    {
                        // Each channel gets a value column and an alarm column. For example, a
                        // name of 101 with unit V gives "101 (V),101 (Alarm)".
                        temp += "," + Global.ScanChannelEnableListString[0,ii] + " (" + Global.ScanChannelEnableListUnitString[0,ii] + ")";
                        temp += "," + Global.ScanChannelEnableListString[0, ii] + " (Alarm)";
                    }



                    // With the slot temperature debug flag set, nine more columns are added: three
                    // per slot for slots 1 to 3.
                    if (Global.ReadSlotTemperatureDebugFlag[0] == true)
                    {
                        temp += ",Slot1-1,Slot1-2,Slot1-3,Slot2-1,Slot2-2,Slot2-3,Slot3-1,Slot3-2,Slot3-3";

                    }

                    // The title row is the last line of the header block.
                    Global.SaveFile[0].WriteLine(temp);

                    #endregion //Title
                }
            }
            catch (Exception ex)
            {

                // The message box title follows Global.Languare. A value of 0, or any value
                // without its own case, gives ERROR. Values 1 and 2 give the Traditional and
                // Simplified Chinese forms.
                switch (Global.Languare)
                {
                    case 0://English
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1://Taiwan
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2://China
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                // FormTopMost is called through Invoke, so it runs on the form's UI thread, first
                // with true and then with false. The final setting is false.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

            }

        }

        #endregion //Function Subroutine
    }
}
