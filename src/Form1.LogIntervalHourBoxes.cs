/*
 * Validates and stores the hour and minute parts of each channel's data-logging interval as they
 * are entered in NumericUpDown boxes, and keeps the shared Global arrays, the boxes and the
 * display text in step. Each ValueChanged handler range-checks its box and writes the value into
 * the Global array slot for its channel, where box suffix n maps to index n-1. It then calls the
 * matching ChangeDataLogIntervalN(1), refills all four of that channel's boxes from the arrays and
 * rebuilds Global.ScanIntervalString. Input that is out of range or throws shows an error, passes
 * true and then false to FormTopMost, and puts the box back to the stored value. The Leave
 * handlers rebuild the text from the stored values when focus moves away, and channel 1 also
 * copies that text into ScanIntervaltoolStripLabel.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Handles hour edits for the third channel, which uses array index 2. It accepts 0 to 99
        /// inclusive. A rejected value leaves Global.DataLogIntervalHour[2] unchanged and the box
        /// is restored from it, so the array holds the accepted value and the box only proposes
        /// one.
        /// </summary>
        private void LogIntervalHour3NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Starts at 0 and is overwritten before it is read; it holds the cast value so the
            // range check reads it only once.
            int LogHourtmp = 0;
            try
            {
                // NumericUpDown.Value is a decimal, and the explicit int cast truncates toward
                // zero, so a box showing 2.7 would be tested and stored as 2.
                LogHourtmp = (int)LogIntervalHour3NumericUpDown.Value;
                // Both bounds are inclusive: 0 and 99 pass, while 100 or -1 go to the else branch.
                if ((LogHourtmp <= 99) && (LogHourtmp >= 0))
                {
                    // The new hour is written into the shared array before
                    // ChangeDataLogInterval3(1) runs, so that call and the refill below both see
                    // it. The minute, second and millisecond slots keep their earlier values.
                    Global.DataLogIntervalHour[2] = LogHourtmp;

                    //Change the Data Collection Interval
                    ChangeDataLogInterval3(1);

                    // Refills all four boxes from the arrays after the interval change, so the
                    // boxes show whatever stored parts ChangeDataLogInterval3 leaves behind.
                    // Writing a Value equal to the current one raises no ValueChanged, but writing
                    // a different one does, and that re-enters the matching handler.
                    LogIntervalHour3NumericUpDown.Value = Global.DataLogIntervalHour[2];
                    LogIntervalMin3NumericUpDown.Value = Global.DataLogIntervalMin[2];
                    LogIntervalSec3NumericUpDown.Value = Global.DataLogIntervalSec[2];
                    LogIntervalms3NumericUpDown.Value = Global.DataLogIntervalms[2];
                    // Builds the display text as hours " h " minutes " m " seconds "."
                    // milliseconds " s", with en-US formatting so the digits do not depend on the
                    // machine's culture. The "000" format pads milliseconds to three digits: hour
                    // 1, minute 5, second 7 and ms 42 give "1 h 5 m 7.042 s".
                    Global.ScanIntervalString[2] = Global.DataLogIntervalHour[2].ToString(new System.Globalization.CultureInfo("en-US")) + " h " +
                                                      Global.DataLogIntervalMin[2].ToString(new System.Globalization.CultureInfo("en-US")) + " m " +
                                                      Global.DataLogIntervalSec[2].ToString(new System.Globalization.CultureInfo("en-US")) + "." + Global.DataLogIntervalms[2].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
                }
                else
                {
                    // The range message is shown in English only, whatever Global.Languare holds,
                    // unlike the two catch blocks below.
                    string s = "Input Range is  0 ~ 99";
                    MessageBox.Show(s, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // FormTopMost is called through Invoke, which runs it synchronously on the
                    // thread that owns the form. It receives true and then false, so the second
                    // call sets the final state.
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

                    // Puts the box back to the last accepted hour, which is still in the array, so
                    // no other slot changes.
                    LogIntervalHour3NumericUpDown.Value = Global.DataLogIntervalHour[2];
                    // The text is rebuilt from the unchanged arrays, so it matches what was stored
                    // before the rejected edit.
                    Global.ScanIntervalString[2] = Global.DataLogIntervalHour[2].ToString(new System.Globalization.CultureInfo("en-US")) + " h " +
                                                      Global.DataLogIntervalMin[2].ToString(new System.Globalization.CultureInfo("en-US")) + " m " +
                                                      Global.DataLogIntervalSec[2].ToString(new System.Globalization.CultureInfo("en-US")) + "." + Global.DataLogIntervalms[2].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
                    // Leaves the handler with the hour slot as it was before the edit.
                    return;
                }
            }
            catch (FormatException)
            {
                // Picks the message text and caption by Global.Languare. English and any unlisted
                // value share the default branch, while TW and China each get their own text and
                // caption.
                switch (Global.Languare)
                {
                    case (int)Global.LanguareList.English:
                    default:
                        MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguareList.TW:
                        MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguareList.China:
                        MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                // Recovers the same way as the range branch: FormTopMost gets true then false, the
                // box is restored from the stored hour and the text is rebuilt.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                LogIntervalHour3NumericUpDown.Value = Global.DataLogIntervalHour[2];
                Global.ScanIntervalString[2] = Global.DataLogIntervalHour[2].ToString(new System.Globalization.CultureInfo("en-US")) + " h " +
                                                  Global.DataLogIntervalMin[2].ToString(new System.Globalization.CultureInfo("en-US")) + " m " +
                                                  Global.DataLogIntervalSec[2].ToString(new System.Globalization.CultureInfo("en-US")) +  "." + Global.DataLogIntervalms[2].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";

            }
            catch (Exception ex)
            {
                // Catches anything else thrown in the try block, including exceptions from
                // ChangeDataLogInterval3. It also catches a Value set outside a box's Minimum or
                // Maximum, which NumericUpDown rejects with ArgumentOutOfRangeException. The
                // exception's own message is shown, and only the caption is localized.
                switch (Global.Languare)
                {
                    case (int)Global.LanguareList.English:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguareList.TW:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguareList.China:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                LogIntervalHour3NumericUpDown.Value = Global.DataLogIntervalHour[2];
                Global.ScanIntervalString[2] = Global.DataLogIntervalHour[2].ToString(new System.Globalization.CultureInfo("en-US")) + " h " +
                                                  Global.DataLogIntervalMin[2].ToString(new System.Globalization.CultureInfo("en-US")) + " m " +
                                                  Global.DataLogIntervalSec[2].ToString(new System.Globalization.CultureInfo("en-US")) + "." + Global.DataLogIntervalms[2].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";

            }
        }

        /// <summary>
        /// Follows the same flow as the third-channel handler, applied to the fourth channel: index
        /// 3, the LogInterval*4 boxes and ChangeDataLogInterval4(1).
        /// </summary>
        private void LogIntervalHour4NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int LogHourtmp = 0;
            try
            {
                LogHourtmp = (int)LogIntervalHour4NumericUpDown.Value;
                // Uses the same inclusive 0 to 99 window. For example, 99 is stored, while 100 is
                // rejected with the English range message.
                if ((LogHourtmp <= 99) && (LogHourtmp >= 0))
                {
                    // Stored before ChangeDataLogInterval4(1), so the shared array already holds
                    // the new hour when that call runs.
                    Global.DataLogIntervalHour[3] = LogHourtmp;

                    //Change the Data Collection Interval
                    ChangeDataLogInterval4(1);

                    // The boxes are refilled after the interval change, so they show the stored
                    // parts that call leaves behind. A differing Value raises that box's
                    // ValueChanged again.
                    LogIntervalHour4NumericUpDown.Value = Global.DataLogIntervalHour[3];
                    LogIntervalMin4NumericUpDown.Value = Global.DataLogIntervalMin[3];
                    LogIntervalSec4NumericUpDown.Value = Global.DataLogIntervalSec[3];
                    LogIntervalms4NumericUpDown.Value = Global.DataLogIntervalms[3];
                    // Uses the same text format as channel 3: hour 0, minute 0, second 1 and ms 5
                    // give "0 h 0 m 1.005 s".
                    Global.ScanIntervalString[3] = Global.DataLogIntervalHour[3].ToString(new System.Globalization.CultureInfo("en-US")) + " h " +
                                                      Global.DataLogIntervalMin[3].ToString(new System.Globalization.CultureInfo("en-US")) + " m " +
                                                      Global.DataLogIntervalSec[3].ToString(new System.Globalization.CultureInfo("en-US")) + "." + Global.DataLogIntervalms[3].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
                }
                else
                {
                    string s = "Input Range is  0 ~ 99";
                    MessageBox.Show(s, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // Passes true then false through Invoke, synchronously on the form's thread,
                    // before the box is reset.
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    // Restores only the hour box. The other three channel-4 boxes are not touched
                    // on this path.
                    LogIntervalHour4NumericUpDown.Value = Global.DataLogIntervalHour[3];
                    Global.ScanIntervalString[3] = Global.DataLogIntervalHour[3].ToString(new System.Globalization.CultureInfo("en-US")) + " h " +
                                                      Global.DataLogIntervalMin[3].ToString(new System.Globalization.CultureInfo("en-US")) + " m " +
                                                      Global.DataLogIntervalSec[3].ToString(new System.Globalization.CultureInfo("en-US")) + "." + Global.DataLogIntervalms[3].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
                    return;
                }
            }
            catch (FormatException)
            {
                // Localizes the text by Global.Languare, with English as the default for unlisted
                // values.
                switch (Global.Languare)
                {
                    case (int)Global.LanguareList.English:
                    default:
                        MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguareList.TW:
                        MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguareList.China:
                        MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                // Restores the box and text from the stored hour, so a FormatException leaves
                // Global.DataLogIntervalHour[3] as it was unless the value had already been
                // stored.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                LogIntervalHour4NumericUpDown.Value = Global.DataLogIntervalHour[3];
                Global.ScanIntervalString[3] = Global.DataLogIntervalHour[3].ToString(new System.Globalization.CultureInfo("en-US")) + " h " +
                                                  Global.DataLogIntervalMin[3].ToString(new System.Globalization.CultureInfo("en-US")) + " m " +
                                                  Global.DataLogIntervalSec[3].ToString(new System.Globalization.CultureInfo("en-US")) +  "." + Global.DataLogIntervalms[3].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";

            }
            catch (Exception ex)
            {
                // Shows the exception's own message with a localized caption, then restores from
                // the array the same way as the other failure paths.
                switch (Global.Languare)
                {
                    case (int)Global.LanguareList.English:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguareList.TW:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguareList.China:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                LogIntervalHour4NumericUpDown.Value = Global.DataLogIntervalHour[3];
                Global.ScanIntervalString[3] = Global.DataLogIntervalHour[3].ToString(new System.Globalization.CultureInfo("en-US")) + " h " +
                                                  Global.DataLogIntervalMin[3].ToString(new System.Globalization.CultureInfo("en-US")) + " m " +
                                                  Global.DataLogIntervalSec[3].ToString(new System.Globalization.CultureInfo("en-US")) + "." + Global.DataLogIntervalms[3].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";

            }
        }

        /// <summary>
        /// Runs when focus leaves the channel-1 hour box. It puts the stored hour back into the
        /// box, dropping any displayed value that was not accepted, and refreshes both the toolbar
        /// label and the shared string. This handler does no range check and never writes the
        /// array.
        /// </summary>
        private void LogIntervalHour1NumericUpDown_Leave(object sender, EventArgs e)
        {
            
            LogIntervalHour1NumericUpDown.Value =  Global.DataLogIntervalHour[0];
            // Channel 1 is the only channel whose text this file also copies into
            // ScanIntervaltoolStripLabel. The same string is built twice, once for the label and
            // once for Global.ScanIntervalString[0].
            ScanIntervaltoolStripLabel.Text = Global.DataLogIntervalHour[0].ToString(new System.Globalization.CultureInfo("en-US")) + " h " +
                                              Global.DataLogIntervalMin[0].ToString(new System.Globalization.CultureInfo("en-US")) + " m " +
                                              Global.DataLogIntervalSec[0].ToString(new System.Globalization.CultureInfo("en-US")) + "." + Global.DataLogIntervalms[0].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
            Global.ScanIntervalString[0] = Global.DataLogIntervalHour[0].ToString(new System.Globalization.CultureInfo("en-US")) + " h " +
                                              Global.DataLogIntervalMin[0].ToString(new System.Globalization.CultureInfo("en-US")) + " m " +
                                              Global.DataLogIntervalSec[0].ToString(new System.Globalization.CultureInfo("en-US")) + "." + Global.DataLogIntervalms[0].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
        }

        /// <summary>
        /// Works like the channel-1 Leave handler without the toolbar label: it resets the box from
        /// the stored hour and rebuilds Global.ScanIntervalString[1].
        /// </summary>
        private void LogIntervalHour2NumericUpDown_Leave(object sender, EventArgs e)
        {
     
            LogIntervalHour2NumericUpDown.Value = Global.DataLogIntervalHour[1];
            Global.ScanIntervalString[1] = Global.DataLogIntervalHour[1].ToString(new System.Globalization.CultureInfo("en-US")) + " h " +
                                              Global.DataLogIntervalMin[1].ToString(new System.Globalization.CultureInfo("en-US")) + " m " +
                                              Global.DataLogIntervalSec[1].ToString(new System.Globalization.CultureInfo("en-US")) + "." + Global.DataLogIntervalms[1].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
        }

        /// <summary>
        /// Resets the channel-3 hour box from index 2 and rebuilds its text, so leaving the box
        /// never keeps an unaccepted value on screen.
        /// </summary>
        private void LogIntervalHour3NumericUpDown_Leave(object sender, EventArgs e)
        {
            
            LogIntervalHour3NumericUpDown.Value = Global.DataLogIntervalHour[2];
            Global.ScanIntervalString[2] = Global.DataLogIntervalHour[2].ToString(new System.Globalization.CultureInfo("en-US")) + " h " +
                                              Global.DataLogIntervalMin[2].ToString(new System.Globalization.CultureInfo("en-US")) + " m " +
                                              Global.DataLogIntervalSec[2].ToString(new System.Globalization.CultureInfo("en-US")) + "." + Global.DataLogIntervalms[2].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
        }

        /// <summary>
        /// Resets the channel-4 hour box from index 3 and rebuilds its text from all four stored
        /// parts.
        /// </summary>
        private void LogIntervalHour4NumericUpDown_Leave(object sender, EventArgs e)
        {
            LogIntervalHour4NumericUpDown.Value = Global.DataLogIntervalHour[3];
            Global.ScanIntervalString[3] = Global.DataLogIntervalHour[3].ToString(new System.Globalization.CultureInfo("en-US")) + " h " +
                                              Global.DataLogIntervalMin[3].ToString(new System.Globalization.CultureInfo("en-US")) + " m " +
                                              Global.DataLogIntervalSec[3].ToString(new System.Globalization.CultureInfo("en-US")) + "." + Global.DataLogIntervalms[3].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
        }

        /// <summary>
        /// Handles minute edits for channel 1 (index 0), accepting 0 to 59. On success and on each
        /// of the three failure paths it also refreshes ScanIntervaltoolStripLabel, so the label
        /// follows the stored interval.
        /// </summary>
        private void LogIntervalMin1NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int LogMintmp = 0;
            try
            {
                // The decimal-to-int cast truncates, so 30.9 would be checked and stored as 30.
                LogMintmp = (int)LogIntervalMin1NumericUpDown.Value;
                // Bounds are inclusive: 59 is stored and 60 is rejected. Minutes are not carried
                // into hours here.
                if ((LogMintmp <= 59) && (LogMintmp >= 0))
                {
                    // Only the minute slot changes before ChangeDataLogInterval1(1). The hour,
                    // second and millisecond slots keep their stored values.
                    Global.DataLogIntervalMin[0] = LogMintmp;

                    //Change the Data Collection Interval
                    ChangeDataLogInterval1(1);

                    // All four channel-1 boxes are rewritten from the arrays, so any part that
                    // ChangeDataLogInterval1 altered becomes visible. A changed Value raises that
                    // box's ValueChanged again.
                    LogIntervalHour1NumericUpDown.Value = Global.DataLogIntervalHour[0];
                    LogIntervalMin1NumericUpDown.Value = Global.DataLogIntervalMin[0];
                    LogIntervalSec1NumericUpDown.Value = Global.DataLogIntervalSec[0];
                    LogIntervalms1NumericUpDown.Value = Global.DataLogIntervalms[0];
                    // The label and the shared string get identical text. For example, hour 2,
                    // minute 30, second 0 and ms 0 give "2 h 30 m 0.000 s".
                    ScanIntervaltoolStripLabel.Text = Global.DataLogIntervalHour[0].ToString(new System.Globalization.CultureInfo("en-US")) + " h " +
                                                      Global.DataLogIntervalMin[0].ToString(new System.Globalization.CultureInfo("en-US")) + " m " +
                                                      Global.DataLogIntervalSec[0].ToString(new System.Globalization.CultureInfo("en-US")) + "." + Global.DataLogIntervalms[0].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
                    Global.ScanIntervalString[0] = Global.DataLogIntervalHour[0].ToString(new System.Globalization.CultureInfo("en-US")) + " h " +
                                                      Global.DataLogIntervalMin[0].ToString(new System.Globalization.CultureInfo("en-US")) + " m " +
                                                      Global.DataLogIntervalSec[0].ToString(new System.Globalization.CultureInfo("en-US")) + "." + Global.DataLogIntervalms[0].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
                }
                else
                {
                    // Shows an English-only range message that matches the 0 to 59 check above.
                    string s = "Input Range is  0 ~ 59";
                    MessageBox.Show(s, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // FormTopMost is invoked with true and then false on the form's thread before
                    // the box is restored.
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    // Only the minute box is reset; the other three boxes are not touched on this
                    // path.
                    LogIntervalMin1NumericUpDown.Value = Global.DataLogIntervalMin[0];
                    // The label and the shared string are rebuilt from the unchanged arrays, so
                    // both still show the last accepted interval.
                    ScanIntervaltoolStripLabel.Text = Global.DataLogIntervalHour[0].ToString(new System.Globalization.CultureInfo("en-US")) + " h " +
                                                      Global.DataLogIntervalMin[0].ToString(new System.Globalization.CultureInfo("en-US")) + " m " +
                                                      Global.DataLogIntervalSec[0].ToString(new System.Globalization.CultureInfo("en-US")) + "." + Global.DataLogIntervalms[0].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
                    Global.ScanIntervalString[0] = Global.DataLogIntervalHour[0].ToString(new System.Globalization.CultureInfo("en-US")) + " h " +
                                                      Global.DataLogIntervalMin[0].ToString(new System.Globalization.CultureInfo("en-US")) + " m " +
                                                      Global.DataLogIntervalSec[0].ToString(new System.Globalization.CultureInfo("en-US")) + "." + Global.DataLogIntervalms[0].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
                    return;
                }
            }
            catch (FormatException)
            {
                // Localizes the text by Global.Languare; unlisted values fall to the English
                // default.
                switch (Global.Languare)
                {
                    case (int)Global.LanguareList.English:
                    default:
                        MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguareList.TW:
                        MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguareList.China:
                        MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                // Recovers the same way as the range branch: FormTopMost true then false, the
                // minute box reset, and the label and shared string rebuilt.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                LogIntervalMin1NumericUpDown.Value = Global.DataLogIntervalMin[0];
                ScanIntervaltoolStripLabel.Text = Global.DataLogIntervalHour[0].ToString(new System.Globalization.CultureInfo("en-US")) + " h " +
                                                  Global.DataLogIntervalMin[0].ToString(new System.Globalization.CultureInfo("en-US")) + " m " +
                                                  Global.DataLogIntervalSec[0].ToString(new System.Globalization.CultureInfo("en-US")) + "." + Global.DataLogIntervalms[0].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
                Global.ScanIntervalString[0] = Global.DataLogIntervalHour[0].ToString(new System.Globalization.CultureInfo("en-US")) + " h " +
                                                  Global.DataLogIntervalMin[0].ToString(new System.Globalization.CultureInfo("en-US")) + " m " +
                                                  Global.DataLogIntervalSec[0].ToString(new System.Globalization.CultureInfo("en-US")) + "." + Global.DataLogIntervalms[0].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
            }
            catch (Exception ex)
            {
                // Any other exception shows its own message under a localized caption. If it was
                // thrown after the minute was stored, the restore below uses the new minute.
                switch (Global.Languare)
                {
                    case (int)Global.LanguareList.English:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguareList.TW:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguareList.China:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                // Sets the minute box from the array, then rebuilds the label and the string from
                // all four stored parts.
                LogIntervalMin1NumericUpDown.Value = Global.DataLogIntervalMin[0];
                ScanIntervaltoolStripLabel.Text = Global.DataLogIntervalHour[0].ToString(new System.Globalization.CultureInfo("en-US")) + " h " +
                                                  Global.DataLogIntervalMin[0].ToString(new System.Globalization.CultureInfo("en-US")) + " m " +
                                                  Global.DataLogIntervalSec[0].ToString(new System.Globalization.CultureInfo("en-US")) + "." + Global.DataLogIntervalms[0].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
                Global.ScanIntervalString[0] = Global.DataLogIntervalHour[0].ToString(new System.Globalization.CultureInfo("en-US")) + " h " +
                                                  Global.DataLogIntervalMin[0].ToString(new System.Globalization.CultureInfo("en-US")) + " m " +
                                                  Global.DataLogIntervalSec[0].ToString(new System.Globalization.CultureInfo("en-US")) + "." + Global.DataLogIntervalms[0].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
            }
        }

        /// <summary>
        /// Handles minute edits for channel 2 (index 1), with the same 0 to 59 rule and
        /// ChangeDataLogInterval2(1). Unlike channel 1, it updates only
        /// Global.ScanIntervalString[1] and not the toolbar label.
        /// </summary>
        private void LogIntervalMin2NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int LogMintmp = 0;
            try
            {
                LogMintmp = (int)LogIntervalMin2NumericUpDown.Value;
                // 0 and 59 pass, while 60 and -1 go to the else branch.
                if ((LogMintmp <= 59) && (LogMintmp >= 0))
                {
                    // Stored before ChangeDataLogInterval2(1), so that call sees the new minute.
                    Global.DataLogIntervalMin[1] = LogMintmp;

                    //Change the Data Collection Interval
                    ChangeDataLogInterval2(1);

                    // Refills the boxes from the arrays after the change; values that differ raise
                    // ValueChanged on the affected boxes.
                    LogIntervalHour2NumericUpDown.Value = Global.DataLogIntervalHour[1];
                    LogIntervalMin2NumericUpDown.Value = Global.DataLogIntervalMin[1];
                    LogIntervalSec2NumericUpDown.Value = Global.DataLogIntervalSec[1];
                    LogIntervalms2NumericUpDown.Value = Global.DataLogIntervalms[1];
                    // Example: hour 0, minute 59, second 59 and ms 999 give "0 h 59 m 59.999 s".
                    Global.ScanIntervalString[1] = Global.DataLogIntervalHour[1].ToString(new System.Globalization.CultureInfo("en-US")) + " h " +
                                                      Global.DataLogIntervalMin[1].ToString(new System.Globalization.CultureInfo("en-US")) + " m " +
                                                      Global.DataLogIntervalSec[1].ToString(new System.Globalization.CultureInfo("en-US")) + "." + Global.DataLogIntervalms[1].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
                }
                else
                {
                    // The range message is in English only, whatever language is selected.
                    string s = "Input Range is  0 ~ 59";
                    MessageBox.Show(s, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // Passes true then false to FormTopMost through Invoke.
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    // Restores only the minute box from Global.DataLogIntervalMin[1].
                    LogIntervalMin2NumericUpDown.Value = Global.DataLogIntervalMin[1];
                    Global.ScanIntervalString[1] = Global.DataLogIntervalHour[1].ToString(new System.Globalization.CultureInfo("en-US")) + " h " +
                                                      Global.DataLogIntervalMin[1].ToString(new System.Globalization.CultureInfo("en-US")) + " m " +
                                                      Global.DataLogIntervalSec[1].ToString(new System.Globalization.CultureInfo("en-US")) + "." + Global.DataLogIntervalms[1].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
                    return;
                }
            }
            catch (FormatException)
            {
                // Localizes the text; the default branch is English.
                switch (Global.Languare)
                {
                    case (int)Global.LanguareList.English:
                    default:
                        MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguareList.TW:
                        MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguareList.China:
                        MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                // Restores the same way: FormTopMost toggled, the minute box reset and the string
                // rebuilt.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                LogIntervalMin2NumericUpDown.Value = Global.DataLogIntervalMin[1];
                Global.ScanIntervalString[1] = Global.DataLogIntervalHour[1].ToString(new System.Globalization.CultureInfo("en-US")) + " h " +
                                                  Global.DataLogIntervalMin[1].ToString(new System.Globalization.CultureInfo("en-US")) + " m " +
                                                  Global.DataLogIntervalSec[1].ToString(new System.Globalization.CultureInfo("en-US")) + "." + Global.DataLogIntervalms[1].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
            }
            catch (Exception ex)
            {
                // Any other exception shows its own message with a localized caption.
                switch (Global.Languare)
                {
                    case (int)Global.LanguareList.English:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguareList.TW:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguareList.China:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                // Restores the box and the string from whatever the array holds at this point.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                LogIntervalMin2NumericUpDown.Value = Global.DataLogIntervalMin[1];
                Global.ScanIntervalString[1] = Global.DataLogIntervalHour[1].ToString(new System.Globalization.CultureInfo("en-US")) + " h " +
                                                  Global.DataLogIntervalMin[1].ToString(new System.Globalization.CultureInfo("en-US")) + " m " +
                                                  Global.DataLogIntervalSec[1].ToString(new System.Globalization.CultureInfo("en-US")) + "." + Global.DataLogIntervalms[1].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
            }
        }
    }
}
