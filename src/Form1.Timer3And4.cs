/*
 * Polls shared Global flags on two timers and turns pending start and stop requests into actions
 * on the form. timer3_Tick forwards the global all-instruments start and stop requests to the
 * toolbar button handlers. timer4_Tick handles per-instrument requests for the instrument at index
 * 0 of the Global arrays. A start request parses the channel parameters of four slots, waits for
 * the worker setup, prepares the save directory and file, and then queues StartJob1 on the thread
 * pool with flags chosen by the data-log start mode. A stop request raises ScanWaitStopFlag, pumps
 * messages until other code clears it, and then redraws the grid, graph and histogram; both
 * handlers report exceptions in a message box captioned by Global.Languare.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Media;
using System.Security.Cryptography;
using System.Globalization;
using System.Resources;
using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;



namespace DAQ_Data_Logger
{
    /// <summary>
    /// This class defines the Form1 for this application.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Timer for  different process.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            // Each flag is cleared before its handler runs, so a handler that throws or takes
            // several ticks does not receive the same request again. When both flags are set in
            // one tick, start is handled before stop.
            try
            {
                //MultiOperationCommandFind
                if (Global.MultiAllStartSendFlag == true)
                {
                    Global.MultiAllStartSendFlag = false;                  // Clear MultiStartSendFlag.
                    toolStripStartButton_Click(sender, e);
                } // Endif Global.MultiAllStartSendFlag == true
                if (Global.MultiAllStopSendFlag == true) 
                {
                    Global.MultiAllStopSendFlag = false;                // Clear MultiStopSendFlag.
                    toolStripStopButton_Click(sender, e);
                } // Endif Global.MultiAllStopSendFlag == true
            }
            catch (Exception err)
            {
                // Global.Languare picks the caption: codes 1 and 2 select the two localized
                // captions, and any other value, including zero, falls back to the English one.
                // The exception text itself is shown unchanged. Every message in this file uses
                // the same three-way choice.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                //FormTopMost
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                // FormTopMost is called with true and then with false after the dialog closes.
                // Invoke waits for each call to finish before returning, so the two calls always
                // run in that order.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            } // Try-Catch
        } // Procedure timer3_Tick(sender.e)


        /// <summary>
        /// Timer for  instrument1 process.
        /// </summary>
        private void timer4_Tick(object sender, EventArgs e)
        {
            // Only the instrument at index 0 of the Global arrays is handled here. A start request
            // is acted on only while no scan is running for it. The stop request is checked
            // afterwards in the same tick, so a start and a stop raised together are processed in
            // that order.
            try
            {
                //Scan Start
                if (Global.MultiStartSendFlag[0] == true && Global.ScanStartFlag[0] == false)
                {
                    timer4.Enabled = false;                             // Disable the timer to avoid reentrant.

                    // ScanStartButtonFlag is raised only while connected. ScanInitOkFlag is
                    // cleared so that the start block further down runs only if this pass reaches
                    // the point where the save file is opened.
                    if (Global.ConnectFlag[0] == true)
                    {
                        Global.ScanStartButtonFlag[0] = true;
                        Global.ScanInitOkFlag[0] = false;
                    }
                    else
                    {
                        Global.ScanStartButtonFlag[0] = false;
                    }

                    // && binds tighter than ||, so this reads as (ResourceName set and
                    // ResourceNameOk) or DemoTest. Demo mode skips the resource check but still
                    // needs ConnectFlag below.
                    if (Global.ResourceName[0] != null && Global.ResourceNameOk[0] == true || Global.DemoTest == true)
                    {
                        if (Global.ConnectFlag[0] == true)
                        {
                            // A scan that is still running or still waiting to stop leads to the
                            // warning in the else branch instead of a new start.
                            if (Global.ScanStartFlag[0] == false && Global.ScanWaitStopFlag[0] == false)
                            {
                                ConfigureChannels1.Enabled = false;
                                ConfigureChannels1.Enabled = true;

                                //Slot1
                                Global.ScanSlot1ChParaPaserOkFlag[0] = false;
                                // Each slot follows the same order: clear the slot's parse flag,
                                // run its parser on the UI thread through Invoke, then spin until
                                // the flag is true. Clearing the flag first keeps a true left over
                                // from an earlier start from ending the wait before this parse.
                                this.Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser1), new object[] { true });
                                do { } while (Global.ScanSlot1ChParaPaserOkFlag[0] == false);

                                //Slot2
                                Global.ScanSlot2ChParaPaserOkFlag[0] = false;
                                // Slots 2 to 4 repeat the slot 1 steps with their own flags, one
                                // after another, so each parser runs only after the previous
                                // slot's flag has turned true.
                                this.Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser1), new object[] { true });
                                do { } while (Global.ScanSlot2ChParaPaserOkFlag[0] == false);

                                //Slot3
                                Global.ScanSlot3ChParaPaserOkFlag[0] = false;
                                this.Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser1), new object[] { true });
                                do { } while (Global.ScanSlot3ChParaPaserOkFlag[0] == false);

                                //Slot4
                                Global.ScanSlot4ChParaPaserOkFlag[0] = false;
                                this.Invoke(new ScanSlot4ChannelParameterPaserHandler(ScanSlot4ChannelParameterPaser1), new object[] { true });
                                do { } while (Global.ScanSlot4ChParaPaserOkFlag[0] == false);

                                //Total Channel
                                if (Global.DemoTest == true)
                                {
                                    // In demo mode the total is the sum of the four per-slot
                                    // enabled counts; for example 8 + 0 + 4 + 0 gives 12 channels.
                                    // The other branch does not assign ScanChannelTotalCount in
                                    // this method, and the check below uses whatever value it
                                    // holds once the worker setup finishes.
                                    Global.ScanChannelTotalCount[0] = Global.ScanSlot1EnableTotalChannel[0] + Global.ScanSlot2EnableTotalChannel[0] + Global.ScanSlot3EnableTotalChannel[0] + Global.ScanSlot4EnableTotalChannel[0];
                                }
                                else
                                {
                                    // While the worker is being set up, the status text shows a
                                    // localized wait message, and afterwards it is reset to a
                                    // single space. DoEvents lets the label repaint before the
                                    // wait starts.
                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { "參數設定中(1)，請稍候.." });
                                            break;
                                        case 2:
                                            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { "参数设定中(1)，请稍候.." });
                                            break;
                                        default:
                                            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { "Parameter Setup(1) , Please wait.." });
                                            break;
                                    }
                                    Application.DoEvents();
                                    // Setting SetupFlag to 1 asks ThreadWorker1 for its parameter
                                    // setup. When the worker's PauseFlag is set, wk1 is resumed
                                    // first so the request gets picked up.
                                    ThreadWorker1.SetupFlag = 1;
                                    if (ThreadWorker1.PauseFlag == true)
                                    {
                                        Global.wk1.Resume();
                                    }
                                    // The UI thread pumps messages until SetupFlag changes from 1.
                                    // This method never changes it itself, so the wait ends only
                                    // when other code does.
                                    while (ThreadWorker1.SetupFlag == 1)
                                    {
                                        Application.DoEvents();
                                    }
                                    this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { " " });
                                    Application.DoEvents();
                                }

                                //Save FileName
                                Global.SaveManualFileNameSave[0] = Global.SaveManualFileName[0];
                                // The manual name is copied into SaveManualFileNameSave before any
                                // checks, so the No branch and the stop path can put it back in
                                // the text box. A total of zero or less skips file setup and
                                // cancels the start request with an error.
                                if (Global.ScanChannelTotalCount[0] > 0)
                                {
                                    //Save File Path
                                    try
                                    {
                                        // For the base folder, demo mode uses a DAQ-Demo folder, a
                                        // null VendorName uses a fixed folder name, and otherwise
                                        // the vendor name is used. Each path ends in DAQ-Data
                                        // Logger with a trailing backslash; for example,
                                        // PersonalFilePath D:\Logs in demo mode gives
                                        // D:\Logs\DAQ-Demo\DAQ-Data Logger\.
                                        if (Global.DemoTest == true)
                                        {
                                            Global.SaveFilePath[0] = Global.PersonalFilePath[0] + @"\" + "DAQ-Demo" + @"\" + "DAQ-Data Logger" + @"\";
                                        }
                                        else if (Global.VendorName[0] == null)
                                        {
                                            Global.SaveFilePath[0] = Global.PersonalFilePath[0] + @"\" + "PelneTra" + @"\" + "DAQ-Data Logger" + @"\";
                                        }
                                        else
                                        {
                                            Global.SaveFilePath[0] = Global.PersonalFilePath[0] + @"\" + Global.VendorName[0] + @"\" + "DAQ-Data Logger" + @"\";
                                        }
                                        // The base folder is created when it is missing. A failure
                                        // here is reported by the inner catch, and the steps after
                                        // that catch still run.
                                        if (System.IO.Directory.Exists(Global.SaveFilePath[0]) == false)
                                        {
                                            System.IO.Directory.CreateDirectory(Global.SaveFilePath[0]);
                                        }
                                    }
                                    catch (Exception err)
                                    {
                                        switch (Global.Languare)
                                        {
                                            case 1:
                                                MessageBox.Show(err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                break;
                                            case 2:
                                                MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                break;
                                            default:
                                                MessageBox.Show(err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                break;
                                        }
                                        //FormTopMost
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                    } // Try-Catch
                                    // The en-US culture fixes the calendar used for the timestamp
                                    // whatever the machine culture is. The time part uses dashes,
                                    // as in 14-05-09, because colons are not allowed in Windows
                                    // file names.
                                    Global.SaveTimeFileName[0] = DateTime.Now.ToString("yyyyMMdd HH-mm-ss", new System.Globalization.CultureInfo("en-US"));
                                    // The sub-count starts at zero for each new start and is
                                    // passed to both name builders below.
                                    Global.SaveFileSubCount[0] = 0;
                                    //#SaveFilePath
                                    Global.SaveFilePath[0] = SaveFilePathName1();
                                    // The name built with true as the first argument is the one
                                    // the StreamWriter opens. The one built with false is only
                                    // shown in SaveFileName1TextBox.
                                    Global.SaveFileName[0] = SaveFileNameExtension1(true, true, Global.SaveFileSubCount[0]);
                                    SaveFileName1TextBox.Text = SaveFileNameExtension1(false, true, Global.SaveFileSubCount[0]);
                                    // An existing target directory is reused only after the user
                                    // confirms. The dialog defaults to No (Button2), so pressing
                                    // Enter keeps the old data.
                                    if (System.IO.Directory.Exists(Global.SaveFilePath[0]) == true)
                                    {
                                        string caption;
                                        string message;
                                        switch (Global.Languare)
                                        {
                                            case 1:
                                                caption = "警告";
                                                message = @"路徑和檔案已經存在，是否應該覆蓋？";
                                                break;
                                            case 2:
                                                caption = "警告";
                                                message = @"路径和档案已经存在，是否应该覆盖？";
                                                break;
                                            default:
                                                caption = "Warning";
                                                message = @"The path and file already exists, should it be overwritten?";
                                                break;
                                        }
                                        MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                                        DialogResult result;
                                        result = MessageBox.Show(message, caption, buttons, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                                        //FormTopMost
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                        // Yes deletes the directory recursively, with everything
                                        // in it, and recreates it empty, so the StreamWriter below
                                        // starts in an empty folder.
                                        if (result == DialogResult.Yes)
                                        {
                                            Global.SaveFileOkFlag[0] = true;
                                            System.IO.Directory.Delete(Global.SaveFilePath[0], true);
                                            System.IO.Directory.CreateDirectory(Global.SaveFilePath[0]);
                                        }
                                        else
                                        {
                                            // No leaves SaveFileOkFlag false, so ScanInitOkFlag
                                            // stays false and no scan starts; only the proposed
                                            // name is advanced for the next attempt. Mode 0
                                            // increments SaveFileCount, mode 1 takes a new
                                            // timestamp and rebuilds SaveFileName, and any other
                                            // mode puts the saved manual name back.
                                            Global.SaveFileOkFlag[0] = false;
                                            if (Global.SaveFileNameMode[0] == 0)
                                            {
                                                Global.SaveFileCount[0]++;
                                                SaveFileName1TextBox.Text = SaveFileNameExtension1(false, true, Global.SaveFileSubCount[0]);
                                            }
                                            else if (Global.SaveFileNameMode[0] == 1)
                                            {
                                                Global.SaveTimeFileName[0] = DateTime.Now.ToString("yyyyMMdd HH-mm-ss", new System.Globalization.CultureInfo("en-US"));
                                                Global.SaveFileName[0] = SaveFileNameExtension1(true, true, Global.SaveFileSubCount[0]);
                                                SaveFileName1TextBox.Text = SaveFileNameExtension1(false, true, Global.SaveFileSubCount[0]);
                                            }
                                            else
                                            {
                                                SaveFileName1TextBox.Text = Global.SaveManualFileNameSave[0];
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A path that does not exist yet is created and accepted
                                        // without asking.
                                        System.IO.Directory.CreateDirectory(Global.SaveFilePath[0]);
                                        Global.SaveFileOkFlag[0] = true;
                                    }
                                    // ScanInitOkFlag is set only in this branch, and it decides
                                    // below whether StartJob1 is queued.
                                    if (Global.SaveFileOkFlag[0] == true)
                                    {
                                        Global.ScanInitOkFlag[0] = true;  // Set ScanInitOkFlag.

                                        //Graph
                                        for (int i = 0; i < Global.ScanChannelTotalCount[0]; i++)
                                        {
                                            // HistoryCapacity is set on plots 0 to
                                            // ScanChannelTotalCount minus 1, so with 12 channels
                                            // the first 12 plots get GraphDisplayBufferSize. An
                                            // index past the plot collection throws, and the outer
                                            // catch handles it.
                                            waveformGraph1.Plots[i].HistoryCapacity = Global.GraphDisplayBufferSize[0];
                                        } // For i
                                        // append is false, so an existing file of that name is
                                        // overwritten and a missing one is created. The writer is
                                        // kept in Global.SaveFile for the code that writes the
                                        // scan data.
                                        Global.SaveFile[0] = new System.IO.StreamWriter(Global.SaveFilePath[0] + Global.SaveFileName[0], false);
                                        //#Set Save File Path
                                        Global.SaveFilePathSave[0] = Global.SaveFilePath[0];
                                        // OpenFileOkFlag and SaveFileWriteHeaderFlag are set only
                                        // after the writer exists. SaveFilePathSave keeps the path
                                        // the file was opened in.
                                        Global.OpenFileOkFlag[0] = true;
                                        Global.SaveFileWriteHeaderFlag[0] = true;              // Open Save File
                                    } // Endif Global.SaveFileOkFlag[0]
                                }
                                else
                                {
                                    // With no enabled channels the request is dropped, and the
                                    // error names instrument 1.
                                    Global.MultiStartSendFlag[0] = false;        //MultiStartSendFlag Off
                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show(@"沒有可用的掃描通道 (儀器1)", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            break;
                                        case 2:
                                            MessageBox.Show(@"没有可用的扫描信道 (仪器1)", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            break;
                                        default:
                                            MessageBox.Show(@"No Scan Channel available (Instrument1)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            break;
                                    }
                                    //FormTopMost
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                } // Endif Global.ScanChannelTotalCount[0] = 0
                            }
                            else
                            {
                                // This warning is shown when ScanStartFlag or ScanWaitStopFlag is
                                // still set. The request is still cleared below, so the user must
                                // start again after the stop completes.
                                switch (Global.Languare)
                                {
                                    case 1:
                                        MessageBox.Show(@"請等待停止", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 2:
                                        MessageBox.Show(@"请等待停止", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    default:
                                        MessageBox.Show(@"Please wait to stop", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                }
                                //FormTopMost
                                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                            }
                        } // Endif Global.ConnectFlag[0] 
                    }    //Endif Global.ResourceName  
                    // These two flags are set on every pass through the start block, whether or
                    // not the scan actually starts.
                    Global.ScanStartModeFlag = 1;
                    Global.ScanStartAllFlag = false;
                    if (Global.ScanInitOkFlag[0] == true)
                    {
                        // All four modes set ScanStartFlag, clear the stop flags and queue
                        // StartJob1 with state 1; they differ only in two flags. Mode 0 clears
                        // both DataLogWaitStartFlag and DataLogExtTrigger, mode 2 sets only the
                        // wait flag, and modes 1 and 3 set both. A mode outside 0 to 3 queues no
                        // job.
                        if (Global.DataLogStartMode[0] == 0)
                        {
                            //DataLogger
                            Global.DataLogWaitStartFlag[0] = false;
                            Global.ScanStartFlag[0] = true;             // Set the ScanStartFlag.
                            Global.ScanWaitStopFlag[0] = false;
                            Global.ScanStopFlag[0] = false;
                            Global.DataLogExtTrigger[0] = false;
                            // StartJob1 runs on a pool thread, so the tick handler returns right
                            // after queuing it instead of waiting for the scan.
                            ThreadPool.QueueUserWorkItem(new WaitCallback(StartJob1), 1);
                        }
                        else if (Global.DataLogStartMode[0] == 1)
                        {
                            Global.DataLogWaitStartFlag[0] = true;
                            Global.ScanStartFlag[0] = true;            
                            Global.ScanWaitStopFlag[0] = false;
                            Global.ScanStopFlag[0] = false;
                            Global.DataLogExtTrigger[0] = true;
                            ThreadPool.QueueUserWorkItem(new WaitCallback(StartJob1), 1);
                        }
                        else if (Global.DataLogStartMode[0] == 2)
                        {
                            //AlarmLogger
                            Global.DataLogWaitStartFlag[0] = true;
                            Global.ScanStartFlag[0] = true;
                            Global.ScanWaitStopFlag[0] = false;
                            Global.ScanStopFlag[0] = false;
                            Global.DataLogExtTrigger[0] = false;
                            ThreadPool.QueueUserWorkItem(new WaitCallback(StartJob1), 1);
                        }
                        else if (Global.DataLogStartMode[0] == 3)
                        {
                            Global.DataLogWaitStartFlag[0] = true;
                            Global.ScanStartFlag[0] = true;
                            Global.ScanWaitStopFlag[0] = false;
                            Global.ScanStopFlag[0] = false;
                            Global.DataLogExtTrigger[0] = true;
                            ThreadPool.QueueUserWorkItem(new WaitCallback(StartJob1), 1);
                        } // Else-If
                    } // Endif Global.ScanInitOkFlag[0] == true

                    // Both request flags are cleared whatever the outcome, so a failed or declined
                    // start is not retried on the next tick.
                    Global.ScanStartButtonFlag[0] = false;
                    Global.MultiStartSendFlag[0] = false;        // Clear the MultiStartSendFlag
                    // Re-enabled on every path that gets here. An exception skips this line, and
                    // the catch below re-enables the timer instead.
                    timer4.Enabled = true;
                }
                //Scan Stop
                if (Global.MultiStopSendFlag[0] == true)
                {
                    // The stop request is handled whether or not a scan is running. Without a
                    // connection or a valid resource, only the flags at the end of this block are
                    // cleared.
                    timer4.Enabled = false;                          // Disable the timer to avoid reentrant.
                    if (Global.ConnectFlag[0] == true)
                    {
                        Global.ScanStopButtonFlag[0] = true;
                    }
                    if (Global.ResourceName[0] != null && Global.ResourceNameOk[0] == true || Global.DemoTest == true)
                    {
                        if (Global.ConnectFlag[0] == true)
                        {
                            if (Global.ScanStartFlag[0] == true)
                            {
                                // Raising ScanWaitStopFlag asks the running scan to stop. This
                                // method never clears it, so the loop keeps pumping UI messages
                                // until other code clears the flag, and only then are the scan
                                // state flags reset.
                                Global.ScanWaitStopFlag[0] = true;
                                while (Global.ScanWaitStopFlag[0] == true)
                                {
                                    Application.DoEvents();
                                }
                                Global.ScanStartFlag[0] = false;
                                Global.ScanPauseFlag[0] = false;
                                Global.ScanTriggerFlag[0] = false;

                                //DataGridViewRefresh
                                this.Invoke(new DataGridViewRefreshHandler(DataGridViewRefresh1), new object[] { true });

                                //UpdateGraphicData
                                this.Invoke(new UpdateGraphicDataHandler(UpdateGraphicData1), new object[] { (int)GraphDataBufferCount[0] });

                                //UpdateHistogramData
                                if (Global.HistogramDisplayEnable[0] == true)
                                {
                                    // After the scan ends, the grid, the graph and, when enabled,
                                    // the histogram are redrawn once. The graph receives
                                    // GraphDataBufferCount[0] cast to int, and the histogram
                                    // update is passed 0.
                                    this.Invoke(new UpdateHistogramDataHandler(UpdateHistogramData1), new object[] { 0 });
                                }

                                //#Save FileName
                                if (Global.SaveFileNameMode[0] == 2)
                                {
                                    // In manual naming mode (2), the text box gets back the name
                                    // saved when the scan started.
                                    SaveFileName1TextBox.Text = Global.SaveManualFileNameSave[0];
                                }

                                // ScanStopMode is set to 1 on this path, which is also the path
                                // that shows the Manual Stop message.
                                Global.ScanStopMode[0] = 1;                     // Set ScanStopMode.
                                Global.MultiStopSendFlag[0] = false;            // Clear MultiStopSendFlag.
                                // The message is shown only when ConnectNumber is 1.
                                // DefaultDesktopOnly shows it on the active desktop.
                                if ( Global.ConnectNumber == 1)
                                {
                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show("手動停止", "資訊", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly);
                                            break;
                                        case 2:
                                            MessageBox.Show("手动停止", "信息", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly);
                                            break;
                                        default:
                                            MessageBox.Show("Manual Stop", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly);
                                            break;
                                    }
                                    //FormTopMost
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                } // Endif

                            } // Endif Global.ScanStartFlag[0] = true
                            // This runs even when ScanStartFlag was not set. A scan waiting for
                            // its start condition is cancelled, and the toolbar Start button is
                            // enabled again.
                            if (Global.DataLogWaitStartFlag[0] == true)
                            {
                                Global.DataLogWaitStartFlag[0] = false;
                                if (toolStripStartButton.Enabled == false) toolStripStartButton.Enabled = true;
                            }

                            // ScanStopFlag is raised on every connected stop, including when
                            // nothing was running.
                            Global.ScanStopFlag[0] = true;                  // Set the ScanStopFlag.
                        } // Endif Global.ConnectFlag[0] == true
                    } // Endif Global.ResourceName[0] != null
                    // Both stop flags are cleared and the timer is re-enabled on every normal exit
                    // from the stop block.
                    Global.ScanStopButtonFlag[0] = false;
                    Global.MultiStopSendFlag[0] = false;                         // Clear MultiStopSendFlag.
                    timer4.Enabled = true;
                }
            }
            catch (Exception err)
            {
                // Every request and button flag is cleared before the error box appears, so the
                // failed request is not retried on the next tick. timer4 is re-enabled last
                // because the try block may have left it disabled.
                Global.ScanStartButtonFlag[0] = false;
                Global.ScanStopButtonFlag[0] = false;
                Global.MultiStartSendFlag[0] = false;
                Global.MultiStopSendFlag[0] = false;
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                //FormTopMost
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                timer4.Enabled = true;
            } // Try-Catch
        } // Procedure timer4_Tick(sender.e)
    }
}
