using System;
using System.Threading;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace DAQ_Data_Logger
{
    public partial class Form1
{
        /// <summary>
        /// Runs when the user pans histogram 2, and acts only while the slot-2 scan is stopped
        /// (ScanStartFlag[1]). It widens the visible x range outward so both ends sit on bin edges.
        /// </summary>
        private void scatterGraph2_Pan(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            int i, k, l;
            double sum;
            try
            {
                if (Global.ScanStartFlag[1] == false)
                {
                    // HistogramBinsWidth holds half the spacing of the first two centres, that is
                    // half a bin, and that value is used for every bin. HistogramCenterValue2 must
                    // therefore hold at least two entries. Example: centres 0.5, 1.5, 2.5, 3.5,
                    // 4.5 give a half width of 0.5, so each bin covers centre minus 0.5 up to
                    // centre plus 0.5.
                    if (Global.HitogramTotalCount[1] > 1)
                    {
                        //計算直方圖柱寬
                        Global.HistogramBinsWidth[1] = Math.Abs(Global.HistogramCenterValue2[1] - Global.HistogramCenterValue2[0]) / 2;
                        // The visible span before snapping; both fallback branches below keep this
                        // span.
                        sum = this.HistogramXAxis2.Range.Maximum - this.HistogramXAxis2.Range.Minimum;
                        k = -1;
                        for (i = 0; i < Global.HistogramBinsNumber[1]; i++)
                        {
                            // Bins are half-open, so a value on a shared edge falls in the upper
                            // bin. The last bin is closed, so its right edge still counts as
                            // inside.
                            if (i == (Global.HistogramBinsNumber[1] - 1))
                            {
                                if ((this.HistogramXAxis2.Range.Minimum >= (Global.HistogramCenterValue2[i] - Global.HistogramBinsWidth[1])) && (this.HistogramXAxis2.Range.Minimum <= (Global.HistogramCenterValue2[i] + Global.HistogramBinsWidth[1])))
                                {
                                    k = i;
                                    break;
                                }
                            }
                            else
                            {
                                if ((this.HistogramXAxis2.Range.Minimum >= (Global.HistogramCenterValue2[i] - Global.HistogramBinsWidth[1])) && (this.HistogramXAxis2.Range.Minimum < (Global.HistogramCenterValue2[i] + Global.HistogramBinsWidth[1])))
                                {
                                    k = i;
                                    break;
                                }
                            }
                        }

                        // Same search for the axis maximum. With the centres above, a minimum of
                        // 1.2 lands in bin 1 and a maximum of 3.7 in bin 3, and the range becomes
                        // 1.0 to 4.0.
                        l = -1;
                        for (i = 0; i < Global.HistogramBinsNumber[1]; i++)
                        {
                            if (i == (Global.HistogramBinsNumber[1] - 1))
                            {
                                if ((this.HistogramXAxis2.Range.Maximum >= (Global.HistogramCenterValue2[i] - Global.HistogramBinsWidth[1])) && (this.HistogramXAxis2.Range.Maximum <= (Global.HistogramCenterValue2[i] + Global.HistogramBinsWidth[1])))
                                {
                                    l = i;
                                    break;
                                }
                            }
                            else
                            {
                                if ((this.HistogramXAxis2.Range.Maximum >= (Global.HistogramCenterValue2[i] - Global.HistogramBinsWidth[1])) && (this.HistogramXAxis2.Range.Maximum < (Global.HistogramCenterValue2[i] + Global.HistogramBinsWidth[1])))
                                {
                                    l = i;
                                    break;
                                }
                            }
                        }

                        // A minimum outside every bin, whether left of the first or right of the
                        // last, moves the view back to the first bin's left edge with the old
                        // span. Example: span 3, first centre 0.5, half width 0.5 gives 0 to 3.
                        if (k == -1)
                        {
                            Global.HistogramXScaleLowScale[1] = Global.HistogramCenterValue2[0] - Global.HistogramBinsWidth[1];
                            Global.HistogramXScaleHighScale[1] = Global.HistogramCenterValue2[0] + sum - Global.HistogramBinsWidth[1];
                        }
                        else
                        {
                            // The minimum is inside a bin but the maximum is past every bin, so
                            // the view is made to end at the last bin's right edge with the old
                            // span.
                            if (l == -1)
                            {
                                Global.HistogramXScaleLowScale[1] = Global.HistogramCenterValue2[Global.HistogramBinsNumber[1] - 1] - sum + Global.HistogramBinsWidth[1];
                                Global.HistogramXScaleHighScale[1] = Global.HistogramCenterValue2[Global.HistogramBinsNumber[1] - 1] + Global.HistogramBinsWidth[1];
                            }
                            else
                            {
                                // Both ends were found, so the range runs from the left edge of
                                // bin k to the right edge of bin l.
                                Global.HistogramXScaleLowScale[1] = Global.HistogramCenterValue2[k] - Global.HistogramBinsWidth[1];
                                Global.HistogramXScaleHighScale[1] = Global.HistogramCenterValue2[l] + Global.HistogramBinsWidth[1];
                            }
                        }

                        if (this.scatterGraph2.XAxes[0].Mode != AxisMode.Fixed)
                        {
                            this.scatterGraph2.XAxes[0].Mode = AxisMode.Fixed; 
                        }
                        this.scatterGraph2.XAxes[0].Range = new NationalInstruments.UI.Range(Global.HistogramXScaleLowScale[1], Global.HistogramXScaleHighScale[1]);
                    }
                    // This line runs even when the count is one or less, using whatever
                    // HistogramBinsWidth[1] was stored earlier. Two half widths equal one bin
                    // spacing, so the cursor is placed one bin spacing right of the axis minimum.
                    HisX2Cursor1.XPosition = this.HistogramXAxis2.Range.Minimum + (Global.HistogramBinsWidth[1] * 2);
                }
            }
            
            catch (System.Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1: /* CHINESE(T) */
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2: /* CHINESE(S) */
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default: /* ENGLISH */
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                }
                // After the error box, FormTopMost is called with true and then with false, in
                // that order. Both calls run synchronously because this handler is already on the
                // form's thread.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }

        }

        /// <summary>
        /// Same steps as scatterGraph2_Pan, here for histogram 3, using index 2 and
        /// HistogramCenterValue3.
        /// </summary>
        private void scatterGraph3_Pan(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            int i, k, l;
            double sum;
            try
            {
                if (Global.ScanStartFlag[2] == false)
                {
                    if (Global.HitogramTotalCount[2] > 1)
                    {
                        //計算直方圖柱寬
                        Global.HistogramBinsWidth[2] = Math.Abs(Global.HistogramCenterValue3[1] - Global.HistogramCenterValue3[0]) / 2;
                        sum = this.HistogramXAxis3.Range.Maximum - this.HistogramXAxis3.Range.Minimum;
                        k = -1;
                        for (i = 0; i < Global.HistogramBinsNumber[2]; i++)
                        {
                            if (i == (Global.HistogramBinsNumber[2] - 1))
                            {
                                if ((this.HistogramXAxis3.Range.Minimum >= (Global.HistogramCenterValue3[i] - Global.HistogramBinsWidth[2])) && (this.HistogramXAxis3.Range.Minimum <= (Global.HistogramCenterValue3[i] + Global.HistogramBinsWidth[2])))
                                {
                                    k = i;
                                    break;
                                }
                            }
                            else
                            {
                                if ((this.HistogramXAxis3.Range.Minimum >= (Global.HistogramCenterValue3[i] - Global.HistogramBinsWidth[2])) && (this.HistogramXAxis3.Range.Minimum < (Global.HistogramCenterValue3[i] + Global.HistogramBinsWidth[2])))
                                {
                                    k = i;
                                    break;
                                }
                            }
                        }

                        l = -1;
                        for (i = 0; i < Global.HistogramBinsNumber[2]; i++)
                        {
                            if (i == (Global.HistogramBinsNumber[2] - 1))
                            {
                                if ((this.HistogramXAxis3.Range.Maximum >= (Global.HistogramCenterValue3[i] - Global.HistogramBinsWidth[2])) && (this.HistogramXAxis3.Range.Maximum <= (Global.HistogramCenterValue3[i] + Global.HistogramBinsWidth[2])))
                                {
                                    l = i;
                                    break;
                                }
                            }
                            else
                            {
                                if ((this.HistogramXAxis3.Range.Maximum >= (Global.HistogramCenterValue3[i] - Global.HistogramBinsWidth[2])) && (this.HistogramXAxis3.Range.Maximum < (Global.HistogramCenterValue3[i] + Global.HistogramBinsWidth[2])))
                                {
                                    l = i;
                                    break;
                                }
                            }
                        }

                        if (k == -1)
                        {
                            Global.HistogramXScaleLowScale[2] = Global.HistogramCenterValue3[0] - Global.HistogramBinsWidth[2];
                            Global.HistogramXScaleHighScale[2] = Global.HistogramCenterValue3[0] + sum - Global.HistogramBinsWidth[2];
                        }
                        else
                        {
                            if (l == -1)
                            {
                                Global.HistogramXScaleLowScale[2] = Global.HistogramCenterValue3[Global.HistogramBinsNumber[2] - 1] - sum + Global.HistogramBinsWidth[2];
                                Global.HistogramXScaleHighScale[2] = Global.HistogramCenterValue3[Global.HistogramBinsNumber[2] - 1] + Global.HistogramBinsWidth[2];
                            }
                            else
                            {
                                Global.HistogramXScaleLowScale[2] = Global.HistogramCenterValue3[k] - Global.HistogramBinsWidth[2];
                                Global.HistogramXScaleHighScale[2] = Global.HistogramCenterValue3[l] + Global.HistogramBinsWidth[2];
                            }
                        }

                        if (this.scatterGraph3.XAxes[0].Mode != AxisMode.Fixed)
                        {
                            this.scatterGraph3.XAxes[0].Mode = AxisMode.Fixed;
                        }
                        this.scatterGraph3.XAxes[0].Range = new NationalInstruments.UI.Range(Global.HistogramXScaleLowScale[2], Global.HistogramXScaleHighScale[2]);
                    }
                    HisX3Cursor1.XPosition = this.HistogramXAxis3.Range.Minimum + (Global.HistogramBinsWidth[2] * 2);
                }
            }

            catch (System.Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1: /* CHINESE(T) */
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2: /* CHINESE(S) */
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default: /* ENGLISH */
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Same steps as scatterGraph2_Pan, here for histogram 4, using index 3 and
        /// HistogramCenterValue4.
        /// </summary>
        private void scatterGraph4_Pan(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            int i, k, l;
            double sum;
            try
            {
                if (Global.ScanStartFlag[3] == false)
                {
                    if (Global.HitogramTotalCount[3] > 1)
                    {
                        //計算直方圖柱寬
                        Global.HistogramBinsWidth[3] = Math.Abs(Global.HistogramCenterValue4[1] - Global.HistogramCenterValue4[0]) / 2;
                        sum = this.HistogramXAxis4.Range.Maximum - this.HistogramXAxis4.Range.Minimum;
                        k = -1;
                        for (i = 0; i < Global.HistogramBinsNumber[3]; i++)
                        {
                            if (i == (Global.HistogramBinsNumber[3] - 1))
                            {
                                if ((this.HistogramXAxis4.Range.Minimum >= (Global.HistogramCenterValue4[i] - Global.HistogramBinsWidth[3])) && (this.HistogramXAxis4.Range.Minimum <= (Global.HistogramCenterValue4[i] + Global.HistogramBinsWidth[3])))
                                {
                                    k = i;
                                    break;
                                }
                            }
                            else
                            {
                                if ((this.HistogramXAxis4.Range.Minimum >= (Global.HistogramCenterValue4[i] - Global.HistogramBinsWidth[3])) && (this.HistogramXAxis4.Range.Minimum < (Global.HistogramCenterValue4[i] + Global.HistogramBinsWidth[3])))
                                {
                                    k = i;
                                    break;
                                }
                            }
                        }

                        l = -1;
                        for (i = 0; i < Global.HistogramBinsNumber[3]; i++)
                        {
                            if (i == (Global.HistogramBinsNumber[3] - 1))
                            {
                                if ((this.HistogramXAxis4.Range.Maximum >= (Global.HistogramCenterValue4[i] - Global.HistogramBinsWidth[3])) && (this.HistogramXAxis4.Range.Maximum <= (Global.HistogramCenterValue4[i] + Global.HistogramBinsWidth[3])))
                                {
                                    l = i;
                                    break;
                                }
                            }
                            else
                            {
                                if ((this.HistogramXAxis4.Range.Maximum >= (Global.HistogramCenterValue4[i] - Global.HistogramBinsWidth[3])) && (this.HistogramXAxis4.Range.Maximum < (Global.HistogramCenterValue4[i] + Global.HistogramBinsWidth[3])))
                                {
                                    l = i;
                                    break;
                                }
                            }
                        }

                        if (k == -1)
                        {
                            Global.HistogramXScaleLowScale[3] = Global.HistogramCenterValue4[0] - Global.HistogramBinsWidth[3];
                            Global.HistogramXScaleHighScale[3] = Global.HistogramCenterValue4[0] + sum - Global.HistogramBinsWidth[3];
                        }
                        else
                        {
                            if (l == -1)
                            {
                                Global.HistogramXScaleLowScale[3] = Global.HistogramCenterValue4[Global.HistogramBinsNumber[3] - 1] - sum + Global.HistogramBinsWidth[3];
                                Global.HistogramXScaleHighScale[3] = Global.HistogramCenterValue4[Global.HistogramBinsNumber[3] - 1] + Global.HistogramBinsWidth[3];
                            }
                            else
                            {
                                Global.HistogramXScaleLowScale[3] = Global.HistogramCenterValue4[k] - Global.HistogramBinsWidth[3];
                                Global.HistogramXScaleHighScale[3] = Global.HistogramCenterValue4[l] + Global.HistogramBinsWidth[3];
                            }
                        }

                        if (this.scatterGraph4.XAxes[0].Mode != AxisMode.Fixed)
                        {
                            this.scatterGraph4.XAxes[0].Mode = AxisMode.Fixed;
                        }
                        this.scatterGraph4.XAxes[0].Range = new NationalInstruments.UI.Range(Global.HistogramXScaleLowScale[3], Global.HistogramXScaleHighScale[3]);
                    }
                    HisX4Cursor1.XPosition = this.HistogramXAxis4.Range.Minimum + (Global.HistogramBinsWidth[3] * 2);
                }
            }

            catch (System.Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1: /* CHINESE(T) */
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2: /* CHINESE(S) */
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default: /* ENGLISH */
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }


        //繪製直方圖頻道選擇
        private void HistogramChannel1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the chosen channel and recaptions histogram 1. The data is redrawn only when
            // that histogram's display is enabled.
            Global.HistogramChannelIndex[0] = this.HistogramChannel1ComboBox.SelectedIndex;
            this.scatterGraph1.Caption = "CH " + this.HistogramChannel1ComboBox.Text;
            if (Global.HistogramDisplayEnable[0] == true)
            {
                this.Invoke(new UpdateHistogramDataHandler(UpdateHistogramData1), new object[] { 0 });
            }
        }

        private void HistogramChannel2ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // As for histogram 1, using slot index 1.
            Global.HistogramChannelIndex[1] = this.HistogramChannel2ComboBox.SelectedIndex;
            this.scatterGraph2.Caption = "CH " + this.HistogramChannel2ComboBox.Text;
            if (Global.HistogramDisplayEnable[1] == true)
            {
                this.Invoke(new UpdateHistogramDataHandler(UpdateHistogramData2), new object[] { 0 });
            }            
        }

        private void HistogramChannel3ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // As for histogram 1, using slot index 2.
            Global.HistogramChannelIndex[2] = this.HistogramChannel3ComboBox.SelectedIndex;
            this.scatterGraph3.Caption = "CH " + this.HistogramChannel3ComboBox.Text;
            if (Global.HistogramDisplayEnable[2] == true)
            {
                this.Invoke(new UpdateHistogramDataHandler(UpdateHistogramData3), new object[] { 0 });
            }
        }

        private void HistogramChannel4ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // As for histogram 1, using slot index 3.
            Global.HistogramChannelIndex[3] = this.HistogramChannel4ComboBox.SelectedIndex;
            this.scatterGraph4.Caption = "CH " + this.HistogramChannel4ComboBox.Text;
            if (Global.HistogramDisplayEnable[3] == true)
            {
                this.Invoke(new UpdateHistogramDataHandler(UpdateHistogramData4), new object[] { 0 });
            }
        }

        //主游標方法頻道
        private void PriCursorChannel1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is stored even when no plot matches it; the cursor then stays on its
            // current plot.
            Global.GraphPriXCursorChannelIndex[0] = PriCursorChannel1ComboBox.SelectedIndex;
            if (Global.GraphPriXCursorChannelIndex[0] < waveformGraph1.Plots.Count)
                X1Cursor1.Plot = (XYPlot)waveformGraph1.Plots[Global.GraphPriXCursorChannelIndex[0]];
        }

        private void PriCursorChannel2ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Global.GraphPriXCursorChannelIndex[1] = PriCursorChannel2ComboBox.SelectedIndex;
            if (Global.GraphPriXCursorChannelIndex[1] < waveformGraph2.Plots.Count)
                X2Cursor1.Plot = (XYPlot)waveformGraph2.Plots[Global.GraphPriXCursorChannelIndex[1]];
        }

        private void PriCursorChannel3ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Global.GraphPriXCursorChannelIndex[2] = PriCursorChannel3ComboBox.SelectedIndex;
            if (Global.GraphPriXCursorChannelIndex[2] < waveformGraph3.Plots.Count)
                X3Cursor1.Plot = (XYPlot)waveformGraph3.Plots[Global.GraphPriXCursorChannelIndex[2]];
        }

        private void PriCursorChannel4ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Global.GraphPriXCursorChannelIndex[3] = PriCursorChannel4ComboBox.SelectedIndex;
            if (Global.GraphPriXCursorChannelIndex[3] < waveformGraph4.Plots.Count)
                X4Cursor1.Plot = (XYPlot)waveformGraph4.Plots[Global.GraphPriXCursorChannelIndex[3]];
        }

        //次游標方法頻道
        private void SecCursorChannel1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is stored even when no plot matches it; the secondary cursor then stays on
            // its current plot.
            Global.GraphSecXCursorChannelIndex[0] = SecCursorChannel1ComboBox.SelectedIndex;
            if (Global.GraphSecXCursorChannelIndex[0] < waveformGraph1.Plots.Count)
                X1Cursor2.Plot = (XYPlot)waveformGraph1.Plots[Global.GraphSecXCursorChannelIndex[0]];
        }

        private void SecCursorChannel2ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Global.GraphSecXCursorChannelIndex[1] = SecCursorChannel2ComboBox.SelectedIndex;
            if (Global.GraphSecXCursorChannelIndex[1] < waveformGraph2.Plots.Count)
                X2Cursor2.Plot = (XYPlot)waveformGraph2.Plots[Global.GraphSecXCursorChannelIndex[1]];
        }

        private void SecCursorChannel3ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Global.GraphSecXCursorChannelIndex[2] = SecCursorChannel3ComboBox.SelectedIndex;
            if (Global.GraphSecXCursorChannelIndex[2] < waveformGraph3.Plots.Count)
                X3Cursor2.Plot = (XYPlot)waveformGraph3.Plots[Global.GraphSecXCursorChannelIndex[2]];
        }

        private void SecCursorChannel4ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Global.GraphSecXCursorChannelIndex[3] = SecCursorChannel4ComboBox.SelectedIndex;
            if (Global.GraphSecXCursorChannelIndex[3] < waveformGraph4.Plots.Count)
                X4Cursor2.Plot = (XYPlot)waveformGraph4.Plots[Global.GraphSecXCursorChannelIndex[3]];
        }


        //1#SLOT MONITOR頻道
        private void Monitor1ChanneltoolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles the slot-1 monitor channel choice. These flags are raised before any other
            // work, and ScanMonitorChannelSetupFlag[0] stays true until the last line of the
            // handler.
            Global.ScanMonitorChangeFlag[0] = true;
            Global.ScanMonitorChannelSetupFlag[0] = true;
            Global.ScanMonitorReadIntervalCount[0] = 0;

            Global.ScanMonitorChannelSelectIndex[0] = Monitor1ChanneltoolStripComboBox.SelectedIndex;
            // The item's text, not its index, decides the path: "OFF" turns monitoring off, any
            // other text is taken as a channel number.
            Global.ScanMonitorChannelString[0] = Monitor1ChanneltoolStripComboBox.Items[Global.ScanMonitorChannelSelectIndex[0]].ToString();

            if (Global.ScanMonitorChannelString[0] == "OFF")
            {
                Global.ScanMonitorChannel[0] = 0;
                Global.ScanMonitorValueString[0] = null;
                //取消監視功能
                if (Global.ScanMonitorEnableFlag[0] == true)
                {
                    Global.ScanMonitorEnableFlag[0] = false;
                }
                // Turning the monitor off marks a full parameter send as pending; the next channel
                // selection acts on it.
                Global.ScanParameterSendFlag[0] = true;

                // The device is reconfigured only when the channel really changed, this is not a
                // demo run, the worker has started, and slot 1 is not scanning.
                // ScanMonitorChannelSave holds the last channel sent, so choosing OFF twice sends
                // nothing the second time.
                if ((Global.ScanMonitorChannel[0] != Global.ScanMonitorChannelSave[0]) && (Global.DemoTest == false) && (ThreadWorker1.StartFlag == true) && (Global.ScanStartFlag[0] == false))
                {
                    // The saved channel is updated before the wait, so a re-entrant selection
                    // during DoEvents compares against the new channel.
                    Global.ScanMonitorChannelSave[0] = Global.ScanMonitorChannel[0];

                    switch (Global.Languare)
                    {
                        case 1: /* CHINESE(T) */
                            {
                                this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { "參數設定中(1)，請稍候.." });
                                break;
                            }
                        case 2: /* CHINESE(S) */
                            {
                                this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { "参数设定中(1)，请稍候.." });
                                break;
                            }
                        default: /* ENGLISH */
                            {
                                this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { "Parameter Setup(1) , Please wait.." });
                                break;
                            }
                    }
                    Application.DoEvents();

                    ThreadWorker1.SetupFlag = 2;
                    // A paused worker is resumed first so it can act on SetupFlag; the wait below
                    // depends on the worker running.
                    if (ThreadWorker1.PauseFlag == true)
                    {
                        Global.wk1.Resume();
                    }
                    // This is a handshake with the worker. The UI writes SetupFlag 2 and spins
                    // here until the worker writes another value. DoEvents keeps the window
                    // responsive, so other handlers, this one included, can run re-entrantly
                    // during the wait.
                    while (ThreadWorker1.SetupFlag == 2)
                    {
                        Application.DoEvents();
                    }

                    // A single space clears the status text.
                    this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { " " });
                    Application.DoEvents();

                }
            }
            else
            {
                if (Global.ScanMonitorEnableFlag[0] == false)
                {
                    Global.ScanMonitorEnableFlag[0] = true;
                }

                // Parameters are re-parsed and compared only while slot 1 is not scanning.
                if (Global.ScanStartFlag[0] == false)
                {
                    Global.ScanSlot1ChParaPaserOkFlag[0] = false;
                    this.Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser1), new object[] { true });
                    // This loop does not pump messages, so it ends only if the parser sets
                    // ScanSlot1ChParaPaserOkFlag[0] before Invoke returns. Invoke on the form's
                    // own thread runs the parser at once. The same holds for the two loops below.
                    while (Global.ScanSlot1ChParaPaserOkFlag[0] == false)
                    {
                    }

                    Global.ScanSlot2ChParaPaserOkFlag[0] = false;
                    this.Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser1), new object[] { true });
                    while (Global.ScanSlot2ChParaPaserOkFlag[0] == false)
                    {
                    }

                    Global.ScanSlot3ChParaPaserOkFlag[0] = false;
                    this.Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser1), new object[] { true });
                    while (Global.ScanSlot3ChParaPaserOkFlag[0] == false)
                    {
                    }

                    // With no full send pending, ScanParameterChangeDetectHandle1 runs. With one
                    // pending, the Save arrays for all four slots are copied from the current
                    // parameters instead, so they equal the current values.
                    if (Global.ScanParameterSendFlag[0] == false)
                    {
                        ScanParameterChangeDetectHandle1();
                    }
                    else
                        {
                            for (int i = 0; i < Global.ScanSlot1TotalChannel[0]; i++)
                            {
                                Global.ScanSlot1ChannelParameterSave[0, i] = Global.ScanSlot1ChannelParameter[0, i];
                            }

                            for (int i = 0; i < Global.ScanSlot2TotalChannel[0]; i++)
                            {
                                Global.ScanSlot2ChannelParameterSave[0, i] = Global.ScanSlot2ChannelParameter[0, i];
                            }

                            for (int i = 0; i < Global.ScanSlot3TotalChannel[0]; i++)
                            {
                                Global.ScanSlot3ChannelParameterSave[0, i] = Global.ScanSlot3ChannelParameter[0, i];
                            }

                            for (int i = 0; i < Global.ScanSlot4TotalChannel[0]; i++)
                            {
                                Global.ScanSlot4ChannelParameterSave[0, i] = Global.ScanSlot4ChannelParameter[0, i];
                            }
                    }
                }

                // Every item other than "OFF" must be integer text. Anything else throws
                // FormatException here, and this handler has no catch.
                Global.ScanMonitorChannel[0] = Convert.ToInt32(Global.ScanMonitorChannelString[0]);
                if ((Global.ScanMonitorChannel[0] != Global.ScanMonitorChannelSave[0]) && (Global.DemoTest == false) && (ThreadWorker1.StartFlag == true) && (Global.ScanStartFlag[0] == false))
                {
                    switch (Global.Languare)
                    {
                        case 1: /* CHINESE(T) */
                            {
                                this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { "參數設定中(1)，請稍候.." });
                                break;
                            }
                        case 2: /* CHINESE(S) */
                            {
                                this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { "参数设定中(1)，请稍候.." });
                                break;
                            }
                        default: /* ENGLISH */
                            {
                                this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { "Parameter Setup(1) , Please wait.." });
                                break;
                            }
                    }
                    Application.DoEvents();
                    // Saved before the worker requests for the same re-entrancy reason as in the
                    // OFF branch.
                    Global.ScanMonitorChannelSave[0] = Global.ScanMonitorChannel[0];

                    // A pending full parameter send (SetupFlag 1) runs before the monitor setup
                    // (SetupFlag 2). The pending flag is cleared only after the worker has
                    // finished the send.
                    if (Global.ScanParameterSendFlag[0] == true)
                    {
                        ThreadWorker1.SetupFlag = 1;
                        if (ThreadWorker1.PauseFlag == true)
                        {
                            Global.wk1.Resume();
                        }
                        while (ThreadWorker1.SetupFlag == 1)
                        {
                            Application.DoEvents();
                        }
                        Global.ScanParameterSendFlag[0] = false;
                        // Sleeps 50 ms on the UI thread between the two worker requests; the
                        // window does not repaint during this pause.
                        Thread.Sleep(50);
                    }

                    ThreadWorker1.SetupFlag = 2;
                    if (ThreadWorker1.PauseFlag == true)
                    {
                        Global.wk1.Resume();
                    }
                    // Same handshake as in the OFF branch. It runs after any pending parameter
                    // send has finished.
                    while (ThreadWorker1.SetupFlag == 2)
                    {
                        Application.DoEvents();
                    }

                    // A single space clears the status text.
                    this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { " " });
                    Application.DoEvents();
                }
            }

            // This is reached on every normal path. An exception earlier in the handler leaves
            // ScanMonitorChannelSetupFlag[0] true.
            Global.ScanMonitorChannelSetupFlag[0] = false;
        }

    }

}
