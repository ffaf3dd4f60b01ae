/*
 * Runs queued start and stop requests for instruments 3 and 4 (indexes 2 and 3), one timer handler
 * per instrument with the same steps. A start request parses the four slot tables and works out
 * the number of scanned channels, by summing in demo mode or through the instrument's worker
 * thread otherwise. It then prepares the save folder, asking before it wipes an existing one, and
 * opens the output file. After that it queues StartJob3 or StartJob4 on the thread pool, with
 * flags chosen by the log start mode. A stop request raises ScanWaitStopFlag, pumps messages until
 * it is cleared elsewhere, then resets the scan flags and redraws the table, chart and histogram.
 * Each handler stops its timer while working and restarts it at the end, also after an error.
 */
namespace DAQ_Data_Logger {
    public partial class Form1 : System.Windows.Forms.Form {

        /// <summary>
        /// Timer handler that runs a queued start or stop for instrument 3 (index 2), as timer5_Tick
        /// does for instrument 2.
        /// </summary>
        private void timer6_Tick(System.Object sender, System.EventArgs e) {
            try {
                // A start request is taken only while the instrument is not scanning; during a
                // scan MultiStartSendFlag stays raised, so the request waits until ScanStartFlag
                // drops.
                if ((Global.MultiStartSendFlag[2]) && !Global.ScanStartFlag[2]) {
                    // The timer is stopped while the request runs because DoEvents and the message
                    // boxes below let more ticks be dispatched, and re-entering here would run the
                    // same request twice.
                    timer6.Enabled = false;
                    if (Global.ConnectFlag[2]) {
                        // ScanInitOkFlag is cleared so that only a completed setup below lets the
                        // scan job be queued.
                        Global.ScanStartButtonFlag[2] = true;
                        Global.ScanInitOkFlag[2] = false;
                    } else {
                        Global.ScanStartButtonFlag[2] = false;
                    }
                    // Needs a resource name marked good; demo mode passes without one.
                    if ((Global.ResourceName[2] != null && Global.ResourceNameOk[2]) || Global.DemoTest) {
                        if (Global.ConnectFlag[2]) {
                            // ScanStartFlag is already false here, so the "Please wait to stop"
                            // branch is reached only while an earlier stop is still pending in
                            // ScanWaitStopFlag.
                            if (!Global.ScanStartFlag[2] && !Global.ScanWaitStopFlag[2]) {
                                ConfigureChannels3.Enabled = false;
                                ConfigureChannels3.Enabled = true;

                                Global.ScanSlot1ChParaPaserOkFlag[2] = false;
                                // The tick already runs on the UI thread, so Invoke runs the
                                // parser directly before it returns.
                                this.Invoke(new ScanSlot1ChannelParameterPaserHandler (ScanSlot1ChannelParameterPaser3), new object[] { true });
                                // Empty wait on the parser's done flag; it pumps no messages, so
                                // the flag has to be set by the parser itself or by another
                                // thread.
                                while (!Global.ScanSlot1ChParaPaserOkFlag[2]) {
                                }
                                // Slots 2, 3 and 4 follow the same clear, parse and wait order,
                                // one slot at a time.
                                Global.ScanSlot2ChParaPaserOkFlag[2] = false;
                                this.Invoke(new ScanSlot2ChannelParameterPaserHandler (ScanSlot2ChannelParameterPaser3), new object[] { true });
                                while (!Global.ScanSlot2ChParaPaserOkFlag[2]) {
                                }
                                Global.ScanSlot3ChParaPaserOkFlag[2] = false;
                                this.Invoke(new ScanSlot3ChannelParameterPaserHandler (ScanSlot3ChannelParameterPaser3), new object[] { true });
                                while (!Global.ScanSlot3ChParaPaserOkFlag[2]) {
                                }
                                Global.ScanSlot4ChParaPaserOkFlag[2] = false;
                                this.Invoke(new ScanSlot4ChannelParameterPaserHandler (ScanSlot4ChannelParameterPaser3), new object[] { true });
                                while (!Global.ScanSlot4ChParaPaserOkFlag[2]) {
                                }

                                if (Global.DemoTest) {
                                    // Demo mode counts the enabled channels of all four slots,
                                    // e.g. 10 + 0 + 20 + 0 = 30.
                                    Global.ScanChannelTotalCount[2] = Global.ScanSlot1EnableTotalChannel[2] + Global.ScanSlot2EnableTotalChannel[2] + Global.ScanSlot3EnableTotalChannel[2] + Global.ScanSlot4EnableTotalChannel[2];
                                } else {
                                    switch (Global.Languare) {
                                        case 1:
                                            this.Invoke(new UpdateStatusStringHandler (UpdateStatusString), new object[] { "參數設定中(3)，請稍候.." });
                                            break;

                                        case 2:
                                            this.Invoke(new UpdateStatusStringHandler (UpdateStatusString), new object[] { "参数设定中(3)，请稍候.." });
                                            break;

                                        case 0:
                                        default:
                                            this.Invoke(new UpdateStatusStringHandler (UpdateStatusString), new object[] { "Parameter Setup(3) , Please wait.." });
                                            break;
                                    }
                                    // Lets the status text paint before the wait below.
                                    System.Windows.Forms.Application.DoEvents();

                                    // SetupFlag 1 hands the setup to ThreadWorker3, and the loop
                                    // below pumps messages until that value changes; a paused
                                    // worker is resumed first.
                                    ThreadWorker3.SetupFlag = 1;
                                    if (ThreadWorker3.PauseFlag) {
                                        Global.wk3.Resume();
                                    }
                                    while (ThreadWorker3.SetupFlag == 1) {
                                        System.Windows.Forms.Application.DoEvents();
                                    }

                                    this.Invoke(new UpdateStatusStringHandler (UpdateStatusString), new object[] { " " });
                                    System.Windows.Forms.Application.DoEvents();
                                }

                                // The manual name is kept so that the stop path and a declined
                                // overwrite can put it back in the text box.
                                Global.SaveManualFileNameSave[2] = Global.SaveManualFileName[2];
                                // With no enabled channel nothing is opened, and the request is
                                // dropped with an error.
                                if (Global.ScanChannelTotalCount[2] > 0) {
                                    try {
                                        // Base folder: a demo folder in demo mode, otherwise one
                                        // named after the vendor, or the default name when none is
                                        // set.
                                        if (Global.DemoTest) {
                                            Global.SaveFilePath[2] = Global.PersonalFilePath[2] + "\\DAQ-Demo\\DAQ-Data Logger\\";
                                        } else {
                                            if (Global.VendorName[2] == null) {
                                                Global.SaveFilePath[2] = Global.PersonalFilePath[2] + "\\PelneTra\\DAQ-Data Logger\\";
                                            } else {
                                                Global.SaveFilePath[2] = Global.PersonalFilePath[2] + "\\" + Global.VendorName[2] + "\\DAQ-Data Logger\\";
                                            }
                                        }

                                        if (!System.IO.Directory.Exists(Global.SaveFilePath[2])) {
                                            System.IO.Directory.CreateDirectory(Global.SaveFilePath[2]);
                                        }
                                    } catch (System.Exception ex) {
                                        switch (Global.Languare) {
                                            case 1:
                                                System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                                break;
                                            case 2:
                                                System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                                break;
                                            case 0:
                                            default:
                                                System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                                break;
                                        }

                                        this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { true });
                                        this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { false });
                                    }

                                    // Time stamp for time-based names, with '-' in place of ':'
                                    // (which Windows file names do not allow) and en-US formatting
                                    // whatever the user's culture.
                                    Global.SaveTimeFileName[2] = System.DateTime.Now.ToString("yyyyMMdd HH-mm-ss", new System.Globalization.CultureInfo("en-US"));
                                    Global.SaveFileSubCount[2] = 0;
                                    // Replaces the base folder picked above with this instrument's
                                    // own save folder.
                                    Global.SaveFilePath[2] = SaveFilePathName3();
                                    Global.SaveFileName[2] = SaveFileNameExtension3(true, true, Global.SaveFileSubCount[2]);
                                    SaveFileName3TextBox.Text = SaveFileNameExtension3(false, true, Global.SaveFileSubCount[2]);

                                    // An existing save folder brings up the overwrite prompt, with
                                    // No as the default button.
                                    if (System.IO.Directory.Exists(Global.SaveFilePath[2])) {
                                        string cap;
                                        string msg;
                                        switch (Global.Languare) {
                                            case 1:
                                                cap = "警告";
                                                msg = "路徑和檔案已經存在，是否應該覆蓋？";
                                                break;
                                            case 2:
                                                cap = "警告";
                                                msg = "路径和档案已经存在，是否应该覆盖？";
                                                break;
                                            case 0:
                                            default:
                                                cap = "Warning";
                                                msg = "The path and file already exists, should it be overwritten?";
                                                break;
                                        }

                                        var buttons = System.Windows.Forms.MessageBoxButtons.YesNo;
                                        var res = System.Windows.Forms.MessageBox.Show(msg, cap, buttons, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2);
                                        this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { true });
                                        this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { false });

                                        // Yes deletes the whole folder, with all its files, and
                                        // recreates it empty.
                                        if (res == System.Windows.Forms.DialogResult.Yes) {
                                            Global.SaveFileOkFlag[2] = true;
                                            System.IO.Directory.Delete(Global.SaveFilePath[2], true);
                                            System.IO.Directory.CreateDirectory(Global.SaveFilePath[2]);
                                        } else {
                                            // No opens nothing. For the next start, name mode 0
                                            // bumps the file counter, mode 1 takes a new time
                                            // stamp, and any other mode shows the kept manual name
                                            // again.
                                            Global.SaveFileOkFlag[2] = false;
                                            if (Global.SaveFileNameMode[2] == 0) {
                                                Global.SaveFileCount[2] += 1;
                                                SaveFileName3TextBox.Text = SaveFileNameExtension3(false, true, Global.SaveFileSubCount[2]);
                                            } else if (Global.SaveFileNameMode[2] == 1) {
                                                Global.SaveTimeFileName[2] = System.DateTime.Now.ToString("yyyyMMdd HH-mm-ss", new System.Globalization.CultureInfo("en-US"));
                                                Global.SaveFileName[2] = SaveFileNameExtension3(true, true, Global.SaveFileSubCount[2]);
                                                SaveFileName3TextBox.Text = SaveFileNameExtension3(false, true, Global.SaveFileSubCount[2]);

                                            } else {
                                                SaveFileName3TextBox.Text = Global.SaveManualFileNameSave[2];
                                            }
                                        }
                                    } else {
                                        System.IO.Directory.CreateDirectory(Global.SaveFilePath[2]);
                                        Global.SaveFileOkFlag[2] = true;
                                    }

                                    if (Global.SaveFileOkFlag[2] == true) {
                                        // Only an opened file marks the setup done; after a
                                        // declined overwrite ScanInitOkFlag stays false and no job
                                        // is queued.
                                        Global.ScanInitOkFlag[2] = true;
                                        for (int i = 0; i < Global.ScanChannelTotalCount[2]; i++) {
                                            waveformGraph3.Plots[i].HistoryCapacity = Global.GraphDisplayBufferSize[2];
                                        }

                                        // false overwrites rather than appends; the writer stays
                                        // open in Global.SaveFile after this handler returns.
                                        Global.SaveFile[2] = new System.IO.StreamWriter(Global.SaveFilePath[2] + Global.SaveFileName[2], false);
                                        Global.SaveFilePathSave[2] = Global.SaveFilePath[2];

                                        Global.OpenFileOkFlag[2] = true;
                                        Global.SaveFileWriteHeaderFlag[2] = true;
                                    }
                                } else {
                                    // Dropped here and cleared again at the end of the start path.
                                    Global.MultiStartSendFlag[2] = false;
                                    switch (Global.Languare) {
                                        case 1:
                                            System.Windows.Forms.MessageBox.Show("沒有可用的掃描通道 (儀器3)", "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                            break;
                                        case 2:
                                            System.Windows.Forms.MessageBox.Show("没有可用的扫描信道 (仪器3)", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                            break;
                                        case 0:
                                        default:
                                            System.Windows.Forms.MessageBox.Show("No Scan Channel available (Instrument3)", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { false });
                                }
                            } else {
                                // Reached only while ScanWaitStopFlag is still raised from an
                                // earlier stop.
                                switch (Global.Languare) {
                                    case 1:
                                        System.Windows.Forms.MessageBox.Show("請等待停止", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                        break;
                                    case 2:
                                        System.Windows.Forms.MessageBox.Show("请等待停止", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                        break;
                                    case 0:
                                    default:
                                        System.Windows.Forms.MessageBox.Show("Please wait to stop", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                        break;
                                }
                                this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { true });
                                this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { false });
                            }
                        }
                    }

                    // Set whatever the outcome of the setup above.
                    Global.ScanStartModeFlag = 1;
                    Global.ScanStartAllFlag = false;
                    // The start modes differ only in two flags: 0 starts at once with no wait and
                    // no external trigger, 1 and 3 wait with the external trigger, and 2 waits
                    // without it. Any other mode queues no job, and ScanStartFlag stays false.
                    if (Global.ScanInitOkFlag[2]) {
                        if (Global.DataLogStartMode[2] == 0) {
                            Global.DataLogWaitStartFlag[2] = false;
                            Global.ScanStartFlag[2] = true;
                            Global.ScanWaitStopFlag[2] = false;
                            Global.ScanStopFlag[2] = false;
                            Global.DataLogExtTrigger[2] = false;
                            // StartJob3 runs on a thread-pool thread with state 1, leaving the UI
                            // thread free.
                            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(StartJob3), 1);
                        }

                        else if (Global.DataLogStartMode[2] == 1) {
                            Global.DataLogWaitStartFlag[2] = true;
                            Global.ScanStartFlag[2] = true;
                            Global.ScanWaitStopFlag[2] = false;
                            Global.ScanStopFlag[2] = false;
                            Global.DataLogExtTrigger[2] = true;
                            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(StartJob3), 1);
                        } else if (Global.DataLogStartMode[2] == 2) {
                            Global.DataLogWaitStartFlag[2] = true;
                            Global.ScanStartFlag[2] = true;
                            Global.ScanWaitStopFlag[2] = false;
                            Global.ScanStopFlag[2] = false;
                            Global.DataLogExtTrigger[2] = false;

                            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(StartJob3), 1);
                        } else if (Global.DataLogStartMode[2] == 3) {
                            Global.DataLogWaitStartFlag[2] = true;
                            Global.ScanStartFlag[2] = true;
                            Global.ScanWaitStopFlag[2] = false;
                            Global.ScanStopFlag[2] = false;
                            Global.DataLogExtTrigger[2] = true;
                            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(StartJob3), 1);
                        }
                    }

                    // Clearing the request lets a later tick take a new one; the timer restarts
                    // last.
                    Global.ScanStartButtonFlag[2] = false;
                    Global.MultiStartSendFlag[2] = false;
                    timer6.Enabled = true;
                }

                // Stop requests are checked after the start path in the same tick, so a start and
                // a stop raised together are both handled, start first.
                if (Global.MultiStopSendFlag[2]) {
                    timer6.Enabled = false;
                    if (Global.ConnectFlag[2]) {
                        Global.ScanStopButtonFlag[2] = true;
                    }
                    if ((Global.ResourceName[2] != null && Global.ResourceNameOk[2]) || Global.DemoTest) {
                        if (Global.ConnectFlag[2]) {
                            // Only a running scan gets the wait; otherwise the stop just raises
                            // ScanStopFlag below.
                            if (Global.ScanStartFlag[2]) {
                                // The tick blocks here, pumping messages, until ScanWaitStopFlag
                                // is cleared elsewhere; the timer is off, so no further tick
                                // enters meanwhile.
                                Global.ScanWaitStopFlag[2] = true;
                                while (Global.ScanWaitStopFlag[2] == true) {
                                    System.Windows.Forms.Application.DoEvents();
                                }

                                Global.ScanStartFlag[2] = false;
                                Global.ScanPauseFlag[2] = false;
                                Global.ScanTriggerFlag[2] = false;

                                this.Invoke(new DataGridViewRefreshHandler (DataGridViewRefresh3), new object[] { true });
                                // Final redraw of the chart with the buffered point count, cast to
                                // int.
                                this.Invoke(new UpdateGraphicDataHandler (UpdateGraphicData3), new object[] { (int)GraphDataBufferCount[2] });
                                if (Global.HistogramDisplayEnable[2]) {
                                    this.Invoke(new UpdateHistogramDataHandler (UpdateHistogramData3), new object[] { 0 });
                                }
                                // In manual name mode the name kept at start goes back into the
                                // text box.
                                if (Global.SaveFileNameMode[2] == 2) {
                                    SaveFileName3TextBox.Text = Global.SaveManualFileNameSave[2];
                                }
                                Global.ScanStopMode[2] = 1;
                                Global.MultiStopSendFlag[2] = false;
                                // The manual-stop notice is shown only when Global.ConnectNumber
                                // is 1.
                                if (Global.ConnectNumber == 1) {
                                    switch (Global.Languare) {
                                        case 1:
                                            System.Windows.Forms.MessageBox.Show("手動停止", "資訊", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly);
                                            break;
                                        case 2:
                                            System.Windows.Forms.MessageBox.Show("手动停止", "信息", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly);
                                            break;
                                        case 0:
                                        default:
                                            System.Windows.Forms.MessageBox.Show("Manual Stop", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { false });
                                }
                            }
                            if (Global.DataLogWaitStartFlag[2]) {
                                Global.DataLogWaitStartFlag[2] = false;
                            }
                            // Raised even when no scan was running.
                            Global.ScanStopFlag[2] = true;
                        }
                    }
                    Global.ScanStopButtonFlag[2] = false;
                    Global.MultiStopSendFlag[2] = false;
                    timer6.Enabled = true;
                }
            } catch (System.Exception ex) {
                switch (Global.Languare) {
                    case 1:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    case 2:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    case 0:
                    default:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { false });
                // Any error shows its message, clears all four request flags so the next tick does
                // not retry the same request, and restarts the timer.
                Global.ScanStartButtonFlag[2] = false;
                Global.MultiStartSendFlag[2] = false;
                Global.ScanStopButtonFlag[2] = false;
                Global.MultiStopSendFlag[2] = false;
                timer6.Enabled = true;
            }
        }

        /// <summary>
        /// Timer handler that runs a queued start or stop for instrument 4 (index 3), as timer5_Tick
        /// does for instrument 2.
        /// </summary>
        private void timer7_Tick(System.Object sender, System.EventArgs e) {
            try {
                // Start request for instrument 4. It is taken only while the instrument is not
                // scanning, so a request made during a scan stays raised and waits for
                // ScanStartFlag to drop.
                if ((Global.MultiStartSendFlag[3]) && !Global.ScanStartFlag[3]) {
                    // Stopped while the request runs, since DoEvents and the dialogs below can
                    // dispatch further ticks that would run the same request again.
                    timer7.Enabled = false;
                    if (Global.ConnectFlag[3]) {
                        // ScanInitOkFlag is cleared so that only a completed setup below lets
                        // StartJob4 be queued.
                        Global.ScanStartButtonFlag[3] = true;
                        Global.ScanInitOkFlag[3] = false;
                    } else {
                        Global.ScanStartButtonFlag[3] = false;
                    }
                    // Needs a resource name marked good; demo mode passes without one.
                    if ((Global.ResourceName[3] != null && Global.ResourceNameOk[3]) || Global.DemoTest) {
                        if (Global.ConnectFlag[3]) {
                            // ScanStartFlag is already false here, so the warning branch is
                            // reached only while an earlier stop is still pending in
                            // ScanWaitStopFlag.
                            if (!Global.ScanStartFlag[3] && !Global.ScanWaitStopFlag[3]) {
                                ConfigureChannels4.Enabled = false;
                                ConfigureChannels4.Enabled = true;

                                Global.ScanSlot1ChParaPaserOkFlag[3] = false;
                                // Running on the UI thread, Invoke calls the parser directly
                                // before returning.
                                this.Invoke(new ScanSlot1ChannelParameterPaserHandler (ScanSlot1ChannelParameterPaser4), new object[] { true });
                                // Empty wait on the parser's done flag without pumping messages,
                                // so the flag has to be set by the parser itself or by another
                                // thread.
                                while (!Global.ScanSlot1ChParaPaserOkFlag[3]) {
                                }
                                // Slots 2, 3 and 4 are parsed in the same clear, parse and wait
                                // order.
                                Global.ScanSlot2ChParaPaserOkFlag[3] = false;
                                this.Invoke(new ScanSlot2ChannelParameterPaserHandler (ScanSlot2ChannelParameterPaser4), new object[] { true });
                                while (!Global.ScanSlot2ChParaPaserOkFlag[3]) {
                                }
                                Global.ScanSlot3ChParaPaserOkFlag[3] = false;
                                this.Invoke(new ScanSlot3ChannelParameterPaserHandler (ScanSlot3ChannelParameterPaser4), new object[] { true });
                                while (!Global.ScanSlot3ChParaPaserOkFlag[3]) {
                                }
                                Global.ScanSlot4ChParaPaserOkFlag[3] = false;
                                this.Invoke(new ScanSlot4ChannelParameterPaserHandler (ScanSlot4ChannelParameterPaser4), new object[] { true });
                                while (!Global.ScanSlot4ChParaPaserOkFlag[3]) {
                                }

                                if (Global.DemoTest) {
                                    // Demo mode sums the enabled channels of the four slots, e.g.
                                    // 8 + 8 + 0 + 4 = 20.
                                    Global.ScanChannelTotalCount[3] = Global.ScanSlot1EnableTotalChannel[3] + Global.ScanSlot2EnableTotalChannel[3] + Global.ScanSlot3EnableTotalChannel[3] + Global.ScanSlot4EnableTotalChannel[3];
                                } else {
                                    switch (Global.Languare) {
                                        case 1:
                                            this.Invoke(new UpdateStatusStringHandler (UpdateStatusString), new object[] { "參數設定中(4)，請稍候.." });
                                            break;

                                        case 2:
                                            this.Invoke(new UpdateStatusStringHandler (UpdateStatusString), new object[] { "参数设定中(4)，请稍候.." });
                                            break;

                                        case 0:
                                        default:
                                            this.Invoke(new UpdateStatusStringHandler (UpdateStatusString), new object[] { "Parameter Setup(4) , Please wait.." });
                                            break;
                                    }
                                    // Lets the status text paint before the wait.
                                    System.Windows.Forms.Application.DoEvents();

                                    // SetupFlag 1 hands the setup to ThreadWorker4, and the loop
                                    // below pumps messages until that value changes; a paused
                                    // worker is resumed first.
                                    ThreadWorker4.SetupFlag = 1;
                                    if (ThreadWorker4.PauseFlag) {
                                        Global.wk4.Resume();
                                    }
                                    while (ThreadWorker4.SetupFlag == 1) {
                                        System.Windows.Forms.Application.DoEvents();
                                    }

                                    this.Invoke(new UpdateStatusStringHandler (UpdateStatusString), new object[] { " " });
                                    System.Windows.Forms.Application.DoEvents();
                                }

                                // Kept so that the stop path and a declined overwrite can restore
                                // the manual name in the text box.
                                Global.SaveManualFileNameSave[3] = Global.SaveManualFileName[3];
                                // With no enabled channel nothing is opened, and the request is
                                // dropped with an error.
                                if (Global.ScanChannelTotalCount[3] > 0) {
                                    try {
                                        // Base folder: a demo folder in demo mode, otherwise one
                                        // named after the vendor, or the default name when none is
                                        // set.
                                        if (Global.DemoTest) {
                                            Global.SaveFilePath[3] = Global.PersonalFilePath[3] + "\\DAQ-Demo\\DAQ-Data Logger\\";
                                        } else {
                                            if (Global.VendorName[3] == null) {
                                                Global.SaveFilePath[3] = Global.PersonalFilePath[3] + "\\PelneTra\\DAQ-Data Logger\\";
                                            } else {
                                                Global.SaveFilePath[3] = Global.PersonalFilePath[3] + "\\" + Global.VendorName[3] + "\\DAQ-Data Logger\\";
                                            }
                                        }

                                        if (!System.IO.Directory.Exists(Global.SaveFilePath[3])) {
                                            System.IO.Directory.CreateDirectory(Global.SaveFilePath[3]);
                                        }
                                    } catch (System.Exception ex) {
                                        switch (Global.Languare) {
                                            case 1:
                                                System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                                break;
                                            case 2:
                                                System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                                break;
                                            case 0:
                                            default:
                                                System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                                break;
                                        }

                                        this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { true });
                                        this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { false });
                                    }

                                    // Time stamp for time-based names, with '-' instead of ':' for
                                    // Windows file names and en-US formatting whatever the user's
                                    // culture.
                                    Global.SaveTimeFileName[3] = System.DateTime.Now.ToString("yyyyMMdd HH-mm-ss", new System.Globalization.CultureInfo("en-US"));
                                    Global.SaveFileSubCount[3] = 0;
                                    // Replaces the base folder chosen above with this instrument's
                                    // own save folder.
                                    Global.SaveFilePath[3] = SaveFilePathName4();
                                    Global.SaveFileName[3] = SaveFileNameExtension4(true, true, Global.SaveFileSubCount[3]);
                                    SaveFileName4TextBox.Text = SaveFileNameExtension4(false, true, Global.SaveFileSubCount[3]);

                                    // An existing save folder brings up the overwrite prompt, with
                                    // No as the default button.
                                    if (System.IO.Directory.Exists(Global.SaveFilePath[3])) {
                                        string cap;
                                        string msg;
                                        switch (Global.Languare) {
                                            case 1:
                                                cap = "警告";
                                                msg = "路徑和檔案已經存在，是否應該覆蓋？";
                                                break;
                                            case 2:
                                                cap = "警告";
                                                msg = "路径和档案已经存在，是否应该覆盖？";
                                                break;
                                            case 0:
                                            default:
                                                cap = "Warning";
                                                msg = "The path and file already exists, should it be overwritten?";
                                                break;
                                        }

                                        var buttons = System.Windows.Forms.MessageBoxButtons.YesNo;
                                        var res = System.Windows.Forms.MessageBox.Show(msg, cap, buttons, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2);
                                        this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { true });
                                        this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { false });

                                        // Yes removes the folder and everything in it, then
                                        // recreates it empty.
                                        if (res == System.Windows.Forms.DialogResult.Yes) {
                                            Global.SaveFileOkFlag[3] = true;
                                            System.IO.Directory.Delete(Global.SaveFilePath[3], true);
                                            System.IO.Directory.CreateDirectory(Global.SaveFilePath[3]);
                                        } else {
                                            // No opens nothing. Name mode 0 bumps the file counter
                                            // for the next start, mode 1 takes a new time stamp,
                                            // and any other mode shows the kept manual name again.
                                            Global.SaveFileOkFlag[3] = false;
                                            if (Global.SaveFileNameMode[3] == 0) {
                                                Global.SaveFileCount[3] += 1;
                                                SaveFileName4TextBox.Text = SaveFileNameExtension4(false, true, Global.SaveFileSubCount[3]);
                                            } else if (Global.SaveFileNameMode[3] == 1) {
                                                Global.SaveTimeFileName[3] = System.DateTime.Now.ToString("yyyyMMdd HH-mm-ss", new System.Globalization.CultureInfo("en-US"));
                                                Global.SaveFileName[3] = SaveFileNameExtension4(true, true, Global.SaveFileSubCount[3]);
                                                SaveFileName4TextBox.Text = SaveFileNameExtension4(false, true, Global.SaveFileSubCount[3]);

                                            } else {
                                                SaveFileName4TextBox.Text = Global.SaveManualFileNameSave[3];
                                            }
                                        }
                                    } else {
                                        System.IO.Directory.CreateDirectory(Global.SaveFilePath[3]);
                                        Global.SaveFileOkFlag[3] = true;
                                    }

                                    // Only an opened file marks the setup done; after a declined
                                    // overwrite ScanInitOkFlag stays false and no job is queued.
                                    if (Global.SaveFileOkFlag[3] == true) {
                                        Global.ScanInitOkFlag[3] = true;
                                        for (int i = 0; i < Global.ScanChannelTotalCount[3]; i++) {
                                            waveformGraph4.Plots[i].HistoryCapacity = Global.GraphDisplayBufferSize[3];
                                        }

                                        // false overwrites any file of that name; the writer is
                                        // left open in Global.SaveFile.
                                        Global.SaveFile[3] = new System.IO.StreamWriter(Global.SaveFilePath[3] + Global.SaveFileName[3], false);
                                        Global.SaveFilePathSave[3] = Global.SaveFilePath[3];

                                        Global.OpenFileOkFlag[3] = true;
                                        Global.SaveFileWriteHeaderFlag[3] = true;
                                    }
                                } else {
                                    // Dropped here and cleared again at the end of the start path.
                                    Global.MultiStartSendFlag[3] = false;
                                    switch (Global.Languare) {
                                        case 1:
                                            System.Windows.Forms.MessageBox.Show("沒有可用的掃描通道 (儀器4)", "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                            break;
                                        case 2:
                                            System.Windows.Forms.MessageBox.Show("没有可用的扫描信道 (仪器4)", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                            break;
                                        case 0:
                                        default:
                                            System.Windows.Forms.MessageBox.Show("No Scan Channel available (Instrument4)", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { false });
                                }
                            } else {
                                // Reached only while ScanWaitStopFlag is still raised from an
                                // earlier stop.
                                switch (Global.Languare) {
                                    case 1:
                                        System.Windows.Forms.MessageBox.Show("請等待停止", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                        break;
                                    case 2:
                                        System.Windows.Forms.MessageBox.Show("请等待停止", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                        break;
                                    case 0:
                                    default:
                                        System.Windows.Forms.MessageBox.Show("Please wait to stop", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                        break;
                                }
                                this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { true });
                                this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { false });
                            }
                        }
                    }

                    // Set whatever the outcome of the setup above.
                    Global.ScanStartModeFlag = 1;
                    Global.ScanStartAllFlag = false;
                    // Modes differ only in DataLogWaitStartFlag and DataLogExtTrigger: 0 clears
                    // both, 1 and 3 set both, and 2 sets only the wait. Any other mode queues no
                    // job, and ScanStartFlag stays false.
                    if (Global.ScanInitOkFlag[3]) {
                        if (Global.DataLogStartMode[3] == 0) {
                            Global.DataLogWaitStartFlag[3] = false;
                            Global.ScanStartFlag[3] = true;
                            Global.ScanWaitStopFlag[3] = false;
                            Global.ScanStopFlag[3] = false;
                            Global.DataLogExtTrigger[3] = false;
                            // StartJob4 runs on a thread-pool thread with state 1, so this tick
                            // returns while the scan runs.
                            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(StartJob4), 1);
                        }

                        else if (Global.DataLogStartMode[3] == 1) {
                            Global.DataLogWaitStartFlag[3] = true;
                            Global.ScanStartFlag[3] = true;
                            Global.ScanWaitStopFlag[3] = false;
                            Global.ScanStopFlag[3] = false;
                            Global.DataLogExtTrigger[3] = true;
                            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(StartJob4), 1);
                        } else if (Global.DataLogStartMode[3] == 2) {
                            Global.DataLogWaitStartFlag[3] = true;
                            Global.ScanStartFlag[3] = true;
                            Global.ScanWaitStopFlag[3] = false;
                            Global.ScanStopFlag[3] = false;
                            Global.DataLogExtTrigger[3] = false;

                            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(StartJob4), 1);
                        } else if (Global.DataLogStartMode[3] == 3) {
                            Global.DataLogWaitStartFlag[3] = true;
                            Global.ScanStartFlag[3] = true;
                            Global.ScanWaitStopFlag[3] = false;
                            Global.ScanStopFlag[3] = false;
                            Global.DataLogExtTrigger[3] = true;
                            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(StartJob4), 1);
                        }
                    }

                    // Clearing the request lets a later tick take a new one; the timer restarts
                    // last.
                    Global.ScanStartButtonFlag[3] = false;
                    Global.MultiStartSendFlag[3] = false;
                    timer7.Enabled = true;
                }

                // Checked after the start path in the same tick, so a start and a stop raised
                // together both run, start first.
                if (Global.MultiStopSendFlag[3]) {
                    timer7.Enabled = false;
                    if (Global.ConnectFlag[3]) {
                        Global.ScanStopButtonFlag[3] = true;
                    }
                    if ((Global.ResourceName[3] != null && Global.ResourceNameOk[3]) || Global.DemoTest) {
                        if (Global.ConnectFlag[3]) {
                            // Only a running scan gets the wait; otherwise only ScanStopFlag is
                            // raised below.
                            if (Global.ScanStartFlag[3]) {
                                // The tick blocks here, pumping messages, until ScanWaitStopFlag
                                // is cleared elsewhere; the timer stays off meanwhile.
                                Global.ScanWaitStopFlag[3] = true;
                                while (Global.ScanWaitStopFlag[3] == true) {
                                    System.Windows.Forms.Application.DoEvents();
                                }

                                Global.ScanStartFlag[3] = false;
                                Global.ScanPauseFlag[3] = false;
                                Global.ScanTriggerFlag[3] = false;

                                this.Invoke(new DataGridViewRefreshHandler (DataGridViewRefresh4), new object[] { true });
                                // Final redraw of the chart with the buffered point count, cast to
                                // int.
                                this.Invoke(new UpdateGraphicDataHandler (UpdateGraphicData4), new object[] { (int)GraphDataBufferCount[3] });
                                if (Global.HistogramDisplayEnable[3]) {
                                    this.Invoke(new UpdateHistogramDataHandler (UpdateHistogramData4), new object[] { 0 });
                                }
                                // In manual name mode the name kept at start goes back into the
                                // text box.
                                if (Global.SaveFileNameMode[3] == 2) {
                                    SaveFileName4TextBox.Text = Global.SaveManualFileNameSave[3];
                                }
                                Global.ScanStopMode[3] = 1;
                                Global.MultiStopSendFlag[3] = false;
                                // The manual-stop notice appears only when Global.ConnectNumber is
                                // 1.
                                if (Global.ConnectNumber == 1) {
                                    switch (Global.Languare) {
                                        case 1:
                                            System.Windows.Forms.MessageBox.Show("手動停止", "資訊", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly);
                                            break;
                                        case 2:
                                            System.Windows.Forms.MessageBox.Show("手动停止", "信息", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly);
                                            break;
                                        case 0:
                                        default:
                                            System.Windows.Forms.MessageBox.Show("Manual Stop", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { false });
                                }
                            }
                            if (Global.DataLogWaitStartFlag[3]) {
                                Global.DataLogWaitStartFlag[3] = false;
                            }
                            // Raised even when no scan was running.
                            Global.ScanStopFlag[3] = true;
                        }
                    }
                    Global.ScanStopButtonFlag[3] = false;
                    Global.MultiStopSendFlag[3] = false;
                    timer7.Enabled = true;
                }
            } catch (System.Exception ex) {
                switch (Global.Languare) {
                    case 1:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    case 2:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    case 0:
                    default:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { false });
                // After any error all four request flags are cleared, so the next tick does not
                // repeat the failing request, and the timer is restarted.
                Global.ScanStartButtonFlag[3] = false;
                Global.MultiStartSendFlag[3] = false;
                Global.ScanStopButtonFlag[3] = false;
                Global.MultiStopSendFlag[3] = false;
                timer7.Enabled = true;
            }
        }
    }
}
