/*
 * Handles the second and millisecond boxes of the log-interval editors. Box number n works on
 * index n-1 of the Global interval arrays. Each ValueChanged handler checks the typed number
 * against its range (0–59 for seconds, 0–999 for milliseconds). An accepted number is stored in
 * Global, the matching ChangeDataLogIntervalN(1) is called, and all four boxes of that interval
 * (hour, minute, second, ms) are reloaded from Global. A rejected number or any exception shows a
 * message box, calls FormTopMost through Invoke with true and then false, and puts the box back to
 * the stored value. Every path, including the Leave handlers, rebuilds Global.ScanIntervalString
 * from the stored parts, and the index 0 handlers also write ScanIntervaltoolStripLabel.
 */
using System;
using System.Windows.Forms;

using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using NationalInstruments.VisaNS;
using NationalInstruments.Analysis.Math;


namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Handles edits to the seconds box of the third interval (array index 2). Only a value
        /// from 0 to 59 reaches Global.DataLogIntervalSec[2] and ChangeDataLogInterval3. Every
        /// other path leaves Global as it was and writes the stored value back into the box.
        /// Global.ScanIntervalString[2] is rebuilt on every path from Global, so it always shows
        /// what is stored, not what was typed.
        /// </summary>
        private void LogIntervalSec3NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Holds the box value truncated to an int; it is only read after the cast has
            // succeeded.
            int NumTemp = 0;

            // Exceptions from the cast, from the commit or from ChangeDataLogInterval3 are caught
            // below. Each catch shows a message and then rolls the box back.
            try
            {
                // Casting a decimal to Int32 drops the fraction, so 59.7 becomes 59 and passes the
                // check. A value outside the Int32 range throws OverflowException, which the
                // general catch handles.
                NumTemp = (Int32)LogIntervalSec3NumericUpDown.Value;

                // The check is inclusive at 0 and exclusive at 60. An entry of 60 goes to the else
                // branch instead of carrying into the minutes.
                if (NumTemp >= 0 && NumTemp < 60)
                {
                    // The new seconds are stored before ChangeDataLogInterval3 runs, so anything
                    // that call reads from Global already includes them.
                    Global.DataLogIntervalSec[2] = NumTemp;

                    // Only the accepted path calls this. The reject and exception paths never
                    // reach it, so the interval it works from stays at the last accepted values.
                    ChangeDataLogInterval3(1);

                    // All four boxes are reloaded after the call, so any change the call made to
                    // the hour, minute, second or ms parts appears on screen. Setting a box to the
                    // number it already shows raises no ValueChanged. Setting a different number
                    // runs that box's own handler.
                    LogIntervalHour3NumericUpDown.Value = (decimal)Global.DataLogIntervalHour[2];
                    LogIntervalMin3NumericUpDown.Value = (decimal)Global.DataLogIntervalMin[2];
                    // This writes into the box whose handler is running. If Global still holds the
                    // typed value, nothing re-enters. If the call changed it, this handler runs
                    // again with the stored value.
                    LogIntervalSec3NumericUpDown.Value = (decimal)Global.DataLogIntervalSec[2];
                    LogIntervalms3NumericUpDown.Value = (decimal)Global.DataLogIntervalms[2];

                    // Example: hour 1, minute 2, second 5 and ms 7 give "1 h 2 m 5.007 s". The
                    // "000" format pads the milliseconds to three digits so the seconds read as a
                    // decimal. The en-US culture keeps the text the same on any regional setting.
                    Global.ScanIntervalString[2] = Convert.ToString(Global.DataLogIntervalHour[2], new System.Globalization.CultureInfo("en-US")) + " h " +
                                               Convert.ToString(Global.DataLogIntervalMin[2], new System.Globalization.CultureInfo("en-US")) + " m " +
                                               Convert.ToString(Global.DataLogIntervalSec[2], new System.Globalization.CultureInfo("en-US")) + '.' +
                                               Global.DataLogIntervalms[2].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
                }
                else
                {
                    // This range message is fixed English whatever Global.Languare holds; only the
                    // catch blocks choose text by language.
                    string st = "Input Range is  0 ~ 59";
                    System.Windows.Forms.MessageBox.Show(st, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

                    // Invoke runs FormTopMost on the thread that owns the form. It runs with true
                    // and then false, in that order, after the message box is closed.
                    this.Invoke(new FormTopMostHandler(FormTopMost), true);
                    this.Invoke(new FormTopMostHandler(FormTopMost), false);

                    // Rollback example: the stored value is 30 and 75 is typed. The handler
                    // rejects 75 and sets the box back to 30. Because 30 differs from 75,
                    // ValueChanged fires again, takes the accepted path and calls
                    // ChangeDataLogInterval3(1) with 30.
                    LogIntervalSec3NumericUpDown.Value = (decimal)Global.DataLogIntervalSec[2];
                    // This is built from the unchanged Global parts, so the string still matches
                    // the stored interval after a rejected entry.
                    Global.ScanIntervalString[2] = Convert.ToString(Global.DataLogIntervalHour[2], new System.Globalization.CultureInfo("en-US")) + " h " +
                                               Convert.ToString(Global.DataLogIntervalMin[2], new System.Globalization.CultureInfo("en-US")) + " m " +
                                               Convert.ToString(Global.DataLogIntervalSec[2], new System.Globalization.CultureInfo("en-US")) + '.' +
                                               Global.DataLogIntervalms[2].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
                }
            }
            catch (FormatException)
            {
                // The language picks the message text. The default label shares the English case,
                // so any unknown Global.Languare value shows English.
                switch (Global.Languare)
                {
                    case (int)Global.LANGUAGE.LANGUAGE_ENGLISH:
                    default:
                        System.Windows.Forms.MessageBox.Show("Unable to convert", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    case (int)Global.LANGUAGE.LANGUAGE_TRADITIONAL_CHINESE:
                        System.Windows.Forms.MessageBox.Show("無法轉換", "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    case (int)Global.LANGUAGE.LANGUAGE_SIMPLIFIED_CHINESE:
                        System.Windows.Forms.MessageBox.Show("无法转换", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                }

                // This is the same FormTopMost sequence as on the range-reject path.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);

                LogIntervalSec3NumericUpDown.Value = (decimal)Global.DataLogIntervalSec[2];
                Global.ScanIntervalString[2] = Convert.ToString(Global.DataLogIntervalHour[2], new System.Globalization.CultureInfo("en-US")) + " h " +
                                               Convert.ToString(Global.DataLogIntervalMin[2], new System.Globalization.CultureInfo("en-US")) + " m " +
                                               Convert.ToString(Global.DataLogIntervalSec[2], new System.Globalization.CultureInfo("en-US")) + '.' +
                                               Global.DataLogIntervalms[2].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";

            }
            catch (Exception ex)
            {
                // The general catch shows the exception's own Message; only the title changes with
                // the language.
                switch (Global.Languare)
                {
                    case (int)Global.LANGUAGE.LANGUAGE_ENGLISH:
                    default:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    case (int)Global.LANGUAGE.LANGUAGE_TRADITIONAL_CHINESE:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    case (int)Global.LANGUAGE.LANGUAGE_SIMPLIFIED_CHINESE:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);

                // A failure in the cast leaves Global untouched, so this restores the last
                // accepted seconds. A failure after the commit restores the newly stored seconds
                // instead.
                LogIntervalSec3NumericUpDown.Value = (decimal)Global.DataLogIntervalSec[2];
                Global.ScanIntervalString[2] = Convert.ToString(Global.DataLogIntervalHour[2], new System.Globalization.CultureInfo("en-US")) + " h " +
                                               Convert.ToString(Global.DataLogIntervalMin[2], new System.Globalization.CultureInfo("en-US")) + " m " +
                                               Convert.ToString(Global.DataLogIntervalSec[2], new System.Globalization.CultureInfo("en-US")) + '.' +
                                               Global.DataLogIntervalms[2].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
            }

        }
        /// <summary>
        /// Works like the third seconds handler, but for the fourth interval. It uses array index
        /// 3, ChangeDataLogInterval4 and the Hour4, Min4 and ms4 boxes. It also accepts only 0 to
        /// 59 and rebuilds Global.ScanIntervalString[3] on every path.
        /// </summary>
        private void LogIntervalSec4NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int NumTemp = 0;

            try
            {
                // The decimal is truncated toward zero, and an out-of-Int32 value throws
                // OverflowException into the general catch.
                NumTemp = (Int32)LogIntervalSec4NumericUpDown.Value;

                // Accepts 0 to 59 inclusive; 60 and above are rejected rather than carried into
                // the minutes.
                if (NumTemp >= 0 && NumTemp < 60)
                {
                    // This is stored before ChangeDataLogInterval4 runs, so that call sees the new
                    // seconds in Global.
                    Global.DataLogIntervalSec[3] = NumTemp;

                    // Called only on the accepted path.
                    ChangeDataLogInterval4(1);

                    // Reloads every part of interval 3 from Global after the call. A box whose
                    // number changes fires its own ValueChanged handler, and an unchanged box
                    // fires nothing.
                    LogIntervalHour4NumericUpDown.Value = (decimal)Global.DataLogIntervalHour[3];
                    LogIntervalMin4NumericUpDown.Value = (decimal)Global.DataLogIntervalMin[3];
                    LogIntervalSec4NumericUpDown.Value = (decimal)Global.DataLogIntervalSec[3];
                    LogIntervalms4NumericUpDown.Value = (decimal)Global.DataLogIntervalms[3];

                    // Same "H h M m S.mmm s" layout as the other handlers; for example 0, 1, 30
                    // and 250 give "0 h 1 m 30.250 s".
                    Global.ScanIntervalString[3] = Convert.ToString(Global.DataLogIntervalHour[3], new System.Globalization.CultureInfo("en-US")) + " h " +
                                               Convert.ToString(Global.DataLogIntervalMin[3], new System.Globalization.CultureInfo("en-US")) + " m " +
                                               Convert.ToString(Global.DataLogIntervalSec[3], new System.Globalization.CultureInfo("en-US")) + '.' +
                                               Global.DataLogIntervalms[3].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";

                }
                else
                {
                    // The range text is English regardless of Global.Languare.
                    string st = "Input Range is  0 ~ 59";
                    System.Windows.Forms.MessageBox.Show(st, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

                    // FormTopMost runs on the form's thread with true and then false, after the
                    // message box closes.
                    this.Invoke(new FormTopMostHandler(FormTopMost), true);
                    this.Invoke(new FormTopMostHandler(FormTopMost), false);

                    // Resetting to the stored seconds differs from the rejected entry, so
                    // ValueChanged fires again and takes the accepted path with the stored value.
                    LogIntervalSec4NumericUpDown.Value = (decimal)Global.DataLogIntervalSec[3];
                    Global.ScanIntervalString[3] = Convert.ToString(Global.DataLogIntervalHour[3], new System.Globalization.CultureInfo("en-US")) + " h " +
                                               Convert.ToString(Global.DataLogIntervalMin[3], new System.Globalization.CultureInfo("en-US")) + " m " +
                                               Convert.ToString(Global.DataLogIntervalSec[3], new System.Globalization.CultureInfo("en-US")) + '.' +
                                               Global.DataLogIntervalms[3].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";

                }
            }
            catch (FormatException)
            {
                // Any Global.Languare value other than the two Chinese cases falls to the shared
                // English/default case.
                switch (Global.Languare)
                {
                    case (int)Global.LANGUAGE.LANGUAGE_ENGLISH:
                    default:
                        System.Windows.Forms.MessageBox.Show("Unable to convert", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    case (int)Global.LANGUAGE.LANGUAGE_TRADITIONAL_CHINESE:
                        System.Windows.Forms.MessageBox.Show("無法轉換", "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    case (int)Global.LANGUAGE.LANGUAGE_SIMPLIFIED_CHINESE:
                        System.Windows.Forms.MessageBox.Show("无法转换", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                }

                // This is the same true-then-false FormTopMost sequence used on every error path.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);

                LogIntervalSec4NumericUpDown.Value = (decimal)Global.DataLogIntervalSec[3];
                Global.ScanIntervalString[3] = Convert.ToString(Global.DataLogIntervalHour[3], new System.Globalization.CultureInfo("en-US")) + " h " +
                                               Convert.ToString(Global.DataLogIntervalMin[3], new System.Globalization.CultureInfo("en-US")) + " m " +
                                               Convert.ToString(Global.DataLogIntervalSec[3], new System.Globalization.CultureInfo("en-US")) + '.' +
                                               Global.DataLogIntervalms[3].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";

            }
            catch (Exception ex)
            {
                // Only the title is localized here; the body is the exception's own Message.
                switch (Global.Languare)
                {
                    case (int)Global.LANGUAGE.LANGUAGE_ENGLISH:
                    default:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    case (int)Global.LANGUAGE.LANGUAGE_TRADITIONAL_CHINESE:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    case (int)Global.LANGUAGE.LANGUAGE_SIMPLIFIED_CHINESE:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);

                // This restores the box from Global and rebuilds the string so both match the
                // stored interval after the failure.
                LogIntervalSec4NumericUpDown.Value = (decimal)Global.DataLogIntervalSec[3];
                Global.ScanIntervalString[3] = Convert.ToString(Global.DataLogIntervalHour[3], new System.Globalization.CultureInfo("en-US")) + " h " +
                                               Convert.ToString(Global.DataLogIntervalMin[3], new System.Globalization.CultureInfo("en-US")) + " m " +
                                               Convert.ToString(Global.DataLogIntervalSec[3], new System.Globalization.CultureInfo("en-US")) + '.' +
                                               Global.DataLogIntervalms[3].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
            }

        }

        /// <summary>
        /// When focus leaves the first seconds box, the box is forced back to
        /// Global.DataLogIntervalSec[0]. Any number that was never committed is discarded. Among
        /// the Leave handlers here, only this one also updates ScanIntervaltoolStripLabel.
        /// </summary>
        private void LogIntervalSec1NumericUpDown_Leave(object sender, EventArgs e)
        {
            LogIntervalSec1NumericUpDown.Value = (decimal)Global.DataLogIntervalSec[0];
            // The label gets the same text as Global.ScanIntervalString[0], built from the stored
            // parts; for example 2, 0, 0 and 0 give "2 h 0 m 0.000 s".
            ScanIntervaltoolStripLabel.Text = Convert.ToString(Global.DataLogIntervalHour[0], new System.Globalization.CultureInfo("en-US")) + " h " +
                                              Convert.ToString(Global.DataLogIntervalMin[0], new System.Globalization.CultureInfo("en-US")) + " m " +
                                              Convert.ToString(Global.DataLogIntervalSec[0], new System.Globalization.CultureInfo("en-US")) + '.' +
                                              Global.DataLogIntervalms[0].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";

            Global.ScanIntervalString[0] = Convert.ToString(Global.DataLogIntervalHour[0], new System.Globalization.CultureInfo("en-US")) + " h " +
                                           Convert.ToString(Global.DataLogIntervalMin[0], new System.Globalization.CultureInfo("en-US")) + " m " +
                                           Convert.ToString(Global.DataLogIntervalSec[0], new System.Globalization.CultureInfo("en-US")) + '.' +
                                           Global.DataLogIntervalms[0].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
        }
        /// <summary>
        /// Leave for the second interval (index 1). It resyncs the box with
        /// Global.DataLogIntervalSec[1] and rebuilds Global.ScanIntervalString[1], but it does not
        /// touch the tool strip label.
        /// </summary>
        private void LogIntervalSec2NumericUpDown_Leave(object sender, EventArgs e)
        {
            LogIntervalSec2NumericUpDown.Value = (decimal)Global.DataLogIntervalSec[1];
            Global.ScanIntervalString[1] = Convert.ToString(Global.DataLogIntervalHour[1], new System.Globalization.CultureInfo("en-US")) + " h " +
                                           Convert.ToString(Global.DataLogIntervalMin[1], new System.Globalization.CultureInfo("en-US")) + " m " +
                                           Convert.ToString(Global.DataLogIntervalSec[1], new System.Globalization.CultureInfo("en-US")) + '.' +
                                           Global.DataLogIntervalms[1].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
        }
        /// <summary>
        /// Leave for the third interval (index 2). It puts back the stored seconds and rebuilds
        /// Global.ScanIntervalString[2] from Global.
        /// </summary>
        private void LogIntervalSec3NumericUpDown_Leave(object sender, EventArgs e)
        {
            LogIntervalSec3NumericUpDown.Value = (decimal)Global.DataLogIntervalSec[2];
            Global.ScanIntervalString[2] = Convert.ToString(Global.DataLogIntervalHour[2], new System.Globalization.CultureInfo("en-US")) + " h " +
                                           Convert.ToString(Global.DataLogIntervalMin[2], new System.Globalization.CultureInfo("en-US")) + " m " +
                                           Convert.ToString(Global.DataLogIntervalSec[2], new System.Globalization.CultureInfo("en-US")) + '.' +
                                           Global.DataLogIntervalms[2].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
        }
        /// <summary>
        /// Leave for the fourth interval (index 3). It puts back the stored seconds and rebuilds
        /// Global.ScanIntervalString[3] from Global.
        /// </summary>
        private void LogIntervalSec4NumericUpDown_Leave(object sender, EventArgs e)
        {
            LogIntervalSec4NumericUpDown.Value = (decimal)Global.DataLogIntervalSec[3];
            Global.ScanIntervalString[3] = Convert.ToString(Global.DataLogIntervalHour[3], new System.Globalization.CultureInfo("en-US")) + " h " +
                                           Convert.ToString(Global.DataLogIntervalMin[3], new System.Globalization.CultureInfo("en-US")) + " m " +
                                           Convert.ToString(Global.DataLogIntervalSec[3], new System.Globalization.CultureInfo("en-US")) + '.' +
                                           Global.DataLogIntervalms[3].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
        }

        /// <summary>
        /// Handles the millisecond box of the first interval (index 0) with a range of 0 to 999.
        /// Like the seconds handlers, only an accepted value reaches Global and
        /// ChangeDataLogInterval1. Unlike the index 2 and 3 handlers, every path also rewrites
        /// ScanIntervaltoolStripLabel.
        /// </summary>
        private void LogIntervalms1NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int NumTemp = 0;

            try
            {
                // Drops any fraction, so 999.9 becomes 999 and is accepted.
                NumTemp = (Int32)LogIntervalms1NumericUpDown.Value;

                // 999 is the largest value accepted; 1000 goes to the else branch instead of
                // adding a second.
                if (NumTemp >= 0 && NumTemp < 1000)
                {
                    // This is stored before ChangeDataLogInterval1 runs, so the call reads the new
                    // milliseconds from Global.
                    Global.DataLogIntervalms[0] = NumTemp;

                    // Called only on the accepted path; rejected and failed entries never reach
                    // it.
                    ChangeDataLogInterval1(1);

                    // Reloads all four boxes of interval 0 from Global. A box whose number changed
                    // fires its own ValueChanged. The ms box fires again only if Global no longer
                    // holds the number that was typed.
                    LogIntervalHour1NumericUpDown.Value = (decimal)Global.DataLogIntervalHour[0];
                    LogIntervalMin1NumericUpDown.Value = (decimal)Global.DataLogIntervalMin[0];
                    LogIntervalSec1NumericUpDown.Value = (decimal)Global.DataLogIntervalSec[0];
                    LogIntervalms1NumericUpDown.Value = (decimal)Global.DataLogIntervalms[0];

                    // The label and Global.ScanIntervalString[0] are built the same way; 45 ms is
                    // shown as ".045", so 0, 0, 1 and 45 give "0 h 0 m 1.045 s".
                    ScanIntervaltoolStripLabel.Text = Convert.ToString(Global.DataLogIntervalHour[0], new System.Globalization.CultureInfo("en-US")) + " h " +
                                           Convert.ToString(Global.DataLogIntervalMin[0], new System.Globalization.CultureInfo("en-US")) + " m " +
                                           Convert.ToString(Global.DataLogIntervalSec[0], new System.Globalization.CultureInfo("en-US")) + '.' +
                                           Global.DataLogIntervalms[0].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";

                    Global.ScanIntervalString[0] = Convert.ToString(Global.DataLogIntervalHour[0], new System.Globalization.CultureInfo("en-US")) + " h " +
                                                   Convert.ToString(Global.DataLogIntervalMin[0], new System.Globalization.CultureInfo("en-US")) + " m " +
                                                   Convert.ToString(Global.DataLogIntervalSec[0], new System.Globalization.CultureInfo("en-US")) + '.' +
                                                   Global.DataLogIntervalms[0].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
                }
                else
                {
                    // This fixed English message states the accepted range, whatever the language
                    // setting.
                    string st = "Input Range is  0 ~ 999";
                    System.Windows.Forms.MessageBox.Show(st, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

                    // This is the same true-then-false FormTopMost sequence used on the other
                    // error paths.
                    this.Invoke(new FormTopMostHandler(FormTopMost), true);
                    this.Invoke(new FormTopMostHandler(FormTopMost), false);

                    // Putting back the stored ms fires ValueChanged again, and that run takes the
                    // accepted path with the stored number.
                    LogIntervalms1NumericUpDown.Value = (decimal)Global.DataLogIntervalms[0];
                    ScanIntervaltoolStripLabel.Text = Convert.ToString(Global.DataLogIntervalHour[0], new System.Globalization.CultureInfo("en-US")) + " h " +
                                                      Convert.ToString(Global.DataLogIntervalMin[0], new System.Globalization.CultureInfo("en-US")) + " m " +
                                                      Convert.ToString(Global.DataLogIntervalSec[0], new System.Globalization.CultureInfo("en-US")) + '.' +
                                                      Global.DataLogIntervalms[0].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";

                    Global.ScanIntervalString[0] = Convert.ToString(Global.DataLogIntervalHour[0], new System.Globalization.CultureInfo("en-US")) + " h " +
                                                   Convert.ToString(Global.DataLogIntervalMin[0], new System.Globalization.CultureInfo("en-US")) + " m " +
                                                   Convert.ToString(Global.DataLogIntervalSec[0], new System.Globalization.CultureInfo("en-US")) + '.' +
                                                   Global.DataLogIntervalms[0].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
                }
            }
            catch (FormatException)
            {
                // The message box text follows Global.Languare, with English for any unknown
                // value.
                switch (Global.Languare)
                {
                    case (int)Global.LANGUAGE.LANGUAGE_ENGLISH:
                    default:
                        System.Windows.Forms.MessageBox.Show("Unable to convert", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    case (int)Global.LANGUAGE.LANGUAGE_TRADITIONAL_CHINESE:
                        System.Windows.Forms.MessageBox.Show("無法轉換", "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    case (int)Global.LANGUAGE.LANGUAGE_SIMPLIFIED_CHINESE:
                        System.Windows.Forms.MessageBox.Show("无法转换", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);

                LogIntervalms1NumericUpDown.Value = (decimal)Global.DataLogIntervalms[0];
                ScanIntervaltoolStripLabel.Text = Convert.ToString(Global.DataLogIntervalHour[0], new System.Globalization.CultureInfo("en-US")) + " h " +
                                                  Convert.ToString(Global.DataLogIntervalMin[0], new System.Globalization.CultureInfo("en-US")) + " m " +
                                                  Convert.ToString(Global.DataLogIntervalSec[0], new System.Globalization.CultureInfo("en-US")) + '.' +
                                                  Global.DataLogIntervalms[0].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";

                Global.ScanIntervalString[0] = Convert.ToString(Global.DataLogIntervalHour[0], new System.Globalization.CultureInfo("en-US")) + " h " +
                                               Convert.ToString(Global.DataLogIntervalMin[0], new System.Globalization.CultureInfo("en-US")) + " m " +
                                               Convert.ToString(Global.DataLogIntervalSec[0], new System.Globalization.CultureInfo("en-US")) + '.' +
                                               Global.DataLogIntervalms[0].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";

            }
            catch (Exception ex)
            {
                // The general catch shows the exception's own Message under a localized title.
                switch (Global.Languare)
                {
                    case (int)Global.LANGUAGE.LANGUAGE_ENGLISH:
                    default:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    case (int)Global.LANGUAGE.LANGUAGE_TRADITIONAL_CHINESE:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    case (int)Global.LANGUAGE.LANGUAGE_SIMPLIFIED_CHINESE:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);

                // Restores the box, label and string from Global, so all three agree after the
                // failure.
                LogIntervalms1NumericUpDown.Value = (decimal)Global.DataLogIntervalms[0];
                ScanIntervaltoolStripLabel.Text = Convert.ToString(Global.DataLogIntervalHour[0], new System.Globalization.CultureInfo("en-US")) + " h " +
                                                  Convert.ToString(Global.DataLogIntervalMin[0], new System.Globalization.CultureInfo("en-US")) + " m " +
                                                  Convert.ToString(Global.DataLogIntervalSec[0], new System.Globalization.CultureInfo("en-US")) + '.' +
                                                  Global.DataLogIntervalms[0].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";

                Global.ScanIntervalString[0] = Convert.ToString(Global.DataLogIntervalHour[0], new System.Globalization.CultureInfo("en-US")) + " h " +
                                               Convert.ToString(Global.DataLogIntervalMin[0], new System.Globalization.CultureInfo("en-US")) + " m " +
                                               Convert.ToString(Global.DataLogIntervalSec[0], new System.Globalization.CultureInfo("en-US")) + '.' +
                                               Global.DataLogIntervalms[0].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
            }

        }
        /// <summary>
        /// Handles the millisecond box of the second interval (index 1) with a range of 0 to 999.
        /// It calls ChangeDataLogInterval2 on the accepted path. It rebuilds only
        /// Global.ScanIntervalString[1] and never the tool strip label.
        /// </summary>
        private void LogIntervalms2NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int NumTemp = 0;

            try
            {
                // The cast truncates the fraction; an Int32 overflow goes to the general catch.
                NumTemp = (Int32)LogIntervalms2NumericUpDown.Value;

                // 0 to 999 inclusive; 1000 is rejected and the box is reset.
                if (NumTemp >= 0 && NumTemp < 1000)
                {
                    // This is stored first, so ChangeDataLogInterval2 sees the new milliseconds.
                    Global.DataLogIntervalms[1] = NumTemp;

                    ChangeDataLogInterval2(1);

                    // The reload shows any change the call made; a box fires ValueChanged only if
                    // its number actually changes.
                    LogIntervalHour2NumericUpDown.Value = (decimal)Global.DataLogIntervalHour[1];
                    LogIntervalMin2NumericUpDown.Value = (decimal)Global.DataLogIntervalMin[1];
                    LogIntervalSec2NumericUpDown.Value = (decimal)Global.DataLogIntervalSec[1];
                    LogIntervalms2NumericUpDown.Value = (decimal)Global.DataLogIntervalms[1];

                    Global.ScanIntervalString[1] = Convert.ToString(Global.DataLogIntervalHour[1], new System.Globalization.CultureInfo("en-US")) + " h " +
                                           Convert.ToString(Global.DataLogIntervalMin[1], new System.Globalization.CultureInfo("en-US")) + " m " +
                                           Convert.ToString(Global.DataLogIntervalSec[1], new System.Globalization.CultureInfo("en-US")) + '.' +
                                           Global.DataLogIntervalms[1].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
                }
                else
                {
                    // This fixed English message is used on the range-reject path.
                    string st = "Input Range is  0 ~ 999";
                    System.Windows.Forms.MessageBox.Show(st, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

                    this.Invoke(new FormTopMostHandler(FormTopMost), true);
                    this.Invoke(new FormTopMostHandler(FormTopMost), false);

                    // The reset differs from the rejected entry, so ValueChanged fires again and
                    // commits the stored value.
                    LogIntervalms2NumericUpDown.Value = (decimal)Global.DataLogIntervalms[1];
                    Global.ScanIntervalString[1] = Convert.ToString(Global.DataLogIntervalHour[1], new System.Globalization.CultureInfo("en-US")) + " h " +
                                                   Convert.ToString(Global.DataLogIntervalMin[1], new System.Globalization.CultureInfo("en-US")) + " m " +
                                                   Convert.ToString(Global.DataLogIntervalSec[1], new System.Globalization.CultureInfo("en-US")) + '.' +
                                                   Global.DataLogIntervalms[1].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
                }
            }
            catch (FormatException)
            {
                // English is the fallback for any Global.Languare value not listed.
                switch (Global.Languare)
                {
                    case (int)Global.LANGUAGE.LANGUAGE_ENGLISH:
                    default:
                        System.Windows.Forms.MessageBox.Show("Unable to convert", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    case (int)Global.LANGUAGE.LANGUAGE_TRADITIONAL_CHINESE:
                        System.Windows.Forms.MessageBox.Show("無法轉換", "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    case (int)Global.LANGUAGE.LANGUAGE_SIMPLIFIED_CHINESE:
                        System.Windows.Forms.MessageBox.Show("无法转换", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);

                LogIntervalms2NumericUpDown.Value = (decimal)Global.DataLogIntervalms[1];
                Global.ScanIntervalString[1] = Convert.ToString(Global.DataLogIntervalHour[1], new System.Globalization.CultureInfo("en-US")) + " h " +
                                               Convert.ToString(Global.DataLogIntervalMin[1], new System.Globalization.CultureInfo("en-US")) + " m " +
                                               Convert.ToString(Global.DataLogIntervalSec[1], new System.Globalization.CultureInfo("en-US")) + '.' +
                                               Global.DataLogIntervalms[1].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";

            }
            catch (Exception ex)
            {
                // Only the title follows the language; the body is the exception's own Message.
                switch (Global.Languare)
                {
                    case (int)Global.LANGUAGE.LANGUAGE_ENGLISH:
                    default:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    case (int)Global.LANGUAGE.LANGUAGE_TRADITIONAL_CHINESE:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    case (int)Global.LANGUAGE.LANGUAGE_SIMPLIFIED_CHINESE:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);

                // Rolls the box back to Global.DataLogIntervalms[1] and rebuilds the string so
                // both match the stored interval.
                LogIntervalms2NumericUpDown.Value = (decimal)Global.DataLogIntervalms[1];
                Global.ScanIntervalString[1] = Convert.ToString(Global.DataLogIntervalHour[1], new System.Globalization.CultureInfo("en-US")) + " h " +
                                               Convert.ToString(Global.DataLogIntervalMin[1], new System.Globalization.CultureInfo("en-US")) + " m " +
                                               Convert.ToString(Global.DataLogIntervalSec[1], new System.Globalization.CultureInfo("en-US")) + '.' +
                                               Global.DataLogIntervalms[1].ToString("000", new System.Globalization.CultureInfo("en-US")) + " s";
            }

        }
	}
}
