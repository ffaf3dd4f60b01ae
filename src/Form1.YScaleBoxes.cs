/*
 * Keeps the Y-axis low and high scale text boxes of four waveform graphs in step with
 * Global.GraphPriYScaleLowScale and Global.GraphPriYScaleHighScale, and drives the primary X
 * cursor toolbar buttons. Box N reads and writes array slot N-1. Pressing Enter parses the box,
 * checks that low stays strictly below high, stores the value, and pins the graph's first Y axis
 * to the stored pair unless that graph's auto checkbox is ticked. Enter and Leave events redraw a
 * box from the stored value, so only text committed with Enter survives. A cursor button's Click
 * flips a shared enable flag, and the cursor MouseUp handler reads those flags to set cursor
 * visibility and the graph's drag, zoom and pan modes.
 */
using System;
using System.Windows.Forms;
using NationalInstruments.VisaNS;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.Streaming;
using System.Drawing.Drawing2D;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Commits the low scale of graph 4 (slot 3) when Enter is pressed. Every path that does
        /// not throw out of the handler ends by rewriting the box from
        /// Global.GraphPriYScaleLowScale[3], so the box shows either the new accepted value or the
        /// last good one.
        /// </summary>
        private void GraphPriYScaleLowScale4TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only read after a successful parse, so its starting value of 0 is never used.
            double LowScaleValue = 0;
            string msg;

            // Character 13 is the carriage return sent by Enter. Other keys are not handled, so
            // normal typing edits the box and nothing is checked until Enter.
            if (e.KeyChar == 13)
                try
                {
                    // Parsing uses en-US whatever the machine's culture, so "." is the decimal
                    // point and "," is taken as a thousands separator: "1.5" gives 1.5, and "1,5"
                    // gives 15. Empty or non-numeric text throws FormatException.
                    LowScaleValue = double.Parse(GraphPriYScaleLowScale4TextBox.Text, new System.Globalization.CultureInfo("en-US"));
                    // The test is strict, so a low equal to the current high is rejected. For
                    // example, with high 10, a low of 10 goes to the error branch, while 9.99 is
                    // accepted.
                    if (LowScaleValue < Global.GraphPriYScaleHighScale[3])
                    {
                        // The value is stored even when auto scaling is on, so it takes effect
                        // later when the axis is fixed again.
                        Global.GraphPriYScaleLowScale[3] = LowScaleValue;
                        // With auto scaling ticked, the axis keeps its current mode and range, and
                        // only the stored value changes.
                        if (GraphPriYScaleAuto4CheckBox.Checked == false)
                        {
                            // The mode is set to Fixed so that the explicit Range set next is the
                            // one the axis uses.
                            waveformGraph4.YAxes[0].Mode = AxisMode.Fixed;
                            waveformGraph4.YAxes[0].Range = new Range(Global.GraphPriYScaleLowScale[3], Global.GraphPriYScaleHighScale[3]);
                        }
                        // Redisplays the stored value in scientific form with five decimals and a
                        // signed two-digit exponent. For example, 0.001 shows as "1.00000E-03" and
                        // 12.5 as "1.25000E+01".
                        GraphPriYScaleLowScale4TextBox.Text = Global.GraphPriYScaleLowScale[3].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
                    }
                    else
                    {
                        // This range message is always English, whatever Global.Languare holds.
                        msg = "LowScale must be less than HighScale";
                        MessageBox.Show(msg, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Calls FormTopMost with true and then with false, in that order, after
                        // the message box is closed. The second call leaves the form with the
                        // false setting.
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        // Throws away the rejected text and shows the last accepted low scale
                        // again.
                        GraphPriYScaleLowScale4TextBox.Text = Global.GraphPriYScaleLowScale[3].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
                    }
                }
                catch (FormatException)
                {
                    // Reached for empty or non-numeric text. Languare 1 and 2 pick the localized
                    // message and caption marked Taiwan and China, and any other value falls to
                    // English.
                    switch (Global.Languare)
                    {
                        case 1: //Taiwan
                            MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2: //China
                            MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        default: //English
                            MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;

                    }
                    // Runs the same true-then-false FormTopMost pair as the range error branch,
                    // after the conversion message is closed.
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    // Restores the box to the stored value, so the unparsable text does not
                    // remain.
                    GraphPriYScaleLowScale4TextBox.Text = Global.GraphPriYScaleLowScale[3].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
                }
                catch (Exception ex)
                {
                    // Catches any other exception from parsing or from setting the axis, and shows
                    // its own message under a caption chosen by the same language switch.
                    switch (Global.Languare)
                    {
                        case 1: //Taiwan
                            MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2: //China
                            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        default: //English
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    // The same FormTopMost pair as the other error paths, so every failure ends
                    // the same way.
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    // Because the store happens before the axis update, a failure while setting
                    // the axis can leave the new value stored even though the axis did not change.
                    // This line shows whatever is stored at that point.
                    GraphPriYScaleLowScale4TextBox.Text = Global.GraphPriYScaleLowScale[3].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
                }
        }
        /// <summary>
        /// Entering a low-scale box runs its Leave handler, so the box starts from the stored value
        /// and not from any text left over from an earlier edit.
        /// </summary>
        private void GraphPriYScaleLowScale1TextBox_Enter(object sender, EventArgs e)
        {
            GraphPriYScaleLowScale1TextBox_Leave(sender, e);
        }
        private void GraphPriYScaleLowScale2TextBox_Enter(object sender, EventArgs e)
        {
            GraphPriYScaleLowScale2TextBox_Leave(sender, e);
        }
        private void GraphPriYScaleLowScale3TextBox_Enter(object sender, EventArgs e)
        {
            GraphPriYScaleLowScale3TextBox_Leave(sender, e);
        }
        private void GraphPriYScaleLowScale4TextBox_Enter(object sender, EventArgs e)
        {
            GraphPriYScaleLowScale4TextBox_Leave(sender, e);
        }
        /// <summary>
        /// Leaving a box rewrites it from Global.GraphPriYScaleLowScale[0], so text typed without
        /// pressing Enter is dropped and never stored.
        /// </summary>
        private void GraphPriYScaleLowScale1TextBox_Leave(object sender, EventArgs e)
        {
            GraphPriYScaleLowScale1TextBox.Text = Global.GraphPriYScaleLowScale[0].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
        }
        private void GraphPriYScaleLowScale2TextBox_Leave(object sender, EventArgs e)
        {
            GraphPriYScaleLowScale2TextBox.Text = Global.GraphPriYScaleLowScale[1].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
        }
        private void GraphPriYScaleLowScale3TextBox_Leave(object sender, EventArgs e)
        {
            GraphPriYScaleLowScale3TextBox.Text = Global.GraphPriYScaleLowScale[2].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
        }
        /// <summary>
        /// Slot 3 here matches the slot that the graph 4 Enter handler writes.
        /// </summary>
        private void GraphPriYScaleLowScale4TextBox_Leave(object sender, EventArgs e)
        {
            GraphPriYScaleLowScale4TextBox.Text = Global.GraphPriYScaleLowScale[3].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
        }
        private void GraphPriYScaleLowScaleTextBox_MouseLeave(object sender, EventArgs e)
        {
        }
        #region HighScale
        /// <summary>
        /// Commits the high scale of graph 1 (slot 0) on Enter. It mirrors the low-scale handler,
        /// with the comparison reversed so the pair keeps low &lt; high.
        /// </summary>
        private void GraphPriYScaleHighScale1TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            double HighScaleValue = 0;
            string msg;

            // Only Enter (character 13) triggers parsing and validation.
            if (e.KeyChar == 13)
                try
                {
                    // Uses en-US parsing, so results do not depend on the user's regional
                    // settings.
                    HighScaleValue = double.Parse(GraphPriYScaleHighScale1TextBox.Text, new System.Globalization.CultureInfo("en-US"));
                    // The test is strict. With a stored low of 0, entering 0 is rejected and 0.1
                    // is accepted. Together with the strict test in the low handlers, this keeps
                    // low below high as long as the stored pair starts that way.
                    if (HighScaleValue > Global.GraphPriYScaleLowScale[0])
                    {
                        // The value is stored before the axis is touched, so it is kept even when
                        // auto scale is ticked.
                        Global.GraphPriYScaleHighScale[0] = HighScaleValue;
                        // With the auto checkbox unticked, the axis is fixed to the stored pair
                        // straight away. When it is ticked, the value waits in Global.
                        if (GraphPriYScaleAuto1CheckBox.Checked == false)
                        {
                            waveformGraph1.YAxes[0].Mode = AxisMode.Fixed;
                            waveformGraph1.YAxes[0].Range = new Range(Global.GraphPriYScaleLowScale[0], Global.GraphPriYScaleHighScale[0]);
                        }
                        // Normalizes what the user typed. For example, "250" becomes
                        // "2.50000E+02".
                        GraphPriYScaleHighScale1TextBox.Text = Global.GraphPriYScaleHighScale[0].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
                    }
                    else
                    {
                        // Shown in English only, whatever the language setting.
                        msg = "HighScale must be greater  than LowScale";
                        MessageBox.Show(msg, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        GraphPriYScaleHighScale1TextBox.Text = Global.GraphPriYScaleHighScale[0].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
                    }
                }
                catch (FormatException)
                {
                    // Any FormatException lands here, including an empty box.
                    switch (Global.Languare)
                    {
                        case 1: //Taiwan
                            MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2: //China
                            MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        default: //English
                            MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;

                    }
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    // Puts back the last accepted high scale for graph 1.
                    GraphPriYScaleHighScale1TextBox.Text = Global.GraphPriYScaleHighScale[0].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
                }
                catch (Exception ex)
                {
                    // Other exceptions show their own message text, with only the caption
                    // localized.
                    switch (Global.Languare)
                    {
                        case 1: //Taiwan
                            MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2: //China
                            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        default: //English
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    GraphPriYScaleHighScale1TextBox.Text = Global.GraphPriYScaleHighScale[0].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
                }
        }
        /// <summary>
        /// Same flow as the graph 1 handler, but for graph 2 (slot 1), GraphPriYScaleAuto2CheckBox
        /// and waveformGraph2.
        /// </summary>
        private void GraphPriYScaleHighScale2TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            double HighScaleValue = 0;
            string msg;

            if (e.KeyChar == 13)
                try
                {
                    HighScaleValue = double.Parse(GraphPriYScaleHighScale2TextBox.Text, new System.Globalization.CultureInfo("en-US"));
                    // The check is against slot 1's low, and an equal value is rejected.
                    if (HighScaleValue > Global.GraphPriYScaleLowScale[1])
                    {
                        Global.GraphPriYScaleHighScale[1] = HighScaleValue;
                        if (GraphPriYScaleAuto2CheckBox.Checked == false)
                        {
                            waveformGraph2.YAxes[0].Mode = AxisMode.Fixed;
                            waveformGraph2.YAxes[0].Range = new Range(Global.GraphPriYScaleLowScale[1], Global.GraphPriYScaleHighScale[1]);
                        }
                        GraphPriYScaleHighScale2TextBox.Text = Global.GraphPriYScaleHighScale[1].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
                    }
                    else
                    {
                        msg = "HighScale must be greater  than LowScale";
                        MessageBox.Show(msg, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        GraphPriYScaleHighScale2TextBox.Text = Global.GraphPriYScaleHighScale[1].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
                    }
                }
                catch (FormatException)
                {
                    switch (Global.Languare)
                    {
                        case 1: //Taiwan
                            MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2: //China
                            MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        default: //English
                            MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;

                    }
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    GraphPriYScaleHighScale2TextBox.Text = Global.GraphPriYScaleHighScale[1].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
                }
                catch (Exception ex)
                {
                    switch (Global.Languare)
                    {
                        case 1: //Taiwan
                            MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2: //China
                            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        default: //English
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    GraphPriYScaleHighScale2TextBox.Text = Global.GraphPriYScaleHighScale[1].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
                }
        }
        /// <summary>
        /// Same flow for graph 3 (slot 2), GraphPriYScaleAuto3CheckBox and waveformGraph3.
        /// </summary>
        private void GraphPriYScaleHighScale3TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            double HighScaleValue = 0;
            string msg;

            if (e.KeyChar == 13)
                try
                {
                    HighScaleValue = double.Parse(GraphPriYScaleHighScale3TextBox.Text, new System.Globalization.CultureInfo("en-US"));
                    // The check is against slot 2's low, and an equal value is rejected.
                    if (HighScaleValue > Global.GraphPriYScaleLowScale[2])
                    {
                        Global.GraphPriYScaleHighScale[2] = HighScaleValue;
                        if (GraphPriYScaleAuto3CheckBox.Checked == false)
                        {
                            waveformGraph3.YAxes[0].Mode = AxisMode.Fixed;
                            waveformGraph3.YAxes[0].Range = new Range(Global.GraphPriYScaleLowScale[2], Global.GraphPriYScaleHighScale[2]);
                        }
                        GraphPriYScaleHighScale3TextBox.Text = Global.GraphPriYScaleHighScale[2].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
                    }
                    else
                    {
                        msg = "HighScale must be greater  than LowScale";
                        MessageBox.Show(msg, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        GraphPriYScaleHighScale3TextBox.Text = Global.GraphPriYScaleHighScale[2].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
                    }
                }
                catch (FormatException)
                {
                    switch (Global.Languare)
                    {
                        case 1: //Taiwan
                            MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2: //China
                            MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        default: //English
                            MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;

                    }
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    GraphPriYScaleHighScale3TextBox.Text = Global.GraphPriYScaleHighScale[2].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
                }
                catch (Exception ex)
                {
                    switch (Global.Languare)
                    {
                        case 1: //Taiwan
                            MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2: //China
                            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        default: //English
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    GraphPriYScaleHighScale3TextBox.Text = Global.GraphPriYScaleHighScale[2].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
                }
        }
        /// <summary>
        /// Same flow for graph 4 (slot 3). It pairs with the graph 4 low handler, which writes the
        /// other end of the same range.
        /// </summary>
        private void GraphPriYScaleHighScale4TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            double HighScaleValue = 0;
            string msg;

            if (e.KeyChar == 13)
                try
                {
                    HighScaleValue = double.Parse(GraphPriYScaleHighScale4TextBox.Text, new System.Globalization.CultureInfo("en-US"));
                    // The check is against the low stored by the graph 4 low-scale handler.
                    if (HighScaleValue > Global.GraphPriYScaleLowScale[3])
                    {
                        Global.GraphPriYScaleHighScale[3] = HighScaleValue;
                        if (GraphPriYScaleAuto4CheckBox.Checked == false)
                        {
                            waveformGraph4.YAxes[0].Mode = AxisMode.Fixed;
                            waveformGraph4.YAxes[0].Range = new Range(Global.GraphPriYScaleLowScale[3], Global.GraphPriYScaleHighScale[3]);
                        }
                        GraphPriYScaleHighScale4TextBox.Text = Global.GraphPriYScaleHighScale[3].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
                    }
                    else
                    {
                        msg = "HighScale must be greater  than LowScale";
                        MessageBox.Show(msg, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        GraphPriYScaleHighScale4TextBox.Text = Global.GraphPriYScaleHighScale[3].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
                    }
                }
                catch (FormatException)
                {
                    switch (Global.Languare)
                    {
                        case 1: //Taiwan
                            MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2: //China
                            MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        default: //English
                            MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;

                    }
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    GraphPriYScaleHighScale4TextBox.Text = Global.GraphPriYScaleHighScale[3].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
                }
                catch (Exception ex)
                {
                    switch (Global.Languare)
                    {
                        case 1: //Taiwan
                            MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2: //China
                            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        default: //English
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    GraphPriYScaleHighScale4TextBox.Text = Global.GraphPriYScaleHighScale[3].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
                }
        }
        /// <summary>
        /// As with the low boxes, entering shows the stored high value and discards any stale text.
        /// </summary>
        private void GraphPriYScaleHighScale1TextBox_Enter(object sender, EventArgs e)
        {
            GraphPriYScaleHighScale1TextBox_Leave(sender, e);
        }
        private void GraphPriYScaleHighScale2TextBox_Enter(object sender, EventArgs e)
        {
            GraphPriYScaleHighScale2TextBox_Leave(sender, e);
        }
        private void GraphPriYScaleHighScale3TextBox_Enter(object sender, EventArgs e)
        {
            GraphPriYScaleHighScale3TextBox_Leave(sender, e);
        }
        private void GraphPriYScaleHighScale4TextBox_Enter(object sender, EventArgs e)
        {
            GraphPriYScaleHighScale4TextBox_Leave(sender, e);
        }
        /// <summary>
        /// Leaving restores the stored high scale, so only values committed with Enter persist.
        /// </summary>
        private void GraphPriYScaleHighScale1TextBox_Leave(object sender, EventArgs e)
        {
            GraphPriYScaleHighScale1TextBox.Text = Global.GraphPriYScaleHighScale[0].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
        }
        private void GraphPriYScaleHighScale2TextBox_Leave(object sender, EventArgs e)
        {
            GraphPriYScaleHighScale2TextBox.Text = Global.GraphPriYScaleHighScale[1].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
        }
        private void GraphPriYScaleHighScale3TextBox_Leave(object sender, EventArgs e)
        {
            GraphPriYScaleHighScale3TextBox.Text = Global.GraphPriYScaleHighScale[2].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
        }
        private void GraphPriYScaleHighScale4TextBox_Leave(object sender, EventArgs e)
        {
            GraphPriYScaleHighScale4TextBox.Text = Global.GraphPriYScaleHighScale[3].ToString("0.00000E+00", new System.Globalization.CultureInfo("en-US"));
        }
        /// <summary>
        /// Has an empty body, so this event leaves the box unchanged.
        /// </summary>
        private void GraphPriYScaleHighScaleTextBox_MouseLeave(object sender, EventArgs e)
        {
        }
        #endregion HighScale
        /// <summary>
        /// Flips the primary X cursor flag for graph 1. It only changes Global state. The button
        /// check mark, cursor visibility and interaction modes are applied in the MouseUp handler.
        /// </summary>
        private void PriXCursor1ToolStripButton_Click(object sender, EventArgs e)
        {
            //ScanSweepTotalCount != 0 can use the tool button          
            if (Global.ScanSweepTotalCount[0] > 0)
            {
                // The flag is only flipped while slot 0's sweep count is above zero. With a count
                // of 0, clicks leave the flag as it is.
                if (Global.GraphPriXCursorEnable[0] == false)
                {
                    Global.GraphPriXCursorEnable[0] = true;
                }
                else
                {
                    Global.GraphPriXCursorEnable[0] = false;
                }
            }
        }

        /// <summary>
        /// Same toggle for graph 2, but only while ScanSweepTotalCount[1] is above zero.
        /// </summary>
        private void PriXCursor2ToolStripButton_Click(object sender, EventArgs e)
        {
            if (Global.ScanSweepTotalCount[1] > 0)
            {
                if (Global.GraphPriXCursorEnable[1] == false)
                {
                    Global.GraphPriXCursorEnable[1] = true;
                }
                else
                {
                    Global.GraphPriXCursorEnable[1] = false;
                }
            }
        }

        /// <summary>
        /// Same toggle for graph 3, using slot 2.
        /// </summary>
        private void PriXCursor3ToolStripButton_Click(object sender, EventArgs e)
        {
            //ScanSweepTotalCount != 0 can use the tool button 
            if (Global.ScanSweepTotalCount[2] > 0)
            {
                if (Global.GraphPriXCursorEnable[2] == false)
                {
                    Global.GraphPriXCursorEnable[2] = true;
                }
                else
                {
                    Global.GraphPriXCursorEnable[2] = false;
                }
            }
        }
        /// <summary>
        /// Same toggle for graph 4, using slot 3.
        /// </summary>
        private void PriXCursor4ToolStripButton_Click(object sender, EventArgs e)
        {
            //ScanSweepTotalCount != 0 can use the tool button 
            if (Global.ScanSweepTotalCount[3] > 0)
            {
                if (Global.GraphPriXCursorEnable[3] == false)
                {
                    Global.GraphPriXCursorEnable[3] = true;
                }
                else
                {
                    Global.GraphPriXCursorEnable[3] = false;
                }
            }
        }
        /// <summary>
        /// Applies the current Global.GraphPriXCursorEnable[0] to the graph 1 toolbar and cursor.
        /// It reads the flag as it stands when MouseUp runs, so the displayed state follows
        /// whatever the Click toggle has done by then.
        /// </summary>
        private void PriXCursor1ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // The button check mark is copied from the flag rather than toggled, so it always
                // matches the stored state.
                PriXCursor1ToolStripButton.Checked = Global.GraphPriXCursorEnable[0];
                X1Cursor1.Visible = Global.GraphPriXCursorEnable[0];
                // Attaches the cursor to the plot chosen by Global.GraphPriXCursorChannelIndex[0].
                // An index outside waveformGraph1.Plots throws here and goes to the catch, with
                // the visibility changes above already applied.
                X1Cursor1.Plot = waveformGraph1.Plots[Global.GraphPriXCursorChannelIndex[0]];
                PriCursorValue1Label.Visible = Global.GraphPriXCursorEnable[0];
                PriCursorValue1TextBox.Visible = Global.GraphPriXCursorEnable[0];
                PriCursorChannel1ComboBox.Visible = Global.GraphPriXCursorEnable[0];
                // Puts the cursor one unit past the left edge of the X axis. The sum is cast to
                // long, which truncates toward zero. For example, a minimum of 0 gives 1, and a
                // minimum of -3.7 gives -2.7, which becomes -2.
                X1Cursor1.XPosition = (long)(waveformGraph1.XAxes[0].Range.Minimum + 1);
                // Cursor dragging stays on while either the primary or the secondary X cursor of
                // graph 1 is enabled, so turning off one cursor does not remove dragging the other
                // one needs.
                if (Global.GraphPriXCursorEnable[0] == true || Global.GraphSecXCursorEnable[0] == true)
                {
                    waveformGraph1.InteractionMode |= GraphInteractionModes.DragCursor;
                    // Turns off zoom and pan flags, along with their buttons and default
                    // interaction modes, while a cursor is active, so mouse drags on the graph are
                    // free for moving the cursor.
                    Global.GraphXZoomEnable[0] = false;
                    ZoomX1ToolStripButton.Checked = Global.GraphXZoomEnable[0];
                    waveformGraph1.InteractionModeDefault &= ~GraphDefaultInteractionMode.PointAndClickZoom;
                    Global.GraphXPanEnable[0] = false;
                    PanX1ToolStripButton.Checked = Global.GraphXPanEnable[0];
                    waveformGraph1.InteractionModeDefault &= ~GraphDefaultInteractionMode.PanX;
                }
                else
                {
                    // Drag-cursor mode is removed only when both cursors are off. Zoom and pan are
                    // not turned back on here.
                    waveformGraph1.InteractionMode &= ~GraphInteractionModes.DragCursor;
                }
                // Pan is set false in the cursor branch, so this update only runs when neither
                // cursor is enabled and pan was already on. Invoke runs UpdatePriCursorValue1
                // synchronously on the UI thread.
                if (Global.GraphXPanEnable[0] == true)
                    this.Invoke(new UpdatePriCursorValueHandler(UpdatePriCursorValue1), new object[] { true });
            }
            catch (Exception ex)
            {
                // Any failure in the steps above, such as a bad plot index, shows its message
                // under a caption chosen by Global.Languare.
                switch (Global.Languare)
                {
                    case 1: //Taiwan
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2: //China
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default: //English
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // Ends with the same FormTopMost true-then-false pair used by the scale handlers.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
    }
}
