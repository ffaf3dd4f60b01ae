/*
 * Runs one instrument job, resource index 3, on a worker thread, from setup through acquisition to
 * shutdown, and reaches controls only through this.Invoke. It resets the Global buffers and
 * counters for that index, then sends the interval, clock, trigger source and trigger count
 * commands over the VISA session. It then loops while ScanStartFlag is set, either waiting for a
 * delayed start or polling for whole sweeps. Each sweep, from the instrument or from random demo
 * values, is parsed into MeasureTable rows, per-channel statistics, alarm counters and the graph
 * ring buffers, and then saved. Stop conditions clear ScanStartFlag and set ScanStopMode, and
 * cleanup aborts triggering, closes the file and restores the controls.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Threading;
using NationalInstruments.VisaNS;
using Microsoft.Win32;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Globalization;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns to its caller only after acquisition has stopped and cleanup is done. Every
        /// control change goes through this.Invoke, which waits for the UI thread to run the
        /// delegate before the next statement. As a result, rows and buffers handed to UI handlers
        /// are not changed until those handlers have returned. All shared state lives in Global and
        /// in form fields indexed by ResourceNumber.
        /// </summary>
        private void StartJob4(object isthread)
        {
            // Index shared by every per-resource array this job touches: mbSession, MeasureTable,
            // ScanDataTable, the display timers, the buffer pointers and all Global flags.
            // Changing it makes the job drive another resource's session and overwrite that
            // resource's tables and flags.
            const int ResourceNumber = 3;

            // Scratch strings reused across the whole method. sTemp and sTemp1 hold raw query
            // replies and strCommand the time and R? requests. sTemp2 holds short commands and the
            // status reply while waiting for a trigger. sbuff holds the block of readings returned
            // for a read request.
            string sTemp = null;
            string sTemp1 = null;
            string strCommand = null;
            string sTemp2 = null;
            string sbuff = null;

            // Per-reading parse results. They are set field by field as a reply is scanned, and a
            // field that isn't found keeps the value from the previous reading. They therefore
            // carry state from one reading to the next rather than starting empty each time.
            string s_value = null;
            string s_unit = null;
            string s_jj = null;
            // Numeric reading of the channel being handled, which the statistics and alarm checks
            // compare against. Before acquisition it briefly holds the scan interval in seconds,
            // and in the demo waits it holds elapsed milliseconds.
            double d_value = 0;
            string s_relTime = null;
            string s_Year = null;
            string s_Month = null;
            string s_Day = null;
            string s_Hour = null;

            string s_Minute = null;
            string s_msecond = null;
            string s_cardNum = null;
            string s_alarm = null;
            // Readings still in the instrument buffer as far as this method knows. It is set from
            // the point-count query, or to one sweep's worth in demo mode, and reduced by
            // ScanChannelTotalCount for each sweep consumed. The read loop repeats while it still
            // covers a whole sweep.
            long ScanReadCount = 0;
            // Whole sweeps in the last point-count reply, which is ScanReadCount divided by the
            // channel count with the remainder dropped. For example, 23 readings on 7 channels
            // give 3, and the 2 leftover readings are fetched on a later poll.
            long i = 0;
            // Parse cursors into sbuff: nLength is the start of the next field and nFind the comma
            // that ends it. They are reset once per reply, not once per sweep, because all
            // requested sweeps arrive back to back in one string.
            int nLength = 0;
            int nFind = 0;
            // Cursors inside a single value field, used to split the number from its unit at the
            // first space.
            int nLength1 = 0;
            int nFind1 = 0;
            // Reused index holding the slot-relative channel number, which is the card number
            // minus 101, 201, 301 or 401. It picks the slot parameter entry for the alarm checks
            // and for the unit formatting.
            int k = 0;
            // Operation-condition register value read while waiting for an external or alarm
            // trigger; only its WaitTrigger bit is tested.
            ushort statusByte;
            // Set when a parsed card number doesn't match the channel expected at that position in
            // the sweep. Nothing in this method clears it again, and once it is set the read pass
            // breaks out of the main loop.
            bool SCPICommandParserErrorFlag = false;
            // The reading converted back to double, and its text with unit appended. That text
            // fills the display row and is stored on the channel as ValueStrUnit.
            double mathValue = 0;
            string MathValueString = null;

            // 建立符合目前語系需求的 CultureInfo
            CultureInfo ustd = CultureInfo.InvariantCulture;  // 沒事別用 Chinese (Taiwan) 地區！

            // The GUID's hash seeds the demo generator, so the simulated values don't follow the
            // clock-based default seed and are unlikely to repeat between runs.
            Guid id = System.Guid.NewGuid();   //以GUID作亂數之種子
            Random rnd = new Random(id.GetHashCode());

            // Set by the setup step when the chosen start mode needs the instrument armed at once.
            // It is checked and cleared after the trigger count is sent, and init is written at
            // that point.
            bool ExtTriggerFlag = false;

            int j = 0;
            // A private en-US culture with 24-hour time patterns is installed on this thread.
            // Calls that pass no culture, such as the demo relative-time ToString, then use a dot
            // as decimal separator. The en-US parses later in the method expect exactly that, so
            // 2.5 becomes "2.5" and parses back to 2.5.
            CultureInfo sqy = new CultureInfo("en-US");
            sqy.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
            sqy.DateTimeFormat.ShortTimePattern = "HH:mm:ss";
            sqy.DateTimeFormat.LongTimePattern = "HH:mm:ss.fff";
            sqy.DateTimeFormat.Calendar = (System.Globalization.Calendar)new GregorianCalendar();

            System.Threading.Thread.CurrentThread.CurrentCulture = sqy;
            System.Threading.Thread.CurrentThread.CurrentUICulture = sqy;

            Global.DataLogViewDisplayFlag[ResourceNumber] = false;

            // Copies DataLogOnceFileMaxNumber into FileExportFileMaxNumberSave at the start of
            // each run. Later edits to the source value don't reach the copy until the next run
            // takes it again.
            Global.FileExportFileMaxNumberSave[ResourceNumber] = Global.DataLogOnceFileMaxNumber[ResourceNumber];

            // Becomes true when the first channel is written and is never reset in this method.
            // After the first reading, the display, graph and histogram refreshes therefore depend
            // only on their timers.
            bool DataChangedFlag = false;

            // A default DateTime is the earliest representable value. Using it as the three
            // "before" times makes the first elapsed-time checks pass at once, so the first
            // refreshes happen on the first pass with data.
            System.DateTime dtime = new System.DateTime();
            // Two scratch rows built from the tables' schemas but never attached to them.
            // MeasureRow goes into MeasureTable through its ItemArray, which creates a new row
            // each time, so the same object can be refilled for every channel. MeasureRow1 goes to
            // the grid handler, which has returned inside Invoke before the row is refilled.
            DataRow MeasureRow, MeasureRow1;
            MeasureRow = MeasureTable[ResourceNumber].NewRow();
            MeasureRow1 = ScanDataTable[ResourceNumber].NewRow();

            // Demo counters and the stop reason start from zero each run. ScanStopMode keeps
            // whatever a stop path assigns later, and the end of the method reads it to choose the
            // information message.
            Global.DemoTestCount[ResourceNumber] = 0;
            Global.DemoRelTimeValue[ResourceNumber] = 0;
            Global.ScanStopMode[ResourceNumber] = 0;

            // VISA error counters for this resource restart at zero for each run.
            Global.VisaTimeoutErrorCount[ResourceNumber] = 0;
            Global.VisaOtherErrorCount[ResourceNumber] = 0;

            //更新有背景掃描通道之勾選方塊表格
            ScanChannelEnableListHandle4();

            //啟用/關閉 通道規劃表格中之輸入方塊
            SlotDataGridViewEnableHandler mSlotDataGridViewEnableHandler = new SlotDataGridViewEnableHandler(SlotDataGridViewEnable4);
            // Locks the channel setup grid for the whole run. The same handler object is invoked
            // again with true once the loop has ended, to unlock it.
            this.Invoke(mSlotDataGridViewEnableHandler, new object[] { false });  //disable

            //清除圖型顯示工具之啟用勾選方塊
            UpdateGroupBoxHandler mGraphViewToolClearHandler = new UpdateGroupBoxHandler(GraphViewToolClear4);
            // Clears and then disables the trend-graph tool check boxes; the handlers created here
            // are reused at the end to enable them again.
            this.Invoke(mGraphViewToolClearHandler, new object[] { true });  //clear

            //關閉圖型顯示工具之啟用勾選方塊
            UpdateGroupBoxHandler mGraphViewToolEnableHandler = new UpdateGroupBoxHandler(GraphViewToolEnable4);
            this.Invoke(mGraphViewToolEnableHandler, new object[] { false });  //disable

            //清除分佈圖顯示之啟用勾選方塊
            UpdateGroupBoxHandler mHistogramViewToolClearHandler = new UpdateGroupBoxHandler(HistogramViewToolClear4);
            // Histogram tool check boxes get the same clear-then-disable treatment as the trend
            // tools.
            this.Invoke(mHistogramViewToolClearHandler, new object[] { true });  //clear

            //關閉分佈圖顯示之啟用勾選方塊
            UpdateGroupBoxHandler mHistogramViewToolEnableHandler = new UpdateGroupBoxHandler(HistogramViewToolEnable4);
            this.Invoke(mHistogramViewToolEnableHandler, new object[] { false });  //disable

            //關閉讀取記錄檔工具之啟用勾選方塊
            UpdateGroupBoxHandler mLoadLogFileToolEnableHandler = new UpdateGroupBoxHandler(LoadLogFileToolEnable4);
            // Log-file loading stays unavailable while this job acquires data.
            this.Invoke(mLoadLogFileToolEnableHandler, new object[] { false });  //disable

            //清除數據顯示圖形 執行緒
            ClearGraphicDataHandler mClearGraphicDataHandler = new ClearGraphicDataHandler(ClearGraphicData4);
            // Empties the trend and histogram displays before the buffers behind them are
            // reallocated below. The 0 argument is passed straight through to the handlers.
            this.Invoke(mClearGraphicDataHandler, new object[] { 0 });

            //清除歷史分佈圖 執行緒
            ClearHistogramDataHandler mClearHistogramDataHandler = new ClearHistogramDataHandler(ClearHistogramData4);
            this.Invoke(mClearHistogramDataHandler, new object[] { 0 });

            // Display ring pointers: InPtr is the slot the next sweep goes to, and OutPtr is the
            // oldest slot still valid. Equal pointers with ReStartFlag true mean the ring is
            // empty. The first completed sweep clears the flag, so later equality means the ring
            // has filled.
            Global.GraphDisplayBuffer_InPtr[ResourceNumber] = 0;
            Global.GraphDisplayBuffer_OutPtr[ResourceNumber] = 0;
            Global.GraphDisplayBufferReStartFlag[ResourceNumber] = true;

            // Fresh arrays are created for each run, sized by the current channel count and
            // display buffer size, and earlier values are dropped with the old arrays.
            // GraphBufferValue4 and HistogramBufferArray4 are indexed [channel, slot], and
            // GraphBufferTime4 holds one timestamp per slot.
            Global.GraphBufferTime4 = new System.DateTime[Global.GraphDisplayBufferSize[ResourceNumber]];
            Global.GraphBufferValue4 = new double[Global.ScanChannelTotalCount[ResourceNumber], Global.GraphDisplayBufferSize[ResourceNumber]];
            Global.HistogramBufferArray4 = new double[Global.ScanChannelTotalCount[ResourceNumber], Global.GraphDisplayBufferSize[ResourceNumber]];

            // The sweep buffer given to UpdateGraphicData4 uses the opposite layout, [sweep slot,
            // channel]. It comes with one relative-time entry per slot in
            // GraphDataBufferArrayTimeSpan4 and a one-sweep scratch row in
            // GraphDataBufferArrayBuffer4.
            GraphDataBufferArray4 = new double[GraphDataBufferArraySize, Global.ScanChannelTotalCount[ResourceNumber]];
            GraphDataBufferArrayBuffer4 = new double[Global.ScanChannelTotalCount[ResourceNumber]];
            GraphDataBufferArrayTimeSpan4 = new double[GraphDataBufferArraySize];

            // Sweep buffer pointer and the running sweep count passed to the graph update. Later
            // the pointer wraps at GraphDataBufferArraySize, while the count only grows.
            GraphDataBufferArray_InPtr[ResourceNumber] = 0;
            GraphDataBufferArray_OutPtr[ResourceNumber] = 0;
            GraphDataBufferCount[ResourceNumber] = 0;
            ScanReadCount = 0;
            // ReadScanCountMax follows the largest point count seen during the run and
            // ReadScanCountSave the latest one.
            ReadScanCountMax[ResourceNumber] = 0;
            ReadScanCountSave[ResourceNumber] = 0;
            // Makes the first acquisition pass record the scan start time before any data, in demo
            // and hardware modes alike.
            Global.ScanStartTimeReadFlag[ResourceNumber] = true;
            Global.ScanBreakFlag[ResourceNumber] = false;
            // ScanReadTotalCount counts readings and ScanSweepTotalCount counts sweeps. The sweep
            // total drives the first-sweep branches, which test for 1, and the ScanCount end
            // condition.
            Global.ScanReadTotalCount[ResourceNumber] = 0;
            Global.ScanSweepTotalCount[ResourceNumber] = 0;

            Global.SaveFileChangePageCount[ResourceNumber] = 0;

            // ScanReadErrorTotalCount counts VISA failures during acquisition and is compared with
            // ScanReadErrorTotalCountValue before a failure stops the run. Only this reset at the
            // start clears it.
            Global.ScanReadErrorFlag[ResourceNumber] = false;
            Global.ScanReadErrorTotalCount[ResourceNumber] = 0;

            // Refresh throttles in milliseconds: the grid refreshes at most every 100 ms, and the
            // trend chart and histogram at most every 500 ms. Each is measured from its own
            // before-time field.
            DataDisplayInterval[ResourceNumber] = 100;  //ms
            TrendChartDisplayInterval[ResourceNumber] = 500;  //ms
            HistogramDisplayInterval[ResourceNumber] = 500;  //ms

            DataDisplayBeforeTime[ResourceNumber] = dtime;
            TrendChartDisplayBeforeTime[ResourceNumber] = dtime;
            HistogramDisplayBeforeTime[ResourceNumber] = dtime;

            // Starting point for the 500 ms monitor-channel polling, which runs both while
            // acquiring and while waiting for a delayed start.
            Global.ScanMonitorTime4 = System.DateTime.Now;

            // Hardware only: locks the front panel, then reads the operation condition and event
            // registers. In SCPI, reading an event register also clears it. Int32.Parse throws on
            // a non-numeric reply, which sends control to the catch.
            if (Global.DemoTest == false)
            {
                try
                {
                    // The lockout set here is lifted at cleanup, where the remote command without
                    // lockout is sent.
                    mbSession[ResourceNumber].Write(":syst:rwl\n");// 設定 8651系統為 remote with lock-out (Local鎖死)
                    Thread.Sleep(1);

                    sTemp = mbSession[ResourceNumber].Query(":stat:oper:cond?\n");
                    // The same two registers are read again after setup, with the same error
                    // handling.
                    sTemp1 = mbSession[ResourceNumber].Query(":stat:oper?\n");

                    int bits1 = Int32.Parse(sTemp);
                    int bits2 = Int32.Parse(sTemp1);
                }
                catch (System.Exception)
                {
                    // A failure here clears ScanStartFlag and sets the error stop mode, so the
                    // main loop is skipped and the method goes to cleanup. The setup block below
                    // still runs first and may fail as well.
                    Global.ScanStartFlag[ResourceNumber] = false;
                    Global.ScanPauseFlag[ResourceNumber] = false;
                    Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Error;
                }
            }

            //開始之初始化工作
            try
            {
                // Start followed by Restart leaves stop4Watch reset to zero and running from this
                // point. stop4Watch1 is started only if stopped and is never reset here. Together
                // with the Stop at the end of the method, its elapsed time therefore adds up
                // across runs.
                Global.stop4Watch.Start();
                Global.stop4Watch.Restart();

                // A running stop4Watch1 is left alone, so its total is not interrupted.
                if (Global.stop4Watch1.IsRunning == false)
                {
                    Global.stop4Watch1.Start();
                }

                // A delayed start parks the loop in its waiting branch: while ScanPauseFlag is
                // true, each pass checks the start condition instead of reading data.
                if (Global.DataLogWaitStartFlag[ResourceNumber] == true)
                {
                    Global.ScanPauseFlag[ResourceNumber] = true;  //記錄器等待中狀態
                }
                else
                {
                    Global.ScanPauseFlag[ResourceNumber] = false;
                }

                Global.ScanStopFlag[ResourceNumber] = false;

                // Hardware setup is written in this order: scan interval, optional clock sync,
                // trigger source, trigger count, and finally init for the modes that start at
                // once.
                if (Global.DemoTest == false)
                {
                    // =======================================
                    //設定掃描間隔 ms
                    // =======================================
                    d_value = (Global.ScanInterval[ResourceNumber]) / 1000.0;
                    // ScanInterval is held in milliseconds and sent in seconds with three
                    // decimals, so 1500 ms becomes ":trig:tim 1.500". The explicit en-US format
                    // keeps the dot whatever culture is in force.
                    sTemp = ":trig:tim " + d_value.ToString("#######0.000", new CultureInfo("en-US")) + "\n"; //--Interval of distance scan in seconds. (0.01 to 99999.99)
                    mbSession[ResourceNumber].Write(sTemp);

                    // =======================================
                    if (Global.ScanStartModeFlag == 0)
                    {
                        while (Global.ScanStartAllFlag == false) ;

                        // Reached only after the preceding spin ends, which needs ScanStartAllFlag
                        // to be set elsewhere; the spin neither sleeps nor times out. The PC clock
                        // is then captured once, and both the time and date commands are built
                        // from that single captured value.
                        Global.CurrentTime[ResourceNumber] = System.DateTime.Now;

                        sTemp = null;
                        // Fields are sent as plain integers without padding, so 9:05:07.250 gives
                        // ":syst:time 9,5,7.250".
                        sTemp = ":syst:time " + Global.CurrentTime[ResourceNumber].Hour.ToString() + "," + Global.CurrentTime[ResourceNumber].Minute.ToString() + "," + Global.CurrentTime[ResourceNumber].Second.ToString() + "." + Global.CurrentTime[ResourceNumber].Millisecond.ToString() + "\n";
                        mbSession[ResourceNumber].Write(sTemp);

                        sTemp = null;
                        // The date uses the same comma-separated, unpadded pattern as year, month,
                        // day.
                        sTemp = ":syst:date " + Global.CurrentTime[ResourceNumber].Year.ToString() + "," + Global.CurrentTime[ResourceNumber].Month.ToString() + "," + Global.CurrentTime[ResourceNumber].Day.ToString() + "\n";
                        mbSession[ResourceNumber].Write(sTemp);
                    }

                    // =======================================
                    if ((Global.DataLogStartMode[ResourceNumber] == (int)DataLogStartModeProperty.External) && (Global.DataLogExtTrigger[ResourceNumber] == true))
                    {
                        // The external input becomes the trigger source only when
                        // DataLogExtTrigger is also set. ExtTriggerFlag makes the method send init
                        // once the count has been sent. If the run was set to wait, the paused
                        // branch then polls the status register until the trigger has arrived.
                        mbSession[ResourceNumber].Write(":trig:sour ext\n");  //--External
                        Thread.Sleep(1);
                        ExtTriggerFlag = true;
                    }
                    else if (Global.DataLogStartMode[ResourceNumber] == (int)DataLogStartModeProperty.Alarm)
                    {
                        // DataLogAlarmMode is zero-based and the source suffix one-based, so mode
                        // 1 sends ":trig:sour alar2". The instrument is armed the same way as for
                        // an external start.
                        sTemp2 = ":trig:sour alar" + (Global.DataLogAlarmMode[ResourceNumber] + 1).ToString() + "\n";
                        mbSession[ResourceNumber].Write(sTemp2);
                        Thread.Sleep(1);
                        ExtTriggerFlag = true;
                    }
                    else
                    {
                        // The timer source covers every other start mode, including External when
                        // DataLogExtTrigger is false. Only Now arms the instrument here; a timed
                        // start gets its init later from the waiting branch.
                        mbSession[ResourceNumber].Write(":trig:sour tim\n");
                        Thread.Sleep(1);

                        if (Global.DataLogStartMode[ResourceNumber] == (int)DataLogStartModeProperty.Now)
                        {
                            ExtTriggerFlag = true;

                            // Now start: the start time is the moment of setup, and init goes out
                            // after the trigger count.
                            Global.DataLogStartTime[ResourceNumber] = System.DateTime.Now;
                        }
                        else
                        {
                            // Timed start: the picker value becomes the moment the waiting branch
                            // compares the clock against.
                            Global.DataLogStartTime[ResourceNumber] = ScanStart4DateTimePicker.Value;
                        }

                        // Cleared so the waiting branch doesn't treat a timer start as a pending
                        // external trigger.
                        Global.DataLogExtTrigger[ResourceNumber] = false;
                    }

                    if (Global.DataLogEndMode[ResourceNumber] == (int)DataLogEndModeProperty.Manual)
                    {
                        // Manual end: triggers repeat without limit until the run is stopped from
                        // outside. Only AtTime and Duration also need an end time, which the loop
                        // checks after each pass.
                        sTemp2 = ":trig:coun inf\n";  //發出無限循環trigger訊號
                        mbSession[ResourceNumber].Write(sTemp2);
                    }
                    else if (Global.DataLogEndMode[ResourceNumber] == (int)DataLogEndModeProperty.ScanCount)
                    {
                        // ScanCount end: the instrument stops after ScanLoopCount triggers,
                        // formatted as a whole number, so 100 gives ":trig:coun 100". The loop
                        // also stops the run once ScanSweepTotalCount reaches that count.
                        sTemp2 = ":trig:coun " + Global.ScanLoopCount[ResourceNumber].ToString("#####0", new CultureInfo("en-US")) + "\n";  //發出多少次數的trigger訊號
                        mbSession[ResourceNumber].Write(sTemp2);
                    }
                    else if (Global.DataLogEndMode[ResourceNumber] == (int)DataLogEndModeProperty.AtTime)
                    {
                        sTemp2 = ":trig:coun inf\n";  //發出無限循環trigger訊號
                        mbSession[ResourceNumber].Write(sTemp2);

                        // AtTime end: the instrument runs without a limit, and the loop ends the
                        // run once the clock passes the end picker's value.
                        Global.DataLogEndTime[ResourceNumber] = ScanEnd4DateTimePicker.Value;
                    }
                    else if (Global.DataLogEndMode[ResourceNumber] == (int)DataLogEndModeProperty.Duration)
                    {
                        sTemp2 = ":trig:coun inf\n";  //發出無限循環trigger訊號
                        mbSession[ResourceNumber].Write(sTemp2);

                        // Duration end is start plus hours plus minutes plus seconds, so a
                        // 10:00:00 start with 1 h 30 min 15 s gives 11:30:15. For delayed starts
                        // it is computed again from the actual start when the wait ends.
                        Global.DataLogEndTime[ResourceNumber] = Global.DataLogStartTime[ResourceNumber].AddHours(Global.DataLogDurationHour[ResourceNumber]);
                        Global.DataLogEndTime[ResourceNumber] = Global.DataLogEndTime[ResourceNumber].AddMinutes(Global.DataLogDurationMin[ResourceNumber]);
                        Global.DataLogEndTime[ResourceNumber] = Global.DataLogEndTime[ResourceNumber].AddSeconds(Global.DataLogDurationSec[ResourceNumber]);
                    }
                    else
                    {
                        // Any other end mode falls back to a counted trigger run, the same as
                        // ScanCount.
                        sTemp2 = ":trig:coun " + Global.ScanLoopCount[ResourceNumber].ToString("#####0", new CultureInfo("en-US")) + "\n";  //發出多少次數的trigger訊號
                        mbSession[ResourceNumber].Write(sTemp2);
                    }

                    // Sending init last means the interval, source and count are already in place
                    // when the trigger system is armed.
                    if (ExtTriggerFlag == true)
                    {
                        ExtTriggerFlag = false;
                        Thread.Sleep(1);
                        // Only Now, External-with-trigger and Alarm starts reach this point with
                        // the flag set; timed starts are armed later.
                        mbSession[ResourceNumber].Write("init\n");
                    }
                }
                else
                {
                    // Demo mode keeps the same start and end bookkeeping without instrument
                    // commands. External and Alarm starts leave the start time unset here, and it
                    // is set when the simulated trigger fires.
                    if ((Global.DataLogStartMode[ResourceNumber] == (int)DataLogStartModeProperty.External) && (Global.DataLogExtTrigger[ResourceNumber] == true))
                    {
                    }
                    else if (Global.DataLogStartMode[ResourceNumber] == (int)DataLogStartModeProperty.Alarm)
                    {
                    }
                    else
                    {
                        if (Global.DataLogStartMode[ResourceNumber] == (int)DataLogStartModeProperty.Now)
                        {
                            // A demo Now start uses the setup moment, and a timed start uses the
                            // picker, just as the hardware path does.
                            Global.DataLogStartTime[ResourceNumber] = System.DateTime.Now;
                        }
                        else
                        {
                            Global.DataLogStartTime[ResourceNumber] = ScanStart4DateTimePicker.Value;
                        }

                        Global.DataLogExtTrigger[ResourceNumber] = false;
                    }

                    if (Global.DataLogEndMode[ResourceNumber] == (int)DataLogEndModeProperty.Manual)
                    {
                    }
                    else if (Global.DataLogEndMode[ResourceNumber] == (int)DataLogEndModeProperty.ScanCount)
                    {
                    }
                    else if (Global.DataLogEndMode[ResourceNumber] == (int)DataLogEndModeProperty.AtTime)
                    {
                        // The AtTime end time also comes from the end picker in demo mode.
                        Global.DataLogEndTime[ResourceNumber] = ScanEnd4DateTimePicker.Value;
                    }
                    else if (Global.DataLogEndMode[ResourceNumber] == (int)DataLogEndModeProperty.Duration)
                    {
                        // Duration end is computed from the start time exactly as on the hardware
                        // path.
                        Global.DataLogEndTime[ResourceNumber] = Global.DataLogStartTime[ResourceNumber].AddHours(Global.DataLogDurationHour[ResourceNumber]);
                        Global.DataLogEndTime[ResourceNumber] = Global.DataLogEndTime[ResourceNumber].AddMinutes(Global.DataLogDurationMin[ResourceNumber]);
                        Global.DataLogEndTime[ResourceNumber] = Global.DataLogEndTime[ResourceNumber].AddSeconds(Global.DataLogDurationSec[ResourceNumber]);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any setup failure is reported straight from this thread, and then FormTopMost is
                // invoked with true and then false. The same pattern follows most messages below.
                // The run is then marked stopped with the error mode, so the main loop is skipped.
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                FormTopMostHandler mFormTopMost = new FormTopMostHandler(FormTopMost);
                this.Invoke(mFormTopMost, new object[] { true });
                this.Invoke(mFormTopMost, new object[] { false });
                Global.ScanStartFlag[ResourceNumber] = false;
                Global.ScanPauseFlag[ResourceNumber] = false;
                Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Error;
            }

            if (Global.DemoTest == false)
            {
                try
                {
                    // Second status read after setup, with the same handling as the first: a bad
                    // reply or I/O error stops the run before any data is read.
                    sTemp = mbSession[ResourceNumber].Query(":stat:oper:cond?\n");
                    sTemp1 = mbSession[ResourceNumber].Query(":stat:oper?\n");

                    int bits1 = Int32.Parse(sTemp);
                    int bits2 = Int32.Parse(sTemp1);
                }
                catch (System.Exception)
                {
                    // Marking the error here makes the main loop condition false from the start.
                    Global.ScanStartFlag[ResourceNumber] = false;
                    Global.ScanPauseFlag[ResourceNumber] = false;
                    Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Error;
                }
            }

            // Main loop: runs while ScanStartFlag is set and no wait-stop has been requested. Both
            // flags can change from other threads or from stop conditions inside the loop. Each
            // pass finishes its current work before the condition is tested again.
            while (Global.ScanStartFlag[ResourceNumber] && (Global.ScanWaitStopFlag[ResourceNumber] == false))
            {
                // ScanPauseFlag false selects the acquisition branch, and true selects the waiting
                // branch at the bottom, used until a delayed start fires.
                if (Global.ScanPauseFlag[ResourceNumber] == false)
                {
                    // Acquisition needs a named resource that opened successfully, unless demo
                    // mode is on; otherwise the user is asked to connect and the run stops.
                    if ((Global.ResourceName[ResourceNumber] != null && Global.ResourceNameOk[ResourceNumber]) || Global.DemoTest)
                    {
                        try
                        {
                            // Demo mode always reports exactly one sweep after its pacing step.
                            // The read loop below therefore runs once per pass and leaves
                            // ScanReadCount at zero.
                            if (Global.DemoTest == true)
                            {
                                // First demo pass: the PC clock becomes the scan start time and
                                // the graph's X axis is relabelled on the UI thread. No wait
                                // happens on this pass, so the first demo sweep is produced at
                                // once.
                                if (Global.ScanStartTimeReadFlag[ResourceNumber])
                                {
                                    Global.ScanStartTimeReadFlag[ResourceNumber] = false;
                                    Global.ScanStartTime[ResourceNumber] = DateTime.Now;
                                    this.Invoke((MethodInvoker)delegate
                                    {
                                        waveformGraph4.XAxes[0].MajorDivisions.LabelFormat = new FormatString(FormatStringMode.DateTime, "hh\\:mm\\:ss");
                                        waveformGraph4.XAxes[0].Caption = "Start Time : " + Global.ScanStartTime[ResourceNumber].ToString(DateTimeFormat2, new CultureInfo("en-US"));
                                    });
                                }
                                else
                                {
                                    // Later demo passes wait until the larger of ScanInterval and
                                    // DemoSweepInterval has passed since the previous read,
                                    // sleeping 1 ms between checks. For example, 1000 ms and 200
                                    // ms wait just over 1000 ms.
                                    if (Global.ScanInterval[ResourceNumber] > Global.DemoSweepInterval[ResourceNumber])
                                    {
                                        while (true)
                                        {
                                            d_value = (DateTime.Now - ReadDataLastTime[ResourceNumber]).TotalMilliseconds;
                                            if (d_value > Global.ScanInterval[ResourceNumber])
                                            {
                                                break;
                                            }

                                            Thread.Sleep(1);
                                            Application.DoEvents();
                                        }
                                    }
                                    else
                                    {
                                        // Same wait, used when the demo sweep interval is the
                                        // larger of the two.
                                        while (true)
                                        {
                                            d_value = (DateTime.Now - ReadDataLastTime[ResourceNumber]).TotalMilliseconds;
                                            if (d_value > Global.DemoSweepInterval[ResourceNumber])
                                            {
                                                break;
                                            }

                                            Thread.Sleep(1);
                                            Application.DoEvents();
                                        }
                                    }
                                }

                                //---------測試用-----------
                                ScanReadCount = Global.ScanChannelTotalCount[ResourceNumber];
                            }
                            else
                            {
                                // Hardware polling interval: the thread sleeps
                                // ScanDataReadInterval ms before each round of queries.
                                Thread.Sleep(Global.ScanDataReadInterval[ResourceNumber]);

                                //====================================================================
                                //讀取時間值
                                //====================================================================
                                if (Global.ScanStartTimeReadFlag[ResourceNumber])
                                {
                                    // StartDebugStepFlag records how far start-time handling got:
                                    // 1 before the query, 2 after parsing, 3 afterwards. The
                                    // English message of the general exception handler shows this
                                    // number.
                                    Global.StartDebugStepFlag[ResourceNumber] = 1;

                                    Global.ScanStartTimeReadFlag[ResourceNumber] = false;

                                    //取得啟始時間
                                    strCommand = "syst:time:scan?\n";
                                    // Reads the instrument's scan start time, strips CR and LF,
                                    // and parses it exactly with DateTimeFormat4 in the invariant
                                    // culture. A reply in any other layout throws FormatException,
                                    // which ends the run through the conversion error handler.
                                    // Sweep timestamps are later computed as this time plus each
                                    // sweep's relative seconds.
                                    sTemp = mbSession[ResourceNumber].Query(strCommand);
                                    sTemp = sTemp.Replace("\r", "");
                                    sTemp = sTemp.Replace("\n", "");
                                    Global.ScanStartTimeString[ResourceNumber] = sTemp;
                                    Global.ScanStartTime[ResourceNumber] = DateTime.ParseExact(sTemp, DateTimeFormat4, ustd);

                                    Global.StartDebugStepFlag[ResourceNumber] = 2;

                                    // Axis labels change on the UI thread; the caption shows the
                                    // start time in DateTimeFormat2.
                                    this.Invoke((MethodInvoker)delegate
                                    {
                                        waveformGraph4.XAxes[0].MajorDivisions.LabelFormat = new FormatString(FormatStringMode.DateTime, "hh\\:mm\\:ss");
                                        waveformGraph4.XAxes[0].Caption = "Start Time : " + Global.ScanStartTime[ResourceNumber].ToString(DateTimeFormat2, new CultureInfo("en-US"));
                                    });
                                }

                                // From here on a failure shows step 3 in the English error
                                // message.
                                Global.StartDebugStepFlag[ResourceNumber] = 3;

                                // Pushes a changed monitor channel to the instrument: 0 turns
                                // monitoring off, and any other value selects the channel and
                                // turns monitoring on, but only while monitoring is enabled. The
                                // saved value is updated even when nothing was sent. The command
                                // therefore goes out again only after ScanMonitorChannel changes
                                // once more.
                                if (Global.ScanMonitorChannel[ResourceNumber] != Global.ScanMonitorChannelSave[ResourceNumber])
                                {
                                    //關閉監視通道
                                    if (Global.ScanMonitorChannel[ResourceNumber] == 0)
                                    {
                                        sTemp2 = ":rout:mon:stat off\n";
                                        mbSession[ResourceNumber].Write(sTemp2);
                                    }
                                    else
                                    {
                                        if (Global.ScanMonitorEnableFlag[ResourceNumber])
                                        {
                                            // The channel string is wrapped as "(@...)", the SCPI
                                            // channel-list form, before monitoring is switched on.
                                            sTemp2 = ":rout:mon (@" + Global.ScanMonitorChannelString[ResourceNumber] + ")\n";  //啟始Monitor channel掃描
                                            mbSession[ResourceNumber].Write(sTemp2);

                                            sTemp2 = ":rout:mon:stat on\n";  //啟始Monitor channel掃描
                                            mbSession[ResourceNumber].Write(sTemp2);
                                        }
                                    }

                                    Global.ScanMonitorChannelSave[ResourceNumber] = Global.ScanMonitorChannel[ResourceNumber];
                                }

                                if (Global.ScanMonitorEnableFlag[ResourceNumber])
                                {
                                    // At most every 500 ms the monitor reading is queried and
                                    // stripped of quotes, CR and LF before parsing.
                                    Global.ScanMonitorSpanTime[ResourceNumber] = (DateTime.Now - Global.ScanMonitorTime4).TotalMilliseconds;
                                    if (Global.ScanMonitorSpanTime[ResourceNumber] >= 500)
                                    {
                                        Global.ScanMonitorTime4 = DateTime.Now;

                                        sTemp = mbSession[ResourceNumber].Query("rout:mon:data?\n");
                                        sTemp = sTemp.Replace("\"", "");
                                        sTemp = sTemp.Replace("\r", "");
                                        sTemp = sTemp.Replace("\n", "");

                                        Global.ScanMonitorValueString[ResourceNumber] = sTemp;
                                        // The reading is parsed in en-US; a non-numeric reply
                                        // throws FormatException and stops the run.
                                        // ScanMonitorChangeFlag is cleared after each new value.
                                        Global.ScanMonitorValue[ResourceNumber] = System.Convert.ToDouble(Global.ScanMonitorValueString[ResourceNumber], new CultureInfo("en-US"));

                                        Global.ScanMonitorChangeFlag[ResourceNumber] = false;
                                    }
                                }

                                //====================================================================
                                //讀取掃描結果總數
                                //====================================================================
                                sTemp = mbSession[ResourceNumber].Query("data:poin?\n");
                                sTemp = sTemp.Replace("\r", "");
                                sTemp = sTemp.Replace("\n", "");
                                // Asks how many readings the instrument buffer holds and derives
                                // whole sweeps from that count. For example, 23 readings on 7
                                // channels give i = 3, leaving 2 readings for a later poll. A
                                // non-numeric reply ends the run through the FormatException
                                // handler.
                                ScanReadCount = System.Convert.ToInt64(sTemp, new CultureInfo("en-US"));
                                i = ScanReadCount / Global.ScanChannelTotalCount[ResourceNumber];  //記錄讀取次數
                            }

                            // Latest and peak buffered reading counts seen during this run.
                            ReadScanCountSave[ResourceNumber] = ScanReadCount;
                            if (ReadScanCountSave[ResourceNumber] > ReadScanCountMax[ResourceNumber])
                            {
                                ReadScanCountMax[ResourceNumber] = ReadScanCountSave[ResourceNumber];
                            }

                            // Time base for the DataLogDebug span fields. These record elapsed
                            // milliseconds after the read reply, after each saved sweep, after the
                            // read loop and after the flush.
                            Global.DataLogDebugStartTime[ResourceNumber] = System.DateTime.Now;

                            //at least 1 scan finished
                            if ((ScanReadCount > 0) && (ScanReadCount >= Global.ScanChannelTotalCount[ResourceNumber]))
                            {
                                delay(1);

                                // Processing starts only when at least one whole sweep is
                                // buffered; partial sweeps stay in the instrument.
                                // ReadDataLastTime is the reference for the demo pacing wait on
                                // the next pass.
                                ReadDataLastTime[ResourceNumber] = System.DateTime.Now;

                                //====================================================================
                                //Read buffer
                                //====================================================================
                                do
                                {
                                    // Each round of the do-while clears the grid, consumes whole
                                    // sweeps, then refreshes the display. It repeats while
                                    // ScanReadCount still covers a full sweep. The hardware branch
                                    // consumes all i sweeps of one reply, so 23 − 3 × 7 = 2
                                    // readings remain and one round is enough.
                                    ClearDataGridViewHandler mClearDataGridView = new ClearDataGridViewHandler(ClearDataGridView4);
                                    this.Invoke(mClearDataGridView, new object[] { true });

                                    if (Global.DemoTest == true)
                                    {
                                        // Totals advance by one sweep before its readings are
                                        // written. During the first sweep ScanSweepTotalCount is
                                        // therefore 1, and the first-sweep branches fire.
                                        Global.ScanSweepTotalCount[ResourceNumber]++;
                                        Global.ScanReadTotalCount[ResourceNumber] = Global.ScanReadTotalCount[ResourceNumber] + Global.ScanChannelTotalCount[ResourceNumber];
                                        ScanReadCount = ScanReadCount - Global.ScanChannelTotalCount[ResourceNumber];

                                        // MeasureTable holds exactly one sweep at a time, because
                                        // it is saved after each sweep.
                                        MeasureTable[ResourceNumber].Clear();

                                        nLength = 0;
                                        nFind = 0;

                                        for (j = 0; j < Global.ScanChannelTotalCount[ResourceNumber]; j++)
                                        {
                                            // A random reading in [0, 1) is used as the value.
                                            d_value = rnd.NextDouble();

                                            s_cardNum = Global.ScanChannelListParameter[ResourceNumber, j].CardNumberStr;
                                            // The value is formatted like an instrument reading,
                                            // so 0.5 becomes "5.00000000E-01", and gets a fixed
                                            // "VDC" unit.
                                            s_jj = d_value.ToString("0.00000000E+00", new CultureInfo("en-US"));
                                            s_unit = "VDC";

                                            // DemoTestCount counts every simulated reading over
                                            // the run.
                                            Global.DemoTestCount[ResourceNumber]++;

                                            if (j == 0)
                                            {
                                                // Simulated relative time grows once per sweep by
                                                // the larger interval in seconds; 2000 ms and 500 ms
                                                // add 2.0. It is set only on the first channel and
                                                // reused for the rest of the sweep.
                                                if (Global.ScanInterval[ResourceNumber] > Global.DemoSweepInterval[ResourceNumber])
                                                {
                                                    Global.DemoRelTimeValue[ResourceNumber] = Global.DemoRelTimeValue[ResourceNumber] + ((Global.ScanInterval[ResourceNumber]) / 1000.0);
                                                }
                                                else
                                                {
                                                    Global.DemoRelTimeValue[ResourceNumber] = Global.DemoRelTimeValue[ResourceNumber] + ((Global.DemoSweepInterval[ResourceNumber]) / 1000.0);
                                                }

                                                // The default ToString uses the en-US thread
                                                // culture, so the later en-US parse reads the value
                                                // back unchanged.
                                                s_relTime = Global.DemoRelTimeValue[ResourceNumber].ToString();
                                            }

                                            // Demo readings always carry alarm status "0", so the
                                            // alarm-hold capture below never fires in demo mode.
                                            s_alarm = "0";

                                            //--Write measurement result to MeasureTable
                                            MeasureRow[0] = s_cardNum;
                                            // Stored row columns are 0 card, 1 value text, 2 unit,
                                            // 3 date, 4 time, 5 relative time and 6 alarm. Demo
                                            // rows use the relative-time layout and leave date and
                                            // time null.
                                            MeasureRow[1] = s_jj;
                                            MeasureRow[2] = s_unit;
                                            MeasureRow[3] = null;
                                            MeasureRow[4] = null;
                                            MeasureRow[5] = s_relTime;
                                            MeasureRow[6] = s_alarm;

                                            //--Write measurement result to GraphDataBufferArray
                                            GraphDataBufferArray4[GraphDataBufferArray_InPtr[ResourceNumber], j] = System.Convert.ToDouble(s_jj, new CultureInfo("en-US"));

                                            // Each value is stored three times: in the sweep
                                            // buffer at row GraphDataBufferArray_InPtr, and in the
                                            // display and histogram rings at slot
                                            // GraphDisplayBuffer_InPtr. All channels of a sweep
                                            // share these positions.
                                            Global.GraphBufferValue4[j, Global.GraphDisplayBuffer_InPtr[ResourceNumber]] = GraphDataBufferArray4[GraphDataBufferArray_InPtr[ResourceNumber], j];
                                            Global.HistogramBufferArray4[j, Global.GraphDisplayBuffer_InPtr[ResourceNumber]] = GraphDataBufferArray4[GraphDataBufferArray_InPtr[ResourceNumber], j];

                                            if (j == 0)
                                            {
                                                // On the first channel, the sweep timestamp is the
                                                // scan start time plus the relative seconds. For
                                                // example, a 10:00:00 start and 2.5 s give
                                                // 10:00:02.5, stored once for the ring slot.
                                                GraphDataBufferArrayTimeSpan4[GraphDataBufferArray_InPtr[ResourceNumber]] = System.Convert.ToDouble(s_relTime, new CultureInfo("en-US"));

                                                Global.ScanSweepDateTime[ResourceNumber] = Global.ScanStartTime[ResourceNumber].Add(System.TimeSpan.FromSeconds(GraphDataBufferArrayTimeSpan4[GraphDataBufferArray_InPtr[ResourceNumber]]));
                                                Global.GraphBufferTime4[Global.GraphDisplayBuffer_InPtr[ResourceNumber]] = Global.ScanSweepDateTime[ResourceNumber];

                                                if (Global.ScanSweepTotalCount[ResourceNumber] == 1)
                                                {
                                                    // Only the first sweep of the run sets
                                                    // ScanFirstSweeptDateTime.
                                                    Global.ScanFirstSweeptDateTime[ResourceNumber] = Global.ScanSweepDateTime[ResourceNumber];
                                                }

                                            }
                                            // The display ring moves on after the sweep's last channel, so every channel of
                                            // the sweep is written to the same slot.
                                            if (j == Global.ScanChannelTotalCount[ResourceNumber] - 1)
                                            {
                                                // Ring advance, traced with size 4. Sweep 1 finds In
                                                // = Out = 0 with ReStartFlag set, clears the flag
                                                // and moves In to 1. Sweeps 2 to 4 move In to 2, 3
                                                // and back to 0. Sweep 5 finds In = Out = 0 with the
                                                // flag cleared, so Out becomes 1, the oldest kept
                                                // slot, and In becomes 1. After that, Out stays one
                                                // ahead of In.
                                                if (Global.GraphDisplayBuffer_InPtr[ResourceNumber] == Global.GraphDisplayBuffer_OutPtr[ResourceNumber])
                                                {
                                                    if (Global.GraphDisplayBufferReStartFlag[ResourceNumber])
                                                    {
                                                        Global.GraphDisplayBufferReStartFlag[ResourceNumber] = false;
                                                    }
                                                    else
                                                    {
                                                        // After the ring has filled once, writing into the
                                                        // oldest slot pushes the oldest pointer one slot
                                                        // forward.
                                                        Global.GraphDisplayBuffer_OutPtr[ResourceNumber] = Global.GraphDisplayBuffer_InPtr[ResourceNumber] + 1;
                                                    }
                                                }

                                                // InPtr wraps to 0 after the last slot.
                                                Global.GraphDisplayBuffer_InPtr[ResourceNumber]++;
                                                if (Global.GraphDisplayBuffer_InPtr[ResourceNumber] >= Global.GraphDisplayBufferSize[ResourceNumber])
                                                {
                                                    Global.GraphDisplayBuffer_InPtr[ResourceNumber] = 0;
                                                }

                                                // Out can reach the buffer size when In was on the
                                                // last slot; In = 3 of 4 gives Out = 4, which wraps
                                                // to 0 here.
                                                if (Global.GraphDisplayBuffer_OutPtr[ResourceNumber] >= Global.GraphDisplayBufferSize[ResourceNumber])
                                                {
                                                    Global.GraphDisplayBuffer_OutPtr[ResourceNumber] = 0;
                                                }
                                            }

                                            //--寫入初始MeasureTable
                                            MeasureTable[ResourceNumber].Rows.Add(MeasureRow.ItemArray);

                                            // Keeps the latest alarm text on the channel, then
                                            // updates the running statistics. The first reading
                                            // sets min, max, sum and average to the value, with
                                            // peak-to-peak 0. Later readings extend min or max,
                                            // add to the sum and recompute the average. On a
                                            // channel whose TotalCount began at 0, values 1, 3, 2
                                            // give min 1, max 3, sum 6, average 2 and peak-to-peak
                                            // 2.
                                            Global.ScanChannelListParameter[ResourceNumber, j].Alarm = s_alarm;
                                            if (Global.ScanChannelListParameter[ResourceNumber, j].FirstFlag)
                                            {
                                                Global.ScanChannelListParameter[ResourceNumber, j].FirstFlag = false;

                                                // FirstFlag is cleared before these assignments, so
                                                // each channel goes through this seeding step once.
                                                Global.ScanChannelListParameter[ResourceNumber, j].MinValue = d_value;
                                                Global.ScanChannelListParameter[ResourceNumber, j].MaxValue = d_value;
                                                Global.ScanChannelListParameter[ResourceNumber, j].SumValue = d_value;
                                                Global.ScanChannelListParameter[ResourceNumber, j].AVGValue = d_value;
                                                Global.ScanChannelListParameter[ResourceNumber, j].PtoPValue = 0;
                                                Global.ScanChannelListParameter[ResourceNumber, j].TotalCount++;
                                            }
                                            else
                                            {
                                                // At most one bound moves per reading, because a
                                                // value above the current max can't also be below
                                                // the current min.
                                                if (d_value > Global.ScanChannelListParameter[ResourceNumber, j].MaxValue)
                                                {
                                                    Global.ScanChannelListParameter[ResourceNumber, j].MaxValue = d_value;
                                                }
                                                else if (d_value < Global.ScanChannelListParameter[ResourceNumber, j].MinValue)
                                                {
                                                    Global.ScanChannelListParameter[ResourceNumber, j].MinValue = d_value;
                                                }

                                                // Peak-to-peak is recomputed from the current bounds
                                                // each time, not accumulated.
                                                Global.ScanChannelListParameter[ResourceNumber, j].PtoPValue = Math.Abs(Global.ScanChannelListParameter[ResourceNumber, j].MaxValue - Global.ScanChannelListParameter[ResourceNumber, j].MinValue);

                                                Global.ScanChannelListParameter[ResourceNumber, j].TotalCount++;
                                                Global.ScanChannelListParameter[ResourceNumber, j].SumValue = Global.ScanChannelListParameter[ResourceNumber, j].SumValue + d_value;
                                                // The average is the sum divided by TotalCount, with
                                                // TotalCount incremented just before.
                                                Global.ScanChannelListParameter[ResourceNumber, j].AVGValue = Global.ScanChannelListParameter[ResourceNumber, j].SumValue / Global.ScanChannelListParameter[ResourceNumber, j].TotalCount;
                                            }

                                            // The unit column of the channel enable list is taken
                                            // from the first sweep only.
                                            if (Global.ScanSweepTotalCount[ResourceNumber] == 1)
                                            {
                                                Global.ScanChannelEnableListUnitString[ResourceNumber, j] = s_unit;
                                            }

                                            //卡號判斷
                                            if ((Global.ScanChannelListParameter[ResourceNumber, j].CardNumber >= 101) && (Global.ScanChannelListParameter[ResourceNumber, j].CardNumber <= 140))
                                            {
                                                // Card numbers 101 to 140 map to Slot1 parameters at
                                                // index 0 to 39. On this demo path only slots 1 to 3
                                                // have alarm checks; channels 401 to 420 get none.
                                                k = Global.ScanChannelListParameter[ResourceNumber, j].CardNumber - 101;

                                                // Alarm limits are strings parsed with en-US for
                                                // every reading, and an unparseable limit throws
                                                // FormatException and stops the run. The comparisons
                                                // are strict, so a value equal to a limit doesn't
                                                // alarm. HighLow tests the high limit first, so one
                                                // reading raises at most one counter. Every alarm on
                                                // this demo path beeps.
                                                switch (Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmMode)
                                                {
                                                    case (int)AlarmModeProperty.Off:
                                                        {
                                                            break;
                                                        }
                                                    case (int)AlarmModeProperty.HighLow:
                                                        {
                                                            //測試數值是否超出范圍
                                                            if (d_value > System.Convert.ToDouble(Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmHighValue, new CultureInfo("en-US")))
                                                            {
                                                                // AlarmHighFailCount counts every reading above the
                                                                // limit, not only the first.
                                                                Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmHighFailCount++;

                                                                System.Console.Beep();

                                                                if (Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                {
                                                                    // With AlarmStopEnable set, the run ends after the
                                                                    // current pass. The rest of the sweep still goes
                                                                    // through statistics and the grid, but the sweep
                                                                    // isn't saved, because the save first checks
                                                                    // ScanStartFlag.
                                                                    Global.ScanStartFlag[ResourceNumber] = false;
                                                                    Global.ScanPauseFlag[ResourceNumber] = false;

                                                                    Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                }
                                                            }
                                                            else if (d_value < System.Convert.ToDouble(Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmLowValue, new CultureInfo("en-US")))
                                                            {
                                                                // The low-limit side of HighLow is handled the same
                                                                // way, with its own counter.
                                                                Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmLowFailCount++;

                                                                System.Console.Beep();

                                                                if (Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                {
                                                                    Global.ScanStartFlag[ResourceNumber] = false;
                                                                    Global.ScanPauseFlag[ResourceNumber] = false;

                                                                    Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                }
                                                            }

                                                            break;
                                                        }
                                                    case (int)AlarmModeProperty.High:
                                                        {
                                                            //測試數值是否超出范圍
                                                            if (d_value > System.Convert.ToDouble(Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmHighValue, new CultureInfo("en-US")))
                                                            {
                                                                // High-only mode: only readings above AlarmHighValue
                                                                // count, and AlarmLowValue is not read.
                                                                Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmHighFailCount++;

                                                                System.Console.Beep();

                                                                if (Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                {
                                                                    Global.ScanStartFlag[ResourceNumber] = false;
                                                                    Global.ScanPauseFlag[ResourceNumber] = false;

                                                                    Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                }
                                                            }

                                                            break;
                                                        }
                                                    case (int)AlarmModeProperty.Low:
                                                        {
                                                            //測試數值是否超出范圍
                                                            if (d_value < System.Convert.ToDouble(Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmLowValue, new CultureInfo("en-US")))
                                                            {
                                                                // Low-only mode mirrors the high-only case against
                                                                // AlarmLowValue.
                                                                Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmLowFailCount++;

                                                                System.Console.Beep();

                                                                if (Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                {
                                                                    Global.ScanStartFlag[ResourceNumber] = false;
                                                                    Global.ScanPauseFlag[ResourceNumber] = false;

                                                                    Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                }
                                                            }

                                                            break;
                                                        }
                                                }
                                            }
                                            else if ((Global.ScanChannelListParameter[ResourceNumber, j].CardNumber >= 201) && (Global.ScanChannelListParameter[ResourceNumber, j].CardNumber <= 240))
                                            {
                                                // Slot2 uses card numbers 201 to 240 at index 0 to
                                                // 39.
                                                k = Global.ScanChannelListParameter[ResourceNumber, j].CardNumber - 201;

                                                // Same four modes, strict comparisons and stop rule
                                                // as Slot1, applied to the Slot2 limits and
                                                // counters.
                                                switch (Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmMode)
                                                {
                                                    case (int)AlarmModeProperty.Off:
                                                        {
                                                            break;
                                                        }
                                                    case (int)AlarmModeProperty.HighLow:
                                                        {
                                                            //測試數值是否超出范圍
                                                            if (d_value > System.Convert.ToDouble(Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmHighValue, new CultureInfo("en-US")))
                                                            {
                                                                Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmHighFailCount++;

                                                                System.Console.Beep();

                                                                if (Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                {
                                                                    Global.ScanStartFlag[ResourceNumber] = false;
                                                                    Global.ScanPauseFlag[ResourceNumber] = false;

                                                                    Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                }
                                                            }
                                                            else if (d_value < System.Convert.ToDouble(Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmLowValue, new CultureInfo("en-US")))
                                                            {
                                                                Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmLowFailCount++;

                                                                System.Console.Beep();

                                                                if (Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                {
                                                                    Global.ScanStartFlag[ResourceNumber] = false;
                                                                    Global.ScanPauseFlag[ResourceNumber] = false;

                                                                    Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                }
                                                            }

                                                            break;
                                                        }
                                                    case (int)AlarmModeProperty.High:
                                                        {
                                                            //測試數值是否超出范圍
                                                            if (d_value > System.Convert.ToDouble(Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmHighValue, new CultureInfo("en-US")))
                                                            {
                                                                Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmHighFailCount++;

                                                                System.Console.Beep();

                                                                if (Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                {
                                                                    Global.ScanStartFlag[ResourceNumber] = false;
                                                                    Global.ScanPauseFlag[ResourceNumber] = false;

                                                                    Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                }
                                                            }

                                                            break;
                                                        }
                                                    case (int)AlarmModeProperty.Low:
                                                        {
                                                            //測試數值是否超出范圍
                                                            if (d_value < System.Convert.ToDouble(Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmLowValue, new CultureInfo("en-US")))
                                                            {
                                                                Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmLowFailCount++;

                                                                System.Console.Beep();

                                                                if (Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                {
                                                                    Global.ScanStartFlag[ResourceNumber] = false;
                                                                    Global.ScanPauseFlag[ResourceNumber] = false;

                                                                    Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                }
                                                            }

                                                            break;
                                                        }
                                                }
                                            }
                                            else if ((Global.ScanChannelListParameter[ResourceNumber, j].CardNumber >= 301) && (Global.ScanChannelListParameter[ResourceNumber, j].CardNumber <= 340))
                                            {
                                                // Slot3 uses card numbers 301 to 340 at index 0 to
                                                // 39.
                                                k = Global.ScanChannelListParameter[ResourceNumber, j].CardNumber - 301;

                                                // Slot3 alarm handling matches the other slots,
                                                // including the unconditional beep on this demo
                                                // path.
                                                switch (Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmMode)
                                                {
                                                    case (int)AlarmModeProperty.Off:
                                                        {
                                                            break;
                                                        }
                                                    case (int)AlarmModeProperty.HighLow:
                                                        {
                                                            //測試數值是否超出范圍
                                                            if (d_value > System.Convert.ToDouble(Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmHighValue, new CultureInfo("en-US")))
                                                            {
                                                                Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmHighFailCount++;

                                                                System.Console.Beep();

                                                                if (Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                {
                                                                    Global.ScanStartFlag[ResourceNumber] = false;
                                                                    Global.ScanPauseFlag[ResourceNumber] = false;

                                                                    Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                }
                                                            }
                                                            else if (d_value < System.Convert.ToDouble(Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmLowValue, new CultureInfo("en-US")))
                                                            {
                                                                Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmLowFailCount++;

                                                                System.Console.Beep();

                                                                if (Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                {
                                                                    Global.ScanStartFlag[ResourceNumber] = false;
                                                                    Global.ScanPauseFlag[ResourceNumber] = false;

                                                                    Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                }
                                                            }

                                                            break;
                                                        }
                                                    case (int)AlarmModeProperty.High:
                                                        {
                                                            //測試數值是否超出范圍
                                                            if (d_value > System.Convert.ToDouble(Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmHighValue, new CultureInfo("en-US")))
                                                            {
                                                                Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmHighFailCount++;

                                                                System.Console.Beep();

                                                                if (Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                {
                                                                    Global.ScanStartFlag[ResourceNumber] = false;
                                                                    Global.ScanPauseFlag[ResourceNumber] = false;

                                                                    Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                }
                                                            }

                                                            break;
                                                        }
                                                    case (int)AlarmModeProperty.Low:
                                                        {
                                                            //測試數值是否超出范圍
                                                            if (d_value < System.Convert.ToDouble(Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmLowValue, new CultureInfo("en-US")))
                                                            {
                                                                Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmLowFailCount++;

                                                                System.Console.Beep();

                                                                if (Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                {
                                                                    Global.ScanStartFlag[ResourceNumber] = false;
                                                                    Global.ScanPauseFlag[ResourceNumber] = false;

                                                                    Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                }
                                                            }

                                                            break;
                                                        }
                                                }
                                            }

                                            // Display row for the grid. Column 0 names the source,
                                            // "Demo Test" here and the resource name on the
                                            // hardware path; column 1 is the card number and
                                            // column 2 the function name.
                                            MeasureRow1[0] = "Demo Test";
                                            MeasureRow1[1] = s_cardNum;
                                            // Cards 401 to 420 always use entry 13 of
                                            // FunctionLongString rather than their channel's
                                            // Function.
                                            if ((Global.ScanChannelListParameter[ResourceNumber, j].CardNumber >= 401) && (Global.ScanChannelListParameter[ResourceNumber, j].CardNumber <= 420))
                                            {
                                                MeasureRow1[2] = FunctionLongString[13];
                                            }
                                            else
                                            {
                                                MeasureRow1[2] = FunctionLongString[Global.ScanChannelListParameter[ResourceNumber, j].Function];
                                            }

                                            //修正單位值
                                            MathValueString = null;
                                            // The value and card number are parsed back from their
                                            // strings, and the card number picks the slot array by
                                            // its 101, 201, 301 or 401 base. That slot's Function,
                                            // scale and unit settings feed MathValueToString and
                                            // MathUnitToString, and the two results are joined
                                            // with a space. A card number outside all four ranges
                                            // leaves MathValueString null.
                                            mathValue = System.Convert.ToDouble(s_jj, new CultureInfo("en-US"));
                                            k = System.Convert.ToInt32(s_cardNum, new CultureInfo("en-US"));
                                            if ((k >= 101) && (k <= 140))
                                            {
                                                k = k - 101;

                                                // The arguments after the value are the same
                                                // constants for every slot; only the slot's own
                                                // settings differ.
                                                MathValueString = MathValueToString(Global.ScanSlot1ChannelParameter[ResourceNumber, k].Function, mathValue, 0, 0, 1, 0, 3);
                                                MathValueString = MathValueString + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot1ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot1ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot1ChannelParameter[ResourceNumber, k].TempUnit);
                                            }
                                            else if ((k >= 201) && (k <= 240))
                                            {
                                                k = k - 201;

                                                MathValueString = MathValueToString(Global.ScanSlot2ChannelParameter[ResourceNumber, k].Function, mathValue, 0, 0, 1, 0, 3);
                                                MathValueString = MathValueString + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot2ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot2ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot2ChannelParameter[ResourceNumber, k].TempUnit);
                                            }
                                            else if ((k >= 301) && (k <= 340))
                                            {
                                                k = k - 301;

                                                MathValueString = MathValueToString(Global.ScanSlot3ChannelParameter[ResourceNumber, k].Function, mathValue, 0, 0, 1, 0, 3);
                                                MathValueString = MathValueString + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot3ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot3ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot3ChannelParameter[ResourceNumber, k].TempUnit);
                                            }
                                            else if ((k >= 401) && (k <= 420))
                                            {
                                                k = k - 401;

                                                // Fourth-slot cards pass 13 as the function,
                                                // matching the function name chosen above.
                                                MathValueString = MathValueToString(13, mathValue, 0, 0, 1, 0, 3);
                                                MathValueString = MathValueString + " " + MathUnitToString(13, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot4ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot4ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot4ChannelParameter[ResourceNumber, k].TempUnit);
                                            }

                                            // ScanDataDisplayMode 0 shows the raw scientific text,
                                            // and any other mode shows the formatted value with
                                            // its unit.
                                            if (Global.ScanDataDisplayMode[ResourceNumber] == 0)
                                            {
                                                MeasureRow1[3] = s_jj;
                                            }
                                            else
                                            {
                                                MeasureRow1[3] = MathValueString;
                                            }

                                            // The channel keeps both forms of its latest reading
                                            // for use outside this loop.
                                            Global.ScanChannelListParameter[ResourceNumber, j].ValueStr = s_jj;
                                            Global.ScanChannelListParameter[ResourceNumber, j].ValueStrUnit = MathValueString;

                                            // Column 4 shows the alarm text of the reading.
                                            MeasureRow1[4] = s_alarm;
                                            // AlarmHoldFlag captures the first alarming reading.
                                            // It is cleared as the value is stored, so later
                                            // alarms don't overwrite that value until something
                                            // else sets the flag again.
                                            if ((s_alarm != "0") && Global.ScanChannelListParameter[ResourceNumber, j].AlarmHoldFlag)
                                            {
                                                Global.ScanChannelListParameter[ResourceNumber, j].AlarmHoldFlag = false;
                                                Global.ScanChannelListParameter[ResourceNumber, j].AlarmValueStr = s_jj;
                                                Global.ScanChannelListParameter[ResourceNumber, j].AlarmValueStrUnit = MathValueString;
                                            }

                                            // Statistics columns 5 to 8 (min, max, average,
                                            // peak-to-peak) follow the same display mode:
                                            // scientific text in mode 0, otherwise each value
                                            // formatted with its slot's unit settings.
                                            if (Global.ScanDataDisplayMode[ResourceNumber] == 0)
                                            {
                                                MeasureRow1[5] = Global.ScanChannelListParameter[ResourceNumber, j].MinValue.ToString("0.00000000E+00", new CultureInfo("en-US"));
                                                MeasureRow1[6] = Global.ScanChannelListParameter[ResourceNumber, j].MaxValue.ToString("0.00000000E+00", new CultureInfo("en-US"));
                                                MeasureRow1[7] = Global.ScanChannelListParameter[ResourceNumber, j].AVGValue.ToString("0.00000000E+00", new CultureInfo("en-US"));
                                                MeasureRow1[8] = Global.ScanChannelListParameter[ResourceNumber, j].PtoPValue.ToString("0.00000000E+00", new CultureInfo("en-US"));
                                            }
                                            else
                                            {
                                                string MathValueString1 = null;
                                                string MathValueString2 = null;
                                                string MathValueString3 = null;
                                                string MathValueString4 = null;
                                                // The card-to-slot lookup is repeated for each of
                                                // the four statistics.
                                                k = System.Convert.ToInt32(s_cardNum, new CultureInfo("en-US"));
                                                if ((k >= 101) && (k <= 140))
                                                {
                                                    k = k - 101;

                                                    MathValueString1 = MathValueToString(Global.ScanSlot1ChannelParameter[ResourceNumber, k].Function, Global.ScanChannelListParameter[ResourceNumber, j].MinValue, 0, 0, 1, 0, 3);
                                                    MathValueString1 = MathValueString1 + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot1ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot1ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot1ChannelParameter[ResourceNumber, k].TempUnit);

                                                    MathValueString2 = MathValueToString(Global.ScanSlot1ChannelParameter[ResourceNumber, k].Function, Global.ScanChannelListParameter[ResourceNumber, j].MaxValue, 0, 0, 1, 0, 3);
                                                    MathValueString2 = MathValueString2 + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot1ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot1ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot1ChannelParameter[ResourceNumber, k].TempUnit);

                                                    MathValueString3 = MathValueToString(Global.ScanSlot1ChannelParameter[ResourceNumber, k].Function, Global.ScanChannelListParameter[ResourceNumber, j].AVGValue, 0, 0, 1, 0, 3);
                                                    MathValueString3 = MathValueString3 + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot1ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot1ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot1ChannelParameter[ResourceNumber, k].TempUnit);

                                                    MathValueString4 = MathValueToString(Global.ScanSlot1ChannelParameter[ResourceNumber, k].Function, Global.ScanChannelListParameter[ResourceNumber, j].PtoPValue, 0, 0, 1, 0, 3);
                                                    MathValueString4 = MathValueString4 + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot1ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot1ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot1ChannelParameter[ResourceNumber, k].TempUnit);
                                                }
                                                else if ((k >= 201) && (k <= 240))
                                                {
                                                    k = k - 201;

                                                    MathValueString1 = MathValueToString(Global.ScanSlot2ChannelParameter[ResourceNumber, k].Function, Global.ScanChannelListParameter[ResourceNumber, j].MinValue, 0, 0, 1, 0, 3);
                                                    MathValueString1 = MathValueString1 + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot2ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot2ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot2ChannelParameter[ResourceNumber, k].TempUnit);

                                                    MathValueString2 = MathValueToString(Global.ScanSlot2ChannelParameter[ResourceNumber, k].Function, Global.ScanChannelListParameter[ResourceNumber, j].MaxValue, 0, 0, 1, 0, 3);
                                                    MathValueString2 = MathValueString2 + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot2ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot2ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot2ChannelParameter[ResourceNumber, k].TempUnit);

                                                    MathValueString3 = MathValueToString(Global.ScanSlot2ChannelParameter[ResourceNumber, k].Function, Global.ScanChannelListParameter[ResourceNumber, j].AVGValue, 0, 0, 1, 0, 3);
                                                    MathValueString3 = MathValueString3 + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot2ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot2ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot2ChannelParameter[ResourceNumber, k].TempUnit);

                                                    MathValueString4 = MathValueToString(Global.ScanSlot2ChannelParameter[ResourceNumber, k].Function, Global.ScanChannelListParameter[ResourceNumber, j].PtoPValue, 0, 0, 1, 0, 3);
                                                    MathValueString4 = MathValueString4 + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot2ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot2ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot2ChannelParameter[ResourceNumber, k].TempUnit);
                                                }
                                                else if ((k >= 301) && (k <= 340))
                                                {
                                                    k = k - 301;

                                                    MathValueString1 = MathValueToString(Global.ScanSlot3ChannelParameter[ResourceNumber, k].Function, Global.ScanChannelListParameter[ResourceNumber, j].MinValue, 0, 0, 1, 0, 3);
                                                    MathValueString1 = MathValueString1 + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot3ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot3ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot3ChannelParameter[ResourceNumber, k].TempUnit);

                                                    MathValueString2 = MathValueToString(Global.ScanSlot3ChannelParameter[ResourceNumber, k].Function, Global.ScanChannelListParameter[ResourceNumber, j].MaxValue, 0, 0, 1, 0, 3);
                                                    MathValueString2 = MathValueString2 + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot3ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot3ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot3ChannelParameter[ResourceNumber, k].TempUnit);

                                                    MathValueString3 = MathValueToString(Global.ScanSlot3ChannelParameter[ResourceNumber, k].Function, Global.ScanChannelListParameter[ResourceNumber, j].AVGValue, 0, 0, 1, 0, 3);
                                                    MathValueString3 = MathValueString3 + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot3ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot3ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot3ChannelParameter[ResourceNumber, k].TempUnit);

                                                    MathValueString4 = MathValueToString(Global.ScanSlot3ChannelParameter[ResourceNumber, k].Function, Global.ScanChannelListParameter[ResourceNumber, j].PtoPValue, 0, 0, 1, 0, 3);
                                                    MathValueString4 = MathValueString4 + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot3ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot3ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot3ChannelParameter[ResourceNumber, k].TempUnit);
                                                }
                                                else if ((k >= 401) && (k <= 420))
                                                {
                                                    k = k - 401;

                                                    MathValueString1 = MathValueToString(13, Global.ScanChannelListParameter[ResourceNumber, j].MinValue, 0, 0, 1, 0, 3);
                                                    MathValueString1 = MathValueString1 + " " + MathUnitToString(13, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot4ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot4ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot4ChannelParameter[ResourceNumber, k].TempUnit);

                                                    MathValueString2 = MathValueToString(13, Global.ScanChannelListParameter[ResourceNumber, j].MaxValue, 0, 0, 1, 0, 3);
                                                    MathValueString2 = MathValueString2 + " " + MathUnitToString(13, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot4ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot4ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot4ChannelParameter[ResourceNumber, k].TempUnit);

                                                    MathValueString3 = MathValueToString(13, Global.ScanChannelListParameter[ResourceNumber, j].AVGValue, 0, 0, 1, 0, 3);
                                                    MathValueString3 = MathValueString3 + " " + MathUnitToString(13, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot4ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot4ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot4ChannelParameter[ResourceNumber, k].TempUnit);

                                                    MathValueString4 = MathValueToString(13, Global.ScanChannelListParameter[ResourceNumber, j].PtoPValue, 0, 0, 1, 0, 3);
                                                    MathValueString4 = MathValueString4 + " " + MathUnitToString(13, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot4ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot4ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot4ChannelParameter[ResourceNumber, k].TempUnit);
                                                }

                                                // A card number outside the known ranges leaves all
                                                // four statistic columns null.
                                                MeasureRow1[5] = MathValueString1;
                                                MeasureRow1[6] = MathValueString2;
                                                MeasureRow1[7] = MathValueString3;
                                                MeasureRow1[8] = MathValueString4;
                                            }

                                            // Column 9 is left empty on every row.
                                            MeasureRow1[9] = null;

                                            // Marks new data for the refresh checks after the
                                            // sweep.
                                            DataChangedFlag = true;

                                            UpdateDataGridViewHandler mUpdateDataGridView = new UpdateDataGridViewHandler(DisplayDataGridView4);
                                            // One synchronous Invoke per channel. The grid handler
                                            // receives the shared MeasureRow1 and has returned
                                            // before the next channel refills it.
                                            this.Invoke(mUpdateDataGridView, new object[] { MeasureRow1 });
                                        }
                                        //end of j <channel_end_counter --- 一次掃描通道資料讀取結束

                                        GraphDataBufferArray_InPtr[ResourceNumber]++;
                                        // The sweep buffer pointer moves on once per sweep and
                                        // wraps at GraphDataBufferArraySize.
                                        if (GraphDataBufferArray_InPtr[ResourceNumber] >= GraphDataBufferArraySize)
                                        {
                                            GraphDataBufferArray_InPtr[ResourceNumber] = 0;
                                        }

                                        // GraphDataBufferCount keeps counting without wrapping,
                                        // and it is the value UpdateGraphicData4 receives.
                                        GraphDataBufferCount[ResourceNumber]++;

                                        // Milliseconds from the point-count poll to the end of
                                        // this sweep.
                                        Global.DataLogDebugSpan1Time[ResourceNumber] = (System.DateTime.Now - Global.DataLogDebugStartTime[ResourceNumber]).TotalMilliseconds;

                                        //====================================================================
                                        //Write buffer data to file
                                        //====================================================================
                                        if (Global.ScanStartFlag[ResourceNumber])
                                        {
                                            // Saves the one-sweep MeasureTable on the UI thread. A
                                            // sweep during which the run was stopped, for example
                                            // by an alarm, is not saved.
                                            SaveDataToFileHandler mSaveDataToFile = new SaveDataToFileHandler(SaveDataToFile4);
                                            this.Invoke(mSaveDataToFile, new object[] { MeasureTable[ResourceNumber] });
                                        }
                                    }
                                    else
                                    {
                                        //====================================================================
                                        //Read buffer data
                                        //====================================================================
                                        if (Global.ScanWaitStopFlag[ResourceNumber] == false)
                                        {
                                            // Normal read request covering every whole sweep, so 7
                                            // channels × 3 sweeps sends "R? 21". A wait-stop
                                            // requested while this pass is running takes the other
                                            // branch.
                                            strCommand = "R? " + (Global.ScanChannelTotalCount[ResourceNumber] * i).ToString() + "\n";  //--One column
                                        }
                                        else
                                        {
                                            // With a wait-stop pending, the request is the
                                            // whole-sweep count when at least one sweep is
                                            // buffered; otherwise it is the raw remaining count.
                                            if (ScanReadCount >= Global.ScanChannelTotalCount[ResourceNumber])
                                            {
                                                strCommand = "R? " + (Global.ScanChannelTotalCount[ResourceNumber] * i).ToString() + "\n";
                                            }
                                            else
                                            {
                                                strCommand = "R? " + (ScanReadCount).ToString() + "\n";
                                            }
                                        }

                                        // The request is written and the reply read separately. A
                                        // VISA timeout or I/O failure here goes to the
                                        // VisaException handler and counts toward the error limit.
                                        mbSession[ResourceNumber].Write(strCommand);
                                        sbuff = mbSession[ResourceNumber].ReadString();

                                        // Milliseconds from the poll to the arrival of the read
                                        // reply.
                                        Global.DataLogDebugSpanTime[ResourceNumber] = (System.DateTime.Now - Global.DataLogDebugStartTime[ResourceNumber]).TotalMilliseconds;

                                        // Replies are IEEE 488.2 definite-length blocks: '#', one
                                        // digit giving how many length digits follow, then those
                                        // digits and the data. nLength = digit + 2 skips that
                                        // header, so "#3120..." gives 3 + 2 = 5 and the data
                                        // starts at index 5. A reply not starting with '#' is not
                                        // parsed; ScanReadCount stays unchanged and the do-while
                                        // sends the same request again. An empty reply throws at
                                        // sbuff[0].
                                        if (sbuff[0] == '#')
                                        {
                                            nLength = System.Convert.ToInt32(sbuff.Substring(1, 1), new CultureInfo("en-US")) + 2;
                                            sbuff = sbuff.Substring(nLength, (sbuff.Length) - nLength);

                                            // CR and LF are removed anywhere in the data, not only
                                            // at its end.
                                            sbuff = sbuff.Replace("\r", "");
                                            sbuff = sbuff.Replace("\n", "");

                                            // The stripped data length is recorded for
                                            // diagnostics.
                                            Global.SCPICommandLength[ResourceNumber] = sbuff.Length;

                                            #region 檢查回傳掃描資訊資料長度
                                            // Lengths other than 1559 are only counted; the data
                                            // is parsed either way.
                                            if (Global.SCPICommandLength[ResourceNumber] != 1559)
                                            {
                                                Global.SCPICommandLengthErrorCount[ResourceNumber]++;
                                            }
                                            #endregion

                                            // Cursors start at the beginning of the data once per
                                            // reply. The sweep and channel loops then walk the
                                            // fields in order, one reading after another.
                                            nLength = 0;
                                            nFind = 0;

                                            for (j = 0; j < i; j++)
                                            {
                                                // Each parsed sweep consumes one sweep's worth of
                                                // ScanReadCount. After the i sweeps only a remainder
                                                // below one sweep is left, which ends the do-while.
                                                Global.ScanSweepTotalCount[ResourceNumber]++;
                                                Global.ScanReadTotalCount[ResourceNumber] = Global.ScanReadTotalCount[ResourceNumber] + Global.ScanChannelTotalCount[ResourceNumber];
                                                ScanReadCount = ScanReadCount - Global.ScanChannelTotalCount[ResourceNumber];

                                                // MeasureTable holds one sweep at a time.
                                                MeasureTable[ResourceNumber].Clear();
                                                // ScanDataSaveTable is emptied per sweep as well.
                                                ScanDataSaveTable[ResourceNumber].Rows.Clear();

                                                for (int c = 0; c < Global.ScanChannelTotalCount[ResourceNumber]; c++)
                                                {
                                                    // Time-format replies carry nine fields per reading:
                                                    // the value with unit, six date and time fields, the
                                                    // card number and the alarm. A comma is appended
                                                    // each time so the final field of the buffer also
                                                    // ends with a delimiter. The extra commas pile up at
                                                    // the end, past the fields this loop consumes.
                                                    if (Global.SCPITimeFormatMode[ResourceNumber] == true)
                                                    {
                                                        sbuff = sbuff + ',';

                                                        for (int z = 0; z < 9; z++)
                                                        {
                                                            // IndexOf from the cursor finds the field's end.
                                                            // When no comma is found (−1), the field is skipped
                                                            // and the variables keep the previous reading's
                                                            // values.
                                                            nFind = sbuff.IndexOf(',', nLength);
                                                            if (nFind > 0)
                                                            {
                                                                // Field text runs from the cursor up to, but not
                                                                // including, the comma.
                                                                sTemp = sbuff.Substring(nLength, nFind - nLength);

                                                                switch (z)
                                                                {
                                                                    case 0:
                                                                        //數值與單位以空白分隔
                                                                        s_value = sTemp;
                                                                        // The value field is split at its first space, so
                                                                        // "+1.23450000E+00 VDC" gives "+1.23450000E+00" and
                                                                        // "VDC". A field with no space makes Substring
                                                                        // throw, which ends the run through the general
                                                                        // exception handler.
                                                                        nLength1 = s_value.Length;
                                                                        nFind1 = s_value.IndexOf(' ', 0);

                                                                        s_jj = s_value.Substring(0, nFind1);
                                                                        // d_value feeds the statistics and alarm checks, and
                                                                        // s_jj is the text that is stored and displayed.
                                                                        d_value = System.Convert.ToDouble(s_jj, new CultureInfo("en-US"));

                                                                        s_unit = (s_value.Substring(nFind1 + 1, nLength1 - nFind1 - 1));

                                                                        break;
                                                                    case 1:
                                                                        // Date and time fields stay as text and are joined
                                                                        // into the row's date and time columns.
                                                                        s_Year = sTemp;
                                                                        break;
                                                                    case 2:
                                                                        s_Month = sTemp;
                                                                        break;
                                                                    case 3:
                                                                        s_Day = sTemp;
                                                                        break;
                                                                    case 4:
                                                                        s_Hour = sTemp;
                                                                        break;
                                                                    case 5:
                                                                        s_Minute = sTemp;
                                                                        break;
                                                                    case 6:
                                                                        s_msecond = sTemp;
                                                                        break;
                                                                    case 7:
                                                                        {
                                                                            // The card field must match, ignoring case, the card
                                                                            // number configured for this position in the sweep.
                                                                            // A mismatch means the reply and the channel list
                                                                            // are out of step, so the parse error flag is set
                                                                            // and the row is marked "Error".
                                                                            if (sTemp.Equals(Global.ScanChannelListParameter[ResourceNumber, c].CardNumberStr, StringComparison.CurrentCultureIgnoreCase))
                                                                            {
                                                                                s_cardNum = sTemp;
                                                                            }
                                                                            else
                                                                            {
                                                                                SCPICommandParserErrorFlag = true;
                                                                                s_cardNum = "Error";
                                                                            }
                                                                            break;
                                                                        }
                                                                    case 8:
                                                                        s_alarm = sTemp;
                                                                        break;
                                                                }

                                                                // The cursor moves past the comma only when a field
                                                                // was found.
                                                                nLength = nFind + 1;
                                                            }
                                                        }

                                                        // Time-format rows fill date and time text, joined
                                                        // with "/" and ":", and leave the relative-time
                                                        // column null.
                                                        MeasureRow[0] = s_cardNum;
                                                        MeasureRow[1] = s_jj;
                                                        MeasureRow[2] = s_unit;
                                                        MeasureRow[3] = s_Year + "/" + s_Month + "/" + s_Day;
                                                        MeasureRow[4] = s_Hour + ":" + s_Minute + ":" + s_msecond;
                                                        MeasureRow[5] = null;
                                                        MeasureRow[6] = s_alarm;
                                                    }
                                                    else
                                                    {
                                                        // Relative-time replies carry four fields per
                                                        // reading: the value with unit, the relative time,
                                                        // the card number and the alarm.
                                                        sbuff = sbuff + ',';

                                                        // Same cursor walk and comma rule as the nine-field
                                                        // case, with fewer fields.
                                                        for (int z = 0; z < 4; z++)
                                                        {
                                                            nFind = sbuff.IndexOf(',', nLength);
                                                            if (nFind > 0)
                                                            {
                                                                sTemp = sbuff.Substring(nLength, nFind - nLength);

                                                                switch (z)
                                                                {
                                                                    case 0:
                                                                        //數值與單位以空白分隔
                                                                        s_value = sTemp;
                                                                        nLength1 = s_value.Length;
                                                                        nFind1 = s_value.IndexOf(' ', 0);

                                                                        // Same split at the first space, with the same
                                                                        // failure when no space is present.
                                                                        s_jj = s_value.Substring(0, nFind1);
                                                                        d_value = System.Convert.ToDouble(s_jj, new CultureInfo("en-US"));

                                                                        s_unit = (s_value.Substring(nFind1 + 1, nLength1 - nFind1 - 1));

                                                                        break;
                                                                    case 1:
                                                                        // Relative time stays text here and is parsed in
                                                                        // en-US when the sweep timestamp is computed.
                                                                        s_relTime = sTemp;
                                                                        break;
                                                                    case 2:
                                                                        {
                                                                            // Same case-insensitive card check as in the
                                                                            // nine-field layout.
                                                                            if (sTemp.Equals(Global.ScanChannelListParameter[ResourceNumber, c].CardNumberStr, StringComparison.CurrentCultureIgnoreCase))
                                                                            {
                                                                                s_cardNum = sTemp;
                                                                            }
                                                                            else
                                                                            {
                                                                                SCPICommandParserErrorFlag = true;
                                                                                s_cardNum = "Error";
                                                                            }
                                                                            break;
                                                                        }
                                                                    case 3:
                                                                        s_alarm = sTemp;
                                                                        break;
                                                                }

                                                                nLength = nFind + 1;
                                                            }
                                                        }

                                                        // Relative-time rows leave date and time null and
                                                        // fill column 5.
                                                        MeasureRow[0] = s_cardNum;
                                                        MeasureRow[1] = s_jj;
                                                        MeasureRow[2] = s_unit;
                                                        MeasureRow[3] = null;
                                                        MeasureRow[4] = null;
                                                        MeasureRow[5] = s_relTime;
                                                        MeasureRow[6] = s_alarm;
                                                    }

                                                    //--Write measurement result to GraphDataBufferArray
                                                    GraphDataBufferArray4[GraphDataBufferArray_InPtr[ResourceNumber], c] = System.Convert.ToDouble(s_jj, new CultureInfo("en-US"));

                                                    // The three-way store from the demo path is repeated
                                                    // here, keyed by the channel index c.
                                                    Global.GraphBufferValue4[c, Global.GraphDisplayBuffer_InPtr[ResourceNumber]] = GraphDataBufferArray4[GraphDataBufferArray_InPtr[ResourceNumber], c];
                                                    Global.HistogramBufferArray4[c, Global.GraphDisplayBuffer_InPtr[ResourceNumber]] = GraphDataBufferArray4[GraphDataBufferArray_InPtr[ResourceNumber], c];

                                                    if (c == 0)
                                                    {
                                                        GraphDataBufferArrayTimeSpan4[GraphDataBufferArray_InPtr[ResourceNumber]] = System.Convert.ToDouble(s_relTime, new CultureInfo("en-US"));

                                                        // Sweep time is the scan start time plus the
                                                        // relative seconds, as in demo mode.
                                                        Global.ScanSweepDateTime[ResourceNumber] = Global.ScanStartTime[ResourceNumber].Add(System.TimeSpan.FromSeconds(GraphDataBufferArrayTimeSpan4[GraphDataBufferArray_InPtr[ResourceNumber]]));
                                                        Global.GraphBufferTime4[Global.GraphDisplayBuffer_InPtr[ResourceNumber]] = Global.ScanSweepDateTime[ResourceNumber];

                                                        if (Global.ScanSweepTotalCount[ResourceNumber] == 1)
                                                        {
                                                            Global.ScanFirstSweeptDateTime[ResourceNumber] = Global.ScanSweepDateTime[ResourceNumber];
                                                        }

                                                    }
                                                    // The display ring moves on after the sweep's last channel, so every channel of
                                                    // the sweep is written to the same slot.
                                                    if (c == Global.ScanChannelTotalCount[ResourceNumber] - 1)
                                                    {
                                                        // The ring advance is identical to the demo path;
                                                        // after the last channel the slot holds a complete
                                                        // sweep and its timestamp.
                                                        if (Global.GraphDisplayBuffer_InPtr[ResourceNumber] == Global.GraphDisplayBuffer_OutPtr[ResourceNumber])
                                                        {
                                                            if (Global.GraphDisplayBufferReStartFlag[ResourceNumber])
                                                            {
                                                                Global.GraphDisplayBufferReStartFlag[ResourceNumber] = false;
                                                            }
                                                            else
                                                            {
                                                                // Once the ring has filled, the oldest pointer moves
                                                                // one slot ahead of the slot just written.
                                                                Global.GraphDisplayBuffer_OutPtr[ResourceNumber] = Global.GraphDisplayBuffer_InPtr[ResourceNumber] + 1;
                                                            }
                                                        }

                                                        Global.GraphDisplayBuffer_InPtr[ResourceNumber]++;
                                                        if (Global.GraphDisplayBuffer_InPtr[ResourceNumber] >= Global.GraphDisplayBufferSize[ResourceNumber])
                                                        {
                                                            Global.GraphDisplayBuffer_InPtr[ResourceNumber] = 0;
                                                        }

                                                        if (Global.GraphDisplayBuffer_OutPtr[ResourceNumber] >= Global.GraphDisplayBufferSize[ResourceNumber])
                                                        {
                                                            Global.GraphDisplayBuffer_OutPtr[ResourceNumber] = 0;
                                                        }
                                                    }

                                                    //--寫入初始MeasureTable
                                                    MeasureTable[ResourceNumber].Rows.Add(MeasureRow.ItemArray);

                                                    // Latest alarm text and running statistics follow
                                                    // the demo rules, using the parsed d_value.
                                                    Global.ScanChannelListParameter[ResourceNumber, c].Alarm = s_alarm;
                                                    // The first reading per channel seeds min, max, sum
                                                    // and average with peak-to-peak 0.
                                                    if (Global.ScanChannelListParameter[ResourceNumber, c].FirstFlag)
                                                    {
                                                        Global.ScanChannelListParameter[ResourceNumber, c].FirstFlag = false;

                                                        Global.ScanChannelListParameter[ResourceNumber, c].MinValue = d_value;
                                                        Global.ScanChannelListParameter[ResourceNumber, c].MaxValue = d_value;
                                                        Global.ScanChannelListParameter[ResourceNumber, c].SumValue = d_value;
                                                        Global.ScanChannelListParameter[ResourceNumber, c].AVGValue = d_value;
                                                        Global.ScanChannelListParameter[ResourceNumber, c].PtoPValue = 0;
                                                        Global.ScanChannelListParameter[ResourceNumber, c].TotalCount++;
                                                    }
                                                    else
                                                    {
                                                        if (d_value > Global.ScanChannelListParameter[ResourceNumber, c].MaxValue)
                                                        {
                                                            Global.ScanChannelListParameter[ResourceNumber, c].MaxValue = d_value;
                                                        }
                                                        else if (d_value < Global.ScanChannelListParameter[ResourceNumber, c].MinValue)
                                                        {
                                                            Global.ScanChannelListParameter[ResourceNumber, c].MinValue = d_value;
                                                        }

                                                        // Peak-to-peak and average are recomputed from the
                                                        // updated bounds and sum on every reading.
                                                        Global.ScanChannelListParameter[ResourceNumber, c].PtoPValue = Math.Abs(Global.ScanChannelListParameter[ResourceNumber, c].MaxValue - Global.ScanChannelListParameter[ResourceNumber, c].MinValue);

                                                        Global.ScanChannelListParameter[ResourceNumber, c].TotalCount++;
                                                        Global.ScanChannelListParameter[ResourceNumber, c].SumValue = Global.ScanChannelListParameter[ResourceNumber, c].SumValue + d_value;
                                                        Global.ScanChannelListParameter[ResourceNumber, c].AVGValue = Global.ScanChannelListParameter[ResourceNumber, c].SumValue / Global.ScanChannelListParameter[ResourceNumber, c].TotalCount;
                                                    }

                                                    if (Global.ScanSweepTotalCount[ResourceNumber] == 1)
                                                    {
                                                        // Units from the instrument's first sweep fill the
                                                        // channel enable list.
                                                        Global.ScanChannelEnableListUnitString[ResourceNumber, c] = s_unit;
                                                    }

                                                    //卡號判斷
                                                    if ((Global.ScanChannelListParameter[ResourceNumber, c].CardNumber >= 101) && (Global.ScanChannelListParameter[ResourceNumber, c].CardNumber <= 140))
                                                    {
                                                        // Hardware alarm checks cover all four slot ranges:
                                                        // 101 to 140, 201 to 240 and 301 to 340 at index 0
                                                        // to 39, and 401 to 420 at index 0 to 19. The limits
                                                        // are the configured ones, checked here
                                                        // independently of the alarm field the instrument
                                                        // returned.
                                                        k = Global.ScanChannelListParameter[ResourceNumber, c].CardNumber - 101;

                                                        switch (Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmMode)
                                                        {
                                                            case (int)AlarmModeProperty.Off:
                                                                {
                                                                    break;
                                                                }
                                                            case (int)AlarmModeProperty.HighLow:
                                                                {
                                                                    //測試數值是否超出范圍
                                                                    if (d_value > System.Convert.ToDouble(Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmHighValue, new CultureInfo("en-US")))
                                                                    {
                                                                        Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmHighFailCount++;

                                                                        // Here the beep depends on AlarmBeepEnable; the
                                                                        // counting and the optional stop happen either way.
                                                                        if (Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmBeepEnable)
                                                                        {
                                                                            System.Console.Beep();
                                                                        }

                                                                        if (Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                        {
                                                                            // Stopping from an alarm ends the run after the
                                                                            // current pass. The remaining channels of this sweep
                                                                            // and any further sweeps in the same reply are still
                                                                            // parsed, but none of them is saved.
                                                                            Global.ScanStartFlag[ResourceNumber] = false;
                                                                            Global.ScanPauseFlag[ResourceNumber] = false;

                                                                            Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                        }
                                                                    }
                                                                    else if (d_value < System.Convert.ToDouble(Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmLowValue, new CultureInfo("en-US")))
                                                                    {
                                                                        Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmLowFailCount++;

                                                                        if (Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmBeepEnable)
                                                                        {
                                                                            System.Console.Beep();
                                                                        }

                                                                        if (Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                        {
                                                                            Global.ScanStartFlag[ResourceNumber] = false;
                                                                            Global.ScanPauseFlag[ResourceNumber] = false;

                                                                            Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                        }
                                                                    }

                                                                    break;
                                                                }
                                                            case (int)AlarmModeProperty.High:
                                                                {
                                                                    //測試數值是否超出范圍
                                                                    if (d_value > System.Convert.ToDouble(Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmHighValue, new CultureInfo("en-US")))
                                                                    {
                                                                        // High-only mode reads AlarmHighValue alone.
                                                                        Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmHighFailCount++;

                                                                        if (Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmBeepEnable)
                                                                        {
                                                                            System.Console.Beep();
                                                                        }

                                                                        if (Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                        {
                                                                            Global.ScanStartFlag[ResourceNumber] = false;
                                                                            Global.ScanPauseFlag[ResourceNumber] = false;

                                                                            Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                        }
                                                                    }

                                                                    break;
                                                                }
                                                            case (int)AlarmModeProperty.Low:
                                                                {
                                                                    //測試數值是否超出范圍
                                                                    if (d_value < System.Convert.ToDouble(Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmLowValue, new CultureInfo("en-US")))
                                                                    {
                                                                        Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmLowFailCount++;

                                                                        if (Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmBeepEnable)
                                                                        {
                                                                            System.Console.Beep();
                                                                        }

                                                                        if (Global.ScanSlot1ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                        {
                                                                            Global.ScanStartFlag[ResourceNumber] = false;
                                                                            Global.ScanPauseFlag[ResourceNumber] = false;

                                                                            Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                        }
                                                                    }

                                                                    break;
                                                                }
                                                        }
                                                    }
                                                    else if ((Global.ScanChannelListParameter[ResourceNumber, c].CardNumber >= 201) && (Global.ScanChannelListParameter[ResourceNumber, c].CardNumber <= 240))
                                                    {
                                                        // Slot2 hardware checks use card numbers 201 to 240
                                                        // with the same modes and beep rule.
                                                        k = Global.ScanChannelListParameter[ResourceNumber, c].CardNumber - 201;

                                                        switch (Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmMode)
                                                        {
                                                            case (int)AlarmModeProperty.Off:
                                                                {
                                                                    break;
                                                                }
                                                            case (int)AlarmModeProperty.HighLow:
                                                                {
                                                                    //測試數值是否超出范圍
                                                                    if (d_value > System.Convert.ToDouble(Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmHighValue, new CultureInfo("en-US")))
                                                                    {
                                                                        Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmHighFailCount++;

                                                                        if (Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmBeepEnable)
                                                                        {
                                                                            System.Console.Beep();
                                                                        }

                                                                        if (Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                        {
                                                                            Global.ScanStartFlag[ResourceNumber] = false;
                                                                            Global.ScanPauseFlag[ResourceNumber] = false;

                                                                            Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                        }
                                                                    }
                                                                    else if (d_value < System.Convert.ToDouble(Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmLowValue, new CultureInfo("en-US")))
                                                                    {
                                                                        Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmLowFailCount++;

                                                                        if (Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmBeepEnable)
                                                                        {
                                                                            System.Console.Beep();
                                                                        }

                                                                        if (Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                        {
                                                                            Global.ScanStartFlag[ResourceNumber] = false;
                                                                            Global.ScanPauseFlag[ResourceNumber] = false;

                                                                            Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                        }
                                                                    }

                                                                    break;
                                                                }
                                                            case (int)AlarmModeProperty.High:
                                                                {
                                                                    //測試數值是否超出范圍
                                                                    if (d_value > System.Convert.ToDouble(Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmHighValue, new CultureInfo("en-US")))
                                                                    {
                                                                        Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmHighFailCount++;

                                                                        if (Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmBeepEnable)
                                                                        {
                                                                            System.Console.Beep();
                                                                        }

                                                                        if (Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                        {
                                                                            Global.ScanStartFlag[ResourceNumber] = false;
                                                                            Global.ScanPauseFlag[ResourceNumber] = false;

                                                                            Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                        }
                                                                    }

                                                                    break;
                                                                }
                                                            case (int)AlarmModeProperty.Low:
                                                                {
                                                                    //測試數值是否超出范圍
                                                                    if (d_value < System.Convert.ToDouble(Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmLowValue, new CultureInfo("en-US")))
                                                                    {
                                                                        Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmLowFailCount++;

                                                                        if (Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmBeepEnable)
                                                                        {
                                                                            System.Console.Beep();
                                                                        }

                                                                        if (Global.ScanSlot2ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                        {
                                                                            Global.ScanStartFlag[ResourceNumber] = false;
                                                                            Global.ScanPauseFlag[ResourceNumber] = false;

                                                                            Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                        }
                                                                    }

                                                                    break;
                                                                }
                                                        }
                                                    }
                                                    else if ((Global.ScanChannelListParameter[ResourceNumber, c].CardNumber >= 301) && (Global.ScanChannelListParameter[ResourceNumber, c].CardNumber <= 340))
                                                    {
                                                        // Slot3 hardware checks use card numbers 301 to 340
                                                        // with the same modes and beep rule.
                                                        k = Global.ScanChannelListParameter[ResourceNumber, c].CardNumber - 301;

                                                        switch (Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmMode)
                                                        {
                                                            case (int)AlarmModeProperty.Off:
                                                                {
                                                                    break;
                                                                }
                                                            case (int)AlarmModeProperty.HighLow:
                                                                {
                                                                    //測試數值是否超出范圍
                                                                    if (d_value > System.Convert.ToDouble(Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmHighValue, new CultureInfo("en-US")))
                                                                    {
                                                                        Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmHighFailCount++;

                                                                        if (Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmBeepEnable)
                                                                        {
                                                                            System.Console.Beep();
                                                                        }

                                                                        if (Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                        {
                                                                            Global.ScanStartFlag[ResourceNumber] = false;
                                                                            Global.ScanPauseFlag[ResourceNumber] = false;

                                                                            Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                        }
                                                                    }
                                                                    else if (d_value < System.Convert.ToDouble(Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmLowValue, new CultureInfo("en-US")))
                                                                    {
                                                                        Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmLowFailCount++;

                                                                        if (Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmBeepEnable)
                                                                        {
                                                                            System.Console.Beep();
                                                                        }

                                                                        if (Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                        {
                                                                            Global.ScanStartFlag[ResourceNumber] = false;
                                                                            Global.ScanPauseFlag[ResourceNumber] = false;

                                                                            Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                        }
                                                                    }

                                                                    break;
                                                                }
                                                            case (int)AlarmModeProperty.High:
                                                                {
                                                                    //測試數值是否超出范圍
                                                                    if (d_value > System.Convert.ToDouble(Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmHighValue, new CultureInfo("en-US")))
                                                                    {
                                                                        Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmHighFailCount++;

                                                                        if (Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmBeepEnable)
                                                                        {
                                                                            System.Console.Beep();
                                                                        }

                                                                        if (Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                        {
                                                                            Global.ScanStartFlag[ResourceNumber] = false;
                                                                            Global.ScanPauseFlag[ResourceNumber] = false;

                                                                            Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                        }
                                                                    }

                                                                    break;
                                                                }
                                                            case (int)AlarmModeProperty.Low:
                                                                {
                                                                    //測試數值是否超出范圍
                                                                    if (d_value < System.Convert.ToDouble(Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmLowValue, new CultureInfo("en-US")))
                                                                    {
                                                                        Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmLowFailCount++;

                                                                        if (Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmBeepEnable)
                                                                        {
                                                                            System.Console.Beep();
                                                                        }

                                                                        if (Global.ScanSlot3ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                        {
                                                                            Global.ScanStartFlag[ResourceNumber] = false;
                                                                            Global.ScanPauseFlag[ResourceNumber] = false;

                                                                            Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                        }
                                                                    }

                                                                    break;
                                                                }
                                                        }
                                                    }
                                                    else if ((Global.ScanChannelListParameter[ResourceNumber, c].CardNumber >= 401) && (Global.ScanChannelListParameter[ResourceNumber, c].CardNumber <= 420))
                                                    {
                                                        // Fourth slot: card numbers 401 to 420 at index 0 to
                                                        // 19, checked against Slot4 limits.
                                                        k = Global.ScanChannelListParameter[ResourceNumber, c].CardNumber - 401;

                                                        // Same four alarm modes and the same stop rule as
                                                        // the other slots.
                                                        switch (Global.ScanSlot4ChannelParameter[ResourceNumber, k].AlarmMode)
                                                        {
                                                            case (int)AlarmModeProperty.Off:
                                                                {
                                                                    break;
                                                                }
                                                            case (int)AlarmModeProperty.HighLow:
                                                                {
                                                                    //測試數值是否超出范圍
                                                                    if (d_value > System.Convert.ToDouble(Global.ScanSlot4ChannelParameter[ResourceNumber, k].AlarmHighValue, new CultureInfo("en-US")))
                                                                    {
                                                                        Global.ScanSlot4ChannelParameter[ResourceNumber, k].AlarmHighFailCount++;

                                                                        if (Global.ScanSlot4ChannelParameter[ResourceNumber, k].AlarmBeepEnable)
                                                                        {
                                                                            System.Console.Beep();
                                                                        }

                                                                        if (Global.ScanSlot4ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                        {
                                                                            Global.ScanStartFlag[ResourceNumber] = false;
                                                                            Global.ScanPauseFlag[ResourceNumber] = false;

                                                                            Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                        }
                                                                    }
                                                                    else if (d_value < System.Convert.ToDouble(Global.ScanSlot4ChannelParameter[ResourceNumber, k].AlarmLowValue, new CultureInfo("en-US")))
                                                                    {
                                                                        Global.ScanSlot4ChannelParameter[ResourceNumber, k].AlarmLowFailCount++;

                                                                        if (Global.ScanSlot4ChannelParameter[ResourceNumber, k].AlarmBeepEnable)
                                                                        {
                                                                            System.Console.Beep();
                                                                        }

                                                                        if (Global.ScanSlot4ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                        {
                                                                            Global.ScanStartFlag[ResourceNumber] = false;
                                                                            Global.ScanPauseFlag[ResourceNumber] = false;

                                                                            Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                        }
                                                                    }

                                                                    break;
                                                                }
                                                            case (int)AlarmModeProperty.High:
                                                                {
                                                                    //測試數值是否超出范圍
                                                                    if (d_value > System.Convert.ToDouble(Global.ScanSlot4ChannelParameter[ResourceNumber, k].AlarmHighValue, new CultureInfo("en-US")))
                                                                    {
                                                                        Global.ScanSlot4ChannelParameter[ResourceNumber, k].AlarmHighFailCount++;

                                                                        if (Global.ScanSlot4ChannelParameter[ResourceNumber, k].AlarmBeepEnable)
                                                                        {
                                                                            System.Console.Beep();
                                                                        }

                                                                        if (Global.ScanSlot4ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                        {
                                                                            Global.ScanStartFlag[ResourceNumber] = false;
                                                                            Global.ScanPauseFlag[ResourceNumber] = false;

                                                                            Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                        }
                                                                    }

                                                                    break;
                                                                }
                                                            case (int)AlarmModeProperty.Low:
                                                                {
                                                                    //測試數值是否超出范圍
                                                                    if (d_value < System.Convert.ToDouble(Global.ScanSlot4ChannelParameter[ResourceNumber, k].AlarmLowValue, new CultureInfo("en-US")))
                                                                    {
                                                                        Global.ScanSlot4ChannelParameter[ResourceNumber, k].AlarmLowFailCount++;

                                                                        if (Global.ScanSlot4ChannelParameter[ResourceNumber, k].AlarmBeepEnable)
                                                                        {
                                                                            System.Console.Beep();
                                                                        }

                                                                        if (Global.ScanSlot4ChannelParameter[ResourceNumber, k].AlarmStopEnable)
                                                                        {
                                                                            Global.ScanStartFlag[ResourceNumber] = false;
                                                                            Global.ScanPauseFlag[ResourceNumber] = false;

                                                                            Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Alarm;
                                                                        }
                                                                    }

                                                                    break;
                                                                }
                                                        }
                                                    }

                                                    // Column 0 names the resource on the hardware path.
                                                    MeasureRow1[0] = Global.ResourceName[ResourceNumber];
                                                    MeasureRow1[1] = s_cardNum;
                                                    // Fourth-slot cards show function name 13, as on the
                                                    // demo path.
                                                    if ((Global.ScanChannelListParameter[ResourceNumber, c].CardNumber >= 401) && (Global.ScanChannelListParameter[ResourceNumber, c].CardNumber <= 420))
                                                    {
                                                        MeasureRow1[2] = FunctionLongString[13];
                                                    }
                                                    else
                                                    {
                                                        MeasureRow1[2] = FunctionLongString[Global.ScanChannelListParameter[ResourceNumber, c].Function];
                                                    }

                                                    //修正單位值
                                                    MathValueString = null;
                                                    // The value is parsed again from its text for the
                                                    // unit formatting.
                                                    mathValue = System.Convert.ToDouble(s_jj, new CultureInfo("en-US"));
                                                    // A card field that failed to match holds "Error" at
                                                    // this point, and Convert.ToInt32 throws
                                                    // FormatException on it. The run then ends through
                                                    // the conversion error handler.
                                                    k = System.Convert.ToInt32(s_cardNum, new CultureInfo("en-US"));
                                                    if ((k >= 101) && (k <= 140))
                                                    {
                                                        k = k - 101;

                                                        MathValueString = MathValueToString(Global.ScanSlot1ChannelParameter[ResourceNumber, k].Function, mathValue, 0, 0, 1, 0, 3);
                                                        MathValueString = MathValueString + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot1ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot1ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot1ChannelParameter[ResourceNumber, k].TempUnit);
                                                    }
                                                    else if ((k >= 201) && (k <= 240))
                                                    {
                                                        k = k - 201;

                                                        MathValueString = MathValueToString(Global.ScanSlot2ChannelParameter[ResourceNumber, k].Function, mathValue, 0, 0, 1, 0, 3);
                                                        MathValueString = MathValueString + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot2ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot2ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot2ChannelParameter[ResourceNumber, k].TempUnit);
                                                    }
                                                    else if ((k >= 301) && (k <= 340))
                                                    {
                                                        k = k - 301;

                                                        MathValueString = MathValueToString(Global.ScanSlot3ChannelParameter[ResourceNumber, k].Function, mathValue, 0, 0, 1, 0, 3);
                                                        MathValueString = MathValueString + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot3ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot3ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot3ChannelParameter[ResourceNumber, k].TempUnit);
                                                    }
                                                    else if ((k >= 401) && (k <= 420))
                                                    {
                                                        k = k - 401;

                                                        MathValueString = MathValueToString(13, mathValue, 0, 0, 1, 0, 3);
                                                        MathValueString = MathValueString + " " + MathUnitToString(13, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot4ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot4ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot4ChannelParameter[ResourceNumber, k].TempUnit);
                                                    }

                                                    // Mode 0 shows the raw text; other modes show the
                                                    // value with its unit.
                                                    if (Global.ScanDataDisplayMode[ResourceNumber] == 0)
                                                    {
                                                        MeasureRow1[3] = s_jj;
                                                    }
                                                    else
                                                    {
                                                        MeasureRow1[3] = MathValueString;
                                                    }

                                                    // The latest raw and formatted values stay on the
                                                    // channel.
                                                    Global.ScanChannelListParameter[ResourceNumber, c].ValueStr = s_jj;
                                                    Global.ScanChannelListParameter[ResourceNumber, c].ValueStrUnit = MathValueString;

                                                    MeasureRow1[4] = s_alarm;
                                                    // The first reading whose instrument alarm field
                                                    // isn't "0" is captured while AlarmHoldFlag is set.
                                                    if ((s_alarm != "0") && Global.ScanChannelListParameter[ResourceNumber, c].AlarmHoldFlag)
                                                    {
                                                        Global.ScanChannelListParameter[ResourceNumber, c].AlarmHoldFlag = false;
                                                        Global.ScanChannelListParameter[ResourceNumber, c].AlarmValueStr = s_jj;
                                                        Global.ScanChannelListParameter[ResourceNumber, c].AlarmValueStrUnit = MathValueString;
                                                    }

                                                    // Formatted statistics are built on every reading
                                                    // here and then used only when ScanDataDisplayMode
                                                    // is not 0.
                                                    string MathValueString1 = null;
                                                    string MathValueString2 = null;
                                                    string MathValueString3 = null;
                                                    string MathValueString4 = null;
                                                    k = System.Convert.ToInt32(s_cardNum, new CultureInfo("en-US"));
                                                    if ((k >= 101) && (k <= 140))
                                                    {
                                                        k = k - 101;

                                                        MathValueString1 = MathValueToString(Global.ScanSlot1ChannelParameter[ResourceNumber, k].Function, Global.ScanChannelListParameter[ResourceNumber, c].MinValue, 0, 0, 1, 0, 3);
                                                        MathValueString1 = MathValueString1 + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot1ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot1ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot1ChannelParameter[ResourceNumber, k].TempUnit);

                                                        MathValueString2 = MathValueToString(Global.ScanSlot1ChannelParameter[ResourceNumber, k].Function, Global.ScanChannelListParameter[ResourceNumber, c].MaxValue, 0, 0, 1, 0, 3);
                                                        MathValueString2 = MathValueString2 + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot1ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot1ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot1ChannelParameter[ResourceNumber, k].TempUnit);

                                                        MathValueString3 = MathValueToString(Global.ScanSlot1ChannelParameter[ResourceNumber, k].Function, Global.ScanChannelListParameter[ResourceNumber, c].AVGValue, 0, 0, 1, 0, 3);
                                                        MathValueString3 = MathValueString3 + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot1ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot1ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot1ChannelParameter[ResourceNumber, k].TempUnit);

                                                        MathValueString4 = MathValueToString(Global.ScanSlot1ChannelParameter[ResourceNumber, k].Function, Global.ScanChannelListParameter[ResourceNumber, c].PtoPValue, 0, 0, 1, 0, 3);
                                                        MathValueString4 = MathValueString4 + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot1ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot1ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot1ChannelParameter[ResourceNumber, k].TempUnit);
                                                    }
                                                    else if ((k >= 201) && (k <= 240))
                                                    {
                                                        k = k - 201;

                                                        MathValueString1 = MathValueToString(Global.ScanSlot2ChannelParameter[ResourceNumber, k].Function, Global.ScanChannelListParameter[ResourceNumber, c].MinValue, 0, 0, 1, 0, 3);
                                                        MathValueString1 = MathValueString1 + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot2ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot2ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot2ChannelParameter[ResourceNumber, k].TempUnit);

                                                        MathValueString2 = MathValueToString(Global.ScanSlot2ChannelParameter[ResourceNumber, k].Function, Global.ScanChannelListParameter[ResourceNumber, c].MaxValue, 0, 0, 1, 0, 3);
                                                        MathValueString2 = MathValueString2 + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot2ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot2ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot2ChannelParameter[ResourceNumber, k].TempUnit);

                                                        MathValueString3 = MathValueToString(Global.ScanSlot2ChannelParameter[ResourceNumber, k].Function, Global.ScanChannelListParameter[ResourceNumber, c].AVGValue, 0, 0, 1, 0, 3);
                                                        MathValueString3 = MathValueString3 + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot2ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot2ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot2ChannelParameter[ResourceNumber, k].TempUnit);

                                                        MathValueString4 = MathValueToString(Global.ScanSlot2ChannelParameter[ResourceNumber, k].Function, Global.ScanChannelListParameter[ResourceNumber, c].PtoPValue, 0, 0, 1, 0, 3);
                                                        MathValueString4 = MathValueString4 + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot2ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot2ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot2ChannelParameter[ResourceNumber, k].TempUnit);
                                                    }
                                                    else if ((k >= 301) && (k <= 340))
                                                    {
                                                        k = k - 301;

                                                        MathValueString1 = MathValueToString(Global.ScanSlot3ChannelParameter[ResourceNumber, k].Function, Global.ScanChannelListParameter[ResourceNumber, c].MinValue, 0, 0, 1, 0, 3);
                                                        MathValueString1 = MathValueString1 + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot3ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot3ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot3ChannelParameter[ResourceNumber, k].TempUnit);

                                                        MathValueString2 = MathValueToString(Global.ScanSlot3ChannelParameter[ResourceNumber, k].Function, Global.ScanChannelListParameter[ResourceNumber, c].MaxValue, 0, 0, 1, 0, 3);
                                                        MathValueString2 = MathValueString2 + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot3ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot3ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot3ChannelParameter[ResourceNumber, k].TempUnit);

                                                        MathValueString3 = MathValueToString(Global.ScanSlot3ChannelParameter[ResourceNumber, k].Function, Global.ScanChannelListParameter[ResourceNumber, c].AVGValue, 0, 0, 1, 0, 3);
                                                        MathValueString3 = MathValueString3 + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot3ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot3ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot3ChannelParameter[ResourceNumber, k].TempUnit);

                                                        MathValueString4 = MathValueToString(Global.ScanSlot3ChannelParameter[ResourceNumber, k].Function, Global.ScanChannelListParameter[ResourceNumber, c].PtoPValue, 0, 0, 1, 0, 3);
                                                        MathValueString4 = MathValueString4 + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[ResourceNumber, k].Function, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot3ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot3ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot3ChannelParameter[ResourceNumber, k].TempUnit);
                                                    }
                                                    else if ((k >= 401) && (k <= 420))
                                                    {
                                                        k = k - 401;

                                                        // Fourth-slot statistics pass 13 as the function.
                                                        MathValueString1 = MathValueToString(13, Global.ScanChannelListParameter[ResourceNumber, c].MinValue, 0, 0, 1, 0, 3);
                                                        MathValueString1 = MathValueString1 + " " + MathUnitToString(13, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot4ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot4ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot4ChannelParameter[ResourceNumber, k].TempUnit);

                                                        MathValueString2 = MathValueToString(13, Global.ScanChannelListParameter[ResourceNumber, c].MaxValue, 0, 0, 1, 0, 3);
                                                        MathValueString2 = MathValueString2 + " " + MathUnitToString(13, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot4ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot4ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot4ChannelParameter[ResourceNumber, k].TempUnit);

                                                        MathValueString3 = MathValueToString(13, Global.ScanChannelListParameter[ResourceNumber, c].AVGValue, 0, 0, 1, 0, 3);
                                                        MathValueString3 = MathValueString3 + " " + MathUnitToString(13, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot4ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot4ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot4ChannelParameter[ResourceNumber, k].TempUnit);

                                                        MathValueString4 = MathValueToString(13, Global.ScanChannelListParameter[ResourceNumber, c].PtoPValue, 0, 0, 1, 0, 3);
                                                        MathValueString4 = MathValueString4 + " " + MathUnitToString(13, Global.MathUnitValue[ResourceNumber], 1, 1, Global.ScanSlot4ChannelParameter[ResourceNumber, k].ScaleEnable, Global.ScanSlot4ChannelParameter[ResourceNumber, k].MathUnit, Global.ScanSlot4ChannelParameter[ResourceNumber, k].TempUnit);
                                                    }

                                                    // Mode 0 shows the four statistics in scientific
                                                    // notation with eight decimals, so 0.25 becomes
                                                    // "2.50000000E-01".
                                                    if (Global.ScanDataDisplayMode[ResourceNumber] == 0)
                                                    {
                                                        MeasureRow1[5] = Global.ScanChannelListParameter[ResourceNumber, c].MinValue.ToString("0.00000000E+00", new CultureInfo("en-US"));
                                                        MeasureRow1[6] = Global.ScanChannelListParameter[ResourceNumber, c].MaxValue.ToString("0.00000000E+00", new CultureInfo("en-US"));
                                                        MeasureRow1[7] = Global.ScanChannelListParameter[ResourceNumber, c].AVGValue.ToString("0.00000000E+00", new CultureInfo("en-US"));
                                                        MeasureRow1[8] = Global.ScanChannelListParameter[ResourceNumber, c].PtoPValue.ToString("0.00000000E+00", new CultureInfo("en-US"));
                                                    }
                                                    else
                                                    {
                                                        MeasureRow1[5] = MathValueString1;
                                                        MeasureRow1[6] = MathValueString2;
                                                        MeasureRow1[7] = MathValueString3;
                                                        MeasureRow1[8] = MathValueString4;
                                                    }

                                                    // Column 9 stays empty.
                                                    MeasureRow1[9] = null;

                                                    DataChangedFlag = true;

                                                    UpdateDataGridViewHandler mUpdateDataGridView = new UpdateDataGridViewHandler(DisplayDataGridView4);
                                                    // The grid handler runs synchronously once for each
                                                    // channel of each sweep.
                                                    this.Invoke(mUpdateDataGridView, new object[] { MeasureRow1 });
                                                }
                                                //--End of c <channel_end_counter

                                                if (Global.ReadSlotTemperatureDebugFlag[ResourceNumber])
                                                {
                                                    // With ReadSlotTemperatureDebugFlag set, one extra
                                                    // query per sweep stores its stripped reply in
                                                    // SlotTemperatureDebugString.
                                                    strCommand = "XYZ:TEST? \n";
                                                    Global.SlotTemperatureDebugString[ResourceNumber] = mbSession[ResourceNumber].Query(strCommand);
                                                    Global.SlotTemperatureDebugString[ResourceNumber] = Global.SlotTemperatureDebugString[ResourceNumber].Replace("\r", "");
                                                    Global.SlotTemperatureDebugString[ResourceNumber] = Global.SlotTemperatureDebugString[ResourceNumber].Replace("\n", "");
                                                }

                                                // The sweep buffer pointer moves on once per parsed
                                                // sweep and wraps as in demo mode.
                                                GraphDataBufferArray_InPtr[ResourceNumber]++;
                                                if (GraphDataBufferArray_InPtr[ResourceNumber] >= GraphDataBufferArraySize)
                                                {
                                                    GraphDataBufferArray_InPtr[ResourceNumber] = 0;
                                                }

                                                // The sweep count grows without wrapping.
                                                GraphDataBufferCount[ResourceNumber]++;

                                                // Milliseconds from the poll to the end of this
                                                // sweep.
                                                Global.DataLogDebugSpan1Time[ResourceNumber] = (System.DateTime.Now - Global.DataLogDebugStartTime[ResourceNumber]).TotalMilliseconds;

                                                //====================================================================
                                                //Write buffer data to file
                                                //====================================================================
                                                if (Global.ScanStartFlag[ResourceNumber])
                                                {
                                                    // Each sweep in the reply is saved separately, and
                                                    // only while the run is still active.
                                                    SaveDataToFileHandler mSaveDataToFile = new SaveDataToFileHandler(SaveDataToFile4);
                                                    this.Invoke(mSaveDataToFile, new object[] { MeasureTable[ResourceNumber] });
                                                }
                                            }
                                            //End of j < i --- 一次掃描且要讀資料之次數 (即有多次掃描資料尚未讀取，一次全部讀過來了！)
                                        }
                                    }

                                    //====================================================================
                                    //Update data display
                                    //====================================================================
                                    if (Global.ScanStartFlag[ResourceNumber])
                                    {
                                        // Display updates are skipped once the run has been
                                        // stopped in this pass. The grid gets a real refresh when
                                        // at least DataDisplayInterval ms have passed and data has
                                        // changed. The before-time moves only on a real refresh.
                                        if (((System.DateTime.Now - DataDisplayBeforeTime[ResourceNumber]).TotalMilliseconds >= DataDisplayInterval[ResourceNumber]) && (DataChangedFlag != false))
                                        {
                                            DataGridViewRefreshHandler mDataGridViewRefresh = new DataGridViewRefreshHandler(DataGridViewRefresh4);
                                            this.Invoke(mDataGridViewRefresh, new object[] { true });

                                            DataDisplayBeforeTime[ResourceNumber] = System.DateTime.Now;  //數據顯示執行緒二次進入之時間記錄
                                        }
                                        else
                                        {
                                            // Between real refreshes the handler is still invoked,
                                            // with false.
                                            DataGridViewRefreshHandler mDataGridViewRefresh = new DataGridViewRefreshHandler(DataGridViewRefresh4);
                                            this.Invoke(mDataGridViewRefresh, new object[] { false });
                                        }

                                        //====================================================================
                                        //Update Graphic Data
                                        //====================================================================
                                        if ((System.DateTime.Now - TrendChartDisplayBeforeTime[ResourceNumber]).TotalMilliseconds >= TrendChartDisplayInterval[ResourceNumber])
                                        {
                                            // The trend chart updates at most every
                                            // TrendChartDisplayInterval ms, and only once data
                                            // exists.
                                            if (DataChangedFlag)
                                            {
                                                TrendChartDisplayBeforeTime[ResourceNumber] = System.DateTime.Now;

                                                // Waits in 1 ms steps while
                                                // GraphDataBufferHandleFlag is set, then sets it
                                                // before the update. Nothing in this method clears
                                                // it, so each later update waits here until code
                                                // elsewhere does.
                                                while (GraphDataBufferHandleFlag[ResourceNumber])
                                                {
                                                    Thread.Sleep(1);
                                                    Application.DoEvents();
                                                }
                                                GraphDataBufferHandleFlag[ResourceNumber] = true;

                                                UpdateGraphicDataHandler mUpdateGraphicData = new UpdateGraphicDataHandler(UpdateGraphicData4);
                                                // Passes GraphDataBufferCount narrowed to int.
                                                this.Invoke(mUpdateGraphicData, new object[] { (int)GraphDataBufferCount[ResourceNumber] });
                                            }
                                        }

                                        // The histogram updates only when enabled, on the same
                                        // timer rule as the trend chart.
                                        if (Global.HistogramDisplayEnable[ResourceNumber])
                                        {
                                            if ((System.DateTime.Now - HistogramDisplayBeforeTime[ResourceNumber]).TotalMilliseconds >= HistogramDisplayInterval[ResourceNumber])
                                            {
                                                if (DataChangedFlag)
                                                {
                                                    HistogramDisplayBeforeTime[ResourceNumber] = System.DateTime.Now;

                                                    UpdateHistogramDataHandler mUpdateHistogramData = new UpdateHistogramDataHandler(UpdateHistogramData4);
                                                    this.Invoke(mUpdateHistogramData, new object[] { 0 });
                                                }
                                            }
                                        }
                                    }
                                }
                                while (ScanReadCount >= Global.ScanChannelTotalCount[ResourceNumber]);

                                // Elapsed time after the read loop.
                                Global.DataLogDebugSpan2Time[ResourceNumber] = (System.DateTime.Now - Global.DataLogDebugStartTime[ResourceNumber]).TotalMilliseconds;

                                // Flush pushes the buffered file output out once per poll rather
                                // than once per sweep; the elapsed time after it is recorded next.
                                Global.SaveFile[ResourceNumber].Flush();  //剩餘暫存資料寫入硬碟檔案

                                Global.DataLogDebugSpan3Time[ResourceNumber] = (System.DateTime.Now - Global.DataLogDebugStartTime[ResourceNumber]).TotalMilliseconds;

                                // A parse error leaves the main while loop directly. The stop
                                // checks and the final refresh that follow in this try block are
                                // skipped, and the method goes to cleanup.
                                if (SCPICommandParserErrorFlag)
                                {
                                    break;
                                }
                            }

                            // On a parse error the run is stopped with ScanBreakFlag set.
                            if (SCPICommandParserErrorFlag)
                            {
                                Global.ScanBreakFlag[ResourceNumber] = true;
                                Global.ScanStartFlag[ResourceNumber] = false;
                                Global.ScanPauseFlag[ResourceNumber] = false;
                                // The message follows the selected language, with English as the
                                // default.
                                switch (Global.Languare)
                                {
                                    case (int)LanguareProperty.Language_English_US:
                                    default:
                                        {
                                            System.Windows.Forms.MessageBox.Show("Paser Error of String(Channel)", "ERROR", MessageBoxButtons.OK,
                                                                        MessageBoxIcon.Error);
                                            break;
                                        }

                                    case (int)LanguareProperty.Language_Chese_TW:
                                        {
                                            System.Windows.Forms.MessageBox.Show("字串解析錯誤（通道）", "錯誤", MessageBoxButtons.OK,
                                                                        MessageBoxIcon.Error);
                                            break;
                                        }

                                    case (int)LanguareProperty.Language_Chese_CN:
                                        {
                                            System.Windows.Forms.MessageBox.Show("字符串解析错误（信道）", "错误", MessageBoxButtons.OK,
                                                                        MessageBoxIcon.Error);
                                            break;
                                        }
                                }

                                // FormTopMost is toggled on and off after the message box closes.
                                FormTopMostHandler mFormTopMost = new FormTopMostHandler(FormTopMost);
                                this.Invoke(mFormTopMost, new object[] { true });
                                this.Invoke(mFormTopMost, new object[] { false });
                            }
                            else if (Global.DataLogEndMode[ResourceNumber] != (int)DataLogEndModeProperty.Manual)
                            {
                                // End conditions are checked once per acquisition pass, after the
                                // data is handled. Manual runs have none here and stop only when
                                // ScanStartFlag or ScanWaitStopFlag is changed from outside.
                                if (Global.DataLogEndMode[ResourceNumber] == (int)DataLogEndModeProperty.ScanCount)
                                {
                                    // ScanCount stops once ScanSweepTotalCount reaches
                                    // ScanLoopCount. When one reply holds several sweeps, the
                                    // total can pass the count before this check runs.
                                    if (Global.ScanSweepTotalCount[ResourceNumber] >= Global.ScanLoopCount[ResourceNumber])
                                    {
                                        Global.ScanStartFlag[ResourceNumber] = false;
                                        Global.ScanPauseFlag[ResourceNumber] = false;

                                        Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Sweep;
                                    }
                                }
                                else if ((Global.DataLogEndMode[ResourceNumber] == (int)DataLogEndModeProperty.AtTime) || (Global.DataLogEndMode[ResourceNumber] == (int)DataLogEndModeProperty.Duration))
                                {
                                    // AtTime and Duration stop on the first pass at or after
                                    // DataLogEndTime.
                                    if (System.DateTime.Now >= Global.DataLogEndTime[ResourceNumber])
                                    {
                                        Global.ScanStartFlag[ResourceNumber] = false;
                                        Global.ScanPauseFlag[ResourceNumber] = false;

                                        // The stop mode records which end condition fired, for the
                                        // information message after the loop.
                                        if (Global.DataLogEndMode[ResourceNumber] == (int)DataLogEndModeProperty.AtTime)
                                        {
                                            Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Time;
                                        }
                                        else if (Global.DataLogEndMode[ResourceNumber] == (int)DataLogEndModeProperty.Duration)
                                        {
                                            Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Duration;
                                        }
                                    }
                                }
                            }

                            // Once the run has stopped during this pass, the grid, the trend chart
                            // and an enabled histogram each get one last unthrottled refresh.
                            if (!Global.ScanStartFlag[ResourceNumber])
                            {
                                DataGridViewRefreshHandler mDataGridViewRefresh = new DataGridViewRefreshHandler(DataGridViewRefresh4);
                                this.Invoke(mDataGridViewRefresh, new object[] { true });

                                UpdateGraphicDataHandler mUpdateGraphicData = new UpdateGraphicDataHandler(UpdateGraphicData4);
                                this.Invoke(mUpdateGraphicData, new object[] { (int)GraphDataBufferCount[ResourceNumber] });

                                if (Global.HistogramDisplayEnable[ResourceNumber])
                                {
                                    UpdateHistogramDataHandler mUpdateHistogramData = new UpdateHistogramDataHandler(UpdateHistogramData4);
                                    this.Invoke(mUpdateHistogramData, new object[] { 0 });
                                }
                            }
                        }
                        catch (System.FormatException)
                        {
                            // Conversion errors show a localized message and stop the run with the
                            // error mode. They come from bad numeric replies, bad time text,
                            // unparseable limits or an "Error" card number.
                            switch (Global.Languare)
                            {
                                case (int)LanguareProperty.Language_English_US:
                                default:
                                    {
                                        System.Windows.Forms.MessageBox.Show("Unable to convert(Start)", "ERROR", MessageBoxButtons.OK,
                                                                    MessageBoxIcon.Error);
                                        break;
                                    }

                                case (int)LanguareProperty.Language_Chese_TW:
                                    {
                                        System.Windows.Forms.MessageBox.Show("無法轉換(Start)", "錯誤", MessageBoxButtons.OK,
                                                                    MessageBoxIcon.Error);
                                        break;
                                    }

                                case (int)LanguareProperty.Language_Chese_CN:
                                    {
                                        System.Windows.Forms.MessageBox.Show("无法转换(Start)", "错误", MessageBoxButtons.OK,
                                                                    MessageBoxIcon.Error);
                                        break;
                                    }
                            }

                            FormTopMostHandler mFormTopMost = new FormTopMostHandler(FormTopMost);
                            this.Invoke(mFormTopMost, new object[] { true });
                            this.Invoke(mFormTopMost, new object[] { false });

                            // ScanTriggerFlag is cleared along with the start and pause flags.
                            Global.ScanStartFlag[ResourceNumber] = false;
                            Global.ScanPauseFlag[ResourceNumber] = false;
                            Global.ScanTriggerFlag[ResourceNumber] = false;

                            Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Error;
                        }
                        catch (NationalInstruments.VisaNS.VisaException ex)
                        {
                            // Post-increment: the check uses the count from before this error.
                            // With ScanReadErrorTotalCountValue 3, the first three errors are
                            // passed over and the loop retries on its next pass, while the fourth
                            // stops the run. The count is reset only when a run starts, so the
                            // failures need not be consecutive.
                            if (Global.ScanReadErrorTotalCount[ResourceNumber]++ >= Global.ScanReadErrorTotalCountValue[ResourceNumber])
                            {
                                switch (Global.Languare)
                                {
                                    case (int)LanguareProperty.Language_English_US:
                                    default:
                                        {
                                            System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK,
                                                                                    MessageBoxIcon.Error);
                                            break;
                                        }

                                    case (int)LanguareProperty.Language_Chese_TW:
                                        {
                                            System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK,
                                                                                    MessageBoxIcon.Error);
                                            break;
                                        }

                                    case (int)LanguareProperty.Language_Chese_CN:
                                        {
                                            System.Windows.Forms.MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK,
                                                                                    MessageBoxIcon.Error);
                                            break;
                                        }
                                }

                                FormTopMostHandler mFormTopMost = new FormTopMostHandler(FormTopMost);
                                this.Invoke(mFormTopMost, new object[] { true });
                                this.Invoke(mFormTopMost, new object[] { false });

                                // Marks the read error and stops the run with the error mode.
                                Global.ScanReadErrorFlag[ResourceNumber] = true;

                                Global.ScanStartFlag[ResourceNumber] = false;
                                Global.ScanPauseFlag[ResourceNumber] = false;
                                Global.ScanTriggerFlag[ResourceNumber] = false;

                                Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Error;

                                // Calls InitVISASession for this resource after the run has been
                                // marked stopped.
                                InitVISASession(ResourceNumber);
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // Any other exception stops the run with the error mode. The two
                            // Chinese-language cases show the exception text.
                            switch (Global.Languare)
                            {
                                case (int)LanguareProperty.Language_Chese_TW:
                                    {
                                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK,
                                                                           MessageBoxIcon.Error);
                                        break;
                                    }

                                case (int)LanguareProperty.Language_Chese_CN:
                                    {
                                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK,
                                                                           MessageBoxIcon.Error);
                                        break;
                                    }

                                case (int)LanguareProperty.Language_English_US:
                                default:
                                    {
                                        // The English and default case shows StartDebugStepFlag
                                        // instead of the exception text, which is the number of
                                        // the last start-time step reached.
                                        System.Windows.Forms.MessageBox.Show(Global.StartDebugStepFlag[ResourceNumber].ToString(), "ERROR", MessageBoxButtons.OK,
                                                                   MessageBoxIcon.Error);
                                        break;
                                    }
                            }

                            FormTopMostHandler mFormTopMost = new FormTopMostHandler(FormTopMost);
                            this.Invoke(mFormTopMost, new object[] { true });
                            this.Invoke(mFormTopMost, new object[] { false });

                            // Stop flags match the other error handlers.
                            Global.ScanStartFlag[ResourceNumber] = false;
                            Global.ScanPauseFlag[ResourceNumber] = false;
                            Global.ScanTriggerFlag[ResourceNumber] = false;

                            Global.ScanStopMode[ResourceNumber] = (int)ScanStopModeProperty.ScanStopMode_Error;
                        }
                    }
                    else
                    {
                        // Without an opened resource outside demo mode, the user is asked to
                        // connect.
                        switch (Global.Languare)
                        {
                            case (int)LanguareProperty.Language_English_US:
                            default:
                                {
                                    System.Windows.Forms.MessageBox.Show("Please Connect", "ERROR", MessageBoxButtons.OK,
                                                                MessageBoxIcon.Error);
                                    break;
                                }

                            case (int)LanguareProperty.Language_Chese_TW:
                                {
                                    System.Windows.Forms.MessageBox.Show("請先連線", "錯誤", MessageBoxButtons.OK,
                                                                MessageBoxIcon.Error);
                                    break;
                                }

                            case (int)LanguareProperty.Language_Chese_CN:
                                {
                                    System.Windows.Forms.MessageBox.Show("请先联机", "错误", MessageBoxButtons.OK,
                                                                MessageBoxIcon.Error);
                                    break;
                                }
                        }

                        FormTopMostHandler mFormTopMost = new FormTopMostHandler(FormTopMost);
                        this.Invoke(mFormTopMost, new object[] { true });
                        this.Invoke(mFormTopMost, new object[] { false });

                        // The run stops here without changing ScanStopMode.
                        Global.ScanStartFlag[ResourceNumber] = false;
                        Global.ScanPauseFlag[ResourceNumber] = false;
                        Global.ScanTriggerFlag[ResourceNumber] = false;
                    }
                }
                else  //等待延緩啟始執行
                {
                    // Waiting branch for a delayed start: monitor-channel changes are pushed just
                    // as during acquisition.
                    if (Global.ScanMonitorChannel[ResourceNumber] != Global.ScanMonitorChannelSave[ResourceNumber])
                    {
                        //關閉監視通道
                        if (Global.ScanMonitorChannel[ResourceNumber] == 0)
                        {
                            sTemp2 = ":rout:mon:stat off\n";
                            mbSession[ResourceNumber].Write(sTemp2);
                        }
                        else
                        {
                            if (Global.ScanMonitorEnableFlag[ResourceNumber])
                            {
                                sTemp2 = ":rout:mon (@" + Global.ScanMonitorChannelString[ResourceNumber] + ")\n";  //啟始Monitor channel掃描
                                mbSession[ResourceNumber].Write(sTemp2);

                                sTemp2 = ":rout:mon:stat on\n";  //啟始Monitor channel掃描
                                mbSession[ResourceNumber].Write(sTemp2);
                            }
                        }

                        Global.ScanMonitorChannelSave[ResourceNumber] = Global.ScanMonitorChannel[ResourceNumber];
                    }

                    // The 500 ms monitor polling also keeps running while waiting.
                    if (Global.ScanMonitorEnableFlag[ResourceNumber])
                    {
                        Global.ScanMonitorSpanTime[ResourceNumber] = (DateTime.Now - Global.ScanMonitorTime4).TotalMilliseconds;
                        if (Global.ScanMonitorSpanTime[ResourceNumber] >= 500)
                        {
                            Global.ScanMonitorTime4 = DateTime.Now;

                            sTemp = mbSession[ResourceNumber].Query("rout:mon:data?\n");
                            sTemp = sTemp.Replace("\"", "");
                            sTemp = sTemp.Replace("\r", "");
                            sTemp = sTemp.Replace("\n", "");

                            Global.ScanMonitorValueString[ResourceNumber] = sTemp;
                            Global.ScanMonitorValue[ResourceNumber] = System.Convert.ToDouble(Global.ScanMonitorValueString[ResourceNumber], new CultureInfo("en-US"));

                            Global.ScanMonitorChangeFlag[ResourceNumber] = false;
                        }
                    }

                    // A 1 ms sleep paces each waiting pass.
                    Thread.Sleep(1);

                    // Start conditions are checked only while a delayed start is still pending.
                    if (Global.DataLogWaitStartFlag[ResourceNumber])
                    {
                        // Timed start: once the clock reaches DataLogStartTime, the wait and pause
                        // flags are cleared so the next pass acquires.
                        if (Global.DataLogStartMode[ResourceNumber] == (int)DataLogStartModeProperty.AtTime)  //indicated time present
                        {
                            if (System.DateTime.Now >= Global.DataLogStartTime[ResourceNumber])  //maching indicated time
                            {
                                Global.DataLogWaitStartFlag[ResourceNumber] = false;
                                Global.ScanPauseFlag[ResourceNumber] = false;

                                if (Global.DemoTest == false)
                                {
                                    // Hardware mode arms the instrument now; its trigger source
                                    // was set to the timer during setup.
                                    mbSession[ResourceNumber].Write("init\n");
                                }

                                Global.DataLogStartTime[ResourceNumber] = System.DateTime.Now;

                                //若是指定結束時間為持續時間之情況，需重新計算結束時間=>計時開始時啟始之時間，加上持續時間
                                if (Global.DataLogEndMode[ResourceNumber] == (int)DataLogEndModeProperty.Duration)  //maching duration time
                                {
                                    // A Duration end is recomputed from the actual start, so a
                                    // start at 14:00:05 with 0 h 10 min 0 s ends at 14:10:05.
                                    Global.DataLogStartTime[ResourceNumber] = System.DateTime.Now;

                                    Global.DataLogEndTime[ResourceNumber] = Global.DataLogStartTime[ResourceNumber].AddHours(Global.DataLogDurationHour[ResourceNumber]);
                                    Global.DataLogEndTime[ResourceNumber] = Global.DataLogEndTime[ResourceNumber].AddMinutes(Global.DataLogDurationMin[ResourceNumber]);
                                    Global.DataLogEndTime[ResourceNumber] = Global.DataLogEndTime[ResourceNumber].AddSeconds(Global.DataLogDurationSec[ResourceNumber]);
                                }
                            }
                        }
                        else if ((Global.DataLogStartMode[ResourceNumber] == (int)DataLogStartModeProperty.External) ||
                                 (Global.DataLogStartMode[ResourceNumber] == (int)DataLogStartModeProperty.Alarm))
                        {
                            try
                            {
                                // External or alarm starts wait for DataLogExtTrigger. While it is
                                // false nothing changes and the job keeps waiting. Demo mode
                                // simulates the trigger with a one-second delay, then starts and
                                // recomputes a Duration end from that moment.
                                if (Global.DataLogExtTrigger[ResourceNumber])
                                {
                                    if (Global.DemoTest == true)
                                    {
                                        // The demo start happens one second after
                                        // DataLogExtTrigger is seen.
                                        delay(1000);

                                        Global.DataLogWaitStartFlag[ResourceNumber] = false;
                                        Global.ScanPauseFlag[ResourceNumber] = false;
                                        Global.DataLogExtTrigger[ResourceNumber] = false;

                                        Global.DataLogStartTime[ResourceNumber] = System.DateTime.Now;

                                        //若是指定結束時間為持續時間之情況，需重新計算結束時間=>計時開始時啟始之時間，加上持續時間
                                        if (Global.DataLogEndMode[ResourceNumber] == (int)DataLogEndModeProperty.Duration)  //maching duration time
                                        {
                                            Global.DataLogStartTime[ResourceNumber] = System.DateTime.Now;

                                            Global.DataLogEndTime[ResourceNumber] = Global.DataLogStartTime[ResourceNumber].AddHours(Global.DataLogDurationHour[ResourceNumber]);
                                            Global.DataLogEndTime[ResourceNumber] = Global.DataLogEndTime[ResourceNumber].AddMinutes(Global.DataLogDurationMin[ResourceNumber]);
                                            Global.DataLogEndTime[ResourceNumber] = Global.DataLogEndTime[ResourceNumber].AddSeconds(Global.DataLogDurationSec[ResourceNumber]);
                                        }
                                    }
                                    else
                                    {
                                        // Hardware mode polls the operation condition register on
                                        // each pass. A non-numeric reply throws into the handler
                                        // below.
                                        sTemp2 = mbSession[ResourceNumber].Query(":stat:oper:cond?\n");
                                        sTemp2 = sTemp2.Replace("\r", "");
                                        sTemp2 = sTemp2.Replace("\n", "");
                                        // The reply is parsed as an unsigned 16-bit value.
                                        statusByte = System.Convert.ToUInt16(sTemp2, new CultureInfo("en-US"));

                                        // A cleared WaitTrigger bit means the instrument is no
                                        // longer waiting, so the flags are cleared, the start time
                                        // is set to now and a Duration end is recomputed.
                                        if ((statusByte & (ushort)DataLogStartExtModeProperty.WaitTrigger) == 0)
                                        {
                                            Global.DataLogWaitStartFlag[ResourceNumber] = false;
                                            Global.ScanPauseFlag[ResourceNumber] = false;
                                            Global.DataLogExtTrigger[ResourceNumber] = false;

                                            Global.DataLogStartTime[ResourceNumber] = System.DateTime.Now;

                                            //若是指定結束時間為持續時間之情況，需重新計算結束時間=>計時開始時啟始之時間，加上持續時間
                                            if (Global.DataLogEndMode[ResourceNumber] == (int)DataLogEndModeProperty.Duration)  //maching duration time
                                            {
                                                Global.DataLogStartTime[ResourceNumber] = System.DateTime.Now;

                                                Global.DataLogEndTime[ResourceNumber] = Global.DataLogStartTime[ResourceNumber].AddHours(Global.DataLogDurationHour[ResourceNumber]);
                                                Global.DataLogEndTime[ResourceNumber] = Global.DataLogEndTime[ResourceNumber].AddMinutes(Global.DataLogDurationMin[ResourceNumber]);
                                                Global.DataLogEndTime[ResourceNumber] = Global.DataLogEndTime[ResourceNumber].AddSeconds(Global.DataLogDurationSec[ResourceNumber]);
                                            }
                                        }
                                        else
                                        {
                                            // While the bit is set, this 9 ms sleep and the 1 ms
                                            // one above give a poll about every 10 ms.
                                            Thread.Sleep(9);
                                        }
                                    }
                                }
                            }
                            catch (System.Exception ex)
                            {
                                // A failure while waiting is shown but doesn't stop the run; the
                                // next pass polls again.
                                switch (Global.Languare)
                                {
                                    case (int)LanguareProperty.Language_English_US:
                                    default:
                                        {
                                            System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK,
                                                                                MessageBoxIcon.Error);
                                            break;
                                        }

                                    case (int)LanguareProperty.Language_Chese_TW:
                                        {
                                            System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK,
                                                                               MessageBoxIcon.Error);
                                            break;
                                        }

                                    case (int)LanguareProperty.Language_Chese_CN:
                                        {
                                            System.Windows.Forms.MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK,
                                                                               MessageBoxIcon.Error);
                                            break;
                                        }
                                }

                                // FormTopMost is toggled after the message, and the wait
                                // continues.
                                FormTopMostHandler mFormTopMost = new FormTopMostHandler(FormTopMost);
                                this.Invoke(mFormTopMost, new object[] { true });
                                this.Invoke(mFormTopMost, new object[] { false });
                            }
                        }
                        else
                        {
                            // Any other start mode with a pending wait only clears
                            // DataLogWaitStartFlag, leaving ScanPauseFlag as it is.
                            Global.DataLogWaitStartFlag[ResourceNumber] = false;
                        }
                    }
                }
            }
            //end of while (Global.ScanStartFlag[ResourceNumber])

            if ((Global.ResourceName[ResourceNumber] != null) && (Global.ResourceNameOk[ResourceNumber] == true))
            {
                // Runs whenever the resource is named and open, in demo mode as well.
                try
                {
                    // Abort stops triggering, and the second command returns the instrument to
                    // remote without the lockout set at the start. Failures are ignored, so the
                    // file and the controls are still handled.
                    mbSession[ResourceNumber].Write("abor\n");  //停止觸發
                    mbSession[ResourceNumber].Write(":syst:rem\n");  //恢復 8651 system local
                }
                catch (System.Exception)
                {
                }
            }

            //====================================================================
            //Close file
            //====================================================================
            if (Global.OpenFileOkFlag[ResourceNumber])
            {
                // The open flag is cleared before the file is closed, so the close happens once
                // per run.
                Global.OpenFileOkFlag[ResourceNumber] = false;
                Global.SaveFile[ResourceNumber].Close();

                // In counting file-name mode the counter moves to the next number and the name
                // shown on the form is updated on the UI thread.
                if (Global.SaveFileNameMode[ResourceNumber] == (int)FileNameModeProperty.CountFile)
                {
                    Global.SaveFileCount[ResourceNumber]++;

                    UpdateCountFileNameHandler mUpdateCountFileName = new UpdateCountFileNameHandler(UpdateCountFileName4);
                    this.Invoke(mUpdateCountFileName, new object[] { true });
                }
            }

            // These flags are cleared whatever ended the loop.
            Global.ScanStartFlag[ResourceNumber] = false;
            Global.ScanPauseFlag[ResourceNumber] = false;
            // Clearing ScanWaitStopFlag means the next run doesn't begin with a pending stop.
            Global.ScanWaitStopFlag[ResourceNumber] = false;

            // stop4Watch is reset at the next start, while stop4Watch1 resumes from its current
            // total.
            Global.stop4Watch.Stop();
            Global.stop4Watch1.Stop();

            // The stop reason is reported only when one connection is configured. Manual,
            // sweep-count, time, duration and alarm stops each get a localized information box.
            // The error mode has no case here; the error handlers show their own messages.
            if (Global.ConnectNumber == (int)CardConnectNumberProperty.Connect_1)
            {
                switch (Global.ScanStopMode[ResourceNumber])
                {
                    // The manual mode is not assigned anywhere in this method.
                    case (int)ScanStopModeProperty.ScanStopMode_Manual:
                        {
                            switch (Global.Languare)
                            {
                                case (int)LanguareProperty.Language_English_US:
                                default:
                                    {
                                        System.Windows.Forms.MessageBox.Show("Manual Stop", "Information", MessageBoxButtons.OK,
                                            MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.ServiceNotification);
                                        break;
                                    }

                                case (int)LanguareProperty.Language_Chese_TW:
                                    {
                                        System.Windows.Forms.MessageBox.Show("手動停止", "資訊", MessageBoxButtons.OK,
                                            MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.ServiceNotification);
                                        break;
                                    }

                                case (int)LanguareProperty.Language_Chese_CN:
                                    {
                                        System.Windows.Forms.MessageBox.Show("手动停止", "信息", MessageBoxButtons.OK,
                                            MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.ServiceNotification);
                                        break;
                                    }
                            }

                            break;
                        }
                    // Set by the ScanCount end condition.
                    case (int)ScanStopModeProperty.ScanStopMode_Sweep:
                        {
                            switch (Global.Languare)
                            {
                                case (int)LanguareProperty.Language_English_US:
                                default:
                                    {
                                        System.Windows.Forms.MessageBox.Show("Sweep Stop", "Information", MessageBoxButtons.OK,
                                            MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.ServiceNotification);
                                        break;
                                    }

                                case (int)LanguareProperty.Language_Chese_TW:
                                    {
                                        System.Windows.Forms.MessageBox.Show("次數停止", "資訊", MessageBoxButtons.OK,
                                            MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.ServiceNotification);
                                        break;
                                    }

                                case (int)LanguareProperty.Language_Chese_CN:
                                    {
                                        System.Windows.Forms.MessageBox.Show("次数停止", "信息", MessageBoxButtons.OK,
                                            MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.ServiceNotification);
                                        break;
                                    }
                            }

                            break;
                        }
                    // Set by the AtTime end condition.
                    case (int)ScanStopModeProperty.ScanStopMode_Time:
                        {
                            switch (Global.Languare)
                            {
                                case (int)LanguareProperty.Language_English_US:
                                default:
                                    {
                                        System.Windows.Forms.MessageBox.Show("At Time Stop", "Information", MessageBoxButtons.OK,
                                            MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.ServiceNotification);
                                        break;
                                    }

                                case (int)LanguareProperty.Language_Chese_TW:
                                    {
                                        System.Windows.Forms.MessageBox.Show("指定時間停止", "資訊", MessageBoxButtons.OK,
                                            MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.ServiceNotification);
                                        break;
                                    }

                                case (int)LanguareProperty.Language_Chese_CN:
                                    {
                                        System.Windows.Forms.MessageBox.Show("指定时间停止", "信息", MessageBoxButtons.OK,
                                            MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.ServiceNotification);
                                        break;
                                    }
                            }

                            break;
                        }
                    // Set when a Duration end time is reached.
                    case (int)ScanStopModeProperty.ScanStopMode_Duration:
                        {
                            switch (Global.Languare)
                            {
                                case (int)LanguareProperty.Language_English_US:
                                default:
                                    {
                                        System.Windows.Forms.MessageBox.Show("Duration Stop", "Information", MessageBoxButtons.OK,
                                            MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.ServiceNotification);
                                        break;
                                    }

                                case (int)LanguareProperty.Language_Chese_TW:
                                    {
                                        System.Windows.Forms.MessageBox.Show("持續時間停止", "資訊", MessageBoxButtons.OK,
                                            MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.ServiceNotification);
                                        break;
                                    }

                                case (int)LanguareProperty.Language_Chese_CN:
                                    {
                                        System.Windows.Forms.MessageBox.Show("持续时间停止", "信息", MessageBoxButtons.OK,
                                            MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.ServiceNotification);
                                        break;
                                    }
                            }

                            break;
                        }
                    // Set by any alarm check with AlarmStopEnable.
                    case (int)ScanStopModeProperty.ScanStopMode_Alarm:
                        {
                            switch (Global.Languare)
                            {
                                case (int)LanguareProperty.Language_English_US:
                                default:
                                    {
                                        System.Windows.Forms.MessageBox.Show("Alarm Stop", "Information", MessageBoxButtons.OK,
                                            MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.ServiceNotification);
                                        break;
                                    }

                                case (int)LanguareProperty.Language_Chese_TW:
                                    {
                                        System.Windows.Forms.MessageBox.Show("報警時停止", "資訊", MessageBoxButtons.OK,
                                            MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.ServiceNotification);
                                        break;
                                    }

                                case (int)LanguareProperty.Language_Chese_CN:
                                    {
                                        System.Windows.Forms.MessageBox.Show("报警时停止", "信息", MessageBoxButtons.OK,
                                            MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.ServiceNotification);
                                        break;
                                    }
                            }

                            break;
                        }
                }

                // FormTopMost is toggled after the information box.
                FormTopMostHandler mFormTopMost = new FormTopMostHandler(FormTopMost);
                this.Invoke(mFormTopMost, new object[] { true });
                this.Invoke(mFormTopMost, new object[] { false });
            }

            // The handler objects created at the start are invoked again with true to re-enable
            // the tools.
            this.Invoke(mGraphViewToolEnableHandler, new object[] { true });  //enable

            // Histogram tools come back the same way.
            this.Invoke(mHistogramViewToolEnableHandler, new object[] { true });

            // Log-file loading and then the channel setup grid are enabled again. The export
            // channel change flag is reset last.
            this.Invoke(mLoadLogFileToolEnableHandler, new object[] { true });

            //啟用/關閉 通道規劃表格中之輸入方塊
            this.Invoke(mSlotDataGridViewEnableHandler, new object[] { true });  //enable ScanSetupGroupBox

            //重置ScanChannelDataParameter中之檔案輸出通道改變旗標
            Global.FileExportChannelisChangeFlag[ResourceNumber] = false;
        }
    }
}
