/*
 * Turns each of four logging channels' start-mode, start-time, alarm and interval choices into
 * shared state on the static Global class, and enables or disables the controls that apply to each
 * mode. Control suffixes 1 to 4 map to Global array indexes 0 to 3. The radio-button handlers
 * write a mode code into DataLogStartMode and a display text into ScanStartMethodString. The
 * date-time picker handlers derive DataLogEndTime from the start time plus the stored duration.
 * The interval handlers check the hour, call ChangeDataLogInterval1 or ChangeDataLogInterval2,
 * reload the spinners from Global and rebuild ScanIntervalString. Only channel 1's handlers also
 * update the status-strip labels, and errors are reported in a message box captioned by
 * Global.Languare.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using NationalInstruments.Analysis.Math;
using NationalInstruments.UI;



using System.Configuration;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;


namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {   
        #region User Interface

        #region ScanStartSetting
        /// <summary>
        /// CheckedChanged fires both on the button that loses the check and on the one that gains
        /// it. The guard lets only the newly checked button write state, so switching modes is done
        /// by the handler of the button that becomes checked.
        /// </summary>
        private void ScanStartAtExtTrigger1RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ScanStartAtExtTrigger1RadioButton.Checked)
            {
                // Code 3 marks an external-trigger start for slot 0. The alarm handlers write 1
                // into the same slot, so whichever handler ran last decides the mode.
                Global.DataLogStartMode[0] = 3;
                // A trigger start uses neither a start time nor an alarm choice, so both selectors
                // are greyed out.
                ScanStart1DateTimePicker.Enabled    = false;
                ScanStartAlarm1ComboBox.Enabled     = false;                

                // All four interval spinners (hour, minute, second, millisecond) are locked while
                // this mode is selected.
                LogIntervalHour1NumericUpDown.Enabled   = false;
                LogIntervalMin1NumericUpDown.Enabled    = false;
                LogIntervalSec1NumericUpDown.Enabled    = false;
                LogIntervalms1NumericUpDown.Enabled     = false;

                // Channel 1 is the only channel mirrored on the status strip. The button's own
                // caption, with no detail appended, becomes both the label and the stored
                // start-method text.
                ScanStartMethodtoolStripLabel.Text = ScanStartAtExtTrigger1RadioButton.Text;
                Global.ScanStartMethodString[0] = ScanStartAtExtTrigger1RadioButton.Text;
                // Disabling the interval label greys it out but leaves its text as it was.
                ScanIntervaltoolStripLabel.Enabled = false;

            }
        }

        /// <summary>
        /// Channel 2 counterpart of the trigger handler: it writes slot 1 and touches no
        /// status-strip label.
        /// </summary>
        private void ScanStartAtExtTrigger2RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ScanStartAtExtTrigger2RadioButton.Checked)
            {
                Global.DataLogStartMode[1] = 3;
                ScanStart2DateTimePicker.Enabled = false;
                ScanStartAlarm2ComboBox.Enabled = false;

                LogIntervalHour2NumericUpDown.Enabled = false;
                LogIntervalMin2NumericUpDown.Enabled = false;
                LogIntervalSec2NumericUpDown.Enabled = false;
                LogIntervalms2NumericUpDown.Enabled = false;

                // The caption is stored for slot 1 only; nothing on screen outside this channel's
                // controls changes.
                Global.ScanStartMethodString[1] = ScanStartAtExtTrigger2RadioButton.Text;

            }
        }


        /// <summary>
        /// Channel 3 counterpart of the trigger handler, writing slot 2.
        /// </summary>
        private void ScanStartAtExtTrigger3RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ScanStartAtExtTrigger3RadioButton.Checked)
            {
                Global.DataLogStartMode[2] = 3;
                ScanStart3DateTimePicker.Enabled = false;
                ScanStartAlarm3ComboBox.Enabled = false;

                LogIntervalHour3NumericUpDown.Enabled = false;
                LogIntervalMin3NumericUpDown.Enabled = false;
                LogIntervalSec3NumericUpDown.Enabled = false;
                LogIntervalms3NumericUpDown.Enabled = false;

                Global.ScanStartMethodString[2] = ScanStartAtExtTrigger3RadioButton.Text;

            }
        }

        /// <summary>
        /// Channel 4 counterpart of the trigger handler, writing slot 3.
        /// </summary>
        private void ScanStartAtExtTrigger4RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ScanStartAtExtTrigger4RadioButton.Checked)
            {
                Global.DataLogStartMode[3] = 3;
                ScanStart4DateTimePicker.Enabled = false;
                ScanStartAlarm4ComboBox.Enabled = false;

                LogIntervalHour4NumericUpDown.Enabled = false;
                LogIntervalMin4NumericUpDown.Enabled = false;
                LogIntervalSec4NumericUpDown.Enabled = false;
                LogIntervalms4NumericUpDown.Enabled = false;

                Global.ScanStartMethodString[3] = ScanStartAtExtTrigger4RadioButton.Text;

            }
        }

        /// <summary>
        /// Alarm-start mode for channel 1. It writes code 1 and enables the alarm selector, which
        /// is the one control left usable in this mode.
        /// </summary>
        private void ScanStartAtAlarm1RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            string tempstring = null;
            if (ScanStartAtAlarm1RadioButton.Checked)
            {
                Global.DataLogStartMode[0] = 1;
                ScanStart1DateTimePicker.Enabled = false;
                // The picker stays disabled and the combo becomes active, so the user can choose
                // which alarm starts the log.
                ScanStartAlarm1ComboBox.Enabled = true;

                LogIntervalHour1NumericUpDown.Enabled = false;
                LogIntervalMin1NumericUpDown.Enabled = false;
                LogIntervalSec1NumericUpDown.Enabled = false;
                LogIntervalms1NumericUpDown.Enabled = false;

                
                // The text takes the form "<button caption> (<combo text>)", and an empty combo
                // gives "<caption> ()". It is captured at the moment the button becomes checked.
                // Picking another alarm later only updates DataLogAlarmMode, so this string keeps
                // the earlier combo text until the button is checked again.
                tempstring = (ScanStartAtAlarm1RadioButton.Text) + " (" + (ScanStartAlarm1ComboBox.Text) + ")";
                ScanStartMethodtoolStripLabel.Text = tempstring;
                Global.ScanStartMethodString[0] = tempstring;
                // As in trigger mode, the interval label is greyed because the interval spinners
                // are locked.
                ScanIntervaltoolStripLabel.Enabled = false;

            }
        }

        /// <summary>
        /// Channel 2 alarm mode: writes code 1 into slot 1 and enables this channel's alarm combo.
        /// </summary>
        private void ScanStartAtAlarm2RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            string tempstring = null;
            if (ScanStartAtAlarm2RadioButton.Checked)
            {
                Global.DataLogStartMode[1] = 1;
                ScanStart2DateTimePicker.Enabled = false;
                ScanStartAlarm2ComboBox.Enabled = true;

                LogIntervalHour2NumericUpDown.Enabled = false;
                LogIntervalMin2NumericUpDown.Enabled = false;
                LogIntervalSec2NumericUpDown.Enabled = false;
                LogIntervalms2NumericUpDown.Enabled = false;


                // The same caption-plus-combo text is built as for channel 1, but it is stored
                // only in Global and shown nowhere here.
                tempstring = (ScanStartAtAlarm2RadioButton.Text) + " (" + (ScanStartAlarm2ComboBox.Text) + ")";
                Global.ScanStartMethodString[1] = tempstring;

            }
        }

        /// <summary>
        /// Channel 3 alarm mode, writing slot 2.
        /// </summary>
        private void ScanStartAtAlarm3RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            string tempstring = null;
            if (ScanStartAtAlarm3RadioButton.Checked)
            {
                Global.DataLogStartMode[2] = 1;
                ScanStart3DateTimePicker.Enabled = false;
                ScanStartAlarm3ComboBox.Enabled = true;

                LogIntervalHour3NumericUpDown.Enabled = false;
                LogIntervalMin3NumericUpDown.Enabled = false;
                LogIntervalSec3NumericUpDown.Enabled = false;
                LogIntervalms3NumericUpDown.Enabled = false;


                tempstring = (ScanStartAtAlarm3RadioButton.Text) + " (" + (ScanStartAlarm3ComboBox.Text) + ")";
                Global.ScanStartMethodString[2] = tempstring;

            }
        }

        /// <summary>
        /// Channel 4 alarm mode, writing slot 3.
        /// </summary>
        private void ScanStartAtAlarm4RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            string tempstring = null;
            if (ScanStartAtAlarm4RadioButton.Checked)
            {
                Global.DataLogStartMode[3] = 1;
                ScanStart4DateTimePicker.Enabled = false;
                ScanStartAlarm4ComboBox.Enabled = true;

                LogIntervalHour4NumericUpDown.Enabled = false;
                LogIntervalMin4NumericUpDown.Enabled = false;
                LogIntervalSec4NumericUpDown.Enabled = false;
                LogIntervalms4NumericUpDown.Enabled = false;


                tempstring = (ScanStartAtAlarm4RadioButton.Text) + " (" + (ScanStartAlarm4ComboBox.Text) + ")";
                Global.ScanStartMethodString[3] = tempstring;

            }
        }

        /// <summary>
        /// Recomputes channel 1's start and end times whenever the picker changes. It acts only
        /// while the time-start button is checked, so picker edits made in the other modes leave
        /// Global untouched.
        /// </summary>
        private void ScanStart1DateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            String tempstring = null;
            try
            {
                if (ScanStartAtTime1RadioButton.Checked)
                {
                    if (ScanStart1DateTimePicker.Text != null)
                    {

                        // The picker's value becomes the log start time.
                        Global.DataLogStartTime[0] = ScanStart1DateTimePicker.Value;

                        // End time is start plus the stored hours, then minutes, then seconds. For
                        // example, 08:00:00 with 2 h 30 m 15 s gives 10:30:15. Each Add call
                        // returns a new DateTime, hence the reassignment. A result outside
                        // DateTime's range throws ArgumentOutOfRangeException, which lands in the
                        // catch below.
                        Global.DataLogEndTime[0] = Global.DataLogStartTime[0].AddHours((double)Global.DataLogDurationHour[0]);
                        Global.DataLogEndTime[0] = Global.DataLogEndTime[0].AddMinutes((double)Global.DataLogDurationMin[0]);
                        Global.DataLogEndTime[0] = Global.DataLogEndTime[0].AddSeconds((double)Global.DataLogDurationSec[0]);

                    }
                    // The displayed text uses the picker's formatted Text, so it follows the
                    // picker's own format rather than a fixed culture.
                    tempstring = (ScanStartAtTime1RadioButton.Text) + " (" + (ScanStart1DateTimePicker.Text) + ")";
                    ScanStartMethodtoolStripLabel.Text = tempstring;
                    Global.ScanStartMethodString[0] = tempstring;

                }
            }
            catch (Exception ex)
            {
                // The caption depends on Global.Languare: values 1 and 2 select the two Chinese
                // captions, and every other value falls back to English. The body is the
                // exception's own message.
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
                // After the modal box closes, FormTopMost receives true and then false through
                // Invoke, which runs each call synchronously on the form's thread in that order.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

            }

        }

        /// <summary>
        /// Channel 2 counterpart of the start-time handler, writing slot 1 without updating the
        /// status strip.
        /// </summary>
        private void ScanStart2DateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            String tempstring = null;
            try
            {
                if (ScanStartAtTime2RadioButton.Checked)
                {
                    if (ScanStart2DateTimePicker.Text != null)
                    {

                        // Same end-time rule as channel 1: start plus hours, minutes and seconds
                        // from slot 1's duration.
                        Global.DataLogStartTime[1] = ScanStart2DateTimePicker.Value;

                        Global.DataLogEndTime[1] = Global.DataLogStartTime[1].AddHours((double)Global.DataLogDurationHour[1]);
                        Global.DataLogEndTime[1] = Global.DataLogEndTime[1].AddMinutes((double)Global.DataLogDurationMin[1]);
                        Global.DataLogEndTime[1] = Global.DataLogEndTime[1].AddSeconds((double)Global.DataLogDurationSec[1]);

                    }
                    tempstring = (ScanStartAtTime2RadioButton.Text) + " (" + (ScanStart2DateTimePicker.Text) + ")";
                    Global.ScanStartMethodString[1] = tempstring;

                }
            }
            catch (Exception ex)
            {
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
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

            }

        }

        /// <summary>
        /// Channel 3 counterpart of the start-time handler, writing slot 2.
        /// </summary>
        private void ScanStart3DateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            String tempstring = null;
            try
            {
                if (ScanStartAtTime3RadioButton.Checked)
                {
                    if (ScanStart3DateTimePicker.Text != null)
                    {
                        Global.DataLogStartTime[2] = ScanStart3DateTimePicker.Value;

                        Global.DataLogEndTime[2] = Global.DataLogStartTime[2].AddHours((double)Global.DataLogDurationHour[2]);
                        Global.DataLogEndTime[2] = Global.DataLogEndTime[2].AddMinutes((double)Global.DataLogDurationMin[2]);
                        Global.DataLogEndTime[2] = Global.DataLogEndTime[2].AddSeconds((double)Global.DataLogDurationSec[2]);

                    }
                    tempstring = (ScanStartAtTime3RadioButton.Text) + " (" + (ScanStart3DateTimePicker.Text) + ")";
                    Global.ScanStartMethodString[2] = tempstring;

                }
            }
            catch (Exception ex)
            {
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
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

            }

        }

        /// <summary>
        /// Channel 4 counterpart of the start-time handler, writing slot 3.
        /// </summary>
        private void ScanStart4DateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            String tempstring = null;
            try
            {
                if (ScanStartAtTime4RadioButton.Checked)
                {
                    if (ScanStart4DateTimePicker.Text != null)
                    {
                        Global.DataLogStartTime[3] = ScanStart4DateTimePicker.Value;

                        Global.DataLogEndTime[3] = Global.DataLogStartTime[3].AddHours((double)Global.DataLogDurationHour[3]);
                        Global.DataLogEndTime[3] = Global.DataLogEndTime[3].AddMinutes((double)Global.DataLogDurationMin[3]);
                        Global.DataLogEndTime[3] = Global.DataLogEndTime[3].AddSeconds((double)Global.DataLogDurationSec[3]);

                    }
                    tempstring = (ScanStartAtTime4RadioButton.Text) + " (" + (ScanStart4DateTimePicker.Text) + ")";
                    Global.ScanStartMethodString[3] = tempstring;

                }
            }
            catch (Exception ex)
            {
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
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

            }

        }

        /// <summary>
        /// Stores the alarm's list position, not its text. SelectedIndex is -1 when nothing is
        /// selected, and that value is stored unchanged, so reordering the combo items changes
        /// which alarm a stored number refers to.
        /// </summary>
        private void ScanStartAlarm1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Global.DataLogAlarmMode[0] = ScanStartAlarm1ComboBox.SelectedIndex;
        }


        /// <summary>
        /// Channel 2 alarm position, slot 1.
        /// </summary>
        private void ScanStartAlarm2ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Global.DataLogAlarmMode[1] = ScanStartAlarm2ComboBox.SelectedIndex;
        }

        /// <summary>
        /// Channel 3 alarm position, slot 2.
        /// </summary>
        private void ScanStartAlarm3ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Global.DataLogAlarmMode[2] = ScanStartAlarm3ComboBox.SelectedIndex;
        }

        /// <summary>
        /// Channel 4 alarm position, slot 3.
        /// </summary>
        private void ScanStartAlarm4ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Global.DataLogAlarmMode[3] = ScanStartAlarm4ComboBox.SelectedIndex;
        }


        #endregion

        #region Data Log Setting

        #region Interval Setting


        /// <summary>
        /// Validates a new hour value for channel 1's log interval. On success it hands the hour to
        /// ChangeDataLogInterval1, then reloads all four spinners and both interval texts from
        /// Global. On failure it restores the last stored hour.
        /// </summary>
        private void LogIntervalHour1NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int tempNUD = 0;
            try
            {
                // NumericUpDown.Value is a decimal, so the cast drops any fraction (5.7 becomes
                // 5). A value outside int's range throws OverflowException, which reaches the
                // general catch.
                tempNUD = (int)LogIntervalHour1NumericUpDown.Value;
                // Only 0 to 99 hours are accepted; anything else goes to the else branch and
                // writes nothing to Global.
                if ((tempNUD >= 0) && (tempNUD <= 99))
                {
                    Global.DataLogIntervalHour[0] = tempNUD;
                    // The hour is stored before ChangeDataLogInterval1 runs, so that method sees
                    // the new value. It is called with 1, and the reload that follows shows
                    // whatever interval fields it leaves in Global.
                    ChangeDataLogInterval1(1);

                    // Writing Value raises ValueChanged only when the number differs. Re-setting
                    // this spinner to the hour just read does not re-enter this handler, while the
                    // minute, second and millisecond writes can fire those spinners' own handlers.
                    // A value outside a spinner's Minimum/Maximum throws
                    // ArgumentOutOfRangeException, which is caught below.
                    LogIntervalHour1NumericUpDown.Value = Global.DataLogIntervalHour[0];
                    LogIntervalMin1NumericUpDown.Value = Global.DataLogIntervalMin[0];
                    LogIntervalSec1NumericUpDown.Value = Global.DataLogIntervalSec[0];
                    LogIntervalms1NumericUpDown.Value = Global.DataLogIntervalms[0];

                    // Shows the interval with en-US digits, and the "000" format pads milliseconds
                    // to three places. For example, 1 h, 2 m, 3 s and 45 ms gives "1 h 2 m 3.045
                    // s".
                    ScanIntervaltoolStripLabel.Text =
                        Global.DataLogIntervalHour[0].ToString(CultureInfo.GetCultureInfo("en-US")) + " h " +
                        Global.DataLogIntervalMin[0].ToString(CultureInfo.GetCultureInfo("en-US")) + " m " +
                        Global.DataLogIntervalSec[0].ToString(CultureInfo.GetCultureInfo("en-US")) + '.' +
                        Global.DataLogIntervalms[0].ToString("000", CultureInfo.GetCultureInfo("en-US")) + " s";



                    // The identical text is kept in Global for use outside this form's label.
                    Global.ScanIntervalString[0] =
                        Global.DataLogIntervalHour[0].ToString(CultureInfo.GetCultureInfo("en-US")) + " h " +
                        Global.DataLogIntervalMin[0].ToString(CultureInfo.GetCultureInfo("en-US")) + " m " +
                        Global.DataLogIntervalSec[0].ToString(CultureInfo.GetCultureInfo("en-US")) + '.' +
                        Global.DataLogIntervalms[0].ToString("000", CultureInfo.GetCultureInfo("en-US")) + " s";
                }
                else
                {
                    // The range text is fixed English regardless of Global.Languare.
                    string tempstring = "Input Range is  0 ~ 99";
                    MessageBox.Show(tempstring, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

                        // Restores the spinner to the last accepted hour. Because this differs
                        // from the rejected value, ValueChanged fires again. If the stored hour
                        // lies in 0 to 99, that nested call takes the first branch and calls
                        // ChangeDataLogInterval1 again.
                        LogIntervalHour1NumericUpDown.Value     = Global.DataLogIntervalHour[0];
                        // Rebuilt from the unchanged Global fields, so the label still shows the
                        // last accepted interval.
                        ScanIntervaltoolStripLabel.Text =

                        Global.DataLogIntervalHour[0].ToString(CultureInfo.GetCultureInfo("en-US")) + " h " +
                        Global.DataLogIntervalMin[0].ToString(CultureInfo.GetCultureInfo("en-US")) + " m " +
                        Global.DataLogIntervalSec[0].ToString(CultureInfo.GetCultureInfo("en-US")) + '.' +
                        Global.DataLogIntervalms[0].ToString("000", CultureInfo.GetCultureInfo("en-US")) + " s";

                    Global.ScanIntervalString[0] =
                        Global.DataLogIntervalHour[0].ToString(CultureInfo.GetCultureInfo("en-US")) + " h " +
                        Global.DataLogIntervalMin[0].ToString(CultureInfo.GetCultureInfo("en-US")) + " m " +
                        Global.DataLogIntervalSec[0].ToString(CultureInfo.GetCultureInfo("en-US")) + '.' +
                        Global.DataLogIntervalms[0].ToString("000", CultureInfo.GetCultureInfo("en-US")) + " s";

                }
            }
            catch (FormatException)
            {
                // A FormatException gets a fixed "unable to convert" message in the language
                // chosen by Global.Languare instead of the exception text.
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
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

                // Same recovery as the range branch: spinner, label and stored string all return
                // to the last accepted values.
                LogIntervalHour1NumericUpDown.Value = Global.DataLogIntervalHour[0];
                ScanIntervaltoolStripLabel.Text =
                        Global.DataLogIntervalHour[0].ToString(CultureInfo.GetCultureInfo("en-US")) + " h " +
                        Global.DataLogIntervalMin[0].ToString(CultureInfo.GetCultureInfo("en-US")) + " m " +
                        Global.DataLogIntervalSec[0].ToString(CultureInfo.GetCultureInfo("en-US")) + '.' +
                        Global.DataLogIntervalms[0].ToString("000", CultureInfo.GetCultureInfo("en-US")) + " s";

                Global.ScanIntervalString[0] =
                    Global.DataLogIntervalHour[0].ToString(CultureInfo.GetCultureInfo("en-US")) + " h " +
                    Global.DataLogIntervalMin[0].ToString(CultureInfo.GetCultureInfo("en-US")) + " m " +
                    Global.DataLogIntervalSec[0].ToString(CultureInfo.GetCultureInfo("en-US")) + '.' +
                    Global.DataLogIntervalms[0].ToString("000", CultureInfo.GetCultureInfo("en-US")) + " s";

            }
            catch (Exception ex)
            {
                // Any other failure, such as the OverflowException from the cast or a spinner
                // limit error, shows its own message with the localized caption.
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
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

                // Restoring the hour spinner here can itself fire ValueChanged and run this
                // handler again with the stored hour.
                LogIntervalHour1NumericUpDown.Value = Global.DataLogIntervalHour[0];
                ScanIntervaltoolStripLabel.Text =
                        Global.DataLogIntervalHour[0].ToString(CultureInfo.GetCultureInfo("en-US")) + " h " +
                        Global.DataLogIntervalMin[0].ToString(CultureInfo.GetCultureInfo("en-US")) + " m " +
                        Global.DataLogIntervalSec[0].ToString(CultureInfo.GetCultureInfo("en-US")) + '.' +
                        Global.DataLogIntervalms[0].ToString("000", CultureInfo.GetCultureInfo("en-US")) + " s";

                // The stored interval text is rebuilt so it matches the restored spinner.
                Global.ScanIntervalString[0] =
                    Global.DataLogIntervalHour[0].ToString(CultureInfo.GetCultureInfo("en-US")) + " h " +
                    Global.DataLogIntervalMin[0].ToString(CultureInfo.GetCultureInfo("en-US")) + " m " +
                    Global.DataLogIntervalSec[0].ToString(CultureInfo.GetCultureInfo("en-US")) + '.' +
                    Global.DataLogIntervalms[0].ToString("000", CultureInfo.GetCultureInfo("en-US")) + " s";


            }

        }




        /// <summary>
        /// Channel 2 counterpart of the hour handler, using slot 1 and ChangeDataLogInterval2. It
        /// updates only Global.ScanIntervalString and never the status-strip label.
        /// </summary>
        private void LogIntervalHour2NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int tempNUD = 0;
            try
            {
                tempNUD = (int)LogIntervalHour2NumericUpDown.Value;
                if ((tempNUD >= 0) && (tempNUD <= 99))
                {
                    Global.DataLogIntervalHour[1] = tempNUD;
                    // Runs after slot 1's hour is stored, so the adjustment sees the new value;
                    // the spinners then reload from Global.
                    ChangeDataLogInterval2(1);

                    LogIntervalHour2NumericUpDown.Value = Global.DataLogIntervalHour[1];
                    LogIntervalMin2NumericUpDown.Value = Global.DataLogIntervalMin[1];
                    LogIntervalSec2NumericUpDown.Value = Global.DataLogIntervalSec[1];
                    LogIntervalms2NumericUpDown.Value = Global.DataLogIntervalms[1];


                    Global.ScanIntervalString[1] =
                        Global.DataLogIntervalHour[1].ToString(CultureInfo.GetCultureInfo("en-US")) + " h " +
                        Global.DataLogIntervalMin[1].ToString(CultureInfo.GetCultureInfo("en-US")) + " m " +
                        Global.DataLogIntervalSec[1].ToString(CultureInfo.GetCultureInfo("en-US")) + '.' +
                        Global.DataLogIntervalms[1].ToString("000", CultureInfo.GetCultureInfo("en-US")) + " s";
                }
                else
                {
                    string tempstring = "Input Range is  0 ~ 99";
                    MessageBox.Show(tempstring, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

                    // Restores the last accepted hour; the resulting ValueChanged re-enters this
                    // handler as described for channel 1.
                    LogIntervalHour2NumericUpDown.Value = Global.DataLogIntervalHour[1];

                    Global.ScanIntervalString[1] =
                        Global.DataLogIntervalHour[1].ToString(CultureInfo.GetCultureInfo("en-US")) + " h " +
                        Global.DataLogIntervalMin[1].ToString(CultureInfo.GetCultureInfo("en-US")) + " m " +
                        Global.DataLogIntervalSec[1].ToString(CultureInfo.GetCultureInfo("en-US")) + '.' +
                        Global.DataLogIntervalms[1].ToString("000", CultureInfo.GetCultureInfo("en-US")) + " s";
                }
            }
            catch (FormatException)
            {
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
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

                // Format-error recovery for channel 2, mirroring channel 1 apart from the
                // status-strip label.
                LogIntervalHour2NumericUpDown.Value = Global.DataLogIntervalHour[1];
                Global.ScanIntervalString[1] =
                    Global.DataLogIntervalHour[1].ToString(CultureInfo.GetCultureInfo("en-US")) + " h " +
                    Global.DataLogIntervalMin[1].ToString(CultureInfo.GetCultureInfo("en-US")) + " m " +
                    Global.DataLogIntervalSec[1].ToString(CultureInfo.GetCultureInfo("en-US")) + '.' +
                    Global.DataLogIntervalms[1].ToString("000", CultureInfo.GetCultureInfo("en-US")) + " s";


            }
            catch (Exception ex)
            {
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
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

                // General-error recovery for channel 2: the spinner and the stored text return to
                // slot 1's saved values.
                LogIntervalHour2NumericUpDown.Value = Global.DataLogIntervalHour[1];

                Global.ScanIntervalString[1] =
                    Global.DataLogIntervalHour[1].ToString(CultureInfo.GetCultureInfo("en-US")) + " h " +
                    Global.DataLogIntervalMin[1].ToString(CultureInfo.GetCultureInfo("en-US")) + " m " +
                    Global.DataLogIntervalSec[1].ToString(CultureInfo.GetCultureInfo("en-US")) + '.' +
                    Global.DataLogIntervalms[1].ToString("000", CultureInfo.GetCultureInfo("en-US")) + " s";
            }

        }

        #endregion



        #endregion

        #endregion 










    }



}
