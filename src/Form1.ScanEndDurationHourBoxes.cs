/*
 * Keeps the hour part of four logging-duration settings in step with their numeric boxes. Box 1
 * maps to index 0 and box 4 to index 3. When a box changes, its handler truncates the value to an
 * int and accepts 0 through 99. It then stores the hour in Global.DataLogDurationHour, recomputes
 * that slot's Global.DataLogEndTime from the stored start time plus the hour, minute and second
 * parts, and rebuilds the slot's Global.ScanEndMethodString. Rejected or failing input shows an
 * error, calls FormTopMost with true then false, and writes the stored hour back into the box.
 * Leaving a box writes the stored hour back and rebuilds the text, and only slot 1 also mirrors
 * that text onto ScanEndMethodtoolStripLabel.
 */
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System;
using System.Data.OleDb;
using System.Threading;
using NationalInstruments.VisaNS;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using System.Data.Odbc;
using System.Globalization;
using System.Net.Sockets;
using System.Media;

using System.Windows.Forms.DataVisualization.Charting;
using System.Data.SqlClient;








using NPOI.HSSF.UserModel;
using NPOI.SS.Formula.Eval;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.Extractor;

using NationalInstruments;
using NationalInstruments.Analysis.Math;


using MessageBox = System.Windows.Forms.MessageBox;
using Timer = System.Windows.Forms.Timer;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;



namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region  ================Scan End Method================  
        #region  ================Multi-modes================
        /// <summary>
        /// Handles slot 1 (index 0). An int value in 0..99 is committed to Global, the end time is
        /// derived, and both the slot string and the status-bar label are refreshed. Any other
        /// value, or any exception, leads to an error box and a write-back of the last committed
        /// hour. This is the only ValueChanged handler in the group that also updates
        /// ScanEndMethodtoolStripLabel.
        /// </summary>
        private void ScanEndDurationHour1NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Starts at 0 but is overwritten before any use; the catch blocks read only the Global
            // arrays, never i.
            int i = 0;
            try
            {
                // The decimal-to-int cast truncates toward zero, so 5.9 becomes 5. A value beyond
                // the int range throws OverflowException, which falls to the general catch below.
                i = (int)ScanEndDurationHour1NumericUpDown.Value;
                // Range check made here, apart from whatever Minimum and Maximum the box itself
                // has; both ends are inclusive, so 0 and 99 pass while -1 and 100 are rejected.
                if (i >= 0 && i <= 99)
                {
                    // The hour is committed before the end time is derived, because the next line
                    // reads it back from the array rather than from i.
                    Global.DataLogDurationHour[0] = i;
                    // End time is rebuilt from the stored start time, not added onto the previous
                    // end time, so repeated edits never accumulate. Example: start 08:00:00 with 2
                    // h, 30 m, 15 s gives 10:00:00, then 10:30:00, then 10:30:15.
                    Global.DataLogEndTime[0] = Global.DataLogStartTime[0].AddHours(Global.DataLogDurationHour[0]);
                    // Minutes and seconds come from the other duration arrays as they are
                    // currently stored; this handler does not check them.
                    Global.DataLogEndTime[0] = Global.DataLogEndTime[0].AddMinutes(Global.DataLogDurationMin[0]);
                    Global.DataLogEndTime[0] = Global.DataLogEndTime[0].AddSeconds(Global.DataLogDurationSec[0]);
                    // Text is the radio button caption followed by the three parts; a caption of
                    // Duration with 2, 30 and 15 yields "Duration (2 h 30 m 15 s)". The en-US
                    // culture keeps the number format independent of the machine's regional
                    // settings.
                    ScanEndMethodtoolStripLabel.Text = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(new CultureInfo("en-US")) + " s)";
                    // Built by the same expression as the label above, so the label and the stored
                    // string stay identical as long as both lines are edited together.
                    Global.ScanEndMethodString[0] = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(new CultureInfo("en-US")) + " s)";
                }
                else
                {
                    // This message is in English whatever Global.Languare holds, unlike the
                    // conversion and general error messages further down.
                    String ErrorString = "Input Range is  0 ~ 99";

                    // Modal call: the recovery steps below run only after the user closes the box.
                    MessageBox.Show(ErrorString, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // FormTopMost is called through Invoke twice, first with true and then with
                    // false, so the last state it receives is false.
                    this.Invoke(new FormTopMostHandler(FormTopMost), (true));
                    this.Invoke(new FormTopMostHandler(FormTopMost), (false));
                    // Writes the last committed hour back into the box. NumericUpDown raises
                    // ValueChanged when Value actually changes, so this re-enters the handler with
                    // the stored hour, which takes the accepting branch whenever that hour lies in
                    // 0..99.
                    ScanEndDurationHour1NumericUpDown.Value = Global.DataLogDurationHour[0];
                    // Rebuilt after the write-back so the label shows the stored hour rather than
                    // the rejected one.
                    ScanEndMethodtoolStripLabel.Text = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(new CultureInfo("en-US")) + " s)";
                    Global.ScanEndMethodString[0] = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(new CultureInfo("en-US")) + " s)";
                }
            }
            catch (System.FormatException)
            {
                // Reached when a FormatException escapes the try block; the message language
                // follows Global.Languare.
                switch (Global.Languare)
                {
                    case Languare.Traditional:
                        // The Traditional and Simplified cases show the same conversion-failure
                        // message as the English case, written in those scripts, with a caption in
                        // the same script.
                        MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case Languare.Simplified:
                        MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;



                    // English and any unlisted Languare value share this branch, so a language
                    // without its own case gets English text.
                    case Languare.English:
                    default:
                        MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // After a conversion failure the recovery matches the out-of-range path: the same
                // FormTopMost pair, the write-back and the rebuilt text.
                this.Invoke(new FormTopMostHandler(FormTopMost), (true));
                this.Invoke(new FormTopMostHandler(FormTopMost), (false));
                ScanEndDurationHour1NumericUpDown.Value = Global.DataLogDurationHour[0];
                ScanEndMethodtoolStripLabel.Text = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(new CultureInfo("en-US")) + " s)";
                Global.ScanEndMethodString[0] = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(new CultureInfo("en-US")) + " s)";
            }
            catch (System.Exception ee)
            {
                // Catches everything else, such as the OverflowException from the cast or an
                // out-of-range DateTime addition; the exception's own message is shown and only
                // the caption follows the language.
                switch (Global.Languare)
                {
                    case Languare.Traditional:
                        MessageBox.Show(ee.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case Languare.Simplified:
                        MessageBox.Show(ee.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;



                    case Languare.English:
                    default:
                        MessageBox.Show(ee.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), (true));
                this.Invoke(new FormTopMostHandler(FormTopMost), (false));
                // No outer try surrounds the catch blocks, so an exception raised by this
                // write-back or by the lines after it propagates out of the handler.
                ScanEndDurationHour1NumericUpDown.Value = Global.DataLogDurationHour[0];
                ScanEndMethodtoolStripLabel.Text = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(new CultureInfo("en-US")) + " s)";
                Global.ScanEndMethodString[0] = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(new CultureInfo("en-US")) + " s)";
            }
        }
        /// <summary>
        /// Handles slot 2 (index 1) with the same validation, end-time derivation and recovery as
        /// slot 1, but writes only Global.ScanEndMethodString[1]; the status-bar label is left
        /// unchanged.
        /// </summary>
        private void ScanEndDurationHour2NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int i = 0;
            try
            {
                // Same truncating cast as slot 1, so 7.5 becomes 7 before the range check.
                i = (int)ScanEndDurationHour2NumericUpDown.Value;
                // Same inclusive 0..99 rule as slot 1.
                if (i >= 0 && i <= 99)
                {
                    Global.DataLogDurationHour[1] = i;

                    // Derived only from DataLogStartTime[1] and the index-1 duration parts, so
                    // each slot's end time does not depend on the other slots.
                    Global.DataLogEndTime[1] = Global.DataLogStartTime[1].AddHours(Global.DataLogDurationHour[1]);
                    Global.DataLogEndTime[1] = Global.DataLogEndTime[1].AddMinutes(Global.DataLogDurationMin[1]);
                    Global.DataLogEndTime[1] = Global.DataLogEndTime[1].AddSeconds(Global.DataLogDurationSec[1]);
                    // Slot 2's own radio button caption heads the string, tying the text to that
                    // option.
                    Global.ScanEndMethodString[1] = ScanEndDuration2RadioButton.Text + " (" + Global.DataLogDurationHour[1].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[1].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[1].ToString(new CultureInfo("en-US")) + " s)";
                }
                else
                {
                    // English-only message, as in slot 1.
                    String ErrorString = "Input Range is  0 ~ 99";

                    MessageBox.Show(ErrorString, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Invoke(new FormTopMostHandler(FormTopMost), (true));
                    this.Invoke(new FormTopMostHandler(FormTopMost), (false));
                    // If the box differs from the stored hour, this write-back raises ValueChanged
                    // again and repeats the accepting path for index 1.
                    ScanEndDurationHour2NumericUpDown.Value = Global.DataLogDurationHour[1];
                    Global.ScanEndMethodString[1] = ScanEndDuration2RadioButton.Text + " (" + Global.DataLogDurationHour[1].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[1].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[1].ToString(new CultureInfo("en-US")) + " s)";
                }
            }
            catch (System.FormatException)
            {
                // Conversion failures for slot 2 use the same language switch as slot 1.
                switch (Global.Languare)
                {
                    case Languare.Traditional:
                        MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case Languare.Simplified:
                        MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;



                    case Languare.English:
                    default:
                        MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), (true));
                this.Invoke(new FormTopMostHandler(FormTopMost), (false));
                // Restores index 1's committed hour after a conversion error.
                ScanEndDurationHour2NumericUpDown.Value = Global.DataLogDurationHour[1];
                Global.ScanEndMethodString[1] = ScanEndDuration2RadioButton.Text + " (" + Global.DataLogDurationHour[1].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[1].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[1].ToString(new CultureInfo("en-US")) + " s)";
            }
            catch (System.Exception ee)
            {
                // General failures for slot 2 show the exception text unchanged, with a caption
                // that follows the language.
                switch (Global.Languare)
                {
                    case Languare.Traditional:
                        MessageBox.Show(ee.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case Languare.Simplified:
                        MessageBox.Show(ee.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;



                    case Languare.English:
                    default:
                        MessageBox.Show(ee.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), (true));
                this.Invoke(new FormTopMostHandler(FormTopMost), (false));
                // Resynchronises the box with index 1's committed hour after the unexpected error,
                // then rebuilds the stored string.
                ScanEndDurationHour2NumericUpDown.Value = Global.DataLogDurationHour[1];
                Global.ScanEndMethodString[1] = ScanEndDuration2RadioButton.Text + " (" + Global.DataLogDurationHour[1].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[1].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[1].ToString(new CultureInfo("en-US")) + " s)";
            }
        }
        /// <summary>
        /// Handles slot 3 (index 2). It behaves like slot 2 apart from the index and the controls
        /// it reads and writes.
        /// </summary>
        private void ScanEndDurationHour3NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int i = 0;
            try
            {
                // Truncating cast again; for example 12.4 becomes 12 before the range check.
                i = (int)ScanEndDurationHour3NumericUpDown.Value;
                if (i >= 0 && i <= 99)
                {
                    Global.DataLogDurationHour[2] = i;

                    // Example for index 2: start 23:00:00 with 3 h, 0 m, 0 s gives 02:00:00 on the
                    // next day, because AddHours carries into the date.
                    Global.DataLogEndTime[2] = Global.DataLogStartTime[2].AddHours(Global.DataLogDurationHour[2]);
                    Global.DataLogEndTime[2] = Global.DataLogEndTime[2].AddMinutes(Global.DataLogDurationMin[2]);
                    Global.DataLogEndTime[2] = Global.DataLogEndTime[2].AddSeconds(Global.DataLogDurationSec[2]);
                    // Only the stored string is refreshed for this slot; no visible label is
                    // touched here.
                    Global.ScanEndMethodString[2] = ScanEndDuration3RadioButton.Text + " (" + Global.DataLogDurationHour[2].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[2].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[2].ToString(new CultureInfo("en-US")) + " s)";
                }
                else
                {
                    String ErrorString = "Input Range is  0 ~ 99";

                    MessageBox.Show(ErrorString, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Invoke(new FormTopMostHandler(FormTopMost), (true));
                    this.Invoke(new FormTopMostHandler(FormTopMost), (false));
                    // The write-back re-enters this handler when the value differs, repeating the
                    // accepting path with the stored hour.
                    ScanEndDurationHour3NumericUpDown.Value = Global.DataLogDurationHour[2];
                    Global.ScanEndMethodString[2] = ScanEndDuration3RadioButton.Text + " (" + Global.DataLogDurationHour[2].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[2].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[2].ToString(new CultureInfo("en-US")) + " s)";
                }
            }
            catch (System.FormatException)
            {
                // Conversion failures for slot 3 use the same language switch as the other slots.
                switch (Global.Languare)
                {
                    case Languare.Traditional:
                        MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case Languare.Simplified:
                        MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;



                    case Languare.English:
                    default:
                        MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), (true));
                this.Invoke(new FormTopMostHandler(FormTopMost), (false));
                // Restores index 2's committed hour after a conversion error.
                ScanEndDurationHour3NumericUpDown.Value = Global.DataLogDurationHour[2];
                Global.ScanEndMethodString[2] = ScanEndDuration3RadioButton.Text + " (" + Global.DataLogDurationHour[2].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[2].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[2].ToString(new CultureInfo("en-US")) + " s)";
            }
            catch (System.Exception ee)
            {
                // General failures for slot 3 show the exception's own message.
                switch (Global.Languare)
                {
                    case Languare.Traditional:
                        MessageBox.Show(ee.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case Languare.Simplified:
                        MessageBox.Show(ee.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;



                    case Languare.English:
                    default:
                        MessageBox.Show(ee.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), (true));
                this.Invoke(new FormTopMostHandler(FormTopMost), (false));
                // Same write-back as the other recovery paths, here for index 2.
                ScanEndDurationHour3NumericUpDown.Value = Global.DataLogDurationHour[2];
                Global.ScanEndMethodString[2] = ScanEndDuration3RadioButton.Text + " (" + Global.DataLogDurationHour[2].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[2].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[2].ToString(new CultureInfo("en-US")) + " s)";
            }
        }
        /// <summary>
        /// Handles slot 4 (index 3), the last of the four. Like slots 2 and 3 it updates only the
        /// stored string, not the status-bar label.
        /// </summary>
        private void ScanEndDurationHour4NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int i = 0;
            try
            {
                // Truncating cast, then the same inclusive range check as the other slots.
                i = (int)ScanEndDurationHour4NumericUpDown.Value;
                if (i >= 0 && i <= 99)
                {
                    Global.DataLogDurationHour[3] = i;

                    // If adding the duration would pass DateTime.MaxValue, AddHours, AddMinutes or
                    // AddSeconds throws ArgumentOutOfRangeException. The general catch then
                    // handles it, while the hour stored on the line above stays committed.
                    Global.DataLogEndTime[3] = Global.DataLogStartTime[3].AddHours(Global.DataLogDurationHour[3]);
                    Global.DataLogEndTime[3] = Global.DataLogEndTime[3].AddMinutes(Global.DataLogDurationMin[3]);
                    Global.DataLogEndTime[3] = Global.DataLogEndTime[3].AddSeconds(Global.DataLogDurationSec[3]);
                    // Text uses slot 4's radio button caption and the index-3 parts.
                    Global.ScanEndMethodString[3] = ScanEndDuration4RadioButton.Text + " (" + Global.DataLogDurationHour[3].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[3].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[3].ToString(new CultureInfo("en-US")) + " s)";
                }
                else
                {
                    String ErrorString = "Input Range is  0 ~ 99";

                    MessageBox.Show(ErrorString, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Invoke(new FormTopMostHandler(FormTopMost), (true));
                    this.Invoke(new FormTopMostHandler(FormTopMost), (false));
                    // Write-back of the committed hour for index 3 after an out-of-range entry.
                    ScanEndDurationHour4NumericUpDown.Value = Global.DataLogDurationHour[3];
                    Global.ScanEndMethodString[3] = ScanEndDuration4RadioButton.Text + " (" + Global.DataLogDurationHour[3].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[3].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[3].ToString(new CultureInfo("en-US")) + " s)";
                }
            }
            catch (System.FormatException)
            {
                // Conversion failures for slot 4 use the same language switch as the other slots.
                switch (Global.Languare)
                {
                    case Languare.Traditional:
                        MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case Languare.Simplified:
                        MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;



                    case Languare.English:
                    default:
                        MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), (true));
                this.Invoke(new FormTopMostHandler(FormTopMost), (false));
                // Restores index 3's committed hour after a conversion error.
                ScanEndDurationHour4NumericUpDown.Value = Global.DataLogDurationHour[3];
                Global.ScanEndMethodString[3] = ScanEndDuration4RadioButton.Text + " (" + Global.DataLogDurationHour[3].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[3].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[3].ToString(new CultureInfo("en-US")) + " s)";
            }
            catch (System.Exception ee)
            {
                // General failures for slot 4 show the exception's own message.
                switch (Global.Languare)
                {
                    case Languare.Traditional:
                        MessageBox.Show(ee.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case Languare.Simplified:
                        MessageBox.Show(ee.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;



                    case Languare.English:
                    default:
                        MessageBox.Show(ee.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), (true));
                this.Invoke(new FormTopMostHandler(FormTopMost), (false));
                // Same write-back as the other recovery paths, here for index 3.
                ScanEndDurationHour4NumericUpDown.Value = Global.DataLogDurationHour[3];
                Global.ScanEndMethodString[3] = ScanEndDuration4RadioButton.Text + " (" + Global.DataLogDurationHour[3].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[3].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[3].ToString(new CultureInfo("en-US")) + " s)";
            }
        }

        /// <summary>
        /// Runs when focus leaves box 1. It puts the committed hour back into the box and refreshes
        /// the label and the stored string. It does not recompute Global.DataLogEndTime[0] itself;
        /// that happens only if the write-back changes Value and so triggers the ValueChanged
        /// handler above.
        /// </summary>
        private void ScanEndDurationHour1NumericUpDown_Leave(object sender, EventArgs e)
        {
            // Assigning the value the box already holds raises no ValueChanged.
            ScanEndDurationHour1NumericUpDown.Value = Global.DataLogDurationHour[0];
            // Rebuilt from the Global arrays, so the label matches the committed hour even if the
            // box showed something else.
            ScanEndMethodtoolStripLabel.Text = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(new CultureInfo("en-US")) + " s)";
            Global.ScanEndMethodString[0] = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(new CultureInfo("en-US")) + " s)";
        }

        /// <summary>
        /// Runs when focus leaves box 2. It resynchronises the box and index 1's stored string; the
        /// status-bar label is not updated here.
        /// </summary>
        private void ScanEndDurationHour2NumericUpDown_Leave(object sender, EventArgs e)
        {
            // Raises ValueChanged only if the box differs from the stored hour.
            ScanEndDurationHour2NumericUpDown.Value = Global.DataLogDurationHour[1];
            Global.ScanEndMethodString[1] = ScanEndDuration2RadioButton.Text + " (" + Global.DataLogDurationHour[1].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[1].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[1].ToString(new CultureInfo("en-US")) + " s)";
        }

        /// <summary>
        /// Runs when focus leaves box 3. Like the other Leave handlers, it re-asserts the committed
        /// hour and refreshes index 2's stored string.
        /// </summary>
        private void ScanEndDurationHour3NumericUpDown_Leave(object sender, EventArgs e)
        {
            // The end time for index 2 is recomputed only if this assignment changes Value and
            // triggers ValueChanged.
            ScanEndDurationHour3NumericUpDown.Value = Global.DataLogDurationHour[2];
            Global.ScanEndMethodString[2] = ScanEndDuration3RadioButton.Text + " (" + Global.DataLogDurationHour[2].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[2].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[2].ToString(new CultureInfo("en-US")) + " s)";
        }

        /// <summary>
        /// Runs when focus leaves box 4. It re-asserts index 3's committed hour and refreshes its
        /// stored string.
        /// </summary>
        private void ScanEndDurationHour4NumericUpDown_Leave(object sender, EventArgs e)
        {
            // Raises ValueChanged, and so recomputes index 3's end time, only when the box held a
            // different value.
            ScanEndDurationHour4NumericUpDown.Value = Global.DataLogDurationHour[3];
            Global.ScanEndMethodString[3] = ScanEndDuration4RadioButton.Text + " (" + Global.DataLogDurationHour[3].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[3].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[3].ToString(new CultureInfo("en-US")) + " s)";
        }
        #endregion

        #endregion


    }
}
