/*
 * Watches, on every tick of timer5, two request flags for instrument 2 and carries out a start or
 * a stop of its scan; index 1 of each Global array belongs to that instrument. A start request
 * runs the four slot channel-parameter parsers on the UI thread, hands setup to ThreadWorker2
 * unless in demo mode, builds the save folder and file name, asks before overwriting an existing
 * folder, opens the StreamWriter and queues StartJob2 with flags set for the chosen start mode. A
 * stop request raises ScanWaitStopFlag and pumps messages until another part of the program clears
 * it, then resets the scan flags and refreshes the grid, graph and histogram. Both paths clear
 * their request flag and re-enable the timer, and any exception shows a localized error and clears
 * all four start and stop flags.
 */
namespace DAQ_Data_Logger {
    public partial class Form1 : System.Windows.Forms.Form {

        /// <summary>
        /// The start block runs before the stop block in the same tick, so when both requests are
        /// pending the start is handled first and the stop right after it.
        /// </summary>
        private void timer5_Tick(System.Object sender, System.EventArgs e) {
            // Messages in this handler come in three languages chosen by Global.Languare: 1 and 2
            // are the two Chinese texts, and 0 or any other value falls to English.
            try {
                //instrument 2*************************************************************************
                if ((Global.MultiStartSendFlag[1]) && !Global.ScanStartFlag[1]) {
                    // The timer is switched off while the handler works so a later tick cannot
                    // re-enter during the blocking waits and dialogs below. Every path through the
                    // start block turns it back on at the end, and if an exception is raised the
                    // outer catch turns it back on.
                    timer5.Enabled = false;
                    // ScanInitOkFlag is cleared only when connected, and only the file-opening
                    // step below sets it true again, so it decides whether a job is queued at the
                    // end of the start block.
                    if (Global.ConnectFlag[1]) {
                        Global.ScanStartButtonFlag[1] = true;
                        Global.ScanInitOkFlag[1] = false;
                    } else {
                        Global.ScanStartButtonFlag[1] = false;
                    }
                    // A real instrument needs a resource name that is present and marked valid;
                    // demo mode skips that check.
                    if ((Global.ResourceName[1] != null && Global.ResourceNameOk[1]) || Global.DemoTest) {
                        if (Global.ConnectFlag[1]) {
                            // A start is refused while a scan runs or a stop is still pending, and
                            // the user is told to wait instead.
                            if (!Global.ScanStartFlag[1] && !Global.ScanWaitStopFlag[1]) {
                                ConfigureChannels2.Enabled = false;
                                ConfigureChannels2.Enabled = true;

                                //Paser Slot 1 Channel Parameter
                                Global.ScanSlot1ChParaPaserOkFlag[1] = false;
                                // Each slot parser runs on the UI thread through Invoke with its
                                // flag cleared first; the empty loop after it spins until that
                                // flag turns true, so the handler does not go on while a parser is
                                // unfinished.
                                this.Invoke(new ScanSlot1ChannelParameterPaserHandler (ScanSlot1ChannelParameterPaser2), new object[] { true });
                                while (!Global.ScanSlot1ChParaPaserOkFlag[1]) {
                                }
                                //                Paser Slot 2 Channel Parameter
                                Global.ScanSlot2ChParaPaserOkFlag[1] = false;
                                this.Invoke(new ScanSlot2ChannelParameterPaserHandler (ScanSlot2ChannelParameterPaser2), new object[] { true });
                                while (!Global.ScanSlot2ChParaPaserOkFlag[1]) {
                                }
                                //                Paser Slot 3 Channel Parameter
                                Global.ScanSlot3ChParaPaserOkFlag[1] = false;
                                this.Invoke(new ScanSlot3ChannelParameterPaserHandler (ScanSlot3ChannelParameterPaser2), new object[] { true });
                                while (!Global.ScanSlot3ChParaPaserOkFlag[1]) {
                                }
                                //                Paser Slot 4 Channel Parameter
                                Global.ScanSlot4ChParaPaserOkFlag[1] = false;
                                this.Invoke(new ScanSlot4ChannelParameterPaserHandler (ScanSlot4ChannelParameterPaser2), new object[] { true });
                                while (!Global.ScanSlot4ChParaPaserOkFlag[1]) {
                                }

                                // Total channel
                                if (Global.DemoTest) {
                                    // In demo mode the total is the sum of the enabled channels of
                                    // the four slots, e.g. 4 + 0 + 2 + 0 gives 6.
                                    Global.ScanChannelTotalCount[1] = Global.ScanSlot1EnableTotalChannel[1] + Global.ScanSlot2EnableTotalChannel[1] + Global.ScanSlot3EnableTotalChannel[1] + Global.ScanSlot4EnableTotalChannel[1];
                                } else {
                                    // With a real instrument ScanChannelTotalCount is not assigned
                                    // here; its value is read below, after ThreadWorker2 has done
                                    // its setup.
                                    switch (Global.Languare) {
                                        case 1:
                                            this.Invoke(new UpdateStatusStringHandler (UpdateStatusString), new object[] { "參數設定中(2)，請稍候.." });
                                            break;

                                        case 2:
                                            this.Invoke(new UpdateStatusStringHandler (UpdateStatusString), new object[] { "参数设定中(2)，请稍候.." });
                                            break;

                                        case 0:
                                        default:
                                            this.Invoke(new UpdateStatusStringHandler (UpdateStatusString), new object[] { "Parameter Setup(2) , Please wait.." });
                                            break;
                                    }
                                    // DoEvents lets the status text paint before the wait below.
                                    System.Windows.Forms.Application.DoEvents();

                                    // Setting SetupFlag to 1 hands the instrument setup to
                                    // ThreadWorker2, and wk2 is resumed first if it is paused so
                                    // it can see the request; the loop pumps messages until the
                                    // worker moves SetupFlag off 1.
                                    ThreadWorker2.SetupFlag = 1;
                                    if (ThreadWorker2.PauseFlag) {
                                        Global.wk2.Resume();
                                    }
                                    while (ThreadWorker2.SetupFlag == 1) {
                                        System.Windows.Forms.Application.DoEvents();
                                    }

                                    // A single space clears the status text once setup is done.
                                    this.Invoke(new UpdateStatusStringHandler (UpdateStatusString), new object[] { " " });
                                    System.Windows.Forms.Application.DoEvents();
                                }

                                // Reset File Name Variable
                                Global.SaveManualFileNameSave[1] = Global.SaveManualFileName[1];
                                // With no enabled channel no file is made, ScanInitOkFlag stays
                                // false and the start request is dropped with an error.
                                if (Global.ScanChannelTotalCount[1] > 0) {
                                    // Set, Create Path
                                    try {
                                        // The base folder sits under PersonalFilePath: a demo
                                        // folder in demo mode, otherwise a folder named by
                                        // VendorName, or a fixed default name when VendorName is
                                        // null.
                                        if (Global.DemoTest) {
                                            Global.SaveFilePath[1] = Global.PersonalFilePath[1] + "\\DAQ-Demo\\DAQ-Data Logger\\";
                                        } else {
                                            if (Global.VendorName[1] == null) {
                                                Global.SaveFilePath[1] = Global.PersonalFilePath[1] + "\\PelneTra\\DAQ-Data Logger\\";
                                            } else {
                                                Global.SaveFilePath[1] = Global.PersonalFilePath[1] + "\\" + Global.VendorName[1] + "\\DAQ-Data Logger\\";
                                            }
                                        }

                                        if (!System.IO.Directory.Exists(Global.SaveFilePath[1])) {
                                            System.IO.Directory.CreateDirectory(Global.SaveFilePath[1]);
                                        }
                                    } catch (System.Exception ex) {
                                        // A failure to build the folder is only reported; the code
                                        // goes on to build the file name.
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

                                        // Switching TopMost on and then off brings the form to the
                                        // front after the dialog without leaving it always on top.
                                        this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { true });
                                        this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { false });
                                    }

                                    // The en-US culture keeps the digits and calendar fixed
                                    // whatever the system culture is, and the hyphens stand in the
                                    // time part because colons are not allowed in Windows file
                                    // names.
                                    Global.SaveTimeFileName[1] = System.DateTime.Now.ToString("yyyyMMdd HH-mm-ss", new System.Globalization.CultureInfo("en-US"));
                                    Global.SaveFileSubCount[1] = 0;
                                    // SaveFilePath is replaced here by what SaveFilePathName2
                                    // returns, so the existence check and the file below use that
                                    // path, not the base folder made above.
                                    Global.SaveFilePath[1] = SaveFilePathName2();
                                    // The same helper is called twice with a different first
                                    // argument: one result is stored as the file name, the other
                                    // is shown in the text box.
                                    Global.SaveFileName[1] = SaveFileNameExtension2(true, true, Global.SaveFileSubCount[1]);
                                    SaveFileName2TextBox.Text = SaveFileNameExtension2(false, true, Global.SaveFileSubCount[1]);

                                    // Judge if the file name exist, if exist to popup warning
                                    if (System.IO.Directory.Exists(Global.SaveFilePath[1])) {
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
                                        // Button2, so No, is the default, so pressing Enter does
                                        // not delete anything.
                                        var res = System.Windows.Forms.MessageBox.Show(msg, cap, buttons, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2);
                                        this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { true });
                                        this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { false });

                                        // Yes deletes the whole directory with everything in it
                                        // and makes it again empty.
                                        if (res == System.Windows.Forms.DialogResult.Yes) {
                                            Global.SaveFileOkFlag[1] = true;
                                            System.IO.Directory.Delete(Global.SaveFilePath[1], true);
                                            System.IO.Directory.CreateDirectory(Global.SaveFilePath[1]);
                                        } else {
                                            // With No, SaveFileOkFlag is false, so no file is
                                            // opened and no scan starts; the name is moved on so
                                            // the next start gives a different name: mode 0 counts
                                            // SaveFileCount up, mode 1 takes a fresh timestamp,
                                            // and any other mode shows the saved manual name
                                            // again.
                                            Global.SaveFileOkFlag[1] = false;
                                            // Increase file name
                                            if (Global.SaveFileNameMode[1] == 0) {
                                                Global.SaveFileCount[1] += 1;
                                                SaveFileName2TextBox.Text = SaveFileNameExtension2(false, true, Global.SaveFileSubCount[1]);
                                            } else if (Global.SaveFileNameMode[1] == 1) {
                                                Global.SaveTimeFileName[1] = System.DateTime.Now.ToString("yyyyMMdd HH-mm-ss", new System.Globalization.CultureInfo("en-US"));
                                                Global.SaveFileName[1] = SaveFileNameExtension2(true, true, Global.SaveFileSubCount[1]);
                                                SaveFileName2TextBox.Text = SaveFileNameExtension2(false, true, Global.SaveFileSubCount[1]);

                                            } else {
                                                SaveFileName2TextBox.Text = Global.SaveManualFileNameSave[1];
                                            }
                                        }
                                    } else {
                                        // A missing directory is created and accepted with no
                                        // question.
                                        System.IO.Directory.CreateDirectory(Global.SaveFilePath[1]);
                                        Global.SaveFileOkFlag[1] = true;
                                    }

                                    if (Global.SaveFileOkFlag[1] == true) {
                                        // Set Buffer Capacity
                                        Global.ScanInitOkFlag[1] = true;
                                        // Every channel needs a plot on waveformGraph2, since
                                        // Plots is indexed from 0 up to ScanChannelTotalCount
                                        // minus 1.
                                        for (int i = 0; i < Global.ScanChannelTotalCount[1]; i++) {
                                            waveformGraph2.Plots[i].HistoryCapacity = Global.GraphDisplayBufferSize[1];
                                        }

                                        // Start to open the file
                                        Global.SaveFile[1] = new System.IO.StreamWriter(Global.SaveFilePath[1] + Global.SaveFileName[1], false);
                                        Global.SaveFilePathSave[1] = Global.SaveFilePath[1];

                                        // OpenFileOkFlag and SaveFileWriteHeaderFlag are left for
                                        // the code that writes the data, which sees an open file
                                        // and a header still to write.
                                        Global.OpenFileOkFlag[1] = true;
                                        Global.SaveFileWriteHeaderFlag[1] = true;
                                    }
                                } else {
                                    // Clearing the request here stops it from repeating on later
                                    // ticks; it is also cleared again at the end of the start
                                    // block.
                                    Global.MultiStartSendFlag[1] = false;
                                    switch (Global.Languare) {
                                        case 1:
                                            System.Windows.Forms.MessageBox.Show("沒有可用的掃描通道 (儀器2)", "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                            break;
                                        case 2:
                                            System.Windows.Forms.MessageBox.Show("没有可用的扫描信道 (仪器2)", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                            break;
                                        case 0:
                                        default:
                                            System.Windows.Forms.MessageBox.Show("No Scan Channel available (Instrument2)", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler (FormTopMost), new object[] { false });
                                }
                            } else {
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

                    // These two flags are set whether or not this start got through.
                    Global.ScanStartModeFlag = 1;
                    Global.ScanStartAllFlag = false;
                    // The four start modes differ only in DataLogWaitStartFlag and
                    // DataLogExtTrigger: mode 0 sets both false, modes 1 and 3 set both true, and
                    // mode 2 sets only DataLogWaitStartFlag; each mode sets ScanStartFlag and
                    // clears the two stop flags before StartJob2 is queued.
                    if (Global.ScanInitOkFlag[1]) {
                        if (Global.DataLogStartMode[1] == 0) {
                            Global.DataLogWaitStartFlag[1] = false;
                            Global.ScanStartFlag[1] = true;
                            Global.ScanWaitStopFlag[1] = false;
                            Global.ScanStopFlag[1] = false;
                            Global.DataLogExtTrigger[1] = false;
                            // StartJob2 runs on a thread-pool thread with the boxed integer 1 as
                            // its state, so the scan does not block the UI thread.
                            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(StartJob2), 1);
                        }

                        else if (Global.DataLogStartMode[1] == 1) {
                            // WaitTrigger
                            Global.DataLogWaitStartFlag[1] = true;
                            Global.ScanStartFlag[1] = true;
                            Global.ScanWaitStopFlag[1] = false;
                            Global.ScanStopFlag[1] = false;
                            Global.DataLogExtTrigger[1] = true;
                            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(StartJob2), 1);
                        } else if (Global.DataLogStartMode[1] == 2) {
                            Global.DataLogWaitStartFlag[1] = true;
                            Global.ScanStartFlag[1] = true;
                            Global.ScanWaitStopFlag[1] = false;
                            Global.ScanStopFlag[1] = false;
                            Global.DataLogExtTrigger[1] = false;

                            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(StartJob2), 1);
                        } else if (Global.DataLogStartMode[1] == 3) {
                            Global.DataLogWaitStartFlag[1] = true;
                            Global.ScanStartFlag[1] = true;
                            Global.ScanWaitStopFlag[1] = false;
                            Global.ScanStopFlag[1] = false;
                            Global.DataLogExtTrigger[1] = true;
                            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(StartJob2), 1);
                        }
                    }

                    // The request and button flags are cleared on every path out of the start
                    // block, so one request gives at most one start.
                    Global.ScanStartButtonFlag[1] = false;
                    Global.MultiStartSendFlag[1] = false;
                    timer5.Enabled = true;
                }

                // The stop request is handled whenever its flag is set, even if no scan is
                // running; the flags at the end are cleared either way.
                if (Global.MultiStopSendFlag[1]) {
                    timer5.Enabled = false;
                    if (Global.ConnectFlag[1]) {
                        // ScanStopButtonFlag is raised only when connected and cleared at the end
                        // of this block.
                        Global.ScanStopButtonFlag[1] = true;
                    }
                    if ((Global.ResourceName[1] != null && Global.ResourceNameOk[1]) || Global.DemoTest) {
                        if (Global.ConnectFlag[1]) {
                            if (Global.ScanStartFlag[1]) {
                                // Raising ScanWaitStopFlag asks the running scan to stop; the loop
                                // pumps messages until another part of the program clears it, so
                                // the flags below are reset only after the scan has stopped.
                                Global.ScanWaitStopFlag[1] = true;
                                while (Global.ScanWaitStopFlag[1] == true) {
                                    System.Windows.Forms.Application.DoEvents();
                                }

                                Global.ScanStartFlag[1] = false;
                                Global.ScanPauseFlag[1] = false;
                                Global.ScanTriggerFlag[1] = false;

                                // Refresh List DATA
                                this.Invoke(new DataGridViewRefreshHandler (DataGridViewRefresh2), new object[] { true });
                                // The graph is redrawn with the buffered point count, cast to int
                                // for the handler.
                                this.Invoke(new UpdateGraphicDataHandler (UpdateGraphicData2), new object[] { (int)GraphDataBufferCount[1] });
                                if (Global.HistogramDisplayEnable[1]) {
                                    this.Invoke(new UpdateHistogramDataHandler (UpdateHistogramData2), new object[] { 0 });
                                }
                                // In manual naming mode, mode 2, the text box shows the saved
                                // manual name again.
                                if (Global.SaveFileNameMode[1] == 2) {
                                    SaveFileName2TextBox.Text = Global.SaveManualFileNameSave[1];
                                }
                                // ScanStopMode 1 marks this as a manual stop.
                                Global.ScanStopMode[1] = 1;
                                Global.MultiStopSendFlag[1] = false;
                                // The manual-stop notice is shown only when ConnectNumber is 1;
                                // DefaultDesktopOnly shows it on the default desktop.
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
                            // DataLogWaitStartFlag is cleared whether or not a scan was running,
                            // and ScanStopFlag is then raised for the rest of the program to see.
                            if (Global.DataLogWaitStartFlag[1]) {
                                Global.DataLogWaitStartFlag[1] = false;
                            }
                            Global.ScanStopFlag[1] = true;
                        }
                    }
                    Global.ScanStopButtonFlag[1] = false;
                    Global.MultiStopSendFlag[1] = false;
                    timer5.Enabled = true;
                }
            } catch (System.Exception ex) {
                // Any exception in either block ends here; the request and button flags for both
                // start and stop are cleared and the timer is turned back on, so the next tick
                // starts with no pending request.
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
                Global.ScanStartButtonFlag[1] = false;
                Global.MultiStartSendFlag[1] = false;
                Global.ScanStopButtonFlag[1] = false;
                Global.MultiStopSendFlag[1] = false;
                timer5.Enabled = true;
            }
        }
    }
}
