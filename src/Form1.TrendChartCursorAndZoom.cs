/*
 * Keeps the X-axis time windows of the four trend graphs in step with the shared Global arrays and
 * with the form's scale and cursor controls. Graph N always reads and writes slot N-1 of those
 * arrays, so waveformGraph3 uses index 2 throughout. Range-change handlers count each change, save
 * the visible window and, only while scanning under loose autoscale, pass it to the matching
 * UpdateTrendChartXRange method. Their tick labels show whole seconds during a scan and
 * milliseconds when stopped. Zoom handlers act only while stopped: they copy the new window into
 * Global and the scale text boxes and clear the autoscale check box. Cursor-move handlers run the
 * enabled cursor readouts through Invoke.
 */
using System;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs when graph 2's X axis range changes; every Global array it touches is read or
        /// written at slot 1.
        /// </summary>
        private void waveformGraph2_XAxisRangeChanged(System.Object sender, NationalInstruments.UI.XAxisEventArgs e)
        {
            // Any exception in this block sets the axis back to the last window saved in
            // GraphXScaleLowScaleTime[1] and GraphXScaleHighScaleTime[1], instead of letting the
            // exception leave the handler.
            try
            {
                // Counts every range change for graph 2, including ones that later fail, because
                // the increment runs before any axis is read.
                Global.GraphRefeshCount[1] += 1;
                // While scanning, the stored window is refreshed only under loose autoscale. Any
                // other mode during a scan keeps the window stored earlier.
                if (Global.ScanStartFlag[1] == true)
                {
                    // Only AutoScaleLoose is matched. Any other mode skips the save and the
                    // UpdateTrendChartXRange2 call, but still gets the seconds-only label format
                    // below.
                    if (((Axis)(waveformGraph2.XAxes[0])).Mode == AxisMode.AutoScaleLoose)
                    {
                        // MinimumDateTime and MaximumDateTime read the axis limits as DateTime
                        // values, so the Global pair holds times rather than raw axis numbers.
                        Global.GraphXScaleLowScaleTime[1] = ((Scale)(waveformGraph2.XAxes[0])).Range.MinimumDateTime;
                        Global.GraphXScaleHighScaleTime[1] = ((Scale)(waveformGraph2.XAxes[0])).Range.MaximumDateTime;
                        // Runs only after both ends are stored, so UpdateTrendChartXRange2 is
                        // called with the fresh window already in Global. It always receives true
                        // from here.
                        UpdateTrendChartXRange2(true);
                    }
                    ((ScaleLabeledDivisions)((Axis)(waveformGraph2.XAxes[0])).MajorDivisions).LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "hh\\:mm\\:ss");
                }
                else
                {
                    // With the scan stopped, a negative raw axis minimum leaves the stored window
                    // untouched. The catch block and the zoom handler then keep using the last
                    // window whose minimum was zero or more.
                    if (((Scale)(waveformGraph2.XAxes[0])).Range.Minimum >= 0)
                    {
                        Global.GraphXScaleLowScaleTime[1] = ((Scale)(waveformGraph2.XAxes[0])).Range.MinimumDateTime;
                        Global.GraphXScaleHighScaleTime[1] = ((Scale)(waveformGraph2.XAxes[0])).Range.MaximumDateTime;
                    }
                    // If the minimum reads as DateTime.MinValue or earlier, the axis is reset to
                    // start exactly at DateTime.MinValue and keeps its current maximum.
                    if (((Scale)(waveformGraph2.XAxes[0])).Range.MinimumDateTime <= DateTime.MinValue) ((Scale)(waveformGraph2.XAxes[0])).Range = new Range(DateTime.MinValue, ((Scale)(waveformGraph2.XAxes[0])).Range.MaximumDateTime);
                    ((ScaleLabeledDivisions)((Axis)(waveformGraph2.XAxes[0])).MajorDivisions).LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "hh\\:mm\\:ss\\.fff");
                }
            }
            catch (Exception)
            {
                ((Scale)(waveformGraph2.XAxes[0])).Range = new Range(Global.GraphXScaleLowScaleTime[1], Global.GraphXScaleHighScaleTime[1]);
            }
        }

        /// <summary>
        /// Same steps as the graph 2 handler, applied to graph 3 with Global slot 2 and
        /// UpdateTrendChartXRange3. A change to one of the three copies needs the same change in
        /// the others to keep the graphs consistent.
        /// </summary>
        private void waveformGraph3_XAxisRangeChanged(System.Object sender, NationalInstruments.UI.XAxisEventArgs e)
        {
            // On any exception, graph 3's axis falls back to the window stored in slot 2.
            try
            {
                // Counts the change before anything can throw.
                Global.GraphRefeshCount[2] += 1;
                if (Global.ScanStartFlag[2] == true)
                {
                    // As with graph 2, only loose autoscale during a scan updates the stored
                    // window and calls the update method.
                    if (((Axis)(waveformGraph3.XAxes[0])).Mode == AxisMode.AutoScaleLoose)
                    {
                        Global.GraphXScaleLowScaleTime[2] = ((Scale)(waveformGraph3.XAxes[0])).Range.MinimumDateTime;
                        Global.GraphXScaleHighScaleTime[2] = ((Scale)(waveformGraph3.XAxes[0])).Range.MaximumDateTime;
                        // The window is stored in slot 2 before this call, so the call works on
                        // the new values.
                        UpdateTrendChartXRange3(true);
                    }
                    ((ScaleLabeledDivisions)((Axis)(waveformGraph3.XAxes[0])).MajorDivisions).LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "hh\\:mm\\:ss");
                }
                else
                {
                    // A negative raw minimum keeps the previously stored slot-2 window.
                    if (((Scale)(waveformGraph3.XAxes[0])).Range.Minimum >= 0)
                    {
                        Global.GraphXScaleLowScaleTime[2] = ((Scale)(waveformGraph3.XAxes[0])).Range.MinimumDateTime;
                        Global.GraphXScaleHighScaleTime[2] = ((Scale)(waveformGraph3.XAxes[0])).Range.MaximumDateTime;
                    }
                    // Lower end is clamped to DateTime.MinValue while the maximum is kept.
                    if (((Scale)(waveformGraph3.XAxes[0])).Range.MinimumDateTime <= DateTime.MinValue) ((Scale)(waveformGraph3.XAxes[0])).Range = new Range(DateTime.MinValue, ((Scale)(waveformGraph3.XAxes[0])).Range.MaximumDateTime);
                    ((ScaleLabeledDivisions)((Axis)(waveformGraph3.XAxes[0])).MajorDivisions).LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "hh\\:mm\\:ss\\.fff");
                }
            }
            catch (Exception)
            {
                ((Scale)(waveformGraph3.XAxes[0])).Range = new Range(Global.GraphXScaleLowScaleTime[2], Global.GraphXScaleHighScaleTime[2]);
            }
        }

        /// <summary>
        /// Graph 4 version of the range-change handler, using Global slot 3 and
        /// UpdateTrendChartXRange4.
        /// </summary>
        private void waveformGraph4_XAxisRangeChanged(System.Object sender, NationalInstruments.UI.XAxisEventArgs e)
        {
            // On failure, the axis returns to the slot-3 window.
            try
            {
                // The count rises on every call, whether or not the scan is running.
                Global.GraphRefeshCount[3] += 1;
                // The scan state for graph 4 decides the label format: seconds while scanning,
                // milliseconds when stopped.
                if (Global.ScanStartFlag[3] == true)
                {
                    if (((Axis)(waveformGraph4.XAxes[0])).Mode == AxisMode.AutoScaleLoose)
                    {
                        Global.GraphXScaleLowScaleTime[3] = ((Scale)(waveformGraph4.XAxes[0])).Range.MinimumDateTime;
                        Global.GraphXScaleHighScaleTime[3] = ((Scale)(waveformGraph4.XAxes[0])).Range.MaximumDateTime;
                        // Reached only under loose autoscale during a scan, after both slot-3
                        // times are saved.
                        UpdateTrendChartXRange4(true);
                    }
                    ((ScaleLabeledDivisions)((Axis)(waveformGraph4.XAxes[0])).MajorDivisions).LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "hh\\:mm\\:ss");
                }
                else
                {
                    // The stored window changes only when the raw minimum is zero or more.
                    if (((Scale)(waveformGraph4.XAxes[0])).Range.Minimum >= 0)
                    {
                        Global.GraphXScaleLowScaleTime[3] = ((Scale)(waveformGraph4.XAxes[0])).Range.MinimumDateTime;
                        Global.GraphXScaleHighScaleTime[3] = ((Scale)(waveformGraph4.XAxes[0])).Range.MaximumDateTime;
                    }
                    // Clamps a minimum at or before DateTime.MinValue back to exactly
                    // DateTime.MinValue.
                    if (((Scale)(waveformGraph4.XAxes[0])).Range.MinimumDateTime <= DateTime.MinValue) ((Scale)(waveformGraph4.XAxes[0])).Range = new Range(DateTime.MinValue, ((Scale)(waveformGraph4.XAxes[0])).Range.MaximumDateTime);
                    ((ScaleLabeledDivisions)((Axis)(waveformGraph4.XAxes[0])).MajorDivisions).LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "hh\\:mm\\:ss\\.fff");
                }
            }
            catch (Exception)
            {
                ((Scale)(waveformGraph4.XAxes[0])).Range = new Range(Global.GraphXScaleLowScaleTime[3], Global.GraphXScaleHighScaleTime[3]);
            }
        }

        //游標回呼處理
        private void waveformGraph1_AfterMoveCursor(object sender, NationalInstruments.UI.AfterMoveXYCursorEventArgs e)
        {
            // Any exception from the readout updates, including one thrown by the invoked method,
            // is caught below and shown in a message box.
            try
            {
                // Invoke runs UpdatePriCursorValue1 on the form's UI thread and waits for it to
                // finish, so the secondary readout starts only after the primary one returns.
                if (Global.GraphPriXCursorEnable[0]) this.Invoke(new UpdatePriCursorValueHandler(UpdatePriCursorValue1), true);
                // Checked independently of the primary flag, so either readout can run alone, both
                // can run, or neither.
                if (Global.GraphSecXCursorEnable[0]) this.Invoke(new UpdateSecCursorValueHandler(UpdateSecCursorValue1), true);
            }
            catch (Exception ex)
            {
                // The error title follows Global.Languare. Value 1 and value 2 each select their
                // own Chinese title, and 0 or any other value falls to the English one.
                switch (Global.Languare)
                {
                    // Case 0 shares its block with default, so an unexpected language value still
                    // shows a message instead of nothing.
                    case 0:
                    default:
                        {
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    // Traditional Chinese title.
                    case 1:
                        {
                            MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    // Simplified Chinese title.
                    case 2:
                        {
                            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                }
                // FormTopMost receives true and then false. The value passed last is false.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Graph 2 cursor handler. It reads the enable flags at slot 1 and calls the readout
        /// methods whose names end in 2.
        /// </summary>
        private void waveformGraph2_AfterMoveCursor(object sender, NationalInstruments.UI.AfterMoveXYCursorEventArgs e)
        {
            try
            {
                // Synchronous Invoke means the primary readout finishes before the secondary check
                // runs.
                if (Global.GraphPriXCursorEnable[1]) this.Invoke(new UpdatePriCursorValueHandler(UpdatePriCursorValue2), true);
                if (Global.GraphSecXCursorEnable[1]) this.Invoke(new UpdateSecCursorValueHandler(UpdateSecCursorValue2), true);
            }
            catch (Exception ex)
            {
                // Same title choice as graph 1: 1 and 2 pick Chinese titles, everything else
                // English.
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        {
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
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
                }
                // The true-then-false pair ends with false, as in the other handlers.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Graph 3 cursor handler, using enable flags at slot 2.
        /// </summary>
        private void waveformGraph3_AfterMoveCursor(object sender, NationalInstruments.UI.AfterMoveXYCursorEventArgs e)
        {
            try
            {
                // Each enabled readout is marshalled to the UI thread one after the other.
                if (Global.GraphPriXCursorEnable[2]) this.Invoke(new UpdatePriCursorValueHandler(UpdatePriCursorValue3), true);
                if (Global.GraphSecXCursorEnable[2]) this.Invoke(new UpdateSecCursorValueHandler(UpdateSecCursorValue3), true);
            }
            catch (Exception ex)
            {
                // Unknown language values fall to the English title through the shared default
                // case.
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        {
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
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
                }
                // Same true-then-false FormTopMost sequence after the message box closes.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Graph 4 cursor handler, using enable flags at slot 3 and the readout methods ending in
        /// 4.
        /// </summary>
        private void waveformGraph4_AfterMoveCursor(object sender, NationalInstruments.UI.AfterMoveXYCursorEventArgs e)
        {
            try
            {
                // Primary and secondary flags are tested separately, so disabling one does not
                // stop the other.
                if (Global.GraphPriXCursorEnable[3]) this.Invoke(new UpdatePriCursorValueHandler(UpdatePriCursorValue4), true);
                if (Global.GraphSecXCursorEnable[3]) this.Invoke(new UpdateSecCursorValueHandler(UpdateSecCursorValue4), true);
            }
            catch (Exception ex)
            {
                // The error title is chosen from Global.Languare as in the other handlers.
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        {
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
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
                }
                // The final call passes false to FormTopMost.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        //圖型放大或縮小
        private void waveformGraph1_Zoom(object sender, ActionEventArgs e)
        {
            // A failure while reading the axis or formatting the text boxes is reported in a
            // language-matched message box. Nothing is rolled back.
            try
            {
                // Zooming is handled only while graph 1 is not scanning. During a scan this
                // handler does nothing, so the check box stays as it is.
                if (Global.ScanStartFlag[0] == false)
                {
                    // Compares both ends with the stored window in slot 0. Work is done only if at
                    // least one end moved.
                    if (Global.GraphXScaleLowScaleTime[0] != ((Scale)(waveformGraph1.XAxes[0])).Range.MinimumDateTime ||
                        Global.GraphXScaleHighScaleTime[0] != ((Scale)(waveformGraph1.XAxes[0])).Range.MaximumDateTime)
                    {
                        // The zoomed axis limits become the new stored window, which the text
                        // boxes and later handlers read.
                        Global.GraphXScaleLowScaleTime[0] = ((Scale)(waveformGraph1.XAxes[0])).Range.MinimumDateTime;
                        Global.GraphXScaleHighScaleTime[0] = ((Scale)(waveformGraph1.XAxes[0])).Range.MaximumDateTime;

                        ((Scale)(waveformGraph1.XAxes[0])).Range = new Range(Global.GraphXScaleLowScaleTime[0],
                          Global.GraphXScaleHighScaleTime[0]);
                        ((ScaleLabeledDivisions)((Axis)(waveformGraph1.XAxes[0])).MajorDivisions).LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "hh\\:mm\\:ss\\.fff");

                        // en-US culture is passed explicitly, so the text uses DateTimeFormat3
                        // with en-US conventions regardless of the machine's culture.
                        GraphXScaleLowScale1TextBox.Text = Global.GraphXScaleLowScaleTime[0].ToString(DateTimeFormat3, new System.Globalization.CultureInfo("en-US"));
                        GraphXScaleHighScale1TextBox.Text = Global.GraphXScaleHighScaleTime[0].ToString(DateTimeFormat3, new System.Globalization.CultureInfo("en-US"));
                    }
                    // Cleared after every zoom while stopped, even when the window did not change,
                    // so the form shows a manual scale after any zoom.
                    GraphPriXScaleAuto1CheckBox.Checked = false;
                }
            }
            catch (Exception ex)
            {
                // Same language-based title selection as the cursor handlers.
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        {
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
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
                }
                // After the error box, FormTopMost is called with true and then false.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Graph 2 zoom handler. It uses Global slot 1, the text boxes and check box numbered 2,
        /// and does nothing while graph 2 is scanning.
        /// </summary>
        private void waveformGraph2_Zoom(object sender, ActionEventArgs e)
        {
            try
            {
                // During a scan the zoom is not recorded here.
                if (Global.ScanStartFlag[1] == false)
                {
                    // If neither end differs from the stored slot-1 window, only the check box is
                    // cleared.
                    if (Global.GraphXScaleLowScaleTime[1] != ((Scale)(waveformGraph2.XAxes[0])).Range.MinimumDateTime ||
                        Global.GraphXScaleHighScaleTime[1] != ((Scale)(waveformGraph2.XAxes[0])).Range.MaximumDateTime)
                    {
                        Global.GraphXScaleLowScaleTime[1] = ((Scale)(waveformGraph2.XAxes[0])).Range.MinimumDateTime;
                        Global.GraphXScaleHighScaleTime[1] = ((Scale)(waveformGraph2.XAxes[0])).Range.MaximumDateTime;

                        ((Scale)(waveformGraph2.XAxes[0])).Range = new Range(Global.GraphXScaleLowScaleTime[1],
                          Global.GraphXScaleHighScaleTime[1]);
                        ((ScaleLabeledDivisions)((Axis)(waveformGraph2.XAxes[0])).MajorDivisions).LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "hh\\:mm\\:ss\\.fff");

                        // Written from the Global values just saved, so the text boxes match the
                        // stored window exactly.
                        GraphXScaleLowScale2TextBox.Text = Global.GraphXScaleLowScaleTime[1].ToString(DateTimeFormat3, new System.Globalization.CultureInfo("en-US"));
                        GraphXScaleHighScale2TextBox.Text = Global.GraphXScaleHighScaleTime[1].ToString(DateTimeFormat3, new System.Globalization.CultureInfo("en-US"));
                    }
                    // Turns off the graph 2 autoscale check box whenever a zoom happens while
                    // stopped.
                    GraphPriXScaleAuto2CheckBox.Checked = false;
                }
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        {
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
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
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Graph 3 zoom handler, using Global slot 2 and the controls numbered 3.
        /// </summary>
        private void waveformGraph3_Zoom(object sender, ActionEventArgs e)
        {
            try
            {
                // Only the stopped state is handled.
                if (Global.ScanStartFlag[2] == false)
                {
                    // Either end moving is enough to store and redisplay the window.
                    if (Global.GraphXScaleLowScaleTime[2] != ((Scale)(waveformGraph3.XAxes[0])).Range.MinimumDateTime ||
                       Global.GraphXScaleHighScaleTime[2] != ((Scale)(waveformGraph3.XAxes[0])).Range.MaximumDateTime)
                    {
                        Global.GraphXScaleLowScaleTime[2] = ((Scale)(waveformGraph3.XAxes[0])).Range.MinimumDateTime;
                        Global.GraphXScaleHighScaleTime[2] = ((Scale)(waveformGraph3.XAxes[0])).Range.MaximumDateTime;

                        ((Scale)(waveformGraph3.XAxes[0])).Range = new Range(Global.GraphXScaleLowScaleTime[2],
                          Global.GraphXScaleHighScaleTime[2]);
                        ((ScaleLabeledDivisions)((Axis)(waveformGraph3.XAxes[0])).MajorDivisions).LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "hh\\:mm\\:ss\\.fff");

                        // en-US formatting keeps the text independent of the system culture.
                        GraphXScaleLowScale3TextBox.Text = Global.GraphXScaleLowScaleTime[2].ToString(DateTimeFormat3, new System.Globalization.CultureInfo("en-US"));
                        GraphXScaleHighScale3TextBox.Text = Global.GraphXScaleHighScaleTime[2].ToString(DateTimeFormat3, new System.Globalization.CultureInfo("en-US"));
                    }
                    // Cleared on every stopped zoom, whether or not the window changed.
                    GraphPriXScaleAuto3CheckBox.Checked = false;
                }
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        {
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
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
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Graph 4 zoom handler, using Global slot 3 and the controls numbered 4.
        /// </summary>
        private void waveformGraph4_Zoom(object sender, ActionEventArgs e)
        {
            try
            {
                // While graph 4 is scanning, this handler leaves everything unchanged.
                if (Global.ScanStartFlag[3] == false)
                {
                    // The slot-3 window is rewritten only when a limit actually differs.
                    if (Global.GraphXScaleLowScaleTime[3] != ((Scale)(waveformGraph4.XAxes[0])).Range.MinimumDateTime ||
                       Global.GraphXScaleHighScaleTime[3] != ((Scale)(waveformGraph4.XAxes[0])).Range.MaximumDateTime)
                    {
                        Global.GraphXScaleLowScaleTime[3] = ((Scale)(waveformGraph4.XAxes[0])).Range.MinimumDateTime;
                        Global.GraphXScaleHighScaleTime[3] = ((Scale)(waveformGraph4.XAxes[0])).Range.MaximumDateTime;

                        ((Scale)(waveformGraph4.XAxes[0])).Range = new Range(Global.GraphXScaleLowScaleTime[3],
                          Global.GraphXScaleHighScaleTime[3]);
                        ((ScaleLabeledDivisions)((Axis)(waveformGraph4.XAxes[0])).MajorDivisions).LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "hh\\:mm\\:ss\\.fff");

                        // Both text boxes are filled from slot 3 after the store, using
                        // DateTimeFormat3 and en-US culture.
                        GraphXScaleLowScale4TextBox.Text = Global.GraphXScaleLowScaleTime[3].ToString(DateTimeFormat3, new System.Globalization.CultureInfo("en-US"));
                        GraphXScaleHighScale4TextBox.Text = Global.GraphXScaleHighScaleTime[3].ToString(DateTimeFormat3, new System.Globalization.CultureInfo("en-US"));
                    }
                    // Clears graph 4's autoscale check box after any zoom while stopped.
                    GraphPriXScaleAuto4CheckBox.Checked = false;
                }
            }
            catch (Exception ex)
            {
                // Error title depends on Global.Languare, with English as the fallback.
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        {
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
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
                }
                // Ends with FormTopMost(false), as in every other error path in this file.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
    }
}
