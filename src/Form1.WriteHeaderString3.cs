/*
 * Writes the descriptive header of a CSV log file to the stream Global.SaveFile[2], reading every
 * setting from the shared Global arrays at index 2. It emits nine metadata lines (product, file
 * name, software, channel count, interval, start time and three slot card labels), a column-title
 * line, one settings row per scanned channel and finally the title row for the data columns.
 * Channel rows are routed by card number: hundreds 1 to 3 read the measured-slot parameter tables,
 * and hundred 4 reads the computed-channel table. Any exception while building or writing stops
 * the header at that point and is reported in a message box in the current UI language.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Globalization;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.Analysis.Math;
using NationalInstruments.VisaNS;
using NPOI.HSSF.UserModel;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region constant and readonly
        #endregion

        /// <summary>
        /// Lines go out in a fixed order, so with N channels the file gets 9 metadata lines, 1
        /// column-title line, N channel rows and 1 data-title line; for N = 3 that is 14 lines.
        /// </summary>
        void WriteHeaderString3(int index, DateTime start)
        {
            // ss_string is the buffer for every line; each line assigns it or resets it before
            // building.
            string ss_string = null;
            int slot;

            // One try block covers all writes, so an error in any lookup, such as an out-of-range
            // slot index or card model, ends the header there.
            try
            {
                // With no open stream at index 2, the method writes nothing and shows no message.
                if (Global.SaveFile[2] != null)
                {
                    // Demo mode writes only two fields on the Product line instead of the six
                    // vendor, product, serial and firmware fields.
                    if (Global.DemoTest)
                    {
                        ss_string = "Product,Demo";
                    }
                    else
                    {
                        // The fields are tag, vendor, product name, serial number, master version
                        // and slave version in that order; an empty value still keeps its commas,
                        // so the field count stays at six.
                        ss_string = "Product," + Global.VendorName[2] + "," + Global.ProductName[2] + "," + Global.ProductSerialNumber[2] + "," + Global.MasterVersionString[2] + "," + Global.SlaveVersionString[2];
                    }
                    // write product model string
                    Global.SaveFile[2].WriteLine(ss_string);

                    // The file-name line carries the name returned by SaveFileNameExtension3 for
                    // the current sub-file count, then the per-run file limit; formatting with
                    // en-US keeps the integer text independent of the machine's regional settings.
                    ss_string = "FileName," + SaveFileNameExtension3(true, true, Global.SaveFileSubCount[2]) + "," + Global.DataLogOnceFileMaxNumber[2].ToString(new CultureInfo("en-US"));
                    Global.SaveFile[2].WriteLine(ss_string);

                    // In a beta build the beta suffix is glued straight onto the version with no
                    // comma, so both variants keep four fields: tag, version, version date and
                    // Windows version.
                    if (Global.SoftwareBetaVersion)
                    {
                        ss_string = "Software," + Global.SoftwareVersion + Global.SoftwareBetaVersionString + "," + Global.SoftwareVersionDateTime + "," + Global.WindowVersionString;
                    }
                    else
                    {
                        ss_string = "Software," + Global.SoftwareVersion + "," + Global.SoftwareVersionDateTime + "," + Global.WindowVersionString;
                    }
                    // write software version,product number software vendor,version date;
                    Global.SaveFile[2].WriteLine(ss_string);

                    // This count also bounds both loops below, and each pass of the first loop
                    // writes exactly one line, so the number written here equals the number of
                    // channel rows that follow.
                    ss_string = "Total Channels," + Global.ScanChannelTotalCount[2].ToString(new CultureInfo("en-US"));
                    Global.SaveFile[2].WriteLine(ss_string);

                    // Interval is written as the stored text, not formatted here like the numeric
                    // fields.
                    ss_string = "Interval," + Global.ScanIntervalString[2];
                    Global.SaveFile[2].WriteLine(ss_string);

                    // The start time uses the class's DateTimeFormat pattern under en-US, so
                    // culture-dependent parts of the pattern do not follow the local settings.
                    ss_string = "Start Time," + Global.ScanStartTime[2].ToString(DateTimeFormat, new CultureInfo("en-US"));
                    Global.SaveFile[2].WriteLine(ss_string);

                    // Each slot line uses the stored card model number as an index into
                    // ScanSlotCardLabel, so the model must be a valid index into that array or the
                    // lookup throws and the catch below handles it.
                    ss_string = "Slot1," + ScanSlotCardLabel[Global.ScanSlot1CardModel[2]];
                    Global.SaveFile[2].WriteLine(ss_string);

                    ss_string = "Slot2," + ScanSlotCardLabel[Global.ScanSlot2CardModel[2]];
                    Global.SaveFile[2].WriteLine(ss_string);

                    ss_string = "Slot3," + ScanSlotCardLabel[Global.ScanSlot3CardModel[2]];
                    Global.SaveFile[2].WriteLine(ss_string);



                    // Seventeen column titles; every channel row below is built to supply
                    // seventeen comma-separated fields in this order.
                    ss_string = "Channel,Label,Function,Range,Speed,AutoZero,Input R,Trig Delay,Scale,Gain(M),Offset(B),Unit,Alarm Mode,Low Value,High Value,Alarm Out,Note";
                    Global.SaveFile[2].WriteLine(ss_string);

                    // Rows follow the order of ScanChannelListParameter[2, i], not slot order.
                    for (int i = 0; i < Global.ScanChannelTotalCount[2]; i++)
                    {
                        // Card numbers are slot hundreds plus a one-based channel: below 200 means
                        // slot 1, and subtracting 101 gives the zero-based index, so card 105 maps
                        // to ScanSlot1ChannelParameter[2, 4].
                        if (Global.ScanChannelListParameter[2, i].CardNumber < 200)
                        {
                            // Resetting to null matters because the row is built with +=; C#
                            // treats a null string operand as empty, so the first append yields
                            // just the channel's CardNumberStr.
                            ss_string = null;
                            slot = Global.ScanChannelListParameter[2, i].CardNumber - 101;


                            ss_string += Global.ScanSlot1ChannelParameter[2, slot].CardNumberStr;

                            // An empty or null label is written as the literal NULL, so the Label
                            // column is never blank.
                            if (String.IsNullOrEmpty(Global.ScanSlot1ChannelParameter[2, slot].Label))
                            {
                                ss_string += ",NULL";
                            }
                            else
                            {
                                ss_string += "," + Global.ScanSlot1ChannelParameter[2, slot].Label;
                            }
                            // Function is an integer index into FunctionString, which supplies the
                            // readable function name.
                            ss_string += "," + FunctionString[Global.ScanSlot1ChannelParameter[2, slot].Function];
                            ss_string += "," + Global.ScanSlot1ChannelParameter[2, slot].RangeStr;
                            ss_string += "," + Global.ScanSlot1ChannelParameter[2, slot].SpeedStr;
                            // Auto-zero is reported only for the seven listed functions (DC volts,
                            // DC current, 2-wire and 4-wire resistance, RTD, diode and thermistor
                            // temperature); any other function gets NONE in the AutoZero column.
                            if (
                                (Global.ScanSlot1ChannelParameter[2, slot].Function == (int)Global.FunctionType.VoltageDC) ||
                                (Global.ScanSlot1ChannelParameter[2, slot].Function == (int)Global.FunctionType.CurrentDC) ||
                                (Global.ScanSlot1ChannelParameter[2, slot].Function == (int)Global.FunctionType.Res2W) ||
                                (Global.ScanSlot1ChannelParameter[2, slot].Function == (int)Global.FunctionType.Res4W) ||
                                (Global.ScanSlot1ChannelParameter[2, slot].Function == (int)Global.FunctionType.Temperature_RTD) ||
                                (Global.ScanSlot1ChannelParameter[2, slot].Function == (int)Global.FunctionType.Temperature_Diode) ||
                                (Global.ScanSlot1ChannelParameter[2, slot].Function == (int)Global.FunctionType.Temperature_Thermistor)
                            )
                            {
                                if (Global.ScanSlot1ChannelParameter[2, slot].AutoZeroEnable)
                                {
                                    ss_string += ",ON";
                                }
                                else
                                {
                                    ss_string += ",OFF";
                                }
                            }
                            else
                            {
                                ss_string += ",NONE";
                            }
                            // Input resistance applies only to DC voltage: InputR true is written
                            // as Auto and false as 10M, and all other functions write NONE.
                            if (Global.ScanSlot1ChannelParameter[2, slot].Function == (int)Global.FunctionType.VoltageDC)
                            {
                                if (Global.ScanSlot1ChannelParameter[2, slot].InputR)
                                { ss_string += ",Auto"; }
                                else
                                { ss_string += ",10M"; }
                            }
                            else
                            {
                                ss_string += ",NONE";
                            }
                            // Trigger delay is either the word Auto or the stored delay text.
                            if (Global.ScanSlot1ChannelParameter[2, slot].TrigDelayAuto)
                            { ss_string += ",Auto"; }
                            else
                            {
                                ss_string += "," + Global.ScanSlot1ChannelParameter[2, slot].TrigDelayStr;
                            }

                            // Scale state comes next, then gain M and offset B, appended through
                            // plain string concatenation rather than with the explicit en-US
                            // culture used for the counts above.
                            if (Global.ScanSlot1ChannelParameter[2, slot].ScaleEnable)
                            {
                                ss_string += ",ON";
                            }
                            else
                            {
                                ss_string += ",OFF";
                            }
                            ss_string += "," + Global.ScanSlot1ChannelParameter[2, slot].MathMValue;
                            ss_string += "," + Global.ScanSlot1ChannelParameter[2, slot].MathBValue;
                            // Unit follows the same NULL-when-empty rule as Label and Note.
                            if (String.IsNullOrEmpty(Global.ScanSlot1ChannelParameter[2, slot].MathUnit))
                            {
                                ss_string += ",NULL";
                            }
                            else
                            {
                                ss_string += "," + Global.ScanSlot1ChannelParameter[2, slot].MathUnit;
                            }

                            // AlarmMode and AlarmOut are integer indexes into AlarmModeString and
                            // AlarmOutString; the low and high limits are written as stored.
                            ss_string += "," + AlarmModeString[Global.ScanSlot1ChannelParameter[2, slot].AlarmMode];
                            ss_string += "," + Global.ScanSlot1ChannelParameter[2, slot].AlarmLowValue;
                            ss_string += "," + Global.ScanSlot1ChannelParameter[2, slot].AlarmHighValue;
                            ss_string += "," + AlarmOutString[Global.ScanSlot1ChannelParameter[2, slot].AlarmOut];

                            // Note is the last of the seventeen fields and is NULL when empty.
                            if (String.IsNullOrEmpty(Global.ScanSlot1ChannelParameter[2, slot].Note))
                            {
                                ss_string += ",NULL";
                            }
                            else
                            {
                                ss_string += "," + Global.ScanSlot1ChannelParameter[2, slot].Note;
                            }
                        }
                        else if (Global.ScanChannelListParameter[2, i].CardNumber < 300)
                        {
                            // Slot 2 branch: the same seventeen-field layout as slot 1, read from
                            // ScanSlot2ChannelParameter; card 201 maps to index 0.
                            ss_string = null;
                            slot = Global.ScanChannelListParameter[2, i].CardNumber - 201;

                            ss_string += Global.ScanSlot2ChannelParameter[2, slot].CardNumberStr;

                            if (String.IsNullOrEmpty(Global.ScanSlot2ChannelParameter[2, slot].Label))
                            {
                                ss_string += ",NULL";
                            }
                            else
                            {
                                ss_string += "," + Global.ScanSlot2ChannelParameter[2, slot].Label;
                            }
                            ss_string += "," + FunctionString[Global.ScanSlot2ChannelParameter[2, slot].Function];
                            ss_string += "," + Global.ScanSlot2ChannelParameter[2, slot].RangeStr;
                            ss_string += "," + Global.ScanSlot2ChannelParameter[2, slot].SpeedStr;
                            // Same auto-zero function set as slot 1; the three measured-slot
                            // branches repeat the same layout, so a change to one column has to be
                            // made in each of them to keep rows aligned with the header.
                            if (
                                (Global.ScanSlot2ChannelParameter[2, slot].Function == (int)Global.FunctionType.VoltageDC) ||
                                (Global.ScanSlot2ChannelParameter[2, slot].Function == (int)Global.FunctionType.CurrentDC) ||
                                (Global.ScanSlot2ChannelParameter[2, slot].Function == (int)Global.FunctionType.Res2W) ||
                                (Global.ScanSlot2ChannelParameter[2, slot].Function == (int)Global.FunctionType.Res4W) ||
                                (Global.ScanSlot2ChannelParameter[2, slot].Function == (int)Global.FunctionType.Temperature_RTD) ||
                                (Global.ScanSlot2ChannelParameter[2, slot].Function == (int)Global.FunctionType.Temperature_Diode) ||
                                (Global.ScanSlot2ChannelParameter[2, slot].Function == (int)Global.FunctionType.Temperature_Thermistor)
                            )
                            {
                                if (Global.ScanSlot2ChannelParameter[2, slot].AutoZeroEnable)
                                {
                                    ss_string += ",ON";
                                }
                                else
                                {
                                    ss_string += ",OFF";
                                }
                            }
                            else
                            {
                                ss_string += ",NONE";
                            }
                            if (Global.ScanSlot2ChannelParameter[2, slot].Function == (int)Global.FunctionType.VoltageDC)
                            {
                                if (Global.ScanSlot2ChannelParameter[2, slot].InputR)
                                { ss_string += ",Auto"; }
                                else
                                { ss_string += ",10M"; }
                            }
                            else
                            {
                                ss_string += ",NONE";
                            }

                            if (Global.ScanSlot2ChannelParameter[2, slot].TrigDelayAuto)
                            { ss_string += ",Auto"; }
                            else
                            {
                                ss_string += "," + Global.ScanSlot2ChannelParameter[2, slot].TrigDelayStr;
                            }

                            if (Global.ScanSlot2ChannelParameter[2, slot].ScaleEnable)
                            {
                                ss_string += ",ON";
                            }
                            else
                            {
                                ss_string += ",OFF";
                            }
                            ss_string += "," + Global.ScanSlot2ChannelParameter[2, slot].MathMValue;
                            ss_string += "," + Global.ScanSlot2ChannelParameter[2, slot].MathBValue;
                            if (String.IsNullOrEmpty(Global.ScanSlot2ChannelParameter[2, slot].MathUnit))
                            {
                                ss_string += ",NULL";
                            }
                            else
                            {
                                ss_string += "," + Global.ScanSlot2ChannelParameter[2, slot].MathUnit;
                            }

                            ss_string += "," + AlarmModeString[Global.ScanSlot2ChannelParameter[2, slot].AlarmMode];
                            ss_string += "," + Global.ScanSlot2ChannelParameter[2, slot].AlarmLowValue;
                            ss_string += "," + Global.ScanSlot2ChannelParameter[2, slot].AlarmHighValue;
                            ss_string += "," + AlarmOutString[Global.ScanSlot2ChannelParameter[2, slot].AlarmOut];

                            if (String.IsNullOrEmpty(Global.ScanSlot2ChannelParameter[2, slot].Note))
                            {
                                ss_string += ",NULL";
                            }
                            else
                            {
                                ss_string += "," + Global.ScanSlot2ChannelParameter[2, slot].Note;
                            }
                        }
                        else if (Global.ScanChannelListParameter[2, i].CardNumber < 400)
                        {
                            // Slot 3 branch with the identical layout; card 312 gives index 11 in
                            // ScanSlot3ChannelParameter.
                            ss_string = null;
                            slot = Global.ScanChannelListParameter[2, i].CardNumber - 301;
                            ss_string += Global.ScanSlot3ChannelParameter[2, slot].CardNumberStr;

                            if (String.IsNullOrEmpty(Global.ScanSlot3ChannelParameter[2, slot].Label))
                            {
                                ss_string += ",NULL";
                            }
                            else
                            {
                                ss_string += "," + Global.ScanSlot3ChannelParameter[2, slot].Label;
                            }
                            ss_string += "," + FunctionString[Global.ScanSlot3ChannelParameter[2, slot].Function];
                            ss_string += "," + Global.ScanSlot3ChannelParameter[2, slot].RangeStr;
                            ss_string += "," + Global.ScanSlot3ChannelParameter[2, slot].SpeedStr;
                            if (
                                (Global.ScanSlot3ChannelParameter[2, slot].Function == (int)Global.FunctionType.VoltageDC) ||
                                (Global.ScanSlot3ChannelParameter[2, slot].Function == (int)Global.FunctionType.CurrentDC) ||
                                (Global.ScanSlot3ChannelParameter[2, slot].Function == (int)Global.FunctionType.Res2W) ||
                                (Global.ScanSlot3ChannelParameter[2, slot].Function == (int)Global.FunctionType.Res4W) ||
                                (Global.ScanSlot3ChannelParameter[2, slot].Function == (int)Global.FunctionType.Temperature_RTD) ||
                                (Global.ScanSlot3ChannelParameter[2, slot].Function == (int)Global.FunctionType.Temperature_Diode) ||
                                (Global.ScanSlot3ChannelParameter[2, slot].Function == (int)Global.FunctionType.Temperature_Thermistor)
                            )
                            {
                                if (Global.ScanSlot3ChannelParameter[2, slot].AutoZeroEnable)
                                {
                                    ss_string += ",ON";
                                }
                                else
                                {
                                    ss_string += ",OFF";
                                }
                            }
                            else
                            {
                                ss_string += ",NONE";
                            }
                            if (Global.ScanSlot3ChannelParameter[2, slot].Function == (int)Global.FunctionType.VoltageDC)
                            {
                                if (Global.ScanSlot3ChannelParameter[2, slot].InputR)
                                { ss_string += ",Auto"; }
                                else
                                { ss_string += ",10M"; }
                            }
                            else
                            {
                                ss_string += ",NONE";
                            }
                            if (Global.ScanSlot3ChannelParameter[2, slot].TrigDelayAuto)
                            { ss_string += ",Auto"; }
                            else
                            {
                                ss_string += "," + Global.ScanSlot3ChannelParameter[2, slot].TrigDelayStr;
                            }

                            if (Global.ScanSlot3ChannelParameter[2, slot].ScaleEnable)
                            {
                                ss_string += ",ON";
                            }
                            else
                            {
                                ss_string += ",OFF";
                            }
                            ss_string += "," + Global.ScanSlot3ChannelParameter[2, slot].MathMValue;
                            ss_string += "," + Global.ScanSlot3ChannelParameter[2, slot].MathBValue;
                            if (String.IsNullOrEmpty(Global.ScanSlot3ChannelParameter[2, slot].MathUnit))
                            {
                                ss_string += ",NULL";
                            }
                            else
                            {
                                ss_string += "," + Global.ScanSlot3ChannelParameter[2, slot].MathUnit;
                            }

                            ss_string += "," + AlarmModeString[Global.ScanSlot3ChannelParameter[2, slot].AlarmMode];
                            ss_string += "," + Global.ScanSlot3ChannelParameter[2, slot].AlarmLowValue;
                            ss_string += "," + Global.ScanSlot3ChannelParameter[2, slot].AlarmHighValue;
                            ss_string += "," + AlarmOutString[Global.ScanSlot3ChannelParameter[2, slot].AlarmOut];

                            if (String.IsNullOrEmpty(Global.ScanSlot3ChannelParameter[2, slot].Note))
                            {
                                ss_string += ",NULL";
                            }
                            else
                            {
                                ss_string += "," + Global.ScanSlot3ChannelParameter[2, slot].Note;
                            }
                        }
                        else if (Global.ScanChannelListParameter[2, i].CardNumber < 500)
                        {
                            // Slot 4 holds computed channels; card 401 maps to index 0 in
                            // ScanSlot4ChannelParameter, and the row reuses the seventeen columns,
                            // with some columns holding different data.
                            ss_string = null;
                            slot = Global.ScanChannelListParameter[2, i].CardNumber - 401;
                            ss_string += Global.ScanSlot4ChannelParameter[2, slot].CardNumberStr;

                            if (String.IsNullOrEmpty(Global.ScanSlot4ChannelParameter[2, slot].Label))
                            {
                                ss_string += ",NULL";
                            }
                            else
                            {
                                ss_string += "," + Global.ScanSlot4ChannelParameter[2, slot].Label;
                            }
                            // The function name comes from the stored FunctionStr text instead of
                            // the FunctionString lookup used for the measured slots.
                            ss_string += "," + Global.ScanSlot4ChannelParameter[2, slot].FunctionStr;
                            // The computation type decides what fills the Range and Speed columns,
                            // with two fields chosen per type in the cases below.
                            switch (Global.ScanSlot4ChannelParameter[2, slot].ComputerCHPara.Type)
                            {
                                // Two-input types (ABS, Max, Min, PN) write source channel A and
                                // then source channel B.
                                case (int)Global.Rack_Opt_Computer.Type_ABS:
                                case (int)Global.Rack_Opt_Computer.Type_Max:
                                case (int)Global.Rack_Opt_Computer.Type_Min:
                                case (int)Global.Rack_Opt_Computer.Type_PN:
                                    ss_string += "," + Global.ScanSlot4ChannelParameter[2, slot].ComputerCHPara.ChannelAStr;
                                    ss_string += "," + Global.ScanSlot4ChannelParameter[2, slot].ComputerCHPara.ChannelBStr;
                                    break;
                                // Single-input types write channel A, then NULL in place of a
                                // second source.
                                case (int)Global.Rack_Opt_Computer.Type_SingleReal:
                                case (int)Global.Rack_Opt_Computer.Type_SigleImaginary:
                                case (int)Global.Rack_Opt_Computer.Type_SingleAmplitude:
                                    ss_string += "," + Global.ScanSlot4ChannelParameter[2, slot].ComputerCHPara.ChannelAStr;
                                    ss_string += ",NULL";
                                    break;

                                // Threshold writes channel A, then the six threshold values from
                                // TH5 down to TH0 joined with semicolons so they stay in one CSV
                                // field; values a to f come out as a;b;c;d;e;f in the Speed
                                // column.
                                case (int)Global.Rack_Opt_Computer.Type_Threshhold: //threashold
                                    ss_string += "," + Global.ScanSlot4ChannelParameter[2, slot].ComputerCHPara.ChannelAStr;
                                    ss_string += "," + Global.ScanSlot4ChannelParameter[2, slot].ComputerCHPara.TH5ValueStr + ";" +
                                        Global.ScanSlot4ChannelParameter[2, slot].ComputerCHPara.TH4ValueStr + ";" +
                                        Global.ScanSlot4ChannelParameter[2, slot].ComputerCHPara.TH3ValueStr + ";" +
                                        Global.ScanSlot4ChannelParameter[2, slot].ComputerCHPara.TH2ValueStr + ";" +
                                        Global.ScanSlot4ChannelParameter[2, slot].ComputerCHPara.TH1ValueStr + ";" +
                                        Global.ScanSlot4ChannelParameter[2, slot].ComputerCHPara.TH0ValueStr;
                                    break;
                                // SCPI-based types write the text returned by
                                // ReturnSCPIComputerListString for this slot index, type and card
                                // number as one field, followed by NULL.
                                case (int)Global.Rack_Opt_Computer.Type_SCPI_List:
                                case (int)Global.Rack_Opt_Computer.Type_SCPI_PidOutput:
                                case (int)Global.Rack_Opt_Computer.Type_SCPI_PidPReal:
                                case (int)Global.Rack_Opt_Computer.Type_SCPI_PidPImaginary:
                                case (int)Global.Rack_Opt_Computer.Type_SCPI_PidInitialTempReal:
                                    ss_string += "," + ReturnSCPIComputerListString(slot, Global.ScanSlot4ChannelParameter[2, slot].ComputerCHPara.Type, Global.ScanSlot4ChannelParameter[2, slot].CardNumber, true);
                                    ss_string += ",NULL";
                                    break;
                            }


                            // Three NULLs fill the AutoZero, Input R and Trig Delay columns, which
                            // computed channels do not use, so the fields after them stay aligned
                            // with the header.
                            ss_string += ",NULL";
                            ss_string += ",NULL";
                            ss_string += ",NULL";
                            // From here the row matches the measured-slot layout: scale, gain,
                            // offset, unit, alarm settings and note.
                            if (Global.ScanSlot4ChannelParameter[2, slot].ScaleEnable)
                            {
                                ss_string += ",ON";
                            }
                            else
                            {
                                ss_string += ",OFF";
                            }
                            ss_string += "," + Global.ScanSlot4ChannelParameter[2, slot].MathMValue;
                            ss_string += "," + Global.ScanSlot4ChannelParameter[2, slot].MathBValue;
                            if (String.IsNullOrEmpty(Global.ScanSlot4ChannelParameter[2, slot].MathUnit))
                            {
                                ss_string += ",NULL";
                            }
                            else
                            {
                                ss_string += "," + Global.ScanSlot4ChannelParameter[2, slot].MathUnit;
                            }
                            ss_string += "," + AlarmModeString[Global.ScanSlot4ChannelParameter[2, slot].AlarmMode];
                            ss_string += "," + Global.ScanSlot4ChannelParameter[2, slot].AlarmLowValue;
                            ss_string += "," + Global.ScanSlot4ChannelParameter[2, slot].AlarmHighValue;
                            ss_string += "," + AlarmOutString[Global.ScanSlot4ChannelParameter[2, slot].AlarmOut];

                            if (String.IsNullOrEmpty(Global.ScanSlot4ChannelParameter[2, slot].Note))
                            {
                                ss_string += ",NULL";
                            }
                            else
                            {
                                ss_string += "," + Global.ScanSlot4ChannelParameter[2, slot].Note;
                            }
                        }
                        // Each loop pass writes one row, built by whichever branch matched the
                        // card number.
                        Global.SaveFile[2].WriteLine(ss_string);
                    }
                    // write each channel info in 1 line

                    ss_string = "Scan,Time";
                    // The data title starts with Scan and Time, then adds two columns per channel:
                    // the channel name with its unit in parentheses, and the same name tagged
                    // (Alarm). Channels CH1 in V and CH2 in A give Scan,Time,CH1 (V),CH1
                    // (Alarm),CH2 (A),CH2 (Alarm).
                    for (int i = 0; i < Global.ScanChannelTotalCount[2]; i++)
                    {
                        ss_string = ss_string + "," + Global.ScanChannelEnableListString[2, i] + " (" + Global.ScanChannelEnableListUnitString[2, i] + ")";
                        ss_string = ss_string + "," + Global.ScanChannelEnableListString[2, i] + " (Alarm)";

                    }
                    // With the slot-temperature debug flag set, nine columns are appended, three
                    // each for slots 1 to 3, so the title row has 2 + 2N + 9 columns instead of 2
                    // + 2N.
                    if (Global.ReadSlotTemperatureDebugFlag[2])
                    {
                        ss_string = ss_string + "," + "Slot1-1" + "," + "Slot1-2" + "," + "Slot1-3" + "," + "Slot2-1" + "," + "Slot2-2" + "," + "Slot2-3" + "," + "Slot3-1" + "," + "Slot3-2" + "," + "Slot3-3";
                    }
                    // write first line title
                    //out channel 1 +alarm 1
                    //out channel 2 +alarm 2
                    //out channel 3 +alarm 3

                    Global.SaveFile[2].WriteLine(ss_string);
                }
            }
            catch (Exception ex)
            {
                // Lines already written stay in the file, so a failure leaves a partial header.
                // The message box title follows Global.Languare: English and any unrecognized
                // value use ERROR, and the two Chinese settings use their own localized titles.
                switch (Global.Languare)
                {
                    // English_US shares its branch with default, so an unrecognized language value
                    // still shows the message.
                    case (int)Global.UIShow.Language.English_US:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.UIShow.Language.Cht_Tw:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.UIShow.Language.Cht_Chn:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost is called through Invoke, which runs it on the thread that owns the
                // form's handle and waits for it to finish, first with true and then with false.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
    }
}
