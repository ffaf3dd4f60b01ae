/*
 * Event handlers for four numbered logging slots (array indexes 0 to 3 in Global) that choose how
 * a data-log run ends: at a clock time, after a duration, or after a sample count. Each
 * radio-button handler records the mode in Global.DataLogEndMode, enables only the inputs that
 * belong to that mode, and rebuilds the slot's summary text in Global.ScanEndMethodString. The
 * value-changed handlers copy an edited picker or count into Global, and the count handlers check
 * the range first. Only slot index 0 also writes its summary to ScanEndMethodtoolStripLabel.
 * Errors are shown in a message box with a caption chosen by Global.Languare, and then FormTopMost
 * is invoked with true and then false.
 */
using System;
using System.Windows.Forms;
using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.VisaNS;
using System.Globalization;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region ScanEndAtTime Event
        /// <summary>
        /// WinForms raises CheckedChanged both when a radio button becomes checked and when it
        /// becomes unchecked, so the Checked test limits the work to the button being selected.
        /// This handler writes slot index 1, the second channel. It does not set
        /// Global.DataLogEndTime[1]. That value changes only when
        /// ScanEnd2DateTimePicker_ValueChanged runs while this button is checked, so the end time
        /// stays at its earlier value until the picker is edited.
        /// </summary>
        private void ScanEndAtTime2RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ScanEndAtTime2RadioButton.Checked)
            {
                Global.DataLogEndMode[1] = Data_Log_End_Mode.At_Time;
                // In At Time mode only the date picker is enabled. The count input and the three
                // duration inputs are disabled so the user edits just the value this mode uses.
                ScanEndInterver2NumericUpDown.Enabled = false;
                ScanEnd2DateTimePicker.Enabled = true;
                ScanEndDurationHour2NumericUpDown.Enabled = false;
                ScanEndDurationMin2NumericUpDown.Enabled = false;
                ScanEndDurationSec2NumericUpDown.Enabled = false;
                // The summary is the button caption followed by the picker's displayed Text in
                // parentheses, so its date and time format follows the picker's Format setting,
                // not a fixed pattern. Slot 1 does not update the tool-strip label; only slot
                // index 0 does.
                Global.ScanEndMethodString[1] = ScanEndAtTime2RadioButton.Text + " (" + ScanEnd2DateTimePicker.Text + ")";
            }
        }
        /// <summary>
        /// Same as the slot-2 handler but for slot index 2. It sets the mode, enables only
        /// ScanEnd3DateTimePicker, and rebuilds Global.ScanEndMethodString[2]. It leaves
        /// Global.DataLogEndTime[2] unchanged.
        /// </summary>
        private void ScanEndAtTime3RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ScanEndAtTime3RadioButton.Checked)
            {
                Global.DataLogEndMode[2] = Data_Log_End_Mode.At_Time;
                ScanEndInterver3NumericUpDown.Enabled = false;
                ScanEnd3DateTimePicker.Enabled = true;
                ScanEndDurationHour3NumericUpDown.Enabled = false;
                ScanEndDurationMin3NumericUpDown.Enabled = false;
                ScanEndDurationSec3NumericUpDown.Enabled = false;
                // The summary uses the picker's displayed text, so it matches what the user sees
                // on screen.
                Global.ScanEndMethodString[2] = ScanEndAtTime3RadioButton.Text + " (" + ScanEnd3DateTimePicker.Text + ")";
            }
        }
        /// <summary>
        /// Same pattern for slot index 3. It sets the At_Time mode, enables only
        /// ScanEnd4DateTimePicker, and stores the caption-plus-picker-text summary in
        /// Global.ScanEndMethodString[3].
        /// </summary>
        private void ScanEndAtTime4RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ScanEndAtTime4RadioButton.Checked)
            {
                Global.DataLogEndMode[3] = Data_Log_End_Mode.At_Time;
                ScanEndInterver4NumericUpDown.Enabled = false;
                ScanEnd4DateTimePicker.Enabled = true;
                ScanEndDurationHour4NumericUpDown.Enabled = false;
                ScanEndDurationMin4NumericUpDown.Enabled = false;
                ScanEndDurationSec4NumericUpDown.Enabled = false;
                Global.ScanEndMethodString[3] = ScanEndAtTime4RadioButton.Text + " (" + ScanEnd4DateTimePicker.Text + ")";
            }
        }
        /// <summary>
        /// Runs whenever the first picker's value changes. It stores the new end time only while
        /// ScanEndAtTime1RadioButton is checked, so editing the picker under another end mode
        /// leaves Global.DataLogEndTime[0] untouched. Slot index 0 is the only slot whose summary
        /// is also copied to ScanEndMethodtoolStripLabel, so the tool strip always shows the first
        /// channel's end method.
        /// </summary>
        private void ScanEnd1DateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            string ScanEndTimeString = null;
            try
            {
                if (ScanEndAtTime1RadioButton.Checked)
                {
                    // The stored value is the picker's DateTime Value, while the summary below
                    // uses its formatted Text. These are two views of the same selection.
                    if (ScanEnd1DateTimePicker.Text != null) Global.DataLogEndTime[0] = ScanEnd1DateTimePicker.Value;
                    // Example: caption "At Time" and picker text "12:00:00" give "At Time
                    // (12:00:00)". That string goes to both the tool-strip label and
                    // Global.ScanEndMethodString[0].
                    ScanEndTimeString = ScanEndAtTime1RadioButton.Text + " (" + ScanEnd1DateTimePicker.Text + ")";
                    ScanEndMethodtoolStripLabel.Text = ScanEndTimeString;
                    Global.ScanEndMethodString[0] = ScanEndTimeString;
                }
            }
            catch (Exception ex)
            {
                // The caption follows Global.Languare, and any language not listed falls to the
                // English default. The body is always the exception's own Message, so it is not
                // translated.
                switch (Global.Languare)
                {
                    case Language.English://English
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Language.Chinese_Traditional://Chinese_Traditional
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Language.Chinese_Simplified://Chinese_Simplified
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // After the dialog closes, FormTopMost is called through Invoke with true and then
                // with false, in that order. Control.Invoke runs the delegate synchronously on the
                // form's UI thread, so both calls finish before the handler returns.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        /// <summary>
        /// Slot index 1 version of the picker handler. It stores the picker's Value in
        /// Global.DataLogEndTime[1] and refreshes Global.ScanEndMethodString[1] only while
        /// ScanEndAtTime2RadioButton is checked. It does not touch the tool-strip label.
        /// </summary>
        private void ScanEnd2DateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            string ScanEndTimeString = null;
            try
            {
                if (ScanEndAtTime2RadioButton.Checked)
                {
                    // This is the only place in this code that sets the slot-1 end time for At
                    // Time mode, so the end time is stored only after the picker changes with this
                    // mode selected.
                    if (ScanEnd2DateTimePicker.Text != null) Global.DataLogEndTime[1] = ScanEnd2DateTimePicker.Value;
                    ScanEndTimeString = ScanEndAtTime2RadioButton.Text + " (" + ScanEnd2DateTimePicker.Text + ")";
                    Global.ScanEndMethodString[1] = ScanEndTimeString;
                }
            }
            catch (Exception ex)
            {
                // Same localized error handling as the other handlers. Unknown languages fall back
                // to the English caption.
                switch (Global.Languare)
                {
                    case Language.English://English
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Language.Chinese_Traditional://Chinese_Traditional
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Language.Chinese_Simplified://Chinese_Simplified
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        /// <summary>
        /// Slot index 2 version. It writes Global.DataLogEndTime[2] and
        /// Global.ScanEndMethodString[2] only while ScanEndAtTime3RadioButton is checked. Changes
        /// made under another mode are not stored.
        /// </summary>
        private void ScanEnd3DateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            string ScanEndTimeString = null;
            try
            {
                if (ScanEndAtTime3RadioButton.Checked)
                {
                    if (ScanEnd3DateTimePicker.Text != null) Global.DataLogEndTime[2] = ScanEnd3DateTimePicker.Value;
                    ScanEndTimeString = ScanEndAtTime3RadioButton.Text + " (" + ScanEnd3DateTimePicker.Text + ")";
                    Global.ScanEndMethodString[2] = ScanEndTimeString;
                }
            }
            catch (Exception ex)
            {
                // On failure the exception text is shown under a caption that follows
                // Global.Languare. FormTopMost is then invoked with true and then false.
                switch (Global.Languare)
                {
                    case Language.English://English
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Language.Chinese_Traditional://Chinese_Traditional
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Language.Chinese_Simplified://Chinese_Simplified
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        /// <summary>
        /// Slot index 3 version. It writes Global.DataLogEndTime[3] and
        /// Global.ScanEndMethodString[3] only while ScanEndAtTime4RadioButton is checked.
        /// </summary>
        private void ScanEnd4DateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            string ScanEndTimeString = null;
            try
            {
                if (ScanEndAtTime4RadioButton.Checked)
                {
                    if (ScanEnd4DateTimePicker.Text != null) Global.DataLogEndTime[3] = ScanEnd4DateTimePicker.Value;
                    ScanEndTimeString = ScanEndAtTime4RadioButton.Text + " (" + ScanEnd4DateTimePicker.Text + ")";
                    Global.ScanEndMethodString[3] = ScanEndTimeString;
                }
            }
            catch (Exception ex)
            {
                // Same localized caption selection as the other catch blocks, with English as the
                // default for any unlisted language.
                switch (Global.Languare)
                {
                    case Language.English://English
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Language.Chinese_Traditional://Chinese_Traditional
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Language.Chinese_Simplified://Chinese_Simplified
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        #endregion ScanEndAtTime Event

        #region ScanEndDuration Event
        /// <summary>
        /// Selecting After Duration for slot index 0 enables the three duration inputs and disables
        /// the picker and the count input. It computes the end time once, from whatever
        /// Global.DataLogStartTime[0] and the duration arrays hold at the moment the button is
        /// checked. A later change to the start time or the durations does not move this end time
        /// through this handler, so those values need to be set before this mode is selected.
        /// </summary>
        private void ScanEndDuration1RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ScanEndDuration1RadioButton.Checked)
            {
                Global.DataLogEndMode[0] = Data_Log_End_Mode.After_Duration;
                ScanEndInterver1NumericUpDown.Enabled = false;
                ScanEnd1DateTimePicker.Enabled = false;
                ScanEndDurationHour1NumericUpDown.Enabled = true;
                ScanEndDurationMin1NumericUpDown.Enabled = true;
                ScanEndDurationSec1NumericUpDown.Enabled = true;
                // The end time is built in three steps from the start time: hours, then minutes,
                // then seconds. Example: a start of 10:00:00 with 1 h, 30 m and 15 s gives
                // 11:00:00, then 11:30:00, then 11:30:15. Each Add call returns a new DateTime, so
                // each result is assigned back before the next step.
                Global.DataLogEndTime[0] = Global.DataLogStartTime[0].AddHours((double)Global.DataLogDurationHour[0]);
                Global.DataLogEndTime[0] = Global.DataLogEndTime[0].AddMinutes((double)Global.DataLogDurationMin[0]);
                Global.DataLogEndTime[0] = Global.DataLogEndTime[0].AddSeconds((double)Global.DataLogDurationSec[0]);
                // The durations are formatted with the en-US culture, so any decimal point prints
                // as "." whatever the machine's regional settings are. Example output: "<caption>
                // (1 h 30 m 15 s)". The same text is built a second time for the global summary
                // below.
                ScanEndMethodtoolStripLabel.Text = ScanEndDuration1RadioButton.Text +
                    " (" + Global.DataLogDurationHour[0].ToString(new CultureInfo("en-US")) + " h " +
                        Global.DataLogDurationMin[0].ToString(new CultureInfo("en-US")) + " m " +
                        Global.DataLogDurationSec[0].ToString(new CultureInfo("en-US")) + " s)";
                // Global.ScanEndMethodString[0] gets text identical to the tool-strip label, so
                // the label and the stored summary stay in step for slot index 0.
                Global.ScanEndMethodString[0] = ScanEndDuration1RadioButton.Text +
                    " (" + Global.DataLogDurationHour[0].ToString(new CultureInfo("en-US")) + " h " +
                        Global.DataLogDurationMin[0].ToString(new CultureInfo("en-US")) + " m " +
                        Global.DataLogDurationSec[0].ToString(new CultureInfo("en-US")) + " s)";
            }
        }
        /// <summary>
        /// Slot index 1 version of the duration handler. It sets After_Duration, enables the three
        /// duration inputs, and computes Global.DataLogEndTime[1] as start plus hours, minutes and
        /// seconds. It does not update the tool-strip label.
        /// </summary>
        private void ScanEndDuration2RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ScanEndDuration2RadioButton.Checked)
            {
                Global.DataLogEndMode[1] = Data_Log_End_Mode.After_Duration;
                ScanEndInterver2NumericUpDown.Enabled = false;
                ScanEnd2DateTimePicker.Enabled = false;
                ScanEndDurationHour2NumericUpDown.Enabled = true;
                ScanEndDurationMin2NumericUpDown.Enabled = true;
                ScanEndDurationSec2NumericUpDown.Enabled = true;
                // Example: a start of 08:15:00 with 0 h, 45 m and 30 s gives 08:15:00, then
                // 09:00:00, then 09:00:30. The result is fixed at selection time.
                Global.DataLogEndTime[1] = Global.DataLogStartTime[1].AddHours((double)Global.DataLogDurationHour[1]);
                Global.DataLogEndTime[1] = Global.DataLogEndTime[1].AddMinutes((double)Global.DataLogDurationMin[1]);
                Global.DataLogEndTime[1] = Global.DataLogEndTime[1].AddSeconds((double)Global.DataLogDurationSec[1]);
                // The summary uses en-US formatting so the stored text does not depend on the
                // operating system's locale.
                Global.ScanEndMethodString[1] = ScanEndDuration2RadioButton.Text +
                    " (" + Global.DataLogDurationHour[1].ToString(new CultureInfo("en-US")) + " h " +
                        Global.DataLogDurationMin[1].ToString(new CultureInfo("en-US")) + " m " +
                        Global.DataLogDurationSec[1].ToString(new CultureInfo("en-US")) + " s)";
            }
        }
        /// <summary>
        /// Slot index 2 version. It switches the inputs to the duration fields and derives
        /// Global.DataLogEndTime[2] from Global.DataLogStartTime[2] plus the slot's stored hours,
        /// minutes and seconds.
        /// </summary>
        private void ScanEndDuration3RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ScanEndDuration3RadioButton.Checked)
            {
                Global.DataLogEndMode[2] = Data_Log_End_Mode.After_Duration;
                ScanEndInterver3NumericUpDown.Enabled = false;
                ScanEnd3DateTimePicker.Enabled = false;
                ScanEndDurationHour3NumericUpDown.Enabled = true;
                ScanEndDurationMin3NumericUpDown.Enabled = true;
                ScanEndDurationSec3NumericUpDown.Enabled = true;
                // Each step feeds the previous result into the next Add call, so the three parts
                // add together rather than overwrite one another.
                Global.DataLogEndTime[2] = Global.DataLogStartTime[2].AddHours((double)Global.DataLogDurationHour[2]);
                Global.DataLogEndTime[2] = Global.DataLogEndTime[2].AddMinutes((double)Global.DataLogDurationMin[2]);
                Global.DataLogEndTime[2] = Global.DataLogEndTime[2].AddSeconds((double)Global.DataLogDurationSec[2]);
                Global.ScanEndMethodString[2] = ScanEndDuration3RadioButton.Text +
                    " (" + Global.DataLogDurationHour[2].ToString(new CultureInfo("en-US")) + " h " +
                        Global.DataLogDurationMin[2].ToString(new CultureInfo("en-US")) + " m " +
                        Global.DataLogDurationSec[2].ToString(new CultureInfo("en-US")) + " s)";
            }
        }
        /// <summary>
        /// Slot index 3 version. It follows the same steps as the other duration handlers, using
        /// index 3 in every Global array.
        /// </summary>
        private void ScanEndDuration4RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ScanEndDuration4RadioButton.Checked)
            {
                Global.DataLogEndMode[3] = Data_Log_End_Mode.After_Duration;
                ScanEndInterver4NumericUpDown.Enabled = false;
                ScanEnd4DateTimePicker.Enabled = false;
                ScanEndDurationHour4NumericUpDown.Enabled = true;
                ScanEndDurationMin4NumericUpDown.Enabled = true;
                ScanEndDurationSec4NumericUpDown.Enabled = true;
                // Example: a start of 23:30:00 with 1 h, 0 m and 0 s gives 00:30:00 on the next
                // day. DateTime addition carries into the date.
                Global.DataLogEndTime[3] = Global.DataLogStartTime[3].AddHours((double)Global.DataLogDurationHour[3]);
                Global.DataLogEndTime[3] = Global.DataLogEndTime[3].AddMinutes((double)Global.DataLogDurationMin[3]);
                Global.DataLogEndTime[3] = Global.DataLogEndTime[3].AddSeconds((double)Global.DataLogDurationSec[3]);
                Global.ScanEndMethodString[3] = ScanEndDuration4RadioButton.Text +
                    " (" + Global.DataLogDurationHour[3].ToString(new CultureInfo("en-US")) + " h " +
                        Global.DataLogDurationMin[3].ToString(new CultureInfo("en-US")) + " m " +
                        Global.DataLogDurationSec[3].ToString(new CultureInfo("en-US")) + " s)";
            }
        }
        #endregion ScanEndDuration Event

        #region ScanEndAtInterval1RadioButton Event
        /// <summary>
        /// Handles edits to the first sample-count input. An accepted value is written to both
        /// Global.DataLogSampCount[0] and Global.ScanLoopCount[0], so the two hold the same count
        /// afterwards. A rejected value is answered by putting the control back to the last
        /// accepted count. Setting Value to a different number raises ValueChanged again, so this
        /// handler runs once more, re-entrantly, with that stored count.
        /// </summary>
        private void ScanEndInterver1NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            Int64 NumericUpDownValue = 0;
            string ScanEndTimeString = null;
            try
            {
                // Casting the control's decimal Value to Int64 truncates toward zero, so 12.7
                // becomes 12. A decimal beyond the Int64 range throws OverflowException, which the
                // general catch reports.
                NumericUpDownValue = (Int64)ScanEndInterver1NumericUpDown.Value;//采集次数
                // Both ends are inclusive. For example, 1 and 1000000 are accepted, while 0 and
                // 1000001 take the else branch.
                if (NumericUpDownValue >= 1 && NumericUpDownValue <= 1000000)//檢查是否超出範圍
                {
                    Global.DataLogSampCount[0] = NumericUpDownValue;
                    Global.ScanLoopCount[0] = Global.DataLogSampCount[0];
                    // The count is printed with the en-US culture inside parentheses after the
                    // caption, for example "<caption> (500)". It is shown on the tool strip and
                    // also stored as the slot's summary.
                    ScanEndTimeString = ScanEndAtInterval1RadioButton.Text + " (" + ScanEndInterver1NumericUpDown.Value.ToString(new CultureInfo("en-US")) + ")";
                    ScanEndMethodtoolStripLabel.Text = ScanEndTimeString;
                    Global.ScanEndMethodString[0] = ScanEndTimeString;
                }
                else
                {
                    // This range message is always in English under an "ERROR" caption, unlike the
                    // catch blocks, which follow Global.Languare.
                    ScanEndTimeString = "Input Range is  1 ~ 1000000";
                    MessageBox.Show(ScanEndTimeString, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    // The control goes back to the last accepted count. If that stored count lies
                    // outside the control's Minimum and Maximum, the assignment throws
                    // ArgumentOutOfRangeException, and the general catch below handles it.
                    ScanEndInterver1NumericUpDown.Value = Global.DataLogSampCount[0];
                    // The summary is rebuilt from the restored Value, so the label and
                    // Global.ScanEndMethodString[0] describe the count that is actually kept.
                    ScanEndTimeString = ScanEndAtInterval1RadioButton.Text + " (" + ScanEndInterver1NumericUpDown.Value.ToString(new CultureInfo("en-US")) + ")";
                    ScanEndMethodtoolStripLabel.Text = ScanEndTimeString;
                    Global.ScanEndMethodString[0] = ScanEndTimeString;
                }
            }
            catch (FormatException)
            {
                // Reached when a FormatException escapes the try block. The message is localized
                // by Global.Languare. Then, as in the out-of-range path, the control and the
                // summary are reset to the stored count.
                switch (Global.Languare)
                {
                    case Language.English://English
                        MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Language.Chinese_Traditional://Chinese_Traditional
                        MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Language.Chinese_Simplified://Chinese_Simplified
                        MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                // Restoring Value can re-enter this handler through ValueChanged, where the stored
                // count normally passes the range check.
                ScanEndInterver1NumericUpDown.Value = Global.DataLogSampCount[0];
                ScanEndTimeString = ScanEndAtInterval1RadioButton.Text + " (" + ScanEndInterver1NumericUpDown.Value.ToString(new CultureInfo("en-US")) + ")";
                ScanEndMethodtoolStripLabel.Text = ScanEndTimeString;
                Global.ScanEndMethodString[0] = ScanEndTimeString;
            }
            catch (Exception ex)
            {
                // Any other exception shows its own Message under a localized caption. Unlike the
                // FormatException path, it does not reset the control or the summary, so the
                // stored count and the control's value can differ afterwards.
                switch (Global.Languare)
                {
                    case Language.English://English
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Language.Chinese_Traditional://Chinese_Traditional
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Language.Chinese_Simplified://Chinese_Simplified
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        #endregion ScanEndAtInterval1RadioButton Event

        #region ScanEndAtInterval2RadioButton Event
        /// <summary>
        /// Slot index 1 version of the count handler. It uses the same 1 to 1000000 inclusive
        /// range, writes both DataLogSampCount[1] and ScanLoopCount[1], and updates only
        /// Global.ScanEndMethodString[1], not the tool strip.
        /// </summary>
        private void ScanEndInterver2NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            Int64 NumericUpDownValue = 0;
            string ScanEndTimeString = null;
            try
            {
                // The decimal-to-Int64 cast drops any fraction, so 3.9 is stored as 3.
                NumericUpDownValue = (Int64)ScanEndInterver2NumericUpDown.Value;//采集次数
                if (NumericUpDownValue >= 1 && NumericUpDownValue <= 1000000)//檢查是否超出範圍
                {
                    Global.DataLogSampCount[1] = NumericUpDownValue;
                    Global.ScanLoopCount[1] = Global.DataLogSampCount[1];
                    ScanEndTimeString = ScanEndAtInterval2RadioButton.Text + " (" + ScanEndInterver2NumericUpDown.Value.ToString(new CultureInfo("en-US")) + ")";
                    Global.ScanEndMethodString[1] = ScanEndTimeString;
                }
                else
                {
                    // On an out-of-range entry an English-only message is shown, and then the
                    // control is reset to Global.DataLogSampCount[1], which raises ValueChanged
                    // again with that value.
                    ScanEndTimeString = "Input Range is  1 ~ 1000000";
                    MessageBox.Show(ScanEndTimeString, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    ScanEndInterver2NumericUpDown.Value = Global.DataLogSampCount[1];
                    ScanEndTimeString = ScanEndAtInterval2RadioButton.Text + " (" + ScanEndInterver2NumericUpDown.Value.ToString(new CultureInfo("en-US")) + ")";
                    Global.ScanEndMethodString[1] = ScanEndTimeString;
                }
            }
            catch (FormatException)
            {
                // Format errors are reported in the current language, and then the count and the
                // summary are restored from Global.DataLogSampCount[1].
                switch (Global.Languare)
                {
                    case Language.English://English
                        MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Language.Chinese_Traditional://Chinese_Traditional
                        MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Language.Chinese_Simplified://Chinese_Simplified
                        MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                ScanEndInterver2NumericUpDown.Value = Global.DataLogSampCount[1];
                ScanEndTimeString = ScanEndAtInterval2RadioButton.Text + " (" + ScanEndInterver2NumericUpDown.Value.ToString(new CultureInfo("en-US")) + ")";
                Global.ScanEndMethodString[1] = ScanEndTimeString;
            }
            catch (Exception ex)
            {
                // Other exceptions are only reported. The control value is left as it is.
                switch (Global.Languare)
                {
                    case Language.English://English
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Language.Chinese_Traditional://Chinese_Traditional
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Language.Chinese_Simplified://Chinese_Simplified
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        #endregion ScanEndAtInterval2RadioButton Event

        #region ScanEndAtInterval3RadioButton Event
        /// <summary>
        /// Slot index 2 version. It has the same range check and the same restore-on-reject
        /// behaviour, and it writes DataLogSampCount[2], ScanLoopCount[2] and
        /// ScanEndMethodString[2].
        /// </summary>
        private void ScanEndInterver3NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            Int64 NumericUpDownValue = 0;
            string ScanEndTimeString = null;
            try
            {
                NumericUpDownValue = (Int64)ScanEndInterver3NumericUpDown.Value;//采集次数
                if (NumericUpDownValue >= 1 && NumericUpDownValue <= 1000000)//檢查是否超出範圍
                {
                    Global.DataLogSampCount[2] = NumericUpDownValue;
                    Global.ScanLoopCount[2] = Global.DataLogSampCount[2];
                    ScanEndTimeString = ScanEndAtInterval3RadioButton.Text + " (" + ScanEndInterver3NumericUpDown.Value.ToString(new CultureInfo("en-US")) + ")";
                    Global.ScanEndMethodString[2] = ScanEndTimeString;
                }
                else
                {
                    // A value such as 0 or 2000000 lands here. The stored count stays unchanged,
                    // and the control is pushed back to it.
                    ScanEndTimeString = "Input Range is  1 ~ 1000000";
                    MessageBox.Show(ScanEndTimeString, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    ScanEndInterver3NumericUpDown.Value = Global.DataLogSampCount[2];
                    ScanEndTimeString = ScanEndAtInterval3RadioButton.Text + " (" + ScanEndInterver3NumericUpDown.Value.ToString(new CultureInfo("en-US")) + ")";
                    Global.ScanEndMethodString[2] = ScanEndTimeString;
                }
            }
            catch (FormatException)
            {
                // Localized format-error message, followed by the same restore of the control and
                // the summary from the stored count.
                switch (Global.Languare)
                {
                    case Language.English://English
                        MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Language.Chinese_Traditional://Chinese_Traditional
                        MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Language.Chinese_Simplified://Chinese_Simplified
                        MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                ScanEndInterver3NumericUpDown.Value = Global.DataLogSampCount[2];
                ScanEndTimeString = ScanEndAtInterval3RadioButton.Text + " (" + ScanEndInterver3NumericUpDown.Value.ToString(new CultureInfo("en-US")) + ")";
                Global.ScanEndMethodString[2] = ScanEndTimeString;
            }
            catch (Exception ex)
            {
                // For other exceptions only the message is shown, with no rollback of the control.
                switch (Global.Languare)
                {
                    case Language.English://English
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Language.Chinese_Traditional://Chinese_Traditional
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Language.Chinese_Simplified://Chinese_Simplified
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        #endregion ScanEndAtInterval3RadioButton Event

        #region ScanEndAtInterval4RadioButton Event
        /// <summary>
        /// Slot index 3 version. Accepted counts from 1 to 1000000 are copied to
        /// DataLogSampCount[3] and ScanLoopCount[3]. Rejected counts are replaced by the previous
        /// stored value.
        /// </summary>
        private void ScanEndInterver4NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            Int64 NumericUpDownValue = 0;
            string ScanEndTimeString = null;
            try
            {
                NumericUpDownValue = (Int64)ScanEndInterver4NumericUpDown.Value;//采集次数
                if (NumericUpDownValue >= 1 && NumericUpDownValue <= 1000000)//檢查是否超出範圍
                {
                    Global.DataLogSampCount[3] = NumericUpDownValue;
                    Global.ScanLoopCount[3] = Global.DataLogSampCount[3];
                    ScanEndTimeString = ScanEndAtInterval4RadioButton.Text + " (" + ScanEndInterver4NumericUpDown.Value.ToString(new CultureInfo("en-US")) + ")";
                    Global.ScanEndMethodString[3] = ScanEndTimeString;
                }
                else
                {
                    // The range message is fixed English text. The reset that follows re-enters
                    // this handler when the value actually changes.
                    ScanEndTimeString = "Input Range is  1 ~ 1000000";
                    MessageBox.Show(ScanEndTimeString, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    ScanEndInterver4NumericUpDown.Value = Global.DataLogSampCount[3];
                    ScanEndTimeString = ScanEndAtInterval4RadioButton.Text + " (" + ScanEndInterver4NumericUpDown.Value.ToString(new CultureInfo("en-US")) + ")";
                    Global.ScanEndMethodString[3] = ScanEndTimeString;
                }
            }
            catch (FormatException)
            {
                // Localized format-error message, after which the control and
                // Global.ScanEndMethodString[3] are restored from Global.DataLogSampCount[3].
                switch (Global.Languare)
                {
                    case Language.English://English
                        MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Language.Chinese_Traditional://Chinese_Traditional
                        MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Language.Chinese_Simplified://Chinese_Simplified
                        MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                ScanEndInterver4NumericUpDown.Value = Global.DataLogSampCount[3];
                ScanEndTimeString = ScanEndAtInterval4RadioButton.Text + " (" + ScanEndInterver4NumericUpDown.Value.ToString(new CultureInfo("en-US")) + ")";
                Global.ScanEndMethodString[3] = ScanEndTimeString;
            }
            catch (Exception ex)
            {
                // Other exceptions are reported with their own message and are not rolled back.
                switch (Global.Languare)
                {
                    case Language.English://English
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Language.Chinese_Traditional://Chinese_Traditional
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Language.Chinese_Simplified://Chinese_Simplified
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        #endregion ScanEndAtInterval4RadioButton Event

        #region Other Event
        /// <summary>
        /// When focus leaves the control, the first count input is set to the stored
        /// Global.DataLogSampCount[0]. Sender is not read, so only that control and slot index 0
        /// are affected by whichever control raised the event. If the stored count differs from the
        /// shown value, the assignment raises ScanEndInterver1NumericUpDown_ValueChanged and
        /// refreshes the slot's summary and the tool-strip label.
        /// </summary>
        private void ScanEndInterverNumericUpDown_Leave(object sender, EventArgs e)
        {
            ScanEndInterver1NumericUpDown.Value = Global.DataLogSampCount[0];
        }
        #endregion Other Event

    }
}
