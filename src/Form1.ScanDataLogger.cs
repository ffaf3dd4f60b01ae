/*
 * Runs one data-logging job for connection slot 0. It resets counters and buffers, disables view
 * tools through Control.Invoke, then uses SCPI over the VISA session to set the trigger interval,
 * a trigger source chosen by the start mode and a trigger count chosen by the end mode. A loop
 * runs while ScanStartFlag is set and ScanWaitStopFlag is clear. When paused, it polls the monitor
 * channel and the start condition. When running, it fetches whole sweeps (random ones in demo
 * mode), parses readings, updates statistics, alarms, graph buffers, grid and log file, and checks
 * the end condition. Cleanup aborts the scan, closes the file, reports ScanStopMode and re-enables
 * the tools.
 */
using System;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using NationalInstruments.VisaNS;
using NationalInstruments.UI;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        //-------------------------------------------
        //Start Job
        private void StartJob1(object isthread)
        {
            // The reply strings are reused for every query. On the R? path, rspstr is cut down to
            // the block payload and then grows by one comma per parsed reading, so it must not be
            // reused for another query until the sweep loop for that reply has finished.
            string rspstr = null;
            string rspstr1 = null;
            string cmdstring = null;
            // string_temp1 holds the current comma field or channel number, string_temp2 the value
            // text of a reading, string_temp3 its relative time text, string_temp4 the demo unit
            // and string_temp5 the demo alarm text. When a field is not found, its variable keeps
            // the previous reading's text.
            string string_temp1 = null;
            string string_temp2 = null;
            string string_temp3 = null;
            string string_temp4 = null;
            string string_temp5 = null;
            // displaystring1 to displaystring4 hold formatted value and statistics texts, and
            // displaystring2 also briefly holds the unit split from a reading. displaystring5 to
            // displaystring14 hold the fields of the nine-field reply layout, and displaystring12
            // becomes the channel echoed by the instrument or the text Error.
            string displaystring1 = null;
            string displaystring2 = null;
            string displaystring3 = null;
            string displaystring4 = null;
            string displaystring5 = null;
            string displaystring6 = null;
            string displaystring7 = null;
            string displaystring8 = null;
            string displaystring9 = null;
            string displaystring11 = null;
            string displaystring12 = null;
            string displaystring14 = null;
            // temp_ushort1 holds the operation condition register while an external or alarm start
            // is awaited. bool_temp1 turns true when a reading's channel field does not match the
            // expected channel, and it is never set back to false in this method.
            ushort temp_ushort1 = 0;
            bool bool_temp1 = false;
            // data_scan_count starts as the number of readings the instrument reports stored. It
            // drops by ScanChannelTotalCount for every sweep handled, so the inner do-while stops
            // once less than one full sweep remains.
            long data_scan_count = 0;
            double double_temp1 = 0;
            // long_temp1 is the number of whole sweeps in the stored readings, e.g. 25 readings
            // with 8 channels gives 3. The R? request then asks for 3 × 8 = 24 readings, and the
            // leftover reading waits for the next poll. long_temp2 counts the sweeps while that
            // reply is parsed.
            long long_temp1 = 0;
            long long_temp2 = 0;
            double double_temp2 = 0;
            // data_temp1 and data_temp2 first receive the status register values and later serve
            // as comma positions. data_temp2 is the parse offset into the reply and data_temp1 the
            // next comma found from it. data_temp3 and data_temp4 hold the space position and the
            // field length used to split value from unit.
            int data_temp1 = 0;
            int data_temp2 = 0;
            int data_temp3 = 0;
            int data_temp4 = 0;

            // The invariant culture is used only to parse the scan start time reply with
            // DateTimeFormat4, so that parse does not depend on the thread culture set below.
            CultureInfo DataFormat = CultureInfo.InvariantCulture;
            // Seeding Random from a fresh Guid's hash gives different demo readings on each job
            // start; rand is used only in demo mode.
            System.Guid guid = System.Guid.NewGuid();
            Random rand = new Random(guid.GetHashCode());
            // ScanTriggerFlag marks that the chosen start mode needs init right after setup. Date
            // Time Start leaves it false, and the paused branch sends init later, once the start
            // time is reached.
            bool ScanTriggerFlag = false;
            int scanslot = 0;

            CultureInfo SourceDateFormat = new CultureInfo("en-US");
            SourceDateFormat.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
            SourceDateFormat.DateTimeFormat.ShortTimePattern = "HH:mm:ss";
            SourceDateFormat.DateTimeFormat.LongTimePattern = "HH:mm:ss.fff";
            SourceDateFormat.DateTimeFormat.Calendar = new GregorianCalendar();
            System.Threading.Thread.CurrentThread.CurrentCulture = SourceDateFormat;
            System.Threading.Thread.CurrentThread.CurrentUICulture = SourceDateFormat;

            Global.DataLogViewDisplayFlag[0] = false;

            // The per-job file limit is copied from the configured DataLogOnceFileMaxNumber once,
            // before the main loop starts.
            Global.FileExportFileMaxNumberSave[0] = Global.DataLogOnceFileMaxNumber[0];

            // DataChangeFlag is set by the first processed reading and is never reset in this
            // method. After the first sweep, the grid, chart and histogram refreshes are gated
            // only by their elapsed-time checks.
            bool DataChangeFlag = false;
            // ExportTime is default(DateTime), i.e. DateTime.MinValue. It seeds the three
            // last-refresh stamps below, so the first refresh checks see a huge elapsed time and
            // fire at once.
            DateTime ExportTime = new DateTime();
            // DataTableRow follows MeasureTable's columns 0 to 6 and DataTableSaveRow follows
            // ScanDataTable's columns 0 to 9. Each is one detached row reused for every reading.
            // Rows.Add(DataTableRow.ItemArray) copies the values into a new row, and
            // Control.Invoke waits for DisplayDataGridView1 to return before the next reading
            // overwrites DataTableSaveRow.
            DataRow DataTableRow = MeasureTable[0].NewRow();
            DataRow DataTableSaveRow = ScanDataTable[0].NewRow();

            // The demo counters restart at zero, so DemoRelTimeValue becomes the simulated seconds
            // since this job began. ScanStopMode 0 means no stop reason yet, and the final report
            // switch has no case for 0.
            Global.DemoTestCount[0] = 0;
            Global.DemoRelTimeValue[0] = 0;
            Global.ScanStopMode[0] = 0;
            Global.VisaTimeoutErrorCount[0] = 0;
            Global.VisaOtherErrorCount[0] = 0;

            ScanChannelEnableListHandle1();

            // Every tool group disabled here is enabled again after the main loop. This method has
            // no return statement, so the re-enable steps run unless an exception escapes the
            // method.
            SlotDataGridViewEnableHandler DataGridviewEnableHandler = new SlotDataGridViewEnableHandler(this.SlotDataGridViewEnable1);
            this.Invoke(DataGridviewEnableHandler, new object[] { false });

            // The graph and histogram tools are cleared and disabled, and their plotted data
            // cleared, before the buffers they read are reallocated below.
            UpdateGroupBoxHandler updateGraphViewToolClearHandler = new UpdateGroupBoxHandler(this.GraphViewToolClear1);
            this.Invoke(updateGraphViewToolClearHandler, new object[] { true });

            UpdateGroupBoxHandler updateGraphViewToolEnableHandler = new UpdateGroupBoxHandler(this.GraphViewToolEnable1);
            this.Invoke(updateGraphViewToolEnableHandler, new object[] { false });

            UpdateGroupBoxHandler updateHistogramViewToolClearHandler = new UpdateGroupBoxHandler(this.HistogramViewToolClear1);
            this.Invoke(updateHistogramViewToolClearHandler, new object[] { true });

            UpdateGroupBoxHandler updateHistogramViewToolEnableHandler = new UpdateGroupBoxHandler(this.HistogramViewToolEnable1);
            this.Invoke(updateHistogramViewToolEnableHandler, new object[] { false });

            UpdateGroupBoxHandler updatelogFileToolEnableHandler = new UpdateGroupBoxHandler(this.LoadLogFileToolEnable1);
            this.Invoke(updatelogFileToolEnableHandler, new object[] { false });

            ClearGraphicDataHandler updateClearGraphicDataHandler = new ClearGraphicDataHandler(this.ClearGraphicData1);
            this.Invoke(updateClearGraphicDataHandler, new object[] { 0 });//Clear Graphic Data

            ClearHistogramDataHandler updateClearHistogramDataHandler = new ClearHistogramDataHandler(this.ClearHistogramData1);
            this.Invoke(updateClearHistogramDataHandler, new object[] { 0 });//Clear Histogram Data

            // In the display ring, GraphDisplayBuffer_InPtr is the next slot to write and
            // GraphDisplayBuffer_OutPtr the oldest slot. Both start at 0.
            // GraphDisplayBufferReStartFlag keeps the very first InPtr == OutPtr match, which
            // means empty rather than full, from moving OutPtr.
            Global.GraphDisplayBuffer_InPtr[0] = 0;
            Global.GraphDisplayBuffer_OutPtr[0] = 0;
            Global.GraphDisplayBufferReStartFlag[0] = true;
            // These buffers are reallocated for this job, which drops earlier data.
            // GraphBufferTime1 holds one timestamp per sweep. GraphBufferValue1 and
            // HistogramBufferArray1 are indexed [channel, slot], while GraphDataBufferArray1 is
            // indexed [sweep row, channel]; swapping the index order reads the wrong cells or runs
            // past the shorter dimension.
            Global.GraphBufferTime1 = new DateTime[Global.GraphDisplayBufferSize[0]];
            Global.GraphBufferValue1 = new double[Global.ScanChannelTotalCount[0], Global.GraphDisplayBufferSize[0]];
            Global.HistogramBufferArray1 = new double[Global.ScanChannelTotalCount[0], Global.GraphDisplayBufferSize[0]];//Buffer For Display in Histogram and Standard Deviation
            GraphDataBufferArray1 = new double[GraphDataBufferArraySize, Global.ScanChannelTotalCount[0]];
            GraphDataBufferArrayBuffer1 = new double[Global.ScanChannelTotalCount[0]];
            // GraphDataBufferArrayTimeSpan1 keeps one relative time per row of
            // GraphDataBufferArray1, written on channel 0 of each sweep.
            GraphDataBufferArrayTimeSpan1 = new double[GraphDataBufferArraySize];

            // The sweep-row pointers restart with the arrays. InPtr wraps at
            // GraphDataBufferArraySize, while GraphDataBufferCount only grows and is handed to
            // UpdateGraphicData1 cast to int.
            GraphDataBufferArray_InPtr[0] = 0;
            GraphDataBufferArray_OutPtr[0] = 0;
            GraphDataBufferCount[0] = 0;

            data_scan_count = 0;

            // ReadScanCountMax keeps the largest stored-reading count seen in this job, which is
            // the biggest backlog the instrument built up between polls. ReadScanCountSave holds
            // the latest count.
            ReadScanCountMax[0] = 0;
            ReadScanCountSave[0] = 0;

            // ScanStartTimeReadFlag makes the first running pass read the scan start time once.
            // That pass clears it as soon as it begins.
            Global.ScanStartTimeReadFlag[0] = true;
            Global.ScanBreakFlag[0] = false;
            Global.ScanReadTotalCount[0] = 0;
            Global.ScanSweepTotalCount[0] = 0;
            Global.SaveFileChangePageCount[0] = 0;

            // ScanReadErrorTotalCount counts VISA errors over the whole job and is not reset after
            // a good read. The job stops only when the count passes ScanReadErrorTotalCountValue;
            // before that, the error is skipped and the next poll retries.
            Global.ScanReadErrorFlag[0] = false;
            Global.ScanReadErrorTotalCount[0] = 0;

            // These are the refresh throttles. The grid refreshes at most every 100 ms, and the
            // trend chart and histogram at most every 500 ms, each measured against its BeforeTime
            // stamp.
            DataDisplayInterval[0] = 100;//mS
            TrendChartDisplayInterval[0] = 500;//mS
            HistogramDisplayInterval[0] = 500;//mS
            DataDisplayBeforeTime[0] = ExportTime;
            TrendChartDisplayBeforeTime[0] = ExportTime;
            HistogramDisplayBeforeTime[0] = ExportTime;

            // ScanMonitorTime1 starts the 500 ms spacing for monitor-channel reads, which both the
            // running and the paused branches use.
            Global.ScanMonitorTime1 = System.DateTime.Now;

            // Before setup, :syst:rwl puts the unit in remote with lockout, and the operation
            // condition and event registers are read. Reading an SCPI event register clears it, so
            // events latched before this job are dropped.
            if (Global.DemoTest == false)
            {
                try
                {
                    // Unit to Remote
                    mbSession[0].Write(":syst:rwl\n");
                    // The 1 ms pause separates the write from the first query. The same Sleep(1)
                    // follows each trigger source write below.
                    Thread.Sleep(1);
                    rspstr = mbSession[0].Query(":stat:oper:cond?\n");
                    rspstr1 = mbSession[0].Query(":stat:oper?\n");
                    // Resould of condition register
                    data_temp1 = System.Convert.ToInt32(rspstr);
                    // Resould of event register
                    data_temp2 = System.Convert.ToInt32(rspstr1);
                }
                catch (Exception)
                {
                    // A failed query, or a reply that is not an integer (Convert.ToInt32 throws),
                    // marks the job stopped with mode 6. The setup block below still runs, but the
                    // main loop does not start, because ScanStartFlag is now false.
                    Global.ScanStartFlag[0] = false;
                    Global.ScanPauseFlag[0] = false;
                    Global.ScanStopMode[0] = 6;
                }
            }

            try
            {
                //Init before Sweep
                Global.stop1Watch.Start();
                // Start followed by Restart leaves stop1Watch at zero and running. stop1Watch1 is
                // started only when idle. Stopwatch.Start resumes without resetting, and the Stop
                // at the end of this method does not reset it, so its elapsed time carries into
                // the next job.
                Global.stop1Watch.Restart();

                if (Global.stop1Watch1.IsRunning == false)
                {
                    Global.stop1Watch1.Start();
                }

                // A job that must wait for a start condition begins paused. The paused branch of
                // the main loop polls that condition and clears ScanPauseFlag when it is met.
                if (Global.DataLogWaitStartFlag[0] == true)
                {
                    Global.ScanPauseFlag[0] = true;
                }
                else
                {
                    Global.ScanPauseFlag[0] = false;
                }

                // ScanStopFlag is cleared for the new job; this method does not read it again.
                Global.ScanStopFlag[0] = false;

                if (Global.DemoTest == false)
                {
                    // ScanInterval is in ms and :trig:tim takes seconds. The format keeps three
                    // decimals and at least one integer digit, and en-US forces a dot: 1500 ms
                    // sends :trig:tim 1.500 and 250 ms sends :trig:tim 0.250.
                    double_temp1 = Global.ScanInterval[0] / 1000.0;
                    cmdstring = ":trig:tim " + double_temp1.ToString("#######0.000", new System.Globalization.CultureInfo("en-US")) + "\n";
                    mbSession[0].Write(cmdstring);
                    //Check Start and Init Or Pause, if Start Do Init else Continue    
                    if (Global.ScanStartModeFlag == 0)
                    {
                        // For ScanStartModeFlag 0, this thread spins here with an empty body and
                        // no sleep until another thread sets ScanStartAllFlag. There is no
                        // timeout, and the clock copy below waits on it.
                        do
                        {

                        } while (Global.ScanStartAllFlag == false); //讓所有的通道都掃過一次，才Init。

                        // The PC time goes out as comma-separated fields without zero padding,
                        // e.g. 14:07:32.250 sends :syst:time 14,7,32.250. The date follows as
                        // year, month and day.
                        Global.CurrentTime[0] = DateTime.Now;
                        cmdstring = ":syst:time " + Global.CurrentTime[0].Hour.ToString() + "," + Global.CurrentTime[0].Minute.ToString() + "," +
                                Global.CurrentTime[0].Second.ToString() + "." + Global.CurrentTime[0].Millisecond.ToString() + "\n";
                        mbSession[0].Write(cmdstring);
                        cmdstring = ":syst:date " + Global.CurrentTime[0].Year.ToString() + "," + Global.CurrentTime[0].Month.ToString() + "," +
                                Global.CurrentTime[0].Day.ToString() + "\n";
                        mbSession[0].Write(cmdstring);
                    }

                    //Data Log Init
                    if ((Global.DataLogStartMode[0] == 3) && (Global.DataLogExtTrigger[0] == true))//Ext Trigger to Init------------
                    {
                        // Mode 3 with DataLogExtTrigger set selects the external source. init then
                        // arms the scan, and the paused branch watches the condition register to
                        // learn when the trigger fired.
                        mbSession[0].Write(":trig:sour ext\n");
                        Thread.Sleep(1);
                        ScanTriggerFlag = true;
                    }
                    else if (Global.DataLogStartMode[0] == 1)//Alarm to Init-----------------------------------------------------
                    {
                        // The alarm number is DataLogAlarmMode plus one: alarm mode 0 sends
                        // :trig:sour alar1 and mode 2 sends :trig:sour alar3.
                        cmdstring = ":trig:sour alar" + (Global.DataLogAlarmMode[0] + 1) + "\n";
                        mbSession[0].Write(cmdstring);
                        Thread.Sleep(1);
                        ScanTriggerFlag = true;
                    }
                    else //SCPI Command to Init-----------------------------------------------------
                    {
                        // The timer source covers Manual Start (mode 0) and every other start
                        // mode, including mode 3 without DataLogExtTrigger. Those other modes take
                        // their start time from ScanStart1DateTimePicker. For mode 2, the paused
                        // branch sends init once that time is reached.
                        mbSession[0].Write(":trig:sour tim\n");
                        Thread.Sleep(1);
                        if (Global.DataLogStartMode[0] == 0) //Manual Start
                        {
                            ScanTriggerFlag = true;
                            Global.DataLogStartTime[0] = System.DateTime.Now;
                        }
                        else //Date Time Start
                        {
                            Global.DataLogStartTime[0] = ScanStart1DateTimePicker.Value;
                        }
                        // DataLogExtTrigger is cleared for timer-started jobs. The paused branch
                        // treats modes 1 and 3 as started only while this flag is true.
                        Global.DataLogExtTrigger[0] = false;
                    }

                    //Stop Mode Setting
                    if (Global.DataLogEndMode[0] == 0) //Manual End
                    {
                        // The end mode picks the trigger count. Manual, Date Time and Duration
                        // ends run with an infinite count and are stopped by this method. Sweep
                        // End and any unknown mode let the instrument stop after ScanLoopCount
                        // sweeps.
                        cmdstring = ":trig:coun inf\n";
                        mbSession[0].Write(cmdstring);
                    }
                    else if (Global.DataLogEndMode[0] == 1) //Sweep End
                    {
                        // The count is written without decimals, e.g. ScanLoopCount 100 sends
                        // :trig:coun 100. The loop also stops itself once ScanSweepTotalCount
                        // reaches this value.
                        cmdstring = ":trig:coun " + Global.ScanLoopCount[0].ToString("#####0", new System.Globalization.CultureInfo("en-US")) + "\n";
                        mbSession[0].Write(cmdstring);
                    }
                    else if (Global.DataLogEndMode[0] == 2) //Date Time End
                    {
                        cmdstring = ":trig:coun inf\n";
                        mbSession[0].Write(cmdstring);
                        // Date Time End reads its end time from ScanEnd1DateTimePicker. After
                        // every running poll, the loop compares DateTime.Now with it and stops
                        // with mode 3.
                        Global.DataLogEndTime[0] = ScanEnd1DateTimePicker.Value;
                    }
                    else if (Global.DataLogEndMode[0] == 3) //Duration Time End
                    {
                        cmdstring = ":trig:coun inf\n";
                        mbSession[0].Write(cmdstring);
                        // Duration End adds hours, minutes and seconds to the start time, e.g. a
                        // start of 08:00:00 with 1 h 30 min 15 s ends at 09:30:15. For a delayed
                        // or triggered start, the paused branch recomputes this from the actual
                        // start moment.
                        Global.DataLogEndTime[0] = Global.DataLogStartTime[0].AddHours(Global.DataLogDurationHour[0]);
                        Global.DataLogEndTime[0] = Global.DataLogEndTime[0].AddMinutes(Global.DataLogDurationMin[0]);
                        Global.DataLogEndTime[0] = Global.DataLogEndTime[0].AddSeconds(Global.DataLogDurationSec[0]);
                    }
                    else //Default:Sweep End
                    {
                        // Any unlisted end mode falls back to the Sweep End count.
                        cmdstring = ":trig:coun " + Global.ScanLoopCount[0].ToString("#####0", new System.Globalization.CultureInfo("en-US")) + "\n";
                        mbSession[0].Write(cmdstring);
                    }

                    // init arms the scan at once for manual, external and alarm starts. The local
                    // flag is cleared before use so it cannot carry into the rest of the method.
                    if (ScanTriggerFlag == true)
                    {
                        ScanTriggerFlag = false;
                        Thread.Sleep(1);
                        mbSession[0].Write("init\n");
                    }
                }
                else
                {
                    // Demo mode keeps the same start and end time bookkeeping without sending
                    // commands. The start time is set unless the job waits on an external trigger
                    // (mode 3 with DataLogExtTrigger) or on an alarm (mode 1).
                    if ((Global.DataLogStartMode[0] != 3) || (Global.DataLogExtTrigger[0] == false))
                    {
                        if (Global.DataLogStartMode[0] != 1)
                        {
                            if (Global.DataLogStartMode[0] == 0) //Manual Start
                            {
                                Global.DataLogStartTime[0] = System.DateTime.Now;
                            }
                            else //Date Time Start
                            {
                                Global.DataLogStartTime[0] = ScanStart1DateTimePicker.Value;
                            }
                            Global.DataLogExtTrigger[0] = false;
                        }
                    }

                    //Stop Mode Setting
                    if (Global.DataLogEndMode[0] == 0)
                    {
                        //Manual End
                    }
                    else if (Global.DataLogEndMode[0] == 1)
                    {
                        //Sweep End
                    }
                    else if (Global.DataLogEndMode[0] == 2) //Date Time End
                    {
                        // Demo end times come from the same sources as on the instrument path, so
                        // the end checks after each poll behave the same in both modes.
                        Global.DataLogEndTime[0] = ScanEnd1DateTimePicker.Value;
                    }
                    else if (Global.DataLogEndMode[0] == 3) //Duration Time End
                    {
                        Global.DataLogEndTime[0] = Global.DataLogStartTime[0].AddHours(Global.DataLogDurationHour[0]);
                        Global.DataLogEndTime[0] = Global.DataLogEndTime[0].AddMinutes(Global.DataLogDurationMin[0]);
                        Global.DataLogEndTime[0] = Global.DataLogEndTime[0].AddSeconds(Global.DataLogDurationSec[0]);
                    }
                }
            }
            catch (Exception exception)
            {
                // Any setup failure is shown on this thread and the form is brought forward by
                // setting TopMost true, then false. The job is marked stopped with mode 6, so the
                // main loop never begins.
                MessageBox.Show(exception.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                FormTopMostHandler topMostfalseHandler = new FormTopMostHandler(FormTopMost);
                this.Invoke(topMostfalseHandler, new object[] { true });
                FormTopMostHandler topMosttrueHandler = new FormTopMostHandler(FormTopMost);
                this.Invoke(topMosttrueHandler, new object[] { false });
                Global.ScanStartFlag[0] = false;
                Global.ScanPauseFlag[0] = false;
                Global.ScanStopMode[0] = 6;
            }

            if (Global.DemoTest == false)
            {
                try
                {
                    // The registers are read again after init, which clears any events latched
                    // during setup. An error here also stops the job with mode 6.
                    rspstr = mbSession[0].Query(":stat:oper:cond?\n");
                    rspstr1 = mbSession[0].Query(":stat:oper?\n");
                    // Resould of condition register
                    data_temp1 = System.Convert.ToInt32(rspstr);
                    // Resould of event register
                    data_temp2 = System.Convert.ToInt32(rspstr1);
                }
                catch (Exception)
                {
                    Global.ScanStartFlag[0] = false;
                    Global.ScanPauseFlag[0] = false;
                    Global.ScanStopMode[0] = 6;
                }
            }

            // The loop runs until a stop sets ScanStartFlag false or ScanWaitStopFlag is set. Each
            // pass is either a running poll or, while ScanPauseFlag is set, a wait-for-start pass.
            while (Global.ScanStartFlag[0] == true && Global.ScanWaitStopFlag[0] == false)
            {
                if (Global.ScanPauseFlag[0] == false)
                {
                    // A running poll needs a resource name marked valid, unless demo mode is on.
                    // Otherwise the else branch asks the user to connect and clears ScanStartFlag.
                    if ((Global.ResourceName[0] != null && Global.ResourceNameOk[0] == true) || Global.DemoTest == true)
                    {
                        try
                        {
                            if (Global.DemoTest == true)//Demo Test
                            {
                                // The first demo pass only records the PC clock as the start time
                                // and switches the graph's X axis to clock labels. It then falls
                                // through with one sweep counted, so a first sweep is produced at
                                // once.
                                if (Global.ScanStartTimeReadFlag[0] == true)
                                {
                                    Global.ScanStartTimeReadFlag[0] = false;
                                    Global.ScanStartTime[0] = System.DateTime.Now;
                                    this.Invoke((MethodInvoker)delegate
                                    {
                                        this.waveformGraph1.XAxes[0].MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "hh\\:mm\\:ss");
                                        this.waveformGraph1.XAxes[0].Caption = "Start Time : " + Global.ScanStartTime[0].ToString(DateTimeFormat2, new System.Globalization.CultureInfo("en-US"));
                                    });
                                }
                                else
                                {
                                    // Later demo passes wait until more than max(ScanInterval,
                                    // DemoSweepInterval) ms have passed since ReadDataLastTime,
                                    // e.g. ScanInterval 1000 and DemoSweepInterval 200 wait just
                                    // over 1000 ms. Each wait step sleeps 1 ms and calls
                                    // Application.DoEvents.
                                    if (Global.ScanInterval[0] > Global.DemoSweepInterval[0])
                                    {
                                        while (true)
                                        {
                                            double_temp2 = (System.DateTime.Now - ReadDataLastTime[0]).TotalMilliseconds;
                                            if (double_temp2 > Global.ScanInterval[0])
                                            {
                                                break;
                                            }
                                            System.Threading.Thread.Sleep(1);
                                            Application.DoEvents();
                                        }
                                    }
                                    else
                                    {
                                        while (true)
                                        {
                                            double_temp2 = (System.DateTime.Now - ReadDataLastTime[0]).TotalMilliseconds;
                                            if (double_temp2 > Global.DemoSweepInterval[0])
                                            {
                                                break;
                                            }
                                            System.Threading.Thread.Sleep(1);
                                            Application.DoEvents();
                                        }
                                    }
                                }
                                // Demo mode pretends that exactly one full sweep is stored on
                                // every pass.
                                data_scan_count = Global.ScanChannelTotalCount[0];
                            }
                            else
                            {
                                // Between polls, the thread sleeps ScanDataReadInterval ms; this
                                // sleep is the main pacing of the instrument path.
                                System.Threading.Thread.Sleep(Global.ScanDataReadInterval[0]);
                                if (Global.ScanStartTimeReadFlag[0] == true)
                                {
                                    // StartDebugStepFlag records how far the start-time read got:
                                    // 1 before the query, 2 after parsing, 3 past it. The English
                                    // message of the generic catch below shows this number.
                                    Global.StartDebugStepFlag[0] = 1;
                                    Global.ScanStartTimeReadFlag[0] = false;

                                    // CR and LF are removed from the start time reply, which must
                                    // then match DateTimeFormat4 exactly. A mismatch throws
                                    // FormatException, reported as Unable to convert(Start) with
                                    // stop mode 6. The parsed time is the base to which each
                                    // sweep's relative seconds are added.
                                    rspstr = mbSession[0].Query("syst:time:scan?\n");
                                    rspstr = rspstr.Replace("\r", "");
                                    rspstr = rspstr.Replace("\n", "");
                                    Global.ScanStartTimeString[0] = rspstr;
                                    Global.ScanStartTime[0] = DateTime.ParseExact(rspstr, DateTimeFormat4, DataFormat);
                                    Global.StartDebugStepFlag[0] = 2;
                                    this.Invoke((MethodInvoker)delegate
                                    {
                                        this.waveformGraph1.XAxes[0].MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "hh\\:mm\\:ss");
                                        this.waveformGraph1.XAxes[0].Caption = "Start Time : " + Global.ScanStartTime[0].ToString(DateTimeFormat2, new System.Globalization.CultureInfo("en-US"));
                                    });
                                }

                                Global.StartDebugStepFlag[0] = 3;

                                // Monitor routing is sent again only when the chosen channel
                                // changed. Channel 0 turns monitoring off; any other channel is
                                // routed and turned on only if monitoring is enabled. The saved
                                // channel is updated either way, so enabling monitoring later
                                // without a channel change sends no routing command.
                                if (Global.ScanMonitorChannel[0] != Global.ScanMonitorChannelSave[0])
                                {
                                    if (Global.ScanMonitorChannel[0] == 0)
                                    {
                                        mbSession[0].Write(":rout:mon:stat off\n");
                                    }
                                    else
                                    {
                                        if (Global.ScanMonitorEnableFlag[0] == true)
                                        {
                                            mbSession[0].Write(":rout:mon (@" + Global.ScanMonitorChannelString[0] + ")\n");
                                            mbSession[0].Write(":rout:mon:stat on\n");
                                        }
                                    }
                                    Global.ScanMonitorChannelSave[0] = Global.ScanMonitorChannel[0];
                                }
                                // Monitor data is read at most every 500 ms. Quotes, CR and LF are
                                // stripped and the rest is parsed as an en-US double, so a
                                // non-numeric reply throws FormatException and stops the job.
                                if (Global.ScanMonitorEnableFlag[0] == true)
                                {
                                    Global.ScanMonitorSpanTime[0] = (System.DateTime.Now - Global.ScanMonitorTime1).TotalMilliseconds;
                                    if (Global.ScanMonitorSpanTime[0] >= 500)
                                    {
                                        Global.ScanMonitorTime1 = System.DateTime.Now;
                                        rspstr = mbSession[0].Query("rout:mon:data?\n");
                                        rspstr = rspstr.Replace("\"", "");
                                        rspstr = rspstr.Replace("\r", "");
                                        rspstr = rspstr.Replace("\n", "");
                                        Global.ScanMonitorValueString[0] = rspstr;
                                        Global.ScanMonitorValue[0] = System.Convert.ToDouble(Global.ScanMonitorValueString[0], new System.Globalization.CultureInfo("en-US"));
                                        Global.ScanMonitorChangeFlag[0] = false;
                                    }
                                }

                                // data:poin? returns how many readings the instrument holds that
                                // have not yet been read; the count is parsed as a 64-bit integer.
                                rspstr = mbSession[0].Query("data:poin?\n");
                                rspstr = rspstr.Replace("\r", "");
                                rspstr = rspstr.Replace("\n", "");
                                data_scan_count = System.Convert.ToInt64(rspstr, new System.Globalization.CultureInfo("en-US"));

                                // Integer division keeps only whole sweeps, e.g. 19 readings over
                                // 8 channels gives 2. A ScanChannelTotalCount of 0 throws
                                // DivideByZeroException, which the generic catch handles.
                                long_temp1 = data_scan_count / Global.ScanChannelTotalCount[0];
                            }

                            ReadScanCountSave[0] = data_scan_count;

                            // The high-water mark only rises. A large value shows readings piling
                            // up faster than they are fetched.
                            if (ReadScanCountSave[0] > ReadScanCountMax[0])
                            {
                                ReadScanCountMax[0] = ReadScanCountSave[0];
                            }

                            // DataLogDebugStartTime is the reference for the span timings taken
                            // later in this poll: after each sweep, after the R? reply, after the
                            // do-while and after the flush.
                            Global.DataLogDebugStartTime[0] = System.DateTime.Now;

                            // Nothing is fetched until at least one full sweep is stored, so every
                            // R? request below asks for whole sweeps.
                            if (data_scan_count > 0 && data_scan_count >= Global.ScanChannelTotalCount[0])
                            {
                                // ReadDataLastTime is stamped after delay(1); the demo pacing
                                // measures its interval from this stamp.
                                delay(1);//wait scan data stable
                                ReadDataLastTime[0] = System.DateTime.Now;

                                // Each pass consumes data_scan_count in whole sweeps. On the
                                // instrument path one R? fetches every whole sweep, so after the
                                // sweep loop the count is below one sweep and the do-while ends.
                                // Example: 25 readings with 8 channels reads 3 sweeps and leaves
                                // 1. In demo mode the count drops from one sweep to 0.
                                do
                                {
                                    // The grid is cleared before this pass adds its rows, so it
                                    // holds only the readings of the latest pass.
                                    ClearDataGridViewHandler clearDataGridViewHandler = new ClearDataGridViewHandler(this.ClearDataGridView1);
                                    this.Invoke(clearDataGridViewHandler, new object[] { true });

                                    if (Global.DemoTest == true)
                                    {
                                        // ScanSweepTotalCount drives Sweep End and the first-sweep
                                        // checks, and ScanReadTotalCount adds one reading per
                                        // channel.
                                        Global.ScanSweepTotalCount[0]++;
                                        Global.ScanReadTotalCount[0] = Global.ScanReadTotalCount[0] + Global.ScanChannelTotalCount[0];
                                        data_scan_count = data_scan_count - Global.ScanChannelTotalCount[0];

                                        // MeasureTable is cleared per sweep, so it holds exactly
                                        // the rows passed to SaveDataToFile1 for that sweep.
                                        MeasureTable[0].Clear();

                                        data_temp1 = 0;
                                        data_temp2 = 0;
                                        for (int channel_count = 0; channel_count < Global.ScanChannelTotalCount[0]; channel_count++)
                                        {
                                            // Demo readings are random values in [0, 1), written
                                            // in the scientific format the value column uses, e.g.
                                            // 0.5 becomes 5.00000000E-01. The unit is VDC and the
                                            // alarm field is 0 for every reading.
                                            double_temp1 = rand.NextDouble();
                                            string_temp1 = Global.ScanChannelListParameter[0, channel_count].CardNumberStr;
                                            string_temp2 = double_temp1.ToString("0.00000000E+00", new System.Globalization.CultureInfo("en-US"));//Demo Test
                                            string_temp4 = "VDC";//Demo Test

                                            Global.DemoTestCount[0]++;

                                            // Relative time advances once per sweep, on channel 0,
                                            // by the larger of the two intervals in seconds, e.g.
                                            // 1000 ms adds 1.0. Later channels reuse the same
                                            // string_temp3, so all readings of a sweep share one
                                            // time.
                                            if (channel_count == 0)//Time
                                            {
                                                if (Global.ScanInterval[0] > Global.DemoSweepInterval[0])
                                                {
                                                    Global.DemoRelTimeValue[0] += Global.ScanInterval[0] / 1000.0;
                                                }
                                                else
                                                {
                                                    Global.DemoRelTimeValue[0] += Global.DemoSweepInterval[0] / 1000.0;
                                                }
                                                // ToString() with no culture uses the thread culture
                                                // set at the top. That gives a dot decimal, e.g.
                                                // 12.5, which the en-US parse at the time-save step
                                                // reads back unchanged.
                                                string_temp3 = Global.DemoRelTimeValue[0].ToString();
                                            }
                                            string_temp5 = "0";//Demo Test

                                            // In the demo layout, MeasureTable gets the channel,
                                            // value text and unit in columns 0 to 2, nulls in
                                            // columns 3 and 4, the relative time in column 5 and
                                            // the alarm text in column 6.
                                            DataTableRow[0] = string_temp1;
                                            DataTableRow[1] = string_temp2;
                                            DataTableRow[2] = string_temp4;
                                            DataTableRow[3] = null;
                                            DataTableRow[4] = null;
                                            DataTableRow[5] = string_temp3;
                                            DataTableRow[6] = string_temp5;

                                            //Graph Date
                                            GraphDataBufferArray1[GraphDataBufferArray_InPtr[0], channel_count] = System.Convert.ToDouble(string_temp2, new System.Globalization.CultureInfo("en-US"));
                                            // The reading goes into the current sweep row of
                                            // GraphDataBufferArray1. The same value is copied into
                                            // the display ring and the histogram buffer at
                                            // GraphDisplayBuffer_InPtr.
                                            Global.GraphBufferValue1[channel_count, Global.GraphDisplayBuffer_InPtr[0]] = GraphDataBufferArray1[GraphDataBufferArray_InPtr[0], channel_count];
                                            //Buffer For Display in Histogram and Standard Deviation
                                            Global.HistogramBufferArray1[channel_count, Global.GraphDisplayBuffer_InPtr[0]] = GraphDataBufferArray1[GraphDataBufferArray_InPtr[0], channel_count];

                                            // The time is saved once per sweep, on channel 0.
                                            if (channel_count == 0)//Save Time
                                            {
                                                // The sweep time is ScanStartTime plus the relative
                                                // seconds, e.g. a start of 10:00:00 and 12.5 s gives
                                                // 10:00:12.500. It is stored as the sweep time and
                                                // as the ring slot time, and the first sweep's time
                                                // is also kept in ScanFirstSweeptDateTime.
                                                GraphDataBufferArrayTimeSpan1[GraphDataBufferArray_InPtr[0]] = System.Convert.ToDouble(string_temp3, new System.Globalization.CultureInfo("en-US"));
                                                Global.ScanSweepDateTime[0] = Global.ScanStartTime[0].Add(System.TimeSpan.FromSeconds(GraphDataBufferArrayTimeSpan1[GraphDataBufferArray_InPtr[0]]));
                                                Global.GraphBufferTime1[Global.GraphDisplayBuffer_InPtr[0]] = Global.ScanSweepDateTime[0];

                                                if (Global.ScanSweepTotalCount[0] == 1)
                                                {
                                                    Global.ScanFirstSweeptDateTime[0] = Global.ScanSweepDateTime[0];
                                                }

                                            }
                                            // The display ring moves on after the sweep's last channel, so every channel of
                                            // the sweep is written to the same slot.
                                            if (channel_count == Global.ScanChannelTotalCount[0] - 1)
                                            {
                                                // InPtr equal to OutPtr at the end of a sweep means
                                                // the ring is full, except on the very first sweep,
                                                // when both are 0 and the ReStartFlag is still set.
                                                // Example with size 4: sweeps 1 to 4 fill slots 0 to
                                                // 3 and InPtr wraps to 0. Sweep 5 overwrites slot 0
                                                // and moves both pointers to 1, and from then on
                                                // they advance together.
                                                if (Global.GraphDisplayBuffer_InPtr[0] == Global.GraphDisplayBuffer_OutPtr[0])
                                                {
                                                    if (Global.GraphDisplayBufferReStartFlag[0] == true)
                                                    {
                                                        Global.GraphDisplayBufferReStartFlag[0] = false;
                                                    }
                                                    else
                                                    {
                                                        Global.GraphDisplayBuffer_OutPtr[0] = Global.GraphDisplayBuffer_InPtr[0] + 1;
                                                    }
                                                }
                                                Global.GraphDisplayBuffer_InPtr[0]++;
                                                if (Global.GraphDisplayBuffer_InPtr[0] >= Global.GraphDisplayBufferSize[0])
                                                {
                                                    Global.GraphDisplayBuffer_InPtr[0] = 0;
                                                }
                                                // OutPtr can reach the buffer size when it was set
                                                // to InPtr + 1 on the last slot, so it wraps here as
                                                // well.
                                                if (Global.GraphDisplayBuffer_OutPtr[0] >= Global.GraphDisplayBufferSize[0])
                                                {
                                                    Global.GraphDisplayBuffer_OutPtr[0] = 0;
                                                }
                                            }

                                            // Rows.Add with ItemArray copies the values into a new
                                            // row, which lets DataTableRow be refilled for the
                                            // next channel.
                                            MeasureTable[0].Rows.Add(DataTableRow.ItemArray);

                                            Global.ScanChannelListParameter[0, channel_count].Alarm = string_temp5;

                                            // The first reading of a channel sets min, max, sum
                                            // and average to itself and peak-to-peak to 0. Later
                                            // readings update min or max (never both, since min
                                            // never exceeds max), then peak-to-peak, count, sum
                                            // and average. Example: readings 2, 5, 1 give max 5,
                                            // p-p 3, avg 3.5 after the 5, then min 1, p-p 4, sum
                                            // 8, avg about 2.667.
                                            if (Global.ScanChannelListParameter[0, channel_count].FirstFlag == true)
                                            {
                                                Global.ScanChannelListParameter[0, channel_count].FirstFlag = false;

                                                Global.ScanChannelListParameter[0, channel_count].MinValue = double_temp1;
                                                Global.ScanChannelListParameter[0, channel_count].MaxValue = double_temp1;
                                                Global.ScanChannelListParameter[0, channel_count].SumValue = double_temp1;
                                                Global.ScanChannelListParameter[0, channel_count].AVGValue = double_temp1;
                                                Global.ScanChannelListParameter[0, channel_count].PtoPValue = 0;
                                                Global.ScanChannelListParameter[0, channel_count].TotalCount++;
                                            }
                                            else
                                            {
                                                if (double_temp1 > Global.ScanChannelListParameter[0, channel_count].MaxValue)
                                                {
                                                    Global.ScanChannelListParameter[0, channel_count].MaxValue = double_temp1;
                                                }
                                                else if (double_temp1 < Global.ScanChannelListParameter[0, channel_count].MinValue)
                                                {
                                                    Global.ScanChannelListParameter[0, channel_count].MinValue = double_temp1;
                                                }

                                                Global.ScanChannelListParameter[0, channel_count].PtoPValue = Math.Abs(Global.ScanChannelListParameter[0, channel_count].MaxValue - Global.ScanChannelListParameter[0, channel_count].MinValue);

                                                Global.ScanChannelListParameter[0, channel_count].TotalCount++;
                                                Global.ScanChannelListParameter[0, channel_count].SumValue += double_temp1;
                                                Global.ScanChannelListParameter[0, channel_count].AVGValue = Global.ScanChannelListParameter[0, channel_count].SumValue / Global.ScanChannelListParameter[0, channel_count].TotalCount;
                                            }

                                            // The unit text is recorded per channel on the first
                                            // sweep only; in demo mode it is always VDC.
                                            if (Global.ScanSweepTotalCount[0] == 1)
                                            {
                                                Global.ScanChannelEnableListUnitString[0, channel_count] = string_temp4;
                                            }

                                            // Channel numbers map to slot parameters by range,
                                            // e.g. 101 to 140 use ScanSlot1ChannelParameter at
                                            // index number minus 101, so channel 112 uses index
                                            // 11. AlarmMode 1 checks both limits, 2 only the high
                                            // limit, 3 only the low limit, and any other value
                                            // checks none.
                                            if ((Global.ScanChannelListParameter[0, channel_count].CardNumber >= 101) && (Global.ScanChannelListParameter[0, channel_count].CardNumber <= 140))
                                            {
                                                scanslot = Global.ScanChannelListParameter[0, channel_count].CardNumber - 101;
                                                switch (Global.ScanSlot1ChannelParameter[0, scanslot].AlarmMode) 
                                                {
                                                    case 0:
                                                        //none
                                                        break;
                                                    case 1:
                                                        // Limits are stored as text and parsed en-US on
                                                        // every reading, so a non-numeric limit throws
                                                        // FormatException and stops the job. Comparisons are
                                                        // strict: a value equal to a limit does not alarm.
                                                        if (double_temp1 > System.Convert.ToDouble(Global.ScanSlot1ChannelParameter[0, scanslot].AlarmHighValue, new System.Globalization.CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot1ChannelParameter[0, scanslot].AlarmHighFailCount++;
                                                            System.Console.Beep();
                                                            // AlarmStopEnable marks the job stopped with mode 5,
                                                            // but the rest of this sweep is still processed and
                                                            // shown. Only the file save at the end of the sweep
                                                            // is skipped, because it checks ScanStartFlag.
                                                            if (Global.ScanSlot1ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                            {
                                                                Global.ScanStartFlag[0] = false;
                                                                Global.ScanPauseFlag[0] = false;
                                                                Global.ScanStopMode[0] = 5;
                                                            }
                                                        }
                                                        else if (double_temp1 < System.Convert.ToDouble(Global.ScanSlot1ChannelParameter[0, scanslot].AlarmLowValue, new System.Globalization.CultureInfo("en-US")))
                                                        {
                                                            // The low check runs only when the high check did
                                                            // not fire, so one reading adds to at most one fail
                                                            // counter.
                                                            Global.ScanSlot1ChannelParameter[0, scanslot].AlarmLowFailCount++;
                                                            System.Console.Beep();
                                                            if (Global.ScanSlot1ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                            {
                                                                Global.ScanStartFlag[0] = false;
                                                                Global.ScanPauseFlag[0] = false;
                                                                Global.ScanStopMode[0] = 5;
                                                            }
                                                        }
                                                        break;
                                                    case 2:
                                                        if (double_temp1 > System.Convert.ToDouble(Global.ScanSlot1ChannelParameter[0, scanslot].AlarmHighValue, new System.Globalization.CultureInfo("en-US")))
                                                        {
                                                            // Mode 2 watches only the high limit, so
                                                            // AlarmLowValue is not parsed and may hold any text.
                                                            Global.ScanSlot1ChannelParameter[0, scanslot].AlarmHighFailCount++;
                                                            System.Console.Beep();
                                                            if (Global.ScanSlot1ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                            {
                                                                Global.ScanStartFlag[0] = false;
                                                                Global.ScanPauseFlag[0] = false;
                                                                Global.ScanStopMode[0] = 5;
                                                            }
                                                        }
                                                        break;
                                                    case 3:
                                                        if (double_temp1 < System.Convert.ToDouble(Global.ScanSlot1ChannelParameter[0, scanslot].AlarmLowValue, new System.Globalization.CultureInfo("en-US")))
                                                        {
                                                            // Mode 3 watches only the low limit, so
                                                            // AlarmHighValue is not parsed and may hold any
                                                            // text.
                                                            Global.ScanSlot1ChannelParameter[0, scanslot].AlarmLowFailCount++;
                                                            System.Console.Beep();
                                                            if (Global.ScanSlot1ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                            {
                                                                Global.ScanStartFlag[0] = false;
                                                                Global.ScanPauseFlag[0] = false;
                                                                Global.ScanStopMode[0] = 5;
                                                            }
                                                        }
                                                        break;
                                                    default:
                                                        //none
                                                        break;
                                                }
                                            }
                                            else if ((Global.ScanChannelListParameter[0, channel_count].CardNumber >= 201) && (Global.ScanChannelListParameter[0, channel_count].CardNumber <= 240))
                                            {
                                                // Channels 201 to 240 map to
                                                // ScanSlot2ChannelParameter at index number minus
                                                // 201, e.g. channel 205 uses index 4. The modes and
                                                // actions follow the slot 1 block.
                                                scanslot = Global.ScanChannelListParameter[0, channel_count].CardNumber - 201;
                                                switch (Global.ScanSlot2ChannelParameter[0, scanslot].AlarmMode)
                                                {
                                                    case 0:
                                                        //none
                                                        break;
                                                    case 1:
                                                        if (double_temp1 > System.Convert.ToDouble(Global.ScanSlot2ChannelParameter[0, scanslot].AlarmHighValue, new System.Globalization.CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot2ChannelParameter[0, scanslot].AlarmHighFailCount++;
                                                            System.Console.Beep();
                                                            if (Global.ScanSlot2ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                            {
                                                                Global.ScanStartFlag[0] = false;
                                                                Global.ScanPauseFlag[0] = false;
                                                                Global.ScanStopMode[0] = 5;
                                                            }
                                                        }
                                                        else if (double_temp1 < System.Convert.ToDouble(Global.ScanSlot2ChannelParameter[0, scanslot].AlarmLowValue, new System.Globalization.CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot2ChannelParameter[0, scanslot].AlarmLowFailCount++;
                                                            System.Console.Beep();
                                                            if (Global.ScanSlot2ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                            {
                                                                Global.ScanStartFlag[0] = false;
                                                                Global.ScanPauseFlag[0] = false;
                                                                Global.ScanStopMode[0] = 5;
                                                            }
                                                        }
                                                        break;
                                                    case 2:
                                                        if (double_temp1 > System.Convert.ToDouble(Global.ScanSlot2ChannelParameter[0, scanslot].AlarmHighValue, new System.Globalization.CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot2ChannelParameter[0, scanslot].AlarmHighFailCount++;
                                                            System.Console.Beep();
                                                            if (Global.ScanSlot2ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                            {
                                                                Global.ScanStartFlag[0] = false;
                                                                Global.ScanPauseFlag[0] = false;
                                                                Global.ScanStopMode[0] = 5;
                                                            }
                                                        }
                                                        break;
                                                    case 3:
                                                        if (double_temp1 < System.Convert.ToDouble(Global.ScanSlot2ChannelParameter[0, scanslot].AlarmLowValue, new System.Globalization.CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot2ChannelParameter[0, scanslot].AlarmLowFailCount++;
                                                            System.Console.Beep();
                                                            if (Global.ScanSlot2ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                            {
                                                                Global.ScanStartFlag[0] = false;
                                                                Global.ScanPauseFlag[0] = false;
                                                                Global.ScanStopMode[0] = 5;
                                                            }
                                                        }
                                                        break;
                                                    default:
                                                        //none
                                                        break;
                                                }
                                            }
                                            else if ((Global.ScanChannelListParameter[0, channel_count].CardNumber >= 301) && (Global.ScanChannelListParameter[0, channel_count].CardNumber <= 340))
                                            {
                                                // Channels 301 to 340 map to
                                                // ScanSlot3ChannelParameter at index number minus
                                                // 301, e.g. channel 340 uses index 39. In this demo
                                                // block, channels outside the three ranges get no
                                                // alarm check.
                                                scanslot = Global.ScanChannelListParameter[0, channel_count].CardNumber - 301;
                                                switch (Global.ScanSlot3ChannelParameter[0, scanslot].AlarmMode)
                                                {
                                                    case 0:
                                                        //none
                                                        break;
                                                    case 1:
                                                        if (double_temp1 > System.Convert.ToDouble(Global.ScanSlot3ChannelParameter[0, scanslot].AlarmHighValue, new System.Globalization.CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot3ChannelParameter[0, scanslot].AlarmHighFailCount++;
                                                            System.Console.Beep();
                                                            if (Global.ScanSlot3ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                            {
                                                                Global.ScanStartFlag[0] = false;
                                                                Global.ScanPauseFlag[0] = false;
                                                                Global.ScanStopMode[0] = 5;
                                                            }
                                                        }
                                                        else if (double_temp1 < System.Convert.ToDouble(Global.ScanSlot3ChannelParameter[0, scanslot].AlarmLowValue, new System.Globalization.CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot3ChannelParameter[0, scanslot].AlarmLowFailCount++;
                                                            System.Console.Beep();
                                                            if (Global.ScanSlot3ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                            {
                                                                Global.ScanStartFlag[0] = false;
                                                                Global.ScanPauseFlag[0] = false;
                                                                Global.ScanStopMode[0] = 5;
                                                            }
                                                        }
                                                        break;
                                                    case 2:
                                                        if (double_temp1 > System.Convert.ToDouble(Global.ScanSlot3ChannelParameter[0, scanslot].AlarmHighValue, new System.Globalization.CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot3ChannelParameter[0, scanslot].AlarmHighFailCount++;
                                                            System.Console.Beep();
                                                            if (Global.ScanSlot3ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                            {
                                                                Global.ScanStartFlag[0] = false;
                                                                Global.ScanPauseFlag[0] = false;
                                                                Global.ScanStopMode[0] = 5;
                                                            }
                                                        }
                                                        break;
                                                    case 3:
                                                        if (double_temp1 < System.Convert.ToDouble(Global.ScanSlot3ChannelParameter[0, scanslot].AlarmLowValue, new System.Globalization.CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot3ChannelParameter[0, scanslot].AlarmLowFailCount++;
                                                            System.Console.Beep();
                                                            if (Global.ScanSlot3ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                            {
                                                                Global.ScanStartFlag[0] = false;
                                                                Global.ScanPauseFlag[0] = false;
                                                                Global.ScanStopMode[0] = 5;
                                                            }
                                                        }
                                                        break;
                                                    default:
                                                        //none
                                                        break;
                                                }
                                            }

                                            // The grid row is laid out as: column 0 source (the
                                            // fixed text Demo Test here), 1 channel, 2 function
                                            // name, 3 value, 4 alarm, 5 to 8 min, max, average and
                                            // peak-to-peak, and 9 left null.
                                            DataTableSaveRow[0] = "Demo Test";
                                            DataTableSaveRow[1] = string_temp1;
                                            // Channels 401 to 420 always use function name index
                                            // 13 whatever the channel's Function; all other
                                            // channels index FunctionLongString by their own
                                            // Function.
                                            if ((Global.ScanChannelListParameter[0, channel_count].CardNumber >= 401) && (Global.ScanChannelListParameter[0, channel_count].CardNumber <= 420))
                                            {
                                                DataTableSaveRow[2] = FunctionLongString[13];
                                            }
                                            else
                                            {
                                                DataTableSaveRow[2] = FunctionLongString[Global.ScanChannelListParameter[0, channel_count].Function];
                                            }

                                            displaystring1 = null;
                                            // The value is parsed back from its text, and the
                                            // channel number from string_temp1, so a non-numeric
                                            // channel string throws FormatException. The
                                            // value-with-unit text comes from MathValueToString
                                            // and MathUnitToString with that slot's function and
                                            // unit settings. A channel outside all four ranges
                                            // leaves displaystring1 null.
                                            double_temp1 = System.Convert.ToDouble(string_temp2, new System.Globalization.CultureInfo("en-US"));//Demo Test
                                            scanslot = System.Convert.ToInt32(string_temp1, new System.Globalization.CultureInfo("en-US"));
                                            if ((scanslot >= 101) && (scanslot <= 140))
                                            {
                                                scanslot = scanslot - 101;
                                                displaystring1 = MathValueToString(Global.ScanSlot1ChannelParameter[0, scanslot].Function, double_temp1, 0, 0, 1, 0, 0);
                                                displaystring1 = displaystring1 + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot1ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot1ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot1ChannelParameter[0, scanslot].TempUnit);
                                            }
                                            else if ((scanslot >= 201) && (scanslot <= 240))
                                            {
                                                scanslot = scanslot - 201;
                                                displaystring1 = MathValueToString(Global.ScanSlot2ChannelParameter[0, scanslot].Function, double_temp1, 0, 0, 1, 0, 0);
                                                displaystring1 = displaystring1 + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot2ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot2ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot2ChannelParameter[0, scanslot].TempUnit);
                                            }
                                            else if ((scanslot >= 301) && (scanslot <= 340))
                                            {
                                                scanslot = scanslot - 301;
                                                displaystring1 = MathValueToString(Global.ScanSlot3ChannelParameter[0, scanslot].Function, double_temp1, 0, 0, 1, 0, 0);
                                                displaystring1 = displaystring1 + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot3ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot3ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot3ChannelParameter[0, scanslot].TempUnit);
                                            }
                                            else if ((scanslot >= 401) && (scanslot <= 420))
                                            {
                                                scanslot = scanslot - 401;
                                                displaystring1 = MathValueToString(13, double_temp1, 0, 0, 1, 0, 0);
                                                displaystring1 = displaystring1 + " " + MathUnitToString(13, Global.MathUnitValue[0], 1, 1, Global.ScanSlot4ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot4ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot4ChannelParameter[0, scanslot].TempUnit);
                                            }

                                            // ScanDataDisplayMode 0 shows the raw value text; any
                                            // other mode shows the value with its unit.
                                            if (Global.ScanDataDisplayMode[0] == 0) //Value
                                            {
                                                DataTableSaveRow[3] = string_temp2;//Value
                                            }
                                            else //Unit
                                            {
                                                DataTableSaveRow[3] = displaystring1;
                                            }

                                            // Both the raw and the unit form are kept on the
                                            // channel, whichever form the grid shows.
                                            Global.ScanChannelListParameter[0, channel_count].ValueStr = string_temp2;
                                            Global.ScanChannelListParameter[0, channel_count].ValueStrUnit = displaystring1;

                                            DataTableSaveRow[4] = string_temp5;//Demo Test
                                            // The first non-zero alarm text seen while
                                            // AlarmHoldFlag is set captures the value in both
                                            // forms and clears the flag. Later alarms then do not
                                            // overwrite the capture until the flag is set again.
                                            // Demo alarm text is always 0, so this never fires in
                                            // demo mode.
                                            if (string_temp5 != "0")
                                            {
                                                if (Global.ScanChannelListParameter[0, channel_count].AlarmHoldFlag == true)
                                                {
                                                    Global.ScanChannelListParameter[0, channel_count].AlarmHoldFlag = false;
                                                    Global.ScanChannelListParameter[0, channel_count].AlarmValueStr = string_temp2;//Value
                                                    Global.ScanChannelListParameter[0, channel_count].AlarmValueStrUnit = displaystring1;
                                                }
                                            }

                                            // The statistics columns follow the same display mode
                                            // as the value column. They show either raw scientific
                                            // text with eight decimals or MathValueToString text
                                            // with the unit, for the same slot ranges.
                                            if (Global.ScanDataDisplayMode[0] == 0) //Value
                                            {
                                                DataTableSaveRow[5] = Global.ScanChannelListParameter[0, channel_count].MinValue.ToString("0.00000000E+00", new System.Globalization.CultureInfo("en-US"));//Min Value
                                                DataTableSaveRow[6] = Global.ScanChannelListParameter[0, channel_count].MaxValue.ToString("0.00000000E+00", new System.Globalization.CultureInfo("en-US"));//Max Value
                                                DataTableSaveRow[7] = Global.ScanChannelListParameter[0, channel_count].AVGValue.ToString("0.00000000E+00", new System.Globalization.CultureInfo("en-US"));//Ave Value
                                                DataTableSaveRow[8] = Global.ScanChannelListParameter[0, channel_count].PtoPValue.ToString("0.00000000E+00", new System.Globalization.CultureInfo("en-US"));//PtoP Value
                                            }
                                            else
                                            {
                                                displaystring1 = null;
                                                displaystring2 = null;
                                                displaystring3 = null;
                                                displaystring4 = null;
                                                // The channel number is parsed again because
                                                // scanslot was turned into a slot index above.
                                                scanslot = System.Convert.ToInt32(string_temp1, new System.Globalization.CultureInfo("en-US"));
                                                if ((scanslot >= 101) && (scanslot <= 140))
                                                {
                                                    scanslot = scanslot - 101;
                                                    displaystring1 = MathValueToString(Global.ScanSlot1ChannelParameter[0, scanslot].Function, Global.ScanChannelListParameter[0, channel_count].MinValue, 0, 0, 1, 0, 0);
                                                    displaystring1 = displaystring1 + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot1ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot1ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot1ChannelParameter[0, scanslot].TempUnit);
                                                    displaystring2 = MathValueToString(Global.ScanSlot1ChannelParameter[0, scanslot].Function, Global.ScanChannelListParameter[0, channel_count].MaxValue, 0, 0, 1, 0, 0);
                                                    displaystring2 = displaystring2 + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot1ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot1ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot1ChannelParameter[0, scanslot].TempUnit);
                                                    displaystring3 = MathValueToString(Global.ScanSlot1ChannelParameter[0, scanslot].Function, Global.ScanChannelListParameter[0, channel_count].AVGValue, 0, 0, 1, 0, 0);
                                                    displaystring3 = displaystring3 + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot1ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot1ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot1ChannelParameter[0, scanslot].TempUnit);
                                                    displaystring4 = MathValueToString(Global.ScanSlot1ChannelParameter[0, scanslot].Function, Global.ScanChannelListParameter[0, channel_count].PtoPValue, 0, 0, 1, 0, 0);
                                                    displaystring4 = displaystring4 + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot1ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot1ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot1ChannelParameter[0, scanslot].TempUnit);
                                                }
                                                else if ((scanslot >= 201) && (scanslot <= 240))
                                                {
                                                    scanslot = scanslot - 201;
                                                    displaystring1 = MathValueToString(Global.ScanSlot2ChannelParameter[0, scanslot].Function, Global.ScanChannelListParameter[0, channel_count].MinValue, 0, 0, 1, 0, 0);
                                                    displaystring1 = displaystring1 + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot2ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot2ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot2ChannelParameter[0, scanslot].TempUnit);
                                                    displaystring2 = MathValueToString(Global.ScanSlot2ChannelParameter[0, scanslot].Function, Global.ScanChannelListParameter[0, channel_count].MaxValue, 0, 0, 1, 0, 0);
                                                    displaystring2 = displaystring2 + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot2ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot2ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot2ChannelParameter[0, scanslot].TempUnit);
                                                    displaystring3 = MathValueToString(Global.ScanSlot2ChannelParameter[0, scanslot].Function, Global.ScanChannelListParameter[0, channel_count].AVGValue, 0, 0, 1, 0, 0);
                                                    displaystring3 = displaystring3 + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot2ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot2ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot2ChannelParameter[0, scanslot].TempUnit);
                                                    displaystring4 = MathValueToString(Global.ScanSlot2ChannelParameter[0, scanslot].Function, Global.ScanChannelListParameter[0, channel_count].PtoPValue, 0, 0, 1, 0, 0);
                                                    displaystring4 = displaystring4 + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot2ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot2ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot2ChannelParameter[0, scanslot].TempUnit);
                                                }
                                                else if ((scanslot >= 301) && (scanslot <= 340))
                                                {
                                                    scanslot = scanslot - 301;
                                                    displaystring1 = MathValueToString(Global.ScanSlot3ChannelParameter[0, scanslot].Function, Global.ScanChannelListParameter[0, channel_count].MinValue, 0, 0, 1, 0, 0);
                                                    displaystring1 = displaystring1 + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot3ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot3ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot3ChannelParameter[0, scanslot].TempUnit);
                                                    displaystring2 = MathValueToString(Global.ScanSlot3ChannelParameter[0, scanslot].Function, Global.ScanChannelListParameter[0, channel_count].MaxValue, 0, 0, 1, 0, 0);
                                                    displaystring2 = displaystring2 + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot3ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot3ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot3ChannelParameter[0, scanslot].TempUnit);
                                                    displaystring3 = MathValueToString(Global.ScanSlot3ChannelParameter[0, scanslot].Function, Global.ScanChannelListParameter[0, channel_count].AVGValue, 0, 0, 1, 0, 0);
                                                    displaystring3 = displaystring3 + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot3ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot3ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot3ChannelParameter[0, scanslot].TempUnit);
                                                    displaystring4 = MathValueToString(Global.ScanSlot3ChannelParameter[0, scanslot].Function, Global.ScanChannelListParameter[0, channel_count].PtoPValue, 0, 0, 1, 0, 0);
                                                    displaystring4 = displaystring4 + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot3ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot3ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot3ChannelParameter[0, scanslot].TempUnit);
                                                }
                                                else if ((scanslot >= 401) && (scanslot <= 420))
                                                {
                                                    scanslot = scanslot - 401;
                                                    displaystring1 = MathValueToString(13, Global.ScanChannelListParameter[0, channel_count].MinValue, 0, 0, 1, 0, 0);
                                                    displaystring1 = displaystring1 + " " + MathUnitToString(13, Global.MathUnitValue[0], 1, 1, Global.ScanSlot4ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot4ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot4ChannelParameter[0, scanslot].TempUnit);
                                                    displaystring2 = MathValueToString(13, Global.ScanChannelListParameter[0, channel_count].MaxValue, 0, 0, 1, 0, 0);
                                                    displaystring2 = displaystring2 + " " + MathUnitToString(13, Global.MathUnitValue[0], 1, 1, Global.ScanSlot4ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot4ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot4ChannelParameter[0, scanslot].TempUnit);
                                                    displaystring3 = MathValueToString(13, Global.ScanChannelListParameter[0, channel_count].AVGValue, 0, 0, 1, 0, 0);
                                                    displaystring3 = displaystring3 + " " + MathUnitToString(13, Global.MathUnitValue[0], 1, 1, Global.ScanSlot4ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot4ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot4ChannelParameter[0, scanslot].TempUnit);
                                                    displaystring4 = MathValueToString(13, Global.ScanChannelListParameter[0, channel_count].PtoPValue, 0, 0, 1, 0, 0);
                                                    displaystring4 = displaystring4 + " " + MathUnitToString(13, Global.MathUnitValue[0], 1, 1, Global.ScanSlot4ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot4ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot4ChannelParameter[0, scanslot].TempUnit);
                                                }

                                                DataTableSaveRow[5] = displaystring1;//Min Value
                                                DataTableSaveRow[6] = displaystring2;//Max Value
                                                DataTableSaveRow[7] = displaystring3;//Ave Value
                                                DataTableSaveRow[8] = displaystring4;//PtoP Value
                                            }
                                            DataTableSaveRow[9] = null;
                                            DataChangeFlag = true;

                                            UpdateDataGridViewHandler updateDataGridViewHandler = new UpdateDataGridViewHandler(this.DisplayDataGridView1);
                                            // Invoke runs DisplayDataGridView1 on the UI thread
                                            // and waits for it, once per reading, and the same
                                            // DataTableSaveRow object is passed each time.
                                            this.Invoke(updateDataGridViewHandler, new object[] { DataTableSaveRow });//Update DataGridView
                                        }

                                        // After the sweep's last channel, the sweep-row pointer
                                        // advances and wraps at GraphDataBufferArraySize, e.g.
                                        // size 100 goes 98, 99, 0. GraphDataBufferCount counts
                                        // sweeps without wrapping.
                                        GraphDataBufferArray_InPtr[0]++;
                                        if (GraphDataBufferArray_InPtr[0] >= GraphDataBufferArraySize)
                                        {
                                            GraphDataBufferArray_InPtr[0] = 0;
                                        }
                                        GraphDataBufferCount[0]++;

                                        // Span1 is the time from DataLogDebugStartTime to the end
                                        // of this sweep.
                                        Global.DataLogDebugSpan1Time[0] = (System.DateTime.Now - Global.DataLogDebugStartTime[0]).TotalMilliseconds;

                                        // Saving is skipped once the job has been stopped, for
                                        // example by an alarm stop during this sweep.
                                        if (Global.ScanStartFlag[0] == true)
                                        {
                                            SaveDataToFileHandler saveDataToFileHandler = new SaveDataToFileHandler(this.SaveDataToFile1);
                                            this.Invoke(saveDataToFileHandler, new object[] { MeasureTable[0] });//Start Save Data to Log File
                                        }
                                    }
                                    else
                                    {
                                        // R? asks for whole sweeps, channels × sweeps, e.g. 8
                                        // channels and 3 sweeps sends R? 24. When ScanWaitStopFlag
                                        // is set and less than one sweep is counted, the request
                                        // asks for the remaining count instead.
                                        if (Global.ScanWaitStopFlag[0] == false)
                                        {
                                            cmdstring = "R? " + (Global.ScanChannelTotalCount[0] * long_temp1).ToString() + "\n";
                                        }
                                        else
                                        {
                                            if (data_scan_count >= Global.ScanChannelTotalCount[0])
                                                cmdstring = "R? " + (Global.ScanChannelTotalCount[0] * long_temp1).ToString() + "\n";
                                            else
                                                cmdstring = "R? " + (data_scan_count).ToString() + "\n";
                                        }
                                        // The request is written and ReadString then reads the
                                        // whole reply. A VISA timeout here lands in the
                                        // VisaException handler, which tolerates a limited number
                                        // of errors.
                                        mbSession[0].Write(cmdstring);
                                        rspstr = mbSession[0].ReadString();

                                        // This span is taken right after the reply arrives, so it
                                        // covers the request and the transfer.
                                        Global.DataLogDebugSpanTime[0] = (System.DateTime.Now - Global.DataLogDebugStartTime[0]).TotalMilliseconds;

                                        // The reply is an IEEE 488.2 definite-length block: #, one
                                        // digit n, n length digits, then the data. Skipping n + 2
                                        // characters drops the header, e.g. #3120… skips #3120. A
                                        // reply not starting with # is not parsed, so the count is
                                        // unchanged and the do-while sends R? again. An empty
                                        // reply throws IndexOutOfRangeException into the generic
                                        // catch.
                                        if (rspstr[0] == '#')
                                        {
                                            data_temp1 = 0;
                                            data_temp2 = System.Convert.ToInt32(rspstr.Substring(1, 1), new System.Globalization.CultureInfo("en-US")) + 2;
                                            rspstr = rspstr.Substring(data_temp2, rspstr.Length - data_temp2);
                                            rspstr = rspstr.Replace("\r", "");
                                            
                                            rspstr = rspstr.Replace("\n", "");
                                            // The stripped length is compared with 1559 and each
                                            // mismatch is counted in SCPICommandLengthErrorCount;
                                            // parsing goes on either way.
                                            Global.SCPICommandLength[0] = rspstr.Length;

                                            if (Global.SCPICommandLength[0] != 1559)
                                            {
                                                Global.SCPICommandLengthErrorCount[0]++;
                                            }

                                            // data_temp2 is the parse offset into the reply. It is
                                            // reset once per reply and then moves forward through
                                            // every sweep and channel, so readings are matched to
                                            // scan-list channels purely by order.
                                            data_temp1 = 0;
                                            data_temp2 = 0;
                                            // There is one pass per whole sweep requested. The
                                            // sweep counters, the count decrement and the
                                            // MeasureTable clear are handled per sweep, as in demo
                                            // mode.
                                            for (long_temp2 = 0; long_temp2 < long_temp1; long_temp2++) //Rack Count
                                            {
                                                Global.ScanSweepTotalCount[0]++;
                                                Global.ScanReadTotalCount[0] = Global.ScanReadTotalCount[0] + Global.ScanChannelTotalCount[0];
                                                data_scan_count = data_scan_count - Global.ScanChannelTotalCount[0];
                                                MeasureTable[0].Clear();
                                                // ScanDataSaveTable rows are cleared per sweep; this
                                                // method adds no rows to it.
                                                ScanDataSaveTable[0].Rows.Clear();
                                                for (int channel_count = 0; channel_count < Global.ScanChannelTotalCount[0]; channel_count++)
                                                {
                                                    // SCPITimeFormatMode selects the reading layout. The
                                                    // nine-field layout is value with unit, three fields
                                                    // joined with /, three joined with :, channel,
                                                    // alarm. The four-field layout is value with unit,
                                                    // relative time, channel, alarm.
                                                    if (Global.SCPITimeFormatMode[0] == true)
                                                    {
                                                        // A comma is appended so the reply's last field also
                                                        // ends in a comma. It is appended once per reading,
                                                        // so the string ends in a run of commas, and only
                                                        // the first of them is ever reached.
                                                        rspstr = rspstr + ",";
                                                        for (int item_count = 0; item_count < 9; item_count++)
                                                        {
                                                            // IndexOf searches from the current offset. When no
                                                            // comma is found (-1), the field is skipped and its
                                                            // variable keeps the previous reading's text; the >
                                                            // 0 test also skips a comma at position 0.
                                                            data_temp1 = rspstr.IndexOf(',', data_temp2);
                                                            if (data_temp1 > 0)
                                                            {
                                                                string_temp1 = rspstr.Substring(data_temp2, data_temp1 - data_temp2);
                                                                switch (item_count)
                                                                {
                                                                    case 0:
                                                                        displaystring1 = string_temp1;
                                                                        
                                                                        // Field 0 is split at the first space into value and
                                                                        // unit, e.g. +1.23450000E-03 VDC gives value text
                                                                        // +1.23450000E-03, value 0.0012345 and unit VDC. A
                                                                        // field without a space makes Substring throw
                                                                        // ArgumentOutOfRangeException, which the generic
                                                                        // catch handles.
                                                                        data_temp4 = displaystring1.Length;
                                                                        data_temp3 = displaystring1.IndexOf(' ', 0);
                                                                        string_temp2 = displaystring1.Substring(0, data_temp3);
                                                                        double_temp1 = System.Convert.ToDouble(string_temp2, new System.Globalization.CultureInfo("en-US"));
                                                                        displaystring2 = displaystring1.Substring(data_temp3 + 1, data_temp4 - data_temp3 - 1);
                                                                        break;
                                                                    case 1:
                                                                        displaystring5 = string_temp1;
                                                                        break;
                                                                    case 2:
                                                                        displaystring6 = string_temp1;
                                                                        break;
                                                                    case 3:
                                                                        displaystring7 = string_temp1;
                                                                        break;
                                                                    case 4:
                                                                        displaystring8 = string_temp1;
                                                                        break;
                                                                    case 5:
                                                                        displaystring9 = string_temp1;
                                                                        break;
                                                                    case 6:
                                                                        displaystring11 = string_temp1;
                                                                        break;
                                                                    case 7:
                                                                        // The echoed channel must match the expected
                                                                        // scan-list channel, ignoring case. A mismatch sets
                                                                        // bool_temp1 and replaces the channel text with
                                                                        // Error.
                                                                        if (string_temp1.Equals(Global.ScanChannelListParameter[0, channel_count].CardNumberStr, StringComparison.CurrentCultureIgnoreCase))
                                                                        {
                                                                            displaystring12 = string_temp1;
                                                                        }
                                                                        else
                                                                        {
                                                                            bool_temp1 = true;
                                                                            displaystring12 = "Error";
                                                                        }
                                                                        break;
                                                                    case 8:
                                                                        displaystring14 = string_temp1;
                                                                        break;
                                                                }
                                                                // The offset moves past the comma just used, to the
                                                                // first character of the next field.
                                                                data_temp2 = data_temp1 + 1;
                                                            }
                                                        }

                                                        // For the nine-field layout, MeasureTable gets the
                                                        // channel, value text and unit, then the three
                                                        // fields joined with / in column 3 and the three
                                                        // joined with : in column 4. Column 5 is left null
                                                        // and the alarm goes in column 6.
                                                        DataTableRow[0] = displaystring12;
                                                        DataTableRow[1] = string_temp2;
                                                        DataTableRow[2] = displaystring2;
                                                        DataTableRow[3] = displaystring5 + "/" + displaystring6 + "/" + displaystring7;
                                                        DataTableRow[4] = displaystring8 + ":" + displaystring9 + ":" + displaystring11;
                                                        DataTableRow[5] = null;
                                                        DataTableRow[6] = displaystring14;
                                                    }
                                                    else
                                                    {
                                                        rspstr = rspstr + ",";
                                                        for (int item_count = 0; item_count < 4; item_count++)
                                                        {
                                                            data_temp1 = rspstr.IndexOf(',', data_temp2);
                                                            if (data_temp1 > 0)
                                                            {
                                                                string_temp1 = rspstr.Substring(data_temp2, data_temp1 - data_temp2);
                                                                switch (item_count)
                                                                {
                                                                    case 0:
                                                                        displaystring1 = string_temp1;

                                                                        data_temp4 = displaystring1.Length;
                                                                        data_temp3 = displaystring1.IndexOf(' ', 0);
                                                                        string_temp2 = displaystring1.Substring(0, data_temp3);
                                                                        double_temp1 = System.Convert.ToDouble(string_temp2, new System.Globalization.CultureInfo("en-US"));
                                                                        displaystring2 = displaystring1.Substring(data_temp3 + 1, data_temp4 - data_temp3 - 1);
                                                                        break;
                                                                    case 1:
                                                                        // Field 1 is the relative time in seconds. It fills
                                                                        // MeasureTable column 5 and, on channel 0,
                                                                        // timestamps the sweep.
                                                                        string_temp3 = string_temp1;
                                                                        break;
                                                                    case 2:
                                                                        // This is the same channel check as in the
                                                                        // nine-field layout, applied to field 2.
                                                                        if (string_temp1.Equals(Global.ScanChannelListParameter[0, channel_count].CardNumberStr, StringComparison.CurrentCultureIgnoreCase))
                                                                        {
                                                                            displaystring12 = string_temp1;
                                                                        }
                                                                        else
                                                                        {
                                                                            bool_temp1 = true;
                                                                            displaystring12 = "Error";
                                                                        }
                                                                        break;
                                                                    case 3:
                                                                        displaystring14 = string_temp1;
                                                                        break;
                                                                }
                                                                data_temp2 = data_temp1 + 1;
                                                            }
                                                        }

                                                        // The four-field layout puts the relative time in
                                                        // column 5 and leaves columns 3 and 4 null.
                                                        DataTableRow[0] = displaystring12;
                                                        DataTableRow[1] = string_temp2;
                                                        DataTableRow[2] = displaystring2;
                                                        DataTableRow[3] = null;
                                                        DataTableRow[4] = null;
                                                        DataTableRow[5] = string_temp3;
                                                        DataTableRow[6] = displaystring14;
                                                    }
                                                    //Graph Date
                                                    GraphDataBufferArray1[GraphDataBufferArray_InPtr[0], channel_count] = System.Convert.ToDouble(string_temp2, new System.Globalization.CultureInfo("en-US"));
                                                    // Each reading goes to the sweep row and to the
                                                    // display and histogram ring slot for this sweep, as
                                                    // in demo mode.
                                                    Global.GraphBufferValue1[channel_count, Global.GraphDisplayBuffer_InPtr[0]] = GraphDataBufferArray1[GraphDataBufferArray_InPtr[0], channel_count];
                                                    //Buffer For Display in Histogram and Standard Deviation
                                                    Global.HistogramBufferArray1[channel_count, Global.GraphDisplayBuffer_InPtr[0]] = GraphDataBufferArray1[GraphDataBufferArray_InPtr[0], channel_count];

                                                    if (channel_count == 0)
                                                    {
                                                        // On channel 0, the relative time is parsed en-US
                                                        // and added to ScanStartTime to timestamp the sweep,
                                                        // e.g. 3.250 s after a start of 09:00:00 gives
                                                        // 09:00:03.250.
                                                        GraphDataBufferArrayTimeSpan1[GraphDataBufferArray_InPtr[0]] = System.Convert.ToDouble(string_temp3, new System.Globalization.CultureInfo("en-US"));
                                                        Global.ScanSweepDateTime[0] = Global.ScanStartTime[0].Add(System.TimeSpan.FromSeconds(GraphDataBufferArrayTimeSpan1[GraphDataBufferArray_InPtr[0]]));
                                                        Global.GraphBufferTime1[Global.GraphDisplayBuffer_InPtr[0]] = Global.ScanSweepDateTime[0];

                                                        if (Global.ScanSweepTotalCount[0] == 1)
                                                        {
                                                            Global.ScanFirstSweeptDateTime[0] = Global.ScanSweepDateTime[0];
                                                        }

                                                    }
                                                    // The display ring moves on after the sweep's last channel, so every channel of
                                                    // the sweep is written to the same slot.
                                                    if (channel_count == Global.ScanChannelTotalCount[0] - 1)
                                                    {
                                                        // This is the same ring advance as in demo mode: the
                                                        // first meeting of InPtr and OutPtr is the empty
                                                        // start, later meetings mean full, and OutPtr then
                                                        // steps past the overwritten slot.
                                                        if (Global.GraphDisplayBuffer_InPtr[0] == Global.GraphDisplayBuffer_OutPtr[0])
                                                        {
                                                            if (Global.GraphDisplayBufferReStartFlag[0] == true)
                                                            {
                                                                Global.GraphDisplayBufferReStartFlag[0] = false;
                                                            }
                                                            else
                                                            {
                                                                Global.GraphDisplayBuffer_OutPtr[0] = Global.GraphDisplayBuffer_InPtr[0] + 1;
                                                            }
                                                        }
                                                        Global.GraphDisplayBuffer_InPtr[0]++;
                                                        if (Global.GraphDisplayBuffer_InPtr[0] >= Global.GraphDisplayBufferSize[0])
                                                        {
                                                            Global.GraphDisplayBuffer_InPtr[0] = 0;
                                                        }
                                                        if (Global.GraphDisplayBuffer_OutPtr[0] >= Global.GraphDisplayBufferSize[0])
                                                        {
                                                            Global.GraphDisplayBuffer_OutPtr[0] = 0;
                                                        }
                                                    }

                                                    // One MeasureTable row is added per reading, so the
                                                    // table holds one sweep when SaveDataToFile1
                                                    // receives it.
                                                    MeasureTable[0].Rows.Add(DataTableRow.ItemArray);

                                                    // The instrument's alarm field is kept as text on
                                                    // the channel; below it is compared with "0" to
                                                    // detect an alarm.
                                                    Global.ScanChannelListParameter[0, channel_count].Alarm = displaystring14;

                                                    // The statistics follow the same rules as in demo
                                                    // mode, fed with the value parsed from field 0.
                                                    if (Global.ScanChannelListParameter[0, channel_count].FirstFlag == true)
                                                    {
                                                        Global.ScanChannelListParameter[0, channel_count].FirstFlag = false;

                                                        Global.ScanChannelListParameter[0, channel_count].MinValue = double_temp1;
                                                        Global.ScanChannelListParameter[0, channel_count].MaxValue = double_temp1;
                                                        Global.ScanChannelListParameter[0, channel_count].SumValue = double_temp1;
                                                        Global.ScanChannelListParameter[0, channel_count].AVGValue = double_temp1;
                                                        Global.ScanChannelListParameter[0, channel_count].PtoPValue = 0;
                                                        Global.ScanChannelListParameter[0, channel_count].TotalCount++;
                                                    }
                                                    else
                                                    {
                                                        if (double_temp1 > Global.ScanChannelListParameter[0, channel_count].MaxValue)
                                                        {
                                                            Global.ScanChannelListParameter[0, channel_count].MaxValue = double_temp1;
                                                        }
                                                        else if (double_temp1 < Global.ScanChannelListParameter[0, channel_count].MinValue)
                                                        {
                                                            Global.ScanChannelListParameter[0, channel_count].MinValue = double_temp1;
                                                        }

                                                        Global.ScanChannelListParameter[0, channel_count].PtoPValue = Math.Abs(Global.ScanChannelListParameter[0, channel_count].MaxValue - Global.ScanChannelListParameter[0, channel_count].MinValue);

                                                        Global.ScanChannelListParameter[0, channel_count].TotalCount++;
                                                        Global.ScanChannelListParameter[0, channel_count].SumValue += double_temp1;
                                                        Global.ScanChannelListParameter[0, channel_count].AVGValue = Global.ScanChannelListParameter[0, channel_count].SumValue / Global.ScanChannelListParameter[0, channel_count].TotalCount;
                                                    }

                                                    // On the first sweep, the unit split from field 0 is
                                                    // recorded per channel; both layouts store
                                                    // displaystring2.
                                                    if (Global.ScanSweepTotalCount[0] == 1)
                                                    {
                                                        if (Global.SCPITimeFormatMode[0] == true)
                                                        {
                                                            Global.ScanChannelEnableListUnitString[0, channel_count] = displaystring2;
                                                        }
                                                        else
                                                        {
                                                            Global.ScanChannelEnableListUnitString[0, channel_count] = displaystring2;
                                                        }
                                                    }

                                                    // For channels 101 to 140, a limit crossing adds to
                                                    // the slot's fail counter and beeps only when
                                                    // AlarmBeepEnable is set. With AlarmStopEnable, it
                                                    // also marks the job stopped with mode 5, while the
                                                    // rest of the sweep is still parsed.
                                                    if ((Global.ScanChannelListParameter[0, channel_count].CardNumber >= 101) && (Global.ScanChannelListParameter[0, channel_count].CardNumber <= 140))
                                                    {
                                                        scanslot = Global.ScanChannelListParameter[0, channel_count].CardNumber - 101;
                                                        switch (Global.ScanSlot1ChannelParameter[0, scanslot].AlarmMode)
                                                        {
                                                            case 0:
                                                                //none
                                                                break;
                                                            case 1:
                                                                // Limits are parsed en-US on each reading and
                                                                // compared strictly, e.g. with AlarmHighValue 10, a
                                                                // reading of 10.0 does not alarm but 10.0001 does.
                                                                if (double_temp1 > System.Convert.ToDouble(Global.ScanSlot1ChannelParameter[0, scanslot].AlarmHighValue, new System.Globalization.CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot1ChannelParameter[0, scanslot].AlarmHighFailCount++;
                                                                    if (Global.ScanSlot1ChannelParameter[0, scanslot].AlarmBeepEnable == true)
                                                                    {
                                                                        System.Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot1ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                                    {
                                                                        Global.ScanStartFlag[0] = false;
                                                                        Global.ScanPauseFlag[0] = false;
                                                                        Global.ScanStopMode[0] = 5;
                                                                    }
                                                                }
                                                                else if (double_temp1 < System.Convert.ToDouble(Global.ScanSlot1ChannelParameter[0, scanslot].AlarmLowValue, new System.Globalization.CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot1ChannelParameter[0, scanslot].AlarmLowFailCount++;
                                                                    if (Global.ScanSlot1ChannelParameter[0, scanslot].AlarmBeepEnable == true)
                                                                    {
                                                                        System.Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot1ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                                    {
                                                                        Global.ScanStartFlag[0] = false;
                                                                        Global.ScanPauseFlag[0] = false;
                                                                        Global.ScanStopMode[0] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            // Mode 2 checks only the high limit; a reading below
                                                            // AlarmLowValue adds nothing.
                                                            case 2:
                                                                if (double_temp1 > System.Convert.ToDouble(Global.ScanSlot1ChannelParameter[0, scanslot].AlarmHighValue, new System.Globalization.CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot1ChannelParameter[0, scanslot].AlarmHighFailCount++;
                                                                    if (Global.ScanSlot1ChannelParameter[0, scanslot].AlarmBeepEnable == true)
                                                                    {
                                                                        System.Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot1ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                                    {
                                                                        Global.ScanStartFlag[0] = false;
                                                                        Global.ScanPauseFlag[0] = false;
                                                                        Global.ScanStopMode[0] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            // Mode 3 checks only the low limit; a reading above
                                                            // AlarmHighValue adds nothing.
                                                            case 3:
                                                                if (double_temp1 < System.Convert.ToDouble(Global.ScanSlot1ChannelParameter[0, scanslot].AlarmLowValue, new System.Globalization.CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot1ChannelParameter[0, scanslot].AlarmLowFailCount++;
                                                                    if (Global.ScanSlot1ChannelParameter[0, scanslot].AlarmBeepEnable == true)
                                                                    {
                                                                        System.Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot1ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                                    {
                                                                        Global.ScanStartFlag[0] = false;
                                                                        Global.ScanPauseFlag[0] = false;
                                                                        Global.ScanStopMode[0] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            default:
                                                                //none
                                                                break;
                                                        }
                                                    }
                                                    else if ((Global.ScanChannelListParameter[0, channel_count].CardNumber >= 201) && (Global.ScanChannelListParameter[0, channel_count].CardNumber <= 240))
                                                    {
                                                        // Channels 201 to 240 use ScanSlot2ChannelParameter,
                                                        // e.g. channel 240 maps to index 39. The modes, beep
                                                        // and stop actions are the same as for slot 1.
                                                        scanslot = Global.ScanChannelListParameter[0, channel_count].CardNumber - 201;
                                                        switch (Global.ScanSlot2ChannelParameter[0, scanslot].AlarmMode)
                                                        {
                                                            case 0:
                                                                //none
                                                                break;
                                                            case 1:
                                                                if (double_temp1 > System.Convert.ToDouble(Global.ScanSlot2ChannelParameter[0, scanslot].AlarmHighValue, new System.Globalization.CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot2ChannelParameter[0, scanslot].AlarmHighFailCount++;
                                                                    if (Global.ScanSlot2ChannelParameter[0, scanslot].AlarmBeepEnable == true)
                                                                    {
                                                                        System.Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot2ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                                    {
                                                                        Global.ScanStartFlag[0] = false;
                                                                        Global.ScanPauseFlag[0] = false;
                                                                        Global.ScanStopMode[0] = 5;
                                                                    }
                                                                }
                                                                else if (double_temp1 < System.Convert.ToDouble(Global.ScanSlot2ChannelParameter[0, scanslot].AlarmLowValue, new System.Globalization.CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot2ChannelParameter[0, scanslot].AlarmLowFailCount++;
                                                                    if (Global.ScanSlot2ChannelParameter[0, scanslot].AlarmBeepEnable == true)
                                                                    {
                                                                        System.Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot2ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                                    {
                                                                        Global.ScanStartFlag[0] = false;
                                                                        Global.ScanPauseFlag[0] = false;
                                                                        Global.ScanStopMode[0] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            case 2:
                                                                if (double_temp1 > System.Convert.ToDouble(Global.ScanSlot2ChannelParameter[0, scanslot].AlarmHighValue, new System.Globalization.CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot2ChannelParameter[0, scanslot].AlarmHighFailCount++;
                                                                    if (Global.ScanSlot2ChannelParameter[0, scanslot].AlarmBeepEnable == true)
                                                                    {
                                                                        System.Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot2ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                                    {
                                                                        Global.ScanStartFlag[0] = false;
                                                                        Global.ScanPauseFlag[0] = false;
                                                                        Global.ScanStopMode[0] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            case 3:
                                                                if (double_temp1 < System.Convert.ToDouble(Global.ScanSlot2ChannelParameter[0, scanslot].AlarmLowValue, new System.Globalization.CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot2ChannelParameter[0, scanslot].AlarmLowFailCount++;
                                                                    if (Global.ScanSlot2ChannelParameter[0, scanslot].AlarmBeepEnable == true)
                                                                    {
                                                                        System.Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot2ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                                    {
                                                                        Global.ScanStartFlag[0] = false;
                                                                        Global.ScanPauseFlag[0] = false;
                                                                        Global.ScanStopMode[0] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            default:
                                                                //none
                                                                break;
                                                        }
                                                    }
                                                    else if ((Global.ScanChannelListParameter[0, channel_count].CardNumber >= 301) && (Global.ScanChannelListParameter[0, channel_count].CardNumber <= 340))
                                                    {
                                                        // Channels 301 to 340 use ScanSlot3ChannelParameter,
                                                        // e.g. channel 301 maps to index 0.
                                                        scanslot = Global.ScanChannelListParameter[0, channel_count].CardNumber - 301;
                                                        switch (Global.ScanSlot3ChannelParameter[0, scanslot].AlarmMode)
                                                        {
                                                            case 0:
                                                                //none
                                                                break;
                                                            case 1:
                                                                if (double_temp1 > System.Convert.ToDouble(Global.ScanSlot3ChannelParameter[0, scanslot].AlarmHighValue, new System.Globalization.CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot3ChannelParameter[0, scanslot].AlarmHighFailCount++;
                                                                    if (Global.ScanSlot3ChannelParameter[0, scanslot].AlarmBeepEnable == true)
                                                                    {
                                                                        System.Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot3ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                                    {
                                                                        Global.ScanStartFlag[0] = false;
                                                                        Global.ScanPauseFlag[0] = false;
                                                                        Global.ScanStopMode[0] = 5;
                                                                    }
                                                                }
                                                                else if (double_temp1 < System.Convert.ToDouble(Global.ScanSlot3ChannelParameter[0, scanslot].AlarmLowValue, new System.Globalization.CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot3ChannelParameter[0, scanslot].AlarmLowFailCount++;
                                                                    if (Global.ScanSlot3ChannelParameter[0, scanslot].AlarmBeepEnable == true)
                                                                    {
                                                                        System.Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot3ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                                    {
                                                                        Global.ScanStartFlag[0] = false;
                                                                        Global.ScanPauseFlag[0] = false;
                                                                        Global.ScanStopMode[0] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            case 2:
                                                                if (double_temp1 > System.Convert.ToDouble(Global.ScanSlot3ChannelParameter[0, scanslot].AlarmHighValue, new System.Globalization.CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot3ChannelParameter[0, scanslot].AlarmHighFailCount++;
                                                                    if (Global.ScanSlot3ChannelParameter[0, scanslot].AlarmBeepEnable == true)
                                                                    {
                                                                        System.Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot3ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                                    {
                                                                        Global.ScanStartFlag[0] = false;
                                                                        Global.ScanPauseFlag[0] = false;
                                                                        Global.ScanStopMode[0] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            case 3:
                                                                if (double_temp1 < System.Convert.ToDouble(Global.ScanSlot3ChannelParameter[0, scanslot].AlarmLowValue, new System.Globalization.CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot3ChannelParameter[0, scanslot].AlarmLowFailCount++;
                                                                    if (Global.ScanSlot3ChannelParameter[0, scanslot].AlarmBeepEnable == true)
                                                                    {
                                                                        System.Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot3ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                                    {
                                                                        Global.ScanStartFlag[0] = false;
                                                                        Global.ScanPauseFlag[0] = false;
                                                                        Global.ScanStopMode[0] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            default:
                                                                //none
                                                                break;
                                                        }
                                                    }
                                                    else if ((Global.ScanChannelListParameter[0, channel_count].CardNumber >= 401) && (Global.ScanChannelListParameter[0, channel_count].CardNumber <= 420))
                                                    {
                                                        // Channels 401 to 420 use ScanSlot4ChannelParameter
                                                        // at number minus 401, e.g. channel 420 maps to
                                                        // index 19. Only 20 channel numbers map to this
                                                        // slot.
                                                        scanslot = Global.ScanChannelListParameter[0, channel_count].CardNumber - 401;
                                                        switch (Global.ScanSlot4ChannelParameter[0, scanslot].AlarmMode)
                                                        {
                                                            case 0:
                                                                //none
                                                                break;
                                                            case 1:
                                                                if (double_temp1 > System.Convert.ToDouble(Global.ScanSlot4ChannelParameter[0, scanslot].AlarmHighValue, new System.Globalization.CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot4ChannelParameter[0, scanslot].AlarmHighFailCount++;
                                                                    if (Global.ScanSlot4ChannelParameter[0, scanslot].AlarmBeepEnable == true)
                                                                    {
                                                                        System.Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot4ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                                    {
                                                                        Global.ScanStartFlag[0] = false;
                                                                        Global.ScanPauseFlag[0] = false;
                                                                        Global.ScanStopMode[0] = 5;
                                                                    }
                                                                }
                                                                else if (double_temp1 < System.Convert.ToDouble(Global.ScanSlot4ChannelParameter[0, scanslot].AlarmLowValue, new System.Globalization.CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot4ChannelParameter[0, scanslot].AlarmLowFailCount++;
                                                                    if (Global.ScanSlot4ChannelParameter[0, scanslot].AlarmBeepEnable == true)
                                                                    {
                                                                        System.Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot4ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                                    {
                                                                        Global.ScanStartFlag[0] = false;
                                                                        Global.ScanPauseFlag[0] = false;
                                                                        Global.ScanStopMode[0] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            case 2:
                                                                if (double_temp1 > System.Convert.ToDouble(Global.ScanSlot4ChannelParameter[0, scanslot].AlarmHighValue, new System.Globalization.CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot4ChannelParameter[0, scanslot].AlarmHighFailCount++;
                                                                    if (Global.ScanSlot4ChannelParameter[0, scanslot].AlarmBeepEnable == true)
                                                                    {
                                                                        System.Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot4ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                                    {
                                                                        Global.ScanStartFlag[0] = false;
                                                                        Global.ScanPauseFlag[0] = false;
                                                                        Global.ScanStopMode[0] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            case 3:
                                                                if (double_temp1 < System.Convert.ToDouble(Global.ScanSlot4ChannelParameter[0, scanslot].AlarmLowValue, new System.Globalization.CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot4ChannelParameter[0, scanslot].AlarmLowFailCount++;
                                                                    if (Global.ScanSlot4ChannelParameter[0, scanslot].AlarmBeepEnable == true)
                                                                    {
                                                                        System.Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot4ChannelParameter[0, scanslot].AlarmStopEnable == true)
                                                                    {
                                                                        Global.ScanStartFlag[0] = false;
                                                                        Global.ScanPauseFlag[0] = false;
                                                                        Global.ScanStopMode[0] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            default:
                                                                //none
                                                                break;
                                                        }
                                                    }

                                                    // Grid column 0 is the resource name, and column 1
                                                    // the channel echoed by the instrument, or Error
                                                    // after a mismatch.
                                                    DataTableSaveRow[0] = Global.ResourceName[0];
                                                    DataTableSaveRow[1] = displaystring12; //Read Channel Number
                                                    // For the function name, channels 401 to 420 use the
                                                    // fixed index 13 and all others their own Function.
                                                    if ((Global.ScanChannelListParameter[0, channel_count].CardNumber >= 401) && (Global.ScanChannelListParameter[0, channel_count].CardNumber <= 420))
                                                    {
                                                        DataTableSaveRow[2] = FunctionLongString[13];
                                                    }
                                                    else
                                                    {
                                                        DataTableSaveRow[2] = FunctionLongString[Global.ScanChannelListParameter[0, channel_count].Function];
                                                    }

                                                    displaystring1 = null;
                                                    // The value is parsed again from its text, and the
                                                    // echoed channel is parsed to pick the slot whose
                                                    // function and unit settings format the value text.
                                                    double_temp1 = System.Convert.ToDouble(string_temp2, new System.Globalization.CultureInfo("en-US"));
                                                    scanslot = System.Convert.ToInt32(displaystring12, new System.Globalization.CultureInfo("en-US"));
                                                    if ((scanslot >= 101) && (scanslot <= 140))
                                                    {
                                                        scanslot = scanslot - 101;
                                                        displaystring1 = MathValueToString(Global.ScanSlot1ChannelParameter[0, scanslot].Function, double_temp1, 0, 0, 1, 0, 0);
                                                        displaystring1 = displaystring1 + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot1ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot1ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot1ChannelParameter[0, scanslot].TempUnit);
                                                    }
                                                    else if ((scanslot >= 201) && (scanslot <= 240))
                                                    {
                                                        scanslot = scanslot - 201;
                                                        displaystring1 = MathValueToString(Global.ScanSlot2ChannelParameter[0, scanslot].Function, double_temp1, 0, 0, 1, 0, 0);
                                                        displaystring1 = displaystring1 + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot2ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot2ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot2ChannelParameter[0, scanslot].TempUnit);
                                                    }
                                                    else if ((scanslot >= 301) && (scanslot <= 340))
                                                    {
                                                        scanslot = scanslot - 301;
                                                        displaystring1 = MathValueToString(Global.ScanSlot3ChannelParameter[0, scanslot].Function, double_temp1, 0, 0, 1, 0, 0);
                                                        displaystring1 = displaystring1 + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot3ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot3ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot3ChannelParameter[0, scanslot].TempUnit);
                                                    }
                                                    else if ((scanslot >= 401) && (scanslot <= 420))
                                                    {
                                                        scanslot = scanslot - 401;
                                                        displaystring1 = MathValueToString(13, double_temp1, 0, 0, 1, 0, 0);
                                                        displaystring1 = displaystring1 + " " + MathUnitToString(13, Global.MathUnitValue[0], 1, 1, Global.ScanSlot4ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot4ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot4ChannelParameter[0, scanslot].TempUnit);
                                                    }

                                                    // The grid value column follows ScanDataDisplayMode,
                                                    // as in demo mode.
                                                    if (Global.ScanDataDisplayMode[0] == 0) //Value
                                                    {
                                                        DataTableSaveRow[3] = string_temp2;//Value
                                                    }
                                                    else //Unit
                                                    {
                                                        DataTableSaveRow[3] = displaystring1;
                                                    }

                                                    Global.ScanChannelListParameter[0, channel_count].ValueStr = string_temp2;
                                                    Global.ScanChannelListParameter[0, channel_count].ValueStrUnit = displaystring1;

                                                    // Column 4 shows the alarm field as received. A
                                                    // non-zero field while AlarmHoldFlag is set captures
                                                    // the value once, as in demo mode.
                                                    DataTableSaveRow[4] = displaystring14;
                                                    if (displaystring14 != "0")
                                                    {
                                                        if (Global.ScanChannelListParameter[0, channel_count].AlarmHoldFlag == true)
                                                        {
                                                            Global.ScanChannelListParameter[0, channel_count].AlarmHoldFlag = false;
                                                            Global.ScanChannelListParameter[0, channel_count].AlarmValueStr = string_temp2;//Value
                                                            Global.ScanChannelListParameter[0, channel_count].AlarmValueStrUnit = displaystring1;
                                                        }
                                                    }

                                                    displaystring1 = null;
                                                    displaystring2 = null;
                                                    displaystring3 = null;
                                                    displaystring4 = null;
                                                    // The statistics are formatted with units for the
                                                    // same slot ranges. This is done even when display
                                                    // mode 0 then uses the raw scientific text instead.
                                                    scanslot = System.Convert.ToInt32(displaystring12, new System.Globalization.CultureInfo("en-US"));
                                                    if ((scanslot >= 101) && (scanslot <= 140))
                                                    {
                                                        scanslot = scanslot - 101;
                                                        displaystring1 = MathValueToString(Global.ScanSlot1ChannelParameter[0, scanslot].Function, Global.ScanChannelListParameter[0, channel_count].MinValue, 0, 0, 1, 0, 0);
                                                        displaystring1 = displaystring1 + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot1ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot1ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot1ChannelParameter[0, scanslot].TempUnit);
                                                        displaystring2 = MathValueToString(Global.ScanSlot1ChannelParameter[0, scanslot].Function, Global.ScanChannelListParameter[0, channel_count].MaxValue, 0, 0, 1, 0, 0);
                                                        displaystring2 = displaystring2 + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot1ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot1ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot1ChannelParameter[0, scanslot].TempUnit);
                                                        displaystring3 = MathValueToString(Global.ScanSlot1ChannelParameter[0, scanslot].Function, Global.ScanChannelListParameter[0, channel_count].AVGValue, 0, 0, 1, 0, 0);
                                                        displaystring3 = displaystring3 + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot1ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot1ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot1ChannelParameter[0, scanslot].TempUnit);
                                                        displaystring4 = MathValueToString(Global.ScanSlot1ChannelParameter[0, scanslot].Function, Global.ScanChannelListParameter[0, channel_count].PtoPValue, 0, 0, 1, 0, 0);
                                                        displaystring4 = displaystring4 + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot1ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot1ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot1ChannelParameter[0, scanslot].TempUnit);
                                                    }
                                                    else if ((scanslot >= 201) && (scanslot <= 240))
                                                    {
                                                        scanslot = scanslot - 201;
                                                        displaystring1 = MathValueToString(Global.ScanSlot2ChannelParameter[0, scanslot].Function, Global.ScanChannelListParameter[0, channel_count].MinValue, 0, 0, 1, 0, 0);
                                                        displaystring1 = displaystring1 + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot2ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot2ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot2ChannelParameter[0, scanslot].TempUnit);
                                                        displaystring2 = MathValueToString(Global.ScanSlot2ChannelParameter[0, scanslot].Function, Global.ScanChannelListParameter[0, channel_count].MaxValue, 0, 0, 1, 0, 0);
                                                        displaystring2 = displaystring2 + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot2ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot2ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot2ChannelParameter[0, scanslot].TempUnit);
                                                        displaystring3 = MathValueToString(Global.ScanSlot2ChannelParameter[0, scanslot].Function, Global.ScanChannelListParameter[0, channel_count].AVGValue, 0, 0, 1, 0, 0);
                                                        displaystring3 = displaystring3 + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot2ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot2ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot2ChannelParameter[0, scanslot].TempUnit);
                                                        displaystring4 = MathValueToString(Global.ScanSlot2ChannelParameter[0, scanslot].Function, Global.ScanChannelListParameter[0, channel_count].PtoPValue, 0, 0, 1, 0, 0);
                                                        displaystring4 = displaystring4 + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot2ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot2ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot2ChannelParameter[0, scanslot].TempUnit);
                                                    }
                                                    else if ((scanslot >= 301) && (scanslot <= 340))
                                                    {
                                                        scanslot = scanslot - 301;
                                                        displaystring1 = MathValueToString(Global.ScanSlot3ChannelParameter[0, scanslot].Function, Global.ScanChannelListParameter[0, channel_count].MinValue, 0, 0, 1, 0, 0);
                                                        displaystring1 = displaystring1 + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot3ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot3ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot3ChannelParameter[0, scanslot].TempUnit);
                                                        displaystring2 = MathValueToString(Global.ScanSlot3ChannelParameter[0, scanslot].Function, Global.ScanChannelListParameter[0, channel_count].MaxValue, 0, 0, 1, 0, 0);
                                                        displaystring2 = displaystring2 + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot3ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot3ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot3ChannelParameter[0, scanslot].TempUnit);
                                                        displaystring3 = MathValueToString(Global.ScanSlot3ChannelParameter[0, scanslot].Function, Global.ScanChannelListParameter[0, channel_count].AVGValue, 0, 0, 1, 0, 0);
                                                        displaystring3 = displaystring3 + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot3ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot3ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot3ChannelParameter[0, scanslot].TempUnit);
                                                        displaystring4 = MathValueToString(Global.ScanSlot3ChannelParameter[0, scanslot].Function, Global.ScanChannelListParameter[0, channel_count].PtoPValue, 0, 0, 1, 0, 0);
                                                        displaystring4 = displaystring4 + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[0, scanslot].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot3ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot3ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot3ChannelParameter[0, scanslot].TempUnit);
                                                    }
                                                    else if ((scanslot >= 401) && (scanslot <= 420))
                                                    {
                                                        scanslot = scanslot - 401;
                                                        displaystring1 = MathValueToString(13, Global.ScanChannelListParameter[0, channel_count].MinValue, 0, 0, 1, 0, 0);
                                                        displaystring1 = displaystring1 + " " + MathUnitToString(13, Global.MathUnitValue[0], 1, 1, Global.ScanSlot4ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot4ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot4ChannelParameter[0, scanslot].TempUnit);
                                                        displaystring2 = MathValueToString(13, Global.ScanChannelListParameter[0, channel_count].MaxValue, 0, 0, 1, 0, 0);
                                                        displaystring2 = displaystring2 + " " + MathUnitToString(13, Global.MathUnitValue[0], 1, 1, Global.ScanSlot4ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot4ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot4ChannelParameter[0, scanslot].TempUnit);
                                                        displaystring3 = MathValueToString(13, Global.ScanChannelListParameter[0, channel_count].AVGValue, 0, 0, 1, 0, 0);
                                                        displaystring3 = displaystring3 + " " + MathUnitToString(13, Global.MathUnitValue[0], 1, 1, Global.ScanSlot4ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot4ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot4ChannelParameter[0, scanslot].TempUnit);
                                                        displaystring4 = MathValueToString(13, Global.ScanChannelListParameter[0, channel_count].PtoPValue, 0, 0, 1, 0, 0);
                                                        displaystring4 = displaystring4 + " " + MathUnitToString(13, Global.MathUnitValue[0], 1, 1, Global.ScanSlot4ChannelParameter[0, scanslot].ScaleEnable, Global.ScanSlot4ChannelParameter[0, scanslot].MathUnit, Global.ScanSlot4ChannelParameter[0, scanslot].TempUnit);
                                                    }
                                                    // Display mode 0 writes the statistics as
                                                    // eight-decimal scientific text, e.g. an average of
                                                    // 2.5 becomes 2.50000000E+00.
                                                    if (Global.ScanDataDisplayMode[0] == 0) //Value
                                                    {
                                                        DataTableSaveRow[5] = Global.ScanChannelListParameter[0, channel_count].MinValue.ToString("0.00000000E+00", new System.Globalization.CultureInfo("en-US"));//Min Value
                                                        DataTableSaveRow[6] = Global.ScanChannelListParameter[0, channel_count].MaxValue.ToString("0.00000000E+00", new System.Globalization.CultureInfo("en-US"));//Max Value
                                                        DataTableSaveRow[7] = Global.ScanChannelListParameter[0, channel_count].AVGValue.ToString("0.00000000E+00", new System.Globalization.CultureInfo("en-US"));//Ave Value
                                                        DataTableSaveRow[8] = Global.ScanChannelListParameter[0, channel_count].PtoPValue.ToString("0.00000000E+00", new System.Globalization.CultureInfo("en-US"));//PtoP Value
                                                    }
                                                    else
                                                    {
                                                        DataTableSaveRow[5] = displaystring1;//Min Value
                                                        DataTableSaveRow[6] = displaystring2;//Max Value
                                                        DataTableSaveRow[7] = displaystring3;//Ave Value
                                                        DataTableSaveRow[8] = displaystring4;//PtoP Value
                                                    }
                                                    // Column 9 is always left null. The finished row
                                                    // then goes to DisplayDataGridView1 through a
                                                    // waiting Invoke.
                                                    DataTableSaveRow[9] = null;
                                                    DataChangeFlag = true;

                                                    UpdateDataGridViewHandler updateDataGridViewHandler = new UpdateDataGridViewHandler(this.DisplayDataGridView1);
                                                    this.Invoke(updateDataGridViewHandler, new object[] { DataTableSaveRow });//Update DataGridView
                                                }

                                                // With the debug flag set, one extra query per sweep
                                                // runs on the same session as the data reads, and
                                                // its reply is stored without CR and LF.
                                                if (Global.ReadSlotTemperatureDebugFlag[0] == true)
                                                {
                                                    cmdstring = "XYZ:TEST? " + "\n";
                                                    Global.SlotTemperatureDebugString[0] = mbSession[0].Query(cmdstring);
                                                    Global.SlotTemperatureDebugString[0] = Global.SlotTemperatureDebugString[0].Replace("\r", "");
                                                    Global.SlotTemperatureDebugString[0] = Global.SlotTemperatureDebugString[0].Replace("\n", "");
                                                }

                                                // The sweep-row pointer and the sweep count advance
                                                // once per sweep, as in demo mode.
                                                GraphDataBufferArray_InPtr[0]++;
                                                if (GraphDataBufferArray_InPtr[0] >= GraphDataBufferArraySize)
                                                {
                                                    GraphDataBufferArray_InPtr[0] = 0;
                                                }
                                                GraphDataBufferCount[0]++;

                                                Global.DataLogDebugSpan1Time[0] = (System.DateTime.Now - Global.DataLogDebugStartTime[0]).TotalMilliseconds;

                                                // The sweep goes to the log file only while the job
                                                // is still running.
                                                if (Global.ScanStartFlag[0] == true)
                                                {
                                                    SaveDataToFileHandler saveDataToFileHandler = new SaveDataToFileHandler(this.SaveDataToFile1);
                                                    this.Invoke(saveDataToFileHandler, new object[] { MeasureTable[0] });//Start Save Data to Log File
                                                }
                                            }
                                        }
                                    }

                                    // UI refreshes are throttled and happen only while the job
                                    // runs. A stop leads to the unthrottled final refresh further
                                    // down.
                                    if (Global.ScanStartFlag[0] == true)
                                    {
                                        // The grid refresh handler gets true when 100 ms have
                                        // passed and data has changed, otherwise false; only a
                                        // true call moves DataDisplayBeforeTime. The single &
                                        // evaluates both sides, with the same result as && here.
                                        if (((System.DateTime.Now - DataDisplayBeforeTime[0]).TotalMilliseconds >= DataDisplayInterval[0]) & (DataChangeFlag != false))
                                        {
                                            DataGridViewRefreshHandler updateDataGridViewRefreshHandler = new DataGridViewRefreshHandler(this.DataGridViewRefresh1);
                                            this.Invoke(updateDataGridViewRefreshHandler, new object[] { true });//Data Display Refresh
                                            DataDisplayBeforeTime[0] = System.DateTime.Now;
                                        }
                                        else
                                        {
                                            DataGridViewRefreshHandler updateDataGridViewRefreshHandler = new DataGridViewRefreshHandler(this.DataGridViewRefresh1);
                                            this.Invoke(updateDataGridViewRefreshHandler, new object[] { false });//Data Display Refresh
                                        }

                                        if ((System.DateTime.Now - TrendChartDisplayBeforeTime[0]).TotalMilliseconds >= TrendChartDisplayInterval[0])
                                        {
                                            if (DataChangeFlag == true)
                                            {
                                                TrendChartDisplayBeforeTime[0] = System.DateTime.Now;

                                                // Before a chart update, this thread waits, sleeping
                                                // 1 ms and pumping messages, until
                                                // GraphDataBufferHandleFlag is clear, and then sets
                                                // it. This method never clears the flag, so the next
                                                // chart update here waits until it has been cleared.
                                                while (GraphDataBufferHandleFlag[0] == true)
                                                {
                                                    System.Threading.Thread.Sleep(1);
                                                    Application.DoEvents();
                                                }
                                                GraphDataBufferHandleFlag[0] = true;
                                                UpdateGraphicDataHandler updateGraphicDataHandler = new UpdateGraphicDataHandler(this.UpdateGraphicData1);
                                                // UpdateGraphicData1 receives the total sweep count
                                                // cast to int, not the number of new sweeps.
                                                this.Invoke(updateGraphicDataHandler, new object[] { (int)GraphDataBufferCount[0] });//Update Graphic Data
                                            }
                                        }

                                        // Histogram updates run only when enabled, at most every
                                        // 500 ms, and only after data has changed.
                                        if (Global.HistogramDisplayEnable[0] == true)
                                        {
                                            if ((System.DateTime.Now - HistogramDisplayBeforeTime[0]).TotalMilliseconds >= HistogramDisplayInterval[0])
                                            {
                                                if (DataChangeFlag == true)
                                                {
                                                    HistogramDisplayBeforeTime[0] = System.DateTime.Now;
                                                    UpdateHistogramDataHandler updateHistogramDataHandler = new UpdateHistogramDataHandler(this.UpdateHistogramData1);
                                                    this.Invoke(updateHistogramDataHandler, new object[] { 0 });//Update Histogram Data
                                                }
                                            }
                                        }
                                    }
                                } while (data_scan_count >= Global.ScanChannelTotalCount[0]);

                                // The log file is flushed once per poll, after all its sweeps,
                                // rather than per sweep. Span2 and Span3 time the poll before and
                                // after the flush.
                                Global.DataLogDebugSpan2Time[0] = (System.DateTime.Now - Global.DataLogDebugStartTime[0]).TotalMilliseconds;
                                Global.SaveFile[0].Flush();
                                Global.DataLogDebugSpan3Time[0] = (System.DateTime.Now - Global.DataLogDebugStartTime[0]).TotalMilliseconds;

                                // break leaves the main while loop directly, skipping the end
                                // checks below, and control goes on to the cleanup after the loop.
                                if (bool_temp1 == true)
                                {
                                    break;
                                }
                            }

                            if (bool_temp1 == true)
                            {
                                Global.ScanBreakFlag[0] = true;
                                Global.ScanStartFlag[0] = false;
                                Global.ScanPauseFlag[0] = false;
                                switch (Global.Languare)
                                {
                                    case 1: //Traditional Chinese
                                        MessageBox.Show("字串解析錯誤（通道）", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                    case 2: //Simple Chinese
                                        MessageBox.Show("字符串解析错误（信道）", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                    default: //English
                                        MessageBox.Show("Paser Error of String(Channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                }
                                FormTopMostHandler topMosttrueHandler = new FormTopMostHandler(FormTopMost);
                                this.Invoke(topMosttrueHandler, new object[] { true });
                                FormTopMostHandler topMostfalseHandler = new FormTopMostHandler(FormTopMost);
                                this.Invoke(topMostfalseHandler, new object[] { false });
                            }
                            else
                            {
                                // The end checks run after every running poll, even when nothing
                                // was fetched. Sweep End stops with mode 2 once
                                // ScanSweepTotalCount reaches ScanLoopCount, e.g. 100 of 100. Date
                                // Time End and Duration End stop with modes 3 and 4 once
                                // DateTime.Now reaches DataLogEndTime. Manual End has no check
                                // here.
                                if (Global.DataLogEndMode[0] != 0)
                                {
                                    if (Global.DataLogEndMode[0] == 1) //Sweep End
                                    {
                                        if (Global.ScanSweepTotalCount[0] >= Global.ScanLoopCount[0])
                                        {
                                            Global.ScanStartFlag[0] = false;
                                            Global.ScanPauseFlag[0] = false;
                                            Global.ScanStopMode[0] = 2;
                                        }
                                    }
                                    else if ((Global.DataLogEndMode[0] == 2) || (Global.DataLogEndMode[0] == 3)) //Date Time End or Duration Time End
                                    {
                                        if ((System.DateTime.Now) >= Global.DataLogEndTime[0])
                                        {
                                            Global.ScanStartFlag[0] = false;
                                            Global.ScanPauseFlag[0] = false;
                                            if (Global.DataLogEndMode[0] == 2) //Date Time End
                                            {
                                                Global.ScanStopMode[0] = 3;
                                            }
                                            else if (Global.DataLogEndMode[0] == 3) //Duration Time End
                                            {
                                                Global.ScanStopMode[0] = 4;
                                            }
                                        }
                                    }
                                }
                            }

                            // Once stopped, the grid, chart and histogram updates run once more
                            // without the throttles, so refreshes that the throttles held back are
                            // made before the loop exits. This chart update does not wait on
                            // GraphDataBufferHandleFlag.
                            if (Global.ScanStartFlag[0] == false)
                            {
                                DataGridViewRefreshHandler updateDataGridViewRefreshHandler = new DataGridViewRefreshHandler(this.DataGridViewRefresh1);
                                this.Invoke(updateDataGridViewRefreshHandler, new object[] { true });//Data Display Refresh

                                UpdateGraphicDataHandler updateGraphicDataHandler = new UpdateGraphicDataHandler(this.UpdateGraphicData1);
                                this.Invoke(updateGraphicDataHandler, new object[] { (int)GraphDataBufferCount[0] });//Update Graphic Data

                                if (Global.HistogramDisplayEnable[0] == true)
                                {
                                    UpdateHistogramDataHandler updateHistogramDataHandler = new UpdateHistogramDataHandler(this.UpdateHistogramData1);
                                    this.Invoke(updateHistogramDataHandler, new object[] { 0 });//Update Histogram Data
                                }
                            }
                        }
                        catch (FormatException)
                        {
                            // A FormatException anywhere in the poll (start time, counts, values,
                            // limits or channel numbers) shows the localized conversion message,
                            // brings the form forward and stops with mode 6.
                            switch (Global.Languare)
                            {
                                case 1: //Traditional Chinese
                                    MessageBox.Show("無法轉換(Start)", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                case 2: //Simple Chinese
                                    MessageBox.Show("无法转换(Start)", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                default: //English
                                    MessageBox.Show("Unable to convert(Start)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                            }
                            FormTopMostHandler topMosttrueHandler = new FormTopMostHandler(FormTopMost);
                            this.Invoke(topMosttrueHandler, new object[] { true });
                            FormTopMostHandler topMostfalseHandler = new FormTopMostHandler(FormTopMost);
                            this.Invoke(topMostfalseHandler, new object[] { false });
                            Global.ScanStartFlag[0] = false;
                            Global.ScanPauseFlag[0] = false;
                            Global.ScanTriggerFlag[0] = false;
                            Global.ScanStopMode[0] = 6;
                        }
                        catch (VisaException exception)
                        {
                            // VISA errors are counted over the whole job. With
                            // ScanReadErrorTotalCountValue 3, errors one to three are ignored and
                            // the next poll retries; the fourth stops the job with mode 6 and
                            // calls InitVISASession(0).
                            Global.ScanReadErrorTotalCount[0]++;

                            if (Global.ScanReadErrorTotalCount[0] > Global.ScanReadErrorTotalCountValue[0])
                            {
                                switch (Global.Languare)
                                {
                                    case 1: //Traditional Chinese
                                        MessageBox.Show(exception.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                    case 2: //Simple Chinese
                                        MessageBox.Show(exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                    default: //English
                                        MessageBox.Show(exception.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                }
                                FormTopMostHandler topMosttrueHandler = new FormTopMostHandler(FormTopMost);
                                this.Invoke(topMosttrueHandler, new object[] { true });
                                FormTopMostHandler topMostfalseHandler = new FormTopMostHandler(FormTopMost);
                                this.Invoke(topMostfalseHandler, new object[] { false });
                                Global.ScanReadErrorFlag[0] = true;
                                Global.ScanStartFlag[0] = false;
                                Global.ScanPauseFlag[0] = false;
                                Global.ScanTriggerFlag[0] = false;
                                Global.ScanStopMode[0] = 6;
                                InitVISASession(0);//Session Error
                            }
                        }
                        catch (Exception exception)
                        {
                            // Any other exception stops the job with mode 6. In English, the box
                            // shows StartDebugStepFlag, the last step reached in the start-time
                            // read, rather than the exception text.
                            switch (Global.Languare)
                            {
                                case 1: //Traditional Chinese
                                    MessageBox.Show(exception.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                case 2: //Simple Chinese
                                    MessageBox.Show(exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                default: //English
                                    MessageBox.Show((Global.StartDebugStepFlag[0]).ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                            }

                            FormTopMostHandler topMosttrueHandler = new FormTopMostHandler(FormTopMost);
                            this.Invoke(topMosttrueHandler, new object[] { true });
                            FormTopMostHandler topMostfalseHandler = new FormTopMostHandler(FormTopMost);
                            this.Invoke(topMostfalseHandler, new object[] { false });
                            Global.ScanStartFlag[0] = false;
                            Global.ScanPauseFlag[0] = false;
                            Global.ScanTriggerFlag[0] = false;
                            Global.ScanStopMode[0] = 6;
                        }
                    }
                    else
                    {
                        // Without a valid connection the job stops without setting ScanStopMode,
                        // so unless an earlier step set a mode, the end report shows no stop
                        // message.
                        switch (Global.Languare)
                        {
                            case 1: //Traditional Chinese
                                MessageBox.Show("請先連線", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case 2: //Simple Chinese
                                MessageBox.Show("请先联机", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            default: //English
                                MessageBox.Show("Please Connect", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                        }

                        FormTopMostHandler topMosttrueHandler = new FormTopMostHandler(FormTopMost);
                        this.Invoke(topMosttrueHandler, new object[] { true });
                        FormTopMostHandler topMostfalseHandler = new FormTopMostHandler(FormTopMost);
                        this.Invoke(topMostfalseHandler, new object[] { false });
                        Global.ScanStartFlag[0] = false;
                        Global.ScanPauseFlag[0] = false;
                        Global.ScanTriggerFlag[0] = false;
                    }
                }
                else
                {
                    //Read Mon CH Value
                    if (Global.ScanMonitorChannel[0] != Global.ScanMonitorChannelSave[0])
                    {
                        // While paused, the monitor channel is handled as in the running poll, so
                        // with monitoring enabled its value keeps updating during a delayed start.
                        if (Global.ScanMonitorChannel[0] == 0)
                        {
                            mbSession[0].Write(":rout:mon:stat off\n");
                        }
                        else
                        {
                            if (Global.ScanMonitorEnableFlag[0] == true)
                            {
                                mbSession[0].Write(":rout:mon (@" + Global.ScanMonitorChannelString[0] + ")\n");
                                mbSession[0].Write(":rout:mon:stat on\n");
                            }
                        }
                        Global.ScanMonitorChannelSave[0] = Global.ScanMonitorChannel[0];
                    }
                    if (Global.ScanMonitorEnableFlag[0] == true)
                    {
                        Global.ScanMonitorSpanTime[0] = (System.DateTime.Now - Global.ScanMonitorTime1).TotalMilliseconds;
                        if (Global.ScanMonitorSpanTime[0] >= 500)
                        {
                            Global.ScanMonitorTime1 = System.DateTime.Now;
                            rspstr = mbSession[0].Query("rout:mon:data?\n");
                            rspstr = rspstr.Replace("\"", "");
                            rspstr = rspstr.Replace("\r", "");
                            rspstr = rspstr.Replace("\n", "");
                            Global.ScanMonitorValueString[0] = rspstr;
                            Global.ScanMonitorValue[0] = System.Convert.ToDouble(Global.ScanMonitorValueString[0], new System.Globalization.CultureInfo("en-US"));
                            Global.ScanMonitorChangeFlag[0] = false;
                        }
                    }

                    // Each paused pass sleeps 1 ms; the external-trigger wait adds 9 ms more,
                    // which gives about 10 ms per check.
                    System.Threading.Thread.Sleep(1);
                    if (Global.DataLogWaitStartFlag[0] == true)
                    {
                        // For Date Time Start, once DateTime.Now reaches DataLogStartTime, the job
                        // unpauses, init is sent (not in demo mode) and the start time becomes the
                        // actual moment. Duration End is then recomputed from that moment, e.g. a
                        // 10 min duration started at 12:00:05 ends at 12:10:05.
                        if (Global.DataLogStartMode[0] == 2) //Date Time Start
                        {
                            if ((System.DateTime.Now) >= Global.DataLogStartTime[0])
                            {
                                Global.DataLogWaitStartFlag[0] = false;
                                Global.ScanPauseFlag[0] = false;
                                if (Global.DemoTest == false)
                                {
                                    mbSession[0].Write("init\n");
                                }
                                Global.DataLogStartTime[0] = System.DateTime.Now;

                                if (Global.DataLogEndMode[0] == 3) //Duration Time End
                                {
                                    Global.DataLogStartTime[0] = System.DateTime.Now;
                                    Global.DataLogEndTime[0] = Global.DataLogStartTime[0].AddHours(Global.DataLogDurationHour[0]);
                                    Global.DataLogEndTime[0] = Global.DataLogEndTime[0].AddMinutes(Global.DataLogDurationMin[0]);
                                    Global.DataLogEndTime[0] = Global.DataLogEndTime[0].AddSeconds(Global.DataLogDurationSec[0]);
                                }
                            }
                        }
                        else if ((Global.DataLogStartMode[0] == 3) || (Global.DataLogStartMode[0] == 1)) //External Trigger Start or Alarm Start
                        {
                            try
                            {
                                // External or alarm starts proceed only while DataLogExtTrigger is
                                // true. Demo mode then waits delay(1000) and starts. The
                                // instrument path reads the operation condition register and
                                // starts when the bit masked by 0x0020 reads 0.
                                if (Global.DataLogExtTrigger[0] == true)
                                {
                                    if (Global.DemoTest == true)
                                    {
                                        delay(1000);
                                        Global.DataLogWaitStartFlag[0] = false;
                                        Global.ScanPauseFlag[0] = false;
                                        Global.DataLogExtTrigger[0] = false;
                                        Global.DataLogStartTime[0] = System.DateTime.Now;

                                        if (Global.DataLogEndMode[0] == 3) //Duration Time End
                                        {
                                            Global.DataLogStartTime[0] = System.DateTime.Now;
                                            Global.DataLogEndTime[0] = Global.DataLogStartTime[0].AddHours(Global.DataLogDurationHour[0]);
                                            Global.DataLogEndTime[0] = Global.DataLogEndTime[0].AddMinutes(Global.DataLogDurationMin[0]);
                                            Global.DataLogEndTime[0] = Global.DataLogEndTime[0].AddSeconds(Global.DataLogDurationSec[0]);
                                        }
                                    }
                                    else
                                    {
                                        rspstr = mbSession[0].Query(":stat:oper:cond?\n");
                                        rspstr = rspstr.Replace("\r", "");
                                        rspstr = rspstr.Replace("\n", "");
                                        // The register reply is parsed as an unsigned 16-bit
                                        // value. A non-numeric or out-of-range reply throws and is
                                        // shown by the catch below, while the job stays paused and
                                        // the next pass queries again.
                                        temp_ushort1 = System.Convert.ToUInt16(rspstr, new System.Globalization.CultureInfo("en-US"));
                                        if ((temp_ushort1 & (ushort)0x0020) == 0)
                                        {
                                            Global.DataLogWaitStartFlag[0] = false;
                                            Global.ScanPauseFlag[0] = false;
                                            Global.DataLogExtTrigger[0] = false;
                                            Global.DataLogStartTime[0] = System.DateTime.Now;

                                            if (Global.DataLogEndMode[0] == 3) //Duration Time End
                                            {
                                                Global.DataLogStartTime[0] = System.DateTime.Now;
                                                Global.DataLogEndTime[0] = Global.DataLogStartTime[0].AddHours(Global.DataLogDurationHour[0]);
                                                Global.DataLogEndTime[0] = Global.DataLogEndTime[0].AddMinutes(Global.DataLogDurationMin[0]);
                                                Global.DataLogEndTime[0] = Global.DataLogEndTime[0].AddSeconds(Global.DataLogDurationSec[0]);
                                            }
                                        }
                                        else
                                        {
                                            // The trigger has not fired yet, so the thread waits 9
                                            // ms before the next check.
                                            System.Threading.Thread.Sleep(9);
                                        }
                                    }
                                }
                            }
                            catch (Exception exception)
                            {
                                // Errors while waiting only show a message and bring the form
                                // forward. ScanStartFlag stays set, so the wait carries on with
                                // the next pass.
                                switch (Global.Languare)
                                {
                                    case 1: //Traditional Chinese
                                        MessageBox.Show(exception.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                    case 2: //Simple Chinese
                                        MessageBox.Show(exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                    default: //English
                                        MessageBox.Show(exception.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                }
                                FormTopMostHandler topMosttrueHandler = new FormTopMostHandler(FormTopMost);
                                this.Invoke(topMosttrueHandler, new object[] { true });
                                FormTopMostHandler topMostfalseHandler = new FormTopMostHandler(FormTopMost);
                                this.Invoke(topMostfalseHandler, new object[] { false });
                            }
                        }
                        else //Manual Start
                        {
                            // For any other start mode, only the wait flag is cleared.
                            // ScanPauseFlag is left set, so the loop keeps taking the paused
                            // branch until that flag is cleared.
                            Global.DataLogWaitStartFlag[0] = false;
                        }
                    }
                }
            }

            //Scan End

            if (Global.ResourceName[0] != null && Global.ResourceNameOk[0] == true)
            {
                // After the loop, abor stops the scan and :syst:rem puts the unit back in remote
                // without the lockout set by :syst:rwl. Errors are ignored so that the rest of the
                // cleanup still runs.
                try
                {
                    mbSession[0].Write("abor\n");
                    mbSession[0].Write(":syst:rem\n");
                }
                catch (Exception)
                {
                }
            }

            // The log file is closed once. In file name mode 0, SaveFileCount is bumped and
            // UpdateCountFileName1 runs on the UI thread.
            if (Global.OpenFileOkFlag[0] == true)
            {
                Global.OpenFileOkFlag[0] = false;
                Global.SaveFile[0].Close();
                if (Global.SaveFileNameMode[0] == 0)
                {
                    Global.SaveFileCount[0]++;
                    UpdateCountFileNameHandler UpdateCountFileNameHandler = new UpdateCountFileNameHandler(this.UpdateCountFileName1);
                    this.Invoke(UpdateCountFileNameHandler, new object[] { true });
                }
            }

            // The job flags are cleared whatever the stop reason, including a break out of the
            // loop that left ScanStartFlag set.
            Global.ScanStartFlag[0] = false;//Job Stop
            Global.ScanPauseFlag[0] = false;
            Global.ScanWaitStopFlag[0] = false;

            // Both stopwatches stop; stop1Watch1 keeps its elapsed time for the next job's Start
            // to resume from.
            Global.stop1Watch.Stop();
            Global.stop1Watch1.Stop();

            // With ConnectNumber 1, the stop reason is shown: 1 manual, 2 sweep count, 3 end time,
            // 4 duration, 5 alarm. Mode 1 is never set in this method. Mode 6 shows nothing here,
            // and mode 0 has no case, so no box appears for it. Each box is followed by the
            // TopMost toggle.
            if (Global.ConnectNumber == 1)
            {
                switch (Global.ScanStopMode[0])
                {
                    case 1:
                        switch (Global.Languare)
                        {
                            case 1: //Traditional Chinese
                                MessageBox.Show("手動停止", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            case 2: //Simple Chinese
                                MessageBox.Show("手动停止", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            default: //English
                                MessageBox.Show("Manual Stop", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                        }
                        break;
                    case 2:
                        switch (Global.Languare)
                        {
                            case 1: //Traditional Chinese
                                MessageBox.Show("次數停止", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            case 2: //Simple Chinese
                                MessageBox.Show("次数停止", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            default: //English
                                MessageBox.Show("Sweep Stop", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                        }
                        break;
                    case 3:
                        switch (Global.Languare)
                        {
                            case 1: //Traditional Chinese
                                MessageBox.Show("指定時間停止", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            case 2: //Simple Chinese
                                MessageBox.Show("指定时间停止", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            default: //English
                                MessageBox.Show("At Time Stop", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                        }
                        break;
                    case 4:
                        switch (Global.Languare)
                        {
                            case 1: //Traditional Chinese
                                MessageBox.Show("持續時間停止", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            case 2: //Simple Chinese
                                MessageBox.Show("持续时间停止", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            default: //English
                                MessageBox.Show("Duration Stop", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                        }
                        break;
                    case 5:
                        switch (Global.Languare)
                        {
                            case 1: //Traditional Chinese
                                MessageBox.Show("報警時停止", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            case 2: //Simple Chinese
                                MessageBox.Show("报警时停止", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            default: //English
                                MessageBox.Show("Alarm Stop", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                        }
                        break;
                    case 6:
                        break;
                }
                FormTopMostHandler topMosttrueHandler = new FormTopMostHandler(FormTopMost);
                this.Invoke(topMosttrueHandler, new object[] { true });
                FormTopMostHandler topMostfalseHandler = new FormTopMostHandler(FormTopMost);
                this.Invoke(topMostfalseHandler, new object[] { false });
            }

            // The tools disabled at the start are enabled again; the earlier delegate variables
            // are reused and given new delegates.
            updateGraphViewToolEnableHandler = new UpdateGroupBoxHandler(this.GraphViewToolEnable1);
            this.Invoke(updateGraphViewToolEnableHandler, new object[] { true });

            updateHistogramViewToolEnableHandler = new UpdateGroupBoxHandler(this.HistogramViewToolEnable1);
            this.Invoke(updateHistogramViewToolEnableHandler, new object[] { true });

            updatelogFileToolEnableHandler = new UpdateGroupBoxHandler(this.LoadLogFileToolEnable1);
            this.Invoke(updatelogFileToolEnableHandler, new object[] { true });

            DataGridviewEnableHandler = new SlotDataGridViewEnableHandler(this.SlotDataGridViewEnable1);
            this.Invoke(DataGridviewEnableHandler, new object[] { true });

            // FileExportChannelisChangeFlag is cleared as the last step of the job, after the
            // tools are re-enabled.
            Global.FileExportChannelisChangeFlag[0] = false;
        }
    }
}
