/*
 * Handles panning on four waveform graphs and the histogram controls for four channels, all
 * through shared Global arrays indexed 0 to 3. Each pan handler runs only while that channel's
 * ScanStartFlag is false. It keeps the panned X window inside the saved low and high bounds,
 * stores the result in Global, shows it in two text boxes and pins the axis to that fixed range.
 * The histogram handlers store enable flags, bin counts and cursor toggles in Global, and redraw
 * through UpdateHistogramDataN only when scanning is stopped. Errors appear in a message box whose
 * title depends on Global.Languare, and FormTopMost is then invoked with true and then false.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using NationalInstruments.VisaNS;
using System.Data.OleDb;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
//Add For Excel
//使用代表 Excel 活頁簿內所有方法及屬性的類別
using NPOI.SS.UserModel;
//建立活頁簿需要使用到 NPOI.HSSF.UserModel 命名空間
using NPOI.HSSF.UserModel;
//建立活頁簿需要使用到 NPOI.XSSF.UserModel 命名空間
using NPOI.XSSF.UserModel;
//操作 Excel 活頁簿的屬性需要使用到 NPOI.HPSF 命名空間
using NPOI.HPSF;
using System.Data.SqlClient;
using System.Net.Sockets;





namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs after the user pans graph 1 (index 0) and clamps the visible X window to the stored
        /// bounds in GraphXScaleLowScaleSave and GraphXScaleHighScaleSave. For example, with saved
        /// bounds 0 to 100 and a window 30 wide: panning to -10..20 gives 0..30; panning to 90..120
        /// gives 70..100; any window fully inside is kept as is.
        /// </summary>
        private void waveformGraph1_Pan(object sender, ActionEventArgs e)
        {
            // Holds the width of the window as it was after the pan; the clamping below uses this
            // width.
            double temp1 = 0.0;
            // Selects the channel slot in every Global array; the other three pan handlers differ
            // only in this value and in which controls they use.
            int index = 0;

            try
            {
                // The width is measured only when GraphXScaleDisplayTimeFlag is false; otherwise
                // temp1 stays 0.0 and the clamped range is built with zero width.
                if (Global.GraphXScaleDisplayTimeFlag[index] == false)
                {
                    temp1 = waveformGraph1.XAxes[0].Range.Maximum - waveformGraph1.XAxes[0].Range.Minimum;
                }

                // While a scan runs for this channel nothing is stored or redrawn, so a pan made
                // during scanning does not change Global.
                if (Global.ScanStartFlag[index] == false)
                {
                    // Panned past the left bound: the low end is pinned to the saved low and the
                    // high end becomes low plus width, so the width is kept. The high end is not
                    // compared with the saved high in this branch.
                    if (waveformGraph1.XAxes[0].Range.Minimum <= Global.GraphXScaleLowScaleSave[index])
                    {
                        Global.GraphXScaleLowScale[index] = Global.GraphXScaleLowScaleSave[index];
                        Global.GraphXScaleHighScale[index] = Global.GraphXScaleLowScale[index] + temp1;
                    }
                    else if (waveformGraph1.XAxes[0].Range.Maximum >= Global.GraphXScaleHighScaleSave[index])
                    {
                        Global.GraphXScaleHighScale[index] = Global.GraphXScaleHighScaleSave[index];
                        Global.GraphXScaleLowScale[index] = Global.GraphXScaleHighScale[index] - temp1;

                        // Catches a window wider than the saved span. For example, width 150 with
                        // saved bounds 0..100 gives low = 100 - 150 = -50, which is reset to 0, so
                        // the range becomes 0..100.
                        if (Global.GraphXScaleLowScale[index] <= Global.GraphXScaleLowScaleSave[index])
                        {
                            Global.GraphXScaleLowScale[index] = Global.GraphXScaleLowScaleSave[index];
                        }
                    }
                    else
                    {
                        // Inside both bounds: the panned range is copied unchanged.
                        Global.GraphXScaleLowScale[index] = waveformGraph1.XAxes[0].Range.Minimum;
                        Global.GraphXScaleHighScale[index] = waveformGraph1.XAxes[0].Range.Maximum;
                    }

                    // The fixed en-US culture keeps '.' as the decimal separator on any system
                    // locale; for example 12.5 prints as 1.25000E+01.
                    GraphXScaleLowScale1TextBox.Text = Global.GraphXScaleLowScale[index].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
                    GraphXScaleHighScale1TextBox.Text = Global.GraphXScaleHighScale[index].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));

                    // Fixed mode keeps the axis at the range assigned below instead of letting it
                    // rescale on its own.
                    waveformGraph1.XAxes[0].Mode = AxisMode.Fixed;

                    // Writes the clamped range back to the axis, which undoes any part of the pan
                    // that went past the saved bounds.
                    waveformGraph1.XAxes[0].Range = new Range(Global.GraphXScaleLowScale[index], Global.GraphXScaleHighScale[index]);


                    // The backslashes escape ':' and '.' so the custom time format prints them as
                    // literal separators, giving labels like 01:02:03.456.
                    waveformGraph1.XAxes[0].MajorDivisions.LabelFormat = new FormatString(FormatStringMode.DateTime, "hh\\:mm\\:ss\\.fff");
                    // Clears the auto-scale box so it matches the fixed axis mode set above.
                    GraphPriXScaleAuto1CheckBox.Checked = false;
                }
            }
            catch (Exception ex)
            {
                // Picks the dialog title by language code: 1 gives the Traditional Chinese title,
                // 2 the Simplified Chinese title, and any other value the English one.
                switch (Global.Languare)
                {
                    case 1:
                        {
                            MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }

                    case 2:
                        {
                            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }

                    default:
                        {
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                }

                // FormTopMost is invoked through Invoke, first with true and then with false,
                // after the dialog is closed.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Same clamping as the graph 1 pan handler, for graph 2 at index 1, using the text boxes
        /// and auto-scale check box numbered 2.
        /// </summary>
        private void waveformGraph2_Pan(object sender, ActionEventArgs e)
        {
            double temp1 = 0.0;
            int index = 1;

            try
            {
                // With GraphXScaleDisplayTimeFlag[1] true the width stays 0.0, as in the graph 1
                // handler.
                if (Global.GraphXScaleDisplayTimeFlag[index] == false)
                {
                    temp1 = waveformGraph2.XAxes[0].Range.Maximum - waveformGraph2.XAxes[0].Range.Minimum;
                }

                if (Global.ScanStartFlag[index] == false)
                {
                    // Pinned to the left saved bound while keeping the width; the high end is not
                    // checked against the saved high here.
                    if (waveformGraph2.XAxes[0].Range.Minimum <= Global.GraphXScaleLowScaleSave[index])
                    {
                        Global.GraphXScaleLowScale[index] = Global.GraphXScaleLowScaleSave[index];
                        Global.GraphXScaleHighScale[index] = Global.GraphXScaleLowScale[index] + temp1;
                    }
                    else if (waveformGraph2.XAxes[0].Range.Maximum >= Global.GraphXScaleHighScaleSave[index])
                    {
                        Global.GraphXScaleHighScale[index] = Global.GraphXScaleHighScaleSave[index];
                        Global.GraphXScaleLowScale[index] = Global.GraphXScaleHighScale[index] - temp1;

                        if (Global.GraphXScaleLowScale[index] <= Global.GraphXScaleLowScaleSave[index])
                        {
                            Global.GraphXScaleLowScale[index] = Global.GraphXScaleLowScaleSave[index];
                        }
                    }
                    else
                    {
                        Global.GraphXScaleLowScale[index] = waveformGraph2.XAxes[0].Range.Minimum;
                        Global.GraphXScaleHighScale[index] = waveformGraph2.XAxes[0].Range.Maximum;
                    }

                    // Formats both ends in en-US scientific notation with five decimals,
                    // independent of the system locale.
                    GraphXScaleLowScale2TextBox.Text = Global.GraphXScaleLowScale[index].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
                    GraphXScaleHighScale2TextBox.Text = Global.GraphXScaleHighScale[index].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));

                    // Fixes the axis before assigning the clamped range, so the range stays where
                    // it is set.
                    waveformGraph2.XAxes[0].Mode = AxisMode.Fixed;

                    waveformGraph2.XAxes[0].Range = new Range(Global.GraphXScaleLowScale[index], Global.GraphXScaleHighScale[index]);

                    // Uses the same escaped hh:mm:ss.fff time format for the axis labels as graph
                    // 1.
                    waveformGraph2.XAxes[0].MajorDivisions.LabelFormat = new FormatString(FormatStringMode.DateTime, "hh\\:mm\\:ss\\.fff");
                    GraphPriXScaleAuto2CheckBox.Checked = false;
                }
            }
            catch (Exception ex)
            {
                // Error title by language code: 1 and 2 give the two Chinese titles, anything else
                // gives ERROR.
                switch (Global.Languare)
                {
                    case 1:
                        {
                            MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }

                    case 2:
                        {
                            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }

                    default:
                        {
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                }

                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Same clamping as the graph 1 pan handler, for graph 3 at index 2, using the text boxes
        /// and auto-scale check box numbered 3.
        /// </summary>
        private void waveformGraph3_Pan(object sender, ActionEventArgs e)
        {
            double temp1 = 0.0;
            int index = 2;

            try
            {
                // The width stays 0.0 when the display-time flag for index 2 is true.
                if (Global.GraphXScaleDisplayTimeFlag[index] == false)
                {
                    temp1 = waveformGraph3.XAxes[0].Range.Maximum - waveformGraph3.XAxes[0].Range.Minimum;
                }

                // Skips all updates while channel index 2 is scanning.
                if (Global.ScanStartFlag[index] == false)
                {
                    // Left overshoot: the saved low is kept, and the high end is that low plus the
                    // width.
                    if (waveformGraph3.XAxes[0].Range.Minimum <= Global.GraphXScaleLowScaleSave[index])
                    {
                        Global.GraphXScaleLowScale[index] = Global.GraphXScaleLowScaleSave[index];
                        Global.GraphXScaleHighScale[index] = Global.GraphXScaleLowScale[index] + temp1;
                    }
                    else if (waveformGraph3.XAxes[0].Range.Maximum >= Global.GraphXScaleHighScaleSave[index])
                    {
                        Global.GraphXScaleHighScale[index] = Global.GraphXScaleHighScaleSave[index];
                        Global.GraphXScaleLowScale[index] = Global.GraphXScaleHighScale[index] - temp1;

                        if (Global.GraphXScaleLowScale[index] <= Global.GraphXScaleLowScaleSave[index])
                        {
                            Global.GraphXScaleLowScale[index] = Global.GraphXScaleLowScaleSave[index];
                        }
                    }
                    else
                    {
                        Global.GraphXScaleLowScale[index] = waveformGraph3.XAxes[0].Range.Minimum;
                        Global.GraphXScaleHighScale[index] = waveformGraph3.XAxes[0].Range.Maximum;
                    }

                    // Mirrors the clamped bounds into the graph 3 text boxes in en-US scientific
                    // format.
                    GraphXScaleLowScale3TextBox.Text = Global.GraphXScaleLowScale[index].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
                    GraphXScaleHighScale3TextBox.Text = Global.GraphXScaleHighScale[index].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));

                    waveformGraph3.XAxes[0].Mode = AxisMode.Fixed;

                    // Assigns the clamped range after the axis mode is set to fixed.
                    waveformGraph3.XAxes[0].Range = new Range(Global.GraphXScaleLowScale[index], Global.GraphXScaleHighScale[index]);


                    waveformGraph3.XAxes[0].MajorDivisions.LabelFormat = new FormatString(FormatStringMode.DateTime, "hh\\:mm\\:ss\\.fff");
                    GraphPriXScaleAuto3CheckBox.Checked = false;
                }
            }
            catch (Exception ex)
            {
                // Localized error title chosen by Global.Languare, as in the other handlers.
                switch (Global.Languare)
                {
                    case 1:
                        {
                            MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }

                    case 2:
                        {
                            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }

                    default:
                        {
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                }

                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Same clamping as the graph 1 pan handler, for graph 4 at index 3, using the text boxes
        /// and auto-scale check box numbered 4.
        /// </summary>
        private void waveformGraph4_Pan(object sender, ActionEventArgs e)
        {
            double temp1 = 0.0;
            int index = 3;

            try
            {
                // The width stays 0.0 when the display-time flag for index 3 is true.
                if (Global.GraphXScaleDisplayTimeFlag[index] == false)
                {
                    temp1 = waveformGraph4.XAxes[0].Range.Maximum - waveformGraph4.XAxes[0].Range.Minimum;
                }

                // Skips all updates while channel index 3 is scanning.
                if (Global.ScanStartFlag[index] == false)
                {
                    // Left overshoot: the saved low is kept, and the high end is that low plus the
                    // width.
                    if (waveformGraph4.XAxes[0].Range.Minimum <= Global.GraphXScaleLowScaleSave[index])
                    {
                        Global.GraphXScaleLowScale[index] = Global.GraphXScaleLowScaleSave[index];
                        Global.GraphXScaleHighScale[index] = Global.GraphXScaleLowScale[index] + temp1;
                    }
                    else if (waveformGraph4.XAxes[0].Range.Maximum >= Global.GraphXScaleHighScaleSave[index])
                    {
                        Global.GraphXScaleHighScale[index] = Global.GraphXScaleHighScaleSave[index];
                        Global.GraphXScaleLowScale[index] = Global.GraphXScaleHighScale[index] - temp1;

                        if (Global.GraphXScaleLowScale[index] <= Global.GraphXScaleLowScaleSave[index])
                        {
                            Global.GraphXScaleLowScale[index] = Global.GraphXScaleLowScaleSave[index];
                        }
                    }
                    else
                    {
                        Global.GraphXScaleLowScale[index] = waveformGraph4.XAxes[0].Range.Minimum;
                        Global.GraphXScaleHighScale[index] = waveformGraph4.XAxes[0].Range.Maximum;
                    }

                    // Mirrors the clamped bounds into the graph 4 text boxes in en-US scientific
                    // format.
                    GraphXScaleLowScale4TextBox.Text = Global.GraphXScaleLowScale[index].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
                    GraphXScaleHighScale4TextBox.Text = Global.GraphXScaleHighScale[index].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));

                    waveformGraph4.XAxes[0].Mode = AxisMode.Fixed;

                    // Assigns the clamped range after the axis mode is set to fixed.
                    waveformGraph4.XAxes[0].Range = new Range(Global.GraphXScaleLowScale[index], Global.GraphXScaleHighScale[index]);

                    waveformGraph4.XAxes[0].MajorDivisions.LabelFormat = new FormatString(FormatStringMode.DateTime, "hh\\:mm\\:ss\\.fff");
                    GraphPriXScaleAuto4CheckBox.Checked = false;
                }
            }
            catch (Exception ex)
            {
                // Localized error title chosen by Global.Languare, as in the other handlers.
                switch (Global.Languare)
                {
                    case 1:
                        {
                            MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }

                    case 2:
                        {
                            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }

                    default:
                        {
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                }

                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Copies the check box state into HistogramDisplayEnable[0]; nothing is redrawn here, so
        /// the flag only takes effect where other code reads it.
        /// </summary>
        private void HistogramEnable1CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Global.HistogramDisplayEnable[0] = HistogramEnable1CheckBox.Checked;
        }

        /// <summary>
        /// Stores the channel 2 histogram enable state at index 1, with no redraw.
        /// </summary>
        private void HistogramEnable2CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Global.HistogramDisplayEnable[1] = HistogramEnable2CheckBox.Checked;
        }

        /// <summary>
        /// Stores the channel 3 histogram enable state at index 2, with no redraw.
        /// </summary>
        private void HistogramEnable3CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Global.HistogramDisplayEnable[2] = HistogramEnable3CheckBox.Checked;
        }

        /// <summary>
        /// Stores the channel 4 histogram enable state at index 3, with no redraw.
        /// </summary>
        private void HistogramEnable4CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Global.HistogramDisplayEnable[3] = HistogramEnable4CheckBox.Checked;
        }

        /// <summary>
        /// Validates a new bin count for histogram 1 and stores it. The histogram is recomputed
        /// right away only when the count actually changes and the channel is not scanning.
        /// </summary>
        private void HistogramBins1NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            string str1 = null;
            int index = 0;
            int int1 = 0;

            // Casting the control's decimal Value to int drops any fractional part.
            int1 = (int)HistogramBins1NumericUpDown.Value;

            // The accepted range runs from 10 up to HistogramMaxBinsNumber[0], both ends included.
            // For example, with a maximum of 200, 50 is accepted while 5 and 201 are rejected.
            if ((int1 >= 10) && (int1 <= Global.HistogramMaxBinsNumber[index]))
            {
                // Setting the same count again skips both the store and the recompute.
                if (Global.HistogramBinsNumber[index] != int1)
                {
                    Global.HistogramBinsNumber[index] = int1;

                    // During a scan the new count is only stored, and the immediate redraw is
                    // skipped.
                    if (Global.ScanStartFlag[0] == false)
                    {
                        this.UpdateHistogramData1(0);
                    }
                }
            }
            else
            {
                // Builds the error text from the per-channel maximum, for example "Input Range is
                // 10 ~ 200"; Global.HistogramBinsNumber keeps its old value.
                str1 = "Input Range is  10 ~ " + Global.HistogramMaxBinsNumber[index].ToString("0", new System.Globalization.CultureInfo("en-US"));
                MessageBox.Show(str1, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // FormTopMost is invoked with true and then false after the error dialog, as in
                // the pan handlers.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Same bin-count check as channel 1, for index 1, with recomputation through
        /// UpdateHistogramData2.
        /// </summary>
        private void HistogramBins2NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            string str1 = null;
            int index = 1;
            int int1 = 0;

            int1 = (int)HistogramBins2NumericUpDown.Value;

            // Accepts counts from 10 to HistogramMaxBinsNumber[1], both ends included.
            if ((int1 >= 10) && (int1 <= Global.HistogramMaxBinsNumber[index]))
            {
                if (Global.HistogramBinsNumber[index] != int1)
                {
                    Global.HistogramBinsNumber[index] = int1;

                    // Recomputes only while channel index 1 is not scanning.
                    if (Global.ScanStartFlag[1] == false)
                    {
                        this.UpdateHistogramData2(0);
                    }
                }
            }
            else
            {
                // The rejection message reports channel 2's own maximum.
                str1 = "Input Range is  10 ~ " + Global.HistogramMaxBinsNumber[index].ToString("0", new System.Globalization.CultureInfo("en-US"));
                MessageBox.Show(str1, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);

                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Same bin-count check as channel 1, for index 2, with recomputation through
        /// UpdateHistogramData3.
        /// </summary>
        private void HistogramBins3NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            string str1 = null;
            int index = 2;
            int int1 = 0;

            int1 = (int)HistogramBins3NumericUpDown.Value;

            // Accepts counts from 10 to HistogramMaxBinsNumber[2], both ends included.
            if ((int1 >= 10) && (int1 <= Global.HistogramMaxBinsNumber[index]))
            {
                if (Global.HistogramBinsNumber[index] != int1)
                {
                    Global.HistogramBinsNumber[index] = int1;

                    // Recomputes only while channel index 2 is not scanning.
                    if (Global.ScanStartFlag[2] == false)
                    {
                        this.UpdateHistogramData3(0);
                    }
                }
            }
            else
            {
                str1 = "Input Range is  10 ~ " + Global.HistogramMaxBinsNumber[index].ToString("0", new System.Globalization.CultureInfo("en-US"));
                MessageBox.Show(str1, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);

                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Same bin-count check as channel 1, for index 3, with recomputation through
        /// UpdateHistogramData4.
        /// </summary>
        private void HistogramBins4NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            string str1 = null;
            int index = 3;
            int int1 = 0;

            int1 = (int)HistogramBins4NumericUpDown.Value;

            // Accepts counts from 10 to HistogramMaxBinsNumber[3], both ends included.
            if ((int1 >= 10) && (int1 <= Global.HistogramMaxBinsNumber[index]))
            {
                if (Global.HistogramBinsNumber[index] != int1)
                {
                    Global.HistogramBinsNumber[index] = int1;

                    // Recomputes only while channel index 3 is not scanning.
                    if (Global.ScanStartFlag[3] == false)
                    {
                        this.UpdateHistogramData4(0);
                    }
                }
            }
            else
            {
                str1 = "Input Range is  10 ~ " + Global.HistogramMaxBinsNumber[index].ToString("0", new System.Globalization.CultureInfo("en-US"));
                MessageBox.Show(str1, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);

                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Toggles the histogram 1 X-cursor flag; the controls are updated separately in the
        /// MouseUp handler from this flag.
        /// </summary>
        private void HisPriXCursor1ToolStripButton_Click(object sender, EventArgs e)
        {
            // With a sweep count of zero the click leaves the flag unchanged, so the cursor cannot
            // be turned on before any sweep has been recorded.
            if (Global.ScanSweepTotalCount[0] > 0)
            {
                if (Global.HistogramPriXCursorEnable[0] == false)
                {
                    Global.HistogramPriXCursorEnable[0] = true;
                }
                else
                {
                    Global.HistogramPriXCursorEnable[0] = false;
                }
            }
        }

        /// <summary>
        /// Same toggle for channel index 1, gated on its sweep count being above zero.
        /// </summary>
        private void HisPriXCursor2ToolStripButton_Click(object sender, EventArgs e)
        {
            if (Global.ScanSweepTotalCount[1] > 0)
            {
                if (Global.HistogramPriXCursorEnable[1] == false)
                {
                    Global.HistogramPriXCursorEnable[1] = true;
                }
                else
                {
                    Global.HistogramPriXCursorEnable[1] = false;
                }
            }
        }

        /// <summary>
        /// Same toggle for channel index 2, gated on its sweep count being above zero.
        /// </summary>
        private void HisPriXCursor3ToolStripButton_Click(object sender, EventArgs e)
        {
            if (Global.ScanSweepTotalCount[2] > 0)
            {
                if (Global.HistogramPriXCursorEnable[2] == false)
                {
                    Global.HistogramPriXCursorEnable[2] = true;
                }
                else
                {
                    Global.HistogramPriXCursorEnable[2] = false;
                }
            }
        }

        /// <summary>
        /// Same toggle for channel index 3, gated on its sweep count being above zero.
        /// </summary>
        private void HisPriXCursor4ToolStripButton_Click(object sender, EventArgs e)
        {
            if (Global.ScanSweepTotalCount[3] > 0)
            {
                if (Global.HistogramPriXCursorEnable[3] == false)
                {
                    Global.HistogramPriXCursorEnable[3] = true;
                }
                else
                {
                    Global.HistogramPriXCursorEnable[3] = false;
                }
            }
        }

        /// <summary>
        /// Applies the current HistogramPriXCursorEnable[0] value to histogram 1. It shows or hides
        /// the cursor and its readouts, switches cursor dragging, turns off X zoom and X pan, and
        /// places the cursor near the left edge.
        /// </summary>
        private void HisPriXCursor1ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {
            int index = 0;

            try
            {
                // The button's checked state and the visibility of the cursor and its four readout
                // controls all follow the single Global flag, so they stay in step.
                HisPriXCursor1ToolStripButton.Checked = Global.HistogramPriXCursorEnable[index];
                HisX1Cursor1.Visible = Global.HistogramPriXCursorEnable[index];
                HisPriCursorClass1Label.Visible = Global.HistogramPriXCursorEnable[index];
                HisPriCursorClass1TextBox.Visible = Global.HistogramPriXCursorEnable[index];
                HisPriCursorValue1Label.Visible = Global.HistogramPriXCursorEnable[index];
                HisPriCursorValue1TextBox.Visible = Global.HistogramPriXCursorEnable[index];

                if (Global.HistogramPriXCursorEnable[index] == true)
                {
                    // A bitwise OR adds DragCursor without clearing other interaction modes
                    // already enabled.
                    scatterGraph1.InteractionMode = scatterGraph1.InteractionMode | (GraphInteractionModes.DragCursor);
                }
                else
                {
                    // AND with the complement removes only DragCursor and leaves the other mode
                    // bits as they were.
                    scatterGraph1.InteractionMode = scatterGraph1.InteractionMode & ~(GraphInteractionModes.DragCursor);
                }

                // Zoom is turned off whether the cursor was enabled or disabled, and the flag and
                // its button are updated together.
                Global.HistogramXZoomEnable[index] = false;
                HisZoomX1ToolStripButton.Checked = Global.HistogramXZoomEnable[index];

                // Removes only ZoomX from the default interaction mode, keeping any other default
                // bits.
                scatterGraph1.InteractionModeDefault = scatterGraph1.InteractionModeDefault & ~(GraphDefaultInteractionMode.ZoomX);

                // Pan is turned off the same way, and its flag and button are also kept in step.
                Global.HistogramXPanEnable[index] = false;
                HisPanX1ToolStripButton.Checked = Global.HistogramXPanEnable[index];

                scatterGraph1.InteractionModeDefault = scatterGraph1.InteractionModeDefault & ~(GraphDefaultInteractionMode.PanX);

                // Places the cursor two bin widths to the right of the axis minimum. For example,
                // a minimum of 0 and a bin width of 0.5 give an X position of 1.0.
                HisX1Cursor1.XPosition = HistogramXAxis1.Range.Minimum + Global.HistogramBinsWidth[index] * 2;
            }
            catch (Exception ex)
            {
                // Localized error title chosen by Global.Languare, followed by the FormTopMost
                // calls.
                switch (Global.Languare)
                {
                    case 1:
                        {
                            MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }

                    case 2:
                        {
                            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }

                    default:
                        {
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                }

                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
    }
}
