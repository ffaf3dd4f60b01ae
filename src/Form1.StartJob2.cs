/*
 * Runs one logging session for the second connection, whose state sits at index 1 of the Global
 * arrays and form fields. It resets counters and display buffers and sets the instrument's trigger
 * source and count through mbSession[1] (demo mode only computes times). It then loops while
 * ScanStartFlag is set and ScanWaitStopFlag is not. Unpaused passes poll the buffered point count,
 * parse whole sweeps or make random demo readings, update statistics, alarms, buffers, grid and
 * file, then test the end condition; paused passes wait for the start condition. Finally it aborts
 * the instrument, closes the file and reports ScanStopMode.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.Analysis.Math;
using System.IO.Ports;
using System.Threading;
using System.Globalization;
using System.Data.OleDb;
using NationalInstruments.VisaNS;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using System.Data.Common;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.CodeDom.Compiler;


namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Everything here is driven through Global flags rather than return values. ScanStartFlag
        /// keeps the main loop alive, ScanPauseFlag chooses between reading and waiting, and
        /// ScanStopMode (2 sweeps, 3 at-time, 4 duration, 5 alarm, 6 error) chooses the closing
        /// message. UI work always goes through this.Invoke, and Control.Invoke blocks until the
        /// delegate has run, so each UI step finishes before the next step here begins.
        /// </summary>
        private void StartJob2(Object isthread)
        {
            // These counters are reused across the method: i walks channels in demo mode and field
            // positions when parsing, k walks the channels of a real sweep, m walks the sweeps
            // inside one reply block, and j becomes the slot-relative channel index used by the
            // alarm switches.
            int i, j, k, m;
            // strTemp is rebuilt for every command and reply, so its value is only meaningful
            // between the write or query that fills it and the next one.
            String strTemp = null;
            // Holds a raw instrument reply; during parsing it holds the whole data block, which is
            // cut up field by field using Pos and Offset.
            String MeasureResult = null;
            // Both rows are created once and refilled for every channel. MeasureTableRow2's
            // ItemArray is copied into MeasureTable, so the same row object can be reused without
            // changing rows already added.
            DataRow MeasureTableRow2;
            DataRow ScanDataTableRow2;

            // Date through RdgNrs receive fields 1 to 6 of the time-stamped reading format and are
            // only combined into the measure row in that format.
            String Date = null;
            String Time = null;
            String TimeSec = null;
            String RelTimeField = null;
            String Units = null;
            String RdgNrs = null;
            String RelTime = null;
            String CardNumber = null;
            String LimitAlarm = null;
            // Value keeps the whole value field (number plus unit for instrument readings),
            // Value1Str only the number, and Value1 its parsed double, which feeds statistics and
            // alarm checks.
            String Value = null;
            String Value1Str = null;
            Double Value1 = 0.0;
            String Unit = null;
            // Number of readings the instrument reports as buffered. Each processed sweep
            // subtracts the channel count, so what is left after a block is the remainder that did
            // not make a full sweep.
            long TotalPointsNumber = 0;
            // Whole sweeps available in one poll, from integer division of TotalPointsNumber by
            // the channel count.
            long Points = 0;
            // Milliseconds since the last demo sweep; only the demo pacing loops use it.
            Double SpanDemoReadSweepTime2 = 0.0;
            // Scan interval converted from milliseconds to seconds for the :trig:tim command.
            Double SwitchCloseTime = 0.0;
            // Operation condition register value, read while waiting for an external or alarm
            // start.
            UInt16 AlarmRegister = 0;

            // Pos is the index of the next comma and Offset the start of the next unread field.
            // Offset is reset once per reply block and then moves through all of its sweeps.
            int Pos=0;
            int SpacePos = 0;
            int Offset = 0;
            // Set when a reading's channel field does not match the channel expected at that list
            // position; the session then ends after the current poll.
            Boolean ChannelError = false;

            // Seeding the demo generator from a fresh Guid's hash gives each session, and each
            // parallel connection, its own value sequence.
            System.Guid guid = Guid.NewGuid();
            Random DemoRandom = new Random(guid.GetHashCode());
            // True when the trigger setup should send init at once, instead of leaving it to the
            // scheduled start handled in the paused branch.
            Boolean FirstScanNotPauseFlag=false;

            #region InvariantCulture
            // Receives integer parses of register replies. A reply that is not an integer throws
            // into the surrounding catch, which stops the session.
            int TempInt=0;
                // The instrument's scan start time is parsed with the invariant culture, so the
                // exact format DateTimeFormat4 is matched no matter what the user's locale is.
                CultureInfo ExceptCulture = System.Globalization.CultureInfo.InvariantCulture;
                
                // Fixing this thread's culture to en-US makes the culture-less ToString calls
                // below, such as the clock fields sent to the instrument and the demo relative
                // time, produce plain digits with '.' as the decimal separator. The en-US parses
                // later in the method expect that form.
                CultureInfo Culture = new CultureInfo("en-US");
                // The custom patterns only affect default date and time formatting on this thread;
                // a short date, for example, prints as four-digit year, month and day separated by
                // '/'.
                Culture.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
                Culture.DateTimeFormat.ShortTimePattern = "HH:mm:ss";
                Culture.DateTimeFormat.LongTimePattern = "HH:mm:ss.fff";
                Culture.DateTimeFormat.Calendar = new GregorianCalendar();
                Thread.CurrentThread.CurrentCulture = Culture;
                Thread.CurrentThread.CurrentUICulture = Culture;
            #endregion

            Global.DataLogViewDisplayFlag[1] = false;
            // Takes a snapshot of DataLogOnceFileMaxNumber at session start.
            Global.FileExportFileMaxNumberSave[1] = Global.DataLogOnceFileMaxNumber[1];
            // Becomes true once the first row has been displayed and is never cleared in this
            // method. Until then the throttled grid, trend and histogram updates are skipped.
            Boolean MeasureTableIsEmpty = false;
            // A default DateTime is the minimum value, so seeding the three display timers with it
            // makes the first elapsed-time check in the loop succeed immediately.
            DateTime BeforeSetSlotAlarmModeTime = new DateTime();

            // NewRow gives rows with the tables' column layout, but these rows are never added
            // themselves; only copies of their values are.
            MeasureTableRow2 = MeasureTable[1].NewRow();
            ScanDataTableRow2 = ScanDataTable[1].NewRow();

            //Demo Test
            Global.DemoTestCount[1] = 0;
            // Demo relative time starts at zero and grows by one interval per demo sweep, so the
            // first demo sweep is stamped one interval after the start time.
            Global.DemoRelTimeValue[1] = 0.0;

            // ScanStopMode 0 means no stop reason yet, and it produces no closing message at the
            // end.
            Global.ScanStopMode[1] = 0;

            // Both VISA error counters start each session at zero.
            Global.VisaTimeoutErrorCount[1] = 0;
            Global.VisaOtherErrorCount[1] = 0;
            
            // Runs before the buffers below are allocated from Global.ScanChannelTotalCount[1].
            ScanChannelEnableListHandle2();

            #region 清除dataGridView2

                // Every UI change goes through Invoke so it runs on the form's thread. Here the
                // slot grid and the graph, histogram and log-loading tools are disabled for the
                // run, and the old graph and histogram data is cleared.
                SlotDataGridViewEnableHandler ee4 = new SlotDataGridViewEnableHandler(SlotDataGridViewEnable2);
                this.Invoke(ee4, new object[] { false });

                UpdateGroupBoxHandler ee5 = new UpdateGroupBoxHandler(GraphViewToolClear2);
                this.Invoke(ee5, new object[] { true });

                UpdateGroupBoxHandler ee55 = new UpdateGroupBoxHandler(GraphViewToolEnable2);
                this.Invoke(ee55, new object[] { false });

                UpdateGroupBoxHandler ee56 = new UpdateGroupBoxHandler(HistogramViewToolClear2);
                this.Invoke(ee56, new object[] { true });

                UpdateGroupBoxHandler ee57 = new UpdateGroupBoxHandler(HistogramViewToolEnable2);
                this.Invoke(ee57, new object[] { false });

                UpdateGroupBoxHandler ee6 = new UpdateGroupBoxHandler(LoadLogFileToolEnable2);
                this.Invoke(ee6, new object[] { false });

                ClearGraphicDataHandler ee7 = new ClearGraphicDataHandler(ClearGraphicData2);
                this.Invoke(ee7, new object[] { 0 });

                ClearHistogramDataHandler ee8 = new ClearHistogramDataHandler(ClearHistogramData2);
                this.Invoke(ee8, new object[] { 0 });

                // Resets the display ring. InPtr is the next slot to write, OutPtr is the oldest
                // slot kept, and ReStartFlag tells the first time InPtr meets OutPtr (buffer
                // empty) apart from later meetings (buffer full).
                Global.GraphDisplayBuffer_InPtr[1] = 0;
                Global.GraphDisplayBuffer_OutPtr[1] = 0;
                Global.GraphDisplayBufferReStartFlag[1] = true;

                // The display and histogram rings are indexed [channel, slot] and reallocated
                // every session. Earlier data is dropped, and the sizes follow the current channel
                // count and GraphDisplayBufferSize.
                Global.GraphBufferTime2 = new DateTime[Global.GraphDisplayBufferSize[1]];
                Global.GraphBufferValue2 = new Double[Global.ScanChannelTotalCount[1], Global.GraphDisplayBufferSize[1]];
                Global.HistogramBufferArray2 = new Double[Global.ScanChannelTotalCount[1], Global.GraphDisplayBufferSize[1]];

                // The trend buffer is indexed the other way round, [slot, channel], with
                // GraphDataBufferArraySize slots. Its InPtr wraps, while GraphDataBufferCount
                // keeps counting; the count is what UpdateGraphicData2 receives.
                GraphDataBufferArray2 = new Double[GraphDataBufferArraySize, Global.ScanChannelTotalCount[1]];
                GraphDataBufferArrayBuffer2 = new Double[Global.ScanChannelTotalCount[1]];
                GraphDataBufferArrayTimeSpan2 = new Double[GraphDataBufferArraySize];
                GraphDataBufferArray_InPtr[1] = 0;
                GraphDataBufferArray_OutPtr[1] = 0;
                GraphDataBufferCount[1] = 0;

                // ReadScanCountSave holds the latest point count from one poll and
                // ReadScanCountMax the largest seen this session.
                TotalPointsNumber = 0;
                ReadScanCountMax[1] = 0;
                ReadScanCountSave[1] = 0;

                // Makes the first reading pass fetch or record the scan start time exactly once.
                Global.ScanStartTimeReadFlag[1] = true;
                Global.ScanBreakFlag[1] = false;
                // Sweep and reading counters start from zero. ScanSweepTotalCount drives the
                // sweep-count end condition and the first-sweep timestamp.
                Global.ScanReadTotalCount[1] = 0;
                Global.ScanSweepTotalCount[1] = 0;
                Global.SaveFileChangePageCount[1] = 0;
                Global.ScanReadErrorFlag[1] = false;
                // The VISA error tolerance counter is reset only here, so tolerated read errors
                // add up over the whole session.
                Global.ScanReadErrorTotalCount[1] = 0;
                
                // Throttle intervals in milliseconds: the grid refreshes at most every 100 ms, and
                // the trend and histogram at most every 500 ms.
                DataDisplayInterval[1] = 100;
                TrendChartDisplayInterval[1] = 500;
                HistogramDisplayInterval[1] = 500;
                
                DataDisplayBeforeTime[1] = BeforeSetSlotAlarmModeTime;
                TrendChartDisplayBeforeTime[1] = BeforeSetSlotAlarmModeTime;
                HistogramDisplayBeforeTime[1] = BeforeSetSlotAlarmModeTime;

                // The monitor timer starts now, so the first monitor query comes about 500 ms into
                // the session.
                Global.ScanMonitorTime2 = System.DateTime.Now;   

                // Before configuring, the instrument is put in remote-with-lock mode and both
                // operation status registers are read. Any exception, including a non-integer
                // reply, clears the start flag and sets stop mode 6. The setup block below still
                // runs, but the main loop condition then fails at once.
                if (Global.DemoTest == false)
                {
                    try
                    {
                        //讀取狀態清除
                        mbSession[1].Write(":syst:rwl\n");
                        // A 1 ms pause separates the lock command from the first status query.
                        Thread.Sleep(1);
                        strTemp = mbSession[1].Query(":stat:oper:cond?\n");
                        // Under SCPI, querying the operation event register also clears it, so the
                        // session begins with no events left over from earlier activity.
                        MeasureResult = mbSession[1].Query(":stat:oper?\n");
                        TempInt = int.Parse(strTemp);
                        TempInt = int.Parse(MeasureResult);
                    }
                    catch (Exception)
                    {
                        Global.ScanStartFlag[1] = false;
                        Global.ScanPauseFlag[1] = false;
                        Global.ScanStopMode[1] = 6;
                    }
                }
            #endregion

            try {

                //Start 啟動時間用
                Global.stop2Watch.Start();
                // Start followed by Restart leaves stop2Watch running from zero for this session.
                // stop2Watch1 is only started when idle, and the end of the method only stops it,
                // so it keeps adding up across sessions.
                Global.stop2Watch.Restart();
                if (!Global.stop2Watch1.IsRunning) Global.stop2Watch1.Start();

                //啟動參數的設定            
                if (Global.DataLogWaitStartFlag[1])
                    Global.ScanPauseFlag[1] = true;
                else
                    Global.ScanPauseFlag[1] = false;
                // ScanPauseFlag is true when the start must wait (scheduled, trigger or alarm
                // start). The loop then spends its passes in the paused branch until that
                // condition is met.
                Global.ScanStopFlag[1] = false;

                if (Global.DemoTest == false)
                {
                    // For example, ScanInterval 1500 ms gives 1.5 and the command ':trig:tim
                    // 1.500'. The format always prints three decimals with an en-US point.
                    SwitchCloseTime = Global.ScanInterval[1] / 1000.0;
                    strTemp = ":trig:tim " + SwitchCloseTime.ToString("#######0.000", new CultureInfo("en-US")) + "\n";
                    mbSession[1].Write(strTemp);

                    if (Global.ScanStartModeFlag == 0)//於連線時能啟動同步模式掃描
                    {
                        while (Global.ScanStartAllFlag == false) ;
                        // Reached only once ScanStartAllFlag is set; the wait above neither sleeps
                        // nor pumps messages. The moment captured here is then written to the
                        // instrument as its time and date.
                        Global.CurrentTime[1] = System.DateTime.Now;

                        // The fields are unpadded integers joined by commas: hour, minute, then
                        // seconds with the millisecond count after the point.
                        strTemp = ":syst:time " + Global.CurrentTime[1].Hour.ToString() + "," +
                            Global.CurrentTime[1].Minute.ToString() + "," + Global.CurrentTime[1].Second.ToString() + "." +
                            Global.CurrentTime[1].Millisecond.ToString() + "\n";
                        mbSession[1].Write(strTemp);

                        // The date command uses year, month, day order.
                        strTemp = ":syst:date " + Global.CurrentTime[1].Year.ToString() + "," +
                            Global.CurrentTime[1].Month.ToString() + "," + Global.CurrentTime[1].Day.ToString() + "\n";
                        mbSession[1].Write(strTemp);
                    }

                    // The trigger source is external only when start mode 3 also has
                    // DataLogExtTrigger set, alarm-N for mode 1, and the timer otherwise. External
                    // and alarm starts arm the instrument at once; the wait for the actual
                    // condition happens in the paused branch.
                    if ((Global.DataLogStartMode[1] == 3) && (Global.DataLogExtTrigger[1] == true))
                    {
                        //"External : Trigger";
                        mbSession[1].Write(":trig:sour ext\n");
                        Thread.Sleep(1);
                        FirstScanNotPauseFlag = true;
                    }
                    else if (Global.DataLogStartMode[1] == 1)
                    {
                        //"Alarm : Trigger";
                        strTemp = ":trig:sour alar" + (Global.DataLogAlarmMode[1] + 1).ToString() + "\n";
                        // DataLogAlarmMode is zero-based while the command just built is
                        // one-based, so mode 0 sends ':trig:sour alar1'.
                        mbSession[1].Write(strTemp);
                        Thread.Sleep(1);
                        FirstScanNotPauseFlag = true;
                    }
                    else
                    {
                        //"Timer : Trigger";
                        mbSession[1].Write(":trig:sour tim\n");
                        Thread.Sleep(1);
                        // Start mode 0 starts immediately and records now as the start time. Any
                        // other mode reaching here takes the start time from
                        // ScanStart2DateTimePicker and leaves init to the paused branch, which
                        // sends it once that time arrives.
                        if (Global.DataLogStartMode[1] == 0)
                        {
                            FirstScanNotPauseFlag = true;
                            Global.DataLogStartTime[1] = System.DateTime.Now;
                        }
                        else
                        {
                            Global.DataLogStartTime[1] = ScanStart2DateTimePicker.Value;
                        }
                        // Clearing the external-trigger flag keeps timer starts out of the trigger
                        // wait in the paused branch.
                        Global.DataLogExtTrigger[1] = false;
                    }

                    // The trigger count depends on the end mode. Manual (0) and the time-based
                    // modes (2 and 3) run with an infinite count; mode 1 and any other value stop
                    // after ScanLoopCount sweeps. The time-based modes also compute
                    // DataLogEndTime, which the loop compares with the clock.
                    if (Global.DataLogEndMode[1] == 0)
                    {
                        strTemp = ":trig:coun inf\n";
                        mbSession[1].Write(strTemp);
                    }
                    else if (Global.DataLogEndMode[1] == 1)
                    {
                        // For example, ScanLoopCount 100 sends ':trig:coun 100'; the format has no
                        // decimals.
                        strTemp = ":trig:coun "+Global.ScanLoopCount[1].ToString("#####0", new CultureInfo("en-US")) + "\n";
                        mbSession[1].Write(strTemp);
                    }
                    else if (Global.DataLogEndMode[1] == 2)
                    {
                        strTemp = ":trig:coun inf\n";
                        mbSession[1].Write(strTemp);
                        // At-time end: the picker value is taken as it is.
                        Global.DataLogEndTime[1] = ScanEnd2DateTimePicker.Value;
                    }
                    else if (Global.DataLogEndMode[1] == 3)
                    {
                        strTemp = ":trig:coun inf\n";
                        mbSession[1].Write(strTemp);
                        // Duration end: for example, a start of 08:00:00 with 1 h, 30 min and 15 s
                        // gives 09:30:15. With a scheduled start, the paused branch recomputes it
                        // from the real start.
                        Global.DataLogEndTime[1] = Global.DataLogStartTime[1].AddHours(Global.DataLogDurationHour[1]);
                        Global.DataLogEndTime[1] = Global.DataLogEndTime[1].AddMinutes(Global.DataLogDurationMin[1]);
                        Global.DataLogEndTime[1] = Global.DataLogEndTime[1].AddSeconds(Global.DataLogDurationSec[1]);
                    }
                    else
                    {
                        // Any other end mode uses the sweep-count command but gets no end check of
                        // its own in the loop.
                        strTemp = ":trig:coun " + Global.ScanLoopCount[1].ToString("#####0", new CultureInfo("en-US")) + "\n";
                        mbSession[1].Write(strTemp);
                    }


                    //Start initiate
                    if (FirstScanNotPauseFlag)
                    {
                        // Only immediate, external and alarm starts send init here. For a
                        // scheduled start, init is sent when DataLogStartTime is reached.
                        FirstScanNotPauseFlag = false;
                        Thread.Sleep(1);
                        mbSession[1].Write("init\n");
                    }
                }
                else
                {               
                    
                    // Demo mode repeats only the time bookkeeping of the instrument branches. The
                    // empty branches keep the same shape without instrument commands.
                    if ((Global.DataLogStartMode[1] == 3) && (Global.DataLogExtTrigger[1] == true))
                    {
                        
                    }
                    else if (Global.DataLogStartMode[1] == 1)
                    {

                    }
                    else
                    {
                        if (Global.DataLogStartMode[1] == 0)
                        {
                            Global.DataLogStartTime[1] = System.DateTime.Now;
                            
                        }
                        else
                        {
                            Global.DataLogStartTime[1] = ScanStart2DateTimePicker.Value;
                            
                        }
                        Global.DataLogExtTrigger[1] = false;
                    }


                    // End times are computed the same way as for the instrument, so a demo run
                    // ends by the same rules.
                    if (Global.DataLogEndMode[1] == 0)
                    {
                        
                    }
                    else if (Global.DataLogEndMode[1] == 1)
                    {

                    }
                    else if (Global.DataLogEndMode[1] == 2)
                    {
                        Global.DataLogEndTime[1] = ScanEnd2DateTimePicker.Value;
                    }
                    else if (Global.DataLogEndMode[1] == 3)
                    {
                        Global.DataLogEndTime[1] = Global.DataLogStartTime[1].AddHours(Global.DataLogDurationHour[1]);
                        Global.DataLogEndTime[1] = Global.DataLogEndTime[1].AddMinutes(Global.DataLogDurationMin[1]);
                        Global.DataLogEndTime[1] = Global.DataLogEndTime[1].AddSeconds(Global.DataLogDurationSec[1]);                        
                    }
                    else
                    {
                        
                    }
                }
            }
            catch (Exception ex)
            {
                // A setup error is reported, and the run stops before the loop.
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Every error dialog in this method is followed by this FormTopMost
                // true-then-false pair, run on the form's thread.
                FormTopMostHandler FormTopMost1 = new FormTopMostHandler(FormTopMost);
                this.Invoke(FormTopMost1, new object[] { true });
                FormTopMostHandler FormTopMost2 = new FormTopMostHandler(FormTopMost);
                this.Invoke(FormTopMost2, new object[] { false });
                Global.ScanStartFlag[1] = false;
                Global.ScanPauseFlag[1] = false;
                Global.ScanStopMode[1] = 6;
            }

            // The operation registers are read again after setup. A failure here again keeps the
            // loop from starting.
            if (Global.DemoTest == false)
            {
                try
                {
                    strTemp = mbSession[1].Query(":stat:oper:cond?\n");
                    MeasureResult = mbSession[1].Query(":stat:oper?\n");
                    TempInt = int.Parse(strTemp);
                    TempInt = int.Parse(MeasureResult);
                }
                catch (Exception)
                {
                    Global.ScanStartFlag[1] = false;
                    Global.ScanPauseFlag[1] = false;
                    Global.ScanStopMode[1] = 6;
                }
            }

            #region 掃描迴圈
            // Each pass either reads (not paused) or waits for a start condition (paused). The
            // flags are read again on every pass, so an alarm stop, end condition or error that
            // clears ScanStartFlag ends the loop at the next check.
            while ((Global.ScanStartFlag[1]) && !Global.ScanWaitStopFlag[1])
            {
                #region 掃描資料讀取
                if (Global.ScanPauseFlag[1] == false)//讀取掃描工作
                {
                    // Reading needs a resource that opened correctly, unless demo mode is on.
                    // Otherwise a connect message is shown and the session ends.
                    if (((Global.ResourceName[1] != null) && (Global.ResourceNameOk[1] == true))
                        || (Global.DemoTest == true))
                    {
                        // FormatException, VisaException and all other exceptions are handled
                        // separately below. Only VISA errors are tolerated, up to a set limit.
                        try
                        {
                            if (Global.DemoTest == true)
                            {
                                // On the first demo pass, the start time is the PC clock, the
                                // graph's X axis switches to time-span labels with the start time
                                // in its caption, and there is no wait.
                                if (Global.ScanStartTimeReadFlag[1])
                                {
                                    Global.ScanStartTimeReadFlag[1] = false;
                                    Global.ScanStartTime[1] = System.DateTime.Now;
                                    this.Invoke((MethodInvoker)delegate
                                    {
                                        // The label format shows elapsed time since the start as
                                        // hours, minutes and seconds.
                                        this.waveformGraph2.XAxes[0].MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.TimeSpan, "hh\\:mm\\:ss");
                                        this.waveformGraph2.XAxes[0].Caption = "Start Time : " + Global.ScanStartTime[1].ToString(DateTimeFormat2, new CultureInfo("en-US"));
                                    });
                                }                                   
                                else
                                {
                                    //Demo測試--等待掃描間隔
                                    if (Global.ScanInterval[1] > Global.DemoSweepInterval[1])
                                    {
                                        // Waits in 1 ms steps, pumping messages, until more than
                                        // the larger of ScanInterval and DemoSweepInterval has
                                        // passed since the previous demo sweep. For example, 1000
                                        // and 200 ms give a wait just over 1000 ms.
                                        do
                                        {
                                            SpanDemoReadSweepTime2 = (System.DateTime.Now - ReadDataLastTime[1]).TotalMilliseconds;
                                            if (SpanDemoReadSweepTime2 > Global.ScanInterval[1]) break;
                                            System.Threading.Thread.Sleep(1);
                                            System.Windows.Forms.Application.DoEvents();
                                        } while (true);
                                    }
                                    else
                                    {
                                        // The same wait, using DemoSweepInterval when it is the
                                        // larger one.
                                        do
                                        {
                                            SpanDemoReadSweepTime2 = (System.DateTime.Now - ReadDataLastTime[1]).TotalMilliseconds;
                                            if (SpanDemoReadSweepTime2 > Global.DemoSweepInterval[1]) break;
                                            System.Threading.Thread.Sleep(1);
                                            System.Windows.Forms.Application.DoEvents();
                                        } while (true);
                                    }
                                }
                                // Acts as if exactly one sweep is buffered, so the drain loop
                                // below generates one demo sweep per pass.
                                TotalPointsNumber = Global.ScanChannelTotalCount[1];
                            }
                            else
                            {
                                // Each instrument poll starts with ScanDataReadInterval ms of
                                // sleep, which also sets the polling rate.
                                Thread.Sleep(Global.ScanDataReadInterval[1]);//把讀取速度變慢來執行，讓系統比較穩定，
                                #region 讀掃描初始時刻 僅讀一次
                                // The instrument's own scan start time is queried once, stripped
                                // of CR and LF, and parsed exactly; a reply in any other format
                                // throws a FormatException that ends the session.
                                // StartDebugStepFlag marks progress as 1, 2 and 3, and the English
                                // generic error dialog shows this number.
                                if (Global.ScanStartTimeReadFlag[1])
                                {
                                    Global.StartDebugStepFlag[1] = 1;
                                    Global.ScanStartTimeReadFlag[1] = false;
                                    // CR and LF are removed because ParseExact would reject the
                                    // reply with them still attached.
                                    strTemp = mbSession[1].Query("syst:time:scan?\n");
                                    strTemp = strTemp.Replace("\r", "");
                                    strTemp = strTemp.Replace("\n", "");
                                    Global.ScanStartTimeString[1] = strTemp;
                                    Global.ScanStartTime[1] = DateTime.ParseExact(strTemp, DateTimeFormat4, ExceptCulture);
                                    Global.StartDebugStepFlag[1] = 2;
                                    // The axis setup matches the demo branch, but the caption uses
                                    // the instrument's start time.
                                    this.Invoke((MethodInvoker)delegate
                                    {
                                        this.waveformGraph2.XAxes[0].MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.TimeSpan, "hh\\:mm\\:ss");
                                        this.waveformGraph2.XAxes[0].Caption = "Start Time : " + Global.ScanStartTime[1].ToString(DateTimeFormat2, new CultureInfo("en-US"));
                                    });
                                }
                                #endregion

                                Global.StartDebugStepFlag[1] = 3;

                                #region 讀訊號波形幫浦輸出和監控資料

                                // A monitor channel change is applied once. Channel 0 turns
                                // monitoring off; any other channel is routed from
                                // ScanMonitorChannelString and switched on when monitoring is
                                // enabled, so '101' gives ':rout:mon (@101)'. The saved channel is
                                // updated either way.
                                if (Global.ScanMonitorChannel[1] != Global.ScanMonitorChannelSave[1])//改變監控通道
                                {
                                    if (Global.ScanMonitorChannel[1] == 0)
                                    {
                                        mbSession[1].Write(":rout:mon:stat off\n");
                                    }
                                    else
                                    {                                            
                                        if (Global.ScanMonitorEnableFlag[1])
                                        {
                                            mbSession[1].Write(":rout:mon (@" + Global.ScanMonitorChannelString[1] + ")\n");
                                            mbSession[1].Write(":rout:mon:stat on\n");  //打開monitor功能
                                        }   
                                      
                                    }
                                    Global.ScanMonitorChannelSave[1] = Global.ScanMonitorChannel[1];
                                }

                                // The monitor value is polled by elapsed time, not on every pass:
                                // at least 500 ms between queries. ScanMonitorTime2 is shared with
                                // the paused branch, so the rate holds across both branches.
                                if (Global.ScanMonitorEnableFlag[1])
                                {
                                    Global.ScanMonitorSpanTime[1] = (System.DateTime.Now - Global.ScanMonitorTime2).TotalMilliseconds;
                                    if (Global.ScanMonitorSpanTime[1] >= 500)
                                    {
                                        Global.ScanMonitorTime2 = System.DateTime.Now;
                                        //讀取監控通道，執行監控通道的部分，不需用到Delay時間，只要用時間來控制，每多少時間讀一次即是
                                        strTemp = mbSession[1].Query("rout:mon:data?\n");
                                        // Quotes and line ends are stripped before an en-US parse.
                                        // A non-numeric reply throws a FormatException, which
                                        // stops the session.
                                        strTemp = strTemp.Replace("\"", "");
                                        strTemp = strTemp.Replace("\r", "");
                                        strTemp = strTemp.Replace("\n", "");
                                        Global.ScanMonitorValueString[1] = strTemp;
                                        Global.ScanMonitorValue[1] = Convert.ToDouble(Global.ScanMonitorValueString[1],
                                                                                  new CultureInfo("en-US"));
                                        // ScanMonitorChangeFlag is cleared after each fresh value.
                                        Global.ScanMonitorChangeFlag[1] = false;
                                    }
                                }
                                #endregion

                                #region 掃描點數讀取

                                //注意指令的先後會影響到掃描的間隔，點數在前，點數多少問題不大

                                strTemp = mbSession[1].Query("data:poin?\n");
                                // The reply to data:poin? is the number of buffered readings; it
                                // is stripped and parsed as a 64-bit integer.
                                strTemp = strTemp.Replace("\r", "");
                                strTemp = strTemp.Replace("\n", "");
                                TotalPointsNumber = Convert.ToInt64(strTemp, new CultureInfo("en-US"));
                                // For example, 23 readings with 5 channels give 4 sweeps, and the
                                // 3 leftover readings stay in the instrument for the next poll. A
                                // channel count of 0 throws DivideByZeroException into the generic
                                // catch.
                                Points = TotalPointsNumber / Global.ScanChannelTotalCount[1];
                                #endregion
                            }
                            // Updated in both paths; in demo mode it always equals the channel
                            // count.
                            ReadScanCountSave[1] = TotalPointsNumber;
                            if (ReadScanCountSave[1] > ReadScanCountMax[1])
                                ReadScanCountMax[1] = ReadScanCountSave[1];

                            // Start of per-poll timing. The DataLogDebugSpan values below are
                            // milliseconds since this moment, taken at later stages.
                            Global.DataLogDebugStartTime[1] = System.DateTime.Now;

                            #region 當總點數大於掃描通道時進讀值
                            // Work happens only when at least one full sweep is buffered.
                            // Otherwise the pass goes straight to the end checks.
                            if ((TotalPointsNumber > 0) && (TotalPointsNumber >= Global.ScanChannelTotalCount[1]))
                            {
                                delay(1);
                                // Time of this read; the demo pacing loops measure from it.
                                ReadDataLastTime[1] = System.DateTime.Now;
                                // Repeats while a full sweep remains. After a parsed block the
                                // remainder is below the channel count, and a demo sweep brings it
                                // to zero, so normally there is one pass per poll. A reply that
                                // does not start with '#' uses up nothing, so the loop sends R?
                                // again.
                                do
                                {

                                    // The visible grid is emptied before rows for the new sweep or
                                    // block are added.
                                    ClearDataGridViewHandler ClearDataGridView1 = new ClearDataGridViewHandler(ClearDataGridView2);
                                    this.Invoke(ClearDataGridView1, new object[] { true });

                                    // Both paths fill the same tables, buffers and statistics.
                                    // Demo mode makes one sweep of random readings; the instrument
                                    // path parses Points sweeps from one reply block.
                                    if (Global.DemoTest == true)
                                    {
                                        // Demo counters advance by one sweep, and by one channel
                                        // count of readings, per pass.
                                        Global.ScanSweepTotalCount[1]++;   //於此會影響到最後的掃描測量次數
                                        Global.ScanReadTotalCount[1] += Global.ScanChannelTotalCount[1];
                                        TotalPointsNumber -= Global.ScanChannelTotalCount[1];

                                        // MeasureTable holds only the current demo sweep when it
                                        // is passed to SaveDataToFile2.
                                        MeasureTable[1].Clear();

                                        Pos = 0;
                                        Offset = 0;
                                        for (i = 0; i < Global.ScanChannelTotalCount[1]; i++)
                                        {
                                            // NextDouble returns a value in [0, 1). For example,
                                            // 0.123456789 is formatted as '1.23456789E-01', the
                                            // same scientific form the statistics columns use.
                                            Value1 = DemoRandom.NextDouble();
                                            CardNumber = Global.ScanChannelListParameter[1, i].CardNumberStr;
                                            Value = Value1.ToString("0.00000000E+00", new CultureInfo("en-US"));
                                            Unit = "VDC";

                                            Global.DemoTestCount[1]++;
                                            // Relative time advances only at channel 0, so every
                                            // channel of a sweep shares it. The step is the larger
                                            // interval in seconds: ScanInterval 2000 and
                                            // DemoSweepInterval 500 add 2.0 s per sweep.
                                            if (i == 0)
                                            {
                                                if (Global.ScanInterval[1] > Global.DemoSweepInterval[1])
                                                    Global.DemoRelTimeValue[1] += (Global.ScanInterval[1] / 1000.0);
                                                else
                                                    Global.DemoRelTimeValue[1] += (Global.DemoSweepInterval[1] / 1000.0);

                                                // ToString uses this thread's en-US culture, which
                                                // matches the en-US parse in the timestamp step
                                                // below.
                                                RelTime = Global.DemoRelTimeValue[1].ToString();
                                            }

                                            // Demo readings never carry a limit flag, so the
                                            // alarm-hold capture below never fires in demo mode.
                                            LimitAlarm = "0";

                                            // Measure columns: 0 channel, 1 value, 2 unit, 3 date,
                                            // 4 time, 5 relative time, 6 limit. Demo mode has no
                                            // date or time.
                                            MeasureTableRow2[0] = CardNumber;
                                            MeasureTableRow2[1] = Value;
                                            MeasureTableRow2[2] = Unit;
                                            MeasureTableRow2[3] = null;//Date;
                                            MeasureTableRow2[4] = null;//Time;
                                            MeasureTableRow2[5] = RelTime;
                                            MeasureTableRow2[6] = LimitAlarm;

                                            // The same value goes into three buffers: the trend
                                            // buffer at [its InPtr, channel], and the display and
                                            // histogram rings at [channel, display InPtr].
                                            GraphDataBufferArray2[GraphDataBufferArray_InPtr[1], i] = Convert.ToDouble(Value, new CultureInfo("en-US"));
                                            Global.GraphBufferValue2[i, Global.GraphDisplayBuffer_InPtr[1]] = GraphDataBufferArray2[GraphDataBufferArray_InPtr[1], i];
                                            Global.HistogramBufferArray2[i, Global.GraphDisplayBuffer_InPtr[1]] = GraphDataBufferArray2[GraphDataBufferArray_InPtr[1], i];
                                            // The sweep's timestamp is computed once, at channel
                                            // 0, as start time plus relative seconds. For example,
                                            // a start of 10:00:00 and relative time 2.5 give
                                            // 10:00:02.5, which is stored in the display ring's
                                            // time array.
                                            if (i == 0)
                                            {
                                                // The relative time is parsed with en-US, like every
                                                // number in this method.
                                                GraphDataBufferArrayTimeSpan2[GraphDataBufferArray_InPtr[1]] = Convert.ToDouble(RelTime, new CultureInfo("en-US"));
                                                Global.ScanSweepDateTime[1] = Global.ScanStartTime[1].Add(
                                                    TimeSpan.FromSeconds(GraphDataBufferArrayTimeSpan2[GraphDataBufferArray_InPtr[1]]));
                                                Global.GraphBufferTime2[Global.GraphDisplayBuffer_InPtr[1]] = Global.ScanSweepDateTime[1];
                                                if (Global.ScanSweepTotalCount[1] == 1)Global.ScanFirstSweeptDateTime[1] = Global.ScanSweepDateTime[1];

                                            }
                                            // The display ring moves on after the sweep's last channel, so every channel of
                                            // the sweep is written to the same slot.
                                            if (i == Global.ScanChannelTotalCount[1] - 1)
                                            {
                                                // Worked example with 3 slots. First, In 0 equals
                                                // Out 0 with ReStartFlag set, so only the flag
                                                // clears and In becomes 1. Sweeps 2 and 3 move In to
                                                // 2 and then wrap it to 0. On sweep 4, In meets Out
                                                // again with the flag clear, so Out moves to 1 and
                                                // the oldest slot is dropped.
                                                if (Global.GraphDisplayBuffer_InPtr[1] == Global.GraphDisplayBuffer_OutPtr[1])
                                                {
                                                    if (Global.GraphDisplayBufferReStartFlag[1] == true)
                                                        Global.GraphDisplayBufferReStartFlag[1] = false;
                                                    else
                                                        Global.GraphDisplayBuffer_OutPtr[1] = Global.GraphDisplayBuffer_InPtr[1] + 1;
                                                }
                                                Global.GraphDisplayBuffer_InPtr[1]++;
                                                if (Global.GraphDisplayBuffer_InPtr[1] >= Global.GraphDisplayBufferSize[1]) Global.GraphDisplayBuffer_InPtr[1] = 0;
                                                if (Global.GraphDisplayBuffer_OutPtr[1] >= Global.GraphDisplayBufferSize[1]) Global.GraphDisplayBuffer_OutPtr[1] = 0;
                                            }

                                            // Adding ItemArray stores a copy of the values, so the
                                            // template row can be refilled for the next channel.
                                            MeasureTable[1].Rows.Add(MeasureTableRow2.ItemArray);

                                            // The limit field is kept per channel as given; in
                                            // demo mode it is always '0'.
                                            Global.ScanChannelListParameter[1, i].Alarm = LimitAlarm;
                                            //計算最大與最小值
                                            if (Global.ScanChannelListParameter[1, i].FirstFlag)
                                            {
                                                // The first reading seeds minimum, maximum, sum and
                                                // average with itself and sets peak-to-peak to 0.
                                                Global.ScanChannelListParameter[1, i].FirstFlag = false;
                                                Global.ScanChannelListParameter[1, i].MinValue = Value1;
                                                Global.ScanChannelListParameter[1, i].MaxValue = Value1;
                                                Global.ScanChannelListParameter[1, i].SumValue = Value1;
                                                Global.ScanChannelListParameter[1, i].AVGValue = Value1;
                                                Global.ScanChannelListParameter[1, i].PtoPValue = 0.0;
                                                Global.ScanChannelListParameter[1, i].TotalCount++;
                                            }
                                            else
                                            {
                                                // After that, a value updates at most one of max and
                                                // min. Peak-to-peak is their difference and the
                                                // average is sum over count: readings 2, 5 and 3
                                                // give min 2, max 5, average 3.33 and peak-to-peak
                                                // 3.
                                                if (Value1 > Global.ScanChannelListParameter[1, i].MaxValue)
                                                    Global.ScanChannelListParameter[1, i].MaxValue = Value1;
                                                else if (Value1 < Global.ScanChannelListParameter[1, i].MinValue)
                                                    Global.ScanChannelListParameter[1, i].MinValue = Value1;
                                                Global.ScanChannelListParameter[1, i].PtoPValue =
                                                    Math.Abs(Global.ScanChannelListParameter[1, i].MaxValue - Global.ScanChannelListParameter[1, i].MinValue);
                                                Global.ScanChannelListParameter[1, i].TotalCount++;
                                                Global.ScanChannelListParameter[1, i].SumValue += Value1;
                                                Global.ScanChannelListParameter[1, i].AVGValue =
                                                    Global.ScanChannelListParameter[1, i].SumValue / Global.ScanChannelListParameter[1, i].TotalCount;
                                            }
                                            // The unit string is taken from the first sweep only.
                                            if (Global.ScanSweepTotalCount[1] == 1)
                                                Global.ScanChannelEnableListUnitString[1, i] = Unit;


                                            #region 上下限警報判斷與程序執行

                                            // Slot 1 channels 101 to 140 map to j 0 to 39; card
                                            // 115, for example, gives j 14. Limits are strings
                                            // parsed with en-US on every reading and compared
                                            // strictly, so a value equal to a limit raises no
                                            // alarm. Mode 1 checks high and then low, mode 2 high
                                            // only, mode 3 low only.
                                            if ((Global.ScanChannelListParameter[1, i].CardNumber >= 101) && (Global.ScanChannelListParameter[1, i].CardNumber <= 140))
                                            {
                                                j = Global.ScanChannelListParameter[1, i].CardNumber - 101;
                                                switch (Global.ScanSlot1ChannelParameter[1, j].AlarmMode)
                                                {
                                                    case 0://NoneMode:
                                                        break;
                                                    case 1://HighOrLowMode:                        
                                                        // An exceedance is counted and beeps (always, in
                                                        // demo mode). If AlarmStopEnable is set, it also
                                                        // clears the start flag with stop mode 5. The rest
                                                        // of the sweep is still processed, but the later
                                                        // save is skipped because it checks ScanStartFlag.
                                                        if (Value1 > Convert.ToDouble(Global.ScanSlot1ChannelParameter[1, j].AlarmHighValue, new CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot1ChannelParameter[1, j].AlarmHighFailCount++;
                                                            Console.Beep();
                                                            if (Global.ScanSlot1ChannelParameter[1, j].AlarmStopEnable)
                                                            {
                                                                Global.ScanStartFlag[1] = false;
                                                                Global.ScanPauseFlag[1] = false;
                                                                Global.ScanStopMode[1] = 5;
                                                            }
                                                        }
                                                        else if (Value1 < Convert.ToDouble(Global.ScanSlot1ChannelParameter[1, j].AlarmLowValue, new CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot1ChannelParameter[1, j].AlarmLowFailCount++;
                                                            Console.Beep();
                                                            if (Global.ScanSlot1ChannelParameter[1, j].AlarmStopEnable)
                                                            {
                                                                Global.ScanStartFlag[1] = false;
                                                                Global.ScanPauseFlag[1] = false;
                                                                Global.ScanStopMode[1] = 5;
                                                            }
                                                        }
                                                        break;
                                                    case 2://HighMode:
                                                        if (Value1 > Convert.ToDouble(Global.ScanSlot1ChannelParameter[1, j].AlarmHighValue, new CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot1ChannelParameter[1, j].AlarmHighFailCount++;
                                                            Console.Beep();
                                                            if (Global.ScanSlot1ChannelParameter[1, j].AlarmStopEnable)
                                                            {
                                                                Global.ScanStartFlag[1] = false;
                                                                Global.ScanPauseFlag[1] = false;
                                                                Global.ScanStopMode[1] = 5;
                                                            }
                                                        }
                                                        break;
                                                    case 3://LowMode:	
                                                        if (Value1 < Convert.ToDouble(Global.ScanSlot1ChannelParameter[1, j].AlarmLowValue, new CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot1ChannelParameter[1, j].AlarmLowFailCount++;
                                                            Console.Beep();
                                                            if (Global.ScanSlot1ChannelParameter[1, j].AlarmStopEnable)
                                                            {
                                                                Global.ScanStartFlag[1] = false;
                                                                Global.ScanPauseFlag[1] = false;
                                                                Global.ScanStopMode[1] = 5;
                                                            }
                                                        }
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            else if ((Global.ScanChannelListParameter[1, i].CardNumber >= 201) && (Global.ScanChannelListParameter[1, i].CardNumber <= 240))
                                            {
                                                // Slot 2 channels 201 to 240 map to j 0 to 39, with
                                                // the same rules as slot 1.
                                                j = Global.ScanChannelListParameter[1, i].CardNumber - 201;
                                                switch (Global.ScanSlot2ChannelParameter[1, j].AlarmMode)
                                                {
                                                    case 0://NoneMode:
                                                        break;
                                                    case 1://HighOrLowMode:                        
                                                        if (Value1 > Convert.ToDouble(Global.ScanSlot2ChannelParameter[1, j].AlarmHighValue, new CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot2ChannelParameter[1, j].AlarmHighFailCount++;
                                                            Console.Beep();
                                                            if (Global.ScanSlot2ChannelParameter[1, j].AlarmStopEnable)
                                                            {
                                                                Global.ScanStartFlag[1] = false;
                                                                Global.ScanPauseFlag[1] = false;
                                                                Global.ScanStopMode[1] = 5;
                                                            }
                                                        }
                                                        else if (Value1 < Convert.ToDouble(Global.ScanSlot2ChannelParameter[1, j].AlarmLowValue, new CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot2ChannelParameter[1, j].AlarmLowFailCount++;
                                                            Console.Beep();
                                                            if (Global.ScanSlot2ChannelParameter[1, j].AlarmStopEnable)
                                                            {
                                                                Global.ScanStartFlag[1] = false;
                                                                Global.ScanPauseFlag[1] = false;
                                                                Global.ScanStopMode[1] = 5;
                                                            }
                                                        }
                                                        break;
                                                    case 2://HighMode:
                                                        if (Value1 > Convert.ToDouble(Global.ScanSlot2ChannelParameter[1, j].AlarmHighValue, new CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot2ChannelParameter[1, j].AlarmHighFailCount++;
                                                            Console.Beep();
                                                            if (Global.ScanSlot2ChannelParameter[1, j].AlarmStopEnable)
                                                            {
                                                                Global.ScanStartFlag[1] = false;
                                                                Global.ScanPauseFlag[1] = false;
                                                                Global.ScanStopMode[1] = 5;
                                                            }
                                                        }
                                                        break;
                                                    case 3://LowMode:	
                                                        if (Value1 < Convert.ToDouble(Global.ScanSlot2ChannelParameter[1, j].AlarmLowValue, new CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot2ChannelParameter[1, j].AlarmLowFailCount++;
                                                            Console.Beep();
                                                            if (Global.ScanSlot2ChannelParameter[1, j].AlarmStopEnable)
                                                            {
                                                                Global.ScanStartFlag[1] = false;
                                                                Global.ScanPauseFlag[1] = false;
                                                                Global.ScanStopMode[1] = 5;
                                                            }
                                                        }
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            else if ((Global.ScanChannelListParameter[1, i].CardNumber >= 301) && (Global.ScanChannelListParameter[1, i].CardNumber <= 340))
                                            {
                                                // Slot 3 channels 301 to 340 map to j 0 to 39, with
                                                // the same rules.
                                                j = Global.ScanChannelListParameter[1, i].CardNumber - 301;
                                                switch (Global.ScanSlot3ChannelParameter[1, j].AlarmMode)
                                                {
                                                    case 0://NoneMode:
                                                        break;
                                                    case 1://HighOrLowMode:                        
                                                        if (Value1 > Convert.ToDouble(Global.ScanSlot3ChannelParameter[1, j].AlarmHighValue, new CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot3ChannelParameter[1, j].AlarmHighFailCount++;
                                                            Console.Beep();
                                                            if (Global.ScanSlot3ChannelParameter[1, j].AlarmStopEnable)
                                                            {
                                                                Global.ScanStartFlag[1] = false;
                                                                Global.ScanPauseFlag[1] = false;
                                                                Global.ScanStopMode[1] = 5;
                                                            }
                                                        }
                                                        else if (Value1 < Convert.ToDouble(Global.ScanSlot3ChannelParameter[1, j].AlarmLowValue, new CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot3ChannelParameter[1, j].AlarmLowFailCount++;
                                                            Console.Beep();
                                                            if (Global.ScanSlot3ChannelParameter[1, j].AlarmStopEnable)
                                                            {
                                                                Global.ScanStartFlag[1] = false;
                                                                Global.ScanPauseFlag[1] = false;
                                                                Global.ScanStopMode[1] = 5;
                                                            }
                                                        }
                                                        break;
                                                    case 2://HighMode:
                                                        if (Value1 > Convert.ToDouble(Global.ScanSlot3ChannelParameter[1, j].AlarmHighValue, new CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot3ChannelParameter[1, j].AlarmHighFailCount++;
                                                            Console.Beep();
                                                            if (Global.ScanSlot3ChannelParameter[1, j].AlarmStopEnable)
                                                            {
                                                                Global.ScanStartFlag[1] = false;
                                                                Global.ScanPauseFlag[1] = false;
                                                                Global.ScanStopMode[1] = 5;
                                                            }
                                                        }
                                                        break;
                                                    case 3://LowMode:	
                                                        if (Value1 < Convert.ToDouble(Global.ScanSlot3ChannelParameter[1, j].AlarmLowValue, new CultureInfo("en-US")))
                                                        {
                                                            Global.ScanSlot3ChannelParameter[1, j].AlarmLowFailCount++;
                                                            Console.Beep();
                                                            if (Global.ScanSlot3ChannelParameter[1, j].AlarmStopEnable)
                                                            {
                                                                Global.ScanStartFlag[1] = false;
                                                                Global.ScanPauseFlag[1] = false;
                                                                Global.ScanStopMode[1] = 5;
                                                            }
                                                        }
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            #endregion

                                            #region 設定ScanDataTable的內容，顯示於dataGridView2                                               
                                            // Grid columns: 0 is the source ('Demo Test' here, the
                                            // resource name for the instrument), 1 the channel, 2
                                            // the function name. Cards 401 to 420 always show
                                            // function name 13.
                                            ScanDataTableRow2[0] = "Demo Test";
                                            ScanDataTableRow2[1] = CardNumber;
                                            if ((Global.ScanChannelListParameter[1, i].CardNumber >= 401) && (Global.ScanChannelListParameter[1, i].CardNumber <= 420))
                                                ScanDataTableRow2[2] = FunctionLongString[13];
                                            else
                                                ScanDataTableRow2[2]=FunctionLongString[Global.ScanChannelListParameter[1, i].Function];
                                            // Builds the value formatted by the channel's function
                                            // and scaling, followed by a space and its unit. The
                                            // slot is picked from the channel number as in the
                                            // alarm checks, and slot 4 uses the fixed function 13.
                                            String ScanDataTableRow2String3=null;
                                            Double Demo1 = Convert.ToDouble(Value, new CultureInfo("en-US"));
                                            // CardNumber is parsed back to an integer; a
                                            // non-numeric channel string throws a FormatException
                                            // into the FormatException handler.
                                            Int32 Demo2 = Convert.ToInt32(CardNumber, new CultureInfo("en-US"));
                                            if (Demo2 >= 101 && Demo2 <= 140)
                                            {
                                                Demo2 = Demo2 - 101;
                                                // MathValueToString and MathUnitToString receive the
                                                // slot channel's function, scale flag, math unit and
                                                // temperature unit. The remaining numeric arguments
                                                // are the same fixed values everywhere in this
                                                // method.
                                                ScanDataTableRow2String3 = MathValueToString(Global.ScanSlot1ChannelParameter[1, Demo2].Function, Demo1, 0, 0, 1, 0, 1);
                                                ScanDataTableRow2String3 += (" " + MathUnitToString(Global.ScanSlot1ChannelParameter[1, Demo2].Function,
                                                    Global.MathUnitValue[1], 1, 1, Global.ScanSlot1ChannelParameter[1, Demo2].ScaleEnable,
                                                    Global.ScanSlot1ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot1ChannelParameter[1, Demo2].TempUnit));
                                            }
                                            else if (Demo2 >= 201 && Demo2 <= 240)
                                            {
                                                Demo2 = Demo2 - 201;
                                                ScanDataTableRow2String3 = MathValueToString(Global.ScanSlot2ChannelParameter[1, Demo2].Function, Demo1, 0, 0, 1, 0, 1);
                                                ScanDataTableRow2String3 += (" " + MathUnitToString(Global.ScanSlot2ChannelParameter[1, Demo2].Function,
                                                    Global.MathUnitValue[1], 1, 1, Global.ScanSlot2ChannelParameter[1, Demo2].ScaleEnable,
                                                    Global.ScanSlot2ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot2ChannelParameter[1, Demo2].TempUnit));
                                            }
                                            else if (Demo2 >= 301 && Demo2 <= 340)
                                            {
                                                Demo2 = Demo2 - 301;
                                                ScanDataTableRow2String3 = MathValueToString(Global.ScanSlot3ChannelParameter[1, Demo2].Function, Demo1, 0, 0, 1, 0, 1);
                                                ScanDataTableRow2String3 += (" " + MathUnitToString(Global.ScanSlot3ChannelParameter[1, Demo2].Function,
                                                    Global.MathUnitValue[1], 1, 1, Global.ScanSlot3ChannelParameter[1, Demo2].ScaleEnable,
                                                    Global.ScanSlot3ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot3ChannelParameter[1, Demo2].TempUnit));
                                            }
                                            else if (Demo2 >= 401 && Demo2 <= 420)
                                            {
                                                Demo2 = Demo2 - 401;
                                                ScanDataTableRow2String3 = MathValueToString(13, Demo1, 0, 0, 1, 0, 1);
                                                ScanDataTableRow2String3 += (" " + MathUnitToString(13, Global.MathUnitValue[1], 1, 1, Global.ScanSlot4ChannelParameter[1, Demo2].ScaleEnable,
                                                    Global.ScanSlot4ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot4ChannelParameter[1, Demo2].TempUnit));
                                            }

                                            // Display mode 0 shows the raw scientific string; any
                                            // other mode shows the formatted value with its unit.
                                            if (Global.ScanDataDisplayMode[1] == 0)
                                            {
                                                ScanDataTableRow2[3] = Value;
                                            }
                                            else
                                            {
                                                ScanDataTableRow2[3] = ScanDataTableRow2String3;
                                            }

                                            // The latest raw and formatted values are stored on
                                            // the shared channel entry.
                                            Global.ScanChannelListParameter[1, i].ValueStr = Value;
                                            Global.ScanChannelListParameter[1, i].ValueStrUnit = ScanDataTableRow2String3;
                                            ScanDataTableRow2[4] = LimitAlarm;
                                            // AlarmHoldFlag captures only the first alarmed value.
                                            // The flag is cleared here, so later alarms leave the
                                            // stored value alone until the flag is set again.
                                            if ((LimitAlarm != "0") && Global.ScanChannelListParameter[1, i].AlarmHoldFlag)
                                            {
                                                Global.ScanChannelListParameter[1, i].AlarmHoldFlag = false;
                                                Global.ScanChannelListParameter[1, i].AlarmValueStr = Value;
                                                Global.ScanChannelListParameter[1, i].AlarmValueStrUnit = ScanDataTableRow2String3;
                                            }


                                            // Statistic columns 5 to 8 are min, max, average and
                                            // peak-to-peak: raw scientific in mode 0, formatted
                                            // with unit otherwise.
                                            if (Global.ScanDataDisplayMode[1] == 0)
                                            {
                                                ScanDataTableRow2[5] = Global.ScanChannelListParameter[1, i].MinValue.ToString("0.00000000E+00", new CultureInfo("en-US"));
                                                ScanDataTableRow2[6] = Global.ScanChannelListParameter[1, i].MaxValue.ToString("0.00000000E+00", new CultureInfo("en-US"));
                                                ScanDataTableRow2[7] = Global.ScanChannelListParameter[1, i].AVGValue.ToString("0.00000000E+00", new CultureInfo("en-US"));
                                                ScanDataTableRow2[8] = Global.ScanChannelListParameter[1, i].PtoPValue.ToString("0.00000000E+00", new CultureInfo("en-US"));

                                            }
                                            else
                                            {
                                                // The formatted statistics reuse the value's
                                                // function and unit settings for each of the four
                                                // figures.
                                                String String1 = null;
                                                String String2 = null;
                                                String String3 = null;
                                                String String4 = null;

                                                Demo2 = Convert.ToInt32(CardNumber, new CultureInfo("en-US"));
                                                if (Demo2 >= 101 && Demo2 <= 140)
                                                {
                                                    Demo2 = Demo2 - 101;
                                                    String1 = MathValueToString(Global.ScanSlot1ChannelParameter[1, Demo2].Function, Global.ScanChannelListParameter[1, i].MinValue,
                                                        0, 0, 1, 0, 1);
                                                    String1 += (" " + MathUnitToString(Global.ScanSlot1ChannelParameter[1, Demo2].Function,
                                                        Global.MathUnitValue[1], 1, 1, Global.ScanSlot1ChannelParameter[1, Demo2].ScaleEnable,
                                                        Global.ScanSlot1ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot1ChannelParameter[1, Demo2].TempUnit));
                                                    String2 = MathValueToString(Global.ScanSlot1ChannelParameter[1, Demo2].Function, Global.ScanChannelListParameter[1, i].MaxValue,
                                                        0, 0, 1, 0, 1);
                                                    String2 += (" " + MathUnitToString(Global.ScanSlot1ChannelParameter[1, Demo2].Function,
                                                        Global.MathUnitValue[1], 1, 1, Global.ScanSlot1ChannelParameter[1, Demo2].ScaleEnable,
                                                        Global.ScanSlot1ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot1ChannelParameter[1, Demo2].TempUnit));
                                                    String3 = MathValueToString(Global.ScanSlot1ChannelParameter[1, Demo2].Function, Global.ScanChannelListParameter[1, i].AVGValue,
                                                        0, 0, 1, 0, 1);
                                                    String3 += (" " + MathUnitToString(Global.ScanSlot1ChannelParameter[1, Demo2].Function,
                                                        Global.MathUnitValue[1], 1, 1, Global.ScanSlot1ChannelParameter[1, Demo2].ScaleEnable,
                                                        Global.ScanSlot1ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot1ChannelParameter[1, Demo2].TempUnit));
                                                    String4 = MathValueToString(Global.ScanSlot1ChannelParameter[1, Demo2].Function, Global.ScanChannelListParameter[1, i].PtoPValue,
                                                        0, 0, 1, 0, 1);
                                                    String4 += (" " + MathUnitToString(Global.ScanSlot1ChannelParameter[1, Demo2].Function,
                                                        Global.MathUnitValue[1], 1, 1, Global.ScanSlot1ChannelParameter[1, Demo2].ScaleEnable,
                                                        Global.ScanSlot1ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot1ChannelParameter[1, Demo2].TempUnit));
                                                }
                                                else if (Demo2 >= 201 && Demo2 <= 240)
                                                {
                                                    Demo2 = Demo2 - 201;
                                                    String1 = MathValueToString(Global.ScanSlot2ChannelParameter[1, Demo2].Function, Global.ScanChannelListParameter[1, i].MinValue,
                                                        0, 0, 1, 0, 1);
                                                    String1 += (" " + MathUnitToString(Global.ScanSlot2ChannelParameter[1, Demo2].Function,
                                                        Global.MathUnitValue[1], 1, 1, Global.ScanSlot2ChannelParameter[1, Demo2].ScaleEnable,
                                                        Global.ScanSlot2ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot2ChannelParameter[1, Demo2].TempUnit));
                                                    String2 = MathValueToString(Global.ScanSlot2ChannelParameter[1, Demo2].Function, Global.ScanChannelListParameter[1, i].MaxValue,
                                                        0, 0, 1, 0, 1);
                                                    String2 += (" " + MathUnitToString(Global.ScanSlot2ChannelParameter[1, Demo2].Function,
                                                        Global.MathUnitValue[1], 1, 1, Global.ScanSlot2ChannelParameter[1, Demo2].ScaleEnable,
                                                        Global.ScanSlot2ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot2ChannelParameter[1, Demo2].TempUnit));
                                                    String3 = MathValueToString(Global.ScanSlot2ChannelParameter[1, Demo2].Function, Global.ScanChannelListParameter[1, i].AVGValue,
                                                        0, 0, 1, 0, 1);
                                                    String3 += (" " + MathUnitToString(Global.ScanSlot2ChannelParameter[1, Demo2].Function,
                                                        Global.MathUnitValue[1], 1, 1, Global.ScanSlot2ChannelParameter[1, Demo2].ScaleEnable,
                                                        Global.ScanSlot2ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot2ChannelParameter[1, Demo2].TempUnit));
                                                    String4 = MathValueToString(Global.ScanSlot2ChannelParameter[1, Demo2].Function, Global.ScanChannelListParameter[1, i].PtoPValue,
                                                        0, 0, 1, 0, 1);
                                                    String4 += (" " + MathUnitToString(Global.ScanSlot2ChannelParameter[1, Demo2].Function,
                                                        Global.MathUnitValue[1], 1, 1, Global.ScanSlot2ChannelParameter[1, Demo2].ScaleEnable,
                                                        Global.ScanSlot2ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot2ChannelParameter[1, Demo2].TempUnit));
                                                }
                                                else if (Demo2 >= 301 && Demo2 <= 340)
                                                {
                                                    Demo2 = Demo2 - 301;
                                                    String1 = MathValueToString(Global.ScanSlot3ChannelParameter[1, Demo2].Function, Global.ScanChannelListParameter[1, i].MinValue,
                                                        0, 0, 1, 0, 1);
                                                    String1 += (" " + MathUnitToString(Global.ScanSlot3ChannelParameter[1, Demo2].Function,
                                                        Global.MathUnitValue[1], 1, 1, Global.ScanSlot3ChannelParameter[1, Demo2].ScaleEnable,
                                                        Global.ScanSlot3ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot3ChannelParameter[1, Demo2].TempUnit));
                                                    String2 = MathValueToString(Global.ScanSlot3ChannelParameter[1, Demo2].Function, Global.ScanChannelListParameter[1, i].MaxValue,
                                                        0, 0, 1, 0, 1);
                                                    String2 += (" " + MathUnitToString(Global.ScanSlot3ChannelParameter[1, Demo2].Function,
                                                        Global.MathUnitValue[1], 1, 1, Global.ScanSlot3ChannelParameter[1, Demo2].ScaleEnable,
                                                        Global.ScanSlot3ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot3ChannelParameter[1, Demo2].TempUnit));
                                                    String3 = MathValueToString(Global.ScanSlot3ChannelParameter[1, Demo2].Function, Global.ScanChannelListParameter[1, i].AVGValue,
                                                        0, 0, 1, 0, 1);
                                                    String3 += (" " + MathUnitToString(Global.ScanSlot3ChannelParameter[1, Demo2].Function,
                                                        Global.MathUnitValue[1], 1, 1, Global.ScanSlot3ChannelParameter[1, Demo2].ScaleEnable,
                                                        Global.ScanSlot3ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot3ChannelParameter[1, Demo2].TempUnit));
                                                    String4 = MathValueToString(Global.ScanSlot3ChannelParameter[1, Demo2].Function, Global.ScanChannelListParameter[1, i].PtoPValue,
                                                        0, 0, 1, 0, 1);
                                                    String4 += (" " + MathUnitToString(Global.ScanSlot3ChannelParameter[1, Demo2].Function,
                                                        Global.MathUnitValue[1], 1, 1, Global.ScanSlot3ChannelParameter[1, Demo2].ScaleEnable,
                                                        Global.ScanSlot3ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot3ChannelParameter[1, Demo2].TempUnit));
                                                }
                                                else if (Demo2 >= 401 && Demo2 <= 420)
                                                {
                                                    Demo2 = Demo2 - 401;
                                                    String1 = MathValueToString(13, Global.ScanChannelListParameter[1, i].MinValue,0, 0, 1, 0, 1);
                                                    String1 += (" " + MathUnitToString(13,Global.MathUnitValue[1], 1, 1, 
                                                        Global.ScanSlot4ChannelParameter[1, Demo2].ScaleEnable,
                                                        Global.ScanSlot4ChannelParameter[1, Demo2].MathUnit, 
                                                        Global.ScanSlot4ChannelParameter[1, Demo2].TempUnit));
                                                    String2 = MathValueToString(13, Global.ScanChannelListParameter[1, i].MaxValue,0, 0, 1, 0, 1);
                                                    String2 += (" " + MathUnitToString(13, Global.MathUnitValue[1], 1, 1, 
                                                        Global.ScanSlot4ChannelParameter[1, Demo2].ScaleEnable,
                                                        Global.ScanSlot4ChannelParameter[1, Demo2].MathUnit, 
                                                        Global.ScanSlot4ChannelParameter[1, Demo2].TempUnit));
                                                    String3 = MathValueToString(13, Global.ScanChannelListParameter[1, i].AVGValue,0, 0, 1, 0, 1);
                                                    String3 += (" " + MathUnitToString(13, Global.MathUnitValue[1], 1, 1, 
                                                        Global.ScanSlot4ChannelParameter[1, Demo2].ScaleEnable,
                                                        Global.ScanSlot4ChannelParameter[1, Demo2].MathUnit,
                                                        Global.ScanSlot4ChannelParameter[1, Demo2].TempUnit));
                                                    String4 = MathValueToString(13, Global.ScanChannelListParameter[1, i].PtoPValue, 0, 0, 1, 0, 1);
                                                    String4 += (" " + MathUnitToString(13, Global.MathUnitValue[1], 1, 1, 
                                                        Global.ScanSlot4ChannelParameter[1, Demo2].ScaleEnable,
                                                        Global.ScanSlot4ChannelParameter[1, Demo2].MathUnit, 
                                                        Global.ScanSlot4ChannelParameter[1, Demo2].TempUnit));
                                                }
                                                ScanDataTableRow2[5] = String1;
                                                ScanDataTableRow2[6] = String2;
                                                ScanDataTableRow2[7] = String3;
                                                ScanDataTableRow2[8] = String4;
                                            }
                                            ScanDataTableRow2[9] = null;


                                            // The shared row object can be refilled for the next
                                            // channel because Invoke blocks until
                                            // DisplayDataGridView2 has run.
                                            MeasureTableIsEmpty = true;
                                            UpdateDataGridViewHandler UpdateDataGridView1 = new UpdateDataGridViewHandler(DisplayDataGridView2);
                                            this.Invoke(UpdateDataGridView1, new object[] { ScanDataTableRow2 });
                                            #endregion
                                        }
                                        // The trend buffer advances once per demo sweep and wraps
                                        // at GraphDataBufferArraySize, while GraphDataBufferCount
                                        // grows without wrapping.
                                        GraphDataBufferArray_InPtr[1]++;
                                        if (GraphDataBufferArray_InPtr[1] >= GraphDataBufferArraySize) GraphDataBufferArray_InPtr[1] = 0;
                                        GraphDataBufferCount[1]++;

                                        // Time spent on this sweep since the poll started, in
                                        // milliseconds.
                                        Global.DataLogDebugSpan1Time[1] = (System.DateTime.Now - Global.DataLogDebugStartTime[1]).TotalMilliseconds;

                                        // Saving is skipped once ScanStartFlag has been cleared,
                                        // for example by an alarm stop during this sweep.
                                        if (Global.ScanStartFlag[1])
                                        {
                                            SaveDataToFileHandler SaveDataToFile1 = new SaveDataToFileHandler(SaveDataToFile2);
                                            this.Invoke(SaveDataToFile1, new object[] { MeasureTable[1] });
                                        }
                                    }
                                    else //仪器上数据读取
                                    {
                                        #region 讀SCPI資料           
                                        // The R? request asks for exactly the full sweeps counted,
                                        // so 4 sweeps of 5 channels give 'R? 20'. Only when
                                        // ScanWaitStopFlag is set and less than one sweep is left
                                        // does it ask for the remainder.
                                        if (Global.ScanWaitStopFlag[1] == false)
                                            strTemp = ("R? " + (Global.ScanChannelTotalCount[1] * Points) + "\n");
                                        else
                                        {
                                            if (TotalPointsNumber >= Global.ScanChannelTotalCount[1])
                                                strTemp = ("R? " + (Global.ScanChannelTotalCount[1] * Points) + "\n");
                                            else
                                                strTemp = ("R? " + TotalPointsNumber + "\n");
                                        }
                                        mbSession[1].Write(strTemp);
                                        // ReadString returns the reply as text. Indexing its first
                                        // character throws on an empty reply, and the generic
                                        // catch handles that.
                                        MeasureResult = mbSession[1].ReadString();

                                        Global.DataLogDebugSpanTime[1] = (System.DateTime.Now - Global.DataLogDebugStartTime[1]).TotalMilliseconds;

                                        // The reply is an IEEE 488.2 definite-length block: '#',
                                        // one digit n, n length digits, then the data. Offset is n
                                        // + 2, so '#3120…' gives n = 3 and data from index 5.
                                        if (MeasureResult[0] == '#')
                                        { //Start of Block 
                                            Offset = Convert.ToInt32(MeasureResult.Substring(1, 1), new CultureInfo("en-US")) + 2;
                                            // Substring keeps only the data after the header.
                                            MeasureResult = MeasureResult.Substring(Offset, MeasureResult.Length - Offset);
                                            MeasureResult = MeasureResult.Replace("\r", "");
                                            MeasureResult = MeasureResult.Replace("\n", "");
                                            // A length other than 1559 is only counted; parsing
                                            // goes on either way.
                                            Global.SCPICommandLength[1] = MeasureResult.Length;
                                            if (Global.SCPICommandLength[1] != 1559) Global.SCPICommandLengthErrorCount[1]++;

                                            // The cursor is reset once per block and then runs
                                            // through every sweep and channel in order.
                                            Pos = 0;
                                            Offset = 0;
                                            for (m = 0; m < Points; m++)
                                            {
                                                // Each sweep is counted before it is parsed, so a
                                                // sweep count of 1 at the timestamp step identifies
                                                // the first sweep of the session.
                                                Global.ScanSweepTotalCount[1]++;   //於此會影響到最後的掃描測量次數
                                                Global.ScanReadTotalCount[1] += Global.ScanChannelTotalCount[1];
                                                TotalPointsNumber -= Global.ScanChannelTotalCount[1];

                                                MeasureTable[1].Clear();
                                                ScanDataSaveTable[1].Rows.Clear();

                                                // Readings must arrive in channel-list order,
                                                // because reading k is checked against list entry k.
                                                for (k = 0; k < Global.ScanChannelTotalCount[1]; k++)
                                                {
                                                    #region 讀取量測結果、通道及時標  
                                                    // Time-stamped format: nine comma-separated fields
                                                    // per reading. A comma is appended so that the
                                                    // block's last field also ends in one for IndexOf to
                                                    // find.
                                                    if (Global.SCPITimeFormatMode[1])//含有時標格式
                                                    {
                                                        MeasureResult = MeasureResult + ",";
                                                        for (i = 0; i < 9; i++)
                                                        {
                                                            // When no further comma is found, the field is
                                                            // skipped and its variable keeps the previous
                                                            // reading's value.
                                                            Pos = MeasureResult.IndexOf(',', Offset);
                                                            if (Pos > 0)
                                                            {
                                                                strTemp = MeasureResult.Substring(Offset, Pos - Offset);
                                                                switch (i)
                                                                {
                                                                    // The value field is a number, a space and a unit.
                                                                    // '+2.50000000E+00 VDC' gives Value1Str
                                                                    // '+2.50000000E+00', Value1 2.5 and Unit 'VDC'. A
                                                                    // field without a space makes Substring throw into
                                                                    // the generic catch.
                                                                    case 0://結果
                                                                        Value = (strTemp);
                                                                        TempInt = Value.Length;
                                                                        SpacePos = Value.IndexOf(' ', 0);
                                                                        Value1Str = Value.Substring(0, SpacePos);
                                                                        Value1 = Convert.ToDouble(Value1Str, new CultureInfo("en-US"));
                                                                        Unit = Value.Substring(SpacePos + 1, TempInt - SpacePos - 1);
                                                                        break;
                                                                    // Date, time and time-seconds are kept as text and
                                                                    // later joined with '/' into measure column 3.
                                                                    case 1://日期
                                                                        Date = (strTemp);
                                                                        break;
                                                                    case 2://時間
                                                                        Time = (strTemp);
                                                                        break;
                                                                    case 3://TimeSec
                                                                        TimeSec = (strTemp);
                                                                        break;
                                                                    // Relative time, units and reading number are kept
                                                                    // as text and later joined with ':' into measure
                                                                    // column 4.
                                                                    case 4:
                                                                        RelTimeField = (strTemp);
                                                                        break;
                                                                    case 5:
                                                                        Units = (strTemp);
                                                                        break;
                                                                    case 6:
                                                                        RdgNrs = (strTemp);
                                                                        break;
                                                                    case 7://通道
                                                                        // The channel is compared case-insensitively with
                                                                        // the expected list entry. A mismatch sets
                                                                        // ChannelError and stores 'Error' as the channel.
                                                                        if (strTemp.Equals(Global.ScanChannelListParameter[1, k].CardNumberStr, StringComparison.CurrentCultureIgnoreCase))
                                                                        {
                                                                            CardNumber = (strTemp);
                                                                        }
                                                                        else
                                                                        {
                                                                            ChannelError = true;
                                                                            CardNumber = ("Error");
                                                                        }
                                                                        break;
                                                                    case 8://Limit
                                                                        LimitAlarm = (strTemp);
                                                                        break;
                                                                    default:
                                                                        break;
                                                                }
                                                                Offset = Pos + 1;
                                                            }
                                                        }

                                                        // In this format, columns 3 and 4 carry the joined
                                                        // time fields and column 5 stays empty.
                                                        MeasureTableRow2[0] = CardNumber;
                                                        MeasureTableRow2[1] = Value1Str;
                                                        MeasureTableRow2[2] = Unit;
                                                        MeasureTableRow2[3] = Date + "/" + Time + "/" + TimeSec;
                                                        MeasureTableRow2[4] = RelTimeField + ":" + Units + ":" + RdgNrs;
                                                        MeasureTableRow2[5] = null;
                                                        MeasureTableRow2[6] = LimitAlarm;
                                                    }
                                                    else
                                                    {
                                                        // Plain format: four fields per reading, namely
                                                        // value, relative time, channel and limit, as in
                                                        // '+2.50000000E+00 VDC,3.500,101,0'.
                                                        MeasureResult = MeasureResult + ",";
                                                        for (i = 0; i < 4; i++)
                                                        {
                                                            Pos = MeasureResult.IndexOf(',', Offset);
                                                            if (Pos > 0)
                                                            {
                                                                strTemp = MeasureResult.Substring(Offset, Pos - Offset);
                                                                switch (i)
                                                                {
                                                                    case 0://結果
                                                                        Value = (strTemp);
                                                                        TempInt = Value.Length;
                                                                        SpacePos = Value.IndexOf(' ', 0);
                                                                        Value1Str = Value.Substring(0, SpacePos);
                                                                        Value1 = Convert.ToDouble(Value1Str, new CultureInfo("en-US"));
                                                                        Unit = Value.Substring(SpacePos + 1, TempInt - SpacePos - 1);
                                                                        break;
                                                                    case 1://RelTime
                                                                        RelTime = (strTemp);
                                                                        break;
                                                                    case 2://通道
                                                                        // The same channel check as in the time-stamped
                                                                        // format.
                                                                        if (strTemp.Equals(Global.ScanChannelListParameter[1, k].CardNumberStr, StringComparison.CurrentCultureIgnoreCase))
                                                                        {
                                                                            CardNumber = (strTemp);
                                                                        }
                                                                        else
                                                                        {
                                                                            ChannelError = true;
                                                                            CardNumber = ("Error");
                                                                        }
                                                                        break;
                                                                    case 3://Limit
                                                                        LimitAlarm = (strTemp);
                                                                        break;
                                                                }
                                                                Offset = Pos + 1;
                                                            }
                                                        }
                                                        // In this format, columns 3 and 4 stay empty and
                                                        // column 5 carries the relative time.
                                                        MeasureTableRow2[0] = CardNumber;
                                                        MeasureTableRow2[1] = Value1Str;
                                                        MeasureTableRow2[2] = Unit;
                                                        MeasureTableRow2[3] = null;
                                                        MeasureTableRow2[4] = null;
                                                        MeasureTableRow2[5] = RelTime;
                                                        MeasureTableRow2[6] = LimitAlarm;
                                                    }
                                                    #endregion

                                                    // The same three-buffer write as in the demo path,
                                                    // with the value parsed from Value1Str.
                                                    GraphDataBufferArray2[GraphDataBufferArray_InPtr[1], k] = Convert.ToDouble(Value1Str, new CultureInfo("en-US"));
                                                    Global.GraphBufferValue2[k, Global.GraphDisplayBuffer_InPtr[1]] = GraphDataBufferArray2[GraphDataBufferArray_InPtr[1], k];
                                                    Global.HistogramBufferArray2[k, Global.GraphDisplayBuffer_InPtr[1]] = GraphDataBufferArray2[GraphDataBufferArray_InPtr[1], k];
                                                    if (k == 0)
                                                    {
                                                        // The relative time is seconds since the scan start,
                                                        // so '3.500' stamps this sweep at the start time
                                                        // plus 3.5 s.
                                                        GraphDataBufferArrayTimeSpan2[GraphDataBufferArray_InPtr[1]] = Convert.ToDouble(RelTime, new CultureInfo("en-US"));
                                                        Global.ScanSweepDateTime[1] = Global.ScanStartTime[1].Add(
                                                            TimeSpan.FromSeconds(GraphDataBufferArrayTimeSpan2[GraphDataBufferArray_InPtr[1]]));
                                                        Global.GraphBufferTime2[Global.GraphDisplayBuffer_InPtr[1]] = Global.ScanSweepDateTime[1];
                                                        // The first sweep's timestamp is also kept
                                                        // separately in ScanFirstSweeptDateTime.
                                                        if (Global.ScanSweepTotalCount[1] == 1) Global.ScanFirstSweeptDateTime[1] = Global.ScanSweepDateTime[1];

                                                    }
                                                    // The display ring moves on after the sweep's last channel, so every channel of
                                                    // the sweep is written to the same slot.
                                                    if (k == Global.ScanChannelTotalCount[1] - 1)
                                                    {
                                                        // The same ring rule as in the demo path: meeting
                                                        // OutPtr after the first wrap drops the oldest slot.
                                                        if (Global.GraphDisplayBuffer_InPtr[1] == Global.GraphDisplayBuffer_OutPtr[1])
                                                        {
                                                            if (Global.GraphDisplayBufferReStartFlag[1] == true)
                                                                Global.GraphDisplayBufferReStartFlag[1] = false;
                                                            else
                                                                Global.GraphDisplayBuffer_OutPtr[1] = Global.GraphDisplayBuffer_InPtr[1] + 1;
                                                        }
                                                        Global.GraphDisplayBuffer_InPtr[1]++;
                                                        if (Global.GraphDisplayBuffer_InPtr[1] >= Global.GraphDisplayBufferSize[1]) Global.GraphDisplayBuffer_InPtr[1] = 0;
                                                        if (Global.GraphDisplayBuffer_OutPtr[1] >= Global.GraphDisplayBufferSize[1]) Global.GraphDisplayBuffer_OutPtr[1] = 0;
                                                    }

                                                    MeasureTable[1].Rows.Add(MeasureTableRow2.ItemArray);

                                                    // The limit field is stored per channel exactly as
                                                    // received.
                                                    Global.ScanChannelListParameter[1, k].Alarm = LimitAlarm;
                                                    //計算最大與最小值
                                                    if (Global.ScanChannelListParameter[1, k].FirstFlag)
                                                    {
                                                        // Statistics follow the same seeding and update
                                                        // rules as in demo mode.
                                                        Global.ScanChannelListParameter[1, k].FirstFlag = false;
                                                        Global.ScanChannelListParameter[1, k].MinValue = Value1;
                                                        Global.ScanChannelListParameter[1, k].MaxValue = Value1;
                                                        Global.ScanChannelListParameter[1, k].SumValue = Value1;
                                                        Global.ScanChannelListParameter[1, k].AVGValue = Value1;
                                                        Global.ScanChannelListParameter[1, k].PtoPValue = 0.0;
                                                        Global.ScanChannelListParameter[1, k].TotalCount++;
                                                    }
                                                    else
                                                    {
                                                        if (Value1 > Global.ScanChannelListParameter[1, k].MaxValue)
                                                            Global.ScanChannelListParameter[1, k].MaxValue = Value1;
                                                        else if (Value1 < Global.ScanChannelListParameter[1, k].MinValue)
                                                            Global.ScanChannelListParameter[1, k].MinValue = Value1;
                                                        Global.ScanChannelListParameter[1, k].PtoPValue =
                                                            Math.Abs(Global.ScanChannelListParameter[1, k].MaxValue - Global.ScanChannelListParameter[1, k].MinValue);
                                                        Global.ScanChannelListParameter[1, k].TotalCount++;
                                                        Global.ScanChannelListParameter[1, k].SumValue += Value1;
                                                        Global.ScanChannelListParameter[1, k].AVGValue =
                                                            Global.ScanChannelListParameter[1, k].SumValue / Global.ScanChannelListParameter[1, k].TotalCount;
                                                    }
                                                    if (Global.ScanSweepTotalCount[1] == 1)
                                                        Global.ScanChannelEnableListUnitString[1, k] = Unit;

                                                    #region 上下限警報判斷與程序執行
                                                    
                                                    // Instrument alarms use the same slot mapping,
                                                    // strict comparisons and stop-on-alarm rule as demo
                                                    // mode, but they beep only when the slot channel's
                                                    // AlarmBeepEnable is set.
                                                    if ((Global.ScanChannelListParameter[1, k].CardNumber >= 101) && (Global.ScanChannelListParameter[1, k].CardNumber <= 140))
                                                    {
                                                        j = Global.ScanChannelListParameter[1, k].CardNumber - 101;
                                                        switch (Global.ScanSlot1ChannelParameter[1, j].AlarmMode)
                                                        {
                                                            case 0://NoneMode:
                                                                break;
                                                            case 1://HighOrLowMode:                        
                                                                if (Value1 > Convert.ToDouble(Global.ScanSlot1ChannelParameter[1, j].AlarmHighValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot1ChannelParameter[1, j].AlarmHighFailCount++;
                                                                    // The beep depends on this channel's own setting.
                                                                    if (Global.ScanSlot1ChannelParameter[1, j].AlarmBeepEnable == true)
                                                                    {
                                                                        Console.Beep();                                                                    
                                                                    }
                                                                    // An alarm stop clears the start flag mid-sweep. The
                                                                    // remaining channels are still parsed and displayed,
                                                                    // but the block save and throttled refreshes that
                                                                    // check ScanStartFlag are skipped, and the loop ends
                                                                    // at its next check.
                                                                    if (Global.ScanSlot1ChannelParameter[1, j].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[1] = false;
                                                                        Global.ScanPauseFlag[1] = false;
                                                                        Global.ScanStopMode[1] = 5;
                                                                    }
                                                                    
                                                                }
                                                                else if (Value1 < Convert.ToDouble(Global.ScanSlot1ChannelParameter[1, j].AlarmLowValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot1ChannelParameter[1, j].AlarmLowFailCount++;
                                                                    if (Global.ScanSlot1ChannelParameter[1, j].AlarmBeepEnable == true)
                                                                    {
                                                                        Console.Beep();                                                                    
                                                                    }
                                                                    if (Global.ScanSlot1ChannelParameter[1, j].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[1] = false;
                                                                        Global.ScanPauseFlag[1] = false;
                                                                        Global.ScanStopMode[1] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            case 2://HighMode:
                                                                if (Value1 > Convert.ToDouble(Global.ScanSlot1ChannelParameter[1, j].AlarmHighValue, new CultureInfo("en-US")))
                                                                {                                                                            
                                                                    Global.ScanSlot1ChannelParameter[1, j].AlarmHighFailCount++;
                                                                    if (Global.ScanSlot1ChannelParameter[1, j].AlarmBeepEnable == true)
                                                                    {
                                                                        Console.Beep();                                                                    
                                                                    }
                                                                    if (Global.ScanSlot1ChannelParameter[1, j].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[1] = false;
                                                                        Global.ScanPauseFlag[1] = false;
                                                                        Global.ScanStopMode[1] = 5;
                                                                    }
                                                                    
                                                                }
                                                                break;
                                                            case 3://LowMode:	
                                                                if (Value1 < Convert.ToDouble(Global.ScanSlot1ChannelParameter[1, j].AlarmLowValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot1ChannelParameter[1, j].AlarmLowFailCount++;
                                                                    if (Global.ScanSlot1ChannelParameter[1, j].AlarmBeepEnable == true)
                                                                    {
                                                                        Console.Beep();                                                                    
                                                                    }
                                                                    if (Global.ScanSlot1ChannelParameter[1, j].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[1] = false;
                                                                        Global.ScanPauseFlag[1] = false;
                                                                        Global.ScanStopMode[1] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            default:
                                                                break;
                                                        }
                                                    }
                                                    else if ((Global.ScanChannelListParameter[1, k].CardNumber >= 201) && (Global.ScanChannelListParameter[1, k].CardNumber <= 240))
                                                    {
                                                        j = Global.ScanChannelListParameter[1, k].CardNumber - 201;
                                                        switch (Global.ScanSlot2ChannelParameter[1, j].AlarmMode)
                                                        {
                                                            case 0://NoneMode:
                                                                break;
                                                            case 1://HighOrLowMode:                        
                                                                if (Value1 > Convert.ToDouble(Global.ScanSlot2ChannelParameter[1, j].AlarmHighValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot2ChannelParameter[1, j].AlarmHighFailCount++;
                                                                    if (Global.ScanSlot2ChannelParameter[1, j].AlarmBeepEnable == true)
                                                                    {
                                                                        Console.Beep();                                                                    
                                                                    }
                                                                    if (Global.ScanSlot2ChannelParameter[1, j].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[1] = false;
                                                                        Global.ScanPauseFlag[1] = false;
                                                                        Global.ScanStopMode[1] = 5;
                                                                    }
                                                                    
                                                                }
                                                                else if (Value1 < Convert.ToDouble(Global.ScanSlot2ChannelParameter[1, j].AlarmLowValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot2ChannelParameter[1, j].AlarmLowFailCount++;
                                                                    if (Global.ScanSlot2ChannelParameter[1, j].AlarmBeepEnable == true)
                                                                    {
                                                                        Console.Beep();                                                                    
                                                                    }
                                                                    if (Global.ScanSlot2ChannelParameter[1, j].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[1] = false;
                                                                        Global.ScanPauseFlag[1] = false;
                                                                        Global.ScanStopMode[1] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            case 2://HighMode:
                                                                if (Value1 > Convert.ToDouble(Global.ScanSlot2ChannelParameter[1, j].AlarmHighValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot2ChannelParameter[1, j].AlarmHighFailCount++;
                                                                    if (Global.ScanSlot2ChannelParameter[1, j].AlarmBeepEnable == true)
                                                                    {
                                                                        Console.Beep();                                                                    
                                                                    }
                                                                    if (Global.ScanSlot2ChannelParameter[1, j].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[1] = false;
                                                                        Global.ScanPauseFlag[1] = false;
                                                                        Global.ScanStopMode[1] = 5;
                                                                    }
                                                                    
                                                                }
                                                                break;
                                                            case 3://LowMode:	
                                                                if (Value1 < Convert.ToDouble(Global.ScanSlot2ChannelParameter[1, j].AlarmLowValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot2ChannelParameter[1, j].AlarmLowFailCount++;
                                                                    if (Global.ScanSlot2ChannelParameter[1, j].AlarmBeepEnable == true)
                                                                    {
                                                                        Console.Beep();                                                                    
                                                                    }
                                                                    if (Global.ScanSlot2ChannelParameter[1, j].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[1] = false;
                                                                        Global.ScanPauseFlag[1] = false;
                                                                        Global.ScanStopMode[1] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            default:
                                                                break;
                                                        }
                                                    }
                                                    else if ((Global.ScanChannelListParameter[1, k].CardNumber >= 301) && (Global.ScanChannelListParameter[1, k].CardNumber <= 340))
                                                    {
                                                        j = Global.ScanChannelListParameter[1, k].CardNumber - 301;
                                                        switch (Global.ScanSlot3ChannelParameter[1, j].AlarmMode)
                                                        {
                                                            case 0://NoneMode:
                                                                break;
                                                            case 1://HighOrLowMode:                        
                                                                if (Value1 > Convert.ToDouble(Global.ScanSlot3ChannelParameter[1, j].AlarmHighValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot3ChannelParameter[1, j].AlarmHighFailCount++;
                                                                    if (Global.ScanSlot3ChannelParameter[1, j].AlarmBeepEnable == true)
                                                                    {
                                                                        Console.Beep();                                                                    
                                                                    }
                                                                    if (Global.ScanSlot3ChannelParameter[1, j].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[1] = false;
                                                                        Global.ScanPauseFlag[1] = false;
                                                                        Global.ScanStopMode[1] = 5;
                                                                    }
                                                                    
                                                                }
                                                                else if (Value1 < Convert.ToDouble(Global.ScanSlot3ChannelParameter[1, j].AlarmLowValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot3ChannelParameter[1, j].AlarmLowFailCount++;
                                                                    if (Global.ScanSlot3ChannelParameter[1, j].AlarmBeepEnable == true)
                                                                    {
                                                                        Console.Beep();                                                                    
                                                                    }
                                                                    if (Global.ScanSlot3ChannelParameter[1, j].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[1] = false;
                                                                        Global.ScanPauseFlag[1] = false;
                                                                        Global.ScanStopMode[1] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            case 2://HighMode:
                                                                if (Value1 > Convert.ToDouble(Global.ScanSlot3ChannelParameter[1, j].AlarmHighValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot3ChannelParameter[1, j].AlarmHighFailCount++;
                                                                    if (Global.ScanSlot3ChannelParameter[1, j].AlarmBeepEnable == true)
                                                                    {
                                                                        Console.Beep();                                                                    
                                                                    }
                                                                    if (Global.ScanSlot3ChannelParameter[1, j].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[1] = false;
                                                                        Global.ScanPauseFlag[1] = false;
                                                                        Global.ScanStopMode[1] = 5;
                                                                    }
                                                                    
                                                                }
                                                                break;
                                                            case 3://LowMode:	
                                                                if (Value1 < Convert.ToDouble(Global.ScanSlot3ChannelParameter[1, j].AlarmLowValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot3ChannelParameter[1, j].AlarmLowFailCount++;
                                                                    if (Global.ScanSlot3ChannelParameter[1, j].AlarmBeepEnable == true)
                                                                    {
                                                                        Console.Beep();                                                                    
                                                                    }
                                                                    if (Global.ScanSlot3ChannelParameter[1, j].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[1] = false;
                                                                        Global.ScanPauseFlag[1] = false;
                                                                        Global.ScanStopMode[1] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            default:
                                                                break;
                                                        }
                                                    }
                                                    else if ((Global.ScanChannelListParameter[1, k].CardNumber >= 401) && (Global.ScanChannelListParameter[1, k].CardNumber <= 420))
                                                    {
                                                        // Slot 4 channels 401 to 420 map to j 0 to 19 and
                                                        // are checked with the same four modes.
                                                        j = Global.ScanChannelListParameter[1, k].CardNumber - 401;
                                                        switch (Global.ScanSlot4ChannelParameter[1, j].AlarmMode)
                                                        {
                                                            case 0://NoneMode:
                                                                break;
                                                            case 1://HighOrLowMode:                        
                                                                if (Value1 > Convert.ToDouble(Global.ScanSlot4ChannelParameter[1, j].AlarmHighValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot4ChannelParameter[1, j].AlarmHighFailCount++;
                                                                    if (Global.ScanSlot4ChannelParameter[1, j].AlarmBeepEnable == true)
                                                                    {
                                                                        Console.Beep();                                                                    
                                                                    }
                                                                    if (Global.ScanSlot4ChannelParameter[1, j].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[1] = false;
                                                                        Global.ScanPauseFlag[1] = false;
                                                                        Global.ScanStopMode[1] = 5;
                                                                    }
                                                                    
                                                                }
                                                                else if (Value1 < Convert.ToDouble(Global.ScanSlot4ChannelParameter[1, j].AlarmLowValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot4ChannelParameter[1, j].AlarmLowFailCount++;
                                                                    if (Global.ScanSlot4ChannelParameter[1, j].AlarmBeepEnable == true)
                                                                    {
                                                                        Console.Beep();                                                                    
                                                                    }
                                                                    if (Global.ScanSlot4ChannelParameter[1, j].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[1] = false;
                                                                        Global.ScanPauseFlag[1] = false;
                                                                        Global.ScanStopMode[1] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            case 2://HighMode:
                                                                if (Value1 > Convert.ToDouble(Global.ScanSlot4ChannelParameter[1, j].AlarmHighValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot4ChannelParameter[1, j].AlarmHighFailCount++;
                                                                    if (Global.ScanSlot4ChannelParameter[1, j].AlarmBeepEnable == true)
                                                                    {
                                                                        Console.Beep();                                                                    
                                                                    }
                                                                    if (Global.ScanSlot4ChannelParameter[1, j].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[1] = false;
                                                                        Global.ScanPauseFlag[1] = false;
                                                                        Global.ScanStopMode[1] = 5;
                                                                    }
                                                                    
                                                                }
                                                                break;
                                                            case 3://LowMode:	
                                                                if (Value1 < Convert.ToDouble(Global.ScanSlot4ChannelParameter[1, j].AlarmLowValue, new CultureInfo("en-US")))
                                                                {
                                                                    Global.ScanSlot4ChannelParameter[1, j].AlarmLowFailCount++;
                                                                    if (Global.ScanSlot4ChannelParameter[1, j].AlarmBeepEnable == true)
                                                                    {
                                                                        Console.Beep();                                                                    
                                                                    }
                                                                    if (Global.ScanSlot4ChannelParameter[1, j].AlarmStopEnable)
                                                                    {
                                                                        Global.ScanStartFlag[1] = false;
                                                                        Global.ScanPauseFlag[1] = false;
                                                                        Global.ScanStopMode[1] = 5;
                                                                    }
                                                                }
                                                                break;
                                                            default:
                                                                break;
                                                        }
                                                    }
                                                    #endregion

                                                    #region 設定ScanDataTable的內容，顯示於dataGridView2
                                                    // Column 0 shows the VISA resource name the readings
                                                    // came from.
                                                    ScanDataTableRow2[0] = Global.ResourceName[1];
                                                    ScanDataTableRow2[1] = CardNumber;
                                                    if ((Global.ScanChannelListParameter[1, k].CardNumber >= 401) && (Global.ScanChannelListParameter[1, k].CardNumber <= 420))
                                                        ScanDataTableRow2[2] = FunctionLongString[13];
                                                    else
                                                        ScanDataTableRow2[2] = FunctionLongString[Global.ScanChannelListParameter[1, k].Function];
                                                    String ScanDataTableRow2String3 = null;
                                                    // The number is parsed again from Value1Str and
                                                    // formatted according to the channel's slot
                                                    // settings.
                                                    Double Demo1 = Convert.ToDouble(Value1Str, new CultureInfo("en-US"));
                                                    Int32 Demo2 = Convert.ToInt32(CardNumber, new CultureInfo("en-US"));
                                                    if (Demo2 >= 101 && Demo2 <= 140)
                                                    {
                                                        Demo2 = Demo2 - 101;
                                                        ScanDataTableRow2String3 = MathValueToString(Global.ScanSlot1ChannelParameter[1, Demo2].Function,
                                                            Demo1, 0, 0, 1, 0, 1);
                                                        ScanDataTableRow2String3 += (" " + MathUnitToString(Global.ScanSlot1ChannelParameter[1, Demo2].Function,
                                                            Global.MathUnitValue[1], 1, 1, Global.ScanSlot1ChannelParameter[1, Demo2].ScaleEnable,
                                                            Global.ScanSlot1ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot1ChannelParameter[1, Demo2].TempUnit));
                                                    }
                                                    else if (Demo2 >= 201 && Demo2 <= 240)
                                                    {
                                                        Demo2 = Demo2 - 201;
                                                        ScanDataTableRow2String3 = MathValueToString(Global.ScanSlot2ChannelParameter[1, Demo2].Function,
                                                            Demo1, 0, 0, 1, 0, 1);
                                                        ScanDataTableRow2String3 += (" " + MathUnitToString(Global.ScanSlot2ChannelParameter[1, Demo2].Function,
                                                            Global.MathUnitValue[1], 1, 1, Global.ScanSlot2ChannelParameter[1, Demo2].ScaleEnable,
                                                            Global.ScanSlot2ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot2ChannelParameter[1, Demo2].TempUnit));
                                                    }
                                                    else if (Demo2 >= 301 && Demo2 <= 340)
                                                    {
                                                        Demo2 = Demo2 - 301;
                                                        ScanDataTableRow2String3 = MathValueToString(Global.ScanSlot3ChannelParameter[1, Demo2].Function,
                                                            Demo1, 0, 0, 1, 0, 1);
                                                        ScanDataTableRow2String3 += (" " + MathUnitToString(Global.ScanSlot3ChannelParameter[1, Demo2].Function,
                                                            Global.MathUnitValue[1], 1, 1, Global.ScanSlot3ChannelParameter[1, Demo2].ScaleEnable,
                                                            Global.ScanSlot3ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot3ChannelParameter[1, Demo2].TempUnit));
                                                    }
                                                    else if (Demo2 >= 401 && Demo2 <= 420)
                                                    {
                                                        Demo2 = Demo2 - 401;
                                                        ScanDataTableRow2String3 = MathValueToString(13, Demo1, 0, 0, 1, 0, 1);
                                                        ScanDataTableRow2String3 += (" " + MathUnitToString(13, Global.MathUnitValue[1], 1, 1, Global.ScanSlot4ChannelParameter[1, Demo2].ScaleEnable,
                                                            Global.ScanSlot4ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot4ChannelParameter[1, Demo2].TempUnit));
                                                    }

                                                    // The display-mode choice is the same as in demo
                                                    // mode.
                                                    if (Global.ScanDataDisplayMode[1] == 0)
                                                    {
                                                        ScanDataTableRow2[3] = Value1Str;
                                                    }
                                                    else
                                                    {
                                                        ScanDataTableRow2[3] = ScanDataTableRow2String3;
                                                    }
                                                    

                                                    Global.ScanChannelListParameter[1, k].ValueStr = Value1Str;
                                                    Global.ScanChannelListParameter[1, k].ValueStrUnit = ScanDataTableRow2String3;
                                                    ScanDataTableRow2[4] = LimitAlarm;
                                                    // The same one-shot alarm hold as in demo mode; any
                                                    // limit field other than '0' counts as an alarm.
                                                    if ((LimitAlarm != "0") && Global.ScanChannelListParameter[1, k].AlarmHoldFlag)
                                                    {
                                                        Global.ScanChannelListParameter[1, k].AlarmHoldFlag = false;
                                                        Global.ScanChannelListParameter[1, k].AlarmValueStr = Value1Str;
                                                        Global.ScanChannelListParameter[1, k].AlarmValueStrUnit = ScanDataTableRow2String3; 
                                                    }

                                                    // These formatted statistics are built for every
                                                    // reading but only shown when the display mode is
                                                    // not 0.
                                                    String String1 = null;
                                                    String String2 = null;
                                                    String String3 = null;
                                                    String String4 = null;

                                                    Demo2 = Convert.ToInt32(CardNumber, new CultureInfo("en-US"));
                                                    if (Demo2 >= 101 && Demo2 <= 140)
                                                    {
                                                        Demo2 = Demo2 - 101;
                                                        String1 = MathValueToString(Global.ScanSlot1ChannelParameter[1, Demo2].Function, Global.ScanChannelListParameter[1, k].MinValue,
                                                            0, 0, 1, 0, 1);
                                                        String1 += (" " + MathUnitToString(Global.ScanSlot1ChannelParameter[1, Demo2].Function,
                                                            Global.MathUnitValue[1], 1, 1, Global.ScanSlot1ChannelParameter[1, Demo2].ScaleEnable,
                                                            Global.ScanSlot1ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot1ChannelParameter[1, Demo2].TempUnit));
                                                        String2 = MathValueToString(Global.ScanSlot1ChannelParameter[1, Demo2].Function, Global.ScanChannelListParameter[1, k].MaxValue,
                                                            0, 0, 1, 0, 1);
                                                        String2 += (" " + MathUnitToString(Global.ScanSlot1ChannelParameter[1, Demo2].Function,
                                                            Global.MathUnitValue[1], 1, 1, Global.ScanSlot1ChannelParameter[1, Demo2].ScaleEnable,
                                                            Global.ScanSlot1ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot1ChannelParameter[1, Demo2].TempUnit));
                                                        String3 = MathValueToString(Global.ScanSlot1ChannelParameter[1, Demo2].Function, Global.ScanChannelListParameter[1, k].AVGValue,
                                                            0, 0, 1, 0, 1);
                                                        String3 += (" " + MathUnitToString(Global.ScanSlot1ChannelParameter[1, Demo2].Function,
                                                            Global.MathUnitValue[1], 1, 1, Global.ScanSlot1ChannelParameter[1, Demo2].ScaleEnable,
                                                            Global.ScanSlot1ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot1ChannelParameter[1, Demo2].TempUnit));
                                                        String4 = MathValueToString(Global.ScanSlot1ChannelParameter[1, Demo2].Function, Global.ScanChannelListParameter[1, k].PtoPValue,
                                                            0, 0, 1, 0, 1);
                                                        String4 += (" " + MathUnitToString(Global.ScanSlot1ChannelParameter[1, Demo2].Function,
                                                            Global.MathUnitValue[1], 1, 1, Global.ScanSlot1ChannelParameter[1, Demo2].ScaleEnable,
                                                            Global.ScanSlot1ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot1ChannelParameter[1, Demo2].TempUnit));
                                                    }
                                                    else if (Demo2 >= 201 && Demo2 <= 240)
                                                    {
                                                        Demo2 = Demo2 - 201;
                                                        String1 = MathValueToString(Global.ScanSlot2ChannelParameter[1, Demo2].Function, Global.ScanChannelListParameter[1, k].MinValue,
                                                            0, 0, 1, 0, 1);
                                                        String1 += (" " + MathUnitToString(Global.ScanSlot2ChannelParameter[1, Demo2].Function,
                                                            Global.MathUnitValue[1], 1, 1, Global.ScanSlot2ChannelParameter[1, Demo2].ScaleEnable,
                                                            Global.ScanSlot2ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot2ChannelParameter[1, Demo2].TempUnit));
                                                        String2 = MathValueToString(Global.ScanSlot2ChannelParameter[1, Demo2].Function, Global.ScanChannelListParameter[1, k].MaxValue,
                                                            0, 0, 1, 0, 1);
                                                        String2 += (" " + MathUnitToString(Global.ScanSlot2ChannelParameter[1, Demo2].Function,
                                                            Global.MathUnitValue[1], 1, 1, Global.ScanSlot2ChannelParameter[1, Demo2].ScaleEnable,
                                                            Global.ScanSlot2ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot2ChannelParameter[1, Demo2].TempUnit));
                                                        String3 = MathValueToString(Global.ScanSlot2ChannelParameter[1, Demo2].Function, Global.ScanChannelListParameter[1, k].AVGValue,
                                                            0, 0, 1, 0, 1);
                                                        String3 += (" " + MathUnitToString(Global.ScanSlot2ChannelParameter[1, Demo2].Function,
                                                            Global.MathUnitValue[1], 1, 1, Global.ScanSlot2ChannelParameter[1, Demo2].ScaleEnable,
                                                            Global.ScanSlot2ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot2ChannelParameter[1, Demo2].TempUnit));
                                                        String4 = MathValueToString(Global.ScanSlot2ChannelParameter[1, Demo2].Function, Global.ScanChannelListParameter[1, k].PtoPValue,
                                                            0, 0, 1, 0, 1);
                                                        String4 += (" " + MathUnitToString(Global.ScanSlot2ChannelParameter[1, Demo2].Function,
                                                            Global.MathUnitValue[1], 1, 1, Global.ScanSlot2ChannelParameter[1, Demo2].ScaleEnable,
                                                            Global.ScanSlot2ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot2ChannelParameter[1, Demo2].TempUnit));
                                                    }
                                                    else if (Demo2 >= 301 && Demo2 <= 340)
                                                    {
                                                        Demo2 = Demo2 - 301;
                                                        String1 = MathValueToString(Global.ScanSlot3ChannelParameter[1, Demo2].Function, Global.ScanChannelListParameter[1, k].MinValue,
                                                            0, 0, 1, 0, 1);
                                                        String1 += (" " + MathUnitToString(Global.ScanSlot3ChannelParameter[1, Demo2].Function,
                                                            Global.MathUnitValue[1], 1, 1, Global.ScanSlot3ChannelParameter[1, Demo2].ScaleEnable,
                                                            Global.ScanSlot3ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot3ChannelParameter[1, Demo2].TempUnit));
                                                        String2 = MathValueToString(Global.ScanSlot3ChannelParameter[1, Demo2].Function, Global.ScanChannelListParameter[1, k].MaxValue,
                                                            0, 0, 1, 0, 1);
                                                        String2 += (" " + MathUnitToString(Global.ScanSlot3ChannelParameter[1, Demo2].Function,
                                                            Global.MathUnitValue[1], 1, 1, Global.ScanSlot3ChannelParameter[1, Demo2].ScaleEnable,
                                                            Global.ScanSlot3ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot3ChannelParameter[1, Demo2].TempUnit));
                                                        String3 = MathValueToString(Global.ScanSlot3ChannelParameter[1, Demo2].Function, Global.ScanChannelListParameter[1, k].AVGValue,
                                                            0, 0, 1, 0, 1);
                                                        String3 += (" " + MathUnitToString(Global.ScanSlot3ChannelParameter[1, Demo2].Function,
                                                            Global.MathUnitValue[1], 1, 1, Global.ScanSlot3ChannelParameter[1, Demo2].ScaleEnable,
                                                            Global.ScanSlot3ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot3ChannelParameter[1, Demo2].TempUnit));
                                                        String4 = MathValueToString(Global.ScanSlot3ChannelParameter[1, Demo2].Function, Global.ScanChannelListParameter[1, k].PtoPValue,
                                                            0, 0, 1, 0, 1);
                                                        String4 += (" " + MathUnitToString(Global.ScanSlot3ChannelParameter[1, Demo2].Function,
                                                            Global.MathUnitValue[1], 1, 1, Global.ScanSlot3ChannelParameter[1, Demo2].ScaleEnable,
                                                            Global.ScanSlot3ChannelParameter[1, Demo2].MathUnit, Global.ScanSlot3ChannelParameter[1, Demo2].TempUnit));
                                                    }
                                                    else if (Demo2 >= 401 && Demo2 <= 420)
                                                    {
                                                        Demo2 = Demo2 - 401;
                                                        String1 = MathValueToString(13, Global.ScanChannelListParameter[1, k].MinValue,
                                                            0, 0, 1, 0, 1);
                                                        String1 += (" " + MathUnitToString(13,Global.MathUnitValue[1], 1, 1, 
                                                            Global.ScanSlot4ChannelParameter[1, Demo2].ScaleEnable,
                                                            Global.ScanSlot4ChannelParameter[1, Demo2].MathUnit, 
                                                            Global.ScanSlot4ChannelParameter[1, Demo2].TempUnit));
                                                        String2 = MathValueToString(13, Global.ScanChannelListParameter[1, k].MaxValue,
                                                            0, 0, 1, 0, 1);
                                                        String2 += (" " + MathUnitToString(13,Global.MathUnitValue[1], 1, 1, 
                                                            Global.ScanSlot4ChannelParameter[1, Demo2].ScaleEnable,
                                                            Global.ScanSlot4ChannelParameter[1, Demo2].MathUnit, 
                                                            Global.ScanSlot4ChannelParameter[1, Demo2].TempUnit));
                                                        String3 = MathValueToString(13, Global.ScanChannelListParameter[1, k].AVGValue,
                                                            0, 0, 1, 0, 1);
                                                        String3 += (" " + MathUnitToString(13, Global.MathUnitValue[1], 1, 1, 
                                                            Global.ScanSlot4ChannelParameter[1, Demo2].ScaleEnable,
                                                            Global.ScanSlot4ChannelParameter[1, Demo2].MathUnit,
                                                            Global.ScanSlot4ChannelParameter[1, Demo2].TempUnit));
                                                        String4 = MathValueToString(13, Global.ScanChannelListParameter[1, k].PtoPValue,
                                                            0, 0, 1, 0, 1);
                                                        String4 += (" " + MathUnitToString(13,Global.MathUnitValue[1], 1, 1, 
                                                            Global.ScanSlot4ChannelParameter[1, Demo2].ScaleEnable,
                                                            Global.ScanSlot4ChannelParameter[1, Demo2].MathUnit, 
                                                            Global.ScanSlot4ChannelParameter[1, Demo2].TempUnit));
                                                    }

                                                    if (Global.ScanDataDisplayMode[1] == 0)
                                                    {
                                                        ScanDataTableRow2[5] = Global.ScanChannelListParameter[1, k].MinValue.ToString("0.00000000E+00", new CultureInfo("en-US"));
                                                        ScanDataTableRow2[6] = Global.ScanChannelListParameter[1, k].MaxValue.ToString("0.00000000E+00", new CultureInfo("en-US"));
                                                        ScanDataTableRow2[7] = Global.ScanChannelListParameter[1, k].AVGValue.ToString("0.00000000E+00", new CultureInfo("en-US"));
                                                        ScanDataTableRow2[8] = Global.ScanChannelListParameter[1, k].PtoPValue.ToString("0.00000000E+00", new CultureInfo("en-US"));

                                                    }
                                                    else
                                                    {
                                                        ScanDataTableRow2[5] = String1;
                                                        ScanDataTableRow2[6] = String2;
                                                        ScanDataTableRow2[7] = String3;
                                                        ScanDataTableRow2[8] = String4;
                                                    }
                                                    ScanDataTableRow2[9] = null;
                                                    #endregion

                                                    // Marks that data exists, which enables the
                                                    // throttled refreshes, then hands the row over.
                                                    // Invoke blocks until DisplayDataGridView2 has run,
                                                    // so the row can be refilled safely for the next
                                                    // channel.
                                                    MeasureTableIsEmpty = true;
                                                    UpdateDataGridViewHandler UpdateDataGridView1 = new UpdateDataGridViewHandler(DisplayDataGridView2);
                                                    this.Invoke(UpdateDataGridView1, new object[] { ScanDataTableRow2 });
                                                }

                                                #region 讀插槽溫度除錯資料
                                                // An optional per-sweep debug query. Its reply, with
                                                // CR and LF removed, is kept in
                                                // SlotTemperatureDebugString, at the cost of one
                                                // extra instrument round trip per sweep.
                                                if (Global.ReadSlotTemperatureDebugFlag[1])
                                                {
                                                    strTemp = "XYZ:TEST? \n";
                                                    Global.SlotTemperatureDebugString[1] = mbSession[1].Query(strTemp);
                                                    Global.SlotTemperatureDebugString[1] = Global.SlotTemperatureDebugString[1].Replace("\r", "");
                                                    Global.SlotTemperatureDebugString[1] = Global.SlotTemperatureDebugString[1].Replace("\n", "");
                                                }
                                                #endregion
                                            }

                                            // The trend buffer slot and count advance once per
                                            // reply block, after all of its sweeps.
                                            GraphDataBufferArray_InPtr[1]++;
                                            if (GraphDataBufferArray_InPtr[1] >= GraphDataBufferArraySize) GraphDataBufferArray_InPtr[1] = 0;
                                            GraphDataBufferCount[1]++;

                                            Global.DataLogDebugSpan1Time[1] = (System.DateTime.Now - Global.DataLogDebugStartTime[1]).TotalMilliseconds;

                                            #region 存檔
                                            // The block is saved only while the session is still
                                            // running.
                                            if (Global.ScanStartFlag[1])
                                            {
                                                SaveDataToFileHandler SaveDataToFile1 = new SaveDataToFileHandler(SaveDataToFile2);
                                                this.Invoke(SaveDataToFile1, new object[] { MeasureTable[1] });
                                            }
                                            #endregion
                                        }
                                        #endregion
                                    }
                                    #region 更新介面
                                    // Refreshes are throttled by elapsed time and need data to
                                    // exist. They are skipped once the session has stopped,
                                    // because the final refresh after the end checks covers that
                                    // case.
                                    if (Global.ScanStartFlag[1])
                                    {                                            
                                        // When the 100 ms grid interval has passed,
                                        // DataGridViewRefresh2 gets true and the timer restarts;
                                        // otherwise it gets false.
                                        if (((System.DateTime.Now - DataDisplayBeforeTime[1]).TotalMilliseconds >= (DataDisplayInterval[1])) && MeasureTableIsEmpty != false)
                                        {
                                            DataGridViewRefreshHandler DataGridViewRefresh1 = new DataGridViewRefreshHandler(DataGridViewRefresh2);
                                            this.Invoke(DataGridViewRefresh1, new object[] { true });
                                            DataDisplayBeforeTime[1] = System.DateTime.Now;
                                        }
                                        else
                                        {
                                            DataGridViewRefreshHandler DataGridViewRefresh1 = new DataGridViewRefreshHandler(DataGridViewRefresh2);
                                            this.Invoke(DataGridViewRefresh1, new object[] { false });
                                        }
                                        // The trend updates at most every 500 ms. The code waits
                                        // on GraphDataBufferHandleFlag while pumping messages,
                                        // then sets the flag before invoking UpdateGraphicData2
                                        // with the running count. The next trend update waits here
                                        // until the flag reads false again.
                                        if ((System.DateTime.Now - TrendChartDisplayBeforeTime[1]).TotalMilliseconds >= (TrendChartDisplayInterval[1]))
                                        {
                                            if (MeasureTableIsEmpty != false)
                                            {
                                                TrendChartDisplayBeforeTime[1] = System.DateTime.Now;

                                                while (GraphDataBufferHandleFlag[1])
                                                {
                                                    System.Threading.Thread.Sleep(1);
                                                    System.Windows.Forms.Application.DoEvents();
                                                }
                                                GraphDataBufferHandleFlag[1] = true;
                                                UpdateGraphicDataHandler UpdateGraphicData1 = new UpdateGraphicDataHandler(UpdateGraphicData2);
                                                // The running count is cast to int for the delegate.
                                                this.Invoke(UpdateGraphicData1, new object[] { (int)GraphDataBufferCount[1] });
                                            }
                                        }
                                        // The histogram updates only when HistogramDisplayEnable
                                        // is set, again at most every 500 ms.
                                        if (Global.HistogramDisplayEnable[1])
                                        {
                                            if ((System.DateTime.Now - HistogramDisplayBeforeTime[1]).TotalMilliseconds >= (HistogramDisplayInterval[1]))
                                            {
                                                if (MeasureTableIsEmpty != false)
                                                {
                                                    HistogramDisplayBeforeTime[1] = System.DateTime.Now;
                                                    UpdateHistogramDataHandler UpdateHistogramData1 = new UpdateHistogramDataHandler(UpdateHistogramData2);
                                                    this.Invoke(UpdateHistogramData1, new object[] { 0 });
                                                }
                                            }
                                        }
                                    }
                                    #endregion

                                } while (TotalPointsNumber >= Global.ScanChannelTotalCount[1]);
                                // After the drain loop, the save file is flushed once per poll.
                                // The debug spans record how long reading and flushing took.
                                Global.DataLogDebugSpan2Time[1] = (System.DateTime.Now - Global.DataLogDebugStartTime[1]).TotalMilliseconds;
                                Global.SaveFile[1].Flush();
                                Global.DataLogDebugSpan3Time[1] = (System.DateTime.Now - Global.DataLogDebugStartTime[1]).TotalMilliseconds;

                                // A channel mismatch leaves the main while loop directly and goes
                                // straight to the end-of-scan cleanup.
                                if (ChannelError)
                                {
                                    break;
                                }

                            }
                            #endregion
                            
                            //當無連線設備時，會跳過上區段中資料的讀取指令，但會迴圈執行到此，因此仍可判斷其結束條件的執行
                            #region 掃描結束判斷
                            if (ChannelError)
                            {
                                Global.ScanBreakFlag[1] = true;
                                Global.ScanStartFlag[1] = false;
                                Global.ScanPauseFlag[1] = false;

                                switch (Global.Languare)
                                {
                                    case 1://繁體
                                        MessageBox.Show("字串解析錯誤（通道）", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        break;
                                    case 2://简体
                                        MessageBox.Show("字符串解析错误（信道）", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        break;
                                    default://English
                                        MessageBox.Show("Paser Error of String(Channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        break;

                                }
                                FormTopMostHandler FormTopMost1 = new FormTopMostHandler(FormTopMost);
                                this.Invoke(FormTopMost1, new object[] { true });
                                FormTopMostHandler FormTopMost2 = new FormTopMostHandler(FormTopMost);
                                this.Invoke(FormTopMost2, new object[] { false });
                            }
                            else
                            {
                                // End checks run after every unpaused pass, even when no full
                                // sweep was read. Manual mode ends only when the start flag is
                                // cleared; sweep mode ends once the counted sweeps reach
                                // ScanLoopCount, with stop mode 2.
                                if (Global.DataLogEndMode[1] == 0)
                                {
                                    //Manual

                                }
                                else if (Global.DataLogEndMode[1] == 1)
                                {
                                    //Sweeps
                                    if (Global.ScanSweepTotalCount[1] >= Global.ScanLoopCount[1])
                                    {
                                        Global.ScanStartFlag[1] = false;
                                        Global.ScanPauseFlag[1] = false;
                                        Global.ScanStopMode[1] = 2;
                                    }
                                }
                                else if (Global.DataLogEndMode[1] == 2 || Global.DataLogEndMode[1] == 3)
                                {
                                    //At Time  Duration Time
                                    if (System.DateTime.Now >= Global.DataLogEndTime[1])
                                    {
                                        // Time-based ends compare the PC clock with
                                        // DataLogEndTime, so the run stops at the first pass after
                                        // that time: stop mode 3 for a fixed time, 4 for a
                                        // duration.
                                        Global.ScanStartFlag[1] = false;
                                        Global.ScanPauseFlag[1] = false;

                                        if (Global.DataLogEndMode[1] == 2)
                                        {
                                            Global.ScanStopMode[1] = 3;
                                        }
                                        else if (Global.DataLogEndMode[1] == 3)
                                        {
                                            Global.ScanStopMode[1] = 4;
                                        }

                                    }
                                }

                            }
                            #endregion
                            // Once stopped, the grid, trend and (if enabled) histogram are
                            // refreshed one last time without throttling.
                            if (!Global.ScanStartFlag[1])
                            {
                                DataGridViewRefreshHandler DataGridViewRefresh1 = new DataGridViewRefreshHandler(DataGridViewRefresh2);
                                this.Invoke(DataGridViewRefresh1, new object[] { true });
                                UpdateGraphicDataHandler UpdateGraphicData1 = new UpdateGraphicDataHandler(UpdateGraphicData2);
                                this.Invoke(UpdateGraphicData1, new object[] { (int)GraphDataBufferCount[1] });
                                if (Global.HistogramDisplayEnable[1])
                                {
                                    UpdateHistogramDataHandler UpdateHistogramData1 = new UpdateHistogramDataHandler(UpdateHistogramData2);
                                    this.Invoke(UpdateHistogramData1, new object[] { 0 });
                                }
                            }

                        }//Visa 錯誤處理
                        catch (System.FormatException e2)
                        {
                            // A FormatException, such as an unparsable point count, start time,
                            // monitor value or channel number, ends the session with stop mode 6
                            // after a localized message.
                            switch (Global.Languare)
                            {
                                case 1://繁體
                                    MessageBox.Show("無法轉換(Start)", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    break;
                                case 2://简体
                                    MessageBox.Show("无法转换(Start)", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    break;
                                default://English
                                    MessageBox.Show("Unable to convert(Start)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    break;

                            }
                            FormTopMostHandler FormTopMost1 = new FormTopMostHandler(FormTopMost);
                            this.Invoke(FormTopMost1, new object[] { true });
                            FormTopMostHandler FormTopMost2 = new FormTopMostHandler(FormTopMost);
                            this.Invoke(FormTopMost2, new object[] { false });

                            Global.ScanStartFlag[1] = false;
                            Global.ScanPauseFlag[1] = false;
                            // ScanTriggerFlag is also cleared on every error exit from the read
                            // loop.
                            Global.ScanTriggerFlag[1] = false;
                            Global.ScanStopMode[1] = 6;
                        }
                        catch (NationalInstruments.VisaNS.VisaException e1)
                        {
                            // Post-increment means the count is compared before it grows. With a
                            // limit of 3, the first three VISA errors are ignored and the loop
                            // retries on its next pass. The fourth shows the message, sets
                            // ScanReadErrorFlag, stops with mode 6 and calls InitVISASession(1).
                            if (Global.ScanReadErrorTotalCount[1]++ >= Global.ScanReadErrorTotalCountValue[1])
                            {
                                switch (Global.Languare)
                                {
                                    case 1://繁體
                                        MessageBox.Show(e1.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand); 
                                        break;
                                    case 2://简体
                                        MessageBox.Show(e1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        break;
                                    default://English
                                        MessageBox.Show(e1.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        break;

                                }
                                FormTopMostHandler FormTopMost1 = new FormTopMostHandler(FormTopMost);
                                this.Invoke(FormTopMost1, new object[] { true });
                                FormTopMostHandler FormTopMost2 = new FormTopMostHandler(FormTopMost);
                                this.Invoke(FormTopMost2, new object[] { false });


                                // ScanReadErrorFlag is set only when a VISA error ends the
                                // session.
                                Global.ScanReadErrorFlag[1] = true;

                                Global.ScanStartFlag[1] = false;
                                Global.ScanPauseFlag[1] = false;
                                Global.ScanTriggerFlag[1] = false;
                                Global.ScanStopMode[1] = 6;
                                InitVISASession(1);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any other exception stops the session with mode 6. The English
                            // dialog shows StartDebugStepFlag instead of the exception text: 1 or
                            // 2 during the first start-time read, and 3 before each poll after it.
                            switch (Global.Languare)
                            {
                                case 1://繁體
                                    MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    break;
                                case 2://简体
                                    MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    break;
                                default://English
                                    MessageBox.Show(Global.StartDebugStepFlag[1].ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    break;

                            }
                            FormTopMostHandler FormTopMost1 = new FormTopMostHandler(FormTopMost);
                            this.Invoke(FormTopMost1, new object[] { true });
                            FormTopMostHandler FormTopMost2 = new FormTopMostHandler(FormTopMost);
                            this.Invoke(FormTopMost2, new object[] { false }); 

                            Global.ScanStartFlag[1] = false;
                            Global.ScanPauseFlag[1] = false;

                            Global.ScanTriggerFlag[1] = false;
                            Global.ScanStopMode[1] = 6;

                        }
                    }
                    else
                    {
                        // Not connected and not in demo mode: the session stops with ScanStopMode
                        // left at 0, so no closing message is shown.
                        switch (Global.Languare)
                        {
                            case 1://繁體
                                MessageBox.Show("請先連線", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                break;
                            case 2://简体
                                MessageBox.Show("请先联机", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                break;
                            default://English
                                MessageBox.Show("Please Connect", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                break;

                        }
                        FormTopMostHandler FormTopMost1 = new FormTopMostHandler(FormTopMost);
                        this.Invoke(FormTopMost1, new object[] { true });
                        FormTopMostHandler FormTopMost2 = new FormTopMostHandler(FormTopMost);
                        this.Invoke(FormTopMost2, new object[] { false });


                        Global.ScanStartFlag[1] = false;
                        Global.ScanPauseFlag[1] = false;
                        Global.ScanTriggerFlag[1] = false;

                    }
                }
                else
                {
                    
                    #region 監控通道改變時立刻反應
                    // While paused, the monitor channel is still applied and read under the same
                    // 500 ms rule, so monitor values keep updating before the scan starts.
                    if (Global.ScanMonitorChannel[1] != Global.ScanMonitorChannelSave[1])//改變監控通道
                    {
                        if (Global.ScanMonitorChannel[1] == 0)
                        {
                            mbSession[1].Write(":rout:mon:stat off\n");
                        }
                        else
                        {
                            if (Global.ScanMonitorEnableFlag[1])
                            { 
                                mbSession[1].Write(":rout:mon (@" + Global.ScanMonitorChannelString[1] + ")\n");
                                mbSession[1].Write(":rout:mon:stat on\n");  //打開monitor功能
                            }
                            
                        }
                        Global.ScanMonitorChannelSave[1] = Global.ScanMonitorChannel[1];
                    }
                    if (Global.ScanMonitorEnableFlag[1])
                    {
                        Global.ScanMonitorSpanTime[1] = (System.DateTime.Now - Global.ScanMonitorTime2).TotalMilliseconds;
                        if (Global.ScanMonitorSpanTime[1] >= 500)
                        {
                            Global.ScanMonitorTime2 = System.DateTime.Now;
                            //讀取監控通道，執行監控通道的部分，不需用到Delay時間，只要用時間來控制，每多少時間讀一次即是
                            strTemp = mbSession[1].Query("rout:mon:data?\n");
                            strTemp = strTemp.Replace("\"", "");
                            strTemp = strTemp.Replace("\r", "");
                            strTemp = strTemp.Replace("\n", "");
                            Global.ScanMonitorValueString[1] = strTemp;
                            Global.ScanMonitorValue[1] = Convert.ToDouble(Global.ScanMonitorValueString[1],
                                                                      new CultureInfo("en-US"));
                            Global.ScanMonitorChangeFlag[1] = false;
                        }
                    }
                    #endregion

                    #region 掃描啟動
                    // The 1 ms sleep keeps the paused pass from spinning at full speed.
                    Thread.Sleep(1);
                    // Start conditions are examined only while DataLogWaitStartFlag is set.
                    if (Global.DataLogWaitStartFlag[1])
                    {
                        if (Global.DataLogStartMode[1] == 2)
                        {
                            // Scheduled start: once the clock reaches DataLogStartTime, the wait
                            // ends, init arms the instrument and the start time becomes the actual
                            // moment. A duration end is recomputed from it, so a start reached at
                            // 08:00:00.3 with 10 min gives an end at 08:10:00.3.
                            if (System.DateTime.Now >= Global.DataLogStartTime[1])
                            {
                                Global.DataLogWaitStartFlag[1] = false;
                                Global.ScanPauseFlag[1] = false;

                                if (Global.DemoTest == false)
                                {
                                    // init is sent only with a real instrument; in demo mode the
                                    // start just unpauses.
                                    mbSession[1].Write("init\n");
                                }
                                Global.DataLogStartTime[1] = System.DateTime.Now;
                                if (Global.DataLogEndMode[1] == 3)
                                {
                                    Global.DataLogStartTime[1] = System.DateTime.Now;
                                    Global.DataLogEndTime[1] = Global.DataLogStartTime[1].AddHours(Global.DataLogDurationHour[1]);
                                    Global.DataLogEndTime[1] = Global.DataLogEndTime[1].AddMinutes(Global.DataLogDurationMin[1]);
                                    Global.DataLogEndTime[1] = Global.DataLogEndTime[1].AddSeconds(Global.DataLogDurationSec[1]);
                                }
                            }
                        }
                        else if ((Global.DataLogStartMode[1] == 3) || (Global.DataLogStartMode[1] == 1))
                        {
                            try
                            {
                                // External and alarm starts proceed only while DataLogExtTrigger
                                // is set.
                                if (Global.DataLogExtTrigger[1])
                                {
                                    if (Global.DemoTest == true)
                                    {
                                 
                                        // In demo mode the start follows after delay(1000) without
                                        // checking any condition.
                                        delay(1000);
                                        Global.DataLogWaitStartFlag[1] = false;
                                        Global.ScanPauseFlag[1] = false;

                                        Global.DataLogExtTrigger[1] = false;
                                        Global.DataLogStartTime[1] = System.DateTime.Now;
                                        if (Global.DataLogEndMode[1] == 3)
                                        {
                                            Global.DataLogStartTime[1] = System.DateTime.Now;
                                            Global.DataLogEndTime[1] = Global.DataLogStartTime[1].AddHours(Global.DataLogDurationHour[1]);
                                            Global.DataLogEndTime[1] = Global.DataLogEndTime[1].AddMinutes(Global.DataLogDurationMin[1]);
                                            Global.DataLogEndTime[1] = Global.DataLogEndTime[1].AddSeconds(Global.DataLogDurationSec[1]);
                                        }
                                    }
                                    else 
                                    {
                                        // The instrument is polled through its operation condition
                                        // register. While bit 5 (mask 32) is set, the wait
                                        // continues with a 9 ms sleep; once it is clear, the scan
                                        // starts. A reply of '32' keeps waiting, while '0' or '16'
                                        // starts.
                                        MeasureResult = mbSession[1].Query(":stat:oper:cond?\n");
                                        MeasureResult = MeasureResult.Replace("\r", "");
                                        MeasureResult = MeasureResult.Replace("\n", "");
                                        AlarmRegister = Convert.ToUInt16(MeasureResult, new CultureInfo("en-US"));
                                        if ((AlarmRegister & (1 << 5)) == 0)
                                        {
                                            Global.DataLogWaitStartFlag[1] = false;
                                            Global.ScanPauseFlag[1] = false;

                                            Global.DataLogExtTrigger[1] = false;
                                            Global.DataLogStartTime[1] = System.DateTime.Now;
                                            // As with the scheduled start, a duration end counts
                                            // from the moment the start condition was seen.
                                            if (Global.DataLogEndMode[1] == 3)
                                            {
                                                Global.DataLogStartTime[1] = System.DateTime.Now;
                                                Global.DataLogEndTime[1] = Global.DataLogStartTime[1].AddHours(Global.DataLogDurationHour[1]);
                                                Global.DataLogEndTime[1] = Global.DataLogEndTime[1].AddMinutes(Global.DataLogDurationMin[1]);
                                                Global.DataLogEndTime[1] = Global.DataLogEndTime[1].AddSeconds(Global.DataLogDurationSec[1]);
                                            }
                                        }
                                        else
                                        {
                                            Thread.Sleep(9);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failed query or parse only shows a message. The flags are
                                // untouched, so the next paused pass polls again.
                                switch (Global.Languare)
                                {
                                    case 1://繁體
                                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        break;
                                    case 2://简体
                                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        break;
                                    default://English
                                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        break;

                                }
                                FormTopMostHandler FormTopMost1 = new FormTopMostHandler(FormTopMost);
                                this.Invoke(FormTopMost1, new object[] { true });
                                FormTopMostHandler FormTopMost2 = new FormTopMostHandler(FormTopMost);
                                this.Invoke(FormTopMost2, new object[] { false });
                            }
                        }
                        else
                        {
                            Global.DataLogWaitStartFlag[1] = false;
                        }
                    }
                    #endregion
                }
                #endregion

            }
            #endregion

            #region 掃描執行結束
            
            // When a resource is open, abor and :syst:rem are sent. Any error is ignored so the
            // file and UI cleanup below always runs.
            if (((Global.ResourceName[1] != null) && (Global.ResourceNameOk[1] == true)))
            {
                try
                {
                    mbSession[1].Write("abor\n");
                    mbSession[1].Write(":syst:rem\n");
                }
                catch (Exception)
                {
                }
            }

            // An open save file is closed once. In name mode 0, the file counter advances before
            // UpdateCountFileName2 runs.
            if (Global.OpenFileOkFlag[1])
            {
                Global.OpenFileOkFlag[1] = false;
                Global.SaveFile[1].Close();
                if (Global.SaveFileNameMode[1] == 0)
                {
                    Global.SaveFileCount[1]++;
                    UpdateCountFileNameHandler UpdateCountFileName1 = new UpdateCountFileNameHandler(UpdateCountFileName2);
                    this.Invoke(UpdateCountFileName1, new object[] { true });
                }
            }

            // All run flags end cleared, including ScanWaitStopFlag, whichever path ended the
            // loop.
            Global.ScanStartFlag[1] = false;
            Global.ScanPauseFlag[1] = false;
            Global.ScanWaitStopFlag[1] = false;
           
            // Both stopwatches stop; stop2Watch1 resumes without a reset in the next session.
            Global.stop2Watch.Stop();
            Global.stop2Watch1.Stop();


            // The stop-reason message is shown only when ConnectNumber is 1. Modes 0 and 6 show
            // none, and mode 1 is never set in this method.
            if (Global.ConnectNumber == 1)
            {
                switch (Global.ScanStopMode[1])
                {
                    case 1:
                        switch (Global.Languare)
                        {
                            case 1://繁體
                                MessageBox.Show("手動停止", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            case 2://简体
                                MessageBox.Show("手动停止", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            default://English
                                MessageBox.Show("Manual Stop", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                        }
                        break;
                    case 2:
                        switch (Global.Languare)
                        {
                            case 1://繁體
                                MessageBox.Show("次數停止", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            case 2://简体
                                MessageBox.Show("次数停止", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            default://English
                                MessageBox.Show("Sweep Stop", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                        }
                        break;
                    case 3:
                        switch (Global.Languare)
                        {
                            case 1://繁體
                                MessageBox.Show("指定時間停止", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            case 2://简体
                                MessageBox.Show("指定时间停止", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            default://English
                                MessageBox.Show("At Time Stop", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                        }
                        break;
                    case 4:
                        switch (Global.Languare)
                        {
                            case 1://繁體
                                MessageBox.Show("持續時間停止", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            case 2://简体
                                MessageBox.Show("持续时间停止", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            default://English
                                MessageBox.Show("Duration Stop", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                        }
                        break;
                    case 5:
                        switch (Global.Languare)
                        {
                            case 1://繁體
                                MessageBox.Show("報警時停止", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            case 2://简体
                                MessageBox.Show("报警时停止", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            default://English
                                MessageBox.Show("Alarm Stop", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                        }
                        break;

                    // Error stops (mode 6) get no closing message here.
                    case 6://損壞停止
                        break;
                }

                //至此掃描才真正結束
                FormTopMostHandler FormTopMost1 = new FormTopMostHandler(FormTopMost);
                this.Invoke(FormTopMost1, new object[] { true });
                FormTopMostHandler FormTopMost2 = new FormTopMostHandler(FormTopMost);
                this.Invoke(FormTopMost2, new object[] { false });
            }
            // The tools disabled at the start are enabled again however the loop ended.
            UpdateGroupBoxHandler UpdateGraphicTool3 = new UpdateGroupBoxHandler(GraphViewToolEnable2);
            this.Invoke(UpdateGraphicTool3, new object[] { true });
            UpdateGroupBoxHandler UpdateHistogramTool3 = new UpdateGroupBoxHandler(HistogramViewToolEnable2);
            this.Invoke(UpdateHistogramTool3, new object[] { true });
            UpdateGroupBoxHandler UpdateLoadLogFileTool3 = new UpdateGroupBoxHandler(LoadLogFileToolEnable2);
            this.Invoke(UpdateLoadLogFileTool3, new object[] { true });
            SlotDataGridViewEnableHandler UpdateSlotDataGridView3 = new SlotDataGridViewEnableHandler(SlotDataGridViewEnable2);
            this.Invoke(UpdateSlotDataGridView3, new object[] { true });

            Global.FileExportChannelisChangeFlag[1] = false;
            #endregion
        }
    }
}
