/*
 * Keeps the per-channel Global arrays (slots 0 to 3, one per channel box) in step with the
 * log-file naming and start-mode controls of four channels. Three radio buttons per channel set
 * Global.SaveFileNameMode to 0, 1 or 2. The first two build the name through
 * SaveFileNameExtension1 to 4 and lock the box. The third opens the box for a user name, which the
 * KeyPress, TextChanged, MouseEnter and Leave handlers move between the box,
 * Global.SaveManualFileName and its copy Global.SaveManualFileNameSave. Combo-box handlers turn
 * the chosen row limit into Global.DataLogOnceFileMaxNumber. Start-mode radios set
 * Global.DataLogStartMode and enable the matching controls, and the time mode also derives start
 * and end times from the date picker and the stored durations.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Globalization;
using NationalInstruments.Analysis.Math;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NPOI.HSSF.UserModel;
using NPOI.SS.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// In user-define mode only, pressing Enter commits box 1's text to the manual name and its
        /// saved copy; other keys, and Enter in count or time mode, change nothing. e.Handled is
        /// left false, so the key still reaches the box.
        /// </summary>
        private void SaveFileName1TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the character Enter gives in KeyPress. TextChanged already stores each
            // unflagged edit, so this also re-commits text whose change was skipped once by the
            // no-save flag there.
            if (e.KeyChar == '\r')       //Enter
            {
                if (Global.SaveFileNameMode[0] == 2)   //User Define
                {
                    Global.SaveManualFileName[0] = SaveFileName1TextBox.Text;
                    Global.SaveManualFileNameSave[0] = Global.SaveManualFileName[0];
                }
            }
        }

        /// <summary>
        /// Same Enter commit for channel 2; each channel N reads and writes slot N-1 of every
        /// Global array.
        /// </summary>
        private void SaveFileName2TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')       //Enter
            {
                if (Global.SaveFileNameMode[1] == 2)   //User Define
                {
                    Global.SaveManualFileName[1] = SaveFileName2TextBox.Text;
                    Global.SaveManualFileNameSave[1] = Global.SaveManualFileName[1];
                }
            }
        }

        /// <summary>
        /// Enter commit for channel 3, on slot 2.
        /// </summary>
        private void SaveFileName3TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')       //Enter
            {
                if (Global.SaveFileNameMode[2] == 2)   //User Define
                {
                    Global.SaveManualFileName[2] = SaveFileName3TextBox.Text;
                    Global.SaveManualFileNameSave[2] = Global.SaveManualFileName[2];
                }
            }
        }

        /// <summary>
        /// Enter commit for channel 4, on slot 3.
        /// </summary>
        private void SaveFileName4TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')       //Enter
            {
                if (Global.SaveFileNameMode[3] == 2)   //User Define
                {
                    Global.SaveManualFileName[3] = SaveFileName4TextBox.Text;
                    Global.SaveManualFileNameSave[3] = Global.SaveManualFileName[3];
                }
            }
        }

        /// <summary>
        /// Runs on every change to box 1, whether typed or set by code, including the assignments
        /// in this file's MouseEnter, Leave and radio handlers. Outside mode 2 it ignores the
        /// change, so a generated count or time name shown in the box never reaches the manual-name
        /// fields.
        /// </summary>
        private void SaveFileName1TextBox_TextChanged(object sender, EventArgs e)
        {
            if (Global.SaveFileNameMode[0] == 2)   //User Define
            {
                // The no-save flag marks the program's own change of the box to the name it shows
                // (prefix, name and extension): that change leaves the user's name and its saved
                // copy as they are. The flag clears itself so that only that one change is skipped.
                if (Global.SaveManualFileNameNoSaveFlag[0])
                {
                    Global.SaveManualFileNameNoSaveFlag[0] = false;
                    return;
                }
                // No length or character check is made, so an empty box stores an empty string as
                // the manual name.
                Global.SaveManualFileName[0] = SaveFileName1TextBox.Text;
                Global.SaveManualFileNameSave[0] = Global.SaveManualFileName[0];
            }
        }

        /// <summary>
        /// Channel 2's store-on-change, using flag slot 1.
        /// </summary>
        private void SaveFileName2TextBox_TextChanged(object sender, EventArgs e)
        {
            if (Global.SaveFileNameMode[1] == 2)   //User Define
            {
                // The flag test sits inside the mode test. A flag set while the channel is in
                // count or time mode therefore stays set and is used up by the first change after
                // the channel switches to user define.
                if (Global.SaveManualFileNameNoSaveFlag[1])
                {
                    Global.SaveManualFileNameNoSaveFlag[1] = false;
                    return;
                }
                Global.SaveManualFileName[1] = SaveFileName2TextBox.Text;
                Global.SaveManualFileNameSave[1] = Global.SaveManualFileName[1];
            }
        }

        /// <summary>
        /// Channel 3's store-on-change, using flag slot 2.
        /// </summary>
        private void SaveFileName3TextBox_TextChanged(object sender, EventArgs e)
        {
            if (Global.SaveFileNameMode[2] == 2)   //User Define
            {
                if (Global.SaveManualFileNameNoSaveFlag[2])
                {
                    Global.SaveManualFileNameNoSaveFlag[2] = false;
                    return;
                }
                Global.SaveManualFileName[2] = SaveFileName3TextBox.Text;
                Global.SaveManualFileNameSave[2] = Global.SaveManualFileName[2];
            }
        }

        /// <summary>
        /// Channel 4's store-on-change, using flag slot 3.
        /// </summary>
        private void SaveFileName4TextBox_TextChanged(object sender, EventArgs e)
        {
            if (Global.SaveFileNameMode[3] == 2)   //User Define
            {
                if (Global.SaveManualFileNameNoSaveFlag[3])
                {
                    Global.SaveManualFileNameNoSaveFlag[3] = false;
                    return;
                }
                Global.SaveManualFileName[3] = SaveFileName4TextBox.Text;
                Global.SaveManualFileNameSave[3] = Global.SaveManualFileName[3];
            }
        }

        /// <summary>
        /// Pointing at box 1 in user-define mode replaces its text with the saved copy. Any
        /// TextChanged this raises runs the handler above, which writes that same text back into
        /// both manual-name fields unless the no-save flag is pending.
        /// </summary>
        private void SaveFileName1TextBox_MouseEnter(object sender, EventArgs e)
        {
            if (Global.SaveFileNameMode[0] == 2)   //User Define
            {
                SaveFileName1TextBox.Text = Global.SaveManualFileNameSave[0];
            }
        }

        /// <summary>
        /// Channel 2 hover restore from SaveManualFileNameSave[1].
        /// </summary>
        private void SaveFileName2TextBox_MouseEnter(object sender, EventArgs e)
        {
            if (Global.SaveFileNameMode[1] == 2)   //User Define
            {
                SaveFileName2TextBox.Text = Global.SaveManualFileNameSave[1];
            }
        }

        /// <summary>
        /// Channel 3 hover restore from SaveManualFileNameSave[2].
        /// </summary>
        private void SaveFileName3TextBox_MouseEnter(object sender, EventArgs e)
        {
            if (Global.SaveFileNameMode[2] == 2)   //User Define
            {
                SaveFileName3TextBox.Text = Global.SaveManualFileNameSave[2];
            }
        }

        /// <summary>
        /// Channel 4 hover restore from SaveManualFileNameSave[3].
        /// </summary>
        private void SaveFileName4TextBox_MouseEnter(object sender, EventArgs e)
        {
            if (Global.SaveFileNameMode[3] == 2)   //User Define
            {
                SaveFileName4TextBox.Text = Global.SaveManualFileNameSave[3];
            }
        }

        private void SaveFileName1TextBox_Leave(object sender, EventArgs e)
        {
            // Leaving the box shows the current manual name again in place of a name the program
            // put there.
            if (Global.SaveFileNameMode[0] == 2)   //User Define
            {
                // Leave shows SaveManualFileName, while MouseEnter shows SaveManualFileNameSave.
                // When the two hold different text, the box shows the copy after the pointer
                // enters and the current name after focus leaves.
                SaveFileName1TextBox.Text = Global.SaveManualFileName[0];
            }
        }

        /// <summary>
        /// Channel 2's Leave handler, with the same restore on slot 1.
        /// </summary>
        private void SaveFileName2TextBox_Leave(object sender, EventArgs e)
        {
            if (Global.SaveFileNameMode[1] == 2)   //User Define
            {
                SaveFileName2TextBox.Text = Global.SaveManualFileName[1];
            }
        }

        /// <summary>
        /// Channel 3's Leave handler, on slot 2.
        /// </summary>
        private void SaveFileName3TextBox_Leave(object sender, EventArgs e)
        {
            if (Global.SaveFileNameMode[2] == 2)   //User Define
            {
                SaveFileName3TextBox.Text = Global.SaveManualFileName[2];
            }
        }

        /// <summary>
        /// Channel 4's Leave handler, on slot 3.
        /// </summary>
        private void SaveFileName4TextBox_Leave(object sender, EventArgs e)
        {
            if (Global.SaveFileNameMode[3] == 2)   //User Define
            {
                SaveFileName4TextBox.Text = Global.SaveManualFileName[3];
            }
        }

        /// <summary>
        /// Count naming for channel 1: the box is disabled and mode becomes 0.
        /// SaveFileNameExtension1 is called twice with the same sub-count, differing only in the
        /// first argument: true for the stored Global.SaveFileName, false for the shown text. Like
        /// every radio handler here, it acts only when its button becomes checked, so the
        /// CheckedChanged raised when a sibling button is unchecked does nothing.
        /// </summary>
        private void LogCountName1RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (LogCountName1RadioButton.Checked == true)
            {
                SaveFileName1TextBox.Enabled = false;
                Global.SaveFileNameMode[0] = 0;
                Global.SaveFileName[0] = SaveFileNameExtension1(true, true, Global.SaveFileSubCount[0]);
                // Mode is already 0 when this assignment raises TextChanged, so that handler
                // stores nothing. Writing the text before the mode would let a generated name
                // overwrite the user's manual name.
                SaveFileName1TextBox.Text = SaveFileNameExtension1(false, true, Global.SaveFileSubCount[0]);
            }
        }

        /// <summary>
        /// Count naming for channel 2, on slot 1 and SaveFileNameExtension2.
        /// </summary>
        private void LogCountName2RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (LogCountName2RadioButton.Checked == true)
            {
                SaveFileName2TextBox.Enabled = false;
                Global.SaveFileNameMode[1] = 0;
                Global.SaveFileName[1] = SaveFileNameExtension2(true, true, Global.SaveFileSubCount[1]);
                SaveFileName2TextBox.Text = SaveFileNameExtension2(false, true, Global.SaveFileSubCount[1]);
            }
        }

        /// <summary>
        /// Count naming for channel 3, on slot 2 and SaveFileNameExtension3.
        /// </summary>
        private void LogCountName3RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (LogCountName3RadioButton.Checked == true)
            {
                SaveFileName3TextBox.Enabled = false;
                Global.SaveFileNameMode[2] = 0;
                Global.SaveFileName[2] = SaveFileNameExtension3(true, true, Global.SaveFileSubCount[2]);
                SaveFileName3TextBox.Text = SaveFileNameExtension3(false, true, Global.SaveFileSubCount[2]);
            }
        }

        /// <summary>
        /// Count naming for channel 4, on slot 3 and SaveFileNameExtension4.
        /// </summary>
        private void LogCountName4RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (LogCountName4RadioButton.Checked == true)
            {
                SaveFileName4TextBox.Enabled = false;
                Global.SaveFileNameMode[3] = 0;
                Global.SaveFileName[3] = SaveFileNameExtension4(true, true, Global.SaveFileSubCount[3]);
                SaveFileName4TextBox.Text = SaveFileNameExtension4(false, true, Global.SaveFileSubCount[3]);
            }
        }

        /// <summary>
        /// Time naming for channel 1: mode 1 and a locked box, with a timestamp taken at the moment
        /// of selection. Checking the button again takes a fresh timestamp, so the name changes
        /// with every selection.
        /// </summary>
        private void LogTimeName1RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (LogTimeName1RadioButton.Checked == true)
            {
                SaveFileName1TextBox.Enabled = false;
                Global.SaveFileNameMode[0] = 1;
                // The pattern gives a four-digit year, two-digit month and day, a space, then
                // 24-hour hour, minute and second joined by hyphens, because colons are not
                // allowed in Windows file names. The fixed en-US culture keeps the Gregorian
                // calendar and ASCII digits whatever the user's locale.
                Global.SaveTimeFileName[0] = (DateTime.Now).ToString("yyyyMMdd HH-mm-ss", new CultureInfo("en-US"));
                Global.SaveFileName[0] = SaveFileNameExtension1(true, true, Global.SaveFileSubCount[0]);
                SaveFileName1TextBox.Text = SaveFileNameExtension1(false, true, Global.SaveFileSubCount[0]);
            }
        }

        /// <summary>
        /// Time naming for channel 2, on slot 1.
        /// </summary>
        private void LogTimeName2RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (LogTimeName2RadioButton.Checked == true)
            {
                SaveFileName2TextBox.Enabled = false;
                Global.SaveFileNameMode[1] = 1;
                Global.SaveTimeFileName[1] = (DateTime.Now).ToString("yyyyMMdd HH-mm-ss", new CultureInfo("en-US"));
                Global.SaveFileName[1] = SaveFileNameExtension2(true, true, Global.SaveFileSubCount[1]);
                SaveFileName2TextBox.Text = SaveFileNameExtension2(false, true, Global.SaveFileSubCount[1]);
            }
        }

        /// <summary>
        /// Time naming for channel 3, on slot 2.
        /// </summary>
        private void LogTimeName3RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (LogTimeName3RadioButton.Checked == true)
            {
                SaveFileName3TextBox.Enabled = false;
                Global.SaveFileNameMode[2] = 1;
                Global.SaveTimeFileName[2] = (DateTime.Now).ToString("yyyyMMdd HH-mm-ss", new CultureInfo("en-US"));
                Global.SaveFileName[2] = SaveFileNameExtension3(true, true, Global.SaveFileSubCount[2]);
                SaveFileName3TextBox.Text = SaveFileNameExtension3(false, true, Global.SaveFileSubCount[2]);
            }
        }

        /// <summary>
        /// Time naming for channel 4, on slot 3.
        /// </summary>
        private void LogTimeName4RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (LogTimeName4RadioButton.Checked == true)
            {
                SaveFileName4TextBox.Enabled = false;
                Global.SaveFileNameMode[3] = 1;
                Global.SaveTimeFileName[3] = (DateTime.Now).ToString("yyyyMMdd HH-mm-ss", new CultureInfo("en-US"));
                Global.SaveFileName[3] = SaveFileNameExtension4(true, true, Global.SaveFileSubCount[3]);
                SaveFileName4TextBox.Text = SaveFileNameExtension4(false, true, Global.SaveFileSubCount[3]);
            }
        }

        /// <summary>
        /// User-define naming for channel 1: the box becomes editable, mode becomes 2, and the
        /// manual name is reset to "DAQ Manual" on every selection, discarding any earlier user
        /// name.
        /// </summary>
        private void LogManualName1RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (LogManualName1RadioButton.Checked == true)
            {
                SaveFileName1TextBox.Enabled = true;
                Global.SaveFileNameMode[0] = 2;
                Global.SaveManualFileName[0] = "DAQ Manual";
                // Mode is 2 by now, so any TextChanged this raises copies "DAQ Manual" into
                // SaveManualFileNameSave as well. A pending no-save flag instead makes that one
                // change skip, leaving the saved copy as it was.
                SaveFileName1TextBox.Text = Global.SaveManualFileName[0];
            }
        }

        /// <summary>
        /// User-define naming for channel 2, on slot 1.
        /// </summary>
        private void LogManualName2RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (LogManualName2RadioButton.Checked == true)
            {
                SaveFileName2TextBox.Enabled = true;
                Global.SaveFileNameMode[1] = 2;
                Global.SaveManualFileName[1] = "DAQ Manual";
                SaveFileName2TextBox.Text = Global.SaveManualFileName[1];
            }
        }

        /// <summary>
        /// User-define naming for channel 3, on slot 2.
        /// </summary>
        private void LogManualName3RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (LogManualName3RadioButton.Checked == true)
            {
                SaveFileName3TextBox.Enabled = true;
                Global.SaveFileNameMode[2] = 2;
                Global.SaveManualFileName[2] = "DAQ Manual";
                SaveFileName3TextBox.Text = Global.SaveManualFileName[2];
            }
        }

        /// <summary>
        /// User-define naming for channel 4, on slot 3.
        /// </summary>
        private void LogManualName4RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (LogManualName4RadioButton.Checked == true)
            {
                SaveFileName4TextBox.Enabled = true;
                Global.SaveFileNameMode[3] = 2;
                Global.SaveManualFileName[3] = "DAQ Manual";
                SaveFileName4TextBox.Text = Global.SaveManualFileName[3];
            }
        }

        /// <summary>
        /// Maps channel 1's row-limit choice to a row count per file. Index 0 gives 65000, 1 gives
        /// 1,000,000 and 2 gives 4,000,000,000. Any other index, including -1 when nothing is
        /// selected, falls to 65000, while the raw index is still kept in DataLogOnceFileMaxMode.
        /// </summary>
        private void LogOfRows1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Global.DataLogOnceFileMaxMode[0] = LogOfRows1ComboBox.SelectedIndex;

            switch (Global.DataLogOnceFileMaxMode[0])
            {
                case 0:
                    Global.DataLogOnceFileMaxNumber[0] = 65000;
                    break;
                case 1:
                    Global.DataLogOnceFileMaxNumber[0] = 1000000;
                    break;
                case 2:
                    // 4,000,000,000 is above Int32.MaxValue (2,147,483,647), so this line compiles
                    // only because DataLogOnceFileMaxNumber has an element type wider than int.
                    Global.DataLogOnceFileMaxNumber[0] = 4000000000;
                    break;
                default:
                    Global.DataLogOnceFileMaxNumber[0] = 65000;
                    break;
            }
        }

        /// <summary>
        /// Same mapping for channel 2, on slot 1.
        /// </summary>
        private void LogOfRows2ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Global.DataLogOnceFileMaxMode[1] = LogOfRows2ComboBox.SelectedIndex;

            switch (Global.DataLogOnceFileMaxMode[1])
            {
                case 0:
                    Global.DataLogOnceFileMaxNumber[1] = 65000;
                    break;
                case 1:
                    Global.DataLogOnceFileMaxNumber[1] = 1000000;
                    break;
                case 2:
                    Global.DataLogOnceFileMaxNumber[1] = 4000000000;
                    break;
                default:
                    Global.DataLogOnceFileMaxNumber[1] = 65000;
                    break;
            }
        }

        /// <summary>
        /// Same mapping for channel 3, on slot 2.
        /// </summary>
        private void LogOfRows3ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Global.DataLogOnceFileMaxMode[2] = LogOfRows3ComboBox.SelectedIndex;

            switch (Global.DataLogOnceFileMaxMode[2])
            {
                case 0:
                    Global.DataLogOnceFileMaxNumber[2] = 65000;
                    break;
                case 1:
                    Global.DataLogOnceFileMaxNumber[2] = 1000000;
                    break;
                case 2:
                    Global.DataLogOnceFileMaxNumber[2] = 4000000000;
                    break;
                default:
                    Global.DataLogOnceFileMaxNumber[2] = 65000;
                    break;
            }
        }

        /// <summary>
        /// Same mapping for channel 4, on slot 3.
        /// </summary>
        private void LogOfRows4ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Global.DataLogOnceFileMaxMode[3] = LogOfRows4ComboBox.SelectedIndex;

            switch (Global.DataLogOnceFileMaxMode[3])
            {
                case 0:
                    Global.DataLogOnceFileMaxNumber[3] = 65000;
                    break;
                case 1:
                    Global.DataLogOnceFileMaxNumber[3] = 1000000;
                    break;
                case 2:
                    Global.DataLogOnceFileMaxNumber[3] = 4000000000;
                    break;
                default:
                    Global.DataLogOnceFileMaxNumber[3] = 65000;
                    break;
            }
        }

        /// <summary>
        /// Immediate start for channel 1: DataLogStartMode becomes 0, the date picker and alarm
        /// combo are disabled, and the four interval fields are enabled. Of the four
        /// immediate-start handlers, only this one also writes ScanStartMethodtoolStripLabel and
        /// enables ScanIntervaltoolStripLabel.
        /// </summary>
        private void ScanStartAtIMM1RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ScanStartAtIMM1RadioButton.Checked == true)
            {
                Global.DataLogStartMode[0] = 0;
                ScanStart1DateTimePicker.Enabled = false;
                ScanStartAlarm1ComboBox.Enabled = false;
                LogIntervalHour1NumericUpDown.Enabled = true;
                LogIntervalMin1NumericUpDown.Enabled = true;
                LogIntervalSec1NumericUpDown.Enabled = true;
                LogIntervalms1NumericUpDown.Enabled = true;
                ScanStartMethodtoolStripLabel.Text = ScanStartAtIMM1RadioButton.Text;
                // Only the radio text is stored here, unlike the time mode, which appends the
                // picker text in parentheses.
                Global.ScanStartMethodString[0] = ScanStartAtIMM1RadioButton.Text;
                ScanIntervaltoolStripLabel.Enabled = true;
            }
        }

        /// <summary>
        /// Immediate start for channel 2: the same controls are set on slot 1, and only
        /// ScanStartMethodString[1] records the choice.
        /// </summary>
        private void ScanStartAtIMM2RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ScanStartAtIMM2RadioButton.Checked == true)
            {
                Global.DataLogStartMode[1] = 0;
                ScanStart2DateTimePicker.Enabled = false;
                ScanStartAlarm2ComboBox.Enabled = false;
                LogIntervalHour2NumericUpDown.Enabled = true;
                LogIntervalMin2NumericUpDown.Enabled = true;
                LogIntervalSec2NumericUpDown.Enabled = true;
                LogIntervalms2NumericUpDown.Enabled = true;
                Global.ScanStartMethodString[1] = ScanStartAtIMM2RadioButton.Text;
            }
        }

        /// <summary>
        /// Immediate start for channel 3, on slot 2, with no toolstrip update.
        /// </summary>
        private void ScanStartAtIMM3RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ScanStartAtIMM3RadioButton.Checked == true)
            {
                Global.DataLogStartMode[2] = 0;
                ScanStart3DateTimePicker.Enabled = false;
                ScanStartAlarm3ComboBox.Enabled = false;
                LogIntervalHour3NumericUpDown.Enabled = true;
                LogIntervalMin3NumericUpDown.Enabled = true;
                LogIntervalSec3NumericUpDown.Enabled = true;
                LogIntervalms3NumericUpDown.Enabled = true;
                Global.ScanStartMethodString[2] = ScanStartAtIMM3RadioButton.Text;
            }
        }

        /// <summary>
        /// Immediate start for channel 4, on slot 3, with no toolstrip update.
        /// </summary>
        private void ScanStartAtIMM4RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ScanStartAtIMM4RadioButton.Checked == true)
            {
                Global.DataLogStartMode[3] = 0;
                ScanStart4DateTimePicker.Enabled = false;
                ScanStartAlarm4ComboBox.Enabled = false;
                LogIntervalHour4NumericUpDown.Enabled = true;
                LogIntervalMin4NumericUpDown.Enabled = true;
                LogIntervalSec4NumericUpDown.Enabled = true;
                LogIntervalms4NumericUpDown.Enabled = true;
                Global.ScanStartMethodString[3] = ScanStartAtIMM4RadioButton.Text;
            }
        }

        /// <summary>
        /// Start-at-time for channel 1 sets DataLogStartMode to 2, enables the picker and the
        /// interval fields, and disables the alarm combo. The inner try derives the times and the
        /// method string. Its catch reports a failure there, so ScanIntervaltoolStripLabel is still
        /// enabled afterwards. The outer catch takes any other exception in the handler, including
        /// one thrown while the inner catch shows its message.
        /// </summary>
        private void ScanStartAtTime1RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // temp is set only inside the inner try, so a failure before it is built leaves the
            // label and ScanStartMethodString unchanged.
            string temp = null;

            try
            {
                if (ScanStartAtTime1RadioButton.Checked == true)
                {
                    Global.DataLogStartMode[0] = 2;
                    ScanStart1DateTimePicker.Enabled = true;
                    ScanStartAlarm1ComboBox.Enabled = false;
                    LogIntervalHour1NumericUpDown.Enabled = true;
                    LogIntervalMin1NumericUpDown.Enabled = true;
                    LogIntervalSec1NumericUpDown.Enabled = true;
                    LogIntervalms1NumericUpDown.Enabled = true;

                    //Issue:Time mode時一打開程式，程式會出現跳出警告視窗
                    //解決方式:
                    //1. ScanStart1DateTimePicker.Value = DateTime.Now; 該指定可能超出Form被畫出時的時間，因畫出時需時間
                    try
                    {
                        // The picker is reset to the current time each time this mode is selected,
                        // replacing any time picked earlier. A value outside the picker's MinDate
                        // and MaxDate makes this setter throw, which the inner catch reports.
                        ScanStart1DateTimePicker.Value = DateTime.Now;
                        if (ScanStart1DateTimePicker.Text != null)
                        {
                            Global.DataLogStartTime[0] = ScanStart1DateTimePicker.Value;   //10.10L時要設定, 否則以下User define時會以初值開始
                            // End time is start time plus hours, then minutes, then seconds. For
                            // example, start 10:00:00 with durations 1, 30 and 15 gives 11:30:15.
                            // A result beyond the DateTime range throws
                            // ArgumentOutOfRangeException, which is caught below.
                            Global.DataLogEndTime[0] = Global.DataLogStartTime[0].AddHours(Global.DataLogDurationHour[0]);
                            Global.DataLogEndTime[0] = Global.DataLogEndTime[0].AddMinutes(Global.DataLogDurationMin[0]);
                            Global.DataLogEndTime[0] = Global.DataLogEndTime[0].AddSeconds(Global.DataLogDurationSec[0]);
                        }
                        // If the radio text were "Start at" and the picker showed "10:00:00", temp
                        // would be "Start at (10:00:00)". Only channel 1 also shows it on the
                        // toolstrip label.
                        temp = ScanStartAtTime1RadioButton.Text + " (" + ScanStart1DateTimePicker.Text + ")";
                        ScanStartMethodtoolStripLabel.Text = temp;
                        Global.ScanStartMethodString[0] = temp;
                    }
                    catch (Exception DateTimePicker1Err)
                    {
                        // The caption follows Global.Languare: values 1 and 2 pick the two
                        // localized captions, and 0 or any other value uses "ERROR". The body is
                        // always the exception's own message.
                        switch (Global.Languare)
                        {
                            case 1:
                                MessageBox.Show(DateTimePicker1Err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case 2:
                                MessageBox.Show(DateTimePicker1Err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case 0:
                            default:
                                MessageBox.Show(DateTimePicker1Err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                        }
                        // MessageBox.Show blocks until closed. Then FormTopMost runs through
                        // Invoke with true and then false; Invoke waits for each call, so the two
                        // run in that order.
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });     //threading: invoke the function of main UI safely
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });    //threading: invoke the function of main UI safely
                    }

                    // Reached after the inner try or its catch, so the interval label is enabled
                    // even when setting the picker failed.
                    ScanIntervaltoolStripLabel.Enabled = true;
                }
            }
            catch (Exception ScanStart1Err)
            {
                // Outer handler with the same caption choice and the same FormTopMost pair as the
                // inner one.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ScanStart1Err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ScanStart1Err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 0:
                    default:
                        MessageBox.Show(ScanStart1Err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });     //threading: invoke the function of main UI safely
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });    //threading: invoke the function of main UI safely
            }
        }

        /// <summary>
        /// Start-at-time for channel 2 on slot 1. It follows channel 1's steps but records the text
        /// only in ScanStartMethodString[1], leaving the toolstrip method label alone.
        /// </summary>
        private void ScanStartAtTime2RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            string temp = null;

            try
            {
                if (ScanStartAtTime2RadioButton.Checked == true)
                {
                    Global.DataLogStartMode[1] = 2;
                    ScanStart2DateTimePicker.Enabled = true;
                    ScanStartAlarm2ComboBox.Enabled = false;
                    LogIntervalHour2NumericUpDown.Enabled = true;
                    LogIntervalMin2NumericUpDown.Enabled = true;
                    LogIntervalSec2NumericUpDown.Enabled = true;
                    LogIntervalms2NumericUpDown.Enabled = true;

                    //Issue:Time mode時一打開程式，程式會出現跳出警告視窗
                    //解決方式:
                    //1. ScanStart1DateTimePicker.Value = DateTime.Now; 該指定可能超出Form被畫出時的時間，因畫出時需時間
                    try
                    {
                        // Same reset to now for picker 2, so this channel's start time is also the
                        // moment of selection.
                        ScanStart2DateTimePicker.Value = DateTime.Now;
                        if (ScanStart2DateTimePicker.Text != null)
                        {
                            Global.DataLogStartTime[1] = ScanStart2DateTimePicker.Value;   //10.10L時要設定, 否則以下User define時會以初值開始
                            // End time for channel 2 from its own duration slots; overflow is
                            // caught by the inner catch.
                            Global.DataLogEndTime[1] = Global.DataLogStartTime[1].AddHours(Global.DataLogDurationHour[1]);
                            Global.DataLogEndTime[1] = Global.DataLogEndTime[1].AddMinutes(Global.DataLogDurationMin[1]);
                            Global.DataLogEndTime[1] = Global.DataLogEndTime[1].AddSeconds(Global.DataLogDurationSec[1]);
                        }
                        temp = ScanStartAtTime2RadioButton.Text + " (" + ScanStart2DateTimePicker.Text + ")";
                        Global.ScanStartMethodString[1] = temp;
                    }
                    catch (Exception DateTimePicker2Err)
                    {
                        // Caption chosen by Global.Languare, as in channel 1.
                        switch (Global.Languare)
                        {
                            case 1:
                                MessageBox.Show(DateTimePicker2Err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case 2:
                                MessageBox.Show(DateTimePicker2Err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case 0:
                            default:
                                MessageBox.Show(DateTimePicker2Err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                        }
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });     //threading: invoke the function of main UI safely
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });    //threading: invoke the function of main UI safely
                    }

                    // Enabled whether or not channel 2's time setup succeeded.
                    ScanIntervaltoolStripLabel.Enabled = true;
                }
            }
            catch (Exception ScanStart2Err)
            {
                // Outer catch for channel 2, shown with the same caption rule.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ScanStart2Err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ScanStart2Err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 0:
                    default:
                        MessageBox.Show(ScanStart2Err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });     //threading: invoke the function of main UI safely
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });    //threading: invoke the function of main UI safely
            }
        }

        /// <summary>
        /// Start-at-time for channel 3 on slot 2, with no toolstrip method label update.
        /// </summary>
        private void ScanStartAtTime3RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            string temp = null;

            try
            {
                if (ScanStartAtTime3RadioButton.Checked == true)
                {
                    Global.DataLogStartMode[2] = 2;
                    ScanStart3DateTimePicker.Enabled = true;
                    ScanStartAlarm3ComboBox.Enabled = false;
                    LogIntervalHour3NumericUpDown.Enabled = true;
                    LogIntervalMin3NumericUpDown.Enabled = true;
                    LogIntervalSec3NumericUpDown.Enabled = true;
                    LogIntervalms3NumericUpDown.Enabled = true;

                    //Issue:Time mode時一打開程式，程式會出現跳出警告視窗
                    //解決方式:
                    //1. ScanStart1DateTimePicker.Value = DateTime.Now; 該指定可能超出Form被畫出時的時間，因畫出時需時間
                    try
                    {
                        ScanStart3DateTimePicker.Value = DateTime.Now;
                        if (ScanStart3DateTimePicker.Text != null)
                        {
                            // The start time comes from the picker value just set, so it equals
                            // the moment of selection for channel 3 too.
                            Global.DataLogStartTime[2] = ScanStart3DateTimePicker.Value;   //10.10L時要設定, 否則以下User define時會以初值開始
                            Global.DataLogEndTime[2] = Global.DataLogStartTime[2].AddHours(Global.DataLogDurationHour[2]);
                            Global.DataLogEndTime[2] = Global.DataLogEndTime[2].AddMinutes(Global.DataLogDurationMin[2]);
                            Global.DataLogEndTime[2] = Global.DataLogEndTime[2].AddSeconds(Global.DataLogDurationSec[2]);
                        }
                        temp = ScanStartAtTime3RadioButton.Text + " (" + ScanStart3DateTimePicker.Text + ")";
                        Global.ScanStartMethodString[2] = temp;
                    }
                    catch (Exception DateTimePicker3Err)
                    {
                        // Same language-based caption for channel 3's picker error.
                        switch (Global.Languare)
                        {
                            case 1:
                                MessageBox.Show(DateTimePicker3Err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case 2:
                                MessageBox.Show(DateTimePicker3Err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case 0:
                            default:
                                MessageBox.Show(DateTimePicker3Err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                        }
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });     //threading: invoke the function of main UI safely
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });    //threading: invoke the function of main UI safely
                    }

                    ScanIntervaltoolStripLabel.Enabled = true;
                }
            }
            catch (Exception ScanStart3Err)
            {
                // Outer catch for channel 3.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ScanStart3Err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ScanStart3Err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 0:
                    default:
                        MessageBox.Show(ScanStart3Err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });     //threading: invoke the function of main UI safely
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });    //threading: invoke the function of main UI safely
            }
        }

        /// <summary>
        /// Start-at-time for channel 4 on slot 3, with no toolstrip method label update.
        /// </summary>
        private void ScanStartAtTime4RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            string temp = null;

            try
            {
                if (ScanStartAtTime4RadioButton.Checked == true)
                {
                    Global.DataLogStartMode[3] = 2;
                    ScanStart4DateTimePicker.Enabled = true;
                    ScanStartAlarm4ComboBox.Enabled = false;
                    LogIntervalHour4NumericUpDown.Enabled = true;
                    LogIntervalMin4NumericUpDown.Enabled = true;
                    LogIntervalSec4NumericUpDown.Enabled = true;
                    LogIntervalms4NumericUpDown.Enabled = true;

                    //Issue:Time mode時一打開程式，程式會出現跳出警告視窗
                    //解決方式:
                    //1. ScanStart1DateTimePicker.Value = DateTime.Now; 該指定可能超出Form被畫出時的時間，因畫出時需時間
                    try
                    { 
                        ScanStart4DateTimePicker.Value = DateTime.Now;
                        if (ScanStart4DateTimePicker.Text != null)
                        {
                            Global.DataLogStartTime[3] = ScanStart4DateTimePicker.Value;   //10.10L時要設定, 否則以下User define時會以初值開始
                            // Channel 4's end time is its start plus DataLogDurationHour[3],
                            // DataLogDurationMin[3] and DataLogDurationSec[3], added in that
                            // order.
                            Global.DataLogEndTime[3] = Global.DataLogStartTime[3].AddHours(Global.DataLogDurationHour[3]);
                            Global.DataLogEndTime[3] = Global.DataLogEndTime[3].AddMinutes(Global.DataLogDurationMin[3]);
                            Global.DataLogEndTime[3] = Global.DataLogEndTime[3].AddSeconds(Global.DataLogDurationSec[3]);
                        }
                        // The method string is built only after the times are stored, so a failure
                        // in either step leaves the previous string.
                        temp = ScanStartAtTime4RadioButton.Text + " (" + ScanStart4DateTimePicker.Text + ")";
                        Global.ScanStartMethodString[3] = temp;
                    }
                    catch (Exception DateTimePicker4Err)
                    {
                        switch (Global.Languare)
                        {
                            case 1:
                                MessageBox.Show(DateTimePicker4Err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case 2:
                                MessageBox.Show(DateTimePicker4Err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case 0:
                            default:
                                MessageBox.Show(DateTimePicker4Err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                        }
                        // The same true-then-false FormTopMost pair follows channel 4's picker
                        // error.
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });     //threading: invoke the function of main UI safely
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });    //threading: invoke the function of main UI safely
                    }

                    ScanIntervaltoolStripLabel.Enabled = true;
                }
            }
            catch (Exception ScanStart4Err)
            {
                // Outer catch for channel 4, with the same caption rule.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ScanStart4Err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ScanStart4Err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 0:
                    default:
                        MessageBox.Show(ScanStart4Err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // The FormTopMost pair runs here as well, after the outer message closes.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });     //threading: invoke the function of main UI safely
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });    //threading: invoke the function of main UI safely
            }
        }
    }
}
