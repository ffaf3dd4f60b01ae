/*
 * Drives the per-instrument status display and the Excel export for a form with four instrument
 * tabs, each tied to index 0–3 of shared Global arrays such as RecordNumber, RecordTime, StopFlag,
 * ScanStartFlag and the FileExport flags. UpdateRecordStatus takes a string code that names an
 * instrument and an action, then rewrites that tab's labels and enables or disables shared
 * controls. Its language choice follows Global.Languare: 1 and 2 pick the two Chinese texts and
 * any other value picks English. The export click handler checks the connection, scan and
 * parameter state, asks for a folder and options, and queues a per-tab job on the thread pool. It
 * then pumps the message loop until that tab's FileExportStartFlag clears, and finally reads
 * FileExportOkFlag to report the result. The many delegate types give method signatures that
 * callers on other threads can marshal onto the UI thread through Control.Invoke.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
            #region Render
            /// <summary>
            /// Thread handle held for rendering work; the code shown here only declares it and
            /// never creates or starts it.
            /// </summary>
            Thread thdRenderImage;
            /// <summary>
            /// Set to true by RenderImage1 just before Render_Method runs, so Render_Method sees
            /// true whatever the earlier value was.
            /// </summary>
            bool RenderStart_Flag = false;
            /// <summary>
            /// Parameterless delegate whose signature matches RenderImage1, so a non-UI thread can
            /// pass it to Invoke or BeginInvoke.
            /// </summary>
            private delegate void RenderImageHandle();
            /// <summary>
            /// Clears the start flag if it was set, sets it back to true, then calls Render_Method
            /// synchronously on the calling thread. Nothing here waits on or creates
            /// thdRenderImage.
            /// </summary>
            public void RenderImage1()
            {
                // In this method the flag always ends up true before Render_Method, whichever
                // branch runs.
                if (RenderStart_Flag == true)
                {
                    RenderStart_Flag = false;

                }
                RenderStart_Flag = true;
                Render_Method();
            }
        #endregion
        #region TopMost
        /// <summary>
        /// Signature used by ToggleTopMost to call FormTopMost through Invoke, first with true and
        /// then with false.
        /// </summary>
        private delegate void FormTopMostHandler(bool value);
        #endregion
        #region Audible Alarm
        /// <summary>
        /// Parameterless delegate, suitable for marshalling a no-argument handler onto the UI
        /// thread.
        /// </summary>
        private delegate void EMailHandlerHandler();
        #endregion

        #region Update record number/time string
        /// <summary>
        /// Matches UpdateRecordNumberStr so a worker thread can marshal the label refresh onto the
        /// UI thread.
        /// </summary>
        private delegate void UpdateRecordNumberStrObj(UInt16 value);
        /// <summary>
        /// Refreshes the "Record Number/Time" label of the tab that is selected now, reading
        /// RecordNumber and RecordTime at that same index. The value argument is not used, and the
        /// other tabs' labels are left stale until their own refresh.
        /// </summary>
        private void UpdateRecordNumberStr(UInt16 value)
        {
            // SelectedIndex is -1 when no tab is selected, and that case, like any index above 3,
            // matches no case and changes nothing.
            switch (InstrumentTabControl.SelectedIndex)
            {
                case 0:
                    // The label text is always English here, whatever Global.Languare holds; only
                    // the status labels are translated.
                    lblRecordNumber1.Text = "Record Number/Time: " + Global.RecordNumber[0] + "/" + Global.RecordTime[0];
                    break;
                case 1:
                    lblRecordNumber2.Text = "Record Number/Time: " + Global.RecordNumber[1] + "/" + Global.RecordTime[1];
                    break;
                case 2:
                    lblRecordNumber3.Text = "Record Number/Time: " + Global.RecordNumber[2] + "/" + Global.RecordTime[2];
                    break;
                case 3:
                    lblRecordNumber4.Text = "Record Number/Time: " + Global.RecordNumber[3] + "/" + Global.RecordTime[3];
                    break;
            }

        }
        /// <summary>
        /// Matches UpdateRecordStatus so background code can pass an instrument code and value
        /// through Invoke.
        /// </summary>
        private delegate void UpdateRecordStatusObj(string instrumentId, UInt16 value);

        /// <summary>
        /// One public counter per instrument tab, numbered 1–4 for indexes 0–3, each starting at
        /// zero.
        /// </summary>
        public int loadRecordNum1 = 0;
        public int loadRecordNum2 = 0;
        public int loadRecordNum3 = 0;
        public int loadRecordNum4 = 0;
        /// <summary>
        /// Uses instrumentId as an action code. "0"–"3" refresh one instrument, "5" refreshes all
        /// four status labels, "11"–"14" enter recording, "20"–"23" re-assert recording, and
        /// "24"–"27" pause. Within each group the last digit picks instrument index 0–3. Any other
        /// string, such as "4" or "15", falls through the switch and changes nothing.
        /// </summary>
        private void UpdateRecordStatus(string instrumentId, UInt16 value)
        {
            switch (instrumentId)
            {
                // Periodic refresh for instrument index 0. A value of 0 also counts a skip and may
                // advance the elapsed time; any other value only updates the status label.
                case "0":
                    // Example: with startTime1 ninety seconds ago and the button reading "Stop",
                    // RecordTime[0] becomes SecondToTimeStr(90.0) and the label shows
                    // RecordNumber[0] with that text.
                    if (value == 0)
                    {
                        isSkipped1++;
                        // The clock is recomputed unless the button still reads "Start Record" and
                        // StartFlag[0] is false. After a pause (case "24") both hold, so
                        // RecordTime[0] stays at the value frozen when recording paused.
                        if (btnPause1.Text != "Start Record" || StartFlag[0])
                        {
                            TimeSpan ts = DateTime.Now - startTime1;
                            Global.RecordTime[0] = SecondToTimeStr(ts.TotalSeconds);
                        }
                        // The label is rewritten even when the time was not recomputed, so it
                        // always shows the latest stored RecordNumber[0] and RecordTime[0].
                        lblRecordNumber1.Text = "Record Number/Time: " + Global.RecordNumber[0] + "/" + Global.RecordTime[0];
                    }
                    // Status priority: StartFlag[0] set gives Recording. Otherwise the result
                    // depends on Config1.isLogging together with Global.StopFlag[0].
                    if (StartFlag[0])
                    {
                        // Languare 1 and 2 pick the two Chinese texts; 0 or any other value falls
                        // to English.
                        switch (Global.Languare)
                        {
                            case 1:
                                lblRecordStatus1.Text = "記錄狀態: 記錄中";
                                break;
                            case 2:
                                lblRecordStatus1.Text = "记录状态: 记录";
                                break;
                            default:
                                lblRecordStatus1.Text = "Record Status: Recording";
                                break;
                        }
                    }
                    else
                    {
                        // Logging is on and the stop flag is exactly 0, so the label shows
                        // Recording even though StartFlag[0] is false.
                        if (Config1.isLogging == true && Global.StopFlag[0] == 0)
                        {
                            switch (Global.Languare)
                            {
                                case 1:
                                    lblRecordStatus1.Text = "記錄狀態: 記錄中";
                                    break;
                                case 2:
                                    lblRecordStatus1.Text = "记录状态: 记录";
                                    break;
                                default:
                                    lblRecordStatus1.Text = "Record Status: Recording";
                                    break;
                            }
                        }
                        else if (Config1.isLogging == true && Global.StopFlag[0] == 1)
                        {
                            switch (Global.Languare)
                            {
                                case 1:
                                    lblRecordStatus1.Text = "記錄狀態: 暫時停止記錄";
                                    break;
                                case 2:
                                    lblRecordStatus1.Text = "记录状态: 暂时停止记录";
                                    break;
                                default:
                                    lblRecordStatus1.Text = "Record Status: Pause";
                                    break;
                            }
                        }
                        else
                        {
                            switch (Global.Languare)
                            {
                                case 1:
                                    lblRecordStatus1.Text = "記錄狀態: 停止記錄";
                                    break;
                                case 2:
                                    lblRecordStatus1.Text = "记录状态: 停止记录";
                                    break;
                                default:
                                    lblRecordStatus1.Text = "Record Status: Stop";
                                    break;
                            }
                        }
                    }
                    break;
                // Same refresh as code "0", for instrument index 1, using isSkipped2, btnPause2,
                // startTime2, Config2 and the second pair of labels.
                case "1":
                    if (value == 0)
                    {
                        // Counts a zero-value refresh for this instrument only; the counters for
                        // the other tabs are untouched.
                        isSkipped2++;
                        if (btnPause2.Text != "Start Record" || StartFlag[1])
                        {
                            TimeSpan ts = DateTime.Now - startTime2;
                            Global.RecordTime[1] = SecondToTimeStr(ts.TotalSeconds);
                        }
                        lblRecordNumber2.Text = "Record Number/Time: " + Global.RecordNumber[1] + "/" + Global.RecordTime[1];
                    }
                    if (StartFlag[1])
                    {
                        switch (Global.Languare)
                        {
                            case 1:
                                lblRecordStatus2.Text = "記錄狀態: 記錄中";
                                break;
                            case 2:
                                lblRecordStatus2.Text = "记录状态: 记录";
                                break;
                            default:
                                lblRecordStatus2.Text = "Record Status: Recording";
                                break;
                        }
                    }
                    else
                    {
                        // Same rule as the first instrument: Recording for stop flag 0, Pause for
                        // 1, Stop otherwise or when not logging.
                        if (Config2.isLogging == true && Global.StopFlag[1] == 0)
                        {
                            switch (Global.Languare)
                            {
                                case 1:
                                    lblRecordStatus2.Text = "記錄狀態: 記錄中";
                                    break;
                                case 2:
                                    lblRecordStatus2.Text = "记录状态: 记录";
                                    break;
                                default:
                                    lblRecordStatus2.Text = "Record Status: Recording";
                                    break;
                            }
                        }
                        else if (Config2.isLogging == true && Global.StopFlag[1] == 1)
                        {
                            switch (Global.Languare)
                            {
                                case 1:
                                    lblRecordStatus2.Text = "記錄狀態: 暫時停止記錄";
                                    break;
                                case 2:
                                    lblRecordStatus2.Text = "记录状态: 暂时停止记录";
                                    break;
                                default:
                                    lblRecordStatus2.Text = "Record Status: Pause";
                                    break;
                            }
                        }
                        else
                        {
                            switch (Global.Languare)
                            {
                                case 1:
                                    lblRecordStatus2.Text = "記錄狀態: 停止記錄";
                                    break;
                                case 2:
                                    lblRecordStatus2.Text = "记录状态: 停止记录";
                                    break;
                                default:
                                    lblRecordStatus2.Text = "Record Status: Stop";
                                    break;
                            }
                        }
                    }
                    break;
                // Same refresh as code "0", for instrument index 2, using isSkipped3, btnPause3,
                // startTime3 and Config3.
                case "2":
                    if (value == 0)
                    {
                        isSkipped3++;
                        // The time keeps advancing only while the button text differs from "Start
                        // Record" or StartFlag[2] is set.
                        if (btnPause3.Text != "Start Record" || StartFlag[2])
                        {
                            TimeSpan ts = DateTime.Now - startTime3;
                            Global.RecordTime[2] = SecondToTimeStr(ts.TotalSeconds);
                        }
                        lblRecordNumber3.Text = "Record Number/Time: " + Global.RecordNumber[2] + "/" + Global.RecordTime[2];
                    }
                    if (StartFlag[2])
                    {
                        switch (Global.Languare)
                        {
                            case 1:
                                lblRecordStatus3.Text = "記錄狀態: 記錄中";
                                break;
                            case 2:
                                lblRecordStatus3.Text = "记录状态: 记录";
                                break;
                            default:
                                lblRecordStatus3.Text = "Record Status: Recording";
                                break;
                        }
                    }
                    else
                    {
                        // Same three-way status choice, using Config3.isLogging and
                        // Global.StopFlag[2].
                        if (Config3.isLogging == true && Global.StopFlag[2] == 0)
                        {
                            switch (Global.Languare)
                            {
                                case 1:
                                    lblRecordStatus3.Text = "記錄狀態: 記錄中";
                                    break;
                                case 2:
                                    lblRecordStatus3.Text = "记录状态: 记录";
                                    break;
                                default:
                                    lblRecordStatus3.Text = "Record Status: Recording";
                                    break;
                            }
                        }
                        else if (Config3.isLogging == true && Global.StopFlag[2] == 1)
                        {
                            switch (Global.Languare)
                            {
                                case 1:
                                    lblRecordStatus3.Text = "記錄狀態: 暫時停止記錄";
                                    break;
                                case 2:
                                    lblRecordStatus3.Text = "记录状态: 暂时停止记录";
                                    break;
                                default:
                                    lblRecordStatus3.Text = "Record Status: Pause";
                                    break;
                            }
                        }
                        else
                        {
                            switch (Global.Languare)
                            {
                                case 1:
                                    lblRecordStatus3.Text = "記錄狀態: 停止記錄";
                                    break;
                                case 2:
                                    lblRecordStatus3.Text = "记录状态: 停止记录";
                                    break;
                                default:
                                    lblRecordStatus3.Text = "Record Status: Stop";
                                    break;
                            }
                        }
                    }
                    break;
                // Same refresh as code "0", for instrument index 3, using isSkipped4, btnPause4,
                // startTime4 and Config4.
                case "3":
                    if (value == 0)
                    {
                        isSkipped4++;
                        // Same run test as the other tabs: frozen only when the button reads
                        // "Start Record" and StartFlag[3] is false.
                        if (btnPause4.Text != "Start Record" || StartFlag[3])
                        {
                            TimeSpan ts = DateTime.Now - startTime4;
                            Global.RecordTime[3] = SecondToTimeStr(ts.TotalSeconds);
                        }
                        lblRecordNumber4.Text = "Record Number/Time: " + Global.RecordNumber[3] + "/" + Global.RecordTime[3];
                    }
                    if (StartFlag[3])
                    {
                        switch (Global.Languare)
                        {
                            case 1:
                                lblRecordStatus4.Text = "記錄狀態: 記錄中";
                                break;
                            case 2:
                                lblRecordStatus4.Text = "记录状态: 记录";
                                break;
                            default:
                                lblRecordStatus4.Text = "Record Status: Recording";
                                break;
                        }
                    }
                    else
                    {
                        // Same three-way status choice, using Config4.isLogging and
                        // Global.StopFlag[3].
                        if (Config4.isLogging == true && Global.StopFlag[3] == 0)
                        {
                            switch (Global.Languare)
                            {
                                case 1:
                                    lblRecordStatus4.Text = "記錄狀態: 記錄中";
                                    break;
                                case 2:
                                    lblRecordStatus4.Text = "记录状态: 记录";
                                    break;
                                default:
                                    lblRecordStatus4.Text = "Record Status: Recording";
                                    break;
                            }
                        }
                        else if (Config4.isLogging == true && Global.StopFlag[3] == 1)
                        {
                            switch (Global.Languare)
                            {
                                case 1:
                                    lblRecordStatus4.Text = "記錄狀態: 暫時停止記錄";
                                    break;
                                case 2:
                                    lblRecordStatus4.Text = "记录状态: 暂时停止记录";
                                    break;
                                default:
                                    lblRecordStatus4.Text = "Record Status: Pause";
                                    break;
                            }
                        }
                        else
                        {
                            switch (Global.Languare)
                            {
                                case 1:
                                    lblRecordStatus4.Text = "記錄狀態: 停止記錄";
                                    break;
                                case 2:
                                    lblRecordStatus4.Text = "记录状态: 停止记录";
                                    break;
                                default:
                                    lblRecordStatus4.Text = "Record Status: Stop";
                                    break;
                            }
                        }
                    }
                    break;
                // Refreshes the status labels of all four instruments in one call. Unlike codes
                // "0"–"3", it does not check StartFlag, so a started tab whose config has
                // isLogging false is shown as Stop.
                case "5":
                    // Instrument index 0: stop flag 0 shows Recording, 1 shows Pause, and anything
                    // else or not logging shows Stop.
                    if (Config1.isLogging == true && Global.StopFlag[0] == 0)
                    {
                        switch (Global.Languare)
                        {
                            case 1:
                                lblRecordStatus1.Text = "記錄狀態: 記錄中";
                                break;
                            case 2:
                                lblRecordStatus1.Text = "记录状态: 记录";
                                break;
                            default:
                                lblRecordStatus1.Text = "Record Status: Recording";
                                break;
                        }
                    }
                    else if (Config1.isLogging == true && Global.StopFlag[0] == 1)
                    {
                        switch (Global.Languare)
                        {
                            case 1:
                                lblRecordStatus1.Text = "記錄狀態: 暫時停止記錄";
                                break;
                            case 2:
                                lblRecordStatus1.Text = "记录状态: 暂时停止记录";
                                break;
                            default:
                                lblRecordStatus1.Text = "Record Status: Pause";
                                break;
                        }
                    }
                    else
                    {
                        switch (Global.Languare)
                        {
                            case 1:
                                lblRecordStatus1.Text = "記錄狀態: 停止記錄";
                                break;
                            case 2:
                                lblRecordStatus1.Text = "记录状态: 停止记录";
                                break;
                            default:
                                lblRecordStatus1.Text = "Record Status: Stop";
                                break;
                        }
                    }
                    // Instrument index 1, using the same rule with Config2 and StopFlag[1].
                    if (Config2.isLogging == true && Global.StopFlag[1] == 0)
                    {
                        switch (Global.Languare)
                        {
                            case 1:
                                lblRecordStatus2.Text = "記錄狀態: 記錄中";
                                break;
                            case 2:
                                lblRecordStatus2.Text = "记录状态: 记录";
                                break;
                            default:
                                lblRecordStatus2.Text = "Record Status: Recording";
                                break;
                        }
                    }
                    else if (Config2.isLogging == true && Global.StopFlag[1] == 1)
                    {
                        switch (Global.Languare)
                        {
                            case 1:
                                lblRecordStatus2.Text = "記錄狀態: 暫時停止記錄";
                                break;
                            case 2:
                                lblRecordStatus2.Text = "记录状态: 暂时停止记录";
                                break;
                            default:
                                lblRecordStatus2.Text = "Record Status: Pause";
                                break;
                        }
                    }
                    else
                    {
                        switch (Global.Languare)
                        {
                            case 1:
                                lblRecordStatus2.Text = "記錄狀態: 停止記錄";
                                break;
                            case 2:
                                lblRecordStatus2.Text = "记录状态: 停止记录";
                                break;
                            default:
                                lblRecordStatus2.Text = "Record Status: Stop";
                                break;
                        }
                    }

                    // Instrument index 2, using the same rule with Config3 and StopFlag[2].
                    if (Config3.isLogging == true && Global.StopFlag[2] == 0)
                    {
                        switch (Global.Languare)
                        {
                            case 1:
                                lblRecordStatus3.Text = "記錄狀態: 記錄中";
                                break;
                            case 2:
                                lblRecordStatus3.Text = "记录状态: 记录";
                                break;
                            default:
                                lblRecordStatus3.Text = "Record Status: Recording";
                                break;
                        }
                    }
                    else if (Config3.isLogging == true && Global.StopFlag[2] == 1)
                    {
                        switch (Global.Languare)
                        {
                            case 1:
                                lblRecordStatus3.Text = "記錄狀態: 暫時停止記錄";
                                break;
                            case 2:
                                lblRecordStatus3.Text = "记录状态: 暂时停止记录";
                                break;
                            default:
                                lblRecordStatus3.Text = "Record Status: Pause";
                                break;
                        }
                    }
                    else
                    {
                        switch (Global.Languare)
                        {
                            case 1:
                                lblRecordStatus3.Text = "記錄狀態: 停止記錄";
                                break;
                            case 2:
                                lblRecordStatus3.Text = "记录状态: 停止记录";
                                break;
                            default:
                                lblRecordStatus3.Text = "Record Status: Stop";
                                break;
                        }
                    }

                    // Instrument index 3, using the same rule with Config4 and StopFlag[3].
                    if (Config4.isLogging == true && Global.StopFlag[3] == 0)
                    {
                        switch (Global.Languare)
                        {
                            case 1:
                                lblRecordStatus4.Text = "記錄狀態: 記錄中";
                                break;
                            case 2:
                                lblRecordStatus4.Text = "记录状态: 记录";
                                break;
                            default:
                                lblRecordStatus4.Text = "Record Status: Recording";
                                break;
                        }
                    }
                    else if (Config4.isLogging == true && Global.StopFlag[3] == 1)
                    {
                        switch (Global.Languare)
                        {
                            case 1:
                                lblRecordStatus4.Text = "記錄狀態: 暫時停止記錄";
                                break;
                            case 2:
                                lblRecordStatus4.Text = "记录状态: 暂时停止记录";
                                break;
                            default:
                                lblRecordStatus4.Text = "Record Status: Pause";
                                break;
                        }
                    }
                    else
                    {
                        switch (Global.Languare)
                        {
                            case 1:
                                lblRecordStatus4.Text = "記錄狀態: 停止記錄";
                                break;
                            case 2:
                                lblRecordStatus4.Text = "记录状态: 停止记录";
                                break;
                            default:
                                lblRecordStatus4.Text = "Record Status: Stop";
                                break;
                        }
                    }
                    break;
                // Enters recording for instrument index 0. It sets StartFlag[0], locks the shared
                // scan strip and this tab's channel configuration, disables all four pause buttons
                // and relabels btnPause1 "Stop".
                case "11":
                    switch (Global.Languare)
                    {
                        case 1:
                            lblRecordStatus1.Text = "記錄狀態: 記錄中";
                            break;
                        case 2:
                            lblRecordStatus1.Text = "记录状态: 记录";
                            break;
                        default:
                            lblRecordStatus1.Text = "Record Status: Recording";
                            break;
                    }
                    // ScanFunctionStrip is one control shared by every tab, so recording on any
                    // single instrument disables it for all of them.
                    ScanFunctionStrip.Enabled = false;
                    ConfigureChannels1.Enabled = false;
                    StartFlag[0] = true;
                    // All four pause buttons are disabled, not just this tab's. The pause cases
                    // "24"–"27" in this method change only button text, never Enabled.
                    btnPause1.Enabled = false;
                    btnPause2.Enabled = false;
                    btnPause3.Enabled = false;
                    btnPause4.Enabled = false;
                    switch (Global.Languare)
                    {
                        case 1:
                            // Status bar hint telling the user how to silence the warning beep,
                            // shown in the language chosen by Languare.
                            UpdateStatusString("按下暫停停止播放警示音.");
                            break;
                        case 2:
                            UpdateStatusString("按下暂停停止播放警示音.");
                            break;
                        default:
                            UpdateStatusString("Press the pause to stop play the warning beep.");
                            break;
                    }
                    // This "Stop" text is what the code "0" path compares against "Start Record",
                    // so from now on zero-value refreshes advance RecordTime[0].
                    btnPause1.Text = "Stop";
                    // The label shows the current stored number and time at once; nothing in this
                    // case recomputes the elapsed time.
                    lblRecordNumber1.Text = "Record Number/Time: " + Global.RecordNumber[0] + "/" + Global.RecordTime[0];
                    break;
                // Same as code "11", for instrument index 1: sets StartFlag[1], locks the strip
                // and ConfigureChannels2, and relabels btnPause2.
                case "12":
                    switch (Global.Languare)
                    {
                        case 1:
                            lblRecordStatus2.Text = "記錄狀態: 記錄中";
                            break;
                        case 2:
                            lblRecordStatus2.Text = "记录状态: 记录";
                            break;
                        default:
                            lblRecordStatus2.Text = "Record Status: Recording";
                            break;
                    }
                    ScanFunctionStrip.Enabled = false;
                    ConfigureChannels2.Enabled = false;
                    // StartFlag[1] set here makes codes "1" and "21" treat this instrument as
                    // recording.
                    StartFlag[1] = true;
                    btnPause1.Enabled = false;
                    btnPause2.Enabled = false;
                    btnPause3.Enabled = false;
                    btnPause4.Enabled = false;
                    switch (Global.Languare)
                    {
                        case 1:
                            UpdateStatusString("按下暂停停止播放警示音.");
                            break;
                        case 2:
                            UpdateStatusString("按下暂停停止播放警示音");
                            break;
                        default:
                            UpdateStatusString("Press the pause to stop play the warning beep.");
                            break;
                    }
                    btnPause2.Text = "Stop";
                    lblRecordNumber2.Text = "Record Number/Time: " + Global.RecordNumber[1] + "/" + Global.RecordTime[1];
                    break;
                // Same as code "11", for instrument index 2, with ConfigureChannels3 and
                // btnPause3.
                case "13":
                    switch (Global.Languare)
                    {
                        case 1:
                            lblRecordStatus3.Text = "記錄狀態: 記錄中";
                            break;
                        case 2:
                            lblRecordStatus3.Text = "记录状态: 记录";
                            break;
                        default:
                            lblRecordStatus3.Text = "Record Status: Recording";
                            break;
                    }
                    ScanFunctionStrip.Enabled = false;
                    ConfigureChannels3.Enabled = false;
                    StartFlag[2] = true;
                    btnPause1.Enabled = false;
                    btnPause2.Enabled = false;
                    btnPause3.Enabled = false;
                    btnPause4.Enabled = false;
                    switch (Global.Languare)
                    {
                        case 1:
                            UpdateStatusString("按下暂停停止播放警示音.");
                            break;
                        case 2:
                            UpdateStatusString("按下暂停停止播放警示音.");
                            break;
                        default:
                            UpdateStatusString("Press the pause to stop play the warning beep.");
                            break;
                    }
                    btnPause3.Text = "Stop";
                    lblRecordNumber3.Text = "Record Number/Time: " + Global.RecordNumber[2] + "/" + Global.RecordTime[2];
                    break;
                // Same as code "11", for instrument index 3, with ConfigureChannels4 and
                // btnPause4.
                case "14":
                    switch (Global.Languare)
                    {
                        case 1:
                            lblRecordStatus4.Text = "記錄狀態: 記錄中";
                            break;
                        case 2:
                            lblRecordStatus4.Text = "记录状态: 记录";
                            break;
                        default:
                            lblRecordStatus4.Text = "Record Status: Recording";
                            break;
                    }
                    ScanFunctionStrip.Enabled = false;
                    ConfigureChannels4.Enabled = false;
                    StartFlag[3] = true;
                    btnPause1.Enabled = false;
                    btnPause2.Enabled = false;
                    btnPause3.Enabled = false;
                    btnPause4.Enabled = false;
                    switch (Global.Languare)
                    {
                        case 1:
                            UpdateStatusString("按下暂停停止播放警示音.");
                            break;
                        case 2:
                            UpdateStatusString("按下暂停停止播放警示音.");
                            break;
                        default:
                            UpdateStatusString("Press the pause to stop play the warning beep.");
                            break;
                    }
                    btnPause4.Text = "Stop";
                    lblRecordNumber4.Text = "Record Number/Time: " + Global.RecordNumber[3] + "/" + Global.RecordTime[3];
                    break;
                // Re-asserts the recording state of instrument index 0. The status label always
                // becomes Recording, but controls are locked only when StartFlag[0] is already
                // true.
                case "20":
                    switch (Global.Languare)
                    {
                        case 1:
                            lblRecordStatus1.Text = "記錄狀態: 記錄中";
                            break;
                        case 2:
                            lblRecordStatus1.Text = "记录状态: 记录";
                            break;
                        default:
                            lblRecordStatus1.Text = "Record Status: Recording";
                            break;
                    }
                    // When StartFlag[0] is false, this case changes only the status label. It does
                    // not start recording and does not touch any button.
                    if (StartFlag[0])
                    {
                        switch (Global.Languare)
                        {
                            case 1:
                                lblRecordStatus1.Text = "記錄狀態: 記錄中";
                                break;
                            case 2:
                                lblRecordStatus1.Text = "记录状态: 记录";
                                break;
                            default:
                                lblRecordStatus1.Text = "Record Status: Recording";
                                break;
                        }
                        ScanFunctionStrip.Enabled = false;
                        ConfigureChannels1.Enabled = false;
                        // StartFlag[0] is already true inside this branch, so this assignment
                        // leaves it unchanged.
                        StartFlag[0] = true;
                        // The beep hint appears only if auto alarm is on for this instrument;
                        // otherwise the status bar keeps its previous text.
                        if (Global.isAutoAlarm[0])
                        {
                            switch (Global.Languare)
                            {
                                case 1:
                                    UpdateStatusString("按下暫停停止播放警示音.");
                                    break;
                                case 2:
                                    UpdateStatusString("按下暂停停止播放警示音.");
                                    break;
                                default:
                                    UpdateStatusString("Press the pause to stop play the warning beep.");
                                    break;
                            }
                        }
                        // The button text and the disabled pause buttons end up the same as after
                        // code "11".
                        btnPause1.Text = "Stop";
                        btnPause1.Enabled = false;
                        btnPause2.Enabled = false;
                        btnPause3.Enabled = false;
                        btnPause4.Enabled = false;
                    }
                    break;
                // Same as code "20", for instrument index 1, gated on StartFlag[1] and
                // Global.isAutoAlarm[1].
                case "21":
                    switch (Global.Languare)
                    {
                        case 1:
                            lblRecordStatus2.Text = "記錄狀態: 記錄中";
                            break;
                        case 2:
                            lblRecordStatus2.Text = "记录状态: 记录";
                            break;
                        default:
                            lblRecordStatus2.Text = "Record Status: Recording";
                            break;
                    }
                    if (StartFlag[1])
                    {
                        switch (Global.Languare)
                        {
                            case 1:
                                lblRecordStatus2.Text = "記錄狀態: 記錄中";
                                break;
                            case 2:
                                lblRecordStatus2.Text = "记录状态: 记录";
                                break;
                            default:
                                lblRecordStatus2.Text = "Record Status: Recording";
                                break;
                        }
                        ScanFunctionStrip.Enabled = false;
                        ConfigureChannels2.Enabled = false;
                        StartFlag[1] = true;
                        if (Global.isAutoAlarm[1])
                        {
                            switch (Global.Languare)
                            {
                                case 1:
                                    UpdateStatusString("按下暫停停止播放警示音.");
                                    break;
                                case 2:
                                    UpdateStatusString("按下暂停停止播放警示音");
                                    break;
                                default:
                                    UpdateStatusString("Press the pause to stop play the warning beep.");
                                    break;
                            }
                        }
                        btnPause2.Text = "Stop";
                        btnPause1.Enabled = false;
                        btnPause2.Enabled = false;
                        btnPause3.Enabled = false;
                        btnPause4.Enabled = false;
                    }
                    break;
                // Same as code "20", for instrument index 2, gated on StartFlag[2] and
                // Global.isAutoAlarm[2].
                case "22":
                    switch (Global.Languare)
                    {
                        case 1:
                            lblRecordStatus3.Text = "記錄狀態: 記錄中";
                            break;
                        case 2:
                            lblRecordStatus3.Text = "记录状态: 记录";
                            break;
                        default:
                            lblRecordStatus3.Text = "Record Status: Recording";
                            break;
                    }
                    if (StartFlag[2])
                    {
                        switch (Global.Languare)
                        {
                            case 1:
                                lblRecordStatus3.Text = "記錄狀態: 記錄中";
                                break;
                            case 2:
                                lblRecordStatus3.Text = "记录状态: 记录";
                                break;
                            default:
                                lblRecordStatus3.Text = "Record Status: Recording";
                                break;
                        }
                        ScanFunctionStrip.Enabled = false;
                        ConfigureChannels3.Enabled = false;
                        StartFlag[2] = true;
                        if (Global.isAutoAlarm[2])
                        {
                            switch (Global.Languare)
                            {
                                case 1:
                                    UpdateStatusString("按下暫停停止播放警示音.");
                                    break;
                                case 2:
                                    UpdateStatusString("按下暫停停止播放警示音.");
                                    break;
                                default:
                                    UpdateStatusString("Press the pause to stop play the warning beep.");
                                    break;
                            }
                        }
                        btnPause3.Text = "Stop";
                        btnPause1.Enabled = false;
                        btnPause2.Enabled = false;
                        btnPause3.Enabled = false;
                        btnPause4.Enabled = false;
                    }
                    break;
                // Same as code "20", for instrument index 3, gated on StartFlag[3] and
                // Global.isAutoAlarm[3].
                case "23":
                    switch (Global.Languare)
                    {
                        case 1:
                            lblRecordStatus4.Text = "記錄狀態: 記錄中";
                            break;
                        case 2:
                            lblRecordStatus4.Text = "记录状态: 记录";
                            break;
                        default:
                            lblRecordStatus4.Text = "Record Status: Recording";
                            break;
                    }
                    if (StartFlag[3])
                    {
                        switch (Global.Languare)
                        {
                            case 1:
                                lblRecordStatus4.Text = "記錄狀態: 記錄中";
                                break;
                            case 2:
                                lblRecordStatus4.Text = "记录状态: 记录";
                                break;
                            default:
                                lblRecordStatus4.Text = "Record Status: Recording";
                                break;
                        }
                        ScanFunctionStrip.Enabled = false;
                        ConfigureChannels4.Enabled = false;
                        StartFlag[3] = true;
                        if (Global.isAutoAlarm[3])
                        {
                            switch (Global.Languare)
                            {
                                case 1:
                                    UpdateStatusString("按下暫停停止播放警示音.");
                                    break;
                                case 2:
                                    UpdateStatusString("按下暂停停止播放警示音.");
                                    break;
                                default:
                                    UpdateStatusString("Press the pause to stop play the warning beep.");
                                    break;
                            }
                        }
                        btnPause4.Text = "Stop";
                        btnPause1.Enabled = false;
                        btnPause2.Enabled = false;
                        btnPause3.Enabled = false;
                        btnPause4.Enabled = false;
                    }
                    break;
                // Pauses instrument index 0. It shows Pause and freezes the elapsed time if a scan
                // is running, unlocks the scan strip and channel config, clears StartFlag[0] and
                // sets the button back to "Start Record".
                case "24":
                    switch (Global.Languare)
                    {
                        case 1:
                            lblRecordStatus1.Text = "記錄狀態: 暫時停止記錄";
                            break;
                        case 2:
                            lblRecordStatus1.Text = "记录状态: 暂时停止记录";
                            break;
                        default:
                            lblRecordStatus1.Text = "Record Status: Pause";
                            break;
                    }
                    // The elapsed time is recomputed only while ScanStartFlag[0] is set. Example:
                    // a scan started 3600 seconds ago stores SecondToTimeStr(3600.0); with no scan
                    // running, the earlier RecordTime[0] stays.
                    if (Global.ScanStartFlag[0])
                    {
                        TimeSpan ts = DateTime.Now - startTime1;
                        Global.RecordTime[0] = SecondToTimeStr(ts.TotalSeconds);

                        lblRecordNumber1.Text = "Record Number/Time: " + Global.RecordNumber[0] + "/" + Global.RecordTime[0];
                    }
                    // The shared strip is re-enabled whatever the StartFlag values of the other
                    // three instruments are.
                    ScanFunctionStrip.Enabled = true;
                    ConfigureChannels1.Enabled = true;
                    // With StartFlag[0] false and the button text "Start Record", later zero-value
                    // refreshes for code "0" stop advancing RecordTime[0].
                    StartFlag[0] = false;
                    btnPause1.Text = "Start Record";
                    // The label is written again outside the scan test, so it is current even when
                    // the time was not recomputed.
                    lblRecordNumber1.Text = "Record Number/Time: " + Global.RecordNumber[0] + "/" + Global.RecordTime[0];
                    switch (Global.Languare)
                    {
                        case 1:
                            UpdateStatusString("暫時停止記錄,按下開始記錄繼續檢測數據.");
                            break;
                        case 2:
                            UpdateStatusString("暂时停止记录,按下开始纪录继续检测数据.");
                            break;
                        default:
                            UpdateStatusString("Pause record,press start record continue monitoring data.");
                            break;
                    }
                    break;
                // Same pause as code "24", for instrument index 1, using startTime2,
                // ScanStartFlag[1] and btnPause2.
                case "25":
                    switch (Global.Languare)
                    {
                        case 1:
                            lblRecordStatus2.Text = "記錄狀態: 暫時停止記錄";
                            break;
                        case 2:
                            lblRecordStatus2.Text = "记录状态: 暂时停止记录";
                            break;
                        default:
                            lblRecordStatus2.Text = "Record Status: Pause";
                            break;
                    }
                    if (Global.ScanStartFlag[1])
                    {
                        TimeSpan ts = DateTime.Now - startTime2;
                        Global.RecordTime[1] = SecondToTimeStr(ts.TotalSeconds);

                        lblRecordNumber2.Text = "Record Number/Time: " + Global.RecordNumber[1] + "/" + Global.RecordTime[1];
                    }
                    ScanFunctionStrip.Enabled = true;
                    ConfigureChannels2.Enabled = true;
                    StartFlag[1] = false;
                    btnPause2.Text = "Start Record";
                    lblRecordNumber2.Text = "Record Number/Time: " + Global.RecordNumber[1] + "/" + Global.RecordTime[1];
                    switch (Global.Languare)
                    {
                        case 1:
                            UpdateStatusString("暫時停止記錄,按下開始記錄繼續檢測數據.");
                            break;
                        case 2:
                            UpdateStatusString("暂时停止记录,按下开始纪录继续检测数据.");
                            break;
                        default:
                            UpdateStatusString("Pause record,press start record continue monitoring data.");
                            break;
                    }
                    break;
                // Same pause as code "24", for instrument index 2, using startTime3,
                // ScanStartFlag[2] and btnPause3.
                case "26":
                    switch (Global.Languare)
                    {
                        case 1:
                            lblRecordStatus3.Text = "記錄狀態: 暫時停止記錄";
                            break;
                        case 2:
                            lblRecordStatus3.Text = "记录状态: 暂时停止记录";
                            break;
                        default:
                            lblRecordStatus3.Text = "Record Status: Pause";
                            break;
                    }
                    if (Global.ScanStartFlag[2])
                    {
                        TimeSpan ts = DateTime.Now - startTime3;
                        Global.RecordTime[2] = SecondToTimeStr(ts.TotalSeconds);

                        lblRecordNumber3.Text = "Record Number/Time: " + Global.RecordNumber[2] + "/" + Global.RecordTime[2];
                    }
                    ScanFunctionStrip.Enabled = true;
                    ConfigureChannels3.Enabled = true;
                    StartFlag[2] = false;
                    btnPause3.Text = "Start Record";
                    lblRecordNumber3.Text = "Record Number/Time: " + Global.RecordNumber[2] + "/" + Global.RecordTime[2];
                    switch (Global.Languare)
                    {
                        case 1:
                            UpdateStatusString("暫時停止記錄,按下開始記錄繼續檢測數據.");
                            break;
                        case 2:
                            UpdateStatusString("暂时停止记录,按下开始纪录继续检测数据.");
                            break;
                        default:
                            UpdateStatusString("Pause record,press start record continue monitoring data.");
                            break;
                    }
                    break;
                // Same pause as code "24", for instrument index 3, using startTime4,
                // ScanStartFlag[3] and btnPause4.
                case "27":
                    switch (Global.Languare)
                    {
                        case 1:
                            lblRecordStatus4.Text = "記錄狀態: 暫時停止記錄";
                            break;
                        case 2:
                            lblRecordStatus4.Text = "记录状态: 暂时停止记录";
                            break;
                        default:
                            lblRecordStatus4.Text = "Record Status: Pause";
                            break;
                    }
                    if (Global.ScanStartFlag[3])
                    {
                        TimeSpan ts = DateTime.Now - startTime4;
                        Global.RecordTime[3] = SecondToTimeStr(ts.TotalSeconds);

                        lblRecordNumber4.Text = "Record Number/Time: " + Global.RecordNumber[3] + "/" + Global.RecordTime[3];
                    }
                    ScanFunctionStrip.Enabled = true;
                    ConfigureChannels4.Enabled = true;
                    StartFlag[3] = false;
                    btnPause4.Text = "Start Record";
                    lblRecordNumber4.Text = "Record Number/Time: " + Global.RecordNumber[3] + "/" + Global.RecordTime[3];
                    switch (Global.Languare)
                    {
                        case 1:
                            UpdateStatusString("暫時停止記錄,按下開始記錄繼續檢測數據.");
                            break;
                        case 2:
                            UpdateStatusString("暂时停止记录,按下开始纪录继续检测数据.");
                            break;
                        default:
                            UpdateStatusString("Pause record,press start record continue monitoring data.");
                            break;
                    }
                    break;
            }
        }
        #endregion

        #region Export Excel
        /// <summary>
        /// Exports the selected tab's data. It picks that tab's job, checks the connection, scan
        /// and parameter state, and asks for a folder and options. It confirms an overwrite, runs
        /// the job on the thread pool, waits while pumping messages, then reports success or
        /// failure and unlocks the controls.
        /// </summary>
        private void saveToExeclToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int index = InstrumentTabControl.SelectedIndex;
            // The job is chosen first, so an unexpected tab index such as -1 returns silently
            // before any message box or dialog.
            WaitCallback exportJob;
            switch (index)
            {
                case 0:
                    exportJob = new WaitCallback(FileExportJob1);
                    break;
                case 1:
                    exportJob = new WaitCallback(FileExportJob2);
                    break;
                case 2:
                    exportJob = new WaitCallback(FileExportJob3);
                    break;
                case 3:
                    exportJob = new WaitCallback(FileExportJob4);
                    break;
                default:
                    return;
            }

            // Export needs the model check passed or demo mode on, and a live connection. Example:
            // DemoTest true but ConnectFlag false is still rejected with "Please Connect".
            if (!(Global.ProductModelOkFlag[index] || Global.DemoTest) || !Global.ConnectFlag[index])
            {
                MessageBox.Show(LanguageText("請先連線", "请先联机", "Please Connect"), LanguageText("錯誤", "错误", "ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Each error path ends with ToggleTopMost, which sets FormTopMost true and then
                // false through Invoke.
                ToggleTopMost();
                return;
            }
            // No export while this instrument is still scanning; the user must stop measuring
            // first.
            if (Global.ScanStartFlag[index])
            {
                MessageBox.Show(LanguageText("請先停止測量", "请先停止测量", "Please Stop Measuring"), LanguageText("錯誤", "错误", "ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ToggleTopMost();
                return;
            }
            // Once the channel parameters have changed, export stays blocked for this tab until
            // the log file is reloaded.
            if (Global.FileExportChannelisChangeFlag[index])
            {
                MessageBox.Show(LanguageText("參數被更改，無法執行匯出\n請重新載入紀錄檔案", "参数被更改，无法执行汇出\n请重载纪录档案", "Parameter changed, Unable to perform export\nPlease reload the log file"), LanguageText("警告", "警告", "Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ToggleTopMost();
                return;
            }

            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            // Page 0 starts the folder browser at the save path; any other page starts it at the
            // path the log was loaded from.
            if (Global.DataLogViewPage[index] == 0)
            {
                folderDialog.SelectedPath = Global.SaveFilePath[index];
            }
            else
            {
                folderDialog.SelectedPath = Global.DataLogViewLoadFilePath[index];
            }
            folderDialog.ShowNewFolderButton = true;
            // Cancelling the folder dialog returns at once, without a message and without calling
            // ToggleTopMost.
            if (folderDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // An empty selection clears the stored export path to null before cancelling, so a
            // stale folder is not kept.
            if (folderDialog.SelectedPath == string.Empty)
            {
                MessageBox.Show(LanguageText("路徑是空的,匯出取消", "路径是空的,汇出取消", "The path is empty, export canceled"), LanguageText("警告", "警告", "Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Global.FileExportSaveFilePath[index] = null;
                ToggleTopMost();
                return;
            }
            // The chosen folder is stored in Global, not passed on, so the export job for this
            // index reads the same path from there.
            Global.FileExportSaveFilePath[index] = folderDialog.SelectedPath;

            // The options dialog's OK becomes Yes and anything else No. The dialog is disposed
            // straight away, because only the Global values it leaves behind are read after it
            // closes.
            FileExportHandler exportDialog = new FileExportHandler();
            DialogResult result = exportDialog.ShowDialog(this) == DialogResult.OK ? DialogResult.Yes : DialogResult.No;
            exportDialog.Dispose();
            if (result == DialogResult.Yes)
            {
                // Example: folder Logs, file name Run and format 0 give Logs\Run_0.xls; any other
                // format value gives Logs\Run_0.xlsx. Only the "_0" name is checked, whatever
                // FileExportSaveFileNameCount holds.
                string fileName = Global.FileExportSaveFilePath[index] + "\\" + Global.FileExportSaveFileName[index] + (Global.FileExportExeclFormat[index] == 0 ? "_0.xls" : "_0.xlsx");
                if (File.Exists(fileName))
                {
                    // Answering No to the overwrite prompt turns result into No, and the export
                    // stops at the next check.
                    DialogResult answer = MessageBox.Show(LanguageText("檔案已存在, 是否覆蓋?", "档案已存在, 是否覆盖?", "The file already exists, do you want to overwrite it?"), LanguageText("資訊", "信息", "Information"), MessageBoxButtons.YesNo);
                    result = answer == DialogResult.Yes ? DialogResult.Yes : DialogResult.No;
                }
            }
            if (result != DialogResult.Yes)
            {
                return;
            }

            // The empty-name check comes after the existence check. With an empty name, the file
            // checked above is just "_0.xls" or "_0.xlsx" inside the chosen folder.
            if (Global.FileExportSaveFileName[index] == string.Empty)
            {
                MessageBox.Show(LanguageText("檔名是空的,匯出取消", "文件名是空的,汇出取消", "The file name is empty, export canceled"), LanguageText("警告", "警告", "Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ToggleTopMost();
                return;
            }

            // Locks the shared scan strip and this tab's channel configuration while the export
            // runs.
            ScanFunctionStrip.Enabled = false;
            SetConfigureChannelsEnabled(index, false);
            // Runs the tab's export method on a thread-pool thread, passing the boxed integer 1 as
            // its state object.
            ThreadPool.QueueUserWorkItem(exportJob, 1);
            // Invoke from the UI thread runs UpdateStatusString synchronously, so the waiting text
            // is shown before the loop begins.
            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { LanguageText("匯出檔案中, 請稍候..", "汇出档案中, 请稍候..", "Exporting file, please wait..") });
            // Spins until the background job clears FileExportStartFlag for this index. DoEvents
            // keeps the window painting and answering input meanwhile. If the flag is already
            // false at the first check, the loop is skipped.
            while (Global.FileExportStartFlag[index])
            {
                Application.DoEvents();
            }
            // Clears the status text once the flag has dropped, whatever the outcome.
            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { "" });

            // FileExportOkFlag for this index, read after the wait, decides which message appears.
            // Only success increments FileExportSaveFileNameCount.
            if (Global.FileExportOkFlag[index])
            {
                Global.FileExportSaveFileNameCount[index]++;
                // ServiceNotification shows the box on the active desktop and not owned by this
                // form, so it can appear even if the form is not in front.
                MessageBox.Show(LanguageText("匯出完成!", "汇出完成!", "Export completed!"), LanguageText("資訊", "信息", "Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }
            else
            {
                MessageBox.Show(LanguageText("匯出失敗!", "汇出失败!", "Export failed!"), LanguageText("資訊", "信息", "Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }
            // The controls locked before the export are re-enabled after both success and failure.
            ScanFunctionStrip.Enabled = true;
            SetConfigureChannelsEnabled(index, true);
            ToggleTopMost();
        }

        /// <summary>
        /// Maps a tab index 0–3 to that tab's ConfigureChannels control. Any other index matches no
        /// case and changes nothing.
        /// </summary>
        private void SetConfigureChannelsEnabled(int index, bool enabled)
        {
            switch (index)
            {
                case 0:
                    ConfigureChannels1.Enabled = enabled;
                    break;
                case 1:
                    ConfigureChannels2.Enabled = enabled;
                    break;
                case 2:
                    ConfigureChannels3.Enabled = enabled;
                    break;
                case 3:
                    ConfigureChannels4.Enabled = enabled;
                    break;
            }
        }

        /// <summary>
        /// Calls FormTopMost with true and then false through Invoke, each call finishing before
        /// the next. This briefly brings the form to the top after a dialog and then releases the
        /// top-most state.
        /// </summary>
        private void ToggleTopMost()
        {
            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
        }

        /// <summary>
        /// Picks one of three texts by Global.Languare: 1 returns the first argument, 2 the second,
        /// and any other value the English third. Example: Languare 0 returns english.
        /// </summary>
        private string LanguageText(string traditional, string simplified, string english)
        {
            switch (Global.Languare)
            {
                case 1:
                    return traditional;
                case 2:
                    return simplified;
                default:
                    return english;
            }
        }
        #endregion

        #region Update
        /// <summary>
        /// Delegate types whose signatures match UI update methods, so code on other threads can
        /// call those methods through Control.Invoke with an object[] of arguments.
        /// </summary>
        private delegate void BackGroundWorkHandler();
        //Log File
        private delegate void DataLogViewOpenHandler();
        /// <summary>
        /// The Order and value parameters in these signatures carry an index for the chart or
        /// channel to update.
        /// </summary>
        private delegate void DataLogViewSaveHandler(int Order);
        private delegate void DataLogViewCreateHandler(int Order);
        private delegate void ExportOpenHandler();
        private delegate void ChartXUpdateCurveOpenHandler(int value);
        private delegate void ChartXUpdateUpLimitXHandler(string value);
        private delegate void ChartXUpdateDnLimitXHandler(string value);
        private delegate void ChartXUpdateUpLimitYHandler(string value);
        private delegate void ChartXUpdateDnLimitYHandler(string value);
        private delegate void ChartXUpdateMarkerOpenHandler(int value, Boolean enable);
        private delegate void ChartMarkerVerticalYTextHandler();
        //Data
        private delegate void ChartUpdateRenewHandler(int value, int Length);
        private delegate void ChartUpdateIntensFreqHandler(int value, string show);
        private delegate void ChartUpdateLimitAreaClearHandler(int value);
        /// <summary>
        /// Carries one curve point: an order index, a count, and the X and Y values as doubles.
        /// </summary>
        private delegate void ChartUpdateCurveValueHandler(int Order, int count, double X, double Y);
        private delegate void ChartUpdateGoHandler(int value, int Order);
        private delegate void ChartUpdateLimitValueHandler1(int value);
        private delegate void ChartUpdateLimitValueHandler2(int value, int Index);
        private delegate void ChartUpdateLimitValueHandler3(double value);
        private delegate void ChartUpdateLimitValueHandler4(double value);
        private delegate void ChartUpdateLimitValueHandler5(double value);
        private delegate void ChartUpdateLimitValueHandler6(double value);
        private delegate void ChartUpdateLimitValueHandler7(int value, string Lower, string Upper);
        private delegate void ListViewSpectrumListViewHandler(int value);
        private delegate void PictureBoxButtonResetHandler(int value);
        //Channel lead time digital filter and moving averge
        private delegate void LeadTimeUpdateHandler(int Order);
        private delegate void ChartUpdateSampleOrderHandler(int Order);
        private delegate void ChartUpdateSampleOrderCleanListHandler(int Order);
        private delegate void ChartUpdateSampleOrderClearListHandler1(int Order);
        private delegate void ChartUpdateSampleOrderClearListHandler2(int Order, int Index);
        private delegate void ChartUpdateSampleOrderClearListHandler3(int Order);
        private delegate void ChartUpdateSampleTitleHandler(int Order);
        private delegate void ChartUpdateSampleTitleHandler1(string Order);
        private delegate void ChartUpdateSampleTitleHandler2(int Order, string LangText);
        private delegate void ChartUpdateGenerateInfoHandler(string value);
        private delegate void ChartUpdateSampleXDataHandler(double Data);
        private delegate void ChartUpdateSampleYDataHandler(double Data);
        private delegate void ChartUpdateSampleYDataHandler2(double Data);
        private delegate void ChartUpdateSampleYDataHandler3(double Data);
        private delegate void ChartUpdateSampleYDataHandler4(double Data);
        private delegate void ChartUpdateCurrentOverloadHandler(int Order);
        private delegate void ChartXUpdateDisplayDigitalHandler(int value, string text);
        private delegate void ChartYUpdateDisplayDigitalHandler(int value, string text);
        private delegate void ChartYUpdateDisplayDigitalHandler2(int value, string text);
        private delegate void ChartYUpdateDisplayDigitalHandler3(int value, string text);
        private delegate void ChartYUpdateDisplayDigitalHandler4(int value, string text);
        private delegate void ChartXUpdateDisplayOffsetHandler(int value);
        private delegate void ChartYUpdateDisplayOffsetHandler(int value);
        private delegate void ChartXUpdateDisplayFreqHandler(int value);
        private delegate void ChartYUpdateSampleTextWarningHandler(int value, int Order);
        private delegate void ChartYUpdateRenewAreaColorHandler(int value);
        private delegate void ChartYUpdateRenewAreaColorHandler2(int value, int Index);
        private delegate void ChartRangeReceiveUpdateHandler(int value);
        private delegate void ChartShowUpdateHandler(int value, double Data, int Order);
        /// <summary>
        /// Takes Int16 rather than int, so callers must pass a matching boxed Int16 in the Invoke
        /// argument array, or the call fails at run time.
        /// </summary>
        private delegate void clearConfigurationHandler(Int16 value);
        private delegate void FileExportLabelShowHandler(int value);
        private delegate void FileExportLabelTip(string value);
        private delegate void UpdateVerticalLabelOffsetHandler(Int16 value);
        private delegate void UpdateHorizontalLabelOffsetHandler(Int16 value);
        #endregion
        #region GetDlgPoint
        /// <summary>
        /// Point field kept together with the window-message constants below.
        /// </summary>
        Point GlobalMouseDownPoint;
        /// <summary>
        /// Win32 message for a left mouse press in the window's non-client area.
        /// </summary>
        const int WM_NCLBUTTONDOWN = 0x00A1;
        /// <summary>
        /// Win32 message Windows sends to ask which part of the window lies under the cursor.
        /// </summary>
        const int WM_NCHITTEST = 0x0084;
        /// <summary>
        /// Hit-test result meaning the cursor is over the title bar.
        /// </summary>
        const int HTCAPTION = 2;

        /// <summary>
        /// A second stored mouse-press point, kept separate from GlobalMouseDownPoint.
        /// </summary>
        Point Main_MouseDownPoint;
        #endregion
    }
}
