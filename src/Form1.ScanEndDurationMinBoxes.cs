/*
 * Keeps the minute part of four separate logging-duration slots, indexed 0 to 3, in step with four
 * minute NumericUpDown controls. Each ValueChanged handler checks the new value's range and stores
 * it in Global.DataLogDurationMin. It then rebuilds Global.DataLogEndTime from that slot's start
 * time plus its hour, minute and second parts, and regenerates Global.ScanEndMethodString for the
 * slot. Out-of-range or failing input is reported in a message box, and the control is rolled back
 * to the last stored minute count, so the Global arrays stay the reference values. The Leave
 * handlers repeat that rollback when focus moves away, and only slot 0 also writes
 * ScanEndMethodtoolStripLabel.
 */
using DAQ_Data_Logger.Properties;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.VisaNS;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Handles slot 0 and is the only minute handler that also mirrors the summary into
        /// ScanEndMethodtoolStripLabel. The rollback paths below assign the control's Value, and a
        /// NumericUpDown raises ValueChanged again when an assigned Value differs from the current
        /// one. That nested call re-applies the stored count and recomputes the same end time and
        /// text.
        /// </summary>
        private void ScanEndDurationMin1NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int tmp = 0;
            try
            {
                // Casting the decimal Value to int truncates toward zero, so 12.7 becomes 12 and
                // -0.4 becomes 0, which then passes the range check below.
                tmp = (int)ScanEndDurationMin1NumericUpDown.Value;
                // Only whole minutes from 0 to 59 are accepted here; a value such as 75 is
                // rejected rather than carried over into the hour part.
                if (tmp >= 0 && tmp <= 59)
                {
                    Global.DataLogDurationMin[0] = tmp;
                    // The end time is rebuilt from the start time on every change rather than
                    // adjusted from its previous value, so repeated edits never accumulate.
                    // Example: start 10:00:00 with 1 h, 30 m and 15 s gives 10:00:00 + 1 h =
                    // 11:00:00, then 11:30:00, then 11:30:15.
                    Global.DataLogEndTime[0] = Global.DataLogStartTime[0].AddHours(Global.DataLogDurationHour[0]);
                    Global.DataLogEndTime[0] = Global.DataLogEndTime[0].AddMinutes(Global.DataLogDurationMin[0]);
                    Global.DataLogEndTime[0] = Global.DataLogEndTime[0].AddSeconds(Global.DataLogDurationSec[0]);
                    // The summary is the radio button's caption followed by the three parts, as in
                    // " (1 h 30 m 15 s)". The numbers are formatted with the en-US culture, so the
                    // text does not follow the machine's regional settings.
                    ScanEndMethodtoolStripLabel.Text = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(new CultureInfo("en-US")) + " s)";
                    // The same text is also stored in the shared Global array for slot 0,
                    // separately from the label, so both must be rebuilt whenever any of the three
                    // parts changes.
                    Global.ScanEndMethodString[0] = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(new CultureInfo("en-US")) + " s)";
                }
                else
                {
                    // The range message and its caption are English only, unlike the catch blocks
                    // below, which choose their text by Global.Languare.
                    String Msg = "Input Range is " + " 0 ~ 59";
                    MessageBox.Show(Msg, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // After the dialog closes, FormTopMost is invoked with true and then with
                    // false, in that order. Invoke runs each call on the form's own thread and
                    // waits for it to finish before the next line runs.
                    this.Invoke(new FormTopMostHandler(FormTopMost), true);  //  on
                    this.Invoke(new FormTopMostHandler(FormTopMost), false); //  off
                    // Rolls the control back to the last accepted minute count. The rejected value
                    // was never written to the Global array, so the end time stays as it was and
                    // the rebuilt text matches the stored parts.
                    ScanEndDurationMin1NumericUpDown.Value = Global.DataLogDurationMin[0];
                    ScanEndMethodtoolStripLabel.Text = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(new CultureInfo("en-US")) + " s)";
                    Global.ScanEndMethodString[0] = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(new CultureInfo("en-US")) + " s)";
                    return;
                }
            }
            catch (FormatException)
            {
                // A FormatException gets a fixed "cannot convert" message chosen by
                // Global.Languare. Any value that matches neither Chinese case, English included,
                // falls through to the English default.
                switch (Global.Languare)
                {
                    case (int)Global.LanguareType.eTraditionalChinese: { MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;}
                    case (int)Global.LanguareType.eSimpleChinese: { MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;}
                    case (int)Global.LanguareType.eEnglish_US:
                    default: { MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;}
                }

                // Every catch path repeats the same rollback as the range check, so whatever
                // failed, the control, label and stored summary again show the stored state.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);  //  on
                this.Invoke(new FormTopMostHandler(FormTopMost), false); //  off
                // If the exception was thrown after DataLogDurationMin[0] was already written,
                // this restores the new stored value, not the one before the edit.
                ScanEndDurationMin1NumericUpDown.Value = Global.DataLogDurationMin[0];
                ScanEndMethodtoolStripLabel.Text = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(new CultureInfo("en-US")) + " s)";
                Global.ScanEndMethodString[0] = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(new CultureInfo("en-US")) + " s)";
                return;
            }
            catch (Exception ex)
            {
                // Any other exception shows its own Message text; only the dialog caption is
                // localized.
                switch (Global.Languare)
                {
                    case (int)Global.LanguareType.eTraditionalChinese: { MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;}
                    case (int)Global.LanguareType.eSimpleChinese: { MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;}
                    case (int)Global.LanguareType.eEnglish_US:
                    default: { MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;}
                }

                // Same FormTopMost sequence and rollback as the other error paths.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);  //  on
                this.Invoke(new FormTopMostHandler(FormTopMost), false); //  off
                ScanEndDurationMin1NumericUpDown.Value = Global.DataLogDurationMin[0];
                ScanEndMethodtoolStripLabel.Text = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(new CultureInfo("en-US")) + " s)";
                Global.ScanEndMethodString[0] = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(new CultureInfo("en-US")) + " s)";
                return;
            }
        }

        /// <summary>
        /// Same logic as the slot 0 handler for slot 1. It uses index 1 of every Global array and
        /// ScanEndDuration2RadioButton's caption, and it writes only ScanEndMethodString, not the
        /// tool-strip label.
        /// </summary>
        private void ScanEndDurationMin2NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int tmp = 0;
            

            try
            {
                tmp = (int)ScanEndDurationMin2NumericUpDown.Value;
                if (tmp >= 0 && tmp <= 59)
                {
                    Global.DataLogDurationMin[1] = tmp;
                    // Each slot has its own start time and duration parts, so this end time
                    // depends only on the values at index 1.
                    Global.DataLogEndTime[1] = Global.DataLogStartTime[1].AddHours(Global.DataLogDurationHour[1]);
                    Global.DataLogEndTime[1] = Global.DataLogEndTime[1].AddMinutes(Global.DataLogDurationMin[1]);
                    Global.DataLogEndTime[1] = Global.DataLogEndTime[1].AddSeconds(Global.DataLogDurationSec[1]);
                    // With no label update in this handler, the slot 1 summary exists only in the
                    // Global array.
                    Global.ScanEndMethodString[1] = ScanEndDuration2RadioButton.Text + " (" + Global.DataLogDurationHour[1].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[1].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[1].ToString(new CultureInfo("en-US")) + " s)";
                }
                else
                {
                    String Msg = "Input Range is " + " 0 ~ 59";
                    MessageBox.Show(Msg, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Invoke(new FormTopMostHandler(FormTopMost), true);  //  on
                    this.Invoke(new FormTopMostHandler(FormTopMost), false); //  off
                    // Writing the stored value back raises ValueChanged again only if it differs
                    // from what the control now holds.
                    ScanEndDurationMin2NumericUpDown.Value = Global.DataLogDurationMin[1];
                    Global.ScanEndMethodString[1] = ScanEndDuration2RadioButton.Text + " (" + Global.DataLogDurationHour[1].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[1].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[1].ToString(new CultureInfo("en-US")) + " s)";
                    return;
                }
            }
            catch (FormatException)
            {
                // Same language switch as in slot 0: the two Chinese cases get their own text, and
                // every other Languare value gets English.
                switch (Global.Languare)
                {
                    case (int)Global.LanguareType.eTraditionalChinese: { MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;}
                    case (int)Global.LanguareType.eSimpleChinese: { MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;}
                    case (int)Global.LanguareType.eEnglish_US:
                    default: { MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;}
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), true);  //  on
                this.Invoke(new FormTopMostHandler(FormTopMost), false); //  off
                // Rollback for slot 1 after a conversion failure, followed by a rebuild of its
                // summary from the stored parts.
                ScanEndDurationMin2NumericUpDown.Value = Global.DataLogDurationMin[1];
                Global.ScanEndMethodString[1] = ScanEndDuration2RadioButton.Text + " (" + Global.DataLogDurationHour[1].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[1].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[1].ToString(new CultureInfo("en-US")) + " s)";
                return;
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case (int)Global.LanguareType.eTraditionalChinese: { MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;}
                    case (int)Global.LanguareType.eSimpleChinese: { MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;}
                    case (int)Global.LanguareType.eEnglish_US:
                    default: { MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;}
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), true);  //  on
                this.Invoke(new FormTopMostHandler(FormTopMost), false); //  off
                // Same rollback for any other exception; the end time is not recomputed on this
                // path.
                ScanEndDurationMin2NumericUpDown.Value = Global.DataLogDurationMin[1];
                Global.ScanEndMethodString[1] = ScanEndDuration2RadioButton.Text + " (" + Global.DataLogDurationHour[1].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[1].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[1].ToString(new CultureInfo("en-US")) + " s)";
                return;
            }
        }

        /// <summary>
        /// Slot 2 version, reading ScanEndDurationMin3NumericUpDown and ScanEndDuration3RadioButton
        /// and writing index 2 of the Global arrays; like slot 1, it leaves the tool-strip label
        /// alone.
        /// </summary>
        private void ScanEndDurationMin3NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int tmp = 0;


            try
            {
                tmp = (int)ScanEndDurationMin3NumericUpDown.Value;
                // Same 0 to 59 bound as the other slots, applied after truncation to a whole
                // number.
                if (tmp >= 0 && tmp <= 59)
                {
                    Global.DataLogDurationMin[2] = tmp;
                    // End time for slot 2: its start time plus its hours, then minutes, then
                    // seconds, each step building on the previous result.
                    Global.DataLogEndTime[2] = Global.DataLogStartTime[2].AddHours(Global.DataLogDurationHour[2]);
                    Global.DataLogEndTime[2] = Global.DataLogEndTime[2].AddMinutes(Global.DataLogDurationMin[2]);
                    Global.DataLogEndTime[2] = Global.DataLogEndTime[2].AddSeconds(Global.DataLogDurationSec[2]);
                    Global.ScanEndMethodString[2] = ScanEndDuration3RadioButton.Text + " (" + Global.DataLogDurationHour[2].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[2].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[2].ToString(new CultureInfo("en-US")) + " s)";
                }
                else
                {
                    String Msg = "Input Range is " + " 0 ~ 59";
                    MessageBox.Show(Msg, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Invoke(new FormTopMostHandler(FormTopMost), true);  //  on
                    this.Invoke(new FormTopMostHandler(FormTopMost), false); //  off
                    // Restores the last accepted minute count for slot 2.
                    ScanEndDurationMin3NumericUpDown.Value = Global.DataLogDurationMin[2];
                    Global.ScanEndMethodString[2] = ScanEndDuration3RadioButton.Text + " (" + Global.DataLogDurationHour[2].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[2].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[2].ToString(new CultureInfo("en-US")) + " s)";
                    return;
                }
            }
            catch (FormatException)
            {
                switch (Global.Languare)
                {
                    case (int)Global.LanguareType.eTraditionalChinese: { MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;}
                    case (int)Global.LanguareType.eSimpleChinese: { MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;}
                    case (int)Global.LanguareType.eEnglish_US:
                    default: { MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;}
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), true);  //  on
                this.Invoke(new FormTopMostHandler(FormTopMost), false); //  off
                // Conversion failures for slot 2 end with the same rollback and summary rebuild as
                // an out-of-range value.
                ScanEndDurationMin3NumericUpDown.Value = Global.DataLogDurationMin[2];
                Global.ScanEndMethodString[2] = ScanEndDuration3RadioButton.Text + " (" + Global.DataLogDurationHour[2].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[2].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[2].ToString(new CultureInfo("en-US")) + " s)";
                return;
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case (int)Global.LanguareType.eTraditionalChinese: { MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;}
                    case (int)Global.LanguareType.eSimpleChinese: { MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;}
                    case (int)Global.LanguareType.eEnglish_US:
                    default: { MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;}
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), true);  //  on
                this.Invoke(new FormTopMostHandler(FormTopMost), false); //  off
                ScanEndDurationMin3NumericUpDown.Value = Global.DataLogDurationMin[2];
                Global.ScanEndMethodString[2] = ScanEndDuration3RadioButton.Text + " (" + Global.DataLogDurationHour[2].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[2].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[2].ToString(new CultureInfo("en-US")) + " s)";
                return;
            }
        }

        /// <summary>
        /// Slot 3 version, reading ScanEndDurationMin4NumericUpDown and ScanEndDuration4RadioButton
        /// and writing index 3 of the Global arrays; the control number is one higher than the
        /// array index.
        /// </summary>
        private void ScanEndDurationMin4NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int tmp = 0;
            
            try
            {
                tmp = (int)ScanEndDurationMin4NumericUpDown.Value;
                if (tmp >= 0 && tmp <= 59)
                {
                    Global.DataLogDurationMin[3] = tmp;
                    // Rebuilt from the slot 3 start time, so changing the minutes alone still
                    // yields a full, consistent end time.
                    Global.DataLogEndTime[3] = Global.DataLogStartTime[3].AddHours(Global.DataLogDurationHour[3]);
                    Global.DataLogEndTime[3] = Global.DataLogEndTime[3].AddMinutes(Global.DataLogDurationMin[3]);
                    Global.DataLogEndTime[3] = Global.DataLogEndTime[3].AddSeconds(Global.DataLogDurationSec[3]);
                    Global.ScanEndMethodString[3] = ScanEndDuration4RadioButton.Text + " (" + Global.DataLogDurationHour[3].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[3].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[3].ToString(new CultureInfo("en-US")) + " s)";
                }
                else
                {
                    String Msg = "Input Range is " + " 0 ~ 59";
                    MessageBox.Show(Msg, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Invoke(new FormTopMostHandler(FormTopMost), true);  //  on
                    this.Invoke(new FormTopMostHandler(FormTopMost), false); //  off
                    // Restores the last accepted minute count for slot 3.
                    ScanEndDurationMin4NumericUpDown.Value = Global.DataLogDurationMin[3];
                    Global.ScanEndMethodString[3] = ScanEndDuration4RadioButton.Text + " (" + Global.DataLogDurationHour[3].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[3].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[3].ToString(new CultureInfo("en-US")) + " s)";
                    return;
                }
            }
            catch (FormatException)
            {
                switch (Global.Languare)
                {
                    case (int)Global.LanguareType.eTraditionalChinese: { MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;}
                    case (int)Global.LanguareType.eSimpleChinese: { MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;}
                    case (int)Global.LanguareType.eEnglish_US:
                    default: { MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;}
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), true);  //  on
                this.Invoke(new FormTopMostHandler(FormTopMost), false); //  off
                // Rollback for slot 3 after a conversion failure.
                ScanEndDurationMin4NumericUpDown.Value = Global.DataLogDurationMin[3];
                Global.ScanEndMethodString[3] = ScanEndDuration4RadioButton.Text + " (" + Global.DataLogDurationHour[3].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[3].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[3].ToString(new CultureInfo("en-US")) + " s)";
                return;
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case (int)Global.LanguareType.eTraditionalChinese: { MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;}
                    case (int)Global.LanguareType.eSimpleChinese: { MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;}
                    case (int)Global.LanguareType.eEnglish_US:
                    default: { MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;}
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), true);  //  on
                this.Invoke(new FormTopMostHandler(FormTopMost), false); //  off
                // Rollback for slot 3 after any other exception.
                ScanEndDurationMin4NumericUpDown.Value = Global.DataLogDurationMin[3];
                Global.ScanEndMethodString[3] = ScanEndDuration4RadioButton.Text + " (" + Global.DataLogDurationHour[3].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[3].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[3].ToString(new CultureInfo("en-US")) + " s)";
                return;
            }
        }
        /// <summary>
        /// When focus leaves the slot 0 box, the control is set back to the stored minute count, so
        /// it shows only a value that passed the ValueChanged check. The label and the stored
        /// summary are then rebuilt from the Global parts.
        /// </summary>
        private void ScanEndDurationMin1NumericUpDown_Leave(object sender, EventArgs e)
        {

            // Assigning Value raises ValueChanged only if the value differs from the current one;
            // otherwise this line changes nothing.
            ScanEndDurationMin1NumericUpDown.Value = Global.DataLogDurationMin[0];
            // The end time is not recomputed here; this handler only refreshes the displayed and
            // stored text from the three Global parts.
            ScanEndMethodtoolStripLabel.Text = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(new CultureInfo("en-US")) + " s)";
            Global.ScanEndMethodString[0] = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(new CultureInfo("en-US")) + " s)";

        }
        /// <summary>
        /// Slot 1 leave reset: it restores the stored minutes and rebuilds ScanEndMethodString[1],
        /// with no label update.
        /// </summary>
        private void ScanEndDurationMin2NumericUpDown_Leave(object sender, EventArgs e)
        {
            ScanEndDurationMin2NumericUpDown.Value = Global.DataLogDurationMin[1];
            Global.ScanEndMethodString[1] = ScanEndDuration2RadioButton.Text + " (" + Global.DataLogDurationHour[1].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[1].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[1].ToString(new CultureInfo("en-US")) + " s)";

        }
        /// <summary>
        /// Slot 2 leave reset, with the same steps as slot 1 at index 2.
        /// </summary>
        private void ScanEndDurationMin3NumericUpDown_Leave(object sender, EventArgs e)
        {
            ScanEndDurationMin3NumericUpDown.Value = Global.DataLogDurationMin[2];
            Global.ScanEndMethodString[2] = ScanEndDuration3RadioButton.Text + " (" + Global.DataLogDurationHour[2].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[2].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[2].ToString(new CultureInfo("en-US")) + " s)";

        }
        /// <summary>
        /// Slot 3 leave reset, with the same steps at index 3 using ScanEndDuration4RadioButton's
        /// caption.
        /// </summary>
        private void ScanEndDurationMin4NumericUpDown_Leave(object sender, EventArgs e)
        {
            ScanEndDurationMin4NumericUpDown.Value = Global.DataLogDurationMin[3];
            Global.ScanEndMethodString[3] = ScanEndDuration4RadioButton.Text + " (" + Global.DataLogDurationHour[3].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[3].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[3].ToString(new CultureInfo("en-US")) + " s)";

        }
    }
}
