using System;
using System.Windows.Forms;
using System.Globalization;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.Analysis.Math;
using NationalInstruments.VisaNS;
using NPOI.HSSF.Model;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Handler for the minute box of slot 3, which is index 2 in the Global arrays. An accepted
        /// value is stored and passed through ChangeDataLogInterval3, then all four boxes and
        /// ScanIntervalString[2] are refreshed from Global. A rejected or failing value restores
        /// the box from Global and leaves the stored minute unchanged.
        /// </summary>
        private void LogIntervalMin3NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int value = 0;
            try
            {
                // Casting the decimal Value to int truncates toward zero, so 12.7 becomes 12. A
                // value beyond the int range throws OverflowException, which the general catch
                // handles.
                value = (int)LogIntervalMin3NumericUpDown.Value;
                // Only 0 through 59 are accepted. Anything else leaves
                // Global.DataLogIntervalMin[2] as it was.
                if (value >= 0 && value <= 59)
                {
                    Global.DataLogIntervalMin[2] = value;
                    // Called after the minute is stored, so it sees the new value. The four boxes
                    // are reloaded after it returns, so they show whatever the Global fields hold
                    // at that point.
                    ChangeDataLogInterval3(1);

                    // Each of these assignments raises ValueChanged on its box when the value
                    // differs, so any handler attached to the hour, second or ms box of slot 3 can
                    // run here.
                    LogIntervalHour3NumericUpDown.Value = Global.DataLogIntervalHour[2];
                    // NumericUpDown raises ValueChanged only when the assigned Value differs from
                    // the current one. This write-back re-enters this handler only if the stored
                    // minute no longer matches what was entered. That second pass sees the stored
                    // value.
                    LogIntervalMin3NumericUpDown.Value = Global.DataLogIntervalMin[2];
                    LogIntervalSec3NumericUpDown.Value = Global.DataLogIntervalSec[2];
                    LogIntervalms3NumericUpDown.Value = Global.DataLogIntervalms[2];

                    // Example: hour 1, minute 5, second 7 and ms 45 give "1 h 5 m 7.045 s". The
                    // en-US culture keeps the digits the same on any system culture. The "000"
                    // format pads the milliseconds to three places, so 45 reads as .045 and not
                    // .45.
                    Global.ScanIntervalString[2] = Global.DataLogIntervalHour[2].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[2].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[2].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[2].ToString("000", new CultureInfo("en-US")) + " s";
                }
                else
                {
                    string sMessageBox = "Input Range is  0 ~ 59";
                    MessageBox.Show(sMessageBox, "ERROR",
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Invoke runs FormTopMost on the UI thread and waits for it. The true call is
                    // always followed by false, so after the message box the form is left in the
                    // false state.
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    // Restoring the stored minute changes Value, which raises ValueChanged again.
                    // That pass takes the accepted branch whenever Global.DataLogIntervalMin[2]
                    // lies within 0 to 59.
                    LogIntervalMin3NumericUpDown.Value = Global.DataLogIntervalMin[2];

                    Global.ScanIntervalString[2] = Global.DataLogIntervalHour[2].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[2].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[2].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[2].ToString("000", new CultureInfo("en-US")) + " s";
                }
            }
            catch (FormatException)
            {
                // The message follows Global.Languare: 1 gives Traditional Chinese, 2 gives
                // Simplified Chinese, and 0 or any other value gives English.
                switch (Global.Languare)
                {
                    // Traditional Chinese
                    case 1:
                        MessageBox.Show("無法轉換", "錯誤",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    // Simplified Chinese
                    case 2:
                        MessageBox.Show("无法转换", "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    // English
                    case 0:
                    default:
                        MessageBox.Show("Unable to convert", "ERROR",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                // On a failure the box falls back to the last stored minute, so the display always
                // comes from Global rather than from the rejected input.
                LogIntervalMin3NumericUpDown.Value = Global.DataLogIntervalMin[2];

                Global.ScanIntervalString[2] = Global.DataLogIntervalHour[2].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[2].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[2].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[2].ToString("000", new CultureInfo("en-US")) + " s";
            }
            catch (Exception ex)
            {
                // Same language choice as the FormatException case, but here the exception's own
                // message is shown and only the caption follows Global.Languare.
                switch (Global.Languare)
                {
                    // Traditional Chinese
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    // Simplified Chinese
                    case 2:
                        MessageBox.Show(ex.Message, "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    // English
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                LogIntervalMin3NumericUpDown.Value = Global.DataLogIntervalMin[2];

                Global.ScanIntervalString[2] = Global.DataLogIntervalHour[2].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[2].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[2].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[2].ToString("000", new CultureInfo("en-US")) + " s";
            }
        }

        /// <summary>
        /// Same steps as the slot 3 minute handler, applied to slot 4 at index 3 with
        /// ChangeDataLogInterval4.
        /// </summary>
        private void LogIntervalMin4NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int value = 0;
            try
            {
                value = (int)LogIntervalMin4NumericUpDown.Value;
                if (value >= 0 && value <= 59)
                {
                    Global.DataLogIntervalMin[3] = value;
                    // The boxes reloaded below reflect Global after ChangeDataLogInterval4
                    // returns, not the raw value typed in.
                    ChangeDataLogInterval4(1);

                    LogIntervalHour4NumericUpDown.Value = Global.DataLogIntervalHour[3];
                    // Assigning a value that differs raises ValueChanged and re-enters this
                    // handler with the stored minute.
                    LogIntervalMin4NumericUpDown.Value = Global.DataLogIntervalMin[3];
                    LogIntervalSec4NumericUpDown.Value = Global.DataLogIntervalSec[3];
                    LogIntervalms4NumericUpDown.Value = Global.DataLogIntervalms[3];

                    Global.ScanIntervalString[3] = Global.DataLogIntervalHour[3].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[3].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[3].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[3].ToString("000", new CultureInfo("en-US")) + " s";
                }
                else
                {
                    string sMessageBox = "Input Range is  0 ~ 59";
                    MessageBox.Show(sMessageBox, "ERROR",
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    // This revert raises ValueChanged again, and that pass runs the accepted
                    // branch when the stored minute is within 0 to 59.
                    LogIntervalMin4NumericUpDown.Value = Global.DataLogIntervalMin[3];

                    Global.ScanIntervalString[3] = Global.DataLogIntervalHour[3].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[3].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[3].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[3].ToString("000", new CultureInfo("en-US")) + " s";
                }
            }
            catch (FormatException)
            {
                switch (Global.Languare)
                {
                    // Traditional Chinese
                    case 1:
                        MessageBox.Show("無法轉換", "錯誤",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    // Simplified Chinese
                    case 2:
                        MessageBox.Show("无法转换", "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    // English
                    case 0:
                    default:
                        MessageBox.Show("Unable to convert", "ERROR",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                LogIntervalMin4NumericUpDown.Value = Global.DataLogIntervalMin[3];

                Global.ScanIntervalString[3] = Global.DataLogIntervalHour[3].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[3].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[3].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[3].ToString("000", new CultureInfo("en-US")) + " s";
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    // Traditional Chinese
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    // Simplified Chinese
                    case 2:
                        MessageBox.Show(ex.Message, "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    // English
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                LogIntervalMin4NumericUpDown.Value = Global.DataLogIntervalMin[3];

                Global.ScanIntervalString[3] = Global.DataLogIntervalHour[3].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[3].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[3].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[3].ToString("000", new CultureInfo("en-US")) + " s";
            }
        }
        
        /// <summary>
        /// On leaving the box, whatever it shows is replaced by Global.DataLogIntervalMin[0].
        /// Display and stored value therefore match once focus moves elsewhere.
        /// </summary>
        private void LogIntervalMin1NumericUpDown_Leave(object sender, EventArgs e)
        {
            LogIntervalMin1NumericUpDown.Value = Global.DataLogIntervalMin[0];

            // Among the Leave handlers here, only slot 1 (index 0) mirrors the interval into
            // ScanIntervaltoolStripLabel. The others update only ScanIntervalString.
            ScanIntervaltoolStripLabel.Text = Global.DataLogIntervalHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[0].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[0].ToString("000", new CultureInfo("en-US")) + " s";

            Global.ScanIntervalString[0] = Global.DataLogIntervalHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[0].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[0].ToString("000", new CultureInfo("en-US")) + " s";
        }

        /// <summary>
        /// Same resync for slot 2 at index 1, without the tool strip label.
        /// </summary>
        private void LogIntervalMin2NumericUpDown_Leave(object sender, EventArgs e)
        {
            LogIntervalMin2NumericUpDown.Value = Global.DataLogIntervalMin[1];

            Global.ScanIntervalString[1] = Global.DataLogIntervalHour[1].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[1].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[1].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[1].ToString("000", new CultureInfo("en-US")) + " s";
        }

        /// <summary>
        /// Same resync for slot 3 at index 2.
        /// </summary>
        private void LogIntervalMin3NumericUpDown_Leave(object sender, EventArgs e)
        {
            LogIntervalMin3NumericUpDown.Value = Global.DataLogIntervalMin[2];

            Global.ScanIntervalString[2] = Global.DataLogIntervalHour[2].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[2].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[2].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[2].ToString("000", new CultureInfo("en-US")) + " s";
        }

        /// <summary>
        /// Same resync for slot 4 at index 3.
        /// </summary>
        private void LogIntervalMin4NumericUpDown_Leave(object sender, EventArgs e)
        {
            LogIntervalMin4NumericUpDown.Value = Global.DataLogIntervalMin[3];

            Global.ScanIntervalString[3] = Global.DataLogIntervalHour[3].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[3].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[3].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[3].ToString("000", new CultureInfo("en-US")) + " s";
        }

        /// <summary>
        /// Handler for the second box of slot 1, index 0. The flow matches the minute handlers,
        /// except that ChangeDataLogInterval1 is called and the tool strip label is refreshed
        /// alongside ScanIntervalString[0].
        /// </summary>
        private void LogIntervalSec1NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int value = 0;
            try
            {
                value = (int)LogIntervalSec1NumericUpDown.Value;
                // Because value is an int, value < 60 is the same bound as the value <= 59 used
                // for minutes.
                if (value >= 0 && value < 60)
                {
                    Global.DataLogIntervalSec[0] = value;
                    // Called after the second is stored. The boxes reloaded below show Global as
                    // it stands once this returns.
                    ChangeDataLogInterval1(1);

                    LogIntervalHour1NumericUpDown.Value = Global.DataLogIntervalHour[0];
                    LogIntervalMin1NumericUpDown.Value = Global.DataLogIntervalMin[0];
                    // Writing back a different second re-enters this handler, and that pass sees
                    // the stored value.
                    LogIntervalSec1NumericUpDown.Value = Global.DataLogIntervalSec[0];
                    LogIntervalms1NumericUpDown.Value = Global.DataLogIntervalms[0];

                    // The label and ScanIntervalString[0] are built from the same Global fields,
                    // so both always carry the same text.
                    ScanIntervaltoolStripLabel.Text = Global.DataLogIntervalHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[0].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[0].ToString("000", new CultureInfo("en-US")) + " s";

                    Global.ScanIntervalString[0] = Global.DataLogIntervalHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[0].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[0].ToString("000", new CultureInfo("en-US")) + " s";
                }
                else
                {
                    string sMessageBox = "Input Range is  0 ~ 59";
                    MessageBox.Show(sMessageBox, "ERROR",
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    // The revert raises ValueChanged again, and with an in-range stored second
                    // that pass runs the accepted branch.
                    LogIntervalSec1NumericUpDown.Value = Global.DataLogIntervalSec[0];

                    ScanIntervaltoolStripLabel.Text = Global.DataLogIntervalHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[0].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[0].ToString("000", new CultureInfo("en-US")) + " s";

                    Global.ScanIntervalString[0] = Global.DataLogIntervalHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[0].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[0].ToString("000", new CultureInfo("en-US")) + " s";
                }
            }
            catch (FormatException)
            {
                switch (Global.Languare)
                {
                    // Traditional Chinese
                    case 1:
                        MessageBox.Show("無法轉換", "錯誤",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    // Simplified Chinese
                    case 2:
                        MessageBox.Show("无法转换", "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    // English
                    case 0:
                    default:
                        MessageBox.Show("Unable to convert", "ERROR",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                // The box falls back to the last stored second, and the label and string below are
                // rebuilt from Global so all three agree.
                LogIntervalSec1NumericUpDown.Value = Global.DataLogIntervalSec[0];

                ScanIntervaltoolStripLabel.Text = Global.DataLogIntervalHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[0].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[0].ToString("000", new CultureInfo("en-US")) + " s";

                Global.ScanIntervalString[0] = Global.DataLogIntervalHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[0].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[0].ToString("000", new CultureInfo("en-US")) + " s";
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    // Traditional Chinese
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    // Simplified Chinese
                    case 2:
                        MessageBox.Show(ex.Message, "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    // English
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                LogIntervalSec1NumericUpDown.Value = Global.DataLogIntervalSec[0];

                ScanIntervaltoolStripLabel.Text = Global.DataLogIntervalHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[0].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[0].ToString("000", new CultureInfo("en-US")) + " s";

                Global.ScanIntervalString[0] = Global.DataLogIntervalHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[0].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[0].ToString("000", new CultureInfo("en-US")) + " s";
            }
        }

        /// <summary>
        /// Same as the slot 1 second handler, applied to slot 2 at index 1 with
        /// ChangeDataLogInterval2. ScanIntervaltoolStripLabel is not updated here.
        /// </summary>
        private void LogIntervalSec2NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int value = 0;
            try
            {
                value = (int)LogIntervalSec2NumericUpDown.Value;
                if (value >= 0 && value < 60)
                {
                    Global.DataLogIntervalSec[1] = value;
                    // The boxes are reloaded after this call, so they show the Global values it
                    // leaves behind.
                    ChangeDataLogInterval2(1);

                    LogIntervalHour2NumericUpDown.Value = Global.DataLogIntervalHour[1];
                    LogIntervalMin2NumericUpDown.Value = Global.DataLogIntervalMin[1];
                    LogIntervalSec2NumericUpDown.Value = Global.DataLogIntervalSec[1];
                    LogIntervalms2NumericUpDown.Value = Global.DataLogIntervalms[1];

                    Global.ScanIntervalString[1] = Global.DataLogIntervalHour[1].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[1].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[1].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[1].ToString("000", new CultureInfo("en-US")) + " s";
                }
                else
                {
                    string sMessageBox = "Input Range is  0 ~ 59";
                    MessageBox.Show(sMessageBox, "ERROR",
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    // Restoring the stored second raises ValueChanged again, and an in-range
                    // stored value takes the accepted branch on that pass.
                    LogIntervalSec2NumericUpDown.Value = Global.DataLogIntervalSec[1];

                    Global.ScanIntervalString[1] = Global.DataLogIntervalHour[1].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[1].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[1].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[1].ToString("000", new CultureInfo("en-US")) + " s";
                }
            }
            catch (FormatException)
            {
                switch (Global.Languare)
                {
                    // Traditional Chinese
                    case 1:
                        MessageBox.Show("無法轉換", "錯誤",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    // Simplified Chinese
                    case 2:
                        MessageBox.Show("无法转换", "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    // English
                    case 0:
                    default:
                        MessageBox.Show("Unable to convert", "ERROR",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                LogIntervalSec2NumericUpDown.Value = Global.DataLogIntervalSec[1];

                Global.ScanIntervalString[1] = Global.DataLogIntervalHour[1].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[1].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[1].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[1].ToString("000", new CultureInfo("en-US")) + " s";
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    // Traditional Chinese
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    // Simplified Chinese
                    case 2:
                        MessageBox.Show(ex.Message, "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    // English
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                LogIntervalSec2NumericUpDown.Value = Global.DataLogIntervalSec[1];

                Global.ScanIntervalString[1] = Global.DataLogIntervalHour[1].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[1].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[1].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[1].ToString("000", new CultureInfo("en-US")) + " s";
            }
        }
    }
}
