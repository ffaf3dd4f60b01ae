/*
 * Keeps the trend and histogram graphs of the form in step with acquired data, using per-channel
 * slots in static Global arrays (slot 0 feeds graph 1, slot 1 graph 2, and so on). The trend-chart
 * methods refresh the X-axis label format and the low/high time text boxes of graphs 2 to 4 while
 * those axes auto-scale. UpdateHistogramData1 and UpdateHistogramData2 copy recent samples out of
 * a circular display buffer or a data-log page and bin them with the Measurement Studio histogram
 * routine. They then call the matching UpdateHistogramXRange method, which turns the returned bin
 * centers into a fixed axis range, and plot counts against centers. Every method catches its own
 * exceptions, shows them in a message box captioned by Global.Languare, then invokes FormTopMost
 * with true and then false.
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
        /// Refreshes graph 2's time axis labels and range text boxes from slot 1, but only after
        /// more than five sweeps and only while the X axis is in an auto-scale mode. While
        /// Global.ScanStartFlag[1] is set the labels show whole seconds, otherwise they add
        /// milliseconds. The low/high text boxes are filled from Global.GraphXScaleLowScaleTime and
        /// GraphXScaleHighScaleTime regardless of which format was chosen. Nothing here changes the
        /// axis range itself.
        /// </summary>
        private void UpdateTrendChartXRange2(bool en)
        {
            System.TimeSpan span = new TimeSpan(0, 0, 0, 1, 0);
            try
            {
                // Slot 1 of the Global arrays belongs to graph 2; with five or fewer sweeps
                // counted the method returns without touching the graph or the text boxes.
                if (Global.ScanSweepTotalCount[1] > 5)//>5
                {//在掃描下才會執行，停止掃描還是會執行
                    // A Fixed-mode axis is left alone, so its label format and the two text boxes
                    // keep whatever was last written to them.
                    if ((waveformGraph2.XAxes[0].Mode == NationalInstruments.UI.AxisMode.AutoScaleLoose) || (waveformGraph2.XAxes[0].Mode == NationalInstruments.UI.AxisMode.AutoScaleExact))
                    {
                        if (Global.ScanStartFlag[1])//新世界要loose
                        {
                            (waveformGraph2.XAxes[0].MajorDivisions as NationalInstruments.UI.ScaleLabeledDivisions).LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "hh\\:mm\\:ss");
                        }
                        else//舊東要exact
                        {
                            (waveformGraph2.XAxes[0].MajorDivisions as NationalInstruments.UI.ScaleLabeledDivisions).LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "hh\\:mm\\:ss\\.fff");
                        }
                        // Pinning the en-US culture keeps the text independent of the machine's
                        // regional settings; DateTimeFormat3 decides the actual layout.
                        GraphXScaleLowScale2TextBox.Text = Global.GraphXScaleLowScaleTime[1].ToString(DateTimeFormat3, new System.Globalization.CultureInfo("en-US"));
                        GraphXScaleHighScale2TextBox.Text = Global.GraphXScaleHighScaleTime[1].ToString(DateTimeFormat3, new System.Globalization.CultureInfo("en-US"));
                    }
                }
            }
            catch (Exception ex)
            {
                // Caption language follows Global.Languare: 1 gives a traditional Chinese caption,
                // 2 a simplified Chinese one, and any other value the English "ERROR".
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // MessageBox.Show is modal and blocks, so this pair of FormTopMost calls runs only
                // after the user closes the error box, always in the order true then false.
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Same as UpdateTrendChartXRange2 but for graph 3, reading slot 2 of the Global sweep
        /// count, scan flag and scale-time arrays and writing the scale-3 text boxes.
        /// </summary>
        private void UpdateTrendChartXRange3(bool en)
        {
            System.TimeSpan span = new TimeSpan(0, 0, 0, 1, 0);
            try
            {
                // Needs more than five sweeps in slot 2 before graph 3 is updated.
                if (Global.ScanSweepTotalCount[2] > 5)//>5
                {//在掃描下才會執行，停止掃描還是會執行
                    if ((waveformGraph3.XAxes[0].Mode == NationalInstruments.UI.AxisMode.AutoScaleLoose) || (waveformGraph3.XAxes[0].Mode == NationalInstruments.UI.AxisMode.AutoScaleExact))
                    {
                        if (Global.ScanStartFlag[2])//新世界要loose
                        {
                            (waveformGraph3.XAxes[0].MajorDivisions as NationalInstruments.UI.ScaleLabeledDivisions).LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "hh\\:mm\\:ss");
                        }
                        else//舊東要exact
                        {
                            (waveformGraph3.XAxes[0].MajorDivisions as NationalInstruments.UI.ScaleLabeledDivisions).LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "hh\\:mm\\:ss\\.fff");
                        }
                        GraphXScaleLowScale3TextBox.Text = Global.GraphXScaleLowScaleTime[2].ToString(DateTimeFormat3, new System.Globalization.CultureInfo("en-US"));
                        GraphXScaleHighScale3TextBox.Text = Global.GraphXScaleHighScaleTime[2].ToString(DateTimeFormat3, new System.Globalization.CultureInfo("en-US"));
                    }
                }
            }
            catch (Exception ex)
            {
                // Same language-dependent caption choice as the other error handlers.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Same as UpdateTrendChartXRange2 but for graph 4, reading slot 3 of the Global arrays and
        /// writing the scale-4 text boxes.
        /// </summary>
        private void UpdateTrendChartXRange4(bool en)
        {
            System.TimeSpan span = new TimeSpan(0, 0, 0, 1, 0);
            try
            {
                // Needs more than five sweeps in slot 3 before graph 4 is updated.
                if (Global.ScanSweepTotalCount[3] > 5)//>5
                {//在掃描下才會執行，停止掃描還是會執行
                    if ((waveformGraph4.XAxes[0].Mode == NationalInstruments.UI.AxisMode.AutoScaleLoose) || (waveformGraph4.XAxes[0].Mode == NationalInstruments.UI.AxisMode.AutoScaleExact))
                    {
                        if (Global.ScanStartFlag[3])//新世界要loose
                        {
                            (waveformGraph4.XAxes[0].MajorDivisions as NationalInstruments.UI.ScaleLabeledDivisions).LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "hh\\:mm\\:ss");
                        }
                        else//舊東要exact
                        {
                            (waveformGraph4.XAxes[0].MajorDivisions as NationalInstruments.UI.ScaleLabeledDivisions).LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "hh\\:mm\\:ss\\.fff");
                        }
                        GraphXScaleLowScale4TextBox.Text = Global.GraphXScaleLowScaleTime[3].ToString(DateTimeFormat3, new System.Globalization.CultureInfo("en-US"));
                        GraphXScaleHighScale4TextBox.Text = Global.GraphXScaleHighScaleTime[3].ToString(DateTimeFormat3, new System.Globalization.CultureInfo("en-US"));
                    }
                }
            }
            catch (Exception ex)
            {
                // Same language-dependent caption choice as the other error handlers.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Derives the histogram X range for scatter graph 1 from the bin centers last written to
        /// Global.HistogramCenterValue1. Half the gap between the first two centers is stored as
        /// HistogramBinsWidth[0], and the range runs from the first center minus that half to the
        /// last center plus it. Example: ten centers 0.5, 1.5, …, 9.5 give a half-gap of 0.5, so
        /// the axis spans 0 to 10. The center array needs at least two entries and at least
        /// HistogramBinsNumber[0] entries; otherwise the index throws and the error box is shown.
        /// </summary>
        private void UpdateHistogramXRange1(bool en)
        {
            try
            {
                // Equal min and max means no spread was recorded, and the axis is then left
                // unchanged; UpdateHistogramData1 raises the max by one beforehand, so calls from
                // there always pass this test.
                if (Global.HistogramMinValue[0] != Global.HistogramMaxValue[0])
                {
                    // The stored value is half the center spacing, not the full bin width, which
                    // is why it is added and subtracted once at each end.
                    Global.HistogramBinsWidth[0] = Math.Abs(Global.HistogramCenterValue1[1] - Global.HistogramCenterValue1[0]) / 2;
                    Global.HistogramXScaleLowScale[0] = Global.HistogramCenterValue1[0] - Global.HistogramBinsWidth[0];
                    // The last center is read at HistogramBinsNumber[0] - 1, so this count must
                    // match the length of the center array produced by the histogram call.
                    Global.HistogramXScaleHighScale[0] = Global.HistogramCenterValue1[Global.HistogramBinsNumber[0] - 1] + Global.HistogramBinsWidth[0];
                    // Mode is written only when it differs, then the range is assigned; after this
                    // call the axis stays Fixed until other code changes it.
                    if (scatterGraph1.XAxes[0].Mode != NationalInstruments.UI.AxisMode.Fixed)
                    {
                        (scatterGraph1.XAxes[0]).Mode = NationalInstruments.UI.AxisMode.Fixed;
                    }
                    scatterGraph1.XAxes[0].Range = new NationalInstruments.UI.Range(Global.HistogramXScaleLowScale[0], Global.HistogramXScaleHighScale[0]);
                }
            }
            catch (Exception ex)
            {
                // Same language-dependent caption choice as the other error handlers.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Same range derivation as UpdateHistogramXRange1 for scatter graph 2, using slot 1 and
        /// Global.HistogramCenterValue2. With centers 2.25, 2.75, 3.25 the half-gap is 0.25 and the
        /// axis spans 2.0 to 3.5.
        /// </summary>
        private void UpdateHistogramXRange2(bool en)
        {
            try
            {
                if (Global.HistogramMinValue[1] != Global.HistogramMaxValue[1])
                {
                    // Math.Abs keeps the half-gap positive even if the centers were stored in
                    // descending order.
                    Global.HistogramBinsWidth[1] = Math.Abs(Global.HistogramCenterValue2[1] - Global.HistogramCenterValue2[0]) / 2;
                    Global.HistogramXScaleLowScale[1] = Global.HistogramCenterValue2[0] - Global.HistogramBinsWidth[1];
                    Global.HistogramXScaleHighScale[1] = Global.HistogramCenterValue2[Global.HistogramBinsNumber[1] - 1] + Global.HistogramBinsWidth[1];
                    if (scatterGraph2.XAxes[0].Mode != NationalInstruments.UI.AxisMode.Fixed)
                    {
                        (scatterGraph2.XAxes[0]).Mode = NationalInstruments.UI.AxisMode.Fixed;
                    }
                    scatterGraph2.XAxes[0].Range = new NationalInstruments.UI.Range(Global.HistogramXScaleLowScale[1], Global.HistogramXScaleHighScale[1]);
                }
            }
            catch (Exception ex)
            {
                // Same language-dependent caption choice as the other error handlers.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Same range derivation as UpdateHistogramXRange1 for scatter graph 3, using slot 2 and
        /// Global.HistogramCenterValue3; no caller appears in this file, so the centers must
        /// already have been filled elsewhere.
        /// </summary>
        private void UpdateHistogramXRange3(bool en)
        {
            try
            {
                if (Global.HistogramMinValue[2] != Global.HistogramMaxValue[2])
                {
                    Global.HistogramBinsWidth[2] = Math.Abs(Global.HistogramCenterValue3[1] - Global.HistogramCenterValue3[0]) / 2;
                    Global.HistogramXScaleLowScale[2] = Global.HistogramCenterValue3[0] - Global.HistogramBinsWidth[2];
                    Global.HistogramXScaleHighScale[2] = Global.HistogramCenterValue3[Global.HistogramBinsNumber[2] - 1] + Global.HistogramBinsWidth[2];
                    if (scatterGraph3.XAxes[0].Mode != NationalInstruments.UI.AxisMode.Fixed)
                    {
                        (scatterGraph3.XAxes[0]).Mode = NationalInstruments.UI.AxisMode.Fixed;
                    }
                    scatterGraph3.XAxes[0].Range = new NationalInstruments.UI.Range(Global.HistogramXScaleLowScale[2], Global.HistogramXScaleHighScale[2]);
                }
            }
            catch (Exception ex)
            {
                // Same language-dependent caption choice as the other error handlers.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Same range derivation as UpdateHistogramXRange1 for scatter graph 4, using slot 3 and
        /// Global.HistogramCenterValue4.
        /// </summary>
        private void UpdateHistogramXRange4(bool en)
        {
            try
            {
                if (Global.HistogramMinValue[3] != Global.HistogramMaxValue[3])
                {
                    Global.HistogramBinsWidth[3] = Math.Abs(Global.HistogramCenterValue4[1] - Global.HistogramCenterValue4[0]) / 2;
                    Global.HistogramXScaleLowScale[3] = Global.HistogramCenterValue4[0] - Global.HistogramBinsWidth[3];
                    Global.HistogramXScaleHighScale[3] = Global.HistogramCenterValue4[Global.HistogramBinsNumber[3] - 1] + Global.HistogramBinsWidth[3];
                    if (scatterGraph4.XAxes[0].Mode != NationalInstruments.UI.AxisMode.Fixed)
                    {
                        (scatterGraph4.XAxes[0]).Mode = NationalInstruments.UI.AxisMode.Fixed;
                    }
                    scatterGraph4.XAxes[0].Range = new NationalInstruments.UI.Range(Global.HistogramXScaleLowScale[3], Global.HistogramXScaleHighScale[3]);
                }
            }
            catch (Exception ex)
            {
                // Same language-dependent caption choice as the other error handlers.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Empties scatter graph 1 and unchecks its enable box; the Global histogram arrays and
        /// HitogramTotalCount[0] keep their values, so the count text box is not reset by this
        /// call.
        /// </summary>
        private void ClearHistogramData1(int flag)
        {
            scatterGraph1.ClearData();
            HistogramEnable1CheckBox.Checked = false;
        }

        /// <summary>
        /// Same as ClearHistogramData1 for scatter graph 2 and its enable box.
        /// </summary>
        private void ClearHistogramData2(int flag)
        {
            scatterGraph2.ClearData();
            HistogramEnable2CheckBox.Checked = false;
        }

        /// <summary>
        /// Same as ClearHistogramData1 for scatter graph 3 and its enable box.
        /// </summary>
        private void ClearHistogramData3(int flag)
        {
            scatterGraph3.ClearData();
            HistogramEnable3CheckBox.Checked = false;
        }

        /// <summary>
        /// Same as ClearHistogramData1 for scatter graph 4 and its enable box.
        /// </summary>
        private void ClearHistogramData4(int flag)
        {
            scatterGraph4.ClearData();
            HistogramEnable4CheckBox.Checked = false;
        }

        /// <summary>
        /// Rebuilds histogram 1 from slot 0. With mode 0 it copies up to one buffer's worth of
        /// samples for the channel chosen by HistogramChannelIndex[0], either from the live
        /// circular display buffer or, when the data-log view flag is set, from the current log
        /// page. It then takes min and max, bins them, fixes the axis via UpdateHistogramXRange1
        /// and plots. The order matters: UpdateHistogramXRange1 reads the centers that the
        /// histogram call has just written. Any other mode skips the rebuild and only refreshes the
        /// count text box.
        /// </summary>
        private void UpdateHistogramData1(int mode)
        {
            int SampleCount = 0, tempidnex = 0;
            try
            {
                // A nonzero mode still reaches the text-box update below, showing whatever count
                // was stored last.
                if (mode == 0)
                {
                    // Flag clear means live data: samples come from the circular display buffer
                    // starting at GraphDisplayBuffer_OutPtr[0].
                    if (!Global.DataLogViewDisplayFlag[0])
                    {
                        // At least two sweeps are required; with zero or one the stored count is
                        // set to 0 and the graph keeps its previous plot.
                        if (Global.ScanSweepTotalCount[0] > 1)//有點數才做
                        {
                            SampleCount = (int)Global.ScanSweepTotalCount[0];
                            // Clamp to the buffer length, e.g. 12000 sweeps against a 10000-slot
                            // buffer uses 10000 samples, since older ones were overwritten.
                            if (SampleCount >= Global.GraphDisplayBufferSize[0])
                            {
                                SampleCount = Global.GraphDisplayBufferSize[0];
                            }
                            Global.HitogramTotalCount[0] = SampleCount;
                            double[] tempArray = new double[SampleCount];
                            for (int i = 0; i < SampleCount; i++)  //get trace graph data value
                            {
                                // Wrap the read index around the ring. Example: size 10000, out
                                // pointer 9998, i = 3 gives 10001, corrected to 1. A single
                                // subtraction suffices only while the out pointer is below the
                                // buffer size.
                                tempidnex = i + Global.GraphDisplayBuffer_OutPtr[0];
                                if (tempidnex >= Global.GraphDisplayBufferSize[0])
                                {
                                    tempidnex -= Global.GraphDisplayBufferSize[0];
                                }
                                // The first index picks the channel row, the second the sample
                                // position in that row.
                                tempArray[i] = Global.HistogramBufferArray1[Global.HistogramChannelIndex[0], tempidnex];

                            }
                            // Min and max of the gathered samples become the histogram's lower and
                            // upper bounds and are also what UpdateHistogramXRange1 tests for
                            // equality.
                            Global.HistogramMinValue[0] = NationalInstruments.Analysis.Math.ArrayOperation.GetMin(tempArray);
                            Global.HistogramMaxValue[0] = NationalInstruments.Analysis.Math.ArrayOperation.GetMax(tempArray);
                            //若最大以及最小值相同會出錯，所以若相同強制加一
                            if (Global.HistogramMinValue[0] == Global.HistogramMaxValue[0])
                            {
                                // Example: all samples 3.2 give bounds 3.2 and 4.2, so the
                                // histogram call receives a nonzero range.
                                Global.HistogramMaxValue[0] = Global.HistogramMinValue[0] + 1;
                            }
                            // Returns the count per bin and writes the bin centers into
                            // Global.HistogramCenterValue1 through the out parameter, replacing
                            // the previous array.
                            Global.HistogramValue1 = NationalInstruments.Analysis.Math.Statistics.Histogram(tempArray, Global.HistogramMinValue[0], Global.HistogramMaxValue[0], Global.HistogramBinsNumber[0], out Global.HistogramCenterValue1);
                            // Must run after the histogram call so the axis range comes from the
                            // freshly written centers and not from the previous run's.
                            UpdateHistogramXRange1(true);
                            // Counts are converted to a double array because the scatter plot's
                            // PlotXY is given double arrays for both axes here.
                            Global.HistogramDoubleValue1 = (double[])NationalInstruments.DataConverter.Convert(Global.HistogramValue1, typeof(double[]));//轉成雙精度
                            // X values are the bin centers and Y values the counts, so each point
                            // sits at the middle of its bin.
                            HistogramScatterPlot1.PlotXY(Global.HistogramCenterValue1, Global.HistogramDoubleValue1);//真正畫圖，雖然是2D但只會傳1D指標
                        }
                        else
                        {
                            // Too few points: the count shown below becomes 0 while the histogram
                            // globals and the plot keep their old contents.
                            Global.HitogramTotalCount[0] = 0;
                        }
                    }
                    else
                    {
                        // Data-log view branch: samples come from the page loaded for viewing,
                        // limited to DataLogViewOncePageMaxNumber[0].
                        if ((int)Global.DataLogViewDataCount[0] > 1)//有點數才做
                        {
                            // Resetting the out pointer to 0 makes reading start at the page's
                            // first entry; since SampleCount never exceeds the page maximum, the
                            // wrap test below can then never fire.
                            GraphDataBufferArray_OutPtr[0] = 0;
                            SampleCount = (int)Global.DataLogViewDataCount[0];
                            // Clamp to one page, e.g. 5000 logged points with a 2000-point page
                            // give 2000 samples.
                            if (SampleCount >= (int)Global.DataLogViewOncePageMaxNumber[0])
                            {
                                SampleCount = (int)Global.DataLogViewOncePageMaxNumber[0];
                            }
                            Global.HitogramTotalCount[0] = SampleCount;
                            double[] tempArray = new double[SampleCount];
                            for (int i = 0; i < SampleCount; i++)  //get trace graph data value
                            {
                                tempidnex = i + (int)GraphDataBufferArray_OutPtr[0];
                                if (tempidnex >= (int)Global.DataLogViewOncePageMaxNumber[0])
                                {
                                    tempidnex -= (int)Global.DataLogViewOncePageMaxNumber[0];
                                }
                                tempArray[i] = Global.HistogramBufferArray1[Global.HistogramChannelIndex[0], tempidnex];
                            }
                            // From here on the steps match the live branch: bounds, equal-bound
                            // guard, binning, range update and plot.
                            Global.HistogramMinValue[0] = NationalInstruments.Analysis.Math.ArrayOperation.GetMin(tempArray);
                            Global.HistogramMaxValue[0] = NationalInstruments.Analysis.Math.ArrayOperation.GetMax(tempArray);
                            //若最大以及最小值相同會出錯，所以若相同強制加一
                            if (Global.HistogramMinValue[0] == Global.HistogramMaxValue[0])
                            {
                                Global.HistogramMaxValue[0] = Global.HistogramMinValue[0] + 1;
                            }
                            Global.HistogramValue1 = NationalInstruments.Analysis.Math.Statistics.Histogram(tempArray, Global.HistogramMinValue[0], Global.HistogramMaxValue[0], Global.HistogramBinsNumber[0], out Global.HistogramCenterValue1);
                            UpdateHistogramXRange1(true);
                            Global.HistogramDoubleValue1 = (double[])NationalInstruments.DataConverter.Convert(Global.HistogramValue1, typeof(double[]));//轉成雙精度
                            HistogramScatterPlot1.PlotXY(Global.HistogramCenterValue1, Global.HistogramDoubleValue1);//真正畫圖，雖然是2D但只會傳1D指標
                        }
                        else
                        {
                            Global.HitogramTotalCount[0] = 0;
                        }
                    }
                }
                // Runs on every path without an exception, including nonzero modes, so the box
                // always reflects HitogramTotalCount[0] as it stands after this call.
                HisTotalCount1TextBox.Text = Global.HitogramTotalCount[0].ToString(new System.Globalization.CultureInfo("en-US"));
            }
            catch (Exception ex)
            {
                // Same language-dependent caption choice as the other error handlers.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Same procedure as UpdateHistogramData1 for histogram 2: slot 1 of the Global arrays,
        /// HistogramBufferArray2, HistogramCenterValue2, UpdateHistogramXRange2 and
        /// HistogramScatterPlot2. The live branch reads the circular buffer from
        /// GraphDisplayBuffer_OutPtr[1]; the log-view branch reads the current page from index 0.
        /// </summary>
        private void UpdateHistogramData2(int mode)
        {
            int SampleCount = 0, tempidnex = 0;
            try
            {
                if (mode == 0)
                {
                    // Flag for slot 1 clear means live data from graph 2's circular display
                    // buffer.
                    if (!Global.DataLogViewDisplayFlag[1])
                    {
                        if (Global.ScanSweepTotalCount[1] > 1)//有點數才做
                        {
                            SampleCount = (int)Global.ScanSweepTotalCount[1];
                            // Clamp to the slot 1 buffer length so indices stay inside one ring's
                            // worth of samples.
                            if (SampleCount >= Global.GraphDisplayBufferSize[1])
                            {
                                SampleCount = Global.GraphDisplayBufferSize[1];
                            }
                            Global.HitogramTotalCount[1] = SampleCount;
                            double[] tempArray = new double[SampleCount];
                            for (int i = 0; i < SampleCount; i++)  //get trace graph data value
                            {
                                // Wraps once past the end of the slot 1 ring, as in
                                // UpdateHistogramData1.
                                tempidnex = i + Global.GraphDisplayBuffer_OutPtr[1];
                                if (tempidnex >= Global.GraphDisplayBufferSize[1])
                                {
                                    tempidnex -= Global.GraphDisplayBufferSize[1];
                                }
                                tempArray[i] = Global.HistogramBufferArray2[Global.HistogramChannelIndex[1], tempidnex];

                            }
                            // Bounds for the slot 1 histogram; an all-equal sample set is widened
                            // by one below.
                            Global.HistogramMinValue[1] = NationalInstruments.Analysis.Math.ArrayOperation.GetMin(tempArray);
                            Global.HistogramMaxValue[1] = NationalInstruments.Analysis.Math.ArrayOperation.GetMax(tempArray);
                            //若最大以及最小值相同會出錯，所以若相同強制加一
                            if (Global.HistogramMinValue[1] == Global.HistogramMaxValue[1])
                            {
                                Global.HistogramMaxValue[1] = Global.HistogramMinValue[1] + 1;
                            }
                            // Writes new counts and replaces Global.HistogramCenterValue2, which
                            // UpdateHistogramXRange2 reads on the next line.
                            Global.HistogramValue2 = NationalInstruments.Analysis.Math.Statistics.Histogram(tempArray, Global.HistogramMinValue[1], Global.HistogramMaxValue[1], Global.HistogramBinsNumber[1], out Global.HistogramCenterValue2);
                            UpdateHistogramXRange2(true);
                            Global.HistogramDoubleValue2 = (double[])NationalInstruments.DataConverter.Convert(Global.HistogramValue2, typeof(double[]));//轉成雙精度
                            HistogramScatterPlot2.PlotXY(Global.HistogramCenterValue2, Global.HistogramDoubleValue2);//真正畫圖，雖然是2D但只會傳1D指標
                        }
                        else
                        {
                            // Fewer than two sweeps: count for slot 1 becomes 0 and the plot is
                            // left as it was.
                            Global.HitogramTotalCount[1] = 0;
                        }
                    }
                    else
                    {
                        if ((int)Global.DataLogViewDataCount[1] > 1)//有點數才做
                        {
                            // Page reading starts at index 0, so with SampleCount clamped to the
                            // page size the wrap correction never applies.
                            GraphDataBufferArray_OutPtr[1] = 0;
                            SampleCount = (int)Global.DataLogViewDataCount[1];
                            // Clamp to the slot 1 page maximum.
                            if (SampleCount >= (int)Global.DataLogViewOncePageMaxNumber[1])
                            {
                                SampleCount = (int)Global.DataLogViewOncePageMaxNumber[1];
                            }
                            Global.HitogramTotalCount[1] = SampleCount;
                            double[] tempArray = new double[SampleCount];
                            for (int i = 0; i < SampleCount; i++)  //get trace graph data value
                            {
                                tempidnex = i + (int)GraphDataBufferArray_OutPtr[1];
                                if (tempidnex >= (int)Global.DataLogViewOncePageMaxNumber[1])
                                {
                                    tempidnex -= (int)Global.DataLogViewOncePageMaxNumber[1];
                                }
                                tempArray[i] = Global.HistogramBufferArray2[Global.HistogramChannelIndex[1], tempidnex];
                            }
                            Global.HistogramMinValue[1] = NationalInstruments.Analysis.Math.ArrayOperation.GetMin(tempArray);
                            Global.HistogramMaxValue[1] = NationalInstruments.Analysis.Math.ArrayOperation.GetMax(tempArray);
                            //若最大以及最小值相同會出錯，所以若相同強制加一
                            if (Global.HistogramMinValue[1] == Global.HistogramMaxValue[1])
                            {
                                Global.HistogramMaxValue[1] = Global.HistogramMinValue[1] + 1;
                            }
                            // Same binning and range update as the live branch, now over the page
                            // samples.
                            Global.HistogramValue2 = NationalInstruments.Analysis.Math.Statistics.Histogram(tempArray, Global.HistogramMinValue[1], Global.HistogramMaxValue[1], Global.HistogramBinsNumber[1], out Global.HistogramCenterValue2);
                            UpdateHistogramXRange2(true);
                            Global.HistogramDoubleValue2 = (double[])NationalInstruments.DataConverter.Convert(Global.HistogramValue2, typeof(double[]));//轉成雙精度
                            HistogramScatterPlot2.PlotXY(Global.HistogramCenterValue2, Global.HistogramDoubleValue2);//真正畫圖，雖然是2D但只會傳1D指標
                        }
                        else
                        {
                            Global.HitogramTotalCount[1] = 0;
                        }
                    }
                }
                // Shows the slot 1 count with en-US formatting on every path that completes
                // without an exception.
                HisTotalCount2TextBox.Text = Global.HitogramTotalCount[1].ToString(new System.Globalization.CultureInfo("en-US"));
            }
            catch (Exception ex)
            {
                // Same language-dependent caption choice as the other error handlers.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // Runs only after the modal error box is closed, calling FormTopMost with true and
                // then false.
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

    }
}
