/*
 * Builds SCPI function-selection commands from numeric codes, and handles the seconds field of
 * four scan-end duration editors. ReturnSCPIFunctionString is static and works on its own: it maps
 * a function code, plus sense, config and type sub-codes, to a ":func" command for a channel list,
 * or returns null for a combination it does not know. Each ValueChanged handler owns one index, 0
 * to 3, of the shared Global duration arrays. A value from 0 to 59 is stored, the end time is
 * recomputed from the stored start time and the three duration parts, and a summary string is
 * rebuilt; any other value is rejected and the control is reset to the stored seconds. The Leave
 * handlers write the stored seconds back into their control and rebuild the same summary, and only
 * index 0 also copies it into the tool strip label.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using NationalInstruments.UI;
using System.Data.OleDb;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        
        public static string ReturnSCPIFunctionString(int func, int sense, int config, int type, string chstr, bool query)
        {
            // Starts as null so every unmatched case falls through to a null return; callers must
            // check for null before sending.
            string str = null;
            // The query form does not depend on the function codes, so it returns before the
            // switch and ignores func, sense, config and type.
            if (query)
            {
                // Asks the instrument which function the listed channels are set to; a null chstr
                // concatenates as an empty list, giving "(@)".
                str = ":func? (@" + chstr + ")\n";
                return str;
            }
            // Codes 1 to 9 and 11 map directly to one function; 10 and 12 need sub-codes, and any
            // other value returns null.
            switch (func)
            {
                // DC voltage; code 2 is the AC variant of the same measurement.
                case 1:
                    str = ":func \"volt\",(@" + chstr + ")\n";
                    break;
                case 2:
                    str = ":func \"volt:ac\",(@" + chstr + ")\n";
                    break;
                // Codes 5 and 6 are listed ahead of 3 and 4, but switch order has no effect on
                // which case matches.
                case 5:
                    str = ":func \"res\",(@" + chstr + ")\n";
                    break;
                // Four-wire resistance, as the "f" prefix marks against plain "res" in case 5.
                case 6:
                    str = ":func \"fres\",(@" + chstr + ")\n";
                    break;
                // DC current; code 4 is its AC variant.
                case 3:
                    str = ":func \"curr\",(@" + chstr + ")\n";
                    break;
                case 4:
                    str = ":func \"curr:ac\",(@" + chstr + ")\n";
                    break;
                case 7:
                    str = ":func \"freq\",(@" + chstr + ")\n";
                    break;
                case 8:
                    str = ":func \"per\",(@" + chstr + ")\n";
                    break;
                case 9:
                    str = ":func \"diod\",(@" + chstr + ")\n";
                    break;
                // Temperature. sense picks the sensor kind (0 to 4), while config and type are
                // ignored here.
                case 10:
                    switch (sense)
                    {
                        case 0:
                            str = ":func \"temp:tco\",(@" + chstr + ")\n";
                            break;
                        case 1:
                            str = ":func \"temp:rtd\",(@" + chstr + ")\n";
                            break;
                        case 2:
                            str = ":func \"temp:frtd\",(@" + chstr + ")\n";
                            break;
                        case 3:
                            str = ":func \"temp:ther\",(@" + chstr + ")\n";
                            break;
                        case 4:
                            str = ":func \"temp:fth\",(@" + chstr + ")\n";
                            break;
                        // A sense value outside 0 to 4 leaves no temperature sensor, so the whole
                        // call returns null.
                        default:
                            str = null;
                            break;
                    }
                    break;
                case 11:
                    str = ":func \"cap\",(@" + chstr + ")\n";
                    break;
                // Strain. sense 0 selects the bridge commands and sense 1 the direct commands,
                // each narrowed further by config.
                case 12:
                    switch (sense)
                    {
                        case 0:
                            // For bridge strain, config picks quarter (0), half (1) or full (2)
                            // bridge; only half and full read type.
                            switch (config)
                            {
                                case 0:
                                    str = ":func \"str:quar\",(@" + chstr + ")\n";
                                    break;
                                case 1:
                                    // A half bridge takes type 0 for bending or 1 for Poisson;
                                    // type 2 is valid only for a full bridge and gives null here.
                                    switch (type)
                                    {
                                        case 0:
                                            str = ":func \"str:half:bend\",(@" + chstr + ")\n";
                                            break;
                                        case 1:
                                            str = ":func \"str:half:pois\",(@" + chstr + ")\n";
                                            break;
                                        default:
                                            str = null;
                                            break;
                                    }
                                    break;
                                case 2:
                                    // A full bridge adds type 2, the combined bending and Poisson
                                    // arrangement.
                                    switch (type)
                                    {
                                        case 0:
                                            str = ":func \"str:full:bend\",(@" + chstr + ")\n";
                                            break;
                                        case 1:
                                            str = ":func \"str:full:pois\",(@" + chstr + ")\n";
                                            break;
                                        case 2:
                                            str = ":func \"str:full:bend:pois\",(@" + chstr + ")\n";
                                            break;
                                        default:
                                            str = null;
                                            break;
                                    }
                                    break;
                                default:
                                    str = null;
                                    break;
                            }
                            break;
                        // For sense 1, config picks the direct command (0) or its "fdir" form (1);
                        // type is not read.
                        case 1:
                            switch (config)
                            {
                                case 0:
                                    str = ":func \"str:dir\",(@" + chstr + ")\n";
                                    break;
                                case 1:
                                    str = ":func \"str:fdir\",(@" + chstr + ")\n";
                                    break;
                                default:
                                    str = null;
                                    break;
                            }
                            break;
                        default:
                            str = null;
                            break;
                    }
                    break;
                // Codes 0, 13 and up, and negative codes reach this branch and give null.
                default:
                    str = null;
                    break;
            }
            // Holds the command built by the chosen branch, or null when func and its sub-codes do
            // not match any case.
            return str;
        }

        #region == Private Methode ==

        //---------- ScanEndDurationSec1NumericUpDown valueChanga event function --------
        private void ScanEndDurationSec1NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Holds the whole seconds read from the control, before it is stored.
            int Buffer = 0;
            try
            {
                // Casting the decimal Value to int drops any fraction toward zero, so 12.7 becomes
                // 12; a value too large for int throws OverflowException, which the general catch
                // below handles.
                Buffer = (int)ScanEndDurationSec1NumericUpDown.Value;
                // Seconds are checked against 0 to 59 here; hours and minutes are read from Global
                // as they stand and are not checked by this handler.
                if ((Buffer >= 0) && (Buffer <= 59))
                {
                    // Index 0 of each Global duration array belongs to editor set 1; the other
                    // handlers use indexes 1 to 3 in the same way.
                    Global.DataLogDurationSec[0] = Buffer;
                    // End time is rebuilt from the stored start time, not from the previous end
                    // time, so repeated changes do not add up. Example: start 10:00:00 with 1 h,
                    // 30 m, 15 s gives 11:30:15.
                    Global.DataLogEndTime[0] = Global.DataLogStartTime[0].AddHours(Global.DataLogDurationHour[0]);
                    Global.DataLogEndTime[0] = Global.DataLogEndTime[0].AddMinutes(Global.DataLogDurationMin[0]);
                    // Seconds are added last, after hours and minutes; DateTime carries any
                    // overflow into the larger units, so 23:59:50 plus 15 s rolls to the next day.
                    Global.DataLogEndTime[0] = Global.DataLogEndTime[0].AddSeconds(Global.DataLogDurationSec[0]);

                    // Shows the scan-end summary in the tool strip as the radio button text
                    // followed by, for example, " (1 h 30 m 15 s)"; the en-US culture fixes how
                    // the numbers are formatted whatever the system culture is.
                    ScanEndMethodtoolStripLabel.Text = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " s)";
                    // Stores the same summary in the shared array, so other code reading index 0
                    // sees what the label shows.
                    Global.ScanEndMethodString[0] = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " s)";
                }
                else
                {
                    // This message is in English only, unlike the catch branches below, which
                    // follow Global.Languare.
                    String msg = "Input Range is  0 ~ 59";
                    MessageBox.Show(msg, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Invoke runs FormTopMost on the form's UI thread and waits for it, first with
                    // true and then with false, after the message box closes.
                    Invoke(new FormTopMostHandler(FormTopMost), true);
                    Invoke(new FormTopMostHandler(FormTopMost), false);

                    // Puts back the last accepted seconds. If that differs from what is shown,
                    // ValueChanged fires again, and since the stored value is within 0 to 59 it
                    // takes the accepting branch.
                    ScanEndDurationSec1NumericUpDown.Value = Global.DataLogDurationSec[0];
                    // Rebuilt from the stored parts, so the label keeps showing the last accepted
                    // duration, not the rejected one.
                    ScanEndMethodtoolStripLabel.Text = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " s)";
                    Global.ScanEndMethodString[0] = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " s)";
                }
            }
            catch (FormatException)
            {
                // Global.Languare picks the text: 1 and 2 show the same conversion-failure message
                // in Traditional and Simplified Chinese characters, and any other value falls back
                // to English.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // Same FormTopMost true-then-false pair as in the range branch, run after the user
                // closes the error box.
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);

                // As in the range branch, restoring the stored seconds leaves
                // Global.DataLogDurationSec[0] and DataLogEndTime[0] unchanged by the failed
                // input.
                ScanEndDurationSec1NumericUpDown.Value = Global.DataLogDurationSec[0];
                ScanEndMethodtoolStripLabel.Text = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " s)";
                Global.ScanEndMethodString[0] = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " s)";
            }
            catch (Exception Ex)
            {
                // Any other exception shows its own Message, with only the caption chosen by
                // Global.Languare.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(Ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(Ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(Ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);

                // The recovery steps match the FormatException branch, so every failure path ends
                // with the control, label and shared string back on the stored values.
                ScanEndDurationSec1NumericUpDown.Value = Global.DataLogDurationSec[0];
                ScanEndMethodtoolStripLabel.Text = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " s)";
                Global.ScanEndMethodString[0] = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " s)";
            }
        }
        //---------- ScanEndDurationSec2NumericUpDown valueChanga event function --------
        private void ScanEndDurationSec2NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Editor set 2 uses index 1 in every Global array; apart from the index and controls,
            // the checks match set 1.
            int Buffer = 0;
            try
            {
                // Same truncating decimal-to-int cast as set 1.
                Buffer = (int)ScanEndDurationSec2NumericUpDown.Value;
                // Values from 0 to 59 are accepted; anything else goes to the reset branch.
                if ((Buffer >= 0) && (Buffer <= 59))
                {
                    // Stored before the end time is rebuilt, because the AddSeconds step below
                    // reads it back from the array.
                    Global.DataLogDurationSec[1] = Buffer;
                    // End time is again derived from start time plus hours, minutes and seconds,
                    // each taken from index 1.
                    Global.DataLogEndTime[1] = Global.DataLogStartTime[1].AddHours(Global.DataLogDurationHour[1]);
                    Global.DataLogEndTime[1] = Global.DataLogEndTime[1].AddMinutes(Global.DataLogDurationMin[1]);
                    Global.DataLogEndTime[1] = Global.DataLogEndTime[1].AddSeconds(Global.DataLogDurationSec[1]);

                    // Only the shared summary string is rebuilt here; the tool strip label is left
                    // as it is, unlike the index 0 handler.
                    Global.ScanEndMethodString[1] = ScanEndDuration2RadioButton.Text + " (" + Global.DataLogDurationHour[1].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " h " + Global.DataLogDurationMin[1].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " m " + Global.DataLogDurationSec[1].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " s)";
                }
                else
                {
                    // Fixed English range message, shown whatever Global.Languare holds.
                    String msg = "Input Range is  0 ~ 59";
                    MessageBox.Show(msg, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // FormTopMost is called through Invoke with true and then false after the box
                    // closes, as in every error branch in this file.
                    Invoke(new FormTopMostHandler(FormTopMost), true);
                    Invoke(new FormTopMostHandler(FormTopMost), false);
                    // Resets the control to the last accepted seconds for index 1; a changed Value
                    // raises ValueChanged again and that call accepts it.
                    ScanEndDurationSec2NumericUpDown.Value = Global.DataLogDurationSec[1];
                    Global.ScanEndMethodString[1] = ScanEndDuration2RadioButton.Text + " (" + Global.DataLogDurationHour[1].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " h " + Global.DataLogDurationMin[1].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " m " + Global.DataLogDurationSec[1].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " s)";
                }
            }
            catch (FormatException)
            {
                // Caption and text follow Global.Languare, with English as the default for any
                // value other than 1 or 2.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
                // Restores the stored seconds so the control matches Global.DataLogDurationSec[1]
                // after a failed conversion.
                ScanEndDurationSec2NumericUpDown.Value = Global.DataLogDurationSec[1];
                Global.ScanEndMethodString[1] = ScanEndDuration2RadioButton.Text + " (" + Global.DataLogDurationHour[1].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " h " + Global.DataLogDurationMin[1].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " m " + Global.DataLogDurationSec[1].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " s)";
            }
            catch (Exception Ex)
            {
                // Unexpected errors show the exception's own message under a caption chosen by
                // Global.Languare.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(Ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(Ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(Ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
                // Rolls the control and shared summary back to the stored values for index 1, as
                // the other error paths do.
                ScanEndDurationSec2NumericUpDown.Value = Global.DataLogDurationSec[1];
                Global.ScanEndMethodString[1] = ScanEndDuration2RadioButton.Text + " (" + Global.DataLogDurationHour[1].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " h " + Global.DataLogDurationMin[1].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " m " + Global.DataLogDurationSec[1].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " s)";
            }
        }
        //---------- ScanEndDurationSec3NumericUpDown valueChanga event function --------
        private void ScanEndDurationSec3NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Editor set 3 works on index 2 of the shared arrays.
            int Buffer = 0;
            try
            {
                // Fractions are dropped by the cast, as in the other sets.
                Buffer = (int)ScanEndDurationSec3NumericUpDown.Value;
                if ((Buffer >= 0) && (Buffer <= 59))
                {
                    // Accepted seconds for set 3; hours and minutes for index 2 come from Global
                    // and are not changed here.
                    Global.DataLogDurationSec[2] = Buffer;
                    // End time for index 2 is rebuilt in the same hours, minutes, seconds order
                    // from the stored start time.
                    Global.DataLogEndTime[2] = Global.DataLogStartTime[2].AddHours(Global.DataLogDurationHour[2]);
                    Global.DataLogEndTime[2] = Global.DataLogEndTime[2].AddMinutes(Global.DataLogDurationMin[2]);
                    Global.DataLogEndTime[2] = Global.DataLogEndTime[2].AddSeconds(Global.DataLogDurationSec[2]);

                    // Summary for index 2 goes only to the shared array, not to the tool strip
                    // label.
                    Global.ScanEndMethodString[2] = ScanEndDuration3RadioButton.Text + " (" + Global.DataLogDurationHour[2].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " h " + Global.DataLogDurationMin[2].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " m " + Global.DataLogDurationSec[2].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " s)";
                }
                else
                {
                    // Out-of-range input is rejected with the English-only range message.
                    String msg = "Input Range is  0 ~ 59";
                    MessageBox.Show(msg, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Invoke(new FormTopMostHandler(FormTopMost), true);
                    Invoke(new FormTopMostHandler(FormTopMost), false);
                    // Setting the control back to the stored value can trigger one more
                    // ValueChanged, which then succeeds with an in-range number.
                    ScanEndDurationSec3NumericUpDown.Value = Global.DataLogDurationSec[2];
                    Global.ScanEndMethodString[2] = ScanEndDuration3RadioButton.Text + " (" + Global.DataLogDurationHour[2].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " h " + Global.DataLogDurationMin[2].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " m " + Global.DataLogDurationSec[2].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " s)";
                }
            }
            catch (FormatException)
            {
                // Localized conversion-failure message, picked by Global.Languare.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
                // Restores index 2's last accepted seconds after a conversion failure.
                ScanEndDurationSec3NumericUpDown.Value = Global.DataLogDurationSec[2];
                Global.ScanEndMethodString[2] = ScanEndDuration3RadioButton.Text + " (" + Global.DataLogDurationHour[2].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " h " + Global.DataLogDurationMin[2].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " m " + Global.DataLogDurationSec[2].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " s)";
            }
            catch (Exception Ex)
            {
                // Any other exception is reported by its Message text.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(Ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(Ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(Ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
                // Same rollback for index 2 as the FormatException branch.
                ScanEndDurationSec3NumericUpDown.Value = Global.DataLogDurationSec[2];
                Global.ScanEndMethodString[2] = ScanEndDuration3RadioButton.Text + " (" + Global.DataLogDurationHour[2].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " h " + Global.DataLogDurationMin[2].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " m " + Global.DataLogDurationSec[2].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " s)";
            }
        }
        //---------- ScanEndDurationSec4NumericUpDown valueChanga event function --------
        private void ScanEndDurationSec4NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Editor set 4 works on index 3, the last of the four sets handled here.
            int Buffer = 0;
            try
            {
                // Whole seconds only; the cast truncates any fraction.
                Buffer = (int)ScanEndDurationSec4NumericUpDown.Value;
                if ((Buffer >= 0) && (Buffer <= 59))
                {
                    // Stored first, so the end-time steps below use the new seconds.
                    Global.DataLogDurationSec[3] = Buffer;
                    // End time for index 3 is computed from its start time plus the stored hours,
                    // minutes and seconds.
                    Global.DataLogEndTime[3] = Global.DataLogStartTime[3].AddHours(Global.DataLogDurationHour[3]);
                    Global.DataLogEndTime[3] = Global.DataLogEndTime[3].AddMinutes(Global.DataLogDurationMin[3]);
                    Global.DataLogEndTime[3] = Global.DataLogEndTime[3].AddSeconds(Global.DataLogDurationSec[3]);

                    // Rebuilds only the shared summary for index 3; the tool strip label is not
                    // touched.
                    Global.ScanEndMethodString[3] = ScanEndDuration4RadioButton.Text + " (" + Global.DataLogDurationHour[3].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " h " + Global.DataLogDurationMin[3].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " m " + Global.DataLogDurationSec[3].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " s)";
                }
                else
                {
                    // English-only range message, as in the other sets.
                    String msg = "Input Range is  0 ~ 59";
                    MessageBox.Show(msg, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Invoke(new FormTopMostHandler(FormTopMost), true);
                    Invoke(new FormTopMostHandler(FormTopMost), false);
                    // Puts back the last accepted seconds for index 3; Global is left as it was.
                    ScanEndDurationSec4NumericUpDown.Value = Global.DataLogDurationSec[3];
                    Global.ScanEndMethodString[3] = ScanEndDuration4RadioButton.Text + " (" + Global.DataLogDurationHour[3].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " h " + Global.DataLogDurationMin[3].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " m " + Global.DataLogDurationSec[3].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " s)";
                }
            }
            catch (FormatException)
            {
                // Caption and message follow Global.Languare, with English as the default.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
                // After a conversion failure the control is returned to the stored seconds for
                // index 3.
                ScanEndDurationSec4NumericUpDown.Value = Global.DataLogDurationSec[3];
                Global.ScanEndMethodString[3] = ScanEndDuration4RadioButton.Text + " (" + Global.DataLogDurationHour[3].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " h " + Global.DataLogDurationMin[3].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " m " + Global.DataLogDurationSec[3].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " s)";
            }
            catch (Exception Ex)
            {
                // Other exceptions show their own message text.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(Ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(Ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(Ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
                // Rollback for index 3 matches the other error branches.
                ScanEndDurationSec4NumericUpDown.Value = Global.DataLogDurationSec[3];
                Global.ScanEndMethodString[3] = ScanEndDuration4RadioButton.Text + " (" + Global.DataLogDurationHour[3].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " h " + Global.DataLogDurationMin[3].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " m " + Global.DataLogDurationSec[3].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " s)";
            }
        }
        //---------- ScanEndDurationSec1NumericUpDown Leave event fuction ---------------
        private void ScanEndDurationSec1NumericUpDown_Leave(object sender, EventArgs e)
        {
            // On leaving the field, the control is set back to the stored seconds, so a value that
            // never passed the ValueChanged check is not left on screen. The label and shared
            // string for index 0 are then rebuilt from Global.
            ScanEndDurationSec1NumericUpDown.Value = Global.DataLogDurationSec[0];
            ScanEndMethodtoolStripLabel.Text = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " s)";
            Global.ScanEndMethodString[0] = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " s)";
        }
        //---------- ScanEndDurationSec2NumericUpDown Leave event fuction ---------------
        private void ScanEndDurationSec2NumericUpDown_Leave(object sender, EventArgs e)
        {
            // Same resync for index 1; only the shared summary string is rebuilt, with no label
            // update.
            ScanEndDurationSec2NumericUpDown.Value = Global.DataLogDurationSec[1];
            Global.ScanEndMethodString[1] = ScanEndDuration2RadioButton.Text + " (" + Global.DataLogDurationHour[1].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " h " + Global.DataLogDurationMin[1].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " m " + Global.DataLogDurationSec[1].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " s)";
        }
        //---------- ScanEndDurationSec3NumericUpDown Leave event fuction ---------------
        private void ScanEndDurationSec3NumericUpDown_Leave(object sender, EventArgs e)
        {
            // Resyncs control 3 and the shared summary for index 2 with the stored duration parts.
            ScanEndDurationSec3NumericUpDown.Value = Global.DataLogDurationSec[2];
            Global.ScanEndMethodString[2] = ScanEndDuration3RadioButton.Text + " (" + Global.DataLogDurationHour[2].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " h " + Global.DataLogDurationMin[2].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " m " + Global.DataLogDurationSec[2].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " s)";
        }
        //---------- ScanEndDurationSec4NumericUpDown Leave event fuction ---------------
        private void ScanEndDurationSec4NumericUpDown_Leave(object sender, EventArgs e)
        {
            // Resyncs control 4 and the shared summary for index 3; like sets 2 and 3, it does not
            // update the tool strip label.
            ScanEndDurationSec4NumericUpDown.Value = Global.DataLogDurationSec[3];
            Global.ScanEndMethodString[3] = ScanEndDuration4RadioButton.Text + " (" + Global.DataLogDurationHour[3].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " h " + Global.DataLogDurationMin[3].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " m " + Global.DataLogDurationSec[3].ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " s)";
        }
        #endregion
    }

}
