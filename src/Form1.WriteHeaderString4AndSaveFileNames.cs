/*
 * Writes the text preamble of the data log for logger index 3, and builds the log file names and
 * folder paths for each logger index. WriteHeaderString4 writes the product, file, software and
 * scan-setup rows. It then writes one 17-field row per scanned channel and finally the column
 * heading for the data rows. The SaveFileNameExtension methods build a file name from the naming
 * mode in Global and record the base name in Global.FileExportLoadFileNameSave. The
 * SaveFilePathName methods wrap that base name in a per-user folder path and also store a shorter
 * display form in Global.SaveFileShortPath.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

using Microsoft.Win32.SafeHandles;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

using NationalInstruments.VisaNS;

using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.POIFS.FileSystem;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Writes the whole preamble to Global.SaveFile[3] line by line, and does nothing if that
        /// writer is null. The rows follow a fixed order. Reading the channel table below depends
        /// on the 17-column row at the channel heading, so any new channel field must be added to
        /// every slot branch and to that heading together. Any exception stops writing at the row
        /// that failed and is reported in a message box.
        /// </summary>
        private void WriteHeaderString4(int index, DateTime start)
        {
            // Reused for every row; each row is built in this string and written before the next
            // row is started.
            string text = null;
            // Zero-based position of a channel inside its slot's parameter array, recomputed for
            // each channel row.
            int cardindex = 0;

            // Covers every write and every table lookup below, so a bad index or a closed writer
            // ends up in the catch block instead of escaping to the caller.
            try
            {
                if (Global.SaveFile[3] != null)
                {
                    // In demo mode the product row has a single fixed value. Otherwise it lists
                    // vendor, product, serial number, master version and slot version as five
                    // comma-separated fields.
                    if (Global.DemoTest)
                        text = "Product,Demo";
                    else
                        text = "Product," + Global.VendorName[3] + "," + Global.ProductName[3] + "," + Global.ProductSerialNumber[3] + "," + Global.MasterVersionString[3] + "," + Global.SlaveVersionString[3];

                    Global.SaveFile[3].WriteLine(text);

                    // Asks SaveFileNameExtension4 for the full name with the sub count and the
                    // extension, then adds the per-run maximum file number. The call also
                    // overwrites Global.FileExportLoadFileNameSave[3], and in manual naming mode
                    // it clears the no-save flag because sub is true.
                    text = "FileName," + DAQ_Data_Logger.Form1.SaveFileNameExtension4(true, true, Global.SaveFileSubCount[3]) + "," + Global.DataLogOnceFileMaxNumber[3].ToString(new CultureInfo("en-US"));
                    Global.SaveFile[3].WriteLine(text);

                    // In a beta build the beta suffix is joined straight onto the version number
                    // with no comma, so the row keeps the same four fields in both branches.
                    if (Global.SoftwareBetaVersion)
                        text = "Software," + Global.SoftwareVersion + Global.SoftwareBetaVersionString + "," + Global.SoftwareVersionDateTime + "," + Global.WindowVersionString;
                    else
                        text = "Software," + Global.SoftwareVersion + "," + Global.SoftwareVersionDateTime + "," + Global.WindowVersionString;

                    Global.SaveFile[3].WriteLine(text);

                    // The count is formatted with the en-US culture so the digits do not depend on
                    // the machine's regional settings.
                    text = "Total Channels," + Global.ScanChannelTotalCount[3].ToString(new CultureInfo("en-US"));
                    Global.SaveFile[3].WriteLine(text);

                    text = "Interval," + Global.ScanIntervalString[3];
                    Global.SaveFile[3].WriteLine(text);

                    // Uses the form's DateTimeFormat pattern with en-US culture, so the start time
                    // is written the same way on any locale.
                    text = "Start Time," + Global.ScanStartTime[3].ToString(DateTimeFormat, new CultureInfo("en-US"));
                    Global.SaveFile[3].WriteLine(text);

                    // Each slot's card model is an index into ScanSlotCardLabel, so a model value
                    // outside that table throws and ends the header.
                    text = "Slot1," + ScanSlotCardLabel[Global.ScanSlot1CardModel[3]];
                    Global.SaveFile[3].WriteLine(text);

                    text = "Slot2," + ScanSlotCardLabel[Global.ScanSlot2CardModel[3]];
                    Global.SaveFile[3].WriteLine(text);

                    text = "Slot3," + ScanSlotCardLabel[Global.ScanSlot3CardModel[3]];
                    Global.SaveFile[3].WriteLine(text);

                    // Column heading for the channel setup table; each channel row below must
                    // produce exactly these 17 comma-separated fields in this order.
                    text = "Channel,Label,Function,Range,Speed,AutoZero,Input R,Trig Delay,Scale,Gain(M),Offset(B),Unit,Alarm Mode,Low Value,High Value,Alarm Out,Note";
                    Global.SaveFile[3].WriteLine(text);

                    // One setup row per scanned channel, in the order of ScanChannelListParameter,
                    // which is also the order of the data columns written at the end.
                    for (int m = 0; m < Global.ScanChannelTotalCount[3]; m++)
                    {
                        // The hundreds digit of CardNumber picks the slot: 101–199 is slot 1, 2xx
                        // is slot 2, 3xx is slot 3, 4xx is slot 4. Each band reads its own
                        // parameter array.
                        if (Global.ScanChannelListParameter[3, m].CardNumber < 200)
                        {
                            // The row is started from null; concatenating null with a string gives
                            // that string, so the first field needs no leading comma.
                            text = null;
                            // Channel numbers in a slot start at 1, so subtracting the slot base
                            // and one gives the array index. For example, CardNumber 105 maps to
                            // 105 - 100 - 1 = 4.
                            cardindex = Global.ScanChannelListParameter[3, m].CardNumber - 100 - 1;

                            text = text + Global.ScanSlot1ChannelParameter[3, cardindex].CardNumberStr;

                            #region Label
                            // An empty or null label is written as the literal NULL, so the column
                            // is never left blank.
                            if (string.IsNullOrEmpty(Global.ScanSlot1ChannelParameter[3, cardindex].Label))
                                text = text + ",NULL";
                            else
                                text = text + "," + Global.ScanSlot1ChannelParameter[3, cardindex].Label;
                            #endregion

                            // The numeric function code is an index into FunctionString; the same
                            // code drives the AutoZero and Input R choices below.
                            text = text + "," + FunctionString[Global.ScanSlot1ChannelParameter[3, cardindex].Function];

                            text = text + "," + Global.ScanSlot1ChannelParameter[3, cardindex].RangeStr;

                            text = text + "," + Global.ScanSlot1ChannelParameter[3, cardindex].SpeedStr;

                            #region AutoZero
                            // AutoZero has a value only for function codes 1, 3, 5, 6, 9, 10 and
                            // 12; these give ON or OFF, and every other code gives NONE.
                            if (Global.ScanSlot1ChannelParameter[3, cardindex].Function == 1 || Global.ScanSlot1ChannelParameter[3, cardindex].Function == 3 || Global.ScanSlot1ChannelParameter[3, cardindex].Function == 5 || Global.ScanSlot1ChannelParameter[3, cardindex].Function == 6
                                || Global.ScanSlot1ChannelParameter[3, cardindex].Function == 9 || Global.ScanSlot1ChannelParameter[3, cardindex].Function == 12 || Global.ScanSlot1ChannelParameter[3, cardindex].Function == 10)
                            {
                                if (Global.ScanSlot1ChannelParameter[3, cardindex].AutoZeroEnable)
                                    text = text + ",ON";
                                else
                                    text = text + ",OFF";
                            }
                            else
                            {
                                text = text + ",NONE";
                            }
                            #endregion

                            #region Input R
                            // Input R applies only to function code 1: true is written as Auto and
                            // false as 10M. Any other function gives NONE.
                            if (Global.ScanSlot1ChannelParameter[3, cardindex].Function == 1)
                            {
                                if (Global.ScanSlot1ChannelParameter[3, cardindex].InputR)
                                    text = text + ",Auto";
                                else
                                    text = text + ",10M";
                            }
                            else
                            {
                                text = text + ",NONE";
                            }
                            #endregion

                            #region Trig Delay
                            // When auto trigger delay is on, the word Auto replaces the stored
                            // delay text.
                            if (Global.ScanSlot1ChannelParameter[3, cardindex].TrigDelayAuto)
                                text = text + ",Auto";
                            else
                                text = text + "," + Global.ScanSlot1ChannelParameter[3, cardindex].TrigDelayStr;
                            #endregion

                            #region Scale
                            // Scale column is a plain ON/OFF of ScaleEnable; the gain, offset and
                            // unit columns that follow are written whatever its state.
                            if (Global.ScanSlot1ChannelParameter[3, cardindex].ScaleEnable)
                                text = text + ",ON";
                            else
                                text = text + ",OFF";
                            #endregion

                            // Gain (M) and offset (B) are appended as they are, through string
                            // concatenation.
                            text = text + "," + Global.ScanSlot1ChannelParameter[3, cardindex].MathMValue;

                            text = text + "," + Global.ScanSlot1ChannelParameter[3, cardindex].MathBValue;

                            #region scale unit
                            // An empty unit is written as NULL, like the label.
                            if (string.IsNullOrEmpty(Global.ScanSlot1ChannelParameter[3, cardindex].MathUnit))
                                text = text + ",NULL";
                            else
                                text = text + "," + Global.ScanSlot1ChannelParameter[3, cardindex].MathUnit;
                            #endregion

                            // AlarmMode and AlarmOut are indexes into AlarmModeString and
                            // AlarmOutString; the low and high limits are written as they are.
                            text = text + "," + AlarmModeString[Global.ScanSlot1ChannelParameter[3, cardindex].AlarmMode];

                            text = text + "," + Global.ScanSlot1ChannelParameter[3, cardindex].AlarmLowValue;

                            text = text + "," + Global.ScanSlot1ChannelParameter[3, cardindex].AlarmHighValue;

                            text = text + "," + AlarmOutString[Global.ScanSlot1ChannelParameter[3, cardindex].AlarmOut];

                            #region Note
                            // An empty note is written as NULL; the note is the last of the 17
                            // fields.
                            if (string.IsNullOrEmpty(Global.ScanSlot1ChannelParameter[3, cardindex].Note))
                                text = text + ",NULL";
                            else
                                text = text + "," + Global.ScanSlot1ChannelParameter[3, cardindex].Note;
                            #endregion

                        }
                        else if (Global.ScanChannelListParameter[3, m].CardNumber < 300)
                        {
                            // Slot 2 builds the same 17 fields as slot 1, reading
                            // ScanSlot2ChannelParameter.
                            text = null;
                            // For example, CardNumber 215 gives 215 - 200 - 1 = 14.
                            cardindex = Global.ScanChannelListParameter[3, m].CardNumber - 200 - 1;

                            text = text + Global.ScanSlot2ChannelParameter[3, cardindex].CardNumberStr;

                            #region Label
                            if (string.IsNullOrEmpty(Global.ScanSlot2ChannelParameter[3, cardindex].Label))
                                text = text + ",NULL";
                            else
                                text = text + "," + Global.ScanSlot2ChannelParameter[3, cardindex].Label;
                            #endregion

                            text = text + "," + FunctionString[Global.ScanSlot2ChannelParameter[3, cardindex].Function];


                            text = text + "," + Global.ScanSlot2ChannelParameter[3, cardindex].RangeStr;


                            text = text + "," + Global.ScanSlot2ChannelParameter[3, cardindex].SpeedStr;


                            #region AutoZero
                            if (Global.ScanSlot2ChannelParameter[3, cardindex].Function == 1 || Global.ScanSlot2ChannelParameter[3, cardindex].Function == 3 || Global.ScanSlot2ChannelParameter[3, cardindex].Function == 5 || Global.ScanSlot2ChannelParameter[3, cardindex].Function == 6
                                || Global.ScanSlot2ChannelParameter[3, cardindex].Function == 9 || Global.ScanSlot2ChannelParameter[3, cardindex].Function == 12 || Global.ScanSlot2ChannelParameter[3, cardindex].Function == 10)
                            {
                                if (Global.ScanSlot2ChannelParameter[3, cardindex].AutoZeroEnable)
                                    text = text + ",ON";
                                else
                                    text = text + ",OFF";
                            }
                            else
                            {
                                text = text + ",NONE";
                            }
                            #endregion

                            #region Input R
                            if (Global.ScanSlot2ChannelParameter[3, cardindex].Function == 1)
                            {
                                if (Global.ScanSlot2ChannelParameter[3, cardindex].InputR)
                                    text = text + ",Auto";
                                else
                                    text = text + ",10M";
                            }
                            else
                            {
                                text = text + ",NONE";
                            }
                            #endregion

                            #region Trig Delay
                            if (Global.ScanSlot2ChannelParameter[3, cardindex].TrigDelayAuto)
                                text = text + ",Auto";
                            else
                                text = text + "," + Global.ScanSlot2ChannelParameter[3, cardindex].TrigDelayStr;
                            #endregion

                            #region Scale
                            if (Global.ScanSlot2ChannelParameter[3, cardindex].ScaleEnable)
                                text = text + ",ON";
                            else
                                text = text + ",OFF";
                            #endregion

                            text = text + "," + Global.ScanSlot2ChannelParameter[3, cardindex].MathMValue;

                            text = text + "," + Global.ScanSlot2ChannelParameter[3, cardindex].MathBValue;

                            #region scale unit
                            if (string.IsNullOrEmpty(Global.ScanSlot2ChannelParameter[3, cardindex].MathUnit))
                                text = text + ",NULL";
                            else
                                text = text + "," + Global.ScanSlot2ChannelParameter[3, cardindex].MathUnit;
                            #endregion

                            text = text + "," + AlarmModeString[Global.ScanSlot2ChannelParameter[3, cardindex].AlarmMode];

                            text = text + "," + Global.ScanSlot2ChannelParameter[3, cardindex].AlarmLowValue;

                            text = text + "," + Global.ScanSlot2ChannelParameter[3, cardindex].AlarmHighValue;

                            text = text + "," + AlarmOutString[Global.ScanSlot2ChannelParameter[3, cardindex].AlarmOut];

                            #region Note
                            if (string.IsNullOrEmpty(Global.ScanSlot2ChannelParameter[3, cardindex].Note))
                                text = text + ",NULL";
                            else
                                text = text + "," + Global.ScanSlot2ChannelParameter[3, cardindex].Note;
                            #endregion
                        }
                        else if (Global.ScanChannelListParameter[3, m].CardNumber < 400)
                        {
                            // Slot 3 follows the same layout, reading ScanSlot3ChannelParameter.
                            text = null;
                            // For example, CardNumber 301 gives index 0, the first channel of slot
                            // 3.
                            cardindex = Global.ScanChannelListParameter[3, m].CardNumber - 300 - 1;

                            text = text + Global.ScanSlot3ChannelParameter[3, cardindex].CardNumberStr;

                            #region Label
                            if (string.IsNullOrEmpty(Global.ScanSlot3ChannelParameter[3, cardindex].Label))
                                text = text + ",NULL";
                            else
                                text = text + "," + Global.ScanSlot3ChannelParameter[3, cardindex].Label;
                            #endregion

                            text = text + "," + FunctionString[Global.ScanSlot3ChannelParameter[3, cardindex].Function];


                            text = text + "," + Global.ScanSlot3ChannelParameter[3, cardindex].RangeStr;


                            text = text + "," + Global.ScanSlot3ChannelParameter[3, cardindex].SpeedStr;


                            #region AutoZero
                            if (Global.ScanSlot3ChannelParameter[3, cardindex].Function == 1 || Global.ScanSlot3ChannelParameter[3, cardindex].Function == 3 || Global.ScanSlot3ChannelParameter[3, cardindex].Function == 5 || Global.ScanSlot3ChannelParameter[3, cardindex].Function == 6
                                || Global.ScanSlot3ChannelParameter[3, cardindex].Function == 9 || Global.ScanSlot3ChannelParameter[3, cardindex].Function == 12 || Global.ScanSlot3ChannelParameter[3, cardindex].Function == 10)
                            {
                                if (Global.ScanSlot3ChannelParameter[3, cardindex].AutoZeroEnable)
                                    text = text + ",ON";
                                else
                                    text = text + ",OFF";
                            }
                            else
                            {
                                text = text + ",NONE";
                            }
                            #endregion

                            #region Input R
                            if (Global.ScanSlot3ChannelParameter[3, cardindex].Function == 1)
                            {
                                if (Global.ScanSlot3ChannelParameter[3, cardindex].InputR)
                                    text = text + ",Auto";
                                else
                                    text = text + ",10M";
                            }
                            else
                            {
                                text = text + ",NONE";
                            }
                            #endregion

                            #region Trig Delay
                            if (Global.ScanSlot3ChannelParameter[3, cardindex].TrigDelayAuto)
                                text = text + ",Auto";
                            else
                                text = text + "," + Global.ScanSlot3ChannelParameter[3, cardindex].TrigDelayStr;
                            #endregion

                            #region Scale
                            if (Global.ScanSlot3ChannelParameter[3, cardindex].ScaleEnable)
                                text = text + ",ON";
                            else
                                text = text + ",OFF";
                            #endregion

                            text = text + "," + Global.ScanSlot3ChannelParameter[3, cardindex].MathMValue;

                            text = text + "," + Global.ScanSlot3ChannelParameter[3, cardindex].MathBValue;

                            #region scale unit
                            if (string.IsNullOrEmpty(Global.ScanSlot3ChannelParameter[3, cardindex].MathUnit))
                                text = text + ",NULL";
                            else
                                text = text + "," + Global.ScanSlot3ChannelParameter[3, cardindex].MathUnit;
                            #endregion

                            text = text + "," + AlarmModeString[Global.ScanSlot3ChannelParameter[3, cardindex].AlarmMode];

                            text = text + "," + Global.ScanSlot3ChannelParameter[3, cardindex].AlarmLowValue;

                            text = text + "," + Global.ScanSlot3ChannelParameter[3, cardindex].AlarmHighValue;

                            text = text + "," + AlarmOutString[Global.ScanSlot3ChannelParameter[3, cardindex].AlarmOut];

                            #region Note
                            if (string.IsNullOrEmpty(Global.ScanSlot3ChannelParameter[3, cardindex].Note))
                                text = text + ",NULL";
                            else
                                text = text + "," + Global.ScanSlot3ChannelParameter[3, cardindex].Note;
                            #endregion
                        }
                        else if (Global.ScanChannelListParameter[3, m].CardNumber < 500)
                        {
                            // Slot 4 channels are built from other channels' values. Their rows
                            // keep the 17-column shape, but the Range and Speed columns hold that
                            // channel's inputs, and AutoZero, Input R and Trig Delay are NULL.
                            text = null;
                            cardindex = Global.ScanChannelListParameter[3, m].CardNumber - 400 - 1;

                            text = text + Global.ScanSlot4ChannelParameter[3, cardindex].CardNumberStr;

                            #region Label
                            if (string.IsNullOrEmpty(Global.ScanSlot4ChannelParameter[3, cardindex].Label))
                                text = text + ",NULL";
                            else
                                text = text + "," + Global.ScanSlot4ChannelParameter[3, cardindex].Label;
                            #endregion

                            // The function text is taken straight from FunctionStr instead of
                            // being looked up in FunctionString by code.
                            text = text + "," + Global.ScanSlot4ChannelParameter[3, cardindex].FunctionStr;

                            // Type decides what goes into the two columns under Range and Speed.
                            // Each case below writes exactly two fields.
                            switch (Global.ScanSlot4ChannelParameter[3, cardindex].ComputerCHPara.Type)
                            {
                                case 0:

                                case 1:

                                case 2:

                                case 3:
                                    // Types 0 to 3 take two inputs, so both the channel A and
                                    // channel B text are written.
                                    text = text + "," + Global.ScanSlot4ChannelParameter[3, cardindex].ComputerCHPara.ChannelAStr;
                                    text = text + "," + Global.ScanSlot4ChannelParameter[3, cardindex].ComputerCHPara.ChannelBStr;
                                    break;


                                case 4:

                                case 5:

                                case 6:
                                    // Types 4 to 6 take one input: channel A is written and the
                                    // second column is NULL.
                                    text = text + "," + Global.ScanSlot4ChannelParameter[3, cardindex].ComputerCHPara.ChannelAStr;
                                    text = text + ",NULL";
                                    break;


                                case 12:
                                    // Type 12 writes channel A, then the six TH values from TH5
                                    // down to TH0 joined by semicolons. This keeps the six values
                                    // in one CSV field.
                                    text = text + "," + Global.ScanSlot4ChannelParameter[3, cardindex].ComputerCHPara.ChannelAStr;
                                    text = text + "," + Global.ScanSlot4ChannelParameter[3, cardindex].ComputerCHPara.TH5ValueStr
                                                + ";" + Global.ScanSlot4ChannelParameter[3, cardindex].ComputerCHPara.TH4ValueStr
                                                + ";" + Global.ScanSlot4ChannelParameter[3, cardindex].ComputerCHPara.TH3ValueStr
                                                + ";" + Global.ScanSlot4ChannelParameter[3, cardindex].ComputerCHPara.TH2ValueStr
                                                + ";" + Global.ScanSlot4ChannelParameter[3, cardindex].ComputerCHPara.TH1ValueStr
                                                + ";" + Global.ScanSlot4ChannelParameter[3, cardindex].ComputerCHPara.TH0ValueStr;
                                    break;

                                case 7:

                                case 8:

                                case 9:

                                case 10:

                                case 11:
                                    // Types 7 to 11 get their first column from
                                    // ReturnSCPIComputerListString for this channel's type and
                                    // card number; the second column is NULL.
                                    text = text + "," + ReturnSCPIComputerListString(cardindex, Global.ScanSlot4ChannelParameter[3, cardindex].ComputerCHPara.Type, Global.ScanSlot4ChannelParameter[3, cardindex].CardNumber, true);
                                    text = text + ",NULL";
                                    break;
                            }

                            //local parameter null
                            text = text + ",NULL";
                            // With the lines before and after, these three NULL fields fill the
                            // AutoZero, Input R and Trig Delay columns, which slot 4 channels do
                            // not use.
                            text = text + ",NULL";
                            text = text + ",NULL";

                            #region Scale
                            // From the Scale column onward, slot 4 writes the same fields as slots
                            // 1 to 3.
                            if (Global.ScanSlot4ChannelParameter[3, cardindex].ScaleEnable)
                                text = text + ",ON";
                            else
                                text = text + ",OFF";
                            #endregion

                            text = text + "," + Global.ScanSlot4ChannelParameter[3, cardindex].MathMValue;

                            text = text + "," + Global.ScanSlot4ChannelParameter[3, cardindex].MathBValue;

                            #region scale unit
                            if (string.IsNullOrEmpty(Global.ScanSlot4ChannelParameter[3, cardindex].MathUnit))
                                text = text + ",NULL";
                            else
                                text = text + "," + Global.ScanSlot4ChannelParameter[3, cardindex].MathUnit;
                            #endregion

                            text = text + "," + AlarmModeString[Global.ScanSlot4ChannelParameter[3, cardindex].AlarmMode];

                            text = text + "," + Global.ScanSlot4ChannelParameter[3, cardindex].AlarmLowValue;

                            text = text + "," + Global.ScanSlot4ChannelParameter[3, cardindex].AlarmHighValue;

                            text = text + "," + AlarmOutString[Global.ScanSlot4ChannelParameter[3, cardindex].AlarmOut];

                            #region Note
                            if (string.IsNullOrEmpty(Global.ScanSlot4ChannelParameter[3, cardindex].Note))
                                text = text + ",NULL";
                            else
                                text = text + "," + Global.ScanSlot4ChannelParameter[3, cardindex].Note;
                            #endregion

                        }


                        // Writes the finished row for this channel before the next iteration
                        // resets text.
                        Global.SaveFile[3].WriteLine(text);
                    }

                    // Heading for the data rows: Scan and Time, then two columns per channel, the
                    // value with its unit in parentheses and the alarm state. For example, 3
                    // channels give 2 + 3 × 2 = 8 columns.
                    text = "Scan,Time";
                    for (int m = 0; m < Global.ScanChannelTotalCount[3]; m++)
                    {
                        text = text + "," + Global.ScanChannelEnableListString[3, m] + " (" + Global.ScanChannelEnableListUnitString[3, m] + ")";
                        text = text + "," + Global.ScanChannelEnableListString[3, m] + " (Alarm)";
                    }
                    // With the temperature debug flag set, nine more columns follow, three per
                    // slot for slots 1 to 3. With 3 channels this gives 8 + 9 = 17 columns.
                    if (Global.ReadSlotTemperatureDebugFlag[3])
                    {
                        text = text + ",Slot1-1,Slot1-2,Slot1-3,Slot2-1,Slot2-2,Slot2-3,Slot3-1,Slot3-2,Slot3-3";
                    }

                    // The data heading is the last line written here; the data rows are expected
                    // to follow in the same column order.
                    Global.SaveFile[3].WriteLine(text);
                }
            }
            catch (Exception ex)
            {
                // The error caption follows Global.Languare. English and any unlisted language
                // both use the default English caption.
                switch (Global.Languare)
                {
                    case Global.LanguareTraditional:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;


                    case Global.LanguareSimplified:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case Global.LanguareEnglish:

                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // After the box is closed, FormTopMost is run through Invoke on the form's thread,
                // first with true and then with false.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        /// <summary>
        /// Builds a file name for logger index 0. The base part depends on SaveFileNameMode, then
        /// an optional _subcount and an optional extension are added. If an exception occurs, it is
        /// shown in a message box and whatever text was built so far, possibly null, is returned.
        /// </summary>
        private static string SaveFileNameExtension1(Boolean sub, Boolean ext, Int64 subcount)
        {
            string text = null;

            try
            {
                // Mode 0 adds the file counter, mode 1 adds the time-based name, and any other
                // mode adds the manual name. For example, first name Log with counter 12 gives
                // Log12.
                if (Global.SaveFileNameMode[0] == 0)
                    text = Global.SaveFirstFileName[0] + Global.SaveFileCount[0].ToString(new CultureInfo("en-US"));

                else if (Global.SaveFileNameMode[0] == 1)
                    text = Global.SaveFirstFileName[0] + Global.SaveTimeFileName[0];

                else
                {
                    text = Global.SaveFirstFileName[0] + Global.SaveManualFileName[0];
                    // Only the manual mode sets this flag, and only for the name the text box shows
                    // (no sub count, with extension); the other forms clear it, so that it is not
                    // left set for a later change of the box. Other modes leave its value as it is.
                    Global.SaveManualFileNameNoSaveFlag[0] = !sub && ext;
                }


                // The base name is stored before the sub count and extension are added, so the
                // stored value is the same whatever sub and ext are.
                Global.FileExportLoadFileNameSave[0] = text;

                // The sub count comes after an underscore and uses en-US digits. For example,
                // Log12 with subcount 3 gives Log12_3.
                if (sub)
                    text = text + "_" + subcount.ToString(new CultureInfo("en-US"));

                // The extension comes last, after any sub count. For example, Log12_3 followed by
                // the value in SaveFileNameExtension[0].
                if (ext)
                    text = text + Global.SaveFileNameExtension[0];
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case Global.LanguareTraditional:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;


                    case Global.LanguareSimplified:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case Global.LanguareEnglish:

                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }

            // Callers get null if the exception happened before any name was built.
            return text;
        }
        /// <summary>
        /// Same as SaveFileNameExtension1, but reads and writes index 1 of every Global array.
        /// </summary>
        private static string SaveFileNameExtension2(Boolean sub, Boolean ext, Int64 subcount)
        {
            string text = null;

            try
            {
                if (Global.SaveFileNameMode[1] == 0)
                    text = Global.SaveFirstFileName[1] + Global.SaveFileCount[1].ToString(new CultureInfo("en-US"));

                else if (Global.SaveFileNameMode[1] == 1)
                    text = Global.SaveFirstFileName[1] + Global.SaveTimeFileName[1];

                else
                {
                    text = Global.SaveFirstFileName[1] + Global.SaveManualFileName[1];
                    Global.SaveManualFileNameNoSaveFlag[1] = !sub && ext;
                }


                Global.FileExportLoadFileNameSave[1] = text;

                if (sub)
                    text = text + "_" + subcount.ToString(new CultureInfo("en-US"));

                if (ext)
                    text = text + Global.SaveFileNameExtension[1];
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case Global.LanguareTraditional:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;


                    case Global.LanguareSimplified:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case Global.LanguareEnglish:

                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }

            return text;
        }
        /// <summary>
        /// Same as SaveFileNameExtension1, but for index 2 of the Global arrays.
        /// </summary>
        private static string SaveFileNameExtension3(Boolean sub, Boolean ext, Int64 subcount)
        {
            string text = null;

            try
            {
                if (Global.SaveFileNameMode[2] == 0)
                    text = Global.SaveFirstFileName[2] + Global.SaveFileCount[2].ToString(new CultureInfo("en-US"));

                else if (Global.SaveFileNameMode[2] == 1)
                    text = Global.SaveFirstFileName[2] + Global.SaveTimeFileName[2];

                else
                {
                    text = Global.SaveFirstFileName[2] + Global.SaveManualFileName[2];
                    Global.SaveManualFileNameNoSaveFlag[2] = !sub && ext;
                }


                Global.FileExportLoadFileNameSave[2] = text;

                if (sub)
                    text = text + "_" + subcount.ToString(new CultureInfo("en-US"));

                if (ext)
                    text = text + Global.SaveFileNameExtension[2];
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case Global.LanguareTraditional:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;


                    case Global.LanguareSimplified:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case Global.LanguareEnglish:

                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }

            return text;
        }
        /// <summary>
        /// Same as SaveFileNameExtension1, but for index 3. WriteHeaderString4 calls this one for
        /// the FileName row.
        /// </summary>
        private static string SaveFileNameExtension4(Boolean sub, Boolean ext, Int64 subcount)
        {
            string text = null;

            try
            {
                if (Global.SaveFileNameMode[3] == 0)
                    text = Global.SaveFirstFileName[3] + Global.SaveFileCount[3].ToString(new CultureInfo("en-US"));

                else if (Global.SaveFileNameMode[3] == 1)
                    text = Global.SaveFirstFileName[3] + Global.SaveTimeFileName[3];

                else
                {
                    text = Global.SaveFirstFileName[3] + Global.SaveManualFileName[3];
                    Global.SaveManualFileNameNoSaveFlag[3] = !sub && ext;
                }


                Global.FileExportLoadFileNameSave[3] = text;

                if (sub)
                    text = text + "_" + subcount.ToString(new CultureInfo("en-US"));

                if (ext)
                    text = text + Global.SaveFileNameExtension[3];
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case Global.LanguareTraditional:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;


                    case Global.LanguareSimplified:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case Global.LanguareEnglish:

                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }

            return text;
        }


        /// <summary>
        /// Builds the folder for logger index 0 as PersonalFilePath[0], then a second-level folder,
        /// then DAQ-Data Logger, then the base file name, ending with a backslash. It also rebuilds
        /// SaveFileShortPath[0] in the same shape under a fixed My Documents prefix. On an
        /// exception it shows a message box and returns what was built so far.
        /// </summary>
        private static string SaveFilePathName1()
        {
            string path = null;
            try
            {
                // The second-level folder is DAQ-Demo in demo mode, the vendor name when one is
                // set, and a fixed default folder name otherwise. Demo mode is checked first, so
                // it wins even when a vendor name is known.
                if (Global.DemoTest)
                {
                    path = Global.PersonalFilePath[0] + "\\DAQ-Demo\\DAQ-Data Logger\\";
                    Global.SaveFileShortPath[0] = "\\My Documents\\DAQ-Demo\\DAQ-Data Logger\\";
                }
                else if (Global.VendorName[0] != null)
                {
                    // The vendor name is used as a folder name exactly as stored. With vendor Vend
                    // and base name Log12, the path ends in \Vend\DAQ-Data Logger\Log12\.
                    path = Global.PersonalFilePath[0] + "\\" + Global.VendorName[0] + "\\DAQ-Data Logger\\";
                    Global.SaveFileShortPath[0] = "\\My Documents\\" + Global.VendorName[0] + "\\DAQ-Data Logger\\";
                }
                else
                {
                    path = Global.PersonalFilePath[0] + "\\PelneTra\\DAQ-Data Logger\\";
                    Global.SaveFileShortPath[0] = "\\My Documents\\PelneTra\\DAQ-Data Logger\\";
                }

                // Uses the base name without the sub count or extension, so every sub file of one
                // run shares this folder. The call also refreshes FileExportLoadFileNameSave[0]
                // and, in manual mode, clears the no-save flag.
                path = path + SaveFileNameExtension1(false, false, Global.SaveFileSubCount[0]) + "\\";
                // SaveFileNameExtension1 is called a second time for the display path. It gives
                // the same base name as long as the Global naming fields do not change between the
                // two calls.
                Global.SaveFileShortPath[0] = Global.SaveFileShortPath[0] + SaveFileNameExtension1(false, false, Global.SaveFileSubCount[0]) + "\\";
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case Global.LanguareTraditional:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;


                    case Global.LanguareSimplified:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case Global.LanguareEnglish:

                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
            // Null is returned only if the exception happened before any branch above set the
            // path.
            return path;
        }
        /// <summary>
        /// Same as SaveFilePathName1, but for index 1, built with SaveFileNameExtension2.
        /// </summary>
        private static string SaveFilePathName2()
        {
            string path = null;
            try
            {
                if (Global.DemoTest)
                {
                    path = Global.PersonalFilePath[1] + "\\DAQ-Demo\\DAQ-Data Logger\\";
                    Global.SaveFileShortPath[1] = "\\My Documents\\DAQ-Demo\\DAQ-Data Logger\\";
                }
                else if (Global.VendorName[1] != null)
                {
                    path = Global.PersonalFilePath[1] + "\\" + Global.VendorName[1] + "\\DAQ-Data Logger\\";
                    Global.SaveFileShortPath[1] = "\\My Documents\\" + Global.VendorName[1] + "\\DAQ-Data Logger\\";
                }
                else
                {
                    path = Global.PersonalFilePath[1] + "\\PelneTra\\DAQ-Data Logger\\";
                    Global.SaveFileShortPath[1] = "\\My Documents\\PelneTra\\DAQ-Data Logger\\";
                }

                path = path + SaveFileNameExtension2(false, false, Global.SaveFileSubCount[1]) + "\\";
                Global.SaveFileShortPath[1] = Global.SaveFileShortPath[1] + SaveFileNameExtension2(false, false, Global.SaveFileSubCount[1]) + "\\";
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case Global.LanguareTraditional:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;


                    case Global.LanguareSimplified:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case Global.LanguareEnglish:

                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
            return path;
        }
        /// <summary>
        /// Same as SaveFilePathName1, but for index 2, built with SaveFileNameExtension3.
        /// </summary>
        private static string SaveFilePathName3()
        {
            string path = null;
            try
            {
                if (Global.DemoTest)
                {
                    path = Global.PersonalFilePath[2] + "\\DAQ-Demo\\DAQ-Data Logger\\";
                    Global.SaveFileShortPath[2] = "\\My Documents\\DAQ-Demo\\DAQ-Data Logger\\";
                }
                else if (Global.VendorName[2] != null)
                {
                    path = Global.PersonalFilePath[2] + "\\" + Global.VendorName[2] + "\\DAQ-Data Logger\\";
                    Global.SaveFileShortPath[2] = "\\My Documents\\" + Global.VendorName[2] + "\\DAQ-Data Logger\\";
                }
                else
                {
                    path = Global.PersonalFilePath[2] + "\\PelneTra\\DAQ-Data Logger\\";
                    Global.SaveFileShortPath[2] = "\\My Documents\\PelneTra\\DAQ-Data Logger\\";
                }

                path = path + SaveFileNameExtension3(false, false, Global.SaveFileSubCount[2]) + "\\";
                Global.SaveFileShortPath[2] = Global.SaveFileShortPath[2] + SaveFileNameExtension3(false, false, Global.SaveFileSubCount[2]) + "\\";
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case Global.LanguareTraditional:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;


                    case Global.LanguareSimplified:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case Global.LanguareEnglish:

                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
            return path;
        }

    }
}
