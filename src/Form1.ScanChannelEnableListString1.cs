/*
 * Builds histograms for the third and fourth graph sets (array index 2 and 3) and rebuilds every
 * channel list that the scan page of the first acquisition card (index 0) shows. Both histogram
 * methods read samples either from the live ring buffer or from the current data-log view page,
 * depending on that set's view flag. Both put the bin range in Global.HistogramMinValue/MaxValue,
 * compute the counts, plot counts against bin centers and show the sample count.
 * ScanChannelEnableListString1 walks slots 1 to 4 in the same order each time it builds a list:
 * the enabled-channel names, the list of slot 1–3 channels for slot-4 computed channels, the combo
 * boxes, the trend-chart plots and the trend display table. Because all of these follow that one
 * order, index i means the same channel in each of them.
 */
#region Using directives

using System;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using NationalInstruments;
using NationalInstruments.Analysis.Math;

using NationalInstruments.VisaNS;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;




using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;




using System.Net.Sockets;

#endregion

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {

        #region DataLog
        #endregion DataLog

        #region Timing

        #endregion Timing

        #region Histogram

        #region All_Histogram_Function_Code
        /// <summary>
        /// Only mode 0 computes a histogram. For any other mode the method just rewrites the count
        /// text box with the count already stored in Global.HitogramTotalCount[2].
        /// </summary>
        private void UpdateHistogramData3(int mode)
        {
            // Stays 0 when fewer than two samples exist. The else branches then store 0, and that
            // is the value the text box shows.
            int count = 0;
            int ptr1 = 0;

            try
            {
                if (mode == 0)
                {
                    // False means live scanning, so samples come from the ring buffer that starts
                    // at GraphDisplayBuffer_OutPtr[2]. True means a logged page is being viewed,
                    // so samples come from the start of that page.
                    if (Global.DataLogViewDisplayFlag[2] == false)
                    {
                        // The histogram needs at least two samples. With 0 or 1 sweep the plot is
                        // left as it was and only the displayed count drops to 0.
                        if (Global.ScanSweepTotalCount[2] > 1)
                        {
                            count = (int)Global.ScanSweepTotalCount[2];
                            // Limits the count to the ring capacity. Once the buffer has wrapped,
                            // only the newest GraphDisplayBufferSize[2] samples still exist. For
                            // example, 5000 sweeps with a buffer size of 1000 gives count 1000.
                            if (count >= Global.GraphDisplayBufferSize[2])
                            {
                                count = (int)Global.GraphDisplayBufferSize[2];
                            }
                            Global.HitogramTotalCount[2] = count;

                            double[] data = new double[count];

                            for (int m = 0; m < count; m++)
                            {
                                // Reads from the oldest sample forward. A single subtraction is
                                // enough to wrap, as long as OutPtr is below the buffer size: m is
                                // below count, count is at most the size, so ptr1 stays below
                                // twice the size. Example: size 1000 and OutPtr 950 give m=60 →
                                // 1010 → 10.
                                ptr1 = m + (int)Global.GraphDisplayBuffer_OutPtr[2];
                                if (ptr1 >= Global.GraphDisplayBufferSize[2])
                                {
                                    ptr1 -= Global.GraphDisplayBufferSize[2];
                                }
                                // HistogramChannelIndex[2] picks the row for the channel chosen in
                                // the combo box, and ptr1 picks the column (the sample position).
                                data[m] = (double)Global.HistogramBufferArray3[Global.HistogramChannelIndex[2], ptr1];
                            }

                            // The histogram range is the exact data span, so the smallest and
                            // largest samples fall into the first and last bins.
                            Global.HistogramMinValue[2] = NationalInstruments.Analysis.Math.ArrayOperation.GetMin(data);//Get the Min of Data Array
                            Global.HistogramMaxValue[2] = NationalInstruments.Analysis.Math.ArrayOperation.GetMax(data);//Get the Max of Data Array

                            // If every sample has the same value, the range would be empty.
                            // Widening it by one unit gives the histogram a valid interval: all
                            // samples at 5.0 give the range [5, 6].
                            if (Global.HistogramMinValue[2] == Global.HistogramMaxValue[2])
                            {
                                Global.HistogramMaxValue[2] = Global.HistogramMinValue[2] + 1;
                            }

                            // Splits [min, max] into HistogramBinsNumber[2] equal bins. It returns
                            // the count per bin and writes each bin's center value into
                            // HistogramCenterValue3, which later becomes the X data of the plot.
                            Global.HistogramValue3 = NationalInstruments.Analysis.Math.Statistics.Histogram(data, Global.HistogramMinValue[2], Global.HistogramMaxValue[2], Global.HistogramBinsNumber[2], out Global.HistogramCenterValue3);
                            // Runs after the new bin centers and min/max are stored, so the axis
                            // update sees the values from this pass.
                            UpdateHistogramXRange3(true);
                            // The counts are converted to double[] because PlotXY takes matching
                            // double arrays for X and Y.
                            Global.HistogramDoubleValue3 = (double[])DataConverter.Convert(Global.HistogramValue3, typeof(double[]));

                            HistogramScatterPlot3.PlotXY(Global.HistogramCenterValue3, Global.HistogramDoubleValue3);
                        }
                        else
                        {
                            // Makes sure the text box below shows 0 instead of a count left over
                            // from an earlier run.
                            Global.HitogramTotalCount[2] = 0;
                        }
                    }
                    else
                    {
                        // Data-log view: the histogram covers the samples of the page on screen,
                        // capped at the page size.
                        if ((int)Global.DataLogViewDataCount[2] > 1)
                        {
                            // The page data is stored from index 0, so the read pointer is reset
                            // there before copying.
                            GraphDataBufferArray_OutPtr[2] = 0;

                            count = (int)Global.DataLogViewDataCount[2];
                            // Example: 3000 logged points with a page maximum of 500 give count
                            // 500, so only the first page's worth of samples is used.
                            if (count >= Global.DataLogViewOncePageMaxNumber[2])
                            {
                                count = (int)Global.DataLogViewOncePageMaxNumber[2];
                            }
                            Global.HitogramTotalCount[2] = count;

                            double[] data = new double[count];

                            for (int m = 0; m < count; m++)
                            {
                                // ptr1 equals m here, because the pointer was just set to 0. The
                                // samples are read in page order from the same buffer that the
                                // live branch uses.
                                ptr1 = m + (int)GraphDataBufferArray_OutPtr[2];
                                if (ptr1 >= Global.DataLogViewOncePageMaxNumber[2])
                                {
                                    ptr1 -= (int)Global.DataLogViewOncePageMaxNumber[2];
                                }
                                data[m] = (double)Global.HistogramBufferArray3[Global.HistogramChannelIndex[2], ptr1];
                            }

                            // Same steps as the live branch: range from the data, widened by 1 if
                            // the data is flat, then histogram, axis update, conversion and plot.
                            Global.HistogramMinValue[2] = NationalInstruments.Analysis.Math.ArrayOperation.GetMin(data);//Get the Min of Data Array
                            Global.HistogramMaxValue[2] = NationalInstruments.Analysis.Math.ArrayOperation.GetMax(data);//Get the Max of Data Array

                            if (Global.HistogramMinValue[2] == Global.HistogramMaxValue[2])
                            {
                                Global.HistogramMaxValue[2] = Global.HistogramMinValue[2] + 1;
                            }

                            Global.HistogramValue3 = NationalInstruments.Analysis.Math.Statistics.Histogram(data, Global.HistogramMinValue[2], Global.HistogramMaxValue[2], Global.HistogramBinsNumber[2], out Global.HistogramCenterValue3);
                            UpdateHistogramXRange3(true);
                            Global.HistogramDoubleValue3 = (double[])DataConverter.Convert(Global.HistogramValue3, typeof(double[]));

                            HistogramScatterPlot3.PlotXY(Global.HistogramCenterValue3, Global.HistogramDoubleValue3);
                        }
                        else
                        {
                            Global.HitogramTotalCount[2] = 0;
                        }
                    }
                }

                // The count is always formatted with en-US culture, so the text does not change
                // with the machine's regional settings.
                HisTotalCount3TextBox.Text = Convert.ToString(Global.HitogramTotalCount[2], new CultureInfo("en-US"));
            }
            catch (System.Exception ex)
            {
                // Languare picks the caption language: 1 and 2 show the word for error in two
                // Chinese scripts, and 0 or any other value shows "ERROR". ex.Message itself is
                // shown unchanged.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // Invoke runs FormTopMost on the form's UI thread and waits for it to finish, so
                // the true call always completes before the false call.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Same steps as UpdateHistogramData3, but for index 3. It uses HistogramBufferArray4,
        /// HistogramValue4/CenterValue4, UpdateHistogramXRange4, HistogramScatterPlot4 and
        /// HisTotalCount4TextBox. A change to either method usually has to be made in both.
        /// </summary>
        private void UpdateHistogramData4(int mode)
        {
            int count = 0;
            int ptr1 = 0;

            try
            {
                if (mode == 0)
                {
                    // Live ring buffer versus data-log page, decided by DataLogViewDisplayFlag[3].
                    if (Global.DataLogViewDisplayFlag[3] == false)
                    {
                        if (Global.ScanSweepTotalCount[3] > 1)
                        {
                            // Limited to GraphDisplayBufferSize[3], just as the index-2 version
                            // limits its count.
                            count = (int)Global.ScanSweepTotalCount[3];
                            if (count >= Global.GraphDisplayBufferSize[3])
                            {
                                count = (int)Global.GraphDisplayBufferSize[3];
                            }
                            Global.HitogramTotalCount[3] = count;

                            double[] data = new double[count];

                            for (int m = 0; m < count; m++)
                            {
                                // Oldest-first read with one wrap. It is correct while
                                // GraphDisplayBuffer_OutPtr[3] is below the buffer size.
                                ptr1 = m + (int)Global.GraphDisplayBuffer_OutPtr[3];
                                if (ptr1 >= Global.GraphDisplayBufferSize[3])
                                {
                                    ptr1 -= Global.GraphDisplayBufferSize[3];
                                }
                                data[m] = (double)Global.HistogramBufferArray4[Global.HistogramChannelIndex[3], ptr1];
                            }

                            Global.HistogramMinValue[3] = NationalInstruments.Analysis.Math.ArrayOperation.GetMin(data);//Get the Min of Data Array
                            Global.HistogramMaxValue[3] = NationalInstruments.Analysis.Math.ArrayOperation.GetMax(data);//Get the Max of Data Array

                            // Flat data is widened by 1 so the histogram interval is not empty.
                            if (Global.HistogramMinValue[3] == Global.HistogramMaxValue[3])
                            {
                                Global.HistogramMaxValue[3] = Global.HistogramMinValue[3] + 1;
                            }

                            Global.HistogramValue4 = NationalInstruments.Analysis.Math.Statistics.Histogram(data, Global.HistogramMinValue[3], Global.HistogramMaxValue[3], Global.HistogramBinsNumber[3], out Global.HistogramCenterValue4);
                            UpdateHistogramXRange4(true);
                            Global.HistogramDoubleValue4 = (double[])DataConverter.Convert(Global.HistogramValue4, typeof(double[]));

                            HistogramScatterPlot4.PlotXY(Global.HistogramCenterValue4, Global.HistogramDoubleValue4);
                        }
                        else
                        {
                            Global.HitogramTotalCount[3] = 0;
                        }
                    }
                    else
                    {
                        if ((int)Global.DataLogViewDataCount[3] > 1)
                        {
                            // The page is read from index 0.
                            GraphDataBufferArray_OutPtr[3] = 0;

                            count = (int)Global.DataLogViewDataCount[3];
                            if (count >= Global.DataLogViewOncePageMaxNumber[3])
                            {
                                count = (int)Global.DataLogViewOncePageMaxNumber[3];
                            }
                            Global.HitogramTotalCount[3] = count;

                            double[] data = new double[count];

                            for (int m = 0; m < count; m++)
                            {
                                ptr1 = m + (int)GraphDataBufferArray_OutPtr[3];
                                if (ptr1 >= Global.DataLogViewOncePageMaxNumber[3])
                                {
                                    ptr1 -= (int)Global.DataLogViewOncePageMaxNumber[3];
                                }
                                data[m] = (double)Global.HistogramBufferArray4[Global.HistogramChannelIndex[3], ptr1];
                            }

                            Global.HistogramMinValue[3] = NationalInstruments.Analysis.Math.ArrayOperation.GetMin(data);//Get the Min of Data Array
                            Global.HistogramMaxValue[3] = NationalInstruments.Analysis.Math.ArrayOperation.GetMax(data);//Get the Max of Data Array

                            // A flat page is widened by 1, like the live branch.
                            if (Global.HistogramMinValue[3] == Global.HistogramMaxValue[3])
                            {
                                Global.HistogramMaxValue[3] = Global.HistogramMinValue[3] + 1;
                            }

                            Global.HistogramValue4 = NationalInstruments.Analysis.Math.Statistics.Histogram(data, Global.HistogramMinValue[3], Global.HistogramMaxValue[3], Global.HistogramBinsNumber[3], out Global.HistogramCenterValue4);
                            UpdateHistogramXRange4(true);
                            Global.HistogramDoubleValue4 = (double[])DataConverter.Convert(Global.HistogramValue4, typeof(double[]));

                            HistogramScatterPlot4.PlotXY(Global.HistogramCenterValue4, Global.HistogramDoubleValue4);
                        }
                        else
                        {
                            Global.HitogramTotalCount[3] = 0;
                        }
                    }
                }

                // Runs for every mode, after either branch or when mode is not 0.
                HisTotalCount4TextBox.Text = Convert.ToString(Global.HitogramTotalCount[3], new CultureInfo("en-US"));
            }
            catch (System.Exception ex)
            {
                // Error caption chosen by language, the same as in UpdateHistogramData3.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        #endregion //All_Histogram_Function_Code

        #endregion //Histogram




        //*************************************************页面控制分割线**************************************************

        #region 扫描页面中设置显示通道
        private void ScanChannelEnableListString1(bool init)
        {

            int m1;
            int m2, n1, n2;

            int n1i, n1j;

            int m3, m4, m5, m6;

            int bi, bj, bk, bl;
            string bb;
            string bc;
            string bd;

            int m9;

            WaveformPlot[] plot;

            #region 采集卡1
            // The counters and both cursor indexes are reset first. Every list below is rebuilt
            // from scratch, and index 0 is always a valid selection for the combo boxes filled
            // later.
            Global.ScanChannelEnableListStringCount[0] = 0;//扫描通道
            Global.GraphPriXCursorChannelIndex[0] = 0;//光标时间基准索引--初始化为第一个通道
            Global.GraphSecXCursorChannelIndex[0] = 0;//光标时间基准索引--初始化为第一个通道
            try
            {
                // ComputerList collects only the enabled channels of slots 1–3, in slot order.
                // Slot-4 channels take their selectable inputs from this list.
                Global.ComputerListTotalCount[0] = 0;
                for (m1 = 0; m1 < Global.ScanSlot1TotalChannel[0]; m1++)
                {
                    if (Global.ScanSlot1ChannelParameter[0, m1].CH_On == true)
                    {
                        // Post-increment: the name goes into the current free position, and the
                        // count then moves to the next one.
                        Global.ScanChannelEnableListString[0, Global.ScanChannelEnableListStringCount[0]++] = Global.ScanSlot1ChannelParameter[0, m1].CardNumberStr;

                        // New entries start unselected. A slot-4 channel's own choices are applied
                        // later, while parameters are being loaded.
                        Global.ComputerList[0, Global.ComputerListTotalCount[0]].Enable = false;
                        Global.ComputerList[0, Global.ComputerListTotalCount[0]].Channel = Global.ScanSlot1ChannelParameter[0, m1].CardNumberStr;
                        Global.ComputerList[0, Global.ComputerListTotalCount[0]++].Function = Global.ScanSlot1ChannelParameter[0, m1].FunctionStr;
                    }
                }

                // Slot 2 is appended after slot 1, so list positions follow the order slot 1, slot
                // 2, slot 3.
                for (m2 = 0; m2 < Global.ScanSlot2TotalChannel[0]; m2++)
                {
                    if (Global.ScanSlot2ChannelParameter[0, m2].CH_On == true)
                    {
                        Global.ScanChannelEnableListString[0, Global.ScanChannelEnableListStringCount[0]++] = Global.ScanSlot2ChannelParameter[0, m2].CardNumberStr;

                        Global.ComputerList[0, Global.ComputerListTotalCount[0]].Enable = false;
                        Global.ComputerList[0, Global.ComputerListTotalCount[0]].Channel = Global.ScanSlot2ChannelParameter[0, m2].CardNumberStr;
                        Global.ComputerList[0, Global.ComputerListTotalCount[0]++].Function = Global.ScanSlot2ChannelParameter[0, m2].FunctionStr;
                    }
                }

                for (n1 = 0; n1 < Global.ScanSlot3TotalChannel[0]; n1++)
                {
                    if (Global.ScanSlot3ChannelParameter[0, n1].CH_On == true)
                    {
                        Global.ScanChannelEnableListString[0, Global.ScanChannelEnableListStringCount[0]++] = Global.ScanSlot3ChannelParameter[0, n1].CardNumberStr;

                        Global.ComputerList[0, Global.ComputerListTotalCount[0]].Enable = false;
                        Global.ComputerList[0, Global.ComputerListTotalCount[0]].Channel = Global.ScanSlot3ChannelParameter[0, n1].CardNumberStr;
                        Global.ComputerList[0, Global.ComputerListTotalCount[0]++].Function = Global.ScanSlot3ChannelParameter[0, n1].FunctionStr;
                    }
                }
                // Slot 4 is handled last. Its channels are not added to ComputerList; they only
                // read it. Each slot-4 channel's selection list is then reset or restored against
                // the ComputerList built above.
                for (n2 = 0; n2 < Global.ScanSlot4TotalChannel[0]; n2++)
                {
                    // Resets a slot-4 channel's selection when the number of enabled slot 1–3
                    // channels no longer matches the count it stored. This happens only outside a
                    // parameter load and only for channels marked Init. Example: a stored count of
                    // 6 and 5 enabled channels now clears the selection.
                    if (Global.ComputerListTotalCount[0] != Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.ChannelSelectListCount && Global.LoadParameterFlag == false && Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.Init == true)
                    {
                        // The stored count goes to 0. The next pass will reset again unless the
                        // stored count is set elsewhere to the new ComputerList count.
                        Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.ChannelSelectListCount = 0;
                        for (bi = 0; bi < 140; bi++)
                        {
                            // Both inputs fall back to the first available channel. Its name is
                            // parsed as an integer, so a non-numeric name throws and the catch
                            // below shows the error.
                            Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.ChannelA = Convert.ToInt32(Global.ComputerList[0, 0].Channel, new CultureInfo("en-US"));
                            Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.ChannelB = Convert.ToInt32(Global.ComputerList[0, 0].Channel, new CultureInfo("en-US"));

                            Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.ChannelAStr = Global.ComputerList[0, 0].Channel;
                            Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.ChannelBStr = Global.ComputerList[0, 0].Channel;



                            // All 140 fixed entries are cleared. Entries past the current channel
                            // count are reset as well, so no stale selections are left.
                            Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.ChannelSelectList[bi].Enable = false;
                            Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.ChannelSelectList[bi].Function = "";
                            Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.ChannelSelectList[bi].Channel = "";
                        }
                    }
                    else if (Global.LoadParameterFlag == true && Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.ChannelSelectListCount == Global.ComputerListTotalCount[0])
                    {
                        // During a parameter load with matching counts, all 140 ComputerList
                        // entries are taken as the selection list, all still unselected. Saved
                        // selections are then reapplied below.
                        for (bi = 0; bi < 140; bi++)
                        {
                            Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.ChannelSelectList[bi] = Global.ComputerList[0, bi];
                        }
                        // Each saved slot-1 channel number is turned into its en-US text and
                        // compared with the entries' channel names. Every entry with the same name
                        // is enabled, because the inner loop does not stop at the first match.
                        if (Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.Slot1ChannelSelectCount > 0)
                        {
                            for (bi = 0; bi < Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.Slot1ChannelSelectCount; bi++)
                            {
                                // Example: a saved value of 5 becomes "5", which enables each
                                // entry whose Channel is exactly "5". A differently formatted
                                // name, such as one with leading zeros, would not match.
                                bb = Convert.ToString(Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.Slot1ChannelSelect[bi], new CultureInfo("en-US"));
                                for (bj = 0; bj < 140; bj++)
                                {
                                    if (Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.ChannelSelectList[bj].Channel == bb)
                                    {
                                        Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.ChannelSelectList[bj].Enable = true;
                                    }
                                }
                            }
                        }
                        // Saved slot-2 selections are reapplied the same way, by exact text match
                        // over all 140 entries.
                        if (Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.Slot2ChannelSelectCount > 0)
                        {
                            for (bj = 0; bj < Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.Slot2ChannelSelectCount; bj++)
                            {
                                bc = Convert.ToString(Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.Slot2ChannelSelect[bj], new CultureInfo("en-US"));
                                for (bk = 0; bk < 140; bk++)
                                {
                                    if (Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.ChannelSelectList[bk].Channel == bc)
                                    {
                                        Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.ChannelSelectList[bk].Enable = true;
                                    }
                                }
                            }
                        }
                        // Saved slot-3 selections are reapplied the same way. Entries enabled by
                        // the slot-1 or slot-2 passes stay enabled.
                        if (Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.Slot3ChannelSelectCount > 0)
                        {
                            for (bk = 0; bk < Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.Slot3ChannelSelectCount; bk++)
                            {
                                bd = Convert.ToString(Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.Slot3ChannelSelect[bk], new CultureInfo("en-US"));
                                for (bl = 0; bl < 140; bl++)
                                {
                                    if (Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.ChannelSelectList[bl].Channel == bd)
                                    {
                                        Global.ScanSlot4ChannelParameter[0, n2].ComputerCHPara.ChannelSelectList[bl].Enable = true;
                                    }
                                }
                            }
                        }
                    }

                    // Enabled slot-4 channels are added to the scan list after slots 1–3, which
                    // matches the order used for the trend chart below.
                    if (Global.ScanSlot4ChannelParameter[0, n2].CH_On == true)
                    {
                        Global.ScanChannelEnableListString[0, Global.ScanChannelEnableListStringCount[0]++] = Global.ScanSlot4ChannelParameter[0, n2].CardNumberStr;
                    }
                }

                // All three combo boxes are cleared and refilled from the same list, so an index
                // means the same channel in each of them.
                HistogramChannel1ComboBox.Items.Clear();
                PriCursorChannel1ComboBox.Items.Clear();
                SecCursorChannel1ComboBox.Items.Clear();
                // With no enabled channels the boxes get the single item "NONE". This keeps
                // SelectedIndex 0 valid and the combos are never left empty.
                if (Global.ScanChannelEnableListStringCount[0] > 0)
                {
                    for (n1i = 0; n1i < Global.ScanChannelEnableListStringCount[0]; n1i++)
                    {
                        HistogramChannel1ComboBox.Items.Add(Global.ScanChannelEnableListString[0, n1i]);//直方图
                        PriCursorChannel1ComboBox.Items.Add(Global.ScanChannelEnableListString[0, n1i]);//主游标选择通道
                        SecCursorChannel1ComboBox.Items.Add(Global.ScanChannelEnableListString[0, n1i]);//副游标选择通道
                    }
                    // Selections are reset only on initialization. Otherwise the refilled boxes
                    // are left without a selection.
                    if (init == true)//初始化
                    {
                        HistogramChannel1ComboBox.SelectedIndex = (int)Global.GraphPriXCursorChannelIndex[0];
                        PriCursorChannel1ComboBox.SelectedIndex = (int)Global.GraphPriXCursorChannelIndex[0];
                        SecCursorChannel1ComboBox.SelectedIndex = (int)Global.GraphSecXCursorChannelIndex[0];
                    }
                }
                else
                {
                    HistogramChannel1ComboBox.Items.Add("NONE");//直方图
                    PriCursorChannel1ComboBox.Items.Add("NONE");//主游标选择通道
                    SecCursorChannel1ComboBox.Items.Add("NONE");//副游标选择通道
                    // Selection is set here whatever the value of init. Both indexes were reset to
                    // 0 above, and 0 is the "NONE" item.
                    HistogramChannel1ComboBox.SelectedIndex = (int)Global.GraphPriXCursorChannelIndex[0];
                    PriCursorChannel1ComboBox.SelectedIndex = (int)Global.GraphPriXCursorChannelIndex[0];
                    SecCursorChannel1ComboBox.SelectedIndex = (int)Global.GraphSecXCursorChannelIndex[0];
                }

                // The caption is built from the histogram combo's current text, so it reflects the
                // selection made above.
                this.scatterGraph1.Caption = "CH " + HistogramChannel1ComboBox.Text;



                UpdateSlotPageText1(1);
                UpdateSlotPageText1(2);
                UpdateSlotPageText1(3);
                UpdateSlotPageText1(4);

                #region Trend Chart
                // Old plots are removed, and one plot per enabled channel is created in list
                // order.
                waveformGraph1.Plots.Clear();

                //配置Plot
                plot = new WaveformPlot[Global.ScanChannelEnableListStringCount[0]];
                // The number of plots equals ScanChannelEnableListStringCount[0]. With no enabled
                // channels the array is empty and no plot is added.
                for (n1i = 0; n1i < Global.ScanChannelEnableListStringCount[0]; n1i++)
                {
                    plot[n1i] = new NationalInstruments.UI.WaveformPlot();
                    plot[n1i].LineStep = NationalInstruments.UI.LineStep.Segmented;
                    // Each plot keeps as many points as the display ring buffer holds, so the
                    // chart history matches the buffer that the histogram reads.
                    plot[n1i].HistoryCapacity = Convert.ToInt32(Global.GraphDisplayBufferSize[0]);
                    waveformGraph1.Plots.Add(plot[n1i]);
                }

                //配置Plot的颜色
                for (n1j = 0; n1j < Global.ScanChannelEnableListStringCount[0]; n1j++)
                {
                    // Colors are assigned by list position. Plot n1j takes the color in row 0 at
                    // index n1j of the color table, so that table needs at least as many entries
                    // as there are enabled channels.
                    waveformGraph1.Plots[n1j].LineColor = Global.TrendChartLineColorArray[0, n1j];//波形颜色
                }
                #endregion
                // The trend display table is rebuilt with the same slot 1–4 order and the same
                // CH_On test that built the plot list. Entry k therefore describes plot k.
                Global.TrendChartChannelDisplayTotalCount[0] = 0;
                // This flag is raised before the rebuild. An exception further down leaves it set
                // even though the table is incomplete.
                Global.FileExportChannelisChangeFlag[0] = true;
                // Each enabled slot-1 channel gets one display entry holding its channel name,
                // function and label, all marked enabled.
                for (m3 = 0; m3 < Global.ScanSlot1TotalChannel[0]; m3++)
                {
                    if (Global.ScanSlot1ChannelParameter[0, m3].CH_On == true)
                    {
                        Global.TrendChartChannelDisplay[0, Global.TrendChartChannelDisplayTotalCount[0]].Enable = true;
                        Global.TrendChartChannelDisplay[0, Global.TrendChartChannelDisplayTotalCount[0]].Channel = Global.ScanSlot1ChannelParameter[0, m3].CardNumberStr;
                        Global.TrendChartChannelDisplay[0, Global.TrendChartChannelDisplayTotalCount[0]].Function = Global.ScanSlot1ChannelParameter[0, m3].FunctionStr;
                        Global.TrendChartChannelDisplay[0, Global.TrendChartChannelDisplayTotalCount[0]++].Label = Global.ScanSlot1ChannelParameter[0, m3].Label;
                    }
                }
                for (m4 = 0; m4 < Global.ScanSlot2TotalChannel[0]; m4++)
                {
                    if (Global.ScanSlot2ChannelParameter[0, m4].CH_On == true)
                    {
                        Global.TrendChartChannelDisplay[0, Global.TrendChartChannelDisplayTotalCount[0]].Enable = true;
                        Global.TrendChartChannelDisplay[0, Global.TrendChartChannelDisplayTotalCount[0]].Channel = Global.ScanSlot2ChannelParameter[0, m4].CardNumberStr;
                        Global.TrendChartChannelDisplay[0, Global.TrendChartChannelDisplayTotalCount[0]].Function = Global.ScanSlot2ChannelParameter[0, m4].FunctionStr;
                        Global.TrendChartChannelDisplay[0, Global.TrendChartChannelDisplayTotalCount[0]++].Label = Global.ScanSlot2ChannelParameter[0, m4].Label;
                    }
                }
                for (m5 = 0; m5 < Global.ScanSlot3TotalChannel[0]; m5++)
                {
                    if (Global.ScanSlot3ChannelParameter[0, m5].CH_On == true)
                    {
                        Global.TrendChartChannelDisplay[0, Global.TrendChartChannelDisplayTotalCount[0]].Enable = true;
                        Global.TrendChartChannelDisplay[0, Global.TrendChartChannelDisplayTotalCount[0]].Channel = Global.ScanSlot3ChannelParameter[0, m5].CardNumberStr;
                        Global.TrendChartChannelDisplay[0, Global.TrendChartChannelDisplayTotalCount[0]].Function = Global.ScanSlot3ChannelParameter[0, m5].FunctionStr;
                        Global.TrendChartChannelDisplay[0, Global.TrendChartChannelDisplayTotalCount[0]++].Label = Global.ScanSlot3ChannelParameter[0, m5].Label;
                    }
                }
                for (m6 = 0; m6 < Global.ScanSlot4TotalChannel[0]; m6++)
                {
                    if (Global.ScanSlot4ChannelParameter[0, m6].CH_On == true)
                    {
                        Global.TrendChartChannelDisplay[0, Global.TrendChartChannelDisplayTotalCount[0]].Enable = true;
                        Global.TrendChartChannelDisplay[0, Global.TrendChartChannelDisplayTotalCount[0]].Channel = Global.ScanSlot4ChannelParameter[0, m6].CardNumberStr;
                        Global.TrendChartChannelDisplay[0, Global.TrendChartChannelDisplayTotalCount[0]].Function = Global.ScanSlot4ChannelParameter[0, m6].FunctionStr;
                        Global.TrendChartChannelDisplay[0, Global.TrendChartChannelDisplayTotalCount[0]++].Label = Global.ScanSlot4ChannelParameter[0, m6].Label;
                    }
                }

                // Copies each plot's color back into its display entry. This is safe because both
                // lists have the same count and order.
                for (m9 = 0; m9 < Global.TrendChartChannelDisplayTotalCount[0]; m9++)
                {
                    Global.TrendChartChannelDisplay[0, m9].LineColor = waveformGraph1.Plots[m9].LineColor;
                }
                // Raised last, so it is set only once the display table and its colors are
                // complete. If anything above throws, it stays unset.
                Global.TrendChartInfoWindowRefreshFlag[0] = true;
            }
            catch (System.Exception ex)
            {
                // Same language-based error caption as the histogram methods.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // The params overload of Invoke wraps the single bool argument, so these two calls
                // behave like the array form used in the histogram methods.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
            #endregion
        }
        #endregion 扫描页面中设置显示通道
    }
}
