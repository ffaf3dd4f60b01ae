/*
 * Handles the Y-axis scaling controls of four waveform graphs, each pairing an auto-scale check
 * box with low and high text boxes. Each graph's settings live in shared Global arrays indexed 0
 * to 3, in the same order as the graphs. Ticking a check box puts the axis into exact auto-scaling
 * and locks the text boxes. Clearing it reads both text boxes, stores the values and fixes the
 * axis to that range, falling back to auto-scaling if reading fails. Pressing Enter in a low-scale
 * text box commits a new low value only if it is below the stored high value, then rewrites the
 * box in scientific notation.
 */
using System;
using System.Collections.Concurrent;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.VisaNS;
using NationalInstruments.Analysis.Math;
using System.Windows.Forms;
using System.Globalization;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs when graph 1's auto-scale box changes and uses slot 0 of the Global arrays. The
        /// checked branch only switches the axis to auto-scaling. The unchecked branch needs both
        /// text boxes to hold numbers, because it builds the fixed range from them. Unlike the
        /// Enter handlers below, it does not check that low is below high before applying the
        /// range.
        /// </summary>
        private void GraphPriYScaleAuto1CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (GraphPriYScaleAuto1CheckBox.Checked == true)
            {
                // Other code can read this shared flag to learn whether graph 1 is auto-scaled. It
                // must stay in step with the check box.
                Global.GraphPriYScaleAutoFlag[0] = true;
                (this.waveformGraph1.YAxes[0]).Mode = AxisMode.AutoScaleExact;
                // The text boxes are locked while auto-scaling, so a range cannot be typed in that
                // would have no effect.
                GraphPriYScaleLowScale1TextBox.Enabled = false;
                GraphPriYScaleHighScale1TextBox.Enabled = false;
            }
            else
            {
                // The flag is cleared before parsing. If parsing then fails, it stays false only
                // until the catch block re-ticks the box and this handler runs again.
                Global.GraphPriYScaleAutoFlag[0] = false;
                // The axis is switched to Fixed first. Any exception from the steps that follow
                // lands in a catch block, which restores auto-scaling.
                try
                {
                    (this.waveformGraph1.YAxes[0]).Mode = AxisMode.Fixed;
                    double GraphPriYScaleLowScale;
                    double GraphPriYScaleHighScale;
                    // Parsing with en-US culture means '.' is always the decimal point, whatever
                    // the machine's regional settings. Exponents are accepted too, so "-2.5" gives
                    // -2.5 and "1e3" gives 1000. An empty or non-numeric box throws
                    // FormatException.
                    GraphPriYScaleLowScale = double.Parse(GraphPriYScaleLowScale1TextBox.Text, new CultureInfo("en-US"));
                    GraphPriYScaleHighScale = double.Parse(GraphPriYScaleHighScale1TextBox.Text, new CultureInfo("en-US"));
                    // These stores happen only after both parses succeed. If the high box fails to
                    // parse, the Global low and high values keep their previous contents.
                    Global.GraphPriYScaleLowScale[0] = GraphPriYScaleLowScale;
                    Global.GraphPriYScaleHighScale[0] = GraphPriYScaleHighScale;
                    (this.waveformGraph1.YAxes[0]).Range = new Range(Global.GraphPriYScaleLowScale[0], Global.GraphPriYScaleHighScale[0]);
                    // The boxes are enabled only once a fixed range has been applied, so the user
                    // can edit it further.
                    GraphPriYScaleLowScale1TextBox.Enabled = true;
                    GraphPriYScaleHighScale1TextBox.Enabled = true;
                }
                catch (System.FormatException)
                {
                    // The message language follows Global.Languare. The value 1 selects the text
                    // marked CH and 2 the text marked CN. Both 0 and any value without a case of
                    // its own fall into the default English message.
                    switch (Global.Languare)
                    {
                        case 0:
                        default:
                            MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 1:               //CH    
                            MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:               //CN       
                            MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    // FormTopMost is called through Invoke, first with true and then with false.
                    // The same pair follows every error box in this file.
                    Invoke(new FormTopMostHandler(FormTopMost), true);
                    Invoke(new FormTopMostHandler(FormTopMost), false);

                    // Setting Checked to true raises CheckedChanged again, so this handler
                    // re-enters through its checked branch and sets the flag back to true. The
                    // three lines that follow repeat what that re-entry has already done.
                    GraphPriYScaleAuto1CheckBox.Checked = true;
                    (this.waveformGraph1.YAxes[0]).Mode = AxisMode.AutoScaleExact;
                    GraphPriYScaleLowScale1TextBox.Enabled = false;
                    GraphPriYScaleHighScale1TextBox.Enabled = false;
                }
                catch (Exception err)
                {
                    // Catches anything other than a format error, such as an overflow from a
                    // number too large for a double or an exception raised while applying the
                    // range. The exception's own message is shown, and only the title is
                    // localized.
                    switch (Global.Languare)
                    {
                        case 0:
                        default:
                            MessageBox.Show(err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 1:               //CH
                            MessageBox.Show(err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:               //CN       
                            MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    Invoke(new FormTopMostHandler(FormTopMost), true);
                    Invoke(new FormTopMostHandler(FormTopMost), false);
                    // Like the format-error path, this re-ticks the box and so re-enters the
                    // handler. Graph 1 always ends up auto-scaled after any failure.
                    GraphPriYScaleAuto1CheckBox.Checked = true;
                    (this.waveformGraph1.YAxes[0]).Mode = AxisMode.AutoScaleExact;
                    GraphPriYScaleLowScale1TextBox.Enabled = false;
                    GraphPriYScaleHighScale1TextBox.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Does the same work for graph 2, using slot 1 of the Global arrays and the second pair of
        /// text boxes. A change here affects only waveformGraph2.
        /// </summary>
        private void GraphPriYScaleAuto2CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (GraphPriYScaleAuto2CheckBox.Checked == true)
            {
                // Slot 1 belongs to graph 2. Using a different index would put graph 2's state
                // into another graph's flag.
                Global.GraphPriYScaleAutoFlag[1] = true;
                (this.waveformGraph2.YAxes[0]).Mode = AxisMode.AutoScaleExact;
                GraphPriYScaleLowScale2TextBox.Enabled = false;
                GraphPriYScaleHighScale2TextBox.Enabled = false;
            }
            else
            {
                // The flag stays false only if the fixed range below is applied without an
                // exception.
                Global.GraphPriYScaleAutoFlag[1] = false;
                try
                {
                    (this.waveformGraph2.YAxes[0]).Mode = AxisMode.Fixed;
                    double GraphPriYScaleLowScale;
                    double GraphPriYScaleHighScale;
                    // Example: a low box of "0" and a high box of "5.00000E+00" give a fixed axis
                    // from 0 to 5.
                    GraphPriYScaleLowScale = double.Parse(GraphPriYScaleLowScale2TextBox.Text, new CultureInfo("en-US"));
                    GraphPriYScaleHighScale = double.Parse(GraphPriYScaleHighScale2TextBox.Text, new CultureInfo("en-US"));
                    // Both values are written only after both parses succeed, so Global never
                    // holds half an update.
                    Global.GraphPriYScaleLowScale[1] = GraphPriYScaleLowScale;
                    Global.GraphPriYScaleHighScale[1] = GraphPriYScaleHighScale;
                    (this.waveformGraph2.YAxes[0]).Range = new Range(Global.GraphPriYScaleLowScale[1], Global.GraphPriYScaleHighScale[1]);
                    GraphPriYScaleLowScale2TextBox.Enabled = true;
                    GraphPriYScaleHighScale2TextBox.Enabled = true;
                }
                catch (System.FormatException)
                {
                    // Language choice as for graph 1: 1 and 2 pick the CH and CN texts, and
                    // anything else shows English.
                    switch (Global.Languare)
                    {
                        case 0:
                        default:
                            MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 1:               //CH
                            MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:               //CN       
                            MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    Invoke(new FormTopMostHandler(FormTopMost), true);
                    Invoke(new FormTopMostHandler(FormTopMost), false);

                    // Re-ticking raises CheckedChanged again, which returns graph 2 to
                    // auto-scaling and sets its flag back to true.
                    GraphPriYScaleAuto2CheckBox.Checked = true;
                    (this.waveformGraph2.YAxes[0]).Mode = AxisMode.AutoScaleExact;
                    GraphPriYScaleLowScale2TextBox.Enabled = false;
                    GraphPriYScaleHighScale2TextBox.Enabled = false;
                }
                catch (Exception err)
                {
                    // Covers failures other than format errors, such as an out-of-range number.
                    // The exception text is shown unchanged.
                    switch (Global.Languare)
                    {
                        case 0:
                        default:
                            MessageBox.Show(err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 1:               //CH
                            MessageBox.Show(err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:               //CN       
                            MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    Invoke(new FormTopMostHandler(FormTopMost), true);
                    Invoke(new FormTopMostHandler(FormTopMost), false);
                    // Failure always ends with graph 2 auto-scaled and its text boxes locked.
                    GraphPriYScaleAuto2CheckBox.Checked = true;
                    (this.waveformGraph2.YAxes[0]).Mode = AxisMode.AutoScaleExact;
                    GraphPriYScaleLowScale2TextBox.Enabled = false;
                    GraphPriYScaleHighScale2TextBox.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Does the same work for graph 3, using slot 2 of the Global arrays and the third pair of
        /// text boxes.
        /// </summary>
        private void GraphPriYScaleAuto3CheckBox_CheckedChanged(object sender, EventArgs e)
        {

            if (GraphPriYScaleAuto3CheckBox.Checked == true)
            {
                // Slot 2 is graph 3's entry in the shared auto-scale flags.
                Global.GraphPriYScaleAutoFlag[2] = true;
                (this.waveformGraph3.YAxes[0]).Mode = AxisMode.AutoScaleExact;
                GraphPriYScaleLowScale3TextBox.Enabled = false;
                GraphPriYScaleHighScale3TextBox.Enabled = false;
            }
            else
            {
                // The flag is cleared first. A failed parse restores it through the re-entry
                // caused by re-ticking the box.
                Global.GraphPriYScaleAutoFlag[2] = false;
                try
                {
                    (this.waveformGraph3.YAxes[0]).Mode = AxisMode.Fixed;
                    double GraphPriYScaleLowScale;
                    double GraphPriYScaleHighScale;
                    // Exponent form is accepted, so "1.00000E-03" parses to 0.001. This is the
                    // same form the Enter handlers write back into the boxes.
                    GraphPriYScaleLowScale = double.Parse(GraphPriYScaleLowScale3TextBox.Text, new CultureInfo("en-US"));
                    GraphPriYScaleHighScale = double.Parse(GraphPriYScaleHighScale3TextBox.Text, new CultureInfo("en-US"));
                    // The values are stored only after both boxes have parsed, leaving earlier
                    // values intact if either parse fails.
                    Global.GraphPriYScaleLowScale[2] = GraphPriYScaleLowScale;
                    Global.GraphPriYScaleHighScale[2] = GraphPriYScaleHighScale;
                    (this.waveformGraph3.YAxes[0]).Range = new Range(Global.GraphPriYScaleLowScale[2], Global.GraphPriYScaleHighScale[2]);
                    GraphPriYScaleLowScale3TextBox.Enabled = true;
                    GraphPriYScaleHighScale3TextBox.Enabled = true;
                }
                catch (System.FormatException)
                {
                    // Language choice as for graph 1: 1 and 2 pick the CH and CN texts, and
                    // anything else shows English.
                    switch (Global.Languare)
                    {
                        case 0:
                        default:
                            MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 1:               //CH
                            MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:               //CN       
                            MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    Invoke(new FormTopMostHandler(FormTopMost), true);
                    Invoke(new FormTopMostHandler(FormTopMost), false);

                    // Re-ticking re-enters this handler through its checked branch, which resets
                    // the flag and the axis mode for graph 3.
                    GraphPriYScaleAuto3CheckBox.Checked = true;
                    (this.waveformGraph3.YAxes[0]).Mode = AxisMode.AutoScaleExact;
                    GraphPriYScaleLowScale3TextBox.Enabled = false;
                    GraphPriYScaleHighScale3TextBox.Enabled = false;
                }
                catch (Exception err)
                {
                    // The general catch shows err.Message with a localized title, then reverts
                    // graph 3 to auto-scaling.
                    switch (Global.Languare)
                    {
                        case 0:
                        default:
                            MessageBox.Show(err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 1:               //CH
                            MessageBox.Show(err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:               //CN       
                            MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    Invoke(new FormTopMostHandler(FormTopMost), true);
                    Invoke(new FormTopMostHandler(FormTopMost), false);
                    GraphPriYScaleAuto3CheckBox.Checked = true;
                    (this.waveformGraph3.YAxes[0]).Mode = AxisMode.AutoScaleExact;
                    GraphPriYScaleLowScale3TextBox.Enabled = false;
                    GraphPriYScaleHighScale3TextBox.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Does the same work for graph 4, using slot 3 of the Global arrays and the fourth pair of
        /// text boxes. All four arrays must therefore hold at least four elements.
        /// </summary>
        private void GraphPriYScaleAuto4CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (GraphPriYScaleAuto4CheckBox.Checked == true)
            {
                // Slot 3 is the last index these handlers use.
                Global.GraphPriYScaleAutoFlag[3] = true;
                (this.waveformGraph4.YAxes[0]).Mode = AxisMode.AutoScaleExact;
                GraphPriYScaleLowScale4TextBox.Enabled = false;
                GraphPriYScaleHighScale4TextBox.Enabled = false;
            }
            else
            {
                // This flag stays false only if the fixed range is applied without an exception.
                Global.GraphPriYScaleAutoFlag[3] = false;
                try
                {
                    (this.waveformGraph4.YAxes[0]).Mode = AxisMode.Fixed;
                    double GraphPriYScaleLowScale;
                    double GraphPriYScaleHighScale;
                    // An empty text box throws FormatException here, which leads to the English,
                    // CH or CN "unable to convert" message and a return to auto-scaling.
                    GraphPriYScaleLowScale = double.Parse(GraphPriYScaleLowScale4TextBox.Text, new CultureInfo("en-US"));
                    GraphPriYScaleHighScale = double.Parse(GraphPriYScaleHighScale4TextBox.Text, new CultureInfo("en-US"));
                    // The low and high values are stored together, only after both parses succeed.
                    Global.GraphPriYScaleLowScale[3] = GraphPriYScaleLowScale;
                    Global.GraphPriYScaleHighScale[3] = GraphPriYScaleHighScale;
                    (this.waveformGraph4.YAxes[0]).Range = new Range(Global.GraphPriYScaleLowScale[3], Global.GraphPriYScaleHighScale[3]);
                    GraphPriYScaleLowScale4TextBox.Enabled = true;
                    GraphPriYScaleHighScale4TextBox.Enabled = true;
                }
                catch (System.FormatException)
                {
                    // Language choice as for graph 1: 1 and 2 pick the CH and CN texts, and
                    // anything else shows English.
                    switch (Global.Languare)
                    {
                        case 0:
                        default:
                            MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 1:               //CH
                            MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:               //CN       
                            MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    Invoke(new FormTopMostHandler(FormTopMost), true);
                    Invoke(new FormTopMostHandler(FormTopMost), false);

                    // Re-ticking raises CheckedChanged, so graph 4 returns to auto-scaling through
                    // the checked branch before the lines below run.
                    GraphPriYScaleAuto4CheckBox.Checked = true;
                    (this.waveformGraph4.YAxes[0]).Mode = AxisMode.AutoScaleExact;
                    GraphPriYScaleLowScale4TextBox.Enabled = false;
                    GraphPriYScaleHighScale4TextBox.Enabled = false;
                }
                catch (Exception err)
                {
                    // Covers non-format failures, such as a value beyond the range of a double.
                    switch (Global.Languare)
                    {
                        case 0:
                        default:
                            MessageBox.Show(err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 1:               //CH
                            MessageBox.Show(err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:               //CN       
                            MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    Invoke(new FormTopMostHandler(FormTopMost), true);
                    Invoke(new FormTopMostHandler(FormTopMost), false);
                    // Failure always leaves graph 4 auto-scaled with its text boxes locked.
                    GraphPriYScaleAuto4CheckBox.Checked = true;
                    (this.waveformGraph4.YAxes[0]).Mode = AxisMode.AutoScaleExact;
                    GraphPriYScaleLowScale4TextBox.Enabled = false;
                    GraphPriYScaleHighScale4TextBox.Enabled = false;
                }
            }

        }

        /// <summary>
        /// Commits a typed low value for graph 1 when Enter is pressed. Other keys are left alone,
        /// so ordinary typing still edits the box. The new value is checked against the stored high
        /// value, not against the text in the high box. Every path rewrites the box from
        /// Global.GraphPriYScaleLowScale[0], so the box ends up showing the value actually in
        /// effect.
        /// </summary>
        private void GraphPriYScaleLowScale1TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The starting 0 is never used, because the parse overwrites it before any comparison.
            double NewGraphPriYScaleLowScale = 0;
            string errMsg = null;
            // Enter arrives as a carriage return.
            if (e.KeyChar == '\r')
            {
                try
                {
                    NewGraphPriYScaleLowScale = double.Parse(GraphPriYScaleLowScale1TextBox.Text, new CultureInfo("en-US"));
                    // The comparison is strict, so a low value equal to the high value is
                    // rejected. Example: with a stored high of 10, typing 10 is rejected and
                    // typing 9.5 is accepted.
                    if (NewGraphPriYScaleLowScale < Global.GraphPriYScaleHighScale[0])
                    {
                        Global.GraphPriYScaleLowScale[0] = NewGraphPriYScaleLowScale;
                        // When graph 1 is auto-scaled, the new low value is only stored and the
                        // axis is not touched. Unticking the box later reads both text boxes and
                        // applies them as the range.
                        if (GraphPriYScaleAuto1CheckBox.Checked == false)
                        {
                            (this.waveformGraph1.YAxes[0]).Mode = AxisMode.Fixed;
                            (this.waveformGraph1.YAxes[0]).Range = new Range(Global.GraphPriYScaleLowScale[0], Global.GraphPriYScaleHighScale[0]);
                        }
                        // The box is rewritten in scientific notation: 0.5 becomes "5.00000E-01"
                        // and -12 becomes "-1.20000E+01". That form parses back to the same value.
                        GraphPriYScaleLowScale1TextBox.Text = Global.GraphPriYScaleLowScale[0].ToString("0.00000E+00", new CultureInfo("en-US"));
                    }
                    else
                    {
                        // This message is always in English, whatever Global.Languare holds.
                        errMsg = "LowScale must be less than HighScale";
                        MessageBox.Show(errMsg, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Invoke(new FormTopMostHandler(FormTopMost), true);
                        Invoke(new FormTopMostHandler(FormTopMost), false);
                        // The rejected text is replaced with the last accepted low value, so the
                        // box and Global stay in agreement.
                        GraphPriYScaleLowScale1TextBox.Text = Global.GraphPriYScaleLowScale[0].ToString("0.00000E+00", new CultureInfo("en-US"));
                    }
                }
                catch (System.FormatException)
                {
                    // A non-numeric entry shows the localized "unable to convert" message.
                    // Global.Languare values 1 and 2 select the CH and CN texts, and anything else
                    // shows English.
                    switch (Global.Languare)
                    {
                        case 0:
                        default:
                            MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 1:               //CH
                            MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:               //CN       
                            MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    Invoke(new FormTopMostHandler(FormTopMost), true);
                    Invoke(new FormTopMostHandler(FormTopMost), false);
                    // After a parse failure the box goes back to the stored value, so the faulty
                    // text does not stay on screen.
                    GraphPriYScaleLowScale1TextBox.Text = Global.GraphPriYScaleLowScale[0].ToString("0.00000E+00", new CultureInfo("en-US"));
                }
                catch (Exception err)
                {
                    // Catches other failures, such as a number too large for a double. The
                    // exception's own message is shown.
                    switch (Global.Languare)
                    {
                        case 0:
                        default:
                            MessageBox.Show(err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 1:               //CH
                            MessageBox.Show(err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:               //CN       
                            MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    Invoke(new FormTopMostHandler(FormTopMost), true);
                    Invoke(new FormTopMostHandler(FormTopMost), false);
                    // As in every other branch, the box ends up showing the stored low value for
                    // graph 1.
                    GraphPriYScaleLowScale1TextBox.Text = Global.GraphPriYScaleLowScale[0].ToString("0.00000E+00", new CultureInfo("en-US"));
                }
            }
        }
        /// <summary>
        /// Does the same work for graph 2, using slot 1 of the Global arrays. The new value must be
        /// strictly below the stored high value at index 1.
        /// </summary>
        private void GraphPriYScaleLowScale2TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            double NewGraphPriYScaleLowScale = 0;
            string errMsg = null;
            if (e.KeyChar == '\r')
            {
                try
                {
                    // Parsed with en-US culture, so the decimal point is always '.'.
                    NewGraphPriYScaleLowScale = double.Parse(GraphPriYScaleLowScale2TextBox.Text, new CultureInfo("en-US"));
                    // Example: with a stored high of 1.00000E+00, typing 1 is rejected and typing
                    // 0.999 is accepted.
                    if (NewGraphPriYScaleLowScale < Global.GraphPriYScaleHighScale[1])
                    {
                        Global.GraphPriYScaleLowScale[1] = NewGraphPriYScaleLowScale;
                        // A fixed range is applied only while graph 2 is not auto-scaled.
                        // Otherwise the value waits until the box is unticked.
                        if (GraphPriYScaleAuto2CheckBox.Checked == false)
                        {
                            (this.waveformGraph2.YAxes[0]).Mode = AxisMode.Fixed;
                            (this.waveformGraph2.YAxes[0]).Range = new Range(Global.GraphPriYScaleLowScale[1], Global.GraphPriYScaleHighScale[1]);
                        }
                        // The accepted value is shown again in the "0.00000E+00" format, so 0.999
                        // appears as "9.99000E-01".
                        GraphPriYScaleLowScale2TextBox.Text = Global.GraphPriYScaleLowScale[1].ToString("0.00000E+00", new CultureInfo("en-US"));
                    }
                    else
                    {
                        // The rejection message is always in English, whatever Global.Languare
                        // holds.
                        errMsg = "LowScale must be less than HighScale";
                        MessageBox.Show(errMsg, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Invoke(new FormTopMostHandler(FormTopMost), true);
                        Invoke(new FormTopMostHandler(FormTopMost), false);
                        // The text box is reset to the last accepted low value for graph 2.
                        GraphPriYScaleLowScale2TextBox.Text = Global.GraphPriYScaleLowScale[1].ToString("0.00000E+00", new CultureInfo("en-US"));
                    }
                }
                catch (System.FormatException)
                {
                    // Language choice as in the other handlers: 1 and 2 pick the CH and CN texts,
                    // and anything else shows English.
                    switch (Global.Languare)
                    {
                        case 0:
                        default:
                            MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 1:               //CH
                            MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:               //CN       
                            MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    Invoke(new FormTopMostHandler(FormTopMost), true);
                    Invoke(new FormTopMostHandler(FormTopMost), false);
                    // Resetting the text keeps what is displayed in step with
                    // Global.GraphPriYScaleLowScale[1].
                    GraphPriYScaleLowScale2TextBox.Text = Global.GraphPriYScaleLowScale[1].ToString("0.00000E+00", new CultureInfo("en-US"));
                }
                catch (Exception err)
                {
                    // Shows the exception's own message for any failure other than a format error.
                    switch (Global.Languare)
                    {
                        case 0:
                        default:
                            MessageBox.Show(err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 1:               //CH
                            MessageBox.Show(err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:               //CN       
                            MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    Invoke(new FormTopMostHandler(FormTopMost), true);
                    Invoke(new FormTopMostHandler(FormTopMost), false);
                    GraphPriYScaleLowScale2TextBox.Text = Global.GraphPriYScaleLowScale[1].ToString("0.00000E+00", new CultureInfo("en-US"));
                }
            }
        }
        /// <summary>
        /// Does the same work for graph 3, using slot 2 of the Global arrays. Only the low value is
        /// validated here; it is compared with the stored high value at index 2.
        /// </summary>
        private void GraphPriYScaleLowScale3TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            double NewGraphPriYScaleLowScale = 0;
            string errMsg = null;
            // Enter arrives as a carriage return. Any other key returns without doing anything.
            if (e.KeyChar == '\r')
            {
                try
                {
                    NewGraphPriYScaleLowScale = double.Parse(GraphPriYScaleLowScale3TextBox.Text, new CultureInfo("en-US"));
                    // A value equal to the stored high value is rejected, because the comparison
                    // is strict.
                    if (NewGraphPriYScaleLowScale < Global.GraphPriYScaleHighScale[2])
                    {
                        Global.GraphPriYScaleLowScale[2] = NewGraphPriYScaleLowScale;
                        // While graph 3 is auto-scaled, the accepted value is stored but not
                        // applied.
                        if (GraphPriYScaleAuto3CheckBox.Checked == false)
                        {
                            (this.waveformGraph3.YAxes[0]).Mode = AxisMode.Fixed;
                            (this.waveformGraph3.YAxes[0]).Range = new Range(Global.GraphPriYScaleLowScale[2], Global.GraphPriYScaleHighScale[2]);
                        }
                        // The box is normalized into scientific notation, for example 250 becomes
                        // "2.50000E+02".
                        GraphPriYScaleLowScale3TextBox.Text = Global.GraphPriYScaleLowScale[2].ToString("0.00000E+00", new CultureInfo("en-US"));
                    }
                    else
                    {
                        // The rejection message is always in English, whatever Global.Languare
                        // holds.
                        errMsg = "LowScale must be less than HighScale";
                        MessageBox.Show(errMsg, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Invoke(new FormTopMostHandler(FormTopMost), true);
                        Invoke(new FormTopMostHandler(FormTopMost), false);
                        // The box is reset to the stored low value for graph 3, which is unchanged
                        // by the rejected entry.
                        GraphPriYScaleLowScale3TextBox.Text = Global.GraphPriYScaleLowScale[2].ToString("0.00000E+00", new CultureInfo("en-US"));
                    }
                }
                catch (System.FormatException)
                {
                    // Language choice as in the other handlers: 1 and 2 pick the CH and CN texts,
                    // and anything else shows English.
                    switch (Global.Languare)
                    {
                        case 0:
                        default:
                            MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 1:               //CH
                            MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:               //CN       
                            MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    Invoke(new FormTopMostHandler(FormTopMost), true);
                    Invoke(new FormTopMostHandler(FormTopMost), false);
                    GraphPriYScaleLowScale3TextBox.Text = Global.GraphPriYScaleLowScale[2].ToString("0.00000E+00", new CultureInfo("en-US"));
                }
                catch (Exception err)
                {
                    // Catches failures other than format errors, such as overflow, and shows the
                    // exception text.
                    switch (Global.Languare)
                    {
                        case 0:
                        default:
                            MessageBox.Show(err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 1:               //CH
                            MessageBox.Show(err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:               //CN       
                            MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    Invoke(new FormTopMostHandler(FormTopMost), true);
                    Invoke(new FormTopMostHandler(FormTopMost), false);
                    // Every path out of this handler leaves the box showing
                    // Global.GraphPriYScaleLowScale[2].
                    GraphPriYScaleLowScale3TextBox.Text = Global.GraphPriYScaleLowScale[2].ToString("0.00000E+00", new CultureInfo("en-US"));
                }
            }
        }
    }
}
