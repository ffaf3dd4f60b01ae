/* 
主程式 的 一些函數(function)
寫在這個檔案 
*/

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;
using HSSFSheet = NPOI.HSSF.UserModel.HSSFSheet;
using HSSFWorkbook = NPOI.HSSF.UserModel.HSSFWorkbook;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using System.Globalization;
using System.Timers;
using NationalInstruments.VisaNS;//VISA
using System.Net.Mail;

using NationalInstruments.UI;

using NationalInstruments.UI.WindowsForms;

using Color = System.Drawing.Color;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {

        #region //LogIntervalms3NumericUpDown_ValueChanged (Log Interval/ms3 )

        /// <summary>
        /// Handles edits to the millisecond box of log-interval set 3, which uses index 2 of the
        /// zero-based Global.DataLogInterval* arrays. An accepted value is stored first, then
        /// ChangeDataLogInterval3(1) runs, and then all four boxes are reloaded from Global, so the
        /// controls show whatever that call left in the arrays. Every rejected or failing path ends
        /// with the box reset to the stored millisecond value, so Global.DataLogIntervalms[2] is
        /// written here only with values that passed the 0–999 check.
        /// </summary>
        private void LogIntervalms3NumericUpDown_ValueChanged(object sender, EventArgs e)
        {

            // Holds the box value as a whole number; the (int) cast of the decimal truncates
            // toward zero, so 12.7 becomes 12.
            int tempsetting1 = 0;
            // The try covers both the range check and the control writes. Assigning
            // NumericUpDown.Value outside the control's Minimum–Maximum throws
            // ArgumentOutOfRangeException, which lands in the general catch below.
            try
            {
                tempsetting1 = (int)LogIntervalms3NumericUpDown.Value;
                // Accepts 0 through 999 inclusive, the part of the interval below one second: 999
                // is stored, while 1000 or -1 falls to the else branch.
                if (tempsetting1 >= 0 && tempsetting1 < 1000)
                {
                    // Written before ChangeDataLogInterval3 runs so that the call reads the new
                    // millisecond value from Global.
                    Global.DataLogIntervalms[2] = tempsetting1;
                    // Order matters: the four box writes below read
                    // Global.DataLogIntervalHour/Min/Sec/ms[2] after this call, so they show any
                    // change it makes to those entries.
                    ChangeDataLogInterval3(1);

                    // Setting a box's Value raises its ValueChanged event only when the number
                    // differs from what the box already shows, so these writes can start the hour,
                    // minute and second handlers when the stored parts changed.
                    LogIntervalHour3NumericUpDown.Value = Global.DataLogIntervalHour[2];
                    LogIntervalMin3NumericUpDown.Value = Global.DataLogIntervalMin[2];
                    LogIntervalSec3NumericUpDown.Value = Global.DataLogIntervalSec[2];
                    // Writing back the millisecond box re-enters this handler only if
                    // Global.DataLogIntervalms[2] now differs from the box; with an equal value no
                    // event fires.
                    LogIntervalms3NumericUpDown.Value = Global.DataLogIntervalms[2];

                    // Built from the stored parts, not from the box. en-US keeps the digits
                    // independent of the system culture, and "000" pads milliseconds to three
                    // digits, so hour 1, minute 2, second 3 and ms 45 give "1 h 2 m 3.045 s".
                    Global.ScanIntervalString[2] = (Global.DataLogIntervalHour[2]).ToString(new CultureInfo("en-US")) + " h " + (Global.DataLogIntervalMin[2]).ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[2].ToString(new CultureInfo("en-US")) + "." + Global.DataLogIntervalms[2].ToString("000", new CultureInfo("en-US")) + " s";


                }
                else
                {
                    // Reached for values below 0 or above 999; nothing is stored in Global on this
                    // path.
                    string ErrorMessage = "Input Range is  0 ~ 999";
                    MessageBox.Show(ErrorMessage, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    // Once the message box has been dismissed, FormTopMost is called with true and
                    // then with false through Invoke; from the UI thread, Invoke runs each
                    // delegate synchronously, in that order.
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

                    // Restores the box to the last accepted value, so a rejected 1500 is replaced
                    // by the previous value, for example 250.
                    LogIntervalms3NumericUpDown.Value = Global.DataLogIntervalms[2];

                    // Rebuilt from the unchanged Global entries, so the text matches the restored
                    // box.
                    Global.ScanIntervalString[2] = (Global.DataLogIntervalHour[2]).ToString(new CultureInfo("en-US")) + " h " + (Global.DataLogIntervalMin[2]).ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[2].ToString(new CultureInfo("en-US")) + "." + Global.DataLogIntervalms[2].ToString("000", new CultureInfo("en-US")) + " s";
                }

            }
            catch (FormatException FE)
            {
                // Picks the message language from Global.Languare: 1 gives the Traditional Chinese
                // text, 2 the Simplified Chinese text, and any other value English.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show("無法轉換", "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show("无法转换", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show("Unable to convert", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                }

                // The same FormTopMost true-then-false pair as on the range-error path.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

                // Resets the box to the stored value so that the control and
                // Global.DataLogIntervalms[2] agree after the failure.
                LogIntervalms3NumericUpDown.Value = Global.DataLogIntervalms[2];
                Global.ScanIntervalString[2] = (Global.DataLogIntervalHour[2]).ToString(new CultureInfo("en-US")) + " h " + (Global.DataLogIntervalMin[2]).ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[2].ToString(new CultureInfo("en-US")) + "." + Global.DataLogIntervalms[2].ToString("000", new CultureInfo("en-US")) + " s";

            }
            catch (Exception Ex)
            {
                // Shows the exception's own message. Global.Languare chooses only the caption,
                // with the same mapping: 1, 2, otherwise English.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(Ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(Ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(Ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });


                // The same restore as the other failure paths, whatever kind of exception reached
                // this catch.
                LogIntervalms3NumericUpDown.Value =Global.DataLogIntervalms[2];
                Global.ScanIntervalString[2] = (Global.DataLogIntervalHour[2]).ToString(new CultureInfo("en-US")) + " h " + (Global.DataLogIntervalMin[2]).ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[2].ToString(new CultureInfo("en-US")) + "." + Global.DataLogIntervalms[2].ToString("000", new CultureInfo("en-US")) + " s";

            }

        }

        #endregion

        #region //LogIntervalms4NumericUpDown_ValueChanged (Log Interval/ms4 )

        /// <summary>
        /// The same flow as the set 3 handler, but for set 4: box 4 uses index 3 of the zero-based
        /// Global interval arrays and calls ChangeDataLogInterval4.
        /// </summary>
        private void LogIntervalms4NumericUpDown_ValueChanged(object sender, EventArgs e)
        {

            int tempsetting1 = 0;
            try
            {
                // The cast truncates toward zero, so 7.9 becomes 7 before the range check.
                tempsetting1 = (int)LogIntervalms4NumericUpDown.Value;
                // The same inclusive 0–999 window: 0 and 999 pass, 1000 is rejected.
                if (tempsetting1 >= 0 && tempsetting1 < 1000)
                {
                    Global.DataLogIntervalms[3] = tempsetting1;
                    // Runs between storing the milliseconds and reloading the boxes, so the
                    // reloaded hour, minute and second show its result.
                    ChangeDataLogInterval4(1);

                    // Each box write raises that box's ValueChanged only if the number actually
                    // differs from what it displays.
                    LogIntervalHour4NumericUpDown.Value = Global.DataLogIntervalHour[3];
                    LogIntervalMin4NumericUpDown.Value = Global.DataLogIntervalMin[3];
                    LogIntervalSec4NumericUpDown.Value = Global.DataLogIntervalSec[3];
                    LogIntervalms4NumericUpDown.Value = Global.DataLogIntervalms[3];

                    // Example for index 3: hour 0, minute 0, second 5 and ms 7 give "0 h 0 m 5.007
                    // s".
                    Global.ScanIntervalString[3] = (Global.DataLogIntervalHour[3]).ToString(new CultureInfo("en-US")) + " h " + (Global.DataLogIntervalMin[3]).ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[3].ToString(new CultureInfo("en-US")) + "." + Global.DataLogIntervalms[3].ToString("000", new CultureInfo("en-US")) + " s";


                }
                else
                {
                    // Reached for out-of-range input; Global.DataLogIntervalms[3] keeps its
                    // previous value.
                    string ErrorMessage = "Input Range is  0 ~ 999";
                    MessageBox.Show(ErrorMessage, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

                    // Puts the box back to the last accepted millisecond value for set 4.
                    LogIntervalms4NumericUpDown.Value = Global.DataLogIntervalms[3];

                    Global.ScanIntervalString[3] = (Global.DataLogIntervalHour[3]).ToString(new CultureInfo("en-US")) + " h " + (Global.DataLogIntervalMin[3]).ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[3].ToString(new CultureInfo("en-US")) + "." + Global.DataLogIntervalms[3].ToString("000", new CultureInfo("en-US")) + " s";
                }

            }
            catch (FormatException FE)
            {
                // The message language follows Global.Languare: 1, 2, or English for any other
                // value.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show("無法轉換", "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show("无法转换", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show("Unable to convert", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

                // Keeps the box and Global.DataLogIntervalms[3] in step after a failed conversion.
                LogIntervalms4NumericUpDown.Value = Global.DataLogIntervalms[3];
                Global.ScanIntervalString[3] = (Global.DataLogIntervalHour[3]).ToString(new CultureInfo("en-US")) + " h " + (Global.DataLogIntervalMin[3]).ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[3].ToString(new CultureInfo("en-US")) + "." + Global.DataLogIntervalms[3].ToString("000", new CultureInfo("en-US")) + " s";

            }
            catch (Exception Ex)
            {
                // Shows the exception text, with the caption chosen by the same language mapping.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(Ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(Ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(Ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });


                // The same restore and text rebuild as the other failure paths of this handler.
                LogIntervalms4NumericUpDown.Value = Global.DataLogIntervalms[3];
                Global.ScanIntervalString[3] = (Global.DataLogIntervalHour[3]).ToString(new CultureInfo("en-US")) + " h " + (Global.DataLogIntervalMin[3]).ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[3].ToString(new CultureInfo("en-US")) + "." + Global.DataLogIntervalms[3].ToString("000", new CultureInfo("en-US")) + " s";

            }

        }

        #endregion

        //scan interval time txetbox item leave
        #region //LogIntervalms1NumericUpDown_Leave (取消輸入焦點保持原本輸入)
        private void LogIntervalms1NumericUpDown_Leave(object sender, EventArgs e)
        {
            // Runs when the millisecond box of set 1 (index 0) loses focus. Writing back
            // Global.DataLogIntervalms[0] replaces any text typed but not accepted with the stored
            // value. Unlike the set 2–4 Leave handlers, this one also refreshes
            // ScanIntervaltoolStripLabel.
            LogIntervalms1NumericUpDown.Value = Global.DataLogIntervalms[0];
            // The status label gets the same text stored in the next line; for example hour 0,
            // minute 10, second 0 and ms 500 give "0 h 10 m 0.500 s".
            ScanIntervaltoolStripLabel.Text = Global.DataLogIntervalHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[0].ToString(new CultureInfo("en-US")) + "." + Global.DataLogIntervalms[0].ToString("000", new CultureInfo("en-US")) + " s";
            Global.ScanIntervalString[0] = Global.DataLogIntervalHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[0].ToString(new CultureInfo("en-US")) + "." + Global.DataLogIntervalms[0].ToString("000", new CultureInfo("en-US")) + " s";
        }
        #endregion

        #region //LogIntervalms2NumericUpDown_Leave (取消輸入焦點保持原本輸入)
        private void LogIntervalms2NumericUpDown_Leave(object sender, EventArgs e)
        {
            // Set 2 uses index 1. Only the box and Global.ScanIntervalString[1] are refreshed; the
            // status label is left as is.
            LogIntervalms2NumericUpDown.Value = Global.DataLogIntervalms[1];
            Global.ScanIntervalString[1] = Global.DataLogIntervalHour[1].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[1].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[1].ToString(new CultureInfo("en-US")) + "." + Global.DataLogIntervalms[1].ToString("000", new CultureInfo("en-US")) + " s";
        }
        #endregion

        #region //LogIntervalms3NumericUpDown_Leave (取消輸入焦點保持原本輸入)
        private void LogIntervalms3NumericUpDown_Leave(object sender, EventArgs e)
        {
            // Set 3 uses index 2: the box goes back to the stored value and the interval text is
            // rebuilt from Global.
            LogIntervalms3NumericUpDown.Value = Global.DataLogIntervalms[2];
            Global.ScanIntervalString[2] = Global.DataLogIntervalHour[2].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[2].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[2].ToString(new CultureInfo("en-US")) + "." + Global.DataLogIntervalms[2].ToString("000", new CultureInfo("en-US")) + " s";
        }
        #endregion

        #region //LogIntervalms4NumericUpDown_Leave (取消輸入焦點保持原本輸入)
        private void LogIntervalms4NumericUpDown_Leave(object sender, EventArgs e)
        {
            // Set 4 uses index 3, with the same reset and rebuild as the set 2 and set 3 Leave
            // handlers.
            LogIntervalms4NumericUpDown.Value = Global.DataLogIntervalms[3];
            Global.ScanIntervalString[3] = Global.DataLogIntervalHour[3].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[3].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[3].ToString(new CultureInfo("en-US")) + "." + Global.DataLogIntervalms[3].ToString("000", new CultureInfo("en-US")) + " s";
        }
        #endregion

        //scan end mothod radiobutton

        #region //ScanEndAtManual1RadioButton_CheckedChanged (Control Normal Switch)
        private void ScanEndAtManual1RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button that becomes checked and for the one that
            // becomes unchecked, so this guard lets only the newly selected mode act. Manual end
            // is stored as mode 0 for set 1 (index 0).
            if (ScanEndAtManual1RadioButton.Checked == true)
            {
                Global.DataLogEndMode[0] = 0;
                // In manual mode none of the end inputs apply, so the interval box, the date
                // picker and all three duration boxes are disabled.
                ScanEndInterver1NumericUpDown.Enabled = false;
                ScanEnd1DateTimePicker.Enabled = false;
                ScanEndDurationHour1NumericUpDown.Enabled = false;
                ScanEndDurationMin1NumericUpDown.Enabled = false;
                ScanEndDurationSec1NumericUpDown.Enabled = false;
                // Set 1 also shows the chosen method on the status strip, using the radio button's
                // own Text, so the label follows the caption the button displays.
                this.ScanEndMethodtoolStripLabel.Text = ScanEndAtManual1RadioButton.Text;
                Global.ScanEndMethodString[0] = ScanEndAtManual1RadioButton.Text;
            }

        }
        #endregion

        #region //ScanEndAtManual2RadioButton_CheckedChanged (Control Normal Switch)
        /// <summary>
        /// Manual end for set 2: mode 0 at index 1. The caption is stored only in
        /// Global.ScanEndMethodString[1], without touching the status strip label.
        /// </summary>
        private void ScanEndAtManual2RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ScanEndAtManual2RadioButton.Checked == true)
            {
                Global.DataLogEndMode[1] = 0;
                // The same five end inputs are disabled as for set 1, because none of them is used
                // in manual mode.
                ScanEndInterver2NumericUpDown.Enabled = false;
                ScanEnd2DateTimePicker.Enabled = false;
                ScanEndDurationHour2NumericUpDown.Enabled = false;
                ScanEndDurationMin2NumericUpDown.Enabled = false;
                ScanEndDurationSec2NumericUpDown.Enabled = false;
                Global.ScanEndMethodString[1] = ScanEndAtManual2RadioButton.Text;
            }
        }
        #endregion

        #region //ScanEndAtManual3RadioButton_CheckedChanged (Control Normal Switch)

        /// <summary>
        /// Manual end for set 3: mode 0 at index 2, guarded so that only the newly checked button
        /// acts.
        /// </summary>
        private void ScanEndAtManual3RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ScanEndAtManual3RadioButton.Checked == true)
            {
                Global.DataLogEndMode[2] = 0;
                ScanEndInterver3NumericUpDown.Enabled = false;
                ScanEnd3DateTimePicker.Enabled = false;
                ScanEndDurationHour3NumericUpDown.Enabled = false;
                ScanEndDurationMin3NumericUpDown.Enabled = false;
                ScanEndDurationSec3NumericUpDown.Enabled = false;
                // The caption text is all that Global.ScanEndMethodString[2] gets for manual mode;
                // no value is appended.
                Global.ScanEndMethodString[2] = ScanEndAtManual3RadioButton.Text;
            }
        }
        #endregion

        #region //ScanEndAtManual4RadioButton_CheckedChanged (Control Normal Switch)
        /// <summary>
        /// Manual end for set 4: mode 0 at index 3, with every end input disabled.
        /// </summary>
        private void ScanEndAtManual4RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ScanEndAtManual4RadioButton.Checked == true)
            {
                Global.DataLogEndMode[3] = 0;
                ScanEndInterver4NumericUpDown.Enabled = false;
                ScanEnd4DateTimePicker.Enabled = false;
                ScanEndDurationHour4NumericUpDown.Enabled = false;
                ScanEndDurationMin4NumericUpDown.Enabled = false;
                ScanEndDurationSec4NumericUpDown.Enabled = false;
                Global.ScanEndMethodString[3] = ScanEndAtManual4RadioButton.Text;
            }
        }
        #endregion

        //scan display mode

        #region //DataDisplayMode1RadioButton1_CheckedChanged (Fixed Scale)

        private void DataDisplayMode1RadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the fixed-scale choice for graph 1 (index 0) as 0 in
            // Global.ScanDataDisplayMode. The guard again ignores the CheckedChanged raised when
            // this button is cleared.
            if (DataDisplayMode1RadioButton1.Checked == true)
            {
                Global.ScanDataDisplayMode[0] =0;
                // Cursor values are refreshed only for enabled cursors, and only after the mode is
                // stored, so any read of Global.ScanDataDisplayMode[0] inside the refresh sees the
                // new mode.
                if (Global.GraphPriXCursorEnable[0])
                { 
                // Called from the UI thread, Invoke runs UpdatePriCursorValue1 synchronously, so
                // it finishes before the secondary cursor is checked.
                this.Invoke(new UpdatePriCursorValueHandler(UpdatePriCursorValue1), new object[] { true }); 
                }
                // Checked on its own, so both refreshes, one of them, or neither may run,
                // depending on the two enable flags.
                if (Global.GraphSecXCursorEnable[0])
                {
                    this.Invoke(new UpdateSecCursorValueHandler(UpdateSecCursorValue1), new object[] { true });
                }

            }
        }
        #endregion

        #region //DataDisplayMode1RadioButton2_CheckedChanged (Fixed Scale)

        /// <summary>
        /// Fixed scale for graph 2: 0 is stored at index 1, and the graph-2 cursor updaters run for
        /// whichever cursors are enabled.
        /// </summary>
        private void DataDisplayMode1RadioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (DataDisplayMode1RadioButton2.Checked == true)
            {
                Global.ScanDataDisplayMode[1] = 0;

                if (Global.GraphPriXCursorEnable[1])
                {
                    this.Invoke(new UpdatePriCursorValueHandler(UpdatePriCursorValue2), new object[] { true });
                }
                if (Global.GraphSecXCursorEnable[1])
                {
                    this.Invoke(new UpdateSecCursorValueHandler(UpdateSecCursorValue2), new object[] { true });
                }
            }
        }
        #endregion

        #region //DataDisplayMode1RadioButton3_CheckedChanged (Fixed Scale)
        /// <summary>
        /// Fixed scale for graph 3 (index 2), with the same store-then-refresh order as graph 1.
        /// </summary>
        private void DataDisplayMode1RadioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (DataDisplayMode1RadioButton3.Checked == true)
            {
                Global.ScanDataDisplayMode[2] = 0;

                if (Global.GraphPriXCursorEnable[2])
                {
                    this.Invoke(new UpdatePriCursorValueHandler(UpdatePriCursorValue3), new object[] { true });
                }
                if (Global.GraphSecXCursorEnable[2])
                {
                    this.Invoke(new UpdateSecCursorValueHandler(UpdateSecCursorValue3), new object[] { true });
                }
                
                
            }
        }
        #endregion

        #region //DataDisplayMode1RadioButton4_CheckedChanged (Fixed Scale)
        /// <summary>
        /// Fixed scale for graph 4 (index 3); the cursor refresh uses the graph-4 updaters.
        /// </summary>
        private void DataDisplayMode1RadioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if (DataDisplayMode1RadioButton4.Checked == true)
            {
                Global.ScanDataDisplayMode[3] =0;

                if (Global.GraphPriXCursorEnable[3])
                {
                    this.Invoke(new UpdatePriCursorValueHandler(UpdatePriCursorValue4), new object[] { true });
                }
                if (Global.GraphSecXCursorEnable[3])
                {
                    this.Invoke(new UpdateSecCursorValueHandler(UpdateSecCursorValue4), new object[] { true });
                }

            }
        }
        #endregion

        #region //DataDisplayMode2RadioButton1_CheckedChanged (Auto Scale)
        /// <summary>
        /// Auto scale for graph 1 is stored as 1 at index 0, with the same cursor refresh as the
        /// fixed-scale handler, so switching in either direction updates the enabled cursors.
        /// </summary>
        private void DataDisplayMode2RadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (DataDisplayMode2RadioButton1.Checked == true)
            {
                Global.ScanDataDisplayMode[0] = 1;

                if (Global.GraphPriXCursorEnable[0])
                {
                    this.Invoke(new UpdatePriCursorValueHandler(UpdatePriCursorValue1), new object[] { true });
                }
                if (Global.GraphSecXCursorEnable[0])
                {
                    this.Invoke(new UpdateSecCursorValueHandler(UpdateSecCursorValue1), new object[] { true });
                }
            }
        }
        #endregion

        #region //DataDisplayMode2RadioButton2_CheckedChanged (Auto Scale)
        /// <summary>
        /// Auto scale for graph 2: 1 is stored at index 1, and the enabled graph-2 cursors are then
        /// refreshed.
        /// </summary>
        private void DataDisplayMode2RadioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (DataDisplayMode2RadioButton2.Checked == true)
            {
                Global.ScanDataDisplayMode[1] = 1;

                if (Global.GraphPriXCursorEnable[1])
                {
                    this.Invoke(new UpdatePriCursorValueHandler(UpdatePriCursorValue2), new object[] { true });
                }
                if (Global.GraphSecXCursorEnable[1])
                {
                    this.Invoke(new UpdateSecCursorValueHandler(UpdateSecCursorValue2), new object[] { true });
                }
            }
        }
        #endregion

        #region //DataDisplayMode2RadioButton3_CheckedChanged (Auto Scale)
        /// <summary>
        /// Auto scale for graph 3 (index 2), storing 1 before any cursor refresh.
        /// </summary>
        private void DataDisplayMode2RadioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (DataDisplayMode2RadioButton3.Checked == true)
            {
                Global.ScanDataDisplayMode[2] = 1;

                if (Global.GraphPriXCursorEnable[2])
                {
                    this.Invoke(new UpdatePriCursorValueHandler(UpdatePriCursorValue3), new object[] { true });
                }
                if (Global.GraphSecXCursorEnable[2])
                {
                    this.Invoke(new UpdateSecCursorValueHandler(UpdateSecCursorValue3), new object[] { true });
                }
            }
        }
        #endregion

        #region //DataDisplayMode2RadioButton4_CheckedChanged (Auto Scale)
        /// <summary>
        /// Auto scale for graph 4 (index 3), refreshing its enabled primary and secondary cursors.
        /// </summary>
        private void DataDisplayMode2RadioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if (DataDisplayMode2RadioButton4.Checked == true)
            {
                Global.ScanDataDisplayMode[3] = 1;

                if (Global.GraphPriXCursorEnable[3])
                {
                    this.Invoke(new UpdatePriCursorValueHandler(UpdatePriCursorValue4), new object[] { true });
                }
                if (Global.GraphSecXCursorEnable[3])
                {
                    this.Invoke(new UpdateSecCursorValueHandler(UpdateSecCursorValue4), new object[] { true });
                }
            }
        }
        #endregion

        #region //GraphRecentBufferSize1NumericUpDown_ValueChanged (check the value range and and change function)
        /// <summary>
        /// Checks graph 1's buffer size (index 0) against a range of 10 up to
        /// Global.GraphDisplayBufferMaxNumber[0], both inclusive, before storing it.
        /// </summary>
        private void GraphRecentBufferSize1NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int SizeTemp = 0;

            // The (int) cast truncates toward zero, so 10.9 becomes 10 and passes the lower bound.
            SizeTemp = (int)GraphRecentBufferSize1NumericUpDown.Value;

            // With a maximum of 1000, for example, 10 and 1000 are accepted, and 9 and 1001 are
            // rejected.
            if (SizeTemp >= 10 && SizeTemp <= Global.GraphDisplayBufferMaxNumber[0])
            {
                // The change flag is raised only when the size really differs, so entering 500
                // over a stored 500 leaves Global.GraphBufferSizeChangeFlag[0] as it was. This
                // handler never clears the flag.
                if (Global.GraphDisplayBufferSize[0] != SizeTemp)
                {
                    Global.GraphBufferSizeChangeFlag[0] = true;
                }
                // Stored after the comparison so that the check sees the old size.
                Global.GraphDisplayBufferSize[0] = SizeTemp;

            }
            else
            {
                // The upper bound in the text comes from Global, for example "Input Range is  10 ~
                // 1000".
                string ErrorMessage = "Input Range is  10 ~ " + (Global.GraphDisplayBufferMaxNumber[0]).ToString(new CultureInfo("en-US"));
                MessageBox.Show(ErrorMessage, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                // The box is not reset on this path: it keeps showing the rejected number, while
                // Global.GraphDisplayBufferSize[0] keeps its previous value.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        #endregion

        #region //GraphRecentBufferSize2NumericUpDown_ValueChanged (check the value range and and change function)
        /// <summary>
        /// Graph 2 version (index 1): the same 10-to-maximum check against
        /// Global.GraphDisplayBufferMaxNumber[1].
        /// </summary>
        private void GraphRecentBufferSize2NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int SizeTemp = 0;

            SizeTemp = (int)GraphRecentBufferSize2NumericUpDown.Value;
            
            if (SizeTemp >= 10 && SizeTemp <= Global.GraphDisplayBufferMaxNumber[1])
            {
                // The flag is set only when the new size differs from the stored one, so an
                // unchanged value raises nothing.
                if (Global.GraphDisplayBufferSize[1] != SizeTemp)
                {
                    Global.GraphBufferSizeChangeFlag[1] = true;
                }

                Global.GraphDisplayBufferSize[1] = SizeTemp;

            }
            else
            {
                // The message shows graph 2's own maximum, which may differ from the other graphs.
                string ErrorMessage = "Input Range is  10 ~ " + (Global.GraphDisplayBufferMaxNumber[1]).ToString(new CultureInfo("en-US"));
                MessageBox.Show(ErrorMessage, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        #endregion

        #region //GraphRecentBufferSize3NumericUpDown_ValueChanged (check the value range and and change function)
        /// <summary>
        /// Graph 3 version (index 2), with the bound taken from
        /// Global.GraphDisplayBufferMaxNumber[2].
        /// </summary>
        private void GraphRecentBufferSize3NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int SizeTemp = 0;

            SizeTemp = (int)GraphRecentBufferSize3NumericUpDown.Value;

            if (SizeTemp >= 10 && SizeTemp <= Global.GraphDisplayBufferMaxNumber[2])
            {
                if (Global.GraphDisplayBufferSize[2] != SizeTemp)
                {
                    // Raised only for a real change, before the new size overwrites the old one.
                    Global.GraphBufferSizeChangeFlag[2] = true;
                }
                Global.GraphDisplayBufferSize[2] = SizeTemp;

            }
            else
            {
                string ErrorMessage = "Input Range is  10 ~ " + (Global.GraphDisplayBufferMaxNumber[2]).ToString(new CultureInfo("en-US"));
                MessageBox.Show(ErrorMessage, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        #endregion

        #region //GraphRecentBufferSize4NumericUpDown_ValueChanged (check the value range and and change function)
        /// <summary>
        /// Graph 4 version (index 3), with the same inclusive bounds check and change flag.
        /// </summary>
        private void GraphRecentBufferSize4NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int SizeTemp = 0;

            SizeTemp = (int)GraphRecentBufferSize4NumericUpDown.Value;

            if (SizeTemp >= 10 && SizeTemp <= Global.GraphDisplayBufferMaxNumber[3])
            {
                if (Global.GraphDisplayBufferSize[3] != SizeTemp)
                {
                    Global.GraphBufferSizeChangeFlag[3] = true;
                }
                Global.GraphDisplayBufferSize[3] = SizeTemp;

            }
            else
            {
                // A rejected value leaves both the box's number and
                // Global.GraphDisplayBufferSize[3] as they are.
                string ErrorMessage = "Input Range is  10 ~ " + (Global.GraphDisplayBufferMaxNumber[3]).ToString(new CultureInfo("en-US"));
                MessageBox.Show(ErrorMessage, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        #endregion

        #region //ScanEndAtInterval1RadioButton_CheckedChanged (Control Normal Switch)
        /// <summary>
        /// Interval end mode for set 1 is stored as 1 at index 0. Only the interval count box is
        /// enabled; the date picker and the duration boxes stay disabled.
        /// </summary>
        private void ScanEndAtInterval1RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Holds one caption so that the status label and Global.ScanEndMethodString[0] receive
            // the same text.
            string tempsetting1 = null;

            if (ScanEndAtInterval1RadioButton.Checked == true)
            {
                Global.DataLogEndMode[0] = 1;
                ScanEndInterver1NumericUpDown.Enabled = true;
                ScanEnd1DateTimePicker.Enabled = false;
                ScanEndDurationHour1NumericUpDown.Enabled = false;
                ScanEndDurationMin1NumericUpDown.Enabled = false;
                ScanEndDurationSec1NumericUpDown.Enabled = false;
                // Appends the interval box value in en-US form, so a value of 10 adds " (10)" to
                // the caption. The text is built when the button becomes checked; this handler
                // does not rebuild it if the box changes later.
                tempsetting1 = ScanEndAtInterval1RadioButton.Text + " (" + ScanEndInterver1NumericUpDown.Value.ToString(new CultureInfo("en-US")) + ")";
                this.ScanEndMethodtoolStripLabel.Text = tempsetting1;
                Global.ScanEndMethodString[0] = tempsetting1;
            }
        }
        #endregion

        #region //ScanEndAtInterval2RadioButton_CheckedChanged (Control Normal Switch)
        /// <summary>
        /// Interval end for set 2: mode 1 at index 1, with only ScanEndInterver2NumericUpDown
        /// enabled.
        /// </summary>
        private void ScanEndAtInterval2RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            string tempsetting1 = null;

            if (ScanEndAtInterval2RadioButton.Checked == true)
            {
                Global.DataLogEndMode[1] = 1;
                ScanEndInterver2NumericUpDown.Enabled = true;
                ScanEnd2DateTimePicker.Enabled = false;
                ScanEndDurationHour2NumericUpDown.Enabled = false;
                ScanEndDurationMin2NumericUpDown.Enabled = false;
                ScanEndDurationSec2NumericUpDown.Enabled = false;
                // The same caption format as set 1, stored only in Global.ScanEndMethodString[1].
                tempsetting1 = ScanEndAtInterval2RadioButton.Text + " (" + ScanEndInterver2NumericUpDown.Value.ToString(new CultureInfo("en-US")) + ")";
                Global.ScanEndMethodString[1] = tempsetting1;
            }
        }
        #endregion

        #region //ScanEndAtInterval3RadioButton_CheckedChanged (Control Normal Switch)
        /// <summary>
        /// Interval end for set 3: mode 1 at index 2, with the caption capturing the interval value
        /// at the moment of selection.
        /// </summary>
        private void ScanEndAtInterval3RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            string tempsetting1 = null;

            if (ScanEndAtInterval3RadioButton.Checked == true)
            {
                Global.DataLogEndMode[2] = 1;
                ScanEndInterver3NumericUpDown.Enabled = true;
                ScanEnd3DateTimePicker.Enabled = false;
                ScanEndDurationHour3NumericUpDown.Enabled = false;
                ScanEndDurationMin3NumericUpDown.Enabled = false;
                ScanEndDurationSec3NumericUpDown.Enabled = false;
                tempsetting1 = ScanEndAtInterval3RadioButton.Text + " (" + ScanEndInterver3NumericUpDown.Value.ToString(new CultureInfo("en-US")) + ")";
                Global.ScanEndMethodString[2] = tempsetting1;
            }
        }
        #endregion

        #region //ScanEndAtInterval4RadioButton_CheckedChanged (Control Normal Switch)
        /// <summary>
        /// Interval end for set 4: mode 1 at index 3; the other end inputs are disabled so only the
        /// interval count is editable.
        /// </summary>
        private void ScanEndAtInterval4RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            string tempsetting1 = null;

            if (ScanEndAtInterval4RadioButton.Checked == true)
            {
                Global.DataLogEndMode[3] = 1;
                ScanEndInterver4NumericUpDown.Enabled = true;
                ScanEnd4DateTimePicker.Enabled = false;
                ScanEndDurationHour4NumericUpDown.Enabled = false;
                ScanEndDurationMin4NumericUpDown.Enabled = false;
                ScanEndDurationSec4NumericUpDown.Enabled = false;
                tempsetting1 = ScanEndAtInterval4RadioButton.Text + " (" + ScanEndInterver4NumericUpDown.Value.ToString(new CultureInfo("en-US")) + ")";
                Global.ScanEndMethodString[3] = tempsetting1;
            }
        }
        #endregion

        #region //ScanEndAtTime1RadioButton_CheckedChanged (Control Normal Switch)
        /// <summary>
        /// Time end mode for set 1 is stored as 2 at index 0. Only the date picker is enabled, and
        /// the interval and duration boxes are disabled.
        /// </summary>
        private void ScanEndAtTime1RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ScanEndAtTime1RadioButton.Checked == true)
            {
                Global.DataLogEndMode[0] = 2;
                ScanEndInterver1NumericUpDown.Enabled = false;
                ScanEnd1DateTimePicker.Enabled = true;
                ScanEndDurationHour1NumericUpDown.Enabled = false;
                ScanEndDurationMin1NumericUpDown.Enabled = false;
                ScanEndDurationSec1NumericUpDown.Enabled = false;
                // Uses ScanEnd1DateTimePicker.Text, which follows the picker's own format and
                // culture rather than the en-US formatting used for numbers elsewhere. The text is
                // captured at selection time.
                this.ScanEndMethodtoolStripLabel.Text = ScanEndAtTime1RadioButton.Text + " (" + ScanEnd1DateTimePicker.Text + ")";
                // The same string as the status label, built again from the same two controls so
                // the two stay identical.
                Global.ScanEndMethodString[0] = ScanEndAtTime1RadioButton.Text + " (" + ScanEnd1DateTimePicker.Text + ")";
            }
        }
        #endregion
    }
}
