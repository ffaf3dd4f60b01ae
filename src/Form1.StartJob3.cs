/*
 * Runs one acquisition session for the third instrument connection on a worker thread. Setup
 * resets the Global counters and buffers at index 2, programs the trigger timer, source and count
 * over the VISA session, and then either starts the scan or leaves ScanPauseFlag set so the loop
 * waits for a scheduled time or a trigger. Each running pass reads the stored-point count, fetches
 * whole sweeps with R?, splits them into per-channel records, updates statistics and alarms, and
 * passes each sweep to the save, grid, trend and histogram handlers through Invoke. Demo mode
 * replaces the instrument with random values paced by the scan interval.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.VisaNS;
using System.Threading;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Worker loop for the third connection; every per-connection array is indexed with 2. It
        /// runs on its own thread and reaches the UI only through Invoke, including the
        /// waveformGraph3 axis writes further down. It returns only after ScanStartFlag[2] turns
        /// false or ScanWaitStopFlag[2] turns true. On the way out it aborts the instrument, closes
        /// the save file and re-enables the tool groups.
        /// </summary>
        void StartJob3(Object isthread)
        {
            // SCPICommand holds the last command built for mbSession[2]. rcvData holds the raw R?
            // reply, which is trimmed in place down to the readings that follow its block header.
            string SCPICommand = null;
            string rcvData = null;
            string cmdString;
            string rcvString;
            string spString = null;
            // rcvString1 is reused for every single-line reply in the method: the scan start time,
            // the monitor value, the point count and the condition register. Each reply has CR and
            // LF removed before it is parsed.
            string rcvString1 = null;
            string rcvString2 = null;
            string rcvString3 = null;
            // rcvNumber carries the current channel's reading as a double through the statistics
            // and alarm checks. It is parsed again from rcvString2 before the display strings are
            // built.
            double rcvNumber = 0;
            // rcvString8 holds the field just cut from the reply. The parsing switches then copy
            // it into a named string: value with unit, the date and time parts, relative seconds,
            // channel label or alarm code. A field that is not found leaves its string holding the
            // previous reading's value.
            string rcvString8 = null;
            string rcvString9 = null;
            string rcvString11 = null;
            string rcvString12 = null;
            string rcvString17 = null;
            string rcvString20 = null;
            string rcvString21 = null;
            string rcvString22 = null;
            string rcvString23 = null;
            string rcvString24 = null;
            string rcvString25 = null;
            string rcvString28 = null;
            string rcvString40 = null;
            // rcvCount is the number of stored readings not yet consumed and drops by one channel
            // count per sweep. rcvCount1 is the number of whole sweeps that count held when it was
            // polled.
            Int64 rcvCount = 0;
            Int64 rcvCount1 = 0;
            int rcvCount2;
            int rcvIndex;
            // rcvIndex1 marks the start of the next unread field in rcvData. It is reset only once
            // per reply, so successive channels and sweeps are read one after another from the
            // same string.
            int rcvIndex1;
            UInt16 cond1;
            double readTime;
            int i;
            int j;
            int k;
            int l;
            // statusTimeError is set when a reading's channel field does not match the channel
            // configured at that position. Once set, it ends the current batch and then the run.
            Boolean statusTimeError = false;

            // The invariant culture is used only to parse the instrument's scan start time with
            // DateTimeFormat4.
            CultureInfo fmt = CultureInfo.InvariantCulture;
            Guid g = Guid.NewGuid();
            // The demo generator is seeded from a fresh Guid's hash rather than the clock, so each
            // run gets its own sequence of random readings.
            Random rnd = new Random(g.GetHashCode());
            // changeSystemDateTime marks the start modes whose init is sent during setup:
            // immediate, external trigger and alarm trigger. A scheduled start leaves it false,
            // and init is sent later from the paused branch when the time arrives.
            Boolean changeSystemDateTime = false;
            // Pendingdatadisplay becomes true once any row has been sent to the grid. The
            // throttled grid, trend and histogram refreshes in the loop run only after that.
            Boolean Pendingdatadisplay;
            CultureInfo cultureInfo = new CultureInfo("en-US");
            cultureInfo.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
            cultureInfo.DateTimeFormat.ShortTimePattern = "HH:mm:ss";
            cultureInfo.DateTimeFormat.LongTimePattern = "HH:mm:ss.fff";
            cultureInfo.DateTimeFormat.Calendar = new GregorianCalendar();
            // The worker's culture is fixed to en-US with explicit date and time patterns. As a
            // result, parameterless ToString calls and Int32.Parse in this method use a period as
            // the decimal separator, whatever the machine's regional settings are.
            Thread.CurrentThread.CurrentCulture = cultureInfo;
            Thread.CurrentThread.CurrentUICulture = cultureInfo;

            Global.DataLogViewDisplayFlag[2] = false;
            // The export file limit is copied from DataLogOnceFileMaxNumber at run start.
            Global.FileExportFileMaxNumberSave[2] = Global.DataLogOnceFileMaxNumber[2];

            Pendingdatadisplay = false;
            // A default DateTime falls in year 1, so the first elapsed-time check against these
            // stamps always exceeds its interval. The first grid, trend and histogram refresh
            // therefore fires as soon as data is pending.
            DateTime DataDisplayBeforeTimeNone = new DateTime();
            // ScanDataTableNewRow is never added to a table itself. It is a template whose
            // ItemArray is copied into MeasureTable[2] for each channel, so the same object is
            // refilled for every reading.
            DataRow ScanDataTableNewRow = MeasureTable[2].NewRow();
            // HistogramTabledataGridViewRow is refilled for each channel and handed to
            // DisplayDataGridView3 through Invoke. Control.Invoke blocks until the UI thread has
            // run the handler, so the next overwrite happens only after the handler has returned.
            DataRow HistogramTabledataGridViewRow = ScanDataTable[2].NewRow();

            Global.DemoTestCount[2] = 0;
            Global.DemoRelTimeValue[2] = 0;
            // ScanStopMode 0 means no stop reason has been recorded. This method sets 2 to 6 for
            // sweep count, end time, duration, alarm and error stops, and the exit switch also
            // handles 1; the final message box is chosen from this value.
            Global.ScanStopMode[2] = 0;
            Global.VisaTimeoutErrorCount[2] = 0;
            Global.VisaOtherErrorCount[2] = 0;
            // ScanChannelEnableListHandle3 is called directly on this thread. The grid and
            // tool-group changes that follow go through Invoke because they act on controls.
            ScanChannelEnableListHandle3();
            // For the length of the run, the slot grid and the graph, histogram and log-file tool
            // groups are disabled and the plotted data is cleared. The same groups are enabled
            // again at the very end of the method.
            this.Invoke(new SlotDataGridViewEnableHandler(SlotDataGridViewEnable3), new object[] { false });

            this.Invoke(new UpdateGroupBoxHandler(GraphViewToolClear3), new object[] { true });
            this.Invoke(new UpdateGroupBoxHandler(GraphViewToolEnable3), new object[] { false });
            this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolClear3), new object[] { true });
            this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolEnable3), new object[] { false });
            this.Invoke(new UpdateGroupBoxHandler(LoadLogFileToolEnable3), new object[] { false });
            this.Invoke(new ClearGraphicDataHandler(ClearGraphicData3), new object[] { 0 });
            this.Invoke(new ClearHistogramDataHandler(ClearHistogramData3), new object[] { 0 });

            // An empty display ring has InPtr equal to OutPtr with the restart flag set. The flag
            // lets the first write tell this empty state apart from a full ring, where InPtr has
            // wrapped round onto OutPtr.
            Global.GraphDisplayBuffer_InPtr[2] = 0;
            Global.GraphDisplayBuffer_OutPtr[2] = 0;
            Global.GraphDisplayBufferReStartFlag[2] = true;
            // Buffers are reallocated on every run from the current channel count and buffer
            // sizes, so data from a previous run is dropped. Example: 8 channels and a display
            // size of 1000 give GraphBufferValue3 and HistogramBufferArray3 as 8 by 1000 arrays
            // and GraphBufferTime3 with 1000 stamps.
            Global.GraphBufferTime3 = new DateTime[Global.GraphDisplayBufferSize[2]];
            Global.GraphBufferValue3 = new double[Global.ScanChannelTotalCount[2], Global.GraphDisplayBufferSize[2]];
            Global.HistogramBufferArray3 = new double[Global.ScanChannelTotalCount[2], Global.GraphDisplayBufferSize[2]];
            // GraphDataBufferArray3 is indexed sweep first and channel second, the reverse of the
            // display arrays above. GraphDataBufferArrayTimeSpan3 holds one relative time per
            // sweep row.
            GraphDataBufferArray3 = new double[GraphDataBufferArraySize, Global.ScanChannelTotalCount[2]];
            GraphDataBufferArrayBuffer3 = new double[Global.ScanChannelTotalCount[2]];
            GraphDataBufferArrayTimeSpan3 = new double[GraphDataBufferArraySize];
            // The trend ring starts empty. GraphDataBufferCount counts every sweep written and,
            // unlike the in-pointer, never wraps.
            GraphDataBufferArray_InPtr[2] = 0;
            GraphDataBufferArray_OutPtr[2] = 0;
            GraphDataBufferCount[2] = 0;
            rcvCount1 = 0;

            // ReadScanCountSave and ReadScanCountMax record the latest and the largest point count
            // seen in a poll.
            ReadScanCountMax[2] = 0;
            ReadScanCountSave[2] = 0;
            // ScanStartTimeReadFlag makes the first running pass fetch the scan start time and
            // label the graph axis. That pass then clears the flag.
            Global.ScanStartTimeReadFlag[2] = true;
            // The per-run counters start from zero: sweeps, readings, page changes and read
            // errors. The VISA error limit in the loop is checked against the read-error count.
            Global.ScanBreakFlag[2] = false;
            Global.ScanReadTotalCount[2] = 0;
            Global.ScanSweepTotalCount[2] = 0;
            Global.SaveFileChangePageCount[2] = 0;
            Global.ScanReadErrorFlag[2] = false;
            Global.ScanReadErrorTotalCount[2] = 0;
            // These are refresh throttles in milliseconds: the grid refreshes at most every 100,
            // and the trend chart and histogram at most every 500.
            DataDisplayInterval[2] = 100;
            TrendChartDisplayInterval[2] = 500;
            HistogramDisplayInterval[2] = 500;
            DataDisplayBeforeTime[2] = DataDisplayBeforeTimeNone;
            TrendChartDisplayBeforeTime[2] = DataDisplayBeforeTimeNone;
            HistogramDisplayBeforeTime[2] = DataDisplayBeforeTimeNone;
            // ScanMonitorTime3 stamps the last monitor-value read. A new read happens only once
            // 500 ms have passed since it.
            Global.ScanMonitorTime3 = DateTime.Now;

            // These status reads run before the try block. A non-numeric reply or a VISA failure
            // stops the run. The parsed values are discarded, so the reads matter only for that
            // side effect.
            if (!Global.DemoTest)
            {
                try
                {
                    // :syst:rwl is the first command written to the session for this run. Cleanup
                    // after the loop writes ':syst:rem' when the connection is marked good.
                    mbSession[2].Write(":syst:rwl\n");//20140912
                    Thread.Sleep(1);
                    cmdString = mbSession[2].Query(":stat:oper:cond?\n");
                    rcvString = mbSession[2].Query(":stat:oper?\n");
                    Int32.Parse(cmdString);
                    Int32.Parse(rcvString);
                }
                catch (Exception)
                {
                    // Clearing ScanStartFlag here keeps the main loop from running at all,
                    // although the setup block below still runs. Stop mode 6 shows no exit
                    // message, and this catch shows none either.
                    Global.ScanStartFlag[2] = false;
                    Global.ScanPauseFlag[2] = false;
                    Global.ScanStopMode[2] = 6;
                }
            }
            try
            {
                // Start followed by Restart leaves stop3Watch running from zero for this run.
                Global.stop3Watch.Start();
                Global.stop3Watch.Restart();
                // stop3Watch1 is started without a reset, so its elapsed time keeps growing across
                // runs; cleanup only stops it.
                if (!Global.stop3Watch1.IsRunning)
                {
                    Global.stop3Watch1.Start();
                }
                // A run that waits for a scheduled time or a trigger starts paused. The loop below
                // then takes its paused branch and polls for the start condition instead of
                // reading data.
                if (Global.DataLogWaitStartFlag[2])
                {
                    Global.ScanPauseFlag[2] = true;
                }
                else
                {
                    Global.ScanPauseFlag[2] = false;
                }
                Global.ScanStopFlag[2] = false;
                if (!Global.DemoTest)
                {
                    readTime = Global.ScanInterval[2] / 1000.0;
                    // The scan interval in milliseconds becomes seconds with three decimals.
                    // Example: ScanInterval 1500 gives readTime 1.5 and the command ':trig:tim
                    // 1.500', and 50 gives ':trig:tim 0.050'.
                    SCPICommand = ":trig:tim " + readTime.ToString("#######0.000", new CultureInfo("en-US")) + "\n";
                    mbSession[2].Write(SCPICommand);
                    // In start mode 0 this thread spins on ScanStartAllFlag without sleeping until
                    // another thread sets it. It then copies the PC clock into the instrument.
                    if (Global.ScanStartModeFlag == 0)
                    {
                        do
                        {
                        } while (!Global.ScanStartAllFlag);
                        Global.CurrentTime[2] = DateTime.Now;
                        // Time fields are written unpadded as hour, minute, then
                        // second.millisecond. Example: 14:30:15.250 gives ':syst:time
                        // 14,30,15.250'. The date follows in the same year, month, day order.
                        spString = ":syst:time " + Global.CurrentTime[2].Hour.ToString() + "," + Global.CurrentTime[2].Minute.ToString() + "," + Global.CurrentTime[2].Second.ToString() + "." + Global.CurrentTime[2].Millisecond.ToString() + "\n";
                        mbSession[2].Write(spString);
                        spString = ":syst:date " + Global.CurrentTime[2].Year.ToString() + "," + Global.CurrentTime[2].Month.ToString() + "," + Global.CurrentTime[2].Day.ToString() + "\n";
                        mbSession[2].Write(spString);
                    }
                    // The trigger source follows the start mode. Mode 3 with the external-trigger
                    // option uses the external input, mode 1 uses an alarm source, and any other
                    // mode uses the timer. Only the timer branch records a start time here;
                    // trigger starts record theirs when the trigger is seen in the paused branch.
                    if (Global.DataLogStartMode[2] == 3 && Global.DataLogExtTrigger[2])//外部觸發
                    {
                        mbSession[2].Write(":trig:sour ext\n");
                        Thread.Sleep(1);
                        changeSystemDateTime = true;
                    }
                    else if (Global.DataLogStartMode[2] == 1)//警報觸發
                    {
                        // Alarm sources are numbered from 1. DataLogAlarmMode 0 gives ':trig:sour
                        // alar1', and 2 gives 'alar3'.
                        spString = ":trig:sour alar" + (Global.DataLogAlarmMode[2] + 1).ToString() + "\n";
                        mbSession[2].Write(spString);
                        Thread.Sleep(1);
                        changeSystemDateTime = true;
                    }
                    else
                    {
                        mbSession[2].Write(":trig:sour tim\n");
                        Thread.Sleep(1);
                        // Mode 0 starts now and stamps the PC time as DataLogStartTime. Any other
                        // timer mode is a scheduled start, read straight from
                        // ScanStart3DateTimePicker, and is not initiated until that time arrives.
                        if (Global.DataLogStartMode[2] == 0)//立即啓動
                        {
                            changeSystemDateTime = true;
                            Global.DataLogStartTime[2] = DateTime.Now;
                        }
                        else//指定時間啓動
                        {
                            Global.DataLogStartTime[2] = ScanStart3DateTimePicker.Value;
                        }
                        // DataLogExtTrigger is cleared for timer starts, so only trigger starts
                        // carry it into the paused branch.
                        Global.DataLogExtTrigger[2] = false;
                    }
                    // End mode 0 runs without limit. Mode 1 stops after ScanLoopCount sweeps and
                    // gives the instrument that count. Mode 2 stops at the picker's end time and
                    // mode 3 after a duration from the start time. Modes 2 and 3 leave the trigger
                    // count infinite and rely on the loop's time check.
                    if (Global.DataLogEndMode[2] == 0)//無限次數
                    {
                        SCPICommand = ":trig:coun inf\n";
                        mbSession[2].Write(SCPICommand);
                    }
                    else if (Global.DataLogEndMode[2] == 1)//指定掃瞄
                    {
                        // Example: ScanLoopCount 250 gives ':trig:coun 250'.
                        SCPICommand = ":trig:coun " + Global.ScanLoopCount[2].ToString("#####0", new CultureInfo("en-US")) + "\n";
                        mbSession[2].Write(SCPICommand);
                    }
                    else if (Global.DataLogEndMode[2] == 2)//指定時間停止
                    {
                        SCPICommand = ":trig:coun inf\n";
                        mbSession[2].Write(SCPICommand);
                        // The end time for mode 2 comes straight from ScanEnd3DateTimePicker.
                        Global.DataLogEndTime[2] = ScanEnd3DateTimePicker.Value;
                    }
                    else if (Global.DataLogEndMode[2] == 3)//指定時間區間
                    {
                        SCPICommand = ":trig:coun inf\n";
                        mbSession[2].Write(SCPICommand);
                        // The end time is the start time plus the hours, minutes and seconds of
                        // the duration. Example: a start at 10:00:00 with 1 h 30 min 45 s ends at
                        // 11:30:45. For a scheduled or trigger start, the paused branch recomputes
                        // this value when the scan actually begins.
                        Global.DataLogEndTime[2] = Global.DataLogStartTime[2].AddHours(Global.DataLogDurationHour[2]);
                        Global.DataLogEndTime[2] = Global.DataLogEndTime[2].AddMinutes(Global.DataLogDurationMin[2]);
                        Global.DataLogEndTime[2] = Global.DataLogEndTime[2].AddSeconds(Global.DataLogDurationSec[2]);
                    }
                    else
                    {
                        // Any other end mode programs the loop count as mode 1 does. The loop's
                        // end check, however, tests only modes 1, 2 and 3.
                        SCPICommand = ":trig:coun " + Global.ScanLoopCount[2].ToString("#####0", new CultureInfo("en-US")) + "\n";
                        mbSession[2].Write(SCPICommand);
                    }

                    // init is sent only after the timer, source and count have been written, so
                    // the acquisition begins with those settings in place.
                    if (changeSystemDateTime)//立即啓動及觸發啓動
                    {
                        changeSystemDateTime = false;
                        Thread.Sleep(1);
                        mbSession[2].Write("init\n");//20140912
                    }

                }
                else
                {
                    // Demo mode computes the same start and end times as the instrument branch but
                    // sends nothing. Trigger starts are left to the paused branch, where a demo
                    // trigger fires after a fixed delay.
                    if (!((Global.DataLogStartMode[2] == 3 && Global.DataLogExtTrigger[2]) || Global.DataLogStartMode[2] == 1))//外部觸發及警報以外的啓動模式
                    {
                        if (Global.DataLogStartMode[2] == 0)//立即啓動
                        {
                            Global.DataLogStartTime[2] = DateTime.Now;
                        }
                        else//指定時間啓動
                        {
                            Global.DataLogStartTime[2] = ScanStart3DateTimePicker.Value;
                        }
                        Global.DataLogExtTrigger[2] = false;
                    }

                    if (Global.DataLogEndMode[2] == 0 || Global.DataLogEndMode[2] == 1)//無限次數及指定掃瞄
                    {
                        ///不處理
                    }
                    else if (Global.DataLogEndMode[2] == 2)//指定時間停止
                    {
                        Global.DataLogEndTime[2] = ScanEnd3DateTimePicker.Value;
                    }
                    else if (Global.DataLogEndMode[2] == 3)//指定時間區間
                    {
                        Global.DataLogEndTime[2] = Global.DataLogStartTime[2].AddHours(Global.DataLogDurationHour[2]);
                        Global.DataLogEndTime[2] = Global.DataLogEndTime[2].AddMinutes(Global.DataLogDurationMin[2]);
                        Global.DataLogEndTime[2] = Global.DataLogEndTime[2].AddSeconds(Global.DataLogDurationSec[2]);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any setup failure is reported and marks the run as failed with stop mode 6; the
                // flags cleared here keep the main loop from starting. Setting FormTopMost to true
                // and then false brings the form to the front without leaving it on top; the same
                // pair follows every error box below.
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                Global.ScanStartFlag[2] = false;
                Global.ScanPauseFlag[2] = false;
                Global.ScanStopMode[2] = 6;
            }

            // As with the reads at the top of the method, a parse or VISA error here stops the
            // run, and the cleanup at the bottom still runs.
            if (!Global.DemoTest)
            {
                try
                {
                    cmdString = mbSession[2].Query(":stat:oper:cond?\n");
                    rcvString = mbSession[2].Query(":stat:oper?\n");
                    Int32.Parse(cmdString);
                    Int32.Parse(rcvString);
                }
                catch (Exception)
                {
                    Global.ScanStartFlag[2] = false;
                    Global.ScanPauseFlag[2] = false;
                    Global.ScanStopMode[2] = 6;
                }
            }

            // Each pass either reads data while running or polls the start condition and the
            // monitor while paused. The condition is tested only between passes, so a stop flag
            // set during a pass takes effect only after that pass has finished its batch.
            while ((Global.ScanStartFlag[2] && !Global.ScanWaitStopFlag[2]))//20140912
            {
                // ScanPauseFlag picks the branch. When it is clear the pass reads data; when it is
                // set the pass waits for the start condition.
                if (!Global.ScanPauseFlag[2])
                {
                    // Operator precedence groups this as (a named resource that is marked good) or
                    // demo mode, so demo mode runs without any connection.
                    if (Global.ResourceName[2] != null && Global.ResourceNameOk[2] || Global.DemoTest)
                    {
                        try
                        {
                            if (Global.DemoTest)
                            {
                                // The first demo pass only stamps the start time from the PC clock
                                // and labels the axis. Every later pass waits for the interval
                                // first.
                                if (Global.ScanStartTimeReadFlag[2])
                                {
                                    Global.ScanStartTimeReadFlag[2] = false;
                                    Global.ScanStartTime[2] = DateTime.Now;
                                    // The waveformGraph3 axis is written through Invoke, like the
                                    // other UI updates.
                                    this.Invoke((MethodInvoker)delegate
                                    {
                                        // Axis tick labels use an hh:mm:ss time format. The
                                        // caption shows the absolute start time formatted with
                                        // DateTimeFormat2 in en-US.
                                        waveformGraph3.XAxes[0].MajorDivisions.LabelFormat = new FormatString(FormatStringMode.Time, "hh\\:mm\\:ss");
                                        waveformGraph3.XAxes[0].Caption = "Start Time : " + Global.ScanStartTime[2].ToString(DateTimeFormat2, new CultureInfo("en-US"));
                                    });
                                }
                                else if (Global.ScanInterval[2] > Global.DemoSweepInterval[2])//掃瞄間隔大於確認時間
                                {
                                    // Demo pacing uses the larger of ScanInterval and
                                    // DemoSweepInterval. Example: with an interval of 1000 ms and
                                    // DemoSweepInterval 500, this loop waits until more than 1000
                                    // ms have passed since ReadDataLastTime, checking every
                                    // millisecond.
                                    while (true)//等待達掃瞄間隔設定時間才進入讀資料
                                    {
                                        readTime = (DateTime.Now - ReadDataLastTime[2]).TotalMilliseconds;//取現在時間與ReadDataLastTime時間相減差距是否小於readinterval
                                        if (readTime > Global.ScanInterval[2])
                                        {
                                            break;
                                        }
                                        Thread.Sleep(1);
                                        Application.DoEvents();
                                    }
                                }
                                else//當掃瞄間隔小於確認時間時使用>確認時間
                                {
                                    // When ScanInterval is not above DemoSweepInterval, the wait
                                    // uses DemoSweepInterval. Example: 200 against 500 waits more
                                    // than 500 ms.
                                    while (true)//等待達掃瞄間隔設定時間才進入讀資料
                                    {
                                        readTime = (DateTime.Now - ReadDataLastTime[2]).TotalMilliseconds;//取現在時間與ReadDataLastTime時間相減差距是否小於readinterval
                                        if (readTime > Global.DemoSweepInterval[2])
                                        {
                                            break;
                                        }
                                        Thread.Sleep(1);
                                        Application.DoEvents();
                                    }
                                }
                                // A demo pass always yields exactly one sweep. rcvCount is set to
                                // one channel count, and the do-loop below uses it up in a single
                                // iteration; rcvCount1 plays no part on this path.
                                rcvCount = Global.ScanChannelTotalCount[2];
                            }
                            else
                            {
                                // Each instrument pass first sleeps ScanDataReadInterval
                                // milliseconds, which sets how often the point count is polled.
                                Thread.Sleep(Global.ScanDataReadInterval[2]);
                                if (Global.ScanStartTimeReadFlag[2])
                                {
                                    // StartDebugStepFlag records how far the first-pass start-time
                                    // read has got: 1 before the query, 2 after parsing and 3 once
                                    // past it.
                                    Global.StartDebugStepFlag[2] = 1;
                                    Global.ScanStartTimeReadFlag[2] = false;
                                    rcvString1 = mbSession[2].Query("syst:time:scan?\n");
                                    rcvString1 = rcvString1.Replace("\r", "");
                                    rcvString1 = rcvString1.Replace("\n", "");
                                    Global.ScanStartTimeString[2] = rcvString1;
                                    // The instrument's own scan start time, not the PC clock,
                                    // anchors the sweep timestamps: each sweep time is this value
                                    // plus that reading's relative seconds. The reply must match
                                    // DateTimeFormat4 exactly; otherwise ParseExact throws
                                    // FormatException and the run stops with mode 6.
                                    Global.ScanStartTime[2] = DateTime.ParseExact(rcvString1, DateTimeFormat4, fmt);
                                    Global.StartDebugStepFlag[2] = 2;
                                    this.Invoke((MethodInvoker)delegate
                                    {
                                        waveformGraph3.XAxes[0].MajorDivisions.LabelFormat = new FormatString(FormatStringMode.Time, "hh\\:mm\\:ss");
                                        waveformGraph3.XAxes[0].Caption = "Start Time : " + Global.ScanStartTime[2].ToString(DateTimeFormat2, new CultureInfo("en-US"));
                                    });

                                }
                                Global.StartDebugStepFlag[2] = 3;
                                // Monitor channel changes made while running are sent here.
                                // Channel 0 turns monitoring off, and any other channel is routed
                                // only when monitoring is enabled. The saved value is updated in
                                // every case, so each change is sent at most once.
                                if (Global.ScanMonitorChannel[2] != Global.ScanMonitorChannelSave[2])
                                {
                                    if (Global.ScanMonitorChannel[2] == 0)
                                    {
                                        mbSession[2].Write(":rout:mon:stat off\n");
                                    }
                                    else if (Global.ScanMonitorEnableFlag[2])
                                    {
                                        // The channel list is wrapped in '(@...)'. Example:
                                        // ScanMonitorChannelString '105' sends ':rout:mon (@105)'
                                        // followed by ':rout:mon:stat on'.
                                        mbSession[2].Write(":rout:mon (@" + Global.ScanMonitorChannelString[2] + ")\n");
                                        mbSession[2].Write(":rout:mon:stat on\n");
                                    }
                                    Global.ScanMonitorChannelSave[2] = Global.ScanMonitorChannel[2];
                                }
                                if (Global.ScanMonitorEnableFlag[2])
                                {
                                    Global.ScanMonitorSpanTime[2] = (DateTime.Now - Global.ScanMonitorTime3).TotalMilliseconds;
                                    // Monitor readings are taken at most every 500 ms. The reply
                                    // has quotes, CR and LF removed and is parsed with en-US
                                    // rules. A non-numeric reply throws FormatException and ends
                                    // the run.
                                    if (Global.ScanMonitorSpanTime[2] >= 500.0)
                                    {
                                        Global.ScanMonitorTime3 = DateTime.Now;
                                        rcvString1 = mbSession[2].Query("rout:mon:data?\n");
                                        rcvString1 = rcvString1.Replace("\"", "");
                                        rcvString1 = rcvString1.Replace("\r", "");
                                        rcvString1 = rcvString1.Replace("\n", "");
                                        Global.ScanMonitorValueString[2] = rcvString1;
                                        Global.ScanMonitorValue[2] = Convert.ToDouble(Global.ScanMonitorValueString[2], new CultureInfo("en-US"));
                                        // ScanMonitorChangeFlag is cleared after each fresh
                                        // monitor value is stored.
                                        Global.ScanMonitorChangeFlag[2] = false;
                                    }
                                }
                                // data:poin? returns the number of readings stored in the
                                // instrument. Example: 25 points with 8 channels gives rcvCount1 =
                                // 3 whole sweeps; the one remaining reading is not requested in
                                // this pass. A reply that is not numeric throws FormatException.
                                rcvString1 = mbSession[2].Query("data:poin?\n");
                                rcvString1 = rcvString1.Replace("\r", "");
                                rcvString1 = rcvString1.Replace("\n", "");
                                rcvCount = Convert.ToInt64(rcvString1, new CultureInfo("en-US"));
                                rcvCount1 = rcvCount / Global.ScanChannelTotalCount[2];
                            }
                            // The latest count is kept, and the maximum is raised whenever a poll
                            // reports more.
                            ReadScanCountSave[2] = rcvCount;
                            if (ReadScanCountSave[2] > ReadScanCountMax[2])
                            {
                                ReadScanCountMax[2] = ReadScanCountSave[2];
                            }
                            // DataLogDebugStartTime anchors the span timings taken later in the
                            // pass: after the R? reply, after each sweep, after the batch and
                            // after the file flush.
                            Global.DataLogDebugStartTime[2] = DateTime.Now;
                            // Data is processed only when at least one whole sweep is stored.
                            // Otherwise the pass goes straight to the end-limit checks.
                            if (rcvCount > 0 && rcvCount >= Global.ScanChannelTotalCount[2])
                            {
                                delay(1);
                                // ReadDataLastTime is stamped when a batch starts, and the demo
                                // wait measures the next interval from this stamp.
                                ReadDataLastTime[2] = DateTime.Now;
                                do
                                {
                                    // The grid is cleared through Invoke at the start of each
                                    // do-loop iteration, before any rows of that iteration are
                                    // shown.
                                    this.Invoke(new ClearDataGridViewHandler(ClearDataGridView3), new object[] { true });
                                    if (Global.DemoTest)
                                    {
                                        // Each demo sweep advances the sweep and reading counters
                                        // and uses up one channel count of rcvCount. That ends the
                                        // do-loop after this single sweep.
                                        Global.ScanSweepTotalCount[2]++;
                                        Global.ScanReadTotalCount[2] = Global.ScanReadTotalCount[2] + Global.ScanChannelTotalCount[2];
                                        rcvCount = rcvCount - Global.ScanChannelTotalCount[2];
                                        // MeasureTable[2] is emptied at the start of every sweep,
                                        // so it holds exactly that sweep's rows when
                                        // SaveDataToFile3 receives it.
                                        MeasureTable[2].Clear();
                                        k = 0;
                                        l = 0;
                                        for (i = 0; i < Global.ScanChannelTotalCount[2]; i++)
                                        {
                                            rcvNumber = rnd.NextDouble();
                                            // Demo channel labels come from the configured
                                            // CardNumberStr, so rows follow the configured channel
                                            // order.
                                            rcvString12 = Global.ScanChannelListParameter[2, i].CardNumberStr;//Channel
                                            // Demo readings are random values in [0, 1), written
                                            // in scientific form with eight decimals. Example: 0.5
                                            // becomes '5.00000000E-01'. The unit is always VDC and
                                            // the alarm code is always '0'.
                                            rcvString2 = rcvNumber.ToString("0.00000000E+00", new CultureInfo("en-US"));//Value
                                            rcvString3 = "VDC";//Unit
                                            Global.DemoTestCount[2]++;
                                            // The relative time advances once per sweep, on
                                            // channel 0, by the same larger interval that paces
                                            // the demo. Example: with a 500 ms pacing interval the
                                            // sweeps carry 0.5, 1 and 1.5 seconds. ToString here
                                            // uses the en-US thread culture, which gives the
                                            // period that the later en-US parse expects.
                                            if (i == 0)
                                            {
                                                if (Global.ScanInterval[2] > Global.DemoSweepInterval[2])
                                                {
                                                    Global.DemoRelTimeValue[2] = Global.DemoRelTimeValue[2] + Global.ScanInterval[2] / 1000.0;
                                                }
                                                else
                                                {
                                                    Global.DemoRelTimeValue[2] = Global.DemoRelTimeValue[2] + Global.DemoSweepInterval[2] / 1000.0;
                                                }
                                                rcvString40 = Global.DemoRelTimeValue[2].ToString();
                                            }
                                            rcvString11 = "0";//Alarm
                                            // The row layout is channel, value, unit, date, time,
                                            // relative time and alarm code. Demo rows leave date
                                            // and time empty.
                                            ScanDataTableNewRow[0] = rcvString12;
                                            ScanDataTableNewRow[1] = rcvString2;
                                            ScanDataTableNewRow[2] = rcvString3;
                                            ScanDataTableNewRow[3] = null;
                                            ScanDataTableNewRow[4] = null;
                                            ScanDataTableNewRow[5] = rcvString40;
                                            ScanDataTableNewRow[6] = rcvString11;
                                            // The value goes into the trend ring at
                                            // GraphDataBufferArray_InPtr and into the display and
                                            // histogram buffers at GraphDisplayBuffer_InPtr.
                                            // Neither pointer moves until the sweep ends, so all
                                            // channels of one sweep share one slot in each.
                                            GraphDataBufferArray3[GraphDataBufferArray_InPtr[2], i] = Convert.ToDouble(rcvString2, new CultureInfo("en-US"));
                                            Global.GraphBufferValue3[i, Global.GraphDisplayBuffer_InPtr[2]] = GraphDataBufferArray3[GraphDataBufferArray_InPtr[2], i];
                                            Global.HistogramBufferArray3[i, Global.GraphDisplayBuffer_InPtr[2]] = GraphDataBufferArray3[GraphDataBufferArray_InPtr[2], i];
                                            if (i == 0)
                                            {
                                                // The sweep's timestamp is computed once, on channel
                                                // 0, as ScanStartTime plus the relative seconds.
                                                // Example: a start at 10:00:00 plus 1.5 s gives
                                                // 10:00:01.5, which is stored in GraphBufferTime3
                                                // for the current slot.
                                                GraphDataBufferArrayTimeSpan3[GraphDataBufferArray_InPtr[2]] = Convert.ToDouble(rcvString40, new CultureInfo("en-US"));
                                                Global.ScanSweepDateTime[2] = Global.ScanStartTime[2].Add(TimeSpan.FromSeconds(GraphDataBufferArrayTimeSpan3[GraphDataBufferArray_InPtr[2]]));
                                                Global.GraphBufferTime3[Global.GraphDisplayBuffer_InPtr[2]] = Global.ScanSweepDateTime[2];
                                                // The first sweep's timestamp is also kept in
                                                // ScanFirstSweeptDateTime.
                                                if (Global.ScanSweepTotalCount[2] == 1)
                                                {
                                                    Global.ScanFirstSweeptDateTime[2] = Global.ScanSweepDateTime[2];
                                                }
                                            }
                                            // The display ring moves on after the sweep's last channel, so every channel of
                                            // the sweep is written to the same slot.
                                            if (i == Global.ScanChannelTotalCount[2] - 1)
                                            {
                                                // Meeting OutPtr means either the empty start or a
                                                // full ring. The first meeting only clears the
                                                // restart flag; after that, OutPtr is pushed one
                                                // past InPtr to drop the oldest slot. Example with
                                                // size 4: InPtr goes 1, 2, 3 and then wraps to 0; on
                                                // the fifth sweep InPtr 0 equals OutPtr 0, so OutPtr
                                                // becomes 1 and slot 0 is overwritten.
                                                if (Global.GraphDisplayBuffer_InPtr[2] == Global.GraphDisplayBuffer_OutPtr[2])
                                                {
                                                    if (Global.GraphDisplayBufferReStartFlag[2])
                                                    {
                                                        Global.GraphDisplayBufferReStartFlag[2] = false;
                                                    }
                                                    else
                                                    {
                                                        Global.GraphDisplayBuffer_OutPtr[2] = Global.GraphDisplayBuffer_InPtr[2] + 1;
                                                    }
                                                }
                                                Global.GraphDisplayBuffer_InPtr[2]++;
                                                if (Global.GraphDisplayBuffer_InPtr[2] >= Global.GraphDisplayBufferSize[2])
                                                {
                                                    Global.GraphDisplayBuffer_InPtr[2] = 0;
                                                }
                                                // OutPtr can reach the buffer size when InPtr was
                                                // the last slot, so it is wrapped separately.
                                                // Example: size 4 with InPtr 3 gives OutPtr 4, which
                                                // wraps to 0.
                                                if (Global.GraphDisplayBuffer_OutPtr[2] >= Global.GraphDisplayBufferSize[2])
                                                {
                                                    Global.GraphDisplayBuffer_OutPtr[2] = 0;
                                                }

                                            }
                                            // Rows.Add with ItemArray copies the template's
                                            // values, so the template can be refilled for the next
                                            // channel without changing the row already added.
                                            MeasureTable[2].Rows.Add(ScanDataTableNewRow.ItemArray);//加入drNew記錄集合中//20140916
                                            // The channel's latest alarm code is kept on its
                                            // ScanChannelListParameter entry.
                                            Global.ScanChannelListParameter[2, i].Alarm = rcvString11;
                                            // Statistics run per channel. The first reading sets
                                            // min, max, sum and average and a zero peak-to-peak.
                                            // Later readings extend min or max, recompute
                                            // peak-to-peak as their difference and keep the
                                            // average as sum over count. Example: readings 2, 5, 1
                                            // give max 5 and peak-to-peak 3 after the second, then
                                            // min 1, peak-to-peak 4, sum 8 and average 8/3 after
                                            // the third.
                                            if (Global.ScanChannelListParameter[2, i].FirstFlag)
                                            {
                                                Global.ScanChannelListParameter[2, i].FirstFlag = false;
                                                Global.ScanChannelListParameter[2, i].MinValue = rcvNumber;
                                                Global.ScanChannelListParameter[2, i].MaxValue = rcvNumber;
                                                Global.ScanChannelListParameter[2, i].SumValue = rcvNumber;
                                                Global.ScanChannelListParameter[2, i].AVGValue = rcvNumber;
                                                Global.ScanChannelListParameter[2, i].PtoPValue = 0;
                                                Global.ScanChannelListParameter[2, i].TotalCount++;
                                            }
                                            else
                                            {
                                                // After the first reading min equals or is below
                                                // max, so a single value can never be both above max
                                                // and below min. The else-if therefore loses no
                                                // update.
                                                if (rcvNumber > Global.ScanChannelListParameter[2, i].MaxValue)
                                                {
                                                    Global.ScanChannelListParameter[2, i].MaxValue = rcvNumber;
                                                }
                                                else if (rcvNumber < Global.ScanChannelListParameter[2, i].MinValue)
                                                {
                                                    Global.ScanChannelListParameter[2, i].MinValue = rcvNumber;
                                                }
                                                Global.ScanChannelListParameter[2, i].PtoPValue = Math.Abs(Global.ScanChannelListParameter[2, i].MaxValue - Global.ScanChannelListParameter[2, i].MinValue);
                                                Global.ScanChannelListParameter[2, i].TotalCount++;
                                                Global.ScanChannelListParameter[2, i].SumValue = Global.ScanChannelListParameter[2, i].SumValue + rcvNumber;
                                                Global.ScanChannelListParameter[2, i].AVGValue = Global.ScanChannelListParameter[2, i].SumValue / Global.ScanChannelListParameter[2, i].TotalCount;
                                            }
                                            // Units are captured from the first sweep only and
                                            // kept for the rest of the run.
                                            if (Global.ScanSweepTotalCount[2] == 1)
                                            {
                                                Global.ScanChannelEnableListUnitString[2, i] = rcvString3;
                                            }

                                            // Channel numbers encode slot and position: 101–140
                                            // map to slot 1 entries 0–39, 201–240 to slot 2 and
                                            // 301–340 to slot 3. Example: channel 215 uses
                                            // ScanSlot2ChannelParameter[2, 14]. On this demo path,
                                            // other numbers skip the alarm checks.
                                            if (Global.ScanChannelListParameter[2, i].CardNumber >= 101 && Global.ScanChannelListParameter[2, i].CardNumber <= 140)
                                            {
                                                l = Global.ScanChannelListParameter[2, i].CardNumber - 101;
                                                // Alarm mode 0 checks nothing, 1 checks high and
                                                // then low, 2 checks high only and 3 checks low
                                                // only. Limits are stored as strings and parsed with
                                                // en-US rules on each check, so a non-numeric limit
                                                // throws FormatException and ends the run. On this
                                                // demo path every violation beeps.
                                                switch (Global.ScanSlot1ChannelParameter[2, l].AlarmMode)
                                                {
                                                    case 0:
                                                        break;
                                                    case 1:
                                                        if (rcvNumber > Convert.ToDouble(Global.ScanSlot1ChannelParameter[2, l].AlarmHighValue, new CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot1ChannelParameter[2, l].AlarmHighFailCount++;
                                                            Console.Beep();
                                                            // A stop-enabled alarm clears ScanStartFlag and sets
                                                            // stop mode 5. The rest of the sweep is still
                                                            // processed, but the save check after the sweep sees
                                                            // the cleared flag. This sweep is therefore not
                                                            // written, and the outer loop ends after the pass.
                                                            if (Global.ScanSlot1ChannelParameter[2, l].AlarmStopEnable)
                                                            {
                                                                Global.ScanStartFlag[2] = false;
                                                                Global.ScanPauseFlag[2] = false;
                                                                Global.ScanStopMode[2] = 5;
                                                            }
                                                        }
                                                        else if (rcvNumber < Convert.ToDouble(Global.ScanSlot1ChannelParameter[2, l].AlarmLowValue, new CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot1ChannelParameter[2, l].AlarmLowFailCount++;
                                                            Console.Beep();
                                                            if (Global.ScanSlot1ChannelParameter[2, l].AlarmStopEnable)
                                                            {
                                                                Global.ScanStartFlag[2] = false;
                                                                Global.ScanPauseFlag[2] = false;
                                                                Global.ScanStopMode[2] = 5;
                                                            }
                                                        }
                                                        break;
                                                    case 2:
                                                        if (rcvNumber > Convert.ToDouble(Global.ScanSlot1ChannelParameter[2, l].AlarmHighValue, new CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot1ChannelParameter[2, l].AlarmHighFailCount++;
                                                            Console.Beep();
                                                            if (Global.ScanSlot1ChannelParameter[2, l].AlarmStopEnable)
                                                            {
                                                                Global.ScanStartFlag[2] = false;
                                                                Global.ScanPauseFlag[2] = false;
                                                                Global.ScanStopMode[2] = 5;
                                                            }
                                                        }
                                                        break;
                                                    case 3:
                                                        if (rcvNumber < Convert.ToDouble(Global.ScanSlot1ChannelParameter[2, l].AlarmLowValue, new CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot1ChannelParameter[2, l].AlarmLowFailCount++;
                                                            Console.Beep();
                                                            if (Global.ScanSlot1ChannelParameter[2, l].AlarmStopEnable)
                                                            {
                                                                Global.ScanStartFlag[2] = false;
                                                                Global.ScanPauseFlag[2] = false;
                                                                Global.ScanStopMode[2] = 5;
                                                            }
                                                        }
                                                        break;
                                                }
                                            }
                                            else if (Global.ScanChannelListParameter[2, i].CardNumber >= 201 && Global.ScanChannelListParameter[2, i].CardNumber <= 240)
                                            {
                                                l = Global.ScanChannelListParameter[2, i].CardNumber - 201;
                                                switch (Global.ScanSlot2ChannelParameter[2, l].AlarmMode)
                                                {
                                                    case 0:
                                                        break;
                                                    case 1:
                                                        if (rcvNumber > Convert.ToDouble(Global.ScanSlot2ChannelParameter[2, l].AlarmHighValue, new CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot2ChannelParameter[2, l].AlarmHighFailCount++;
                                                            Console.Beep();
                                                            if (Global.ScanSlot2ChannelParameter[2, l].AlarmStopEnable)
                                                            {
                                                                Global.ScanStartFlag[2] = false;
                                                                Global.ScanPauseFlag[2] = false;
                                                                Global.ScanStopMode[2] = 5;
                                                            }
                                                        }
                                                        else if (rcvNumber < Convert.ToDouble(Global.ScanSlot2ChannelParameter[2, l].AlarmLowValue, new CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot2ChannelParameter[2, l].AlarmLowFailCount++;
                                                            Console.Beep();
                                                            if (Global.ScanSlot2ChannelParameter[2, l].AlarmStopEnable)
                                                            {
                                                                Global.ScanStartFlag[2] = false;
                                                                Global.ScanPauseFlag[2] = false;
                                                                Global.ScanStopMode[2] = 5;
                                                            }
                                                        }
                                                        break;
                                                    case 2:
                                                        if (rcvNumber > Convert.ToDouble(Global.ScanSlot2ChannelParameter[2, l].AlarmHighValue, new CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot2ChannelParameter[2, l].AlarmHighFailCount++;
                                                            Console.Beep();
                                                            if (Global.ScanSlot2ChannelParameter[2, l].AlarmStopEnable)
                                                            {
                                                                Global.ScanStartFlag[2] = false;
                                                                Global.ScanPauseFlag[2] = false;
                                                                Global.ScanStopMode[2] = 5;
                                                            }
                                                        }
                                                        break;
                                                    case 3:
                                                        if (rcvNumber < Convert.ToDouble(Global.ScanSlot2ChannelParameter[2, l].AlarmLowValue, new CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot2ChannelParameter[2, l].AlarmLowFailCount++;
                                                            Console.Beep();
                                                            if (Global.ScanSlot2ChannelParameter[2, l].AlarmStopEnable)
                                                            {
                                                                Global.ScanStartFlag[2] = false;
                                                                Global.ScanPauseFlag[2] = false;
                                                                Global.ScanStopMode[2] = 5;
                                                            }
                                                        }
                                                        break;
                                                }
                                            }
                                            else if (Global.ScanChannelListParameter[2, i].CardNumber >= 301 && Global.ScanChannelListParameter[2, i].CardNumber <= 340)
                                            {
                                                l = Global.ScanChannelListParameter[2, i].CardNumber - 301;
                                                switch (Global.ScanSlot3ChannelParameter[2, l].AlarmMode)
                                                {
                                                    case 0:
                                                        break;
                                                    case 1:
                                                        if (rcvNumber > Convert.ToDouble(Global.ScanSlot3ChannelParameter[2, l].AlarmHighValue, new CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot3ChannelParameter[2, l].AlarmHighFailCount++;
                                                            Console.Beep();
                                                            if (Global.ScanSlot3ChannelParameter[2, l].AlarmStopEnable)
                                                            {
                                                                Global.ScanStartFlag[2] = false;
                                                                Global.ScanPauseFlag[2] = false;
                                                                Global.ScanStopMode[2] = 5;
                                                            }
                                                        }
                                                        else if (rcvNumber < Convert.ToDouble(Global.ScanSlot3ChannelParameter[2, l].AlarmLowValue, new CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot3ChannelParameter[2, l].AlarmLowFailCount++;
                                                            Console.Beep();
                                                            if (Global.ScanSlot3ChannelParameter[2, l].AlarmStopEnable)
                                                            {
                                                                Global.ScanStartFlag[2] = false;
                                                                Global.ScanPauseFlag[2] = false;
                                                                Global.ScanStopMode[2] = 5;
                                                            }
                                                        }
                                                        break;
                                                    case 2:
                                                        if (rcvNumber > Convert.ToDouble(Global.ScanSlot3ChannelParameter[2, l].AlarmHighValue, new CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot3ChannelParameter[2, l].AlarmHighFailCount++;
                                                            Console.Beep();
                                                            if (Global.ScanSlot3ChannelParameter[2, l].AlarmStopEnable)
                                                            {
                                                                Global.ScanStartFlag[2] = false;
                                                                Global.ScanPauseFlag[2] = false;
                                                                Global.ScanStopMode[2] = 5;
                                                            }
                                                        }
                                                        break;
                                                    case 3:
                                                        if (rcvNumber < Convert.ToDouble(Global.ScanSlot3ChannelParameter[2, l].AlarmLowValue, new CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot3ChannelParameter[2, l].AlarmLowFailCount++;
                                                            Console.Beep();
                                                            if (Global.ScanSlot3ChannelParameter[2, l].AlarmStopEnable)
                                                            {
                                                                Global.ScanStartFlag[2] = false;
                                                                Global.ScanPauseFlag[2] = false;
                                                                Global.ScanStopMode[2] = 5;
                                                            }
                                                        }
                                                        break;
                                                }
                                            }
                                            // The grid row layout is source, channel, function
                                            // name, value, alarm code, min, max, average,
                                            // peak-to-peak and an empty last column. The source is
                                            // the literal 'Demo Test' here and the resource name
                                            // on the instrument path.
                                            HistogramTabledataGridViewRow[0] = "Demo Test";
                                            HistogramTabledataGridViewRow[1] = rcvString12;
                                            // Slot 4 channels (401–420) always show function name
                                            // index 13. Other channels use their configured
                                            // Function as the index into FunctionLongString.
                                            if (Global.ScanChannelListParameter[2, i].CardNumber >= 401 && Global.ScanChannelListParameter[2, i].CardNumber <= 420)
                                            {
                                                HistogramTabledataGridViewRow[2] = FunctionLongString[13];
                                            }
                                            else
                                            {
                                                HistogramTabledataGridViewRow[2] = FunctionLongString[Global.ScanChannelListParameter[2, i].Function];
                                            }
                                            rcvString17 = null;
                                            rcvNumber = Convert.ToDouble(rcvString2, new CultureInfo("en-US"));//Rvalue
                                            // The channel label is parsed as a number, and its
                                            // range picks the slot whose Function, scaling and
                                            // unit settings are used. The result is
                                            // MathValueToString's text and MathUnitToString's text
                                            // joined by a space. A label that does not match any
                                            // range leaves rcvString17 null.
                                            l = Convert.ToInt32(rcvString12, new CultureInfo("en-US"));
                                            if (l >= 101 && l <= 140)
                                            {
                                                rcvString17 = MathValueToString(Global.ScanSlot1ChannelParameter[2, l - 101].Function, rcvNumber, 0, 0, 1, 0, 2);
                                                rcvString17 = rcvString17 + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[2, l - 101].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot1ChannelParameter[2, l - 101].ScaleEnable, Global.ScanSlot1ChannelParameter[2, l - 101].MathUnit, Global.ScanSlot1ChannelParameter[2, l - 101].TempUnit);
                                            }
                                            else if (l >= 201 && l <= 240)
                                            {
                                                rcvString17 = MathValueToString(Global.ScanSlot2ChannelParameter[2, l - 201].Function, rcvNumber, 0, 0, 1, 0, 2);
                                                rcvString17 = rcvString17 + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[2, l - 201].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot2ChannelParameter[2, l - 201].ScaleEnable, Global.ScanSlot2ChannelParameter[2, l - 201].MathUnit, Global.ScanSlot2ChannelParameter[2, l - 201].TempUnit);
                                            }
                                            else if (l >= 301 && l <= 340)
                                            {
                                                rcvString17 = MathValueToString(Global.ScanSlot3ChannelParameter[2, l - 301].Function, rcvNumber, 0, 0, 1, 0, 2);
                                                rcvString17 = rcvString17 + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[2, l - 301].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot3ChannelParameter[2, l - 301].ScaleEnable, Global.ScanSlot3ChannelParameter[2, l - 301].MathUnit, Global.ScanSlot3ChannelParameter[2, l - 301].TempUnit);
                                            }
                                            else if (l >= 401 && l <= 420)
                                            {
                                                rcvString17 = MathValueToString(13, rcvNumber, 0, 0, 1, 0, 2);
                                                rcvString17 = rcvString17 + " " + MathUnitToString(13, Global.MathUnitValue[2], 1, 1, Global.ScanSlot4ChannelParameter[2, l - 401].ScaleEnable, Global.ScanSlot4ChannelParameter[2, l - 401].MathUnit, Global.ScanSlot4ChannelParameter[2, l - 401].TempUnit);
                                            }
                                            // ScanDataDisplayMode 0 shows the raw scientific text.
                                            // Any other mode shows the formatted value with its
                                            // unit.
                                            if (Global.ScanDataDisplayMode[2] == 0)
                                            {
                                                HistogramTabledataGridViewRow[3] = rcvString2;
                                            }
                                            else
                                            {
                                                HistogramTabledataGridViewRow[3] = rcvString17;
                                            }
                                            // Both the raw and the formatted form are stored on
                                            // the channel entry, whatever the display mode.
                                            Global.ScanChannelListParameter[2, i].ValueStr = rcvString2;
                                            Global.ScanChannelListParameter[2, i].ValueStrUnit = rcvString17;
                                            HistogramTabledataGridViewRow[4] = rcvString11;
                                            // AlarmHoldFlag captures the value at the first
                                            // non-'0' alarm code and is then cleared, so later
                                            // alarms do not overwrite it. Demo readings always
                                            // carry '0' and never reach this.
                                            if (rcvString11 != "0" && Global.ScanChannelListParameter[2, i].AlarmHoldFlag)
                                            {
                                                Global.ScanChannelListParameter[2, i].AlarmHoldFlag = false;
                                                Global.ScanChannelListParameter[2, i].AlarmValueStr = rcvString2;
                                                Global.ScanChannelListParameter[2, i].AlarmValueStrUnit = rcvString17;
                                            }
                                            // The statistics columns follow the same display mode
                                            // as the value column. Raw mode writes scientific text
                                            // with eight decimals, so 2.5 becomes
                                            // '2.50000000E+00'. The formatted mode runs each
                                            // statistic through the slot's settings.
                                            if (Global.ScanDataDisplayMode[2] == 0)
                                            {
                                                HistogramTabledataGridViewRow[5] = Global.ScanChannelListParameter[2, i].MinValue.ToString("0.00000000E+00", new CultureInfo("en-US"));
                                                HistogramTabledataGridViewRow[6] = Global.ScanChannelListParameter[2, i].MaxValue.ToString("0.00000000E+00", new CultureInfo("en-US"));
                                                HistogramTabledataGridViewRow[7] = Global.ScanChannelListParameter[2, i].AVGValue.ToString("0.00000000E+00", new CultureInfo("en-US"));
                                                HistogramTabledataGridViewRow[8] = Global.ScanChannelListParameter[2, i].PtoPValue.ToString("0.00000000E+00", new CultureInfo("en-US"));
                                            }
                                            else
                                            {
                                                // A channel number outside all four ranges leaves
                                                // these strings null, so the statistics cells stay
                                                // empty.
                                                string message = null, message1 = null, message2 = null, message3 = null;
                                                l = Convert.ToInt32(rcvString12, new CultureInfo("en-US"));
                                                if (l >= 101 && l <= 140)
                                                {
                                                    message = MathValueToString(Global.ScanSlot1ChannelParameter[2, l - 101].Function, Global.ScanChannelListParameter[2, i].MinValue, 0, 0, 1, 0, 2);
                                                    message = message + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[2, l - 101].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot1ChannelParameter[2, l - 101].ScaleEnable, Global.ScanSlot1ChannelParameter[2, l - 101].MathUnit, Global.ScanSlot1ChannelParameter[2, l - 101].TempUnit);
                                                    message1 = MathValueToString(Global.ScanSlot1ChannelParameter[2, l - 101].Function, Global.ScanChannelListParameter[2, i].MaxValue, 0, 0, 1, 0, 2);
                                                    message1 = message1 + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[2, l - 101].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot1ChannelParameter[2, l - 101].ScaleEnable, Global.ScanSlot1ChannelParameter[2, l - 101].MathUnit, Global.ScanSlot1ChannelParameter[2, l - 101].TempUnit);
                                                    message2 = MathValueToString(Global.ScanSlot1ChannelParameter[2, l - 101].Function, Global.ScanChannelListParameter[2, i].AVGValue, 0, 0, 1, 0, 2);
                                                    message2 = message2 + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[2, l - 101].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot1ChannelParameter[2, l - 101].ScaleEnable, Global.ScanSlot1ChannelParameter[2, l - 101].MathUnit, Global.ScanSlot1ChannelParameter[2, l - 101].TempUnit);
                                                    message3 = MathValueToString(Global.ScanSlot1ChannelParameter[2, l - 101].Function, Global.ScanChannelListParameter[2, i].PtoPValue, 0, 0, 1, 0, 2);
                                                    message3 = message3 + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[2, l - 101].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot1ChannelParameter[2, l - 101].ScaleEnable, Global.ScanSlot1ChannelParameter[2, l - 101].MathUnit, Global.ScanSlot1ChannelParameter[2, l - 101].TempUnit);
                                                }
                                                else if (l >= 201 && l <= 240)
                                                {
                                                    message = MathValueToString(Global.ScanSlot2ChannelParameter[2, l - 201].Function, Global.ScanChannelListParameter[2, i].MinValue, 0, 0, 1, 0, 2);
                                                    message = message + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[2, l - 201].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot2ChannelParameter[2, l - 201].ScaleEnable, Global.ScanSlot2ChannelParameter[2, l - 201].MathUnit, Global.ScanSlot2ChannelParameter[2, l - 201].TempUnit);
                                                    message1 = MathValueToString(Global.ScanSlot2ChannelParameter[2, l - 201].Function, Global.ScanChannelListParameter[2, i].MaxValue, 0, 0, 1, 0, 2);
                                                    message1 = message1 + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[2, l - 201].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot2ChannelParameter[2, l - 201].ScaleEnable, Global.ScanSlot2ChannelParameter[2, l - 201].MathUnit, Global.ScanSlot2ChannelParameter[2, l - 201].TempUnit);
                                                    message2 = MathValueToString(Global.ScanSlot2ChannelParameter[2, l - 201].Function, Global.ScanChannelListParameter[2, i].AVGValue, 0, 0, 1, 0, 2);
                                                    message2 = message2 + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[2, l - 201].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot2ChannelParameter[2, l - 201].ScaleEnable, Global.ScanSlot2ChannelParameter[2, l - 201].MathUnit, Global.ScanSlot2ChannelParameter[2, l - 201].TempUnit);
                                                    message3 = MathValueToString(Global.ScanSlot2ChannelParameter[2, l - 201].Function, Global.ScanChannelListParameter[2, i].PtoPValue, 0, 0, 1, 0, 2);
                                                    message3 = message3 + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[2, l - 201].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot2ChannelParameter[2, l - 201].ScaleEnable, Global.ScanSlot2ChannelParameter[2, l - 201].MathUnit, Global.ScanSlot2ChannelParameter[2, l - 201].TempUnit);
                                                }
                                                else if (l >= 301 && l <= 340)
                                                {
                                                    message = MathValueToString(Global.ScanSlot3ChannelParameter[2, l - 301].Function, Global.ScanChannelListParameter[2, i].MinValue, 0, 0, 1, 0, 2);
                                                    message = message + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[2, l - 301].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot3ChannelParameter[2, l - 301].ScaleEnable, Global.ScanSlot3ChannelParameter[2, l - 301].MathUnit, Global.ScanSlot3ChannelParameter[2, l - 301].TempUnit);
                                                    message1 = MathValueToString(Global.ScanSlot3ChannelParameter[2, l - 301].Function, Global.ScanChannelListParameter[2, i].MaxValue, 0, 0, 1, 0, 2);
                                                    message1 = message1 + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[2, l - 301].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot3ChannelParameter[2, l - 301].ScaleEnable, Global.ScanSlot3ChannelParameter[2, l - 301].MathUnit, Global.ScanSlot3ChannelParameter[2, l - 301].TempUnit);
                                                    message2 = MathValueToString(Global.ScanSlot3ChannelParameter[2, l - 301].Function, Global.ScanChannelListParameter[2, i].AVGValue, 0, 0, 1, 0, 2);
                                                    message2 = message2 + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[2, l - 301].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot3ChannelParameter[2, l - 301].ScaleEnable, Global.ScanSlot3ChannelParameter[2, l - 301].MathUnit, Global.ScanSlot3ChannelParameter[2, l - 301].TempUnit);
                                                    message3 = MathValueToString(Global.ScanSlot3ChannelParameter[2, l - 301].Function, Global.ScanChannelListParameter[2, i].PtoPValue, 0, 0, 1, 0, 2);
                                                    message3 = message3 + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[2, l - 301].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot3ChannelParameter[2, l - 301].ScaleEnable, Global.ScanSlot3ChannelParameter[2, l - 301].MathUnit, Global.ScanSlot3ChannelParameter[2, l - 301].TempUnit);
                                                }
                                                else if (l >= 401 && l <= 420)
                                                {
                                                    message = MathValueToString(13, Global.ScanChannelListParameter[2, i].MinValue, 0, 0, 1, 0, 2);
                                                    message = message + " " + MathUnitToString(13, Global.MathUnitValue[2], 1, 1, Global.ScanSlot4ChannelParameter[2, l - 401].ScaleEnable, Global.ScanSlot4ChannelParameter[2, l - 401].MathUnit, Global.ScanSlot4ChannelParameter[2, l - 401].TempUnit);
                                                    message1 = MathValueToString(13, Global.ScanChannelListParameter[2, i].MaxValue, 0, 0, 1, 0, 2);
                                                    message1 = message1 + " " + MathUnitToString(13, Global.MathUnitValue[2], 1, 1, Global.ScanSlot4ChannelParameter[2, l - 401].ScaleEnable, Global.ScanSlot4ChannelParameter[2, l - 401].MathUnit, Global.ScanSlot4ChannelParameter[2, l - 401].TempUnit);
                                                    message2 = MathValueToString(13, Global.ScanChannelListParameter[2, i].AVGValue, 0, 0, 1, 0, 2);
                                                    message2 = message2 + " " + MathUnitToString(13, Global.MathUnitValue[2], 1, 1, Global.ScanSlot4ChannelParameter[2, l - 401].ScaleEnable, Global.ScanSlot4ChannelParameter[2, l - 401].MathUnit, Global.ScanSlot4ChannelParameter[2, l - 401].TempUnit);
                                                    message3 = MathValueToString(13, Global.ScanChannelListParameter[2, i].PtoPValue, 0, 0, 1, 0, 2);
                                                    message3 = message3 + " " + MathUnitToString(13, Global.MathUnitValue[2], 1, 1, Global.ScanSlot4ChannelParameter[2, l - 401].ScaleEnable, Global.ScanSlot4ChannelParameter[2, l - 401].MathUnit, Global.ScanSlot4ChannelParameter[2, l - 401].TempUnit);
                                                }

                                                HistogramTabledataGridViewRow[5] = message;
                                                HistogramTabledataGridViewRow[6] = message1;
                                                HistogramTabledataGridViewRow[7] = message2;
                                                HistogramTabledataGridViewRow[8] = message3;
                                            }
                                            HistogramTabledataGridViewRow[9] = null;
                                            // Once this is set it stays true for the run, so the
                                            // throttled refreshes below run on every due interval
                                            // from now on.
                                            Pendingdatadisplay = true;
                                            // Rows are pushed one channel at a time.
                                            // DataGridViewRefresh3 is invoked separately below at
                                            // the throttled rate.
                                            this.Invoke(new UpdateDataGridViewHandler(DisplayDataGridView3), new object[] { HistogramTabledataGridViewRow });

                                        }
                                        // The trend ring advances once per sweep and wraps at
                                        // GraphDataBufferArraySize. Example: with size 100, the
                                        // hundredth sweep writes row 99 and the next writes row 0,
                                        // while GraphDataBufferCount goes on to 101.
                                        GraphDataBufferArray_InPtr[2]++;
                                        if (GraphDataBufferArray_InPtr[2] >= GraphDataBufferArraySize)
                                        {
                                            GraphDataBufferArray_InPtr[2] = 0;
                                        }
                                        GraphDataBufferCount[2]++;
                                        // Span1 is rewritten after each sweep, so it ends up
                                        // holding the time up to the last sweep of the batch.
                                        Global.DataLogDebugSpan1Time[2] = (DateTime.Now - Global.DataLogDebugStartTime[2]).TotalMilliseconds;
                                        // A sweep is saved only while the run is still started, so
                                        // a sweep that raised a stop-enabled alarm is not written.
                                        if (Global.ScanStartFlag[2])
                                        {
                                            this.Invoke(new SaveDataToFileHandler(SaveDataToFile3), new object[] { MeasureTable[2] });
                                        }
                                    }
                                    else
                                    {
                                        if (!Global.ScanWaitStopFlag[2])
                                        {
                                            // R? requests whole sweeps only. Example: 8 channels
                                            // with rcvCount1 = 3 give 'R? 24'.
                                            SCPICommand = "R? " + (Global.ScanChannelTotalCount[2] * rcvCount1).ToString() + "\n";
                                        }
                                        else if (rcvCount >= Global.ScanChannelTotalCount[2])
                                        {
                                            SCPICommand = "R? " + (Global.ScanChannelTotalCount[2] * rcvCount1).ToString() + "\n";
                                        }
                                        else
                                        {
                                            SCPICommand = "R? " + rcvCount + "\n";
                                        }
                                        mbSession[2].Write(SCPICommand);
                                        // The whole batch comes back as one string read from the
                                        // session.
                                        rcvData = mbSession[2].ReadString();

                                        Global.DataLogDebugSpanTime[2] = (DateTime.Now - Global.DataLogDebugStartTime[2]).TotalMilliseconds;
                                        // The reply is an IEEE 488.2 definite-length block: '#',
                                        // then one digit saying how many length digits follow,
                                        // then the length, then the data. Example: for '#3024...'
                                        // the digit is 3, so rcvIndex is 3 + 2 = 5 and the first
                                        // five characters are dropped.
                                        if (rcvData[0] == '#')
                                        {
                                            rcvIndex = Convert.ToInt32(rcvData.Substring(1, 1), new CultureInfo("en-US")) + 2;
                                            rcvData = rcvData.Substring(rcvIndex, rcvData.Length - rcvIndex);
                                            rcvData = rcvData.Replace("\r", "");
                                            rcvData = rcvData.Replace("\n", "");
                                            // With CR and LF removed, the data is one line of
                                            // comma-separated fields. Its length is stored, and
                                            // SCPICommandLengthErrorCount counts replies whose
                                            // length differs from 1559.
                                            Global.SCPICommandLength[2] = rcvData.Length;
                                            if (Global.SCPICommandLength[2] != 1559)
                                            {
                                                Global.SCPICommandLengthErrorCount[2]++;
                                            }

                                            rcvIndex = 0;
                                            rcvIndex1 = 0;
                                            // There is one j iteration per whole sweep counted in
                                            // the poll. Each iteration consumes
                                            // ScanChannelTotalCount readings from rcvData in
                                            // channel order.
                                            for (j = 0; j < rcvCount1; j++)
                                            {
                                                // Per sweep, the counters advance and rcvCount drops
                                                // by one channel count. Example: 25 readings with 8
                                                // channels leave rcvCount at 17, 9 and then 1 after
                                                // three sweeps, which ends the do-loop.
                                                Global.ScanSweepTotalCount[2]++;
                                                Global.ScanReadTotalCount[2] = Global.ScanReadTotalCount[2] + Global.ScanChannelTotalCount[2];
                                                rcvCount = rcvCount - Global.ScanChannelTotalCount[2];
                                                // Both tables are emptied for each sweep, so each
                                                // save receives only that sweep's rows.
                                                MeasureTable[2].Clear();
                                                ScanDataSaveTable[2].Rows.Clear();
                                                for (k = 0; k < Global.ScanChannelTotalCount[2]; k++)
                                                {
                                                    // SCPITimeFormatMode selects the reply layout. With
                                                    // it, each reading has nine fields: value and unit,
                                                    // six date and time fields, channel and alarm code.
                                                    // Without it there are four: value and unit,
                                                    // relative seconds, channel and alarm code.
                                                    if (Global.SCPITimeFormatMode[2])
                                                    {
                                                        // A comma is appended for each reading, so the final
                                                        // field of the reply also ends in a comma and
                                                        // IndexOf can find it.
                                                        rcvData = rcvData + ',';
                                                        for (i = 0; i < 9; i++)
                                                        {
                                                            // A field runs from rcvIndex1 to the next comma. If
                                                            // no comma is found, IndexOf returns -1, the field
                                                            // is skipped and its variable keeps the previous
                                                            // reading's value.
                                                            rcvIndex = rcvData.IndexOf(',', rcvIndex1);
                                                            if (rcvIndex > 0)
                                                            {
                                                                rcvString8 = rcvData.Substring(rcvIndex1, rcvIndex - rcvIndex1);
                                                                switch (i)
                                                                {
                                                                    case 0:
                                                                        rcvString9 = rcvString8;
                                                                        l = rcvString9.Length;
                                                                        // The first field is the value and the unit
                                                                        // separated by a space. Example: '+1.234E+00 VDC'
                                                                        // splits at index 10 into '+1.234E+00', parsed as
                                                                        // 1.234, and 'VDC'. A field with no space makes
                                                                        // Substring throw, which ends the run through the
                                                                        // general catch.
                                                                        rcvCount2 = rcvString9.IndexOf(' ', 0);
                                                                        rcvString2 = rcvString9.Substring(0, rcvCount2);
                                                                        rcvNumber = Convert.ToDouble(rcvString2, new CultureInfo("en-US"));
                                                                        rcvString3 = rcvString9.Substring(rcvCount2 + 1, l - rcvCount2 - 1);
                                                                        break;
                                                                    case 1:
                                                                        rcvString20 = rcvString8;
                                                                        break;
                                                                    case 2:
                                                                        rcvString21 = rcvString8;
                                                                        break;
                                                                    case 3:
                                                                        rcvString22 = rcvString8;
                                                                        break;
                                                                    case 4:
                                                                        rcvString23 = rcvString8;
                                                                        break;
                                                                    case 5:
                                                                        rcvString24 = rcvString8;
                                                                        break;
                                                                    case 6:
                                                                        rcvString28 = rcvString8;
                                                                        break;
                                                                    case 7:
                                                                        // The channel field must match the channel
                                                                        // configured at this position, ignoring case. A
                                                                        // mismatch labels the reading 'Error' and sets
                                                                        // statusTimeError, which ends the batch after this
                                                                        // do-loop iteration.
                                                                        if (rcvString8.Equals(Global.ScanChannelListParameter[2, k].CardNumberStr, StringComparison.CurrentCultureIgnoreCase))
                                                                        {
                                                                            rcvString12 = rcvString8;
                                                                        }
                                                                        else
                                                                        {
                                                                            statusTimeError = true;
                                                                            rcvString12 = "Error";
                                                                        }
                                                                        break;
                                                                    case 8:
                                                                        rcvString11 = rcvString8;
                                                                        break;
                                                                }
                                                                // rcvIndex1 moves past the comma, ready for the next
                                                                // field.
                                                                rcvIndex1 = rcvIndex + 1;
                                                            }
                                                        }
                                                        ScanDataTableNewRow[0] = rcvString12;
                                                        ScanDataTableNewRow[1] = rcvString2;
                                                        ScanDataTableNewRow[2] = rcvString3;
                                                        // The date and time cells are rebuilt from their
                                                        // separate fields. Example: time fields '14', '30'
                                                        // and '15.250' give '14:30:15.250'. The
                                                        // relative-time cell stays empty in this layout.
                                                        ScanDataTableNewRow[3] = rcvString20 + "/" + rcvString21 + "/" + rcvString22;
                                                        ScanDataTableNewRow[4] = rcvString23 + ":" + rcvString24 + ":" + rcvString28;
                                                        ScanDataTableNewRow[5] = null;
                                                        ScanDataTableNewRow[6] = rcvString11;
                                                    }
                                                    else
                                                    {
                                                        rcvData = rcvData + ',';
                                                        // The four-field layout is cut the same way as the
                                                        // nine-field one, sharing rcvIndex1.
                                                        for (i = 0; i < 4; i++)
                                                        {
                                                            rcvIndex = rcvData.IndexOf(',', rcvIndex1);
                                                            if (rcvIndex > 0)
                                                            {
                                                                rcvString8 = rcvData.Substring(rcvIndex1, rcvIndex - rcvIndex1);
                                                                switch (i)
                                                                {
                                                                    case 0:
                                                                        rcvString9 = rcvString8;
                                                                        l = rcvString9.Length;
                                                                        rcvCount2 = rcvString9.IndexOf(' ', 0);
                                                                        rcvString2 = rcvString9.Substring(0, rcvCount2);
                                                                        rcvNumber = Convert.ToDouble(rcvString2, new CultureInfo("en-US"));
                                                                        rcvString3 = rcvString9.Substring(rcvCount2 + 1, l - rcvCount2 - 1);
                                                                        break;
                                                                    case 1:
                                                                        rcvString25 = rcvString8;
                                                                        break;
                                                                    case 2:
                                                                        if (rcvString8.Equals(Global.ScanChannelListParameter[2, k].CardNumberStr, StringComparison.CurrentCultureIgnoreCase))
                                                                        {
                                                                            rcvString12 = rcvString8;
                                                                        }
                                                                        else
                                                                        {
                                                                            statusTimeError = true;
                                                                            rcvString12 = "Error";
                                                                        }
                                                                        break;
                                                                    case 3:
                                                                        rcvString11 = rcvString8;
                                                                        break;
                                                                }
                                                                rcvIndex1 = rcvIndex + 1;
                                                            }
                                                        }
                                                        ScanDataTableNewRow[0] = rcvString12;
                                                        ScanDataTableNewRow[1] = rcvString2;
                                                        ScanDataTableNewRow[2] = rcvString3;
                                                        ScanDataTableNewRow[3] = null;
                                                        ScanDataTableNewRow[4] = null;
                                                        // In this layout the relative seconds go to the
                                                        // sixth column, and date and time stay empty.
                                                        ScanDataTableNewRow[5] = rcvString25;
                                                        ScanDataTableNewRow[6] = rcvString11;
                                                    }

                                                    // As on the demo path, all channels of a sweep are
                                                    // written to the current slot of the trend, display
                                                    // and histogram buffers.
                                                    GraphDataBufferArray3[GraphDataBufferArray_InPtr[2], k] = Convert.ToDouble(rcvString2, new CultureInfo("en-US"));
                                                    Global.GraphBufferValue3[k, Global.GraphDisplayBuffer_InPtr[2]] = GraphDataBufferArray3[GraphDataBufferArray_InPtr[2], k];
                                                    Global.HistogramBufferArray3[k, Global.GraphDisplayBuffer_InPtr[2]] = GraphDataBufferArray3[GraphDataBufferArray_InPtr[2], k];//將緩衝記憶體讀值存到另一個緩衝記憶體,長時間資料儲存
                                                    if (k == 0)
                                                    {
                                                        // The sweep timestamp is ScanStartTime plus the
                                                        // first channel's relative seconds, parsed with
                                                        // en-US rules. Example: a start at 10:00:00 with
                                                        // '12.5' gives 10:00:12.5.
                                                        GraphDataBufferArrayTimeSpan3[GraphDataBufferArray_InPtr[2]] = Convert.ToDouble(rcvString25, new CultureInfo("en-US"));
                                                        Global.ScanSweepDateTime[2] = Global.ScanStartTime[2].Add(TimeSpan.FromSeconds(GraphDataBufferArrayTimeSpan3[GraphDataBufferArray_InPtr[2]]));
                                                        Global.GraphBufferTime3[Global.GraphDisplayBuffer_InPtr[2]] = Global.ScanSweepDateTime[2];
                                                        if (Global.ScanSweepTotalCount[2] == 1)
                                                        {
                                                            Global.ScanFirstSweeptDateTime[2] = Global.ScanSweepDateTime[2];
                                                        }
                                                    }
                                                    // The display ring moves on after the sweep's last channel, so every channel of
                                                    // the sweep is written to the same slot.
                                                    if (k == Global.ScanChannelTotalCount[2] - 1)
                                                    {
                                                        // The ring follows the same rule as on the demo
                                                        // path. The first meeting only clears the restart
                                                        // flag; later meetings push OutPtr one past InPtr to
                                                        // drop the oldest slot.
                                                        if (Global.GraphDisplayBuffer_InPtr[2] == Global.GraphDisplayBuffer_OutPtr[2])
                                                        {
                                                            if (Global.GraphDisplayBufferReStartFlag[2])
                                                            {
                                                                Global.GraphDisplayBufferReStartFlag[2] = false;
                                                            }
                                                            else
                                                            {
                                                                Global.GraphDisplayBuffer_OutPtr[2] = Global.GraphDisplayBuffer_InPtr[2] + 1;
                                                            }
                                                        }
                                                        Global.GraphDisplayBuffer_InPtr[2]++;
                                                        if (Global.GraphDisplayBuffer_InPtr[2] >= Global.GraphDisplayBufferSize[2])
                                                        {
                                                            Global.GraphDisplayBuffer_InPtr[2] = 0;
                                                        }
                                                        if (Global.GraphDisplayBuffer_OutPtr[2] >= Global.GraphDisplayBufferSize[2])
                                                        {
                                                            Global.GraphDisplayBuffer_OutPtr[2] = 0;
                                                        }
                                                    }
                                                    // The alarm code, the running statistics and the
                                                    // first-sweep units are updated exactly as on the
                                                    // demo path.
                                                    MeasureTable[2].Rows.Add(ScanDataTableNewRow.ItemArray);//加入drNew記錄集合中//20140916
                                                    Global.ScanChannelListParameter[2, k].Alarm = rcvString11;
                                                    if (Global.ScanChannelListParameter[2, k].FirstFlag)
                                                    {
                                                        Global.ScanChannelListParameter[2, k].FirstFlag = false;
                                                        Global.ScanChannelListParameter[2, k].MinValue = rcvNumber;
                                                        Global.ScanChannelListParameter[2, k].MaxValue = rcvNumber;
                                                        Global.ScanChannelListParameter[2, k].SumValue = rcvNumber;
                                                        Global.ScanChannelListParameter[2, k].AVGValue = rcvNumber;
                                                        Global.ScanChannelListParameter[2, k].PtoPValue = 0;
                                                        Global.ScanChannelListParameter[2, k].TotalCount++;
                                                    }
                                                    else
                                                    {
                                                        if (rcvNumber > Global.ScanChannelListParameter[2, k].MaxValue)
                                                        {
                                                            Global.ScanChannelListParameter[2, k].MaxValue = rcvNumber;
                                                        }
                                                        else if (rcvNumber < Global.ScanChannelListParameter[2, k].MinValue)
                                                        {
                                                            Global.ScanChannelListParameter[2, k].MinValue = rcvNumber;
                                                        }
                                                        Global.ScanChannelListParameter[2, k].PtoPValue = Math.Abs(Global.ScanChannelListParameter[2, k].MaxValue - Global.ScanChannelListParameter[2, k].MinValue);
                                                        Global.ScanChannelListParameter[2, k].TotalCount++;
                                                        Global.ScanChannelListParameter[2, k].SumValue = Global.ScanChannelListParameter[2, k].SumValue + rcvNumber;
                                                        Global.ScanChannelListParameter[2, k].AVGValue = Global.ScanChannelListParameter[2, k].SumValue / Global.ScanChannelListParameter[2, k].TotalCount;
                                                    }
                                                    if (Global.ScanSweepTotalCount[2] == 1)
                                                    {
                                                        Global.ScanChannelEnableListUnitString[2, k] = rcvString3;
                                                    }

                                                    // The channel-to-slot mapping is the same as on the
                                                    // demo path, with slot 4 entries 0–19 added for
                                                    // 401–420. Here a violation beeps only when
                                                    // AlarmBeepEnable is set for that entry.
                                                    if (Global.ScanChannelListParameter[2, k].CardNumber >= 101 && Global.ScanChannelListParameter[2, k].CardNumber <= 140)
                                                    {
                                                        l = Global.ScanChannelListParameter[2, k].CardNumber - 101;
                                                        switch (Global.ScanSlot1ChannelParameter[2, l].AlarmMode)
                                                        {
                                                            case 0:
                                                                break;
                                                            case 1:
                                                                if (rcvNumber > Convert.ToDouble(Global.ScanSlot1ChannelParameter[2, l].AlarmHighValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot1ChannelParameter[2, l].AlarmHighFailCount++;
                                                                    if (Global.ScanSlot1ChannelParameter[2, l].AlarmBeepEnable)
                                                                    {
                                                                        Console.Beep();
                                                                    }
                                                                    // A stop-enabled alarm ends the run with mode 5 once
                                                                    // the batch is done. Any remaining sweeps of the
                                                                    // batch are still parsed and shown but are not
                                                                    // saved.
                                                                    if (Global.ScanSlot1ChannelParameter[2, l].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[2] = false;
                                                                        Global.ScanPauseFlag[2] = false;
                                                                        Global.ScanStopMode[2] = 5;
                                                                    }
                                                                }
                                                                else if (rcvNumber < Convert.ToDouble(Global.ScanSlot1ChannelParameter[2, l].AlarmLowValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot1ChannelParameter[2, l].AlarmLowFailCount++;
                                                                    if (Global.ScanSlot1ChannelParameter[2, l].AlarmBeepEnable)
                                                                    {
                                                                        Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot1ChannelParameter[2, l].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[2] = false;
                                                                        Global.ScanPauseFlag[2] = false;
                                                                        Global.ScanStopMode[2] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            case 2:
                                                                if (rcvNumber > Convert.ToDouble(Global.ScanSlot1ChannelParameter[2, l].AlarmHighValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot1ChannelParameter[2, l].AlarmHighFailCount++;
                                                                    if (Global.ScanSlot1ChannelParameter[2, l].AlarmBeepEnable)
                                                                    {
                                                                        Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot1ChannelParameter[2, l].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[2] = false;
                                                                        Global.ScanPauseFlag[2] = false;
                                                                        Global.ScanStopMode[2] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            case 3:
                                                                if (rcvNumber < Convert.ToDouble(Global.ScanSlot1ChannelParameter[2, l].AlarmLowValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot1ChannelParameter[2, l].AlarmLowFailCount++;
                                                                    if (Global.ScanSlot1ChannelParameter[2, l].AlarmBeepEnable)
                                                                    {
                                                                        Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot1ChannelParameter[2, l].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[2] = false;
                                                                        Global.ScanPauseFlag[2] = false;
                                                                        Global.ScanStopMode[2] = 5;
                                                                    }
                                                                }
                                                                break;
                                                        }
                                                    }
                                                    else if (Global.ScanChannelListParameter[2, k].CardNumber >= 201 && Global.ScanChannelListParameter[2, k].CardNumber <= 240)
                                                    {
                                                        l = Global.ScanChannelListParameter[2, k].CardNumber - 201;
                                                        switch (Global.ScanSlot2ChannelParameter[2, l].AlarmMode)
                                                        {
                                                            case 0:
                                                                break;
                                                            case 1:
                                                                if (rcvNumber > Convert.ToDouble(Global.ScanSlot2ChannelParameter[2, l].AlarmHighValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot2ChannelParameter[2, l].AlarmHighFailCount++;
                                                                    if (Global.ScanSlot2ChannelParameter[2, l].AlarmBeepEnable)
                                                                    {
                                                                        Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot2ChannelParameter[2, l].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[2] = false;
                                                                        Global.ScanPauseFlag[2] = false;
                                                                        Global.ScanStopMode[2] = 5;
                                                                    }
                                                                }
                                                                else if (rcvNumber < Convert.ToDouble(Global.ScanSlot2ChannelParameter[2, l].AlarmLowValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot2ChannelParameter[2, l].AlarmLowFailCount++;
                                                                    if (Global.ScanSlot2ChannelParameter[2, l].AlarmBeepEnable)
                                                                    {
                                                                        Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot2ChannelParameter[2, l].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[2] = false;
                                                                        Global.ScanPauseFlag[2] = false;
                                                                        Global.ScanStopMode[2] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            case 2:
                                                                if (rcvNumber > Convert.ToDouble(Global.ScanSlot2ChannelParameter[2, l].AlarmHighValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot2ChannelParameter[2, l].AlarmHighFailCount++;
                                                                    if (Global.ScanSlot2ChannelParameter[2, l].AlarmBeepEnable)
                                                                    {
                                                                        Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot2ChannelParameter[2, l].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[2] = false;
                                                                        Global.ScanPauseFlag[2] = false;
                                                                        Global.ScanStopMode[2] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            case 3:
                                                                if (rcvNumber < Convert.ToDouble(Global.ScanSlot2ChannelParameter[2, l].AlarmLowValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot2ChannelParameter[2, l].AlarmLowFailCount++;
                                                                    if (Global.ScanSlot2ChannelParameter[2, l].AlarmBeepEnable)
                                                                    {
                                                                        Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot2ChannelParameter[2, l].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[2] = false;
                                                                        Global.ScanPauseFlag[2] = false;
                                                                        Global.ScanStopMode[2] = 5;
                                                                    }
                                                                }
                                                                break;
                                                        }
                                                    }
                                                    else if (Global.ScanChannelListParameter[2, k].CardNumber >= 301 && Global.ScanChannelListParameter[2, k].CardNumber <= 340)
                                                    {
                                                        l = Global.ScanChannelListParameter[2, k].CardNumber - 301;
                                                        switch (Global.ScanSlot3ChannelParameter[2, l].AlarmMode)
                                                        {
                                                            case 0:
                                                                break;
                                                            case 1:
                                                                if (rcvNumber > Convert.ToDouble(Global.ScanSlot3ChannelParameter[2, l].AlarmHighValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot3ChannelParameter[2, l].AlarmHighFailCount++;
                                                                    if (Global.ScanSlot3ChannelParameter[2, l].AlarmBeepEnable)
                                                                    {
                                                                        Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot3ChannelParameter[2, l].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[2] = false;
                                                                        Global.ScanPauseFlag[2] = false;
                                                                        Global.ScanStopMode[2] = 5;
                                                                    }
                                                                }
                                                                else if (rcvNumber < Convert.ToDouble(Global.ScanSlot3ChannelParameter[2, l].AlarmLowValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot3ChannelParameter[2, l].AlarmLowFailCount++;
                                                                    if (Global.ScanSlot3ChannelParameter[2, l].AlarmBeepEnable)
                                                                    {
                                                                        Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot3ChannelParameter[2, l].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[2] = false;
                                                                        Global.ScanPauseFlag[2] = false;
                                                                        Global.ScanStopMode[2] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            case 2:
                                                                if (rcvNumber > Convert.ToDouble(Global.ScanSlot3ChannelParameter[2, l].AlarmHighValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot3ChannelParameter[2, l].AlarmHighFailCount++;
                                                                    if (Global.ScanSlot3ChannelParameter[2, l].AlarmBeepEnable)
                                                                    {
                                                                        Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot3ChannelParameter[2, l].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[2] = false;
                                                                        Global.ScanPauseFlag[2] = false;
                                                                        Global.ScanStopMode[2] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            case 3:
                                                                if (rcvNumber < Convert.ToDouble(Global.ScanSlot3ChannelParameter[2, l].AlarmLowValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot3ChannelParameter[2, l].AlarmLowFailCount++;
                                                                    if (Global.ScanSlot3ChannelParameter[2, l].AlarmBeepEnable)
                                                                    {
                                                                        Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot3ChannelParameter[2, l].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[2] = false;
                                                                        Global.ScanPauseFlag[2] = false;
                                                                        Global.ScanStopMode[2] = 5;
                                                                    }
                                                                }
                                                                break;
                                                        }
                                                    }
                                                    else if (Global.ScanChannelListParameter[2, k].CardNumber >= 401 && Global.ScanChannelListParameter[2, k].CardNumber <= 420)
                                                    {
                                                        // Channels 401–420 are checked against
                                                        // ScanSlot4ChannelParameter only on this instrument
                                                        // path.
                                                        l = Global.ScanChannelListParameter[2, k].CardNumber - 401;
                                                        switch (Global.ScanSlot4ChannelParameter[2, l].AlarmMode)
                                                        {
                                                            case 0:
                                                                break;
                                                            case 1:
                                                                if (rcvNumber > Convert.ToDouble(Global.ScanSlot4ChannelParameter[2, l].AlarmHighValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot4ChannelParameter[2, l].AlarmHighFailCount++;
                                                                    if (Global.ScanSlot4ChannelParameter[2, l].AlarmBeepEnable)
                                                                    {
                                                                        Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot4ChannelParameter[2, l].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[2] = false;
                                                                        Global.ScanPauseFlag[2] = false;
                                                                        Global.ScanStopMode[2] = 5;
                                                                    }
                                                                }
                                                                else if (rcvNumber < Convert.ToDouble(Global.ScanSlot4ChannelParameter[2, l].AlarmLowValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot4ChannelParameter[2, l].AlarmLowFailCount++;
                                                                    if (Global.ScanSlot4ChannelParameter[2, l].AlarmBeepEnable)
                                                                    {
                                                                        Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot4ChannelParameter[2, l].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[2] = false;
                                                                        Global.ScanPauseFlag[2] = false;
                                                                        Global.ScanStopMode[2] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            case 2:
                                                                if (rcvNumber > Convert.ToDouble(Global.ScanSlot4ChannelParameter[2, l].AlarmHighValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot4ChannelParameter[2, l].AlarmHighFailCount++;
                                                                    if (Global.ScanSlot4ChannelParameter[2, l].AlarmBeepEnable)
                                                                    {
                                                                        Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot4ChannelParameter[2, l].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[2] = false;
                                                                        Global.ScanPauseFlag[2] = false;
                                                                        Global.ScanStopMode[2] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            case 3:
                                                                if (rcvNumber < Convert.ToDouble(Global.ScanSlot4ChannelParameter[2, l].AlarmLowValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot4ChannelParameter[2, l].AlarmLowFailCount++;
                                                                    if (Global.ScanSlot4ChannelParameter[2, l].AlarmBeepEnable)
                                                                    {
                                                                        Console.Beep();
                                                                    }
                                                                    if (Global.ScanSlot4ChannelParameter[2, l].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[2] = false;
                                                                        Global.ScanPauseFlag[2] = false;
                                                                        Global.ScanStopMode[2] = 5;
                                                                    }
                                                                }
                                                                break;
                                                        }
                                                    }
                                                    // The first grid column carries the VISA resource
                                                    // name of this connection.
                                                    HistogramTabledataGridViewRow[0] = Global.ResourceName[2];
                                                    HistogramTabledataGridViewRow[1] = rcvString12;
                                                    if (Global.ScanChannelListParameter[2, k].CardNumber >= 401 && Global.ScanChannelListParameter[2, k].CardNumber <= 420)
                                                    {
                                                        HistogramTabledataGridViewRow[2] = FunctionLongString[13];
                                                    }
                                                    else
                                                    {
                                                        HistogramTabledataGridViewRow[2] = FunctionLongString[Global.ScanChannelListParameter[2, k].Function];
                                                    }
                                                    rcvString17 = null;
                                                    rcvNumber = Convert.ToDouble(rcvString2, new CultureInfo("en-US"));
                                                    // The channel label is parsed as a number to pick
                                                    // the slot. A label that is not a number throws
                                                    // FormatException and ends the run with mode 6.
                                                    l = Convert.ToInt32(rcvString12, new CultureInfo("en-US"));
                                                    if (l >= 101 && l <= 140)
                                                    {
                                                        rcvString17 = MathValueToString(Global.ScanSlot1ChannelParameter[2, l - 101].Function, rcvNumber, 0, 0, 1, 0, 2);
                                                        rcvString17 = rcvString17 + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[2, l - 101].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot1ChannelParameter[2, l - 101].ScaleEnable, Global.ScanSlot1ChannelParameter[2, l - 101].MathUnit, Global.ScanSlot1ChannelParameter[2, l - 101].TempUnit);
                                                    }
                                                    else if (l >= 201 && l <= 240)
                                                    {
                                                        rcvString17 = MathValueToString(Global.ScanSlot2ChannelParameter[2, l - 201].Function, rcvNumber, 0, 0, 1, 0, 2);
                                                        rcvString17 = rcvString17 + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[2, l - 201].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot2ChannelParameter[2, l - 201].ScaleEnable, Global.ScanSlot2ChannelParameter[2, l - 201].MathUnit, Global.ScanSlot2ChannelParameter[2, l - 201].TempUnit);
                                                    }
                                                    else if (l >= 301 && l <= 340)
                                                    {
                                                        rcvString17 = MathValueToString(Global.ScanSlot3ChannelParameter[2, l - 301].Function, rcvNumber, 0, 0, 1, 0, 2);
                                                        rcvString17 = rcvString17 + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[2, l - 301].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot3ChannelParameter[2, l - 301].ScaleEnable, Global.ScanSlot3ChannelParameter[2, l - 301].MathUnit, Global.ScanSlot3ChannelParameter[2, l - 301].TempUnit);
                                                    }
                                                    else if (l >= 401 && l <= 420)
                                                    {
                                                        rcvString17 = MathValueToString(13, rcvNumber, 0, 0, 1, 0, 2);
                                                        rcvString17 = rcvString17 + " " + MathUnitToString(13, Global.MathUnitValue[2], 1, 1, Global.ScanSlot4ChannelParameter[2, l - 401].ScaleEnable, Global.ScanSlot4ChannelParameter[2, l - 401].MathUnit, Global.ScanSlot4ChannelParameter[2, l - 401].TempUnit);
                                                    }
                                                    // As on the demo path, display mode 0 shows the raw
                                                    // text and any other mode shows the formatted value
                                                    // with its unit.
                                                    if (Global.ScanDataDisplayMode[2] == 0)
                                                    {
                                                        HistogramTabledataGridViewRow[3] = rcvString2;
                                                    }
                                                    else
                                                    {
                                                        HistogramTabledataGridViewRow[3] = rcvString17;
                                                    }
                                                    Global.ScanChannelListParameter[2, k].ValueStr = rcvString2;
                                                    Global.ScanChannelListParameter[2, k].ValueStrUnit = rcvString17;
                                                    HistogramTabledataGridViewRow[4] = rcvString11;
                                                    // As on the demo path, only the first non-'0' alarm
                                                    // code is held while AlarmHoldFlag is set.
                                                    if (rcvString11 != "0" && Global.ScanChannelListParameter[2, k].AlarmHoldFlag)
                                                    {
                                                        Global.ScanChannelListParameter[2, k].AlarmHoldFlag = false;
                                                        Global.ScanChannelListParameter[2, k].AlarmValueStr = rcvString2;
                                                        Global.ScanChannelListParameter[2, k].AlarmValueStrUnit = rcvString17;
                                                    }
                                                    // The formatted statistics strings are built for
                                                    // every reading here but shown only when
                                                    // ScanDataDisplayMode is not 0. A channel outside
                                                    // the four ranges leaves them null.
                                                    string message = null, message1 = null, message2 = null, message3 = null;
                                                    l = Convert.ToInt32(rcvString12, new CultureInfo("en-US"));
                                                    if (l >= 101 && l <= 140)
                                                    {
                                                        message = MathValueToString(Global.ScanSlot1ChannelParameter[2, l - 101].Function, Global.ScanChannelListParameter[2, k].MinValue, 0, 0, 1, 0, 2);
                                                        message = message + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[2, l - 101].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot1ChannelParameter[2, l - 101].ScaleEnable, Global.ScanSlot1ChannelParameter[2, l - 101].MathUnit, Global.ScanSlot1ChannelParameter[2, l - 101].TempUnit);
                                                        message1 = MathValueToString(Global.ScanSlot1ChannelParameter[2, l - 101].Function, Global.ScanChannelListParameter[2, k].MaxValue, 0, 0, 1, 0, 2);
                                                        message1 = message1 + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[2, l - 101].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot1ChannelParameter[2, l - 101].ScaleEnable, Global.ScanSlot1ChannelParameter[2, l - 101].MathUnit, Global.ScanSlot1ChannelParameter[2, l - 101].TempUnit);
                                                        message2 = MathValueToString(Global.ScanSlot1ChannelParameter[2, l - 101].Function, Global.ScanChannelListParameter[2, k].AVGValue, 0, 0, 1, 0, 2);
                                                        message2 = message2 + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[2, l - 101].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot1ChannelParameter[2, l - 101].ScaleEnable, Global.ScanSlot1ChannelParameter[2, l - 101].MathUnit, Global.ScanSlot1ChannelParameter[2, l - 101].TempUnit);
                                                        message3 = MathValueToString(Global.ScanSlot1ChannelParameter[2, l - 101].Function, Global.ScanChannelListParameter[2, k].PtoPValue, 0, 0, 1, 0, 2);
                                                        message3 = message3 + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[2, l - 101].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot1ChannelParameter[2, l - 101].ScaleEnable, Global.ScanSlot1ChannelParameter[2, l - 101].MathUnit, Global.ScanSlot1ChannelParameter[2, l - 101].TempUnit);
                                                    }
                                                    else if (l >= 201 && l <= 240)
                                                    {
                                                        message = MathValueToString(Global.ScanSlot2ChannelParameter[2, l - 201].Function, Global.ScanChannelListParameter[2, k].MinValue, 0, 0, 1, 0, 2);
                                                        message = message + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[2, l - 201].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot2ChannelParameter[2, l - 201].ScaleEnable, Global.ScanSlot2ChannelParameter[2, l - 201].MathUnit, Global.ScanSlot2ChannelParameter[2, l - 201].TempUnit);
                                                        message1 = MathValueToString(Global.ScanSlot2ChannelParameter[2, l - 201].Function, Global.ScanChannelListParameter[2, k].MaxValue, 0, 0, 1, 0, 2);
                                                        message1 = message1 + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[2, l - 201].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot2ChannelParameter[2, l - 201].ScaleEnable, Global.ScanSlot2ChannelParameter[2, l - 201].MathUnit, Global.ScanSlot2ChannelParameter[2, l - 201].TempUnit);
                                                        message2 = MathValueToString(Global.ScanSlot2ChannelParameter[2, l - 201].Function, Global.ScanChannelListParameter[2, k].AVGValue, 0, 0, 1, 0, 2);
                                                        message2 = message2 + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[2, l - 201].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot2ChannelParameter[2, l - 201].ScaleEnable, Global.ScanSlot2ChannelParameter[2, l - 201].MathUnit, Global.ScanSlot2ChannelParameter[2, l - 201].TempUnit);
                                                        message3 = MathValueToString(Global.ScanSlot2ChannelParameter[2, l - 201].Function, Global.ScanChannelListParameter[2, k].PtoPValue, 0, 0, 1, 0, 2);
                                                        message3 = message3 + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[2, l - 201].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot2ChannelParameter[2, l - 201].ScaleEnable, Global.ScanSlot2ChannelParameter[2, l - 201].MathUnit, Global.ScanSlot2ChannelParameter[2, l - 201].TempUnit);
                                                    }
                                                    else if (l >= 301 && l <= 340)
                                                    {
                                                        message = MathValueToString(Global.ScanSlot3ChannelParameter[2, l - 301].Function, Global.ScanChannelListParameter[2, k].MinValue, 0, 0, 1, 0, 2);
                                                        message = message + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[2, l - 301].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot3ChannelParameter[2, l - 301].ScaleEnable, Global.ScanSlot3ChannelParameter[2, l - 301].MathUnit, Global.ScanSlot3ChannelParameter[2, l - 301].TempUnit);
                                                        message1 = MathValueToString(Global.ScanSlot3ChannelParameter[2, l - 301].Function, Global.ScanChannelListParameter[2, k].MaxValue, 0, 0, 1, 0, 2);
                                                        message1 = message1 + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[2, l - 301].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot3ChannelParameter[2, l - 301].ScaleEnable, Global.ScanSlot3ChannelParameter[2, l - 301].MathUnit, Global.ScanSlot3ChannelParameter[2, l - 301].TempUnit);
                                                        message2 = MathValueToString(Global.ScanSlot3ChannelParameter[2, l - 301].Function, Global.ScanChannelListParameter[2, k].AVGValue, 0, 0, 1, 0, 2);
                                                        message2 = message2 + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[2, l - 301].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot3ChannelParameter[2, l - 301].ScaleEnable, Global.ScanSlot3ChannelParameter[2, l - 301].MathUnit, Global.ScanSlot3ChannelParameter[2, l - 301].TempUnit);
                                                        message3 = MathValueToString(Global.ScanSlot3ChannelParameter[2, l - 301].Function, Global.ScanChannelListParameter[2, k].PtoPValue, 0, 0, 1, 0, 2);
                                                        message3 = message3 + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[2, l - 301].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot3ChannelParameter[2, l - 301].ScaleEnable, Global.ScanSlot3ChannelParameter[2, l - 301].MathUnit, Global.ScanSlot3ChannelParameter[2, l - 301].TempUnit);
                                                    }
                                                    else if (l >= 401 && l <= 420)
                                                    {
                                                        message = MathValueToString(13, Global.ScanChannelListParameter[2, k].MinValue, 0, 0, 1, 0, 2);
                                                        message = message + " " + MathUnitToString(13, Global.MathUnitValue[2], 1, 1, Global.ScanSlot4ChannelParameter[2, l - 401].ScaleEnable, Global.ScanSlot4ChannelParameter[2, l - 401].MathUnit, Global.ScanSlot4ChannelParameter[2, l - 401].TempUnit);
                                                        message1 = MathValueToString(13, Global.ScanChannelListParameter[2, k].MaxValue, 0, 0, 1, 0, 2);
                                                        message1 = message1 + " " + MathUnitToString(13, Global.MathUnitValue[2], 1, 1, Global.ScanSlot4ChannelParameter[2, l - 401].ScaleEnable, Global.ScanSlot4ChannelParameter[2, l - 401].MathUnit, Global.ScanSlot4ChannelParameter[2, l - 401].TempUnit);
                                                        message2 = MathValueToString(13, Global.ScanChannelListParameter[2, k].AVGValue, 0, 0, 1, 0, 2);
                                                        message2 = message2 + " " + MathUnitToString(13, Global.MathUnitValue[2], 1, 1, Global.ScanSlot4ChannelParameter[2, l - 401].ScaleEnable, Global.ScanSlot4ChannelParameter[2, l - 401].MathUnit, Global.ScanSlot4ChannelParameter[2, l - 401].TempUnit);
                                                        message3 = MathValueToString(13, Global.ScanChannelListParameter[2, k].PtoPValue, 0, 0, 1, 0, 2);
                                                        message3 = message3 + " " + MathUnitToString(13, Global.MathUnitValue[2], 1, 1, Global.ScanSlot4ChannelParameter[2, l - 401].ScaleEnable, Global.ScanSlot4ChannelParameter[2, l - 401].MathUnit, Global.ScanSlot4ChannelParameter[2, l - 401].TempUnit);
                                                    }
                                                    if (Global.ScanDataDisplayMode[2] == 0)
                                                    {
                                                        HistogramTabledataGridViewRow[5] = Global.ScanChannelListParameter[2, k].MinValue.ToString("0.00000000E+00", new CultureInfo("en-US"));
                                                        HistogramTabledataGridViewRow[6] = Global.ScanChannelListParameter[2, k].MaxValue.ToString("0.00000000E+00", new CultureInfo("en-US"));
                                                        HistogramTabledataGridViewRow[7] = Global.ScanChannelListParameter[2, k].AVGValue.ToString("0.00000000E+00", new CultureInfo("en-US"));
                                                        HistogramTabledataGridViewRow[8] = Global.ScanChannelListParameter[2, k].PtoPValue.ToString("0.00000000E+00", new CultureInfo("en-US"));
                                                    }
                                                    else
                                                    {
                                                        HistogramTabledataGridViewRow[5] = message;
                                                        HistogramTabledataGridViewRow[6] = message1;
                                                        HistogramTabledataGridViewRow[7] = message2;
                                                        HistogramTabledataGridViewRow[8] = message3;
                                                    }

                                                    // The last column is always empty.
                                                    HistogramTabledataGridViewRow[9] = null;
                                                    Pendingdatadisplay = true;
                                                    this.Invoke(new UpdateDataGridViewHandler(DisplayDataGridView3), new object[] { HistogramTabledataGridViewRow });
                                                }
                                                // With ReadSlotTemperatureDebugFlag set, one extra
                                                // query is made per sweep, and its reply is kept in
                                                // SlotTemperatureDebugString with CR and LF removed.
                                                if (Global.ReadSlotTemperatureDebugFlag[2])
                                                {
                                                    SCPICommand = "XYZ:TEST? \n";
                                                    Global.SlotTemperatureDebugString[2] = mbSession[2].Query(SCPICommand);
                                                    Global.SlotTemperatureDebugString[2] = Global.SlotTemperatureDebugString[2].Replace("\r", "");
                                                    Global.SlotTemperatureDebugString[2] = Global.SlotTemperatureDebugString[2].Replace("\n", "");
                                                }
                                                // The trend ring advances and the sweep is saved
                                                // exactly as on the demo path.
                                                GraphDataBufferArray_InPtr[2]++;
                                                if (GraphDataBufferArray_InPtr[2] >= GraphDataBufferArraySize)
                                                {
                                                    GraphDataBufferArray_InPtr[2] = 0;
                                                }
                                                GraphDataBufferCount[2]++;
                                                Global.DataLogDebugSpan1Time[2] = (DateTime.Now - Global.DataLogDebugStartTime[2]).TotalMilliseconds;
                                                if (Global.ScanStartFlag[2])
                                                {
                                                    this.Invoke(new SaveDataToFileHandler(SaveDataToFile3), new object[] { MeasureTable[2] });
                                                }
                                            }
                                        }
                                    }
                                    // Display refreshes are throttled once per do-loop iteration.
                                    // Example: with the last grid refresh at 0 ms, an iteration at
                                    // 80 ms sends false and one at 120 ms sends true and restamps
                                    // the time.
                                    if (Global.ScanStartFlag[2])
                                    {
                                        if ((DateTime.Now - DataDisplayBeforeTime[2]).TotalMilliseconds >= DataDisplayInterval[2] && Pendingdatadisplay != false)//資料顯示刷新資料
                                        {
                                            this.Invoke(new DataGridViewRefreshHandler(DataGridViewRefresh3), new object[] { true });
                                            DataDisplayBeforeTime[2] = DateTime.Now;
                                        }
                                        else
                                        {
                                            this.Invoke(new DataGridViewRefreshHandler(DataGridViewRefresh3), new object[] { false });
                                        }
                                        // The trend chart is updated at most every 500 ms and only
                                        // once data is pending.
                                        if ((DateTime.Now - TrendChartDisplayBeforeTime[2]).TotalMilliseconds >= TrendChartDisplayInterval[2])//趨勢圖顯示刷新
                                        {
                                            if (Pendingdatadisplay != false)
                                            {
                                                TrendChartDisplayBeforeTime[2] = DateTime.Now;
                                                // GraphDataBufferHandleFlag is set just before
                                                // UpdateGraphicData3, and nothing in this method
                                                // clears it. The next trend refresh therefore waits
                                                // here, one millisecond at a time, until the flag
                                                // reads false.
                                                while (GraphDataBufferHandleFlag[2])
                                                {
                                                    Thread.Sleep(1);
                                                    Application.DoEvents();
                                                }
                                                GraphDataBufferHandleFlag[2] = true;
                                                // GraphDataBufferCount is cast to int for the
                                                // handler, which receives the running sweep total
                                                // rather than the ring position.
                                                this.Invoke(new UpdateGraphicDataHandler(UpdateGraphicData3), new Object[] { (int)GraphDataBufferCount[2] });
                                            }
                                        }
                                        // The histogram refreshes only while
                                        // HistogramDisplayEnable is set, at most every 500 ms and
                                        // only once data is pending.
                                        if (Global.HistogramDisplayEnable[2])//直方圖顯示刷新
                                        {
                                            if ((DateTime.Now - HistogramDisplayBeforeTime[2]).TotalMilliseconds >= HistogramDisplayInterval[2])
                                            {
                                                if (Pendingdatadisplay != false)
                                                {
                                                    HistogramDisplayBeforeTime[2] = DateTime.Now;
                                                    this.Invoke(new UpdateHistogramDataHandler(UpdateHistogramData3), new Object[] { 0 });
                                                }
                                            }
                                        }
                                    }
                                }
                                while (rcvCount >= Global.ScanChannelTotalCount[2]);

                                Global.DataLogDebugSpan2Time[2] = (DateTime.Now - Global.DataLogDebugStartTime[2]).TotalMilliseconds;
                                // The save file is flushed once per batch, after all of its sweeps
                                // have been handed to SaveDataToFile3.
                                Global.SaveFile[2].Flush();
                                Global.DataLogDebugSpan3Time[2] = (DateTime.Now - Global.DataLogDebugStartTime[2]).TotalMilliseconds;
                                // A channel mismatch leaves the pass here, skipping any later
                                // processing in this pass.
                                if (statusTimeError)
                                {
                                    break;
                                }
                            }

                            if (statusTimeError)
                            {
                                // A channel mismatch stops the run with ScanBreakFlag set and
                                // ScanStopMode left unchanged. It shows a parse error in the
                                // selected language: 1 traditional Chinese, 2 simplified Chinese,
                                // and 0 or any other value English.
                                Global.ScanBreakFlag[2] = true;
                                Global.ScanStartFlag[2] = false;
                                Global.ScanPauseFlag[2] = false;
                                switch (Global.Languare)
                                {
                                    case 1://繁體
                                        MessageBox.Show("字串解析錯誤（通道）", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                    case 2://簡體
                                        MessageBox.Show("字符串解析错误（信道）", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                    case 0://英文
                                    default:
                                        MessageBox.Show("Paser Error of String(Channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                }
                                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                            }
                            else
                            {
                                // End limits are checked after each running pass, so a run stops
                                // on the pass that first meets its limit. Example: ScanLoopCount
                                // 100 stops on the pass where ScanSweepTotalCount reaches 100 or
                                // more, with stop mode 2.
                                if (Global.DataLogEndMode[2] != 0)//若不等於無限次數,一直判斷掃瞄完
                                {
                                    if (Global.DataLogEndMode[2] == 1)//指定掃瞄
                                    {
                                        if (Global.ScanSweepTotalCount[2] >= Global.ScanLoopCount[2])
                                        {
                                            Global.ScanStartFlag[2] = false;
                                            Global.ScanPauseFlag[2] = false;
                                            Global.ScanStopMode[2] = 2;
                                        }
                                    }
                                    else if (Global.DataLogEndMode[2] == 2 || Global.DataLogEndMode[2] == 3)//指定時間停止及指定時間區間
                                    {
                                        // Modes 2 and 3 both stop once the PC clock reaches
                                        // DataLogEndTime. The stop mode records which limit
                                        // applied: 3 for end time, 4 for duration.
                                        if (DateTime.Now >= Global.DataLogEndTime[2])
                                        {
                                            Global.ScanStartFlag[2] = false;
                                            Global.ScanPauseFlag[2] = false;
                                            if (Global.DataLogEndMode[2] == 2)//指定結束時間
                                            {
                                                Global.ScanStopMode[2] = 3;
                                            }
                                            else if (Global.DataLogEndMode[2] == 3)//指定時間區間
                                            {
                                                Global.ScanStopMode[2] = 4;
                                            }
                                        }
                                    }
                                }
                            }
                            // When the run has stopped for any reason in this pass, the grid,
                            // trend and histogram are refreshed once more without throttling, so
                            // the last data is shown.
                            if (!Global.ScanStartFlag[2])
                            {
                                this.Invoke(new DataGridViewRefreshHandler(DataGridViewRefresh3), new object[] { true });
                                this.Invoke(new UpdateGraphicDataHandler(UpdateGraphicData3), new Object[] { (int)GraphDataBufferCount[2] });
                                if (Global.HistogramDisplayEnable[2])
                                {
                                    this.Invoke(new UpdateHistogramDataHandler(UpdateHistogramData3), new Object[] { 0 });
                                }
                            }
                        }
                        catch (FormatException)
                        {
                            // Any number or date text that fails to parse during a pass ends the
                            // run with stop mode 6. ScanTriggerFlag is cleared along with the
                            // start and pause flags.
                            switch (Global.Languare)
                            {
                                case 1://繁體
                                    MessageBox.Show("無法轉換(Start)", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                case 2://簡體
                                    MessageBox.Show("无法转换(Start)", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                case 0://英文
                                default:
                                    MessageBox.Show("Unable to convert(Start)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                            Global.ScanStartFlag[2] = false;
                            Global.ScanPauseFlag[2] = false;
                            Global.ScanTriggerFlag[2] = false;
                            Global.ScanStopMode[2] = 6;
                        }
                        catch (VisaException err3)
                        {
                            // VISA errors are tolerated up to ScanReadErrorTotalCountValue, and
                            // the comparison uses the count from before the increment. Example:
                            // with a limit of 3, the first three errors just abandon their pass
                            // and the loop retries. The fourth stops the run with mode 6, sets
                            // ScanReadErrorFlag and calls InitVISASession(2).
                            if (Global.ScanReadErrorTotalCount[2]++ >= Global.ScanReadErrorTotalCountValue[2])
                            {
                                switch (Global.Languare)
                                {
                                    case 1://繁體
                                        MessageBox.Show(err3.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                    case 2://簡體
                                        MessageBox.Show(err3.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                    case 0://英文
                                    default:
                                        MessageBox.Show(err3.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                }
                                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                Global.ScanReadErrorFlag[2] = true;
                                Global.ScanStartFlag[2] = false;
                                Global.ScanPauseFlag[2] = false;
                                Global.ScanTriggerFlag[2] = false;
                                Global.ScanStopMode[2] = 6;
                                InitVISASession(2);
                            }
                        }
                        catch (Exception err2)
                        {
                            // Any other exception in a pass ends the run with stop mode 6, after a
                            // message box in the selected language.
                            switch (Global.Languare)
                            {
                                case 1://繁體
                                    MessageBox.Show(err2.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                case 2://簡體
                                    MessageBox.Show(err2.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                case 0://英文
                                default:
                                    MessageBox.Show(Global.StartDebugStepFlag[2].ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                            Global.ScanStartFlag[2] = false;
                            Global.ScanPauseFlag[2] = false;
                            Global.ScanTriggerFlag[2] = false;
                            Global.ScanStopMode[2] = 6;
                        }
                    }
                    else
                    {
                        // Without a usable connection outside demo mode, the run ends after this
                        // message. ScanStopMode is not set here.
                        switch (Global.Languare)
                        {
                            case 1://繁體
                                MessageBox.Show("請先連線", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case 2://簡體
                                MessageBox.Show("请先联机", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case 0://英文
                            default:
                                MessageBox.Show("Please Connect", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        Global.ScanStartFlag[2] = false;
                        Global.ScanPauseFlag[2] = false;
                        Global.ScanTriggerFlag[2] = false;
                    }
                }
                else
                {
                    // While paused, the monitor routing and the 500 ms monitor read run as in the
                    // running branch, so the monitor value keeps updating before the scan starts.
                    if (Global.ScanMonitorChannel[2] != Global.ScanMonitorChannelSave[2])
                    {
                        if (Global.ScanMonitorChannel[2] == 0)
                        {
                            mbSession[2].Write(":rout:mon:stat off\n");
                        }
                        else if (Global.ScanMonitorEnableFlag[2])
                        {
                            mbSession[2].Write(":rout:mon (@" + Global.ScanMonitorChannelString[2] + ")\n");
                            mbSession[2].Write(":rout:mon:stat on\n");
                        }
                        Global.ScanMonitorChannelSave[2] = Global.ScanMonitorChannel[2];
                    }
                    if (Global.ScanMonitorEnableFlag[2])
                    {
                        Global.ScanMonitorSpanTime[2] = (DateTime.Now - Global.ScanMonitorTime3).TotalMilliseconds;
                        if (Global.ScanMonitorSpanTime[2] >= 500.0)
                        {
                            Global.ScanMonitorTime3 = DateTime.Now;
                            rcvString1 = mbSession[2].Query("rout:mon:data?\n");
                            rcvString1 = rcvString1.Replace("\"", "");
                            rcvString1 = rcvString1.Replace("\r", "");
                            rcvString1 = rcvString1.Replace("\n", "");
                            Global.ScanMonitorValueString[2] = rcvString1;
                            Global.ScanMonitorValue[2] = Convert.ToDouble(Global.ScanMonitorValueString[2], new CultureInfo("en-US"));
                            Global.ScanMonitorChangeFlag[2] = false;
                        }
                    }

                    // The paused branch sleeps 1 ms per pass before checking the start condition.
                    Thread.Sleep(1);
                    if (Global.DataLogWaitStartFlag[2])
                    {
                        // For a scheduled start, once the PC clock reaches DataLogStartTime the
                        // run unpauses, init is sent and the start time is restamped to the actual
                        // moment. Example: a start scheduled for 08:00:00 with a 2 h duration that
                        // actually begins at 08:00:00.3 ends at 10:00:00.3.
                        if (Global.DataLogStartMode[2] == 2)//指定時間開始
                        {
                            if (DateTime.Now >= Global.DataLogStartTime[2])
                            {
                                Global.DataLogWaitStartFlag[2] = false;
                                Global.ScanPauseFlag[2] = false;
                                if (!Global.DemoTest)
                                {
                                    // init is not sent in demo mode.
                                    mbSession[2].Write("init\n");
                                }
                                Global.DataLogStartTime[2] = DateTime.Now;
                                if (Global.DataLogEndMode[2] == 3)//指定時間區間
                                {
                                    Global.DataLogStartTime[2] = DateTime.Now;
                                    Global.DataLogEndTime[2] = Global.DataLogStartTime[2].AddHours(Global.DataLogDurationHour[2]);
                                    Global.DataLogEndTime[2] = Global.DataLogEndTime[2].AddMinutes(Global.DataLogDurationMin[2]);
                                    Global.DataLogEndTime[2] = Global.DataLogEndTime[2].AddSeconds(Global.DataLogDurationSec[2]);
                                }
                            }
                        }
                        else if (Global.DataLogStartMode[2] == 3 || Global.DataLogStartMode[2] == 1)//外部觸發及警報
                        {
                            // Trigger starts proceed only while DataLogExtTrigger is set. If it is
                            // clear, the run stays paused and this branch does nothing.
                            try
                            {
                                if (Global.DataLogExtTrigger[2])
                                {
                                    if (Global.DemoTest)
                                    {
                                        // A demo trigger is simulated by calling delay(1000) and
                                        // then starting as if the trigger had arrived, with the
                                        // duration end time recomputed from that moment.
                                        delay(1000);
                                        Global.DataLogWaitStartFlag[2] = false;
                                        Global.ScanPauseFlag[2] = false;
                                        Global.DataLogExtTrigger[2] = false;
                                        Global.DataLogStartTime[2] = DateTime.Now;
                                        if (Global.DataLogEndMode[2] == 3)//指定時間區間
                                        {
                                            Global.DataLogStartTime[2] = DateTime.Now;
                                            Global.DataLogEndTime[2] = Global.DataLogStartTime[2].AddHours(Global.DataLogDurationHour[2]);
                                            Global.DataLogEndTime[2] = Global.DataLogEndTime[2].AddMinutes(Global.DataLogDurationMin[2]);
                                            Global.DataLogEndTime[2] = Global.DataLogEndTime[2].AddSeconds(Global.DataLogDurationSec[2]);
                                        }
                                    }
                                    else
                                    {
                                        rcvString1 = mbSession[2].Query(":stat:oper:cond?\n");
                                        rcvString1 = rcvString1.Replace("\r", "");
                                        rcvString1 = rcvString1.Replace("\n", "");
                                        // The condition register is read as a 16-bit value. The
                                        // run starts once bit 0x20 reads clear; otherwise the
                                        // branch sleeps 9 ms and tries again on the next pass.
                                        // Example: a reply of '32' keeps waiting and '0' starts.
                                        cond1 = Convert.ToUInt16(rcvString1, new CultureInfo("en-US"));
                                        if ((cond1 & 0x20) == 0)
                                        {
                                            Global.DataLogWaitStartFlag[2] = false;
                                            Global.ScanPauseFlag[2] = false;
                                            Global.DataLogExtTrigger[2] = false;
                                            Global.DataLogStartTime[2] = DateTime.Now;
                                            if (Global.DataLogEndMode[2] == 3)//指定時間區間
                                            {
                                                Global.DataLogStartTime[2] = DateTime.Now;
                                                Global.DataLogEndTime[2] = Global.DataLogStartTime[2].AddHours(Global.DataLogDurationHour[2]);
                                                Global.DataLogEndTime[2] = Global.DataLogEndTime[2].AddMinutes(Global.DataLogDurationMin[2]);
                                                Global.DataLogEndTime[2] = Global.DataLogEndTime[2].AddSeconds(Global.DataLogDurationSec[2]);
                                            }
                                        }
                                        else
                                        {
                                            Thread.Sleep(9);
                                        }
                                    }
                                }
                            }
                            catch (Exception err2)
                            {
                                // A failed trigger poll shows the error but leaves the run paused,
                                // so the next pass polls again.
                                switch (Global.Languare)
                                {
                                    case 1://繁體
                                        MessageBox.Show(err2.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                    case 2://簡體
                                        MessageBox.Show(err2.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                    case 0://英文
                                    default:
                                        MessageBox.Show(err2.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                }
                                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                            }
                        }
                        else//立即開始
                        {
                            // Any other start mode only clears the wait flag here.
                            Global.DataLogWaitStartFlag[2] = false;
                        }
                    }
                }
            }
            // Cleanup runs however the loop ended. The instrument is aborted and returned to
            // ':syst:rem', and any error is ignored so the file and UI steps still run. Without a
            // good connection, as in demo mode, these writes are skipped.
            if (Global.ResourceName[2] != null && Global.ResourceNameOk[2])
            {
                try
                {
                    mbSession[2].Write("abor\n");
                    mbSession[2].Write(":syst:rem\n");
                }
                catch (Exception)
                {
                }
            }
            // The save file is closed only if OpenFileOkFlag was set, and the flag is cleared
            // first. In naming mode 0 the file counter is advanced and the name display updated
            // through Invoke.
            if (Global.OpenFileOkFlag[2])
            {
                Global.OpenFileOkFlag[2] = false;
                Global.SaveFile[2].Close();
                if (Global.SaveFileNameMode[2] == 0)
                {
                    Global.SaveFileCount[2]++;
                    this.Invoke(new UpdateCountFileNameHandler(UpdateCountFileName3), new object[] { true });
                }
            }
            // All run flags for this connection are cleared, including ScanWaitStopFlag, so the
            // next start does not see a stale stop request.
            Global.ScanStartFlag[2] = false;
            Global.ScanPauseFlag[2] = false;
            Global.ScanWaitStopFlag[2] = false;
            Global.stop3Watch.Stop();
            Global.stop3Watch1.Stop();
            // Stop messages appear only when ConnectNumber is 1. Each uses
            // MessageBoxOptions.ServiceNotification, which shows the box on the current active
            // desktop. Modes 0 and 6 show nothing here.
            if (Global.ConnectNumber == 1)
            {
                switch (Global.ScanStopMode[2])
                {
                    case 0:

                        break;
                    case 1://手動停止
                        switch (Global.Languare)
                        {
                            case 1://繁體
                                MessageBox.Show("手動停止", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            case 2://簡體
                                MessageBox.Show("手动停止", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            case 0://英文
                            default:
                                MessageBox.Show("Manual Stop", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                        }
                        break;
                    case 2://次數停止
                        switch (Global.Languare)
                        {
                            case 1://繁體
                                MessageBox.Show("次數停止", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            case 2://簡體
                                MessageBox.Show("次数停止", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            case 0://英文
                            default:
                                MessageBox.Show("Sweep Stop", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                        }
                        break;
                    case 3://指定時間停止
                        switch (Global.Languare)
                        {
                            case 1://繁體
                                MessageBox.Show("指定時間停止", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            case 2://簡體
                                MessageBox.Show("指定时间停止", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            case 0://英文
                            default:
                                MessageBox.Show("At Time Stop", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                        }
                        break;
                    case 4://指定時間區間
                        switch (Global.Languare)
                        {
                            case 1://繁體
                                MessageBox.Show("持續時間停止", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            case 2://簡體
                                MessageBox.Show("持续时间停止", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            case 0://英文
                            default:
                                MessageBox.Show("Duration Stop", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                        }
                        break;
                    case 5://報警停止
                        switch (Global.Languare)
                        {
                            case 1://繁體
                                MessageBox.Show("報警時停止", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            case 2://簡體
                                MessageBox.Show("报警时停止", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            case 0://英文
                            default:
                                MessageBox.Show("Alarm Stop", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                        }
                        break;
                    // Mode 6 errors raised their own message box where they occurred. The
                    // exceptions are the status reads before and after setup, which show none.
                    case 6://例外處理停止
                        break;
                }//Switch
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
            // The tool groups and the slot grid disabled at the start are enabled again through
            // Invoke, and the export channel-change flag is cleared.
            this.Invoke(new UpdateGroupBoxHandler(GraphViewToolEnable3), new object[] { true });
            this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolEnable3), new object[] { true });
            this.Invoke(new UpdateGroupBoxHandler(LoadLogFileToolEnable3), new object[] { true });
            this.Invoke(new SlotDataGridViewEnableHandler(SlotDataGridViewEnable3), new object[] { true });
            Global.FileExportChannelisChangeFlag[2] = false;
        }//End StartJob3
    }//end Form1
}
